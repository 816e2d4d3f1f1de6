/*
 * Checks the menus, options, sounds, the football scene and timed texts. Most tests run the
 * console host on a scene with a script of typed commands and read what it printed. Juega clears
 * the captured output first, so each result holds only its own run. Other tests load a scene
 * through Carga and call components directly. The scripts use press for object.method with an
 * optional argument, set for object.field with a value, click, wait, and show. The last show is
 * found by its final "scene: " line.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Networking;
using Xunit;

public class Menus : Prueba
{
    // The start, from that scene, with typed commands; what it printed.
    string Juega(string escena, string ordenes)
    {
        // The buffer is cleared so that output from earlier Carga calls in the same test does not
        // reach the returned text.
        salida.GetStringBuilder().Clear();
        Consola.Run(escena, new StringReader(ordenes));
        return salida.ToString();
    }

    [Fact]
    public void ElInicioConstruyeLaEscenaYJuegaLoEscrito()
    {
        string s = Juega("Shoot and test main menu", "press NewGame1.loadscene\nwait 0.1\nshow\nclick 100 300\nwait 0.1\nshow\n");
        Assert.Contains("scene loaded: Main game", s);
        // Only the part after the last show's header is checked, which is the state after the
        // click at 100, 300.
        string ultima = s.Substring(s.LastIndexOf("scene: "));
        Assert.Contains("Puntuacion: 100\n", ultima);
        Assert.Contains("Balas: 4\n", ultima);
        Assert.Contains("Racha: 1\n", ultima);
        Assert.DoesNotContain("Enemigo 1", ultima);
    }

    [Fact]
    public void CadaBotonDelMenuCargaSuEscena()
    {
        string[] botones = { "BotonRetroceso.loadscene Shoot and test main menu", "CargaInstrucciones.loadscene Instrucciones",
            "CargaMenuDeNuevo.pulsaboton Shoot and test main menu", "CargaOpciones.loadscene Opciones", "Creditos.loadscene Creditos",
            "CargaTienda.loadscene Store", "NewGame.loadscene Menu Nivel", "NewGame1.loadscene Main game", "NewGame2.loadscene Nivel 2",
            "NewGame3.loadscene Nivel 3", "NewGameLoadChoice.loadscene Conexion", "NewGamePVP.loadscene Conexion",
            "SaltarHistoria.loadscene Escenario", "VolverMenu.loadscene Menu" };
        // Split(' ', 2) cuts at the first space only, so "NewGame1.loadscene Main game" gives the
        // method and the whole scene name. Each run starts from GameOver and must end with that
        // scene's load.
        foreach (string[] boton in botones.Select(b => b.Split(' ', 2)))
            Assert.EndsWith("scene loaded: " + boton[1] + "\n", Juega("GameOver", "press " + boton[0] + "\nwait 0.04\n"));
    }

    [Fact]
    public void SalirTerminaElJuego()
    {
        // The output must end with quit, so the show that follows it adds nothing.
        Assert.EndsWith("quit\n", Juega("Shoot and test main menu", "press Exit.Quit\nshow\n"));
    }

    [Fact]
    public void LaPaginaDeLaClaseSeAbre()
    {
        Assert.Contains("url opened: http://www.school.example\n", Juega("Opciones", "press PaginaDeLaClase.CargarPaginaEscuela\n"));
    }

    [Fact]
    public void LaPantallaCompletaCambiaConCadaPulsacion()
    {
        bool antes = Screen.fullScreen;
        string s = Juega("Opciones", "press FullScreen.CambiarPantallaCompleta\npress FullScreen.CambiarPantallaCompleta\n");
        // Two presses print both changes in order and leave the setting where it started,
        // whichever value that was.
        Assert.Contains(antes ? "full screen: off\nfull screen: on\n" : "full screen: on\nfull screen: off\n", s);
        Assert.Equal(antes, Screen.fullScreen);
    }

    [Fact]
    public void ElVolumenSeGuardaYSeAplicaAlEmpezarLaEscenaSiguiente()
    {
        // The volumes go to PlayerPrefs under musicVol and soundFx. Reloading Opciones starts the
        // scene again, and its sliders and mixer take the saved values.
        string s = Juega("Opciones", "press SetAudioLevels.SetMusicLevel -20\npress SetAudioLevels.SetSfxLevel -10\npress CargaOpciones.loadscene\nwait 0.1\nshow\n");
        Assert.Equal(-20, PlayerPrefs.GetFloat("musicVol"));
        Assert.Equal(-10, PlayerPrefs.GetFloat("soundFx"));
        Assert.Contains("SliderDeMusica: -20\nSliderDeSonido: -10\n", s);
        float volumen;
        Assert.True(Busca<SetAudioLevels>().mainMixer.GetFloat("soundFx", out volumen));
        Assert.Equal(-10, volumen);
    }

    [Fact]
    public void LaPantallaFinalMuestraLaPuntuacionGuardadaRedondeada()
    {
        PlayerPrefs.SetFloat("Puntuacion", 1234.5f);
        // A saved 1234.5 is shown as 1234, so the half is not rounded up.
        Assert.Contains("PuntuacionTotal: 1234\n", Juega("Creditos", "wait 0.1\nshow\n"));
    }

    [Fact]
    public void CadaSonidoDeLaGaleriaSuenaConSuClip()
    {
        Carga("Main game");
        GameManagerAudio tablero = Busca<GameManagerAudio>();
        (Action, string)[] sonidos = { (tablero.Pium, "Disparar"), (tablero.PlatoRotito, "PlatoRoto"), (tablero.Recargando, "Recargar"),
            (tablero.ComprarCosas, "BuyThing"), (tablero.ChildrenYay, "Cheering"), (tablero.ZaWarudo, "TokiyoTomare"),
            (tablero.MasPuntos, "Puntuacionmas"), (tablero.MenosPuntos, "Puntuacionmenos"), (tablero.TiroFallido, "MissedShot") };
        // EndsWith checks each clip as the last line printed right after its own call.
        foreach ((Action sonido, string clip) in sonidos)
        {
            sonido();
            Assert.EndsWith("sound: " + clip + "\n", salida.ToString());
        }
    }

    [Fact]
    public void UnPasoSeSaltaMientrasSuenaLaFuente()
    {
        // EnemigoDerrotado plays Sonido2, and the Paso right after it is skipped. After 1.1 s one
        // Paso plays Sonido4, and the next, while it still sounds, is skipped.
        string s = Juega("Opciones", "wait 0.1\npress GameManager.EnemigoDerrotado\npress GameManager.Paso\nwait 1.1\npress GameManager.Paso\npress GameManager.Paso\n");
        Assert.Contains("sound: Sonido2\n", s);
        Assert.Single(Regex.Matches(s, "sound: Sonido4"));
    }

    [Fact]
    public void UnJugadorVaALaMismaVelocidadEnDiagonalQueRecto()
    {
        Carga("Scene_FUTBOL");
        Transform azul = GameObject.Find("JugadorAzul").transform;
        // At speed 5 the diagonal (1, 1) moves 5/√2 ≈ 3.536 on each axis from x = -100, y = 0. The
        // straight (0, -1) then moves a full 5 down.
        Host.Axis(1, 1);
        Consola.Espera(1);
        Assert.Equal(-100 + 5 / Math.Sqrt(2), azul.position.x, 3);
        Assert.Equal(5 / Math.Sqrt(2), azul.position.y, 3);
        Host.Axis(0, -1);
        Consola.Espera(1);
        Assert.Equal(5 / Math.Sqrt(2) - 5, azul.position.y, 3);
    }

    [Fact]
    public void LaBolaSaleLaMitadDeLasVecesYSeCreaEnElServidor()
    {
        int antes = NetworkServer.objects.Count;
        // Over 200 loads, a 50% chance should give about 100 balls, and 60 to 140 allows for
        // chance. The server's object list keeps growing across loads.
        for (int i = 0; i < 200; i++)
            Carga("Scene_FUTBOL");
        Assert.InRange(NetworkServer.objects.Count - antes, 60, 140);
        Assert.Equal("Bola(Clone)", NetworkServer.objects.Last().name);
    }

    [Fact]
    public void ElMarcadorMuestraLosGolesYElPartidoSeRecargaCincoSegundosTrasTres()
    {
        // At 4.9 s the scoreboard shows 3 to 1. By 5.1 s the scene has loaded a second time, and
        // the last show has the scores back at 0.
        string s = Juega("Scene_FUTBOL", "set GoalSystem.golesazul 3\nset GoalSystem.golesrojo 1\nwait 4.9\nshow\nwait 0.2\nshow\n");
        Assert.Contains("GolesAzul: 3\nGolesRojo: 1\n", s);
        Assert.Equal(2, Regex.Matches(s, "scene loaded: Scene_FUTBOL").Count);
        Assert.Contains("GolesAzul: 0\n", s.Substring(s.LastIndexOf("scene: ")));
    }

    [Fact]
    public void LosTextosSeQuitanSolosATresYDosSegundos()
    {
        Carga("Opciones");
        GameObject temporal = GameObject.Find("TextoTemporal");
        GameObject invulnerable = GameObject.Find("TextoInvulnerabilidad");
        // With Carga's 0.1 s, the invulnerability text is gone between 1.9 and 2.2 s and the other
        // text between 2.9 and 3.2 s. The held references turn false once destroyed.
        Consola.Espera(1.8f);
        Assert.True(invulnerable);
        Consola.Espera(0.3f);
        Assert.False(invulnerable);
        Consola.Espera(0.7f);
        Assert.True(temporal);
        Consola.Espera(0.3f);
        Assert.False(temporal);
    }
}

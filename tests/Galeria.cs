/*
 * Drives the shooting-gallery scenes with simulated clicks and waits, then checks what the game
 * scripts do to ammo, score, streak, lives, shop purchases, slow motion, the countdown, level
 * changes and the ad offered when lives run out. Each test starts from the state the base class
 * resets. The constructor then loads "Main game" and runs it for a tenth of a second. Because a
 * wait sits on either side of many assertions, those checks bracket when a timed effect happens.
 * Sounds and scene loads are checked as lines in the captured standard output.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class Galeria : Prueba
{
    public Galeria()
    {
        Carga("Main game");
    }

    [Fact]
    public void UnDisparoAUnEnemigoGastaUnaBalaYDaCienPuntos()
    {
        // The component is held before the shot, so the same enemy can be checked after it is
        // hidden and again when it is back.
        DestroyProyectile enemigo = GameObject.Find("Enemigo 1").GetComponent<DestroyProyectile>();
        Dispara("Enemigo 1");
        // The five starting bullets lose one to the shot, leaving 4. The hit is worth 100 points,
        // starts a streak of 1 and takes the enemy's Lives down to 2.
        Assert.Equal("4", Texto("Balas"));
        Assert.Equal("100", Texto("Puntuacion"));
        Assert.Equal("1", Texto("Racha"));
        Assert.Equal(2, enemigo.Lives);
        Assert.Contains("sound: PlatoRoto", salida.ToString());
        Assert.True(GameObject.Find("Plato(Clone)"));
        // Dispara already waited 0.1 s. At 2.9 s after the click the enemy is hidden, and at 3.1 s
        // it is active again, so its return falls in that window.
        Consola.Espera(2.8f);
        Assert.False(enemigo.gameObject.activeSelf);
        Consola.Espera(0.2f);
        Assert.True(enemigo.gameObject.activeSelf);
    }

    [Fact]
    public void UnClicEnElVacioNoCuestaNadaYSinBalasNoHayDisparo()
    {
        PlayerStats jugador = Busca<PlayerStats>();
        // A click meant to hit no collider. The next assertion shows that an empty click spends no
        // bullet.
        Host.Click(10, 10);
        Consola.Espera(0.1f);
        Assert.Equal(5, jugador.bullets);
        // With no bullets left, the shot below must give no points and make no shot sound.
        jugador.bullets = 0;
        Dispara("Enemigo 1");
        Assert.Equal(0, Busca<PuntuacionCanvas>().Puntuacion);
        Assert.DoesNotContain("sound: Disparar", salida.ToString());
    }

    [Fact]
    public void ElInocenteQuitaPuntosUnaVidaUnaBalaYLaRacha()
    {
        GameObject inocente = GameObject.Find("Inocente");
        // The enemy hit first gives 100, so reaching -200 means the innocent costs 300 points.
        Dispara("Enemigo 1");
        Dispara("Inocente");
        PlayerStats jugador = Busca<PlayerStats>();
        Assert.Equal(-200, Busca<PuntuacionCanvas>().Puntuacion);
        Assert.Equal(4, jugador.lives);
        // Five bullets minus the two shots would leave 3. The asserted 2 is the extra bullet the
        // innocent takes.
        Assert.Equal(2, jugador.bullets);
        Assert.Equal(0, Hitstreak.GolpesSeguidos);
        // The times count from the innocent's click, including Dispara's 0.1 s: visible at 0.9 s,
        // hidden at 1.2 s, still hidden at 5.8 s, back at 6.2 s.
        Consola.Espera(0.8f);
        Assert.True(inocente.activeSelf);
        Consola.Espera(0.3f);
        Assert.False(inocente.activeSelf);
        Consola.Espera(4.6f);
        Assert.False(inocente.activeSelf);
        Consola.Espera(0.4f);
        Assert.True(inocente.activeSelf);
    }

    [Fact]
    public void ElRapidoDaTrescientosYSubeLaRacha()
    {
        GameObject rapidin = GameObject.Find("Rapidin");
        Dispara("Rapidin");
        Assert.Equal(300, Busca<PuntuacionCanvas>().Puntuacion);
        Assert.Equal(1, Hitstreak.GolpesSeguidos);
        // From the click: hidden at 1.2 s, still hidden at 10.9 s, active again at 11.3 s.
        Consola.Espera(1.1f);
        Assert.False(rapidin.activeSelf);
        Consola.Espera(9.7f);
        Assert.False(rapidin.activeSelf);
        Consola.Espera(0.4f);
        Assert.True(rapidin.activeSelf);
    }

    [Fact]
    public void LaRachaSePierdeTrasCincoSegundosSinAcertar()
    {
        Dispara("Enemigo 1");
        // The streak still reads 1 at 4.9 s after the hit and is 0 at 5.2 s, and losing it plays
        // the score-down sound.
        Consola.Espera(4.8f);
        Assert.Equal("1", Texto("Racha"));
        Consola.Espera(0.3f);
        Assert.Equal("0", Texto("Racha"));
        Assert.Contains("sound: Puntuacionmenos", salida.ToString());
    }

    [Fact]
    public void LaRecargaSaleSinBalasAunqueBajenDeCeroYElBotonSumaCinco()
    {
        PlayerStats jugador = Busca<PlayerStats>();
        jugador.bullets = 1;
        // One bullet, less the shot and the innocent's extra bullet, gives -1. The reload panel
        // must show even though the count is below zero rather than at it.
        Dispara("Inocente");
        Assert.Equal(-1, jugador.bullets);
        Assert.True(jugador.Panel.activeSelf);
        Busca<PulsarBotonReload>().GimmeBullets();
        Consola.Espera(0.1f);
        // The button adds five to the count: -1 + 5 = 4.
        Assert.Equal(4, jugador.bullets);
        Assert.False(jugador.botonreload.activeSelf);
        Assert.Contains("sound: Recargar", salida.ToString());
    }

    [Theory]
    [InlineData("TiendaEscopeta", 500, 2, "SHOTGUN")]
    [InlineData("TiendaRalentizacion", 5000, 2, "PISTOL")]
    [InlineData("TiendaGranada", 1000, 3, "GRENADE")]
    public void CadaArticuloDeLaTiendaSeCobraUnaVezSoloSiHayPuntos(string articulo, int precio, int balas, string arma)
    {
        PuntuacionCanvas puntos = Busca<PuntuacionCanvas>();
        // The shop is open when the first click lands. That click leaves 4 of the starting 5
        // bullets.
        Busca<CargaTienda>().CargaTiendaAlClicar();
        // One point short of the price: the purchase is refused, the score is unchanged and the
        // SinPuntos sign shows.
        puntos.Puntuacion = precio - 1;
        Dispara(articulo);
        Assert.Equal(precio - 1, puntos.Puntuacion);
        Assert.Equal(4, Busca<PlayerStats>().bullets);
        Assert.True(GameObject.Find("SinPuntos"));
        // The refusal sign has gone by the time the second purchase is checked.
        Consola.Espera(1.1f);
        // The price is charged once: for the shotgun, 550 - 500 = 50. The bullet count becomes
        // those 4 plus the item's bullets, and the weapon label changes.
        puntos.Puntuacion = precio + 50;
        Dispara(articulo);
        Assert.Equal(50, puntos.Puntuacion);
        Assert.True(GameObject.Find("Comprado"));
        Assert.False(GameObject.Find("SinPuntos"));
        Assert.Equal(4 + balas, Busca<PlayerStats>().bullets);
        Assert.Equal(arma, Texto("TextoArma"));
    }

    [Fact]
    public void SinBalasSeVuelveALaPistola()
    {
        // Exactly the grenade's price. Emptying the bullets after buying must switch back to the
        // pistol, in both the label and the visible weapon object.
        Busca<PuntuacionCanvas>().Puntuacion = 1000;
        Busca<CargaTienda>().OpenShop();
        Dispara("TiendaGranada");
        Assert.Equal("GRENADE", Texto("TextoArma"));
        Busca<PlayerStats>().bullets = 0;
        Consola.Espera(0.1f);
        Assert.Equal("PISTOL", Texto("TextoArma"));
        Assert.True(GameObject.Find("Pistola"));
        Assert.False(GameObject.Find("Granada"));
    }

    [Fact]
    public void ConLaTiendaAbiertaLaCuentaAtrasSePara()
    {
        CountDownTimer cuenta = Busca<CountDownTimer>();
        float antes = cuenta.timeRemaining;
        Busca<CargaTienda>().OpenShop();
        // While the shop is open, two seconds pass with the countdown unchanged. After closing it,
        // two seconds take about two off, within 0.1.
        Consola.Espera(2);
        Assert.Equal(antes, cuenta.timeRemaining);
        Busca<CargaTienda>().CloseShop();
        Consola.Espera(2);
        Assert.InRange(cuenta.timeRemaining, antes - 2.1f, antes - 1.9f);
    }

    [Fact]
    public void LaComprobacionDeArmaDiceEscopetaTrasComprarla()
    {
        Busca<CompruebaArma>().Comprobar();
        Assert.Equal("Pistol", Texto("ArmaActiva"));
        // Exactly the shotgun's price, leaving 0. Both checking methods then report the shotgun.
        Busca<PuntuacionCanvas>().Puntuacion = 500;
        Busca<CargaTienda>().OpenShop();
        Dispara("TiendaEscopeta");
        Busca<CompruebaArma>().Comprobar();
        Assert.Equal("Shotgun", Texto("ArmaActiva"));
        Busca<PlayerStats>().Comprobar();
        Assert.Equal("Shotgun", Texto("ArmaActiva"));
    }

    [Fact]
    public void LaRalentizacionVaAMitadDeVelocidadCincoSegundos()
    {
        PuntuacionCanvas puntos = Busca<PuntuacionCanvas>();
        puntos.Puntuacion = 5000;
        Busca<CargaTienda>().OpenShop();
        Dispara("TiendaRalentizacion");
        // Buying the slow-down does not show its sold marker. Calling Ralentizacion does, and it
        // sets half speed.
        Assert.False(puntos.RalentizacionVendida.activeSelf);
        Busca<ZaWarudo>().Ralentizacion();
        Assert.Equal(0.5f, Time.timeScale);
        Assert.True(puntos.RalentizacionVendida.activeSelf);
        // Half speed holds at 9.8 s and is back to 1 by 10.2 s, and then the ZaWarudo object is
        // gone.
        Consola.Espera(9.8f);
        Assert.Equal(0.5f, Time.timeScale);
        Consola.Espera(0.4f);
        Assert.Equal(1, Time.timeScale);
        Assert.False(GameObject.Find("ZaWarudo"));
        Assert.Contains("sound: TokiyoTomare", salida.ToString());
    }

    [Fact]
    public void LaCuentaAtrasAcabaEnFinYGameOver()
    {
        Text crono = GameObject.Find("CuentaAtras").GetComponent<Text>();
        // Including the constructor's 0.1 s, the level is still "Main game" at 89.8 s. By 90.1 s
        // the countdown text reads "FIN !!!!" and GameOver is loaded.
        Consola.Espera(89.7f);
        Assert.Equal("Main game", Application.loadedLevelName);
        Consola.Espera(0.3f);
        Assert.Equal("FIN !!!!", crono.text);
        Assert.Equal("GameOver", Application.loadedLevelName);
    }

    [Fact]
    public void ElTiempoTotalSigueDesdeElGuardadoMientrasCuenta()
    {
        // The saved 40 s plus Carga's 0.1 s and the 2 s wait give about 42.1. Once EstaContando is
        // false, the total stops and the text shows whole seconds, "42".
        PlayerPrefs.SetFloat("tiempo", 40);
        Carga("Nivel 2");
        Consola.Espera(2);
        TemporizadorFinal total = Busca<TemporizadorFinal>();
        Assert.InRange(total.tiempo, 42, 42.2f);
        total.EstaContando = false;
        Consola.Espera(1);
        Assert.InRange(total.tiempo, 42, 42.2f);
        Assert.Equal("42", Texto("TiempoTotal"));
    }

    [Theory]
    [InlineData("Main game", "Nivel 2", 100)]
    [InlineData("Nivel 2", "Nivel 3", 1100)]
    [InlineData("Nivel 3", "Creditos", 1100)]
    public void AlAcabarUnNivelSeCelebraUnaVezSeGuardaYSeCargaElSiguiente(string nivel, string siguiente, float puntos)
    {
        // In "Main game" the saved 1000 is not added and only the hit's 100 is saved. In the later
        // levels the result is 1000 + 100 = 1100.
        PlayerPrefs.SetFloat("Puntuacion", 1000);
        Carga(nivel);
        Assert.Equal("3", Texto("EnemigosRestantes"));
        Assert.Equal("9", Texto("VidasEnemigos"));
        // An enemy at no lives left: the hit that takes it below zero ends the level once it is back.
        GameObject.Find("Enemigo 1").GetComponent<DestroyProyectile>().Lives = 0;
        Dispara("Enemigo 1");
        Assert.Equal("2", Texto("EnemigosRestantes"));
        Assert.Equal("6", Texto("VidasEnemigos"));
        Consola.Espera(8.4f);
        Assert.Equal(siguiente, Application.loadedLevelName);
        Assert.Equal(puntos, PlayerPrefs.GetFloat("Puntuacion"));
        Assert.True(PlayerPrefs.GetFloat("tiempo") > 5);
        // Assert.Single checks that the cheer and the next scene's load each happen once, not on
        // every frame after the level ends.
        Assert.Single(Regex.Matches(salida.ToString(), "sound: Cheering"));
        Assert.Single(Regex.Matches(salida.ToString(), "scene loaded: " + siguiente));
    }

    [Theory]
    [InlineData("Main game", "Nivel 2")]
    [InlineData("Nivel 2", "Nivel 3")]
    [InlineData("Nivel 3", "Creditos")]
    public void ConTodosLosEnemigosOcultosElNivelAcabaSinEsperarAQueVuelvan(string nivel, string siguiente)
    {
        Carga(nivel);
        Dispara("Enemigo 1");
        Dispara("Enemigo 2");
        Dispara("Enemigo 3");
        // All three enemies are hidden by shots. The next level is loaded within 5.3 s of the last
        // click, without any of them coming back.
        Assert.Equal("0", Texto("EnemigosRestantes"));
        Consola.Espera(5.2f);
        Assert.Equal(siguiente, Application.loadedLevelName);
    }

    [Fact]
    public void SinVidasSaleElAnuncioYUnoVistoDaTresVidasYSigue()
    {
        PlayerStats jugador = Busca<PlayerStats>();
        // Zero lives shows the ad canvas and hides the timer. The ad result stays Finished as the
        // base class set it, so watching the ad restores 3 lives and normal time.
        jugador.lives = 0;
        Consola.Espera(0.1f);
        Assert.True(jugador.CanvasPublicidad.activeSelf);
        Assert.False(jugador.Temporizador.activeSelf);
        Busca<EjemploADS>().ShowAd();
        Assert.Equal(0, Time.timeScale);
        Consola.Espera(3.2f);
        Assert.Equal(3, jugador.lives);
        Assert.False(jugador.CanvasPublicidad.activeSelf);
        Assert.False(jugador.PanelSpooky.activeSelf);
        Assert.True(jugador.Temporizador.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Theory]
    [InlineData(ShowResult.Skipped)]
    [InlineData(ShowResult.Failed)]
    public void UnAnuncioSaltadoOFallidoVuelveAlMenu(ShowResult resultado)
    {
        // A skipped or failed ad leads back to the main menu and still restores normal time.
        Advertisement.result = resultado;
        Busca<PlayerStats>().lives = 0;
        Consola.Espera(0.1f);
        Busca<EjemploADS>().ShowAd();
        Consola.Espera(3.2f);
        Assert.Equal("Shoot and test main menu", Application.loadedLevelName);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CargaGameOverGuardaLaPuntuacionYCargaGameOver()
    {
        Busca<PuntuacionCanvas>().Puntuacion = 700;
        PlayerStats jugador = Busca<PlayerStats>();
        // The coroutine saves the current score. The scene is still "Main game" at 0.9 s and is
        // GameOver by 1.1 s.
        jugador.StartCoroutine(jugador.CargaGameOver());
        Consola.Espera(0.9f);
        Assert.Equal("Main game", Application.loadedLevelName);
        Consola.Espera(0.2f);
        Assert.Equal("GameOver", Application.loadedLevelName);
        Assert.Equal(700, PlayerPrefs.GetFloat("Puntuacion"));
    }
}

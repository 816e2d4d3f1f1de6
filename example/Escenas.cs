// The host's part: the objects of each scene, wired as a scene file would wire them (the inspector's fields,
// tags, colliders, the main camera, the sound boards' clips). No game logic: what happens is the scripts'
// doing. No art: an Image is a blank placeholder. Screen points are world x, y.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

/// <summary>
/// Builds the objects of a scene from its name, as the editor's scene files would, so that the
/// scripts find what they expect when frames start. Each object is made through Objeto, whose
/// GameObject joins Host.scene. Texto and Blanco add a Text or a tagged target on top of Objeto.
/// Scripts are attached and then their public fields are assigned. AddComponent sends Awake at
/// once, so a field set after it is seen by Start and Update but not by Awake. Sonidos fills a
/// sound board's clip fields by reflection.
/// </summary>
public static class Escenas
{
    // The game's one mixer asset.
    static readonly AudioMixer Mezclador = new AudioMixer();

    public static void Build(string escena)
    {
        // Any other name, including the console's default scene, builds the menu canvas;
        // "Conexion" and "Scene_FUTBOL" build the same football scene.
        switch (escena)
        {
            case "Main game": Galeria(1); break;
            case "Nivel 2": Galeria(2); break;
            case "Nivel 3": Galeria(3); break;
            case "Conexion":
            case "Scene_FUTBOL": Futbol(); break;
            default: Menu(); break;
        }
    }

    /// <summary>
    /// nivel picks only the enemy counter and the score keeper. 1 and 2 have their own counters,
    /// and any other value gets the level 3 counter.
    /// </summary>
    static void Galeria(int nivel)
    {
        Camara();
        Objeto("Canvas").AddComponent<RectTransform>();
        Sonidos(Objeto("GameManagerAudio").AddComponent<GameManagerAudio>());
        GameObject pistola = Objeto("Pistola");
        // The shotgun starts inactive and the pistol active; the same two objects are handed to
        // the score, the player and the weapon button below.
        GameObject escopeta = Objeto("Escopeta", false);
        // This one countdown object is shared: the shop button gets it as TheTimer and the player
        // as Temporizador.
        GameObject cuentaAtras = Texto("CuentaAtras", "90").gameObject;
        cuentaAtras.AddComponent<CountDownTimer>();
        Texto("TiempoTotal", "0").gameObject.AddComponent<TemporizadorFinal>();
        Texto("Racha", "0").gameObject.AddComponent<Hitstreak>();

        // The shop's button opens its panel, which holds the three shop targets.
        GameObject tienda = Objeto("PanelTienda", false);
        // Parented to the inactive panel, the shop targets are not activeInHierarchy, so Find and
        // FindGameObjectsWithTag skip them until the panel is activated.
        Blanco("TiendaEscopeta", "Escopeta", 150, 450, tienda);
        Image ralentizacion = Blanco("TiendaRalentizacion", "Ralentizacion", 300, 450, tienda);
        Blanco("TiendaGranada", "Grenade", 450, 450, tienda);
        CargaTienda botonTienda = Texto("BotonTienda", "Shop").gameObject.AddComponent<CargaTienda>();
        botonTienda.shopPanel = tienda;
        botonTienda.TheTimer = cuentaAtras;

        PuntuacionCanvas puntos = Texto("Puntuacion", "0").gameObject.AddComponent<PuntuacionCanvas>();
        puntos.Pistola = pistola;
        puntos.Escopeta = escopeta;
        puntos.Granada = Objeto("Granada", false);
        puntos.RalentizacionVendida = ralentizacion.gameObject;
        puntos.Ralentizacion = Texto("ZaWarudo", "ZA WARUDO", false).gameObject;
        puntos.Ralentizacion.AddComponent<ZaWarudo>();
        puntos.Bocadillo = Objeto("Bocadillo", false);
        // Both messages start inactive themselves and sit under the inactive Bocadillo, so they
        // show only when both are activated.
        puntos.HazZeMoneh = Texto("Comprado", "Bought!", false, puntos.Bocadillo);
        puntos.DoesntHazTheMoney = Texto("SinPuntos", "Not enough points", false, puntos.Bocadillo);
        puntos.TextoArma = Texto("TextoArma", "PISTOL");

        GameObject anuncio = Objeto("CanvasPublicidad", false);
        // The button is active, but its parent canvas is not, so it stays hidden and out of the
        // console's reach until the canvas is activated.
        EjemploADS ads = Texto("BotonVideo", "", true, anuncio).gameObject.AddComponent<EjemploADS>();
        // This finds the Text that Texto put on the same object.
        ads.textoBotonVideo = ads.GetComponent<Text>();
        ads.canvasPublicitario = anuncio;

        PlayerStats jugador = Objeto("Jugador").AddComponent<PlayerStats>();
        jugador.LivesRemaining = Texto("Vidas", "5");
        jugador.BulletsRemaining = Texto("Balas", "5");
        jugador.Panel = Texto("PanelRecarga", "Out of bullets", false).gameObject;
        jugador.botonreload = Texto("BotonRecarga", "Reload", false).gameObject;
        jugador.botonreload.AddComponent<PulsarBotonReload>();
        jugador.ArmaActiva = Texto("ArmaActiva", "");
        jugador.Pistola = pistola;
        jugador.Escopeta = escopeta;
        jugador.CanvasPublicidad = anuncio;
        jugador.Temporizador = cuentaAtras;
        jugador.PanelSpooky = Texto("PanelSpooky", "No lives left", false).gameObject;
        CompruebaArma arma = Texto("BotonArma", "Weapon").gameObject.AddComponent<CompruebaArma>();
        arma.ArmaActiva = jugador.ArmaActiva;
        arma.Pistola = pistola;
        arma.Escopeta = escopeta;

        disparoRaycast disparo = Objeto("Disparo").AddComponent<disparoRaycast>();
        disparo.particle = Objeto("Particula", false);
        disparo.Plato = Objeto("Plato", false);
        for (int i = 1; i <= 3; i++)
        {
            // 200 * i - 100 places the three enemies at x = 100, 300 and 500, all at y = 300.
            Image enemigo = Blanco("Enemigo " + i, "Enemy", 200 * i - 100, 300);
            enemigo.gameObject.AddComponent<DestroyProyectile>().Imagendelobjeto = enemigo;
        }
        Image inocente = Blanco("Inocente", "Inocent", 200, 150);
        inocente.gameObject.AddComponent<DestroyInocent>().Imagendelobjeto = inocente;
        Image rapidin = Blanco("Rapidin", "Fasty", 400, 150);
        rapidin.gameObject.AddComponent<DestroyRapidin>().Imagendelobjeto = rapidin;

        // Each level has its own enemy counter; levels 2 and 3 carry the score over.
        Type contador = nivel == 1 ? typeof(EnemyCounterLevel1) : nivel == 2 ? typeof(EnemyCounterToLevel2) : typeof(EnemyCounterToLevel3);
        // dynamic lets the same three field assignments serve whichever counter type was picked; a
        // type lacking one of these fields fails at run time, when the assignment runs.
        dynamic fin = Texto("EnemigosRestantes", "").gameObject.AddComponent(contador);
        fin.VidasRestantes = Texto("VidasEnemigos", "");
        fin.globos = Texto("Globos", "balloons!", false).gameObject;
        fin.pivotpoint = Objeto("PivotGlobos");
        // Level 1 gets no score keeper; levels 2 and 3 each get their own type.
        if (nivel == 2)
            puntos.gameObject.AddComponent<MantenerPuntuacion>();
        if (nivel == 3)
            puntos.gameObject.AddComponent<MantenerPuntuacion1>();
    }

    static void Futbol()
    {
        Camara();
        // The two players start 200 points apart, blue on the left, with the same speed.
        Blanco("JugadorAzul", "Player", -100, 0).gameObject.AddComponent<PlayerMovement>().speed = 5;
        Blanco("JugadorRojo", "Player", 100, 0).gameObject.AddComponent<PlayerMovement>().speed = 5;
        GameObject bola = Blanco("Bola", "Ball", 0, 0).gameObject;
        // Deactivated only after its components were added, the ball is the spawner's template and
        // takes no part in frames itself.
        bola.SetActive(false);
        Objeto("SpawnerBolas").AddComponent<SpawnerBolas>().Cube = bola;
        GoalSystem marcador = Objeto("Marcador").AddComponent<GoalSystem>();
        marcador.MarcadorAzul = Texto("GolesAzul", "0");
        marcador.MarcadorRojo = Texto("GolesRojo", "0");
        marcador.GanaAzul = Texto("GanaAzul", "Blue wins", false);
        marcador.GanaRojo = Texto("GanaRojo", "Red wins", false);
    }

    // Menus, options, credits, game over, store...: one canvas holds every button's script.
    static void Menu()
    {
        GameObject canvas = Objeto("Canvas");
        canvas.AddComponent<RectTransform>();
        // One instance of each button script suffices, since the console's press and set find the
        // first active component whose type name matches.
        foreach (Type boton in new[] { typeof(BotonRetroceso), typeof(CargaInstrucciones), typeof(CargaMenuDeNuevo),
            typeof(CargaOpciones), typeof(CargaTienda), typeof(Creditos), typeof(NewGame), typeof(NewGame1), typeof(NewGame2),
            typeof(NewGame3), typeof(NewGameLoadChoice), typeof(NewGamePVP), typeof(SaltarHistoria), typeof(VolverMenu),
            typeof(Exit), typeof(PaginaDeLaClase), typeof(FullScreen) })
            canvas.AddComponent(boton);
        // The sliders are children of the canvas, so deactivating the canvas hides them too.
        Objeto("SliderDeMusica", true, canvas).AddComponent<Slider>();
        Objeto("SliderDeSonido", true, canvas).AddComponent<Slider>();
        // The static mixer is assigned here, so levels set in one menu visit are still there in
        // the next.
        canvas.AddComponent<SetAudioLevels>().mainMixer = Mezclador;
        canvas.AddComponent<SoundPreferencesLoad>();
        canvas.AddComponent<CargarConfiguracionesSlider>();
        Texto("PuntuacionTotal", "0", true, canvas).gameObject.AddComponent<PuntuacionTotal>();
        Sonidos(Objeto("GameManager").AddComponent<GameManager>());
        // These two texts are left at the root, outside the canvas.
        Texto("TextoTemporal", "Welcome!").gameObject.AddComponent<destroyText>();
        Texto("TextoInvulnerabilidad", "Invulnerable!").gameObject.AddComponent<ScriptInvulnerabilidadTexto>();
    }

    static void Camara()
    {
        // The tag is what marks it as the main camera; z = -10 puts it in front of the objects at
        // z = 0.
        GameObject camara = Objeto("Main Camera");
        camara.tag = "MainCamera";
        camara.transform.position = new Vector3(0, 0, -10);
        camara.AddComponent<Camera>();
    }

    /// <summary>
    /// Objects are built active and unparented unless told otherwise.
    /// </summary>
    static GameObject Objeto(string nombre, bool activo = true, GameObject padre = null)
    {
        GameObject o = new GameObject(nombre);
        o.SetActive(activo);
        // The bool test is false for a destroyed parent as well as a null one, and either leaves
        // the object at the root.
        if (padre)
            o.transform.parent = padre.transform;
        return o;
    }

    static Text Texto(string nombre, string texto, bool activo = true, GameObject padre = null)
    {
        // The Text is added whatever activo is, so an inactive text already holds its words when
        // shown later.
        Text t = Objeto(nombre, activo, padre).AddComponent<Text>();
        t.text = texto;
        return t;
    }

    // A target: a tag, a collider and a blank image at a screen point.
    static Image Blanco(string nombre, string tag, float x, float y, GameObject padre = null)
    {
        // Targets are always created active; an inactive parent is what hides the shop's targets.
        GameObject o = Objeto(nombre, true, padre);
        o.tag = tag;
        // Screen points are used as world x and y, and z is left at 0.
        o.transform.position = new Vector3(x, y);
        // Every target gets the same 80 by 80 size, whatever its tag.
        o.AddComponent<Collider>().size = new Vector3(80, 80, 1);
        return o.AddComponent<Image>();
    }

    // Each clip field of a sound board gets a one second clip of its own name, played through an AudioSource
    // on the board's object.
    static void Sonidos(MonoBehaviour tablero)
    {
        // The AudioSource goes on first, so the board has a source for its clips.
        tablero.gameObject.AddComponent<AudioSource>();
        // GetFields with no flags lists the public fields, static ones included; private fields
        // are left unset.
        foreach (FieldInfo f in tablero.GetType().GetFields())
            if (f.FieldType == typeof(AudioClip))
                f.SetValue(tablero, new AudioClip(f.Name, 1));
    }
}

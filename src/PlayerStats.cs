/*
 * Refreshes the lives and bullet counters every frame. At zero lives it shows the ad canvas and
 * the spooky panel and hides the timer. At zero bullets it shows the reload prompt, and when a
 * grenade is assigned it switches PuntuacionCanvas back to the pistol. CargaGameOver saves the
 * score under the "Puntuacion" key, which PuntuacionTotal reads later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerStats : MonoBehaviour 
{
    public Text LivesRemaining;
    public Text BulletsRemaining;
    public int lives = 5;
    public int bullets = 5;
    public GameObject Panel;
    public GameObject botonreload;
    public Text ArmaActiva;
    public bool PistolaActiva = true;
    public bool EscopetaActiva = true;
    public GameObject Pistola;
    public GameObject Escopeta;
    public bool GranadaActiva;
    public bool ralentizacionActiva;
    public GameObject CanvasPublicidad;
    public bool PublicidadActiva;
    public GameObject Temporizador;
    public GameObject PanelSpooky;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        Lives();
        Bullets();
    }

    public void Lives()
    {
        // This check runs every frame, so while lives stay at or below zero the same objects are
        // switched on again each frame.
        if (lives <= 0)
        {
            CanvasPublicidad.SetActive(true);
            PublicidadActiva = true;
            Temporizador.gameObject.SetActive(false);
            PanelSpooky.SetActive(true);
        }

        LivesRemaining.text = lives.ToString();
    }

    public void Comprobar()
    {
        // Only PistolaActiva decides the label: any false value shows "Shotgun", whatever
        // EscopetaActiva holds.
        if (PistolaActiva == true)
        {
            ArmaActiva.text = "Pistol";
            Debug.Log("Pistola");
        }   
        else
        {
            ArmaActiva.text = "Shotgun";
            Debug.Log("Escopeta");
        }
    }

    public void Bullets()
    {
        // Zero or fewer bullets show the reload prompt.
        if (bullets <= 0)
        {
            botonreload.SetActive(true);
            Panel.SetActive(true);
        }

        // Because && short-circuits, pc is only dereferenced when bullets are at or below zero, so
        // a missing PuntuacionCanvas only fails in that case.
        PuntuacionCanvas pc = FindObjectOfType<PuntuacionCanvas>();
        // With bullets at 0 and a grenade object assigned, the prompt shown above stays visible
        // and both scripts reset to the pistol. In every other case the else branch hides the
        // button and panel.
        if (bullets <= 0 && pc.Granada != null)
        {            
            pc.Granada.SetActive(false);
            pc.Pistola.SetActive(true);
            pc.pistolaactiva = true;
            GranadaActiva = false;
            pc.granadadisponible = false;
            PistolaActiva = true;
            pc.Escopeta.SetActive(false);
            pc.escopetaactiva = false;
        }
        else
        {
            botonreload.SetActive(false);
            Panel.SetActive(false);
        }

        BulletsRemaining.text = bullets.ToString();        
    }

    /// <summary>
    /// This must be started with StartCoroutine. WaitForSeconds uses scaled time, so under
    /// ZaWarudo's timeScale of 0.5 the one-second wait lasts two real seconds.
    /// </summary>
    public IEnumerator CargaGameOver()
    {
        Debug.Log("comienza la espera");
        yield return new WaitForSeconds(1); // Aquí esperamos 1 segundo
        Debug.Log("han pasado 1 segundos");
        PlayerPrefs.SetFloat("Puntuacion", FindObjectOfType<PuntuacionCanvas>().Puntuacion);
        Application.LoadLevel("GameOver");
    }
}

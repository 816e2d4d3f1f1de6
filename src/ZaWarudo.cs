using UnityEngine;


/// <summary>
/// Slow-motion power-up: halves game speed for a while, then resets it.
/// </summary>
public class ZaWarudo : MonoBehaviour {

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }

    public void Ralentizacion()

    {
        //Time.timeScale -> Velocidad en escala del tiempo
        Time.timeScale = 0.5f;

        PuntuacionCanvas puntos = FindObjectOfType<PuntuacionCanvas>();
        puntos.UsasRalentizacion();

        PlayerStats player = FindObjectOfType<PlayerStats>();
        player.ralentizacionActiva = false;

        // Invoke uses scaled time, so 5 seconds at 0.5 scale last about 10 real seconds.
        Invoke("TokiYoTomare", 5f);

        FindObjectOfType<GameManagerAudio>().ZaWarudo();

    }

    public void TokiYoTomare()
    {
        Time.timeScale = 1;
        // Turning this object off stops it being used again until it is reactivated.
        this.gameObject.SetActive(false);
    }

}

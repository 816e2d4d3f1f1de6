using UnityEngine;


public class FullScreen : MonoBehaviour {

    public bool PantallaCompleta = true;

   

    /// <summary>
    /// Flips the current Screen.fullScreen; PantallaCompleta is never read here.
    /// </summary>
    public void CambiarPantallaCompleta()
    {
        // Screen.fullScreen es true si la resolución es pantalla completa y false si no lo es.

        // Si Screen.fullScreen es true => Screen.fullScreen = false
        // Si Screen.fullScreen es false => Screen.fullScreen = true
        Screen.fullScreen = !Screen.fullScreen;



    }

}

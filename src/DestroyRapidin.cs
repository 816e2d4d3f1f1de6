/*
 * Handles a fast target. destroythingy adds 300 score and hides the image one second later.
 * Desaparece then brings it back after ten more seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestroyRapidin : MonoBehaviour {

    public Image Imagendelobjeto;
    public void Desaparece()
    {
        Imagendelobjeto.gameObject.SetActive(false);

        Invoke("ReapereceDeNuevo", 10);

    }
    public void ReapereceDeNuevo()
    {
        Imagendelobjeto.gameObject.SetActive(true);
    }

    public void destroythingy()
    {
        PuntuacionCanvas pc = FindObjectOfType<PuntuacionCanvas>();
        pc.Puntuacion += 300;

        Invoke("Desaparece", 1);
    }

}

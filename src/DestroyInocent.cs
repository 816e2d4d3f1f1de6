/*
 * Handles an innocent target. A hit costs 300 score, one life and one bullet. One second later the
 * image hides, and five seconds after that it shows again.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestroyInocent : MonoBehaviour
{

    public Image Imagendelobjeto;
    // Use this for initialization
    void Start()
    {
        Imagendelobjeto.gameObject.SetActive(true);
    }


    public void Desaparece()
    {
        Imagendelobjeto.gameObject.SetActive(false);

        // Invoke finds the method by its name string, so renaming ReapereceDeNuevo stops the
        // reappearance.
        Invoke("ReapereceDeNuevo", 5);

    }
    public void ReapereceDeNuevo()
    {
        Imagendelobjeto.gameObject.SetActive(true);
    }

    public void HasDadoAlInocente()
    {
        PuntuacionCanvas pc = FindObjectOfType<PuntuacionCanvas>();
        pc.Puntuacion -= 300;

        PlayerStats ps = FindObjectOfType<PlayerStats>();
        ps.lives -= 1;
        ps.bullets -= 1;

        Invoke("Desaparece", 1);
    }
}

/*
 * Public loadscene replaces the current scene with the scene named Opciones.
 */
using UnityEngine;

public class CargaOpciones : MonoBehaviour {

   

	public void loadscene ()
    {
        Application.LoadLevel("Opciones");
    }
}

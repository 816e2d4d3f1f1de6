/*
 * Public loadscene replaces the current scene with the scene named Instrucciones.
 */
using UnityEngine;

public class CargaInstrucciones : MonoBehaviour {


    public void loadscene()
    {
        Application.LoadLevel("Instrucciones");
    }
}

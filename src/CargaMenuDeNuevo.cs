/*
 * Public pulsaboton replaces the current scene with the main menu scene.
 */
using UnityEngine;

public class CargaMenuDeNuevo : MonoBehaviour {

	public void pulsaboton()
    {
        Application.LoadLevel("Shoot and test main menu");
    }
}

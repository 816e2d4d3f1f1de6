/*
 * Public loadscene replaces the current scene with the scene named Creditos.
 */
using UnityEngine;

public class Creditos : MonoBehaviour {

	public void loadscene ()
    {
        Application.LoadLevel("Creditos");
    }
}

using UnityEngine;

/// <summary>
/// Restores the saved score into the scene's PuntuacionCanvas when the scene starts.
/// </summary>
public class MantenerPuntuacion : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        // Returns 0 when no score was saved, and throws if no PuntuacionCanvas is in the scene.
        FindObjectOfType<PuntuacionCanvas>().Puntuacion = PlayerPrefs.GetFloat("Puntuacion");

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

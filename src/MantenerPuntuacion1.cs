using UnityEngine;

/// <summary>
/// Same score restore as MantenerPuntuacion, for a different scene.
/// </summary>
public class MantenerPuntuacion1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Returns 0 if the key is missing; needs a PuntuacionCanvas present.
        FindObjectOfType<PuntuacionCanvas>().Puntuacion = PlayerPrefs.GetFloat("Puntuacion");

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}

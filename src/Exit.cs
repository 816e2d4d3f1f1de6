using UnityEngine;

public class Exit : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Quit ()
	{
		// Ignored when running inside the Unity editor.
		Application.Quit();
	}
}

using UnityEngine;

/// <summary>
/// Removes its own object 2 seconds after it appears.
/// </summary>
public class ScriptInvulnerabilidadTexto : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
        // Called every frame, but the first call already schedules the destroy.
        Destroy(this.gameObject, 2.0f);
	}
}

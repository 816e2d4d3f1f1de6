using UnityEngine;

/// <summary>
/// Only holds a flag, set true by default, for other scripts to read.
/// </summary>
public class MinionsActivos : MonoBehaviour 
{

	public bool MinionsVivos = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Only holds a collider reference.
/// </summary>
public class Shoot : MonoBehaviour {

    public Collider2D enemyCollider;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

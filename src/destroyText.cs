using UnityEngine;

public class destroyText : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Each frame schedules removal 3 seconds ahead; the earliest call removes the object.
        Destroy(gameObject, 3);
	}
}

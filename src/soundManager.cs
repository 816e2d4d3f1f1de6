using UnityEngine;

/// <summary>
/// Holds clips but plays nothing.
/// </summary>
public class soundManager : MonoBehaviour
{
    private AudioSource Audio;
    public AudioClip Sonido1;
    public AudioClip Sonido2;

    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}

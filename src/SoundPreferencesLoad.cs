using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Applies the saved volumes to the mixer when the scene starts.
/// </summary>
public class SoundPreferencesLoad : MonoBehaviour {

    // Use this for initialization
    void Start () 
	{
        // A missing key returns 0, which sets 0 dB.
        FindObjectOfType<SetAudioLevels>().mainMixer.SetFloat("musicVol", PlayerPrefs.GetFloat("musicVol"));
        FindObjectOfType<SetAudioLevels>().mainMixer.SetFloat("soundFx", PlayerPrefs.GetFloat("soundFx"));
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}

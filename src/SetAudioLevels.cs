/*
 * Applies slider values to two exposed mixer parameters and stores them under the same key names
 * in PlayerPrefs, where SoundPreferencesLoad reads them back at start.
 */
using UnityEngine;
using UnityEngine.Audio;

public class SetAudioLevels : MonoBehaviour
{
    public AudioMixer mainMixer;

    public void SetMusicLevel(float musicLvl)
    {
        // SetFloat returns false when no exposed parameter has this name, but the value is still
        // saved.
        mainMixer.SetFloat("musicVol", musicLvl);
        PlayerPrefs.SetFloat("musicVol", musicLvl);
    }

    public void SetSfxLevel(float sfxLevel)
    {
        mainMixer.SetFloat("soundFx", sfxLevel);
        PlayerPrefs.SetFloat("soundFx", sfxLevel);
    }

    // Use this for initialization
    void Start()
    {
                  
    }
	
	// Update is called once per frame
	void Update()
    {
	
	}
}

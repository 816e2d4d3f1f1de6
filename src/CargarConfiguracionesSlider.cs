using UnityEngine;
using UnityEngine.UI;

public class CargarConfiguracionesSlider : MonoBehaviour {

    public Slider MusicaSlider;

    public Slider SFXSlider;

 // Use this for initialization
 void Start () {

        // Cuando se inicie el juego mirara cuanto volumen tenian los sliders en la escena anterior y le pondra ese valor a los que aparezcan en esta escena.
        MusicaSlider = GameObject.Find("SliderDeMusica").GetComponent<Slider>();
        // The sliders are found by object name, and their value is the mixer's exposed musicVol in
        // the mixer's own units.
        float ValorMsc;
        FindObjectOfType<SetAudioLevels>().mainMixer.GetFloat("musicVol",out ValorMsc);
        MusicaSlider.value = ValorMsc;

        
       
        SFXSlider = GameObject.Find("SliderDeSonido").GetComponent<Slider>();
        // Same for the exposed soundFx parameter; needs a SetAudioLevels in the scene.
        float ValorFX;
        FindObjectOfType<SetAudioLevels>().mainMixer.GetFloat("soundFx", out ValorFX);
        SFXSlider.value = ValorFX;
    }

    // Update is called once per frame
    void Update () {
	
	}
}

using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class EjemploADS : MonoBehaviour {


	public Text textoBotonVideo;
    public GameObject canvasPublicitario;


	// Use this for initialization
	void Awake () {
		
		if(Advertisement.isSupported)  
		{		
			// The second argument turns on test mode.
			Advertisement.Initialize("YOUR_GAME_ID", true);
		}
		else
		{
			Debug.Log("Plataforma no soportada");
		}		
	}
	
	// Update is called once per frame
	public void Update () {
		
		if(Advertisement.IsReady())
		{
			textoBotonVideo.text = "Show Ad to earn a Coin";
		}
		else
		{
			textoBotonVideo.text = "Loading Ad...";
		}
	}
	
	
	// ***************************** ANUNCIOS VIDEO *******************************************
	
	
	// Shows an ad using the default z(one, or the one specified by the 'zone' argument).
	public void ShowAd(string zone = "")
	{
		// An empty zone becomes null, so the SDK uses its default placement.
		if (string.Equals (zone, string.Empty))
		{
			zone = null;
		}

		ShowOptions options = new ShowOptions();
		options.resultCallback = AdCallbackhandler;

		if(Advertisement.IsReady(zone)) 
		{
			Advertisement.Show(zone,options);

        // Pauses only while an ad plays; AdCallbackhandler sets timeScale back to 1.
        Time.timeScale = 0;
		}

	}

	
	void AdCallbackhandler(ShowResult result)
	{
		switch (result)
		{
		// A finished ad gives 3 lives, hides the ad canvas and the no-lives panel and turns the
		// timer back on; a skipped or failed ad returns to the main menu.
		case ShowResult.Finished:
			Debug.Log ("Ad Entregado. Entregamos Recompensa...");
            PlayerStats vida = FindObjectOfType<PlayerStats>();
            vida.lives += 3;
                canvasPublicitario.SetActive(false);
            vida.PanelSpooky.SetActive(false);
            vida.Temporizador.SetActive(true);
            Time.timeScale = 1;
                break;
			
		case ShowResult.Skipped:
			Debug.Log ("Ad Descartado. No damos nada...");
			Application.LoadLevel("Shoot and test main menu");
            Time.timeScale = 1;
            break;
			
		case ShowResult.Failed:
			Debug.Log ("Ad Fallo. No damos nada.. ");
			Application.LoadLevel("Shoot and test main menu");
            Time.timeScale = 1;
            break;
		}
	}
}

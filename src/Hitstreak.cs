/*
 * Keeps a hit streak in static fields that every instance and outside callers share. Hit raises
 * the streak and restarts the clock. LoHasPerdioTo plays a sound, clears the streak and stops the
 * clock. Update shows the streak and ends it once 5 seconds pass after the last hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class Hitstreak : MonoBehaviour {

    public GameObject Contador;
    public static float Tiempo;
    public Text Puntuacion;
    public static int GolpesSeguidos = 0;
    public static bool ElTiempoCorre;


    // Use this for initialization
    void Start () {
        Puntuacion = GetComponentInChildren<Text>();
    }
	
	// Update is called once per frame
	void Update () {
        Tiempo += Time.deltaTime;
        Puntuacion.text =Mathf.RoundToInt(GolpesSeguidos).ToString();
       
        // Tiempo keeps growing even with no streak running, but ElTiempoCorre stops an idle clock
        // from clearing anything.
        if (Tiempo >= 5 && ElTiempoCorre == true)
        {
            LoHasPerdioTo();
            Tiempo = 0;
        }
	}
    public static void LoHasPerdioTo()
                          
    {
        FindObjectOfType<GameManagerAudio>().MenosPuntos();
        GolpesSeguidos = 0;
        ElTiempoCorre = false;
        
    }
    public static void Hit()
    {
        GolpesSeguidos += 1;
        // Restarting at 0 gives each hit a fresh 5-second window to keep the streak going.
        Tiempo = 0;
        ElTiempoCorre = true;
    }
}

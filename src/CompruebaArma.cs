using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the active weapon's name in ArmaActiva and logs it.
/// </summary>
public class CompruebaArma : MonoBehaviour {

    public Text ArmaActiva;

    public GameObject Pistola;
    public GameObject Escopeta;
	// Use this for initialization
	void Start () {

    }

    public void Comprobar()
    {


     
           
      // Pistol while the pistol object is active.
      if (Pistola.activeSelf)
        {
           
            ArmaActiva.text = "Pistol";
            Debug.Log("Pistola");


        }
      else
        {
            ArmaActiva.text = "Shotgun";
            Debug.Log("Escopeta");
        }
        


    }
	
	// Update is called once per frame
	void Update () {

        

       
	}
}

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


     
           
      // Unity's bool test on an object: false only when Pistola is unassigned or destroyed, not
      // when it is inactive.
      if (Pistola)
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

/*
 * Switches between a shop panel and a timer object. Opening the shop shows the panel and hides the
 * timer, and closing it does the reverse. loadscene instead loads the Store scene.
 */
using UnityEngine;

public class CargaTienda : MonoBehaviour {
    public GameObject shopPanel;

    public GameObject TheTimer;

    public void CargaTiendaAlClicar()
    {
            OpenShop();
           
    }

    public void OpenShop()
    { 
        shopPanel.SetActive(true);
        TheTimer.gameObject.SetActive(false);
    }

    public void CloseShop()
    {
        shopPanel.SetActive(false);
        TheTimer.gameObject.SetActive(true);
    }





    public void loadscene()
    {
        Application.LoadLevel("Store");
    }

}

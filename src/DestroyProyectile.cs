/*
 * Keeps an enemy's remaining Lives. destroythingy removes the object once Lives is zero or less.
 * mehandado shows the image again 3 seconds after it is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class DestroyProyectile : MonoBehaviour {
    public Image Imagendelobjeto;
    public int Lives = 3;

    public void destroythingy()
    {
        if (Lives <=0)
        {
            Destroy(gameObject);
        }
    }
    public void mehandado()
    {
        Invoke("Reaparece", 3);

    }
    public void Reaparece()
    {
        Imagendelobjeto.gameObject.SetActive(true);
    }
}

using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Continues the saved time and counts up in seconds while EstaContando is true.
/// </summary>
public class TemporizadorFinal : MonoBehaviour
{
    public float tiempo;
    private Text TiempoTotal;
    public bool EstaContando = true;

    void Start()
    {
        // A missing key returns 0, so counting starts from zero.
        tiempo = PlayerPrefs.GetFloat("tiempo");
        Debug.Log("Cargo El Tiempo" + PlayerPrefs.GetFloat("tiempo"));
        TiempoTotal = this.GetComponentInChildren<Text>(); //Esto sirve para que el programa busque en mis componentes el componente de tipo texto y lo ponga en mi variable.
    }

    void Update() //Función que se produce con la actualización de cada frame.
    {
        Debug.Log("LoCarga");
        if (EstaContando)
        {
            // deltaTime scales with timeScale, so during slow motion the timer advances at half
            // speed.
            tiempo += Time.deltaTime; //Aumentar tiempo.
        }
        TiempoTotal.text = Mathf.RoundToInt(tiempo).ToString();
    }
}

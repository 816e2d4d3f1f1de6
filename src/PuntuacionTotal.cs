using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a score value rounded to a whole number.
/// </summary>
public class PuntuacionTotal : MonoBehaviour
{
    public float Puntuacion;
    public Text txtPuntuacion;

    // Use this for initialization
    void Start()
    {
        // Overwrites any Text set in the inspector with the first Text found in the children.
        txtPuntuacion = this.GetComponentInChildren<Text>();
        Puntuacion = PlayerPrefs.GetFloat("Puntuacion");
    }

    // Update is called once per frame
    void Update()
    {
        txtPuntuacion.text = Mathf.RoundToInt(Puntuacion).ToString();
    }
}

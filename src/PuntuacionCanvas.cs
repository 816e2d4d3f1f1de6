/*
 * Holds the weapon-shop state. Update shows the rounded score and picks the weapon label from
 * three flags. The Compra methods switch which weapon object is active and set those flags to
 * match. The two money methods show a speech bubble and hide it one second later through Invoke.
 * PlayerStats.Bullets and ZaWarudo also write these fields.
 */
using UnityEngine;
using UnityEngine.UI;

public class PuntuacionCanvas : MonoBehaviour
{
    public GameObject Pistola;
    public GameObject Escopeta;
    public GameObject EscopetaVendida;
    public GameObject RalentizacionVendida;
    public GameObject Granada;
    public GameObject Ralentizacion;
    public GameObject Bocadillo;
    public Text HazZeMoneh;
    public Text DoesntHazTheMoney;
    public Text TextoArma;
    public bool escopetaactiva;
    public bool ralentizaciondisponible;
    public bool granadadisponible;
    public bool pistolaactiva = true;
    public float Puntuacion;
    private Text txtPuntuacion;

    // Use this for initialization
    void Start()
    {
        // GetComponentInChildren checks this object first, then its children, and skips inactive
        // ones by default. The first Text it finds becomes the score display.
        txtPuntuacion = this.GetComponentInChildren<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // RoundToInt rounds halves to even, so 12.5 shows 12 and 13.5 shows 14.
        txtPuntuacion.text = Mathf.RoundToInt(Puntuacion).ToString();

        // Each label needs exactly one of the three flags set. Any other combination, such as two
        // flags true, leaves the previous label in place.
        if (granadadisponible == true && pistolaactiva == false && escopetaactiva == false)
        {
            TextoArma.text = "GRENADE";
        }
        if (granadadisponible == false && pistolaactiva == true && escopetaactiva == false)
        {
            TextoArma.text = "PISTOL";
        }
        if (granadadisponible == false && pistolaactiva == false && escopetaactiva == true)
        {
            TextoArma.text = "SHOTGUN";
        }
    }

    public void CompraEscopeta()
    {
        Pistola.SetActive(false);
        Escopeta.SetActive(true);
        escopetaactiva = true;
        pistolaactiva = false;
        Granada.SetActive(false);
        granadadisponible = false;
    }

    public void CompraRalentizacion()
    {
        ralentizaciondisponible = true;
        RalentizacionVendida.SetActive(false);
    }

    public void UsasRalentizacion()
    {
        ralentizaciondisponible = false;
        RalentizacionVendida.SetActive(true);
    }


    /// <summary>
    /// This leaves granadadisponible true and the other two flags false, which is the only
    /// combination for which Update shows "GRENADE".
    /// </summary>
    public void CompraGranada()
    {
        granadadisponible = true;
        pistolaactiva = false;
        Escopeta.SetActive(false);
        escopetaactiva = false;
        granadadisponible = true;
        Pistola.SetActive(false);
        Escopeta.SetActive(false);
        Granada.SetActive(true);
    }

    public void IHaveZeMoney()
    {
        Bocadillo.SetActive(true);
        HazZeMoneh.gameObject.SetActive(true);
        // Invoke finds the method by its name string, so renaming EscondeBocadilloConquense
        // silently stops the bubble from hiding. The one-second delay also follows Time.timeScale.
        Invoke("EscondeBocadilloConquense", 1f);
    }

    public void NotEnoughMoney()
    {
        Bocadillo.SetActive(true);
        DoesntHazTheMoney.gameObject.SetActive(true);
        Invoke("EscondeBocadilloConquense", 1f);
    }

    /// <summary>
    /// Both messages are hidden together. When two purchases come within a second, the first
    /// pending Invoke hides the second message early.
    /// </summary>
    public void EscondeBocadilloConquense()
    {
        Bocadillo.SetActive(false);
        DoesntHazTheMoney.gameObject.SetActive(false);
        HazZeMoneh.gameObject.SetActive(false);
    }
}

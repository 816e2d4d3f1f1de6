/*
 * Plays shooting-gallery sounds (shot, broken plate, reload, purchase, cheering, slowdown, score
 * changes, miss) as one-shots on this object's AudioSource. Other scripts reach it with
 * FindObjectOfType, for example PulsarBotonReload and ZaWarudo.
 */
using UnityEngine;

public class GameManagerAudio : MonoBehaviour 
{
    private AudioSource Audio;

    public AudioClip Disparar;
    public AudioClip PlatoRoto;
    public AudioClip Recargar;
    public AudioClip BuyThing;
    public AudioClip Cheering;
    public AudioClip TokiyoTomare;
    public AudioClip Puntuacionmas;
    public AudioClip Puntuacionmenos;
    public AudioClip MissedShot;

    public void Pium()
    {
        Audio.PlayOneShot(Disparar);
    }

    public void PlatoRotito()
    {
        Audio.PlayOneShot(PlatoRoto);
    }

    public void Recargando()
    {
        Audio.PlayOneShot(Recargar);
    }

    public void ComprarCosas()
    {
        Audio.PlayOneShot(BuyThing);
    }

    public void ChildrenYay()
    {
        Audio.PlayOneShot(Cheering);
    }

    public void ZaWarudo()
    {
        Audio.PlayOneShot(TokiyoTomare);
    }

    public void MasPuntos()
    {
        Audio.PlayOneShot(Puntuacionmas);
    }

    public void MenosPuntos()
    {
        Audio.PlayOneShot(Puntuacionmenos);
    }

    public void TiroFallido()
    {
        Audio.PlayOneShot(MissedShot);
    }

	// Use this for initialization
	void Start () 
	{
        // Must run before any play method is called, or Audio is still null when PlayOneShot is
        // reached.
        Audio = GetComponent<AudioSource>();
    }
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

/*
 * Plays one-shot sound effects for bricks, enemies, lives, pause, victory, power-ups and a boss,
 * each public method firing one clip on the AudioSource that Start fetches. Each clip is assigned
 * in the Inspector, and a method whose clip is unassigned has no clip to play. Any method called
 * before Start has run finds Audio still null.
 */
using UnityEngine;

public class GameManager : MonoBehaviour 
{
    /// <summary>
    /// Stays null until Start, so any play method called earlier throws.
    /// </summary>
    private AudioSource Audio;
    public AudioClip Sonido1;
    public AudioClip Sonido2;
    public AudioClip Sonido3;
    public AudioClip Sonido4;
    public AudioClip Sonido5;
    public AudioClip sonidoVelocidad;
    public AudioClip VelocidadDown;
    public AudioClip ShieldOn;
    public AudioClip ShieldDown;
    public AudioClip LiveOn;
    public AudioClip InvulnerabilidadOn;
    public AudioClip InvulnerabilidadOff;
    public AudioClip NukeOn;
    public AudioClip PauseGameSound;    
    public AudioClip BossSufreDaño;
    public AudioClip BossQuitaVidaAJugador;
    public AudioClip BossMuere;
    public AudioClip BossIdle;

    
    public void SonidoLadrillo()
    {
        Audio.PlayOneShot(Sonido1);
    }

    public void EnemigoDerrotado()
    {
        Audio.PlayOneShot(Sonido2);    
    }

    public void LifeLost()
    {
        Audio.PlayOneShot(Sonido3);

    }

    public void Paso()
    {
        // Steps are skipped while the source reports it is playing, so a call made in the middle
        // of another sound is dropped rather than queued.
        if (!Audio.isPlaying)
        { 
            Audio.PlayOneShot(Sonido4);
        }
    }

    public void GamePauseSound()
    {
        Audio.PlayOneShot(PauseGameSound);
    }

    public void VictoryTheme()
    {
        Audio.PlayOneShot(Sonido5);
    }

    public void BoostVelocidad()
    {
        Audio.PlayOneShot(sonidoVelocidad);
    }

    public void AcabaBoostVelocidad()
    {
        Audio.PlayOneShot(VelocidadDown);
    }

    public void EscudoOn()
    {
        Audio.PlayOneShot(ShieldOn);
    }

    public void EscudoDown()
    {
        Audio.PlayOneShot(ShieldDown);
    }

    public void  LiveUpgradeOn()
    {
        Audio.PlayOneShot(LiveOn);
    }

    public void InvulnerabilidadActivada()
    {
        Audio.PlayOneShot(InvulnerabilidadOn);
    }

    public void InvulnerabilidadDesactivada()
    {
        Audio.PlayOneShot(InvulnerabilidadOff);
    }

    public void Nuke()
    {
        Audio.PlayOneShot(NukeOn);
    }    

    public void BossPierdeVida()
    {
        Audio.PlayOneShot(BossSufreDaño);
    }

    public void BossDañaJugador()
    {
        Audio.PlayOneShot(BossQuitaVidaAJugador);
    }

    public void BossSeHaMuerto()
    {
        Audio.PlayOneShot(BossMuere);
    }

    public void BossRisa()
    {
        Audio.PlayOneShot(BossIdle);
    }

    // Use this for initialization
    void Start () 
	{
        // This returns null if the GameObject has no AudioSource, and then every play method
        // fails.
        Audio = GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}

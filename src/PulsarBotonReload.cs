/*
 * Adds five bullets to the scene's PlayerStats and plays GameManagerAudio's reload clip.
 */
using UnityEngine;

public class PulsarBotonReload : MonoBehaviour {

    public void GimmeBullets()
    {
        PlayerStats ps = FindObjectOfType<PlayerStats>();
        ps.bullets += 5;
        FindObjectOfType<GameManagerAudio>().Recargando();
    }
}

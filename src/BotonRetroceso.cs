/*
 * Public loadscene replaces the current scene with the main menu scene.
 */
using UnityEngine;

public class BotonRetroceso : MonoBehaviour
{

    public void loadscene()
    {
        Application.LoadLevel("Shoot and test main menu");
    }
}

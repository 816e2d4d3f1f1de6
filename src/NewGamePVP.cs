using UnityEngine;
using UnityEngine.SceneManagement;

public class NewGamePVP : MonoBehaviour {
    /// <summary>
    /// Loads the same connection scene as NewGameLoadChoice.
    /// </summary>
    public void loadscene () {
        //aqui pones el nombre de la escena que quieres cargar
        SceneManager.LoadScene ("Conexion");
    }
}

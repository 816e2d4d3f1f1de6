using UnityEngine;
using UnityEngine.SceneManagement;

public class NewGame: MonoBehaviour {
	/// <summary>
	/// Scene name must match a scene in the build settings.
	/// </summary>
	public void loadscene () {
		//aqui pones el nombre de la escena que quieres cargar
		SceneManager.LoadScene ("Menu Nivel");
	}
}

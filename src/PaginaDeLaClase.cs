/*
 * Opens a fixed web page in the default browser whenever CargarPaginaEscuela is called.
 */
using UnityEngine;

public class PaginaDeLaClase : MonoBehaviour {

    public void CargarPaginaEscuela()
    {
        Application.OpenURL("http://www.school.example");
    }
}

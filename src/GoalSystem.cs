/*
 * Copies both goal counts into their score texts every frame. Once either count equals exactly 3,
 * it waits five seconds and reloads the football scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GoalSystem : MonoBehaviour {

    public int golesazul;
    public int golesrojo;
    public Text MarcadorAzul;
    public Text MarcadorRojo;
    public Text GanaAzul;
    public Text GanaRojo;
    void Update()
    {
        // Concatenating with an empty string converts the int to its decimal text.
        MarcadorRojo.text = "" + golesrojo;
        MarcadorAzul.text = "" + golesazul;

        if (golesazul == 3)
        {
            StartCoroutine(esperando());
        }
        else if (golesrojo == 3)
        {
            StartCoroutine(esperando());
        }
    }

    IEnumerator esperando()
    {
        Debug.Log("comienza la espera");
        yield return new WaitForSeconds(5); // Aquí esperamos 5 segundos
        Debug.Log("han pasado 5 segundos");
        Application.LoadLevel("Scene_FUTBOL");
    }
}

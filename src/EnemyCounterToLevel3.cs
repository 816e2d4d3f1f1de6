/*
 * Each frame, finds the Enemy-tagged objects and shows how many remain and the sum of their Lives.
 * It closes the last level when none remain or any enemy has Lives below zero. Closing disables
 * the score component, spawns balloons at pivotpoint and starts myDelay. myDelay waits 5 seconds,
 * then plays the cheer, spawns balloons, saves score and time, stops TemporizadorFinal and loads
 * Creditos. hasperdido and SalenGlobos keep this sequence from starting more than once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EnemyCounterToLevel3 : MonoBehaviour {


    private bool killedAllEnemies = false;
    private Text EnemigosRestantes;
    private int enemiesLeft = 30;
    public bool hasperdido = false;
    public GameObject globos;
    public Text VidasRestantes;
    public GameObject pivotpoint;
    public bool SalenGlobos = false;
    public bool Kidscheering = false;
    public float vidasenemigossumadas;
    void Start()
    {
        // The first Update overwrites this with the live count from the tag search.
        enemiesLeft = 30;
        EnemigosRestantes = GetComponentInChildren<Text>();
    }

    void Update()
    {
        // Only active objects are returned, so enemies deactivated after a hit are left out until
        // they are active again.
        GameObject[] enemigos = GameObject.FindGameObjectsWithTag("Enemy");

        enemiesLeft = enemigos.Length;
        // This shows the previous frame's sum, because the sum is rebuilt only in the loop below.
        VidasRestantes.text = Mathf.RoundToInt(vidasenemigossumadas).ToString();
        EnemigosRestantes.text = Mathf.RoundToInt(enemiesLeft).ToString();

        // The decrement counts only for the check just below, because the next frame recounts from
        // the search.
        if (Input.GetKeyDown(KeyCode.L))
        {
            enemiesLeft = enemiesLeft - 1;   //si pulso L, del Update de arriba resta uno al numero de enemigos
        }

        // With no enemies left, balloons spawn at pivotpoint, the score component is turned off,
        // hasperdido is set once and the level end starts.
        if (enemiesLeft == 0 && hasperdido == false)
        {
            PuntuacionCanvas score = FindObjectOfType<PuntuacionCanvas>();
            score.enabled = false;
            RectTransform buttons = GameObject.Find("Canvas").GetComponent<RectTransform>();
            Instantiate(globos , pivotpoint.transform.position, pivotpoint.transform.rotation);
            hasperdido = true;
            StartCoroutine(myDelay());

        }
        // Reset each frame so the loop totals current enemies only, for example Lives of 2 and 2
        // give 4.
        vidasenemigossumadas = 0;
        for (int i = 0; i < enemigos.Length; i++)
        {
            
            // Lives is read without a check, so every Enemy-tagged object needs a
            // DestroyProyectile. Only a value below zero counts here, not 0.
            if (enemigos[i].GetComponent<DestroyProyectile>().Lives < 0 && hasperdido == false)
            {
                hasperdido = true;
            }
            // SalenGlobos is set at the very start of myDelay, so later iterations and frames do
            // not start another run.
            if (hasperdido == true && SalenGlobos == false)
            {
                Debug.Log("todos están muertos"); //si el valor anterior es true entonces todos estan muertos
                StartCoroutine(myDelay());
            }
            if (enemigos[i].GetComponent<DestroyProyectile>() != null)
            {
                vidasenemigossumadas = vidasenemigossumadas + enemigos[i].GetComponent<DestroyProyectile>().Lives;
            }
        }
        VidasRestantes.text = vidasenemigossumadas.ToString();
        Debug.Log(vidasenemigossumadas);

    }

    /// <summary>
    /// Sets SalenGlobos at once, then waits 5 scaled seconds before the balloons, cheer and scene
    /// change.
    /// </summary>
    public IEnumerator myDelay()
    {
        Debug.Log("comienza la espera");
        SalenGlobos = true;
        yield return new WaitForSeconds(5);
        Instantiate(globos, pivotpoint.transform.position, pivotpoint.transform.rotation);
        FindObjectOfType<GameManagerAudio>().ChildrenYay();
        Kidscheering = true;
        Debug.Log("han pasado 5 segundos");
        // Score and time are saved first, then the timer is stopped, and Creditos is loaded last.
        PlayerPrefs.SetFloat("Puntuacion", FindObjectOfType<PuntuacionCanvas>().Puntuacion);
        PlayerPrefs.SetFloat("tiempo", FindObjectOfType<TemporizadorFinal>().tiempo);
        TemporizadorFinal objTiempo = FindObjectOfType<TemporizadorFinal>();
        objTiempo.EstaContando = false;
        Application.LoadLevel("Creditos");
    }

}

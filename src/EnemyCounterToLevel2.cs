/*
 * Each frame, finds the Enemy-tagged objects and shows how many remain and the sum of their Lives.
 * It ends the level when none remain or any enemy has Lives below zero. Ending disables the score
 * component, spawns balloons and starts myDelay. After 5 seconds, myDelay saves the score and time
 * to PlayerPrefs and loads Nivel 3. hasperdido and SalenGlobos keep this end sequence from
 * starting more than once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class EnemyCounterToLevel2 : MonoBehaviour {


    private bool killedAllEnemies = false;
    private Text EnemigosRestantes;
    private int enemiesLeft = 30;
    public bool hasperdido = false;
    public GameObject globos;
    public Text VidasRestantes;
    public RectTransform text;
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
        // Tag searches return only active objects, so an enemy hidden after a hit drops out of the
        // count while it is inactive.
        GameObject[] enemigos = GameObject.FindGameObjectsWithTag("Enemy");

        enemiesLeft = enemigos.Length;
        // This shows the previous frame's sum, because the sum is only recomputed in the loop
        // below.
        VidasRestantes.text = Mathf.RoundToInt(vidasenemigossumadas).ToString();
        EnemigosRestantes.text = Mathf.RoundToInt(enemiesLeft).ToString();

        // The change lasts for this frame's check only, because the next Update resets enemiesLeft
        // from the search. With one enemy left, pressing L ends the level.
        if (Input.GetKeyDown(KeyCode.L))
        {
            enemiesLeft = enemiesLeft - 1;   //si pulso L, del Update de arriba resta uno al numero de enemigos
        }

        // With no enemies left, balloons spawn at this object's position, the score component is
        // turned off, hasperdido is set once and the level end starts.
        if (enemiesLeft == 0 && hasperdido == false)
        {
            PuntuacionCanvas score = FindObjectOfType<PuntuacionCanvas>();
            score.enabled = false;
            RectTransform buttons = GameObject.Find("Canvas").GetComponent<RectTransform>();
            Instantiate(globos, transform.position, transform.rotation);
            hasperdido = true;
            StartCoroutine(myDelay());
        }
        // Reset each frame so the loop sums only current enemies: Lives of 3, 2 and 1 give 6.
        vidasenemigossumadas = 0;
        for (int i = 0; i < enemigos.Length; i++)
        {
            // Every Enemy-tagged object needs a DestroyProyectile, because Lives is read here
            // without a check. Lives of exactly 0 does not trigger the end.
            if (enemigos[i].GetComponent<DestroyProyectile>().Lives < 0 && hasperdido == false)
            {
                hasperdido = true;
            }
            // myDelay sets SalenGlobos before its first yield, so it is already true when
            // StartCoroutine returns, and later iterations skip this.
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
    /// Spawns balloons at pivotpoint and plays the cheer at once. After 5 seconds it stores the
    /// score and TemporizadorFinal.tiempo under the keys Puntuacion and tiempo, then loads Nivel 3.
    /// </summary>
    public IEnumerator myDelay()
    { 
        Debug.Log("comienza la espera");
        Instantiate(globos, pivotpoint.transform.position, pivotpoint.transform.rotation);
        SalenGlobos = true;
        FindObjectOfType<GameManagerAudio>().ChildrenYay();
        Kidscheering = true;
        // WaitForSeconds counts scaled time, so a lowered Time.timeScale makes this wait longer.
        yield return new WaitForSeconds(5);
        Debug.Log("han pasado 5 segundos");
        PlayerPrefs.SetFloat("Puntuacion", FindObjectOfType<PuntuacionCanvas>().Puntuacion);
        PlayerPrefs.SetFloat("tiempo", FindObjectOfType<TemporizadorFinal>().tiempo);
        Application.LoadLevel("Nivel 3");
    }
}

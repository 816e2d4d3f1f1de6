using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class EnemyCounterLevel1 : MonoBehaviour{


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
    // Use this for initialization
    void Start()
    {
        enemiesLeft = 30;
        EnemigosRestantes = GetComponentInChildren<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Counts live enemies by tag every frame; inactive objects are not returned, so hidden
        // targets drop out of the count.
        GameObject[] enemigos = GameObject.FindGameObjectsWithTag("Enemy");

        enemiesLeft = enemigos.Length;
        VidasRestantes.text = Mathf.RoundToInt(vidasenemigossumadas).ToString();
        EnemigosRestantes.text = Mathf.RoundToInt(enemiesLeft).ToString();

        // L lowers the count for this frame only, since the next Update recomputes it from the
        // tags.
        if (Input.GetKeyDown(KeyCode.L))
        {
            enemiesLeft = enemiesLeft - 1;   //si pulso L, del Update de arriba resta uno al numero de enemigos
        }

        // With no tagged enemies left, the score component is turned off, hasperdido is set once
        // and the level end starts here, since the loop below then has nothing to visit.
        if (enemiesLeft == 0 && hasperdido == false)
        {
            PuntuacionCanvas score = FindObjectOfType<PuntuacionCanvas>();
            score.enabled = false;
            hasperdido = true;
            StartCoroutine(myDelay());

        }

        vidasenemigossumadas = 0;
        for (int i = 0; i < enemigos.Length; i++)
        {

            if (enemigos[i].GetComponent<DestroyProyectile>().Lives < 0 && hasperdido == false)
            {
                hasperdido = true; //aqui comparas si las vidas de un enemigo es inferior a 0 indica que esta muerto
            }
            // SalenGlobos is set in myDelay before its first yield, so the coroutine starts only
            // once.
            if (hasperdido == true && SalenGlobos == false)
            {
                Debug.Log("todos están muertos"); //si el valor anterior es true entonces todos estan muertos
                StartCoroutine(myDelay());
            }
            if (enemigos[i].GetComponent<DestroyProyectile>() != null)
            {
                // Sums the lives of active enemies for display; e.g. enemies with 3, 2 and 1 lives
                // show 6.
                vidasenemigossumadas = vidasenemigossumadas + enemigos[i].GetComponent<DestroyProyectile>().Lives;
            }
        }
            VidasRestantes.text = vidasenemigossumadas.ToString();
            Debug.Log(vidasenemigossumadas);

    }

    /// <summary>
    /// Balloons and cheering at once, then after 5 seconds saves Puntuacion and tiempo to
    /// PlayerPrefs and loads Nivel 2.
    /// </summary>
    public IEnumerator myDelay()
    {
        
        Instantiate(globos, pivotpoint.transform.position, pivotpoint.transform.rotation);
        SalenGlobos = true;
        FindObjectOfType<GameManagerAudio>().ChildrenYay();
        Kidscheering = true;
        Debug.Log("comienza la espera");
        yield return new WaitForSeconds(5);
        Debug.Log("han pasado 5 segundos");
        PlayerPrefs.SetFloat("Puntuacion", FindObjectOfType<PuntuacionCanvas>().Puntuacion);
        PlayerPrefs.SetFloat("tiempo", FindObjectOfType<TemporizadorFinal>().tiempo);
        Application.LoadLevel("Nivel 2");
    }
}

/*
 * Counts timeRemaining down by frame time and shows it in the first child Text. Once the value is
 * at or below zero, it loads the GameOver scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountDownTimer : MonoBehaviour
{

    private Text txtCrono;

    public float timeRemaining = 90;



    void Start()
    {
        txtCrono = GetComponentInChildren<Text>();
    }

    void Update()
    {

        timeRemaining -= Time.deltaTime;
        if (timeRemaining > 0)
        {
            // RoundToInt rounds to the nearest whole number, so 2.6 seconds left shows as 3.
            txtCrono.text = Mathf.RoundToInt(timeRemaining).ToString();
        }
        else
        {
            txtCrono.text = "FIN !!!!";
            Application.LoadLevel("GameOver");
        }
    }



    void OnGUI()
    {
    }

}

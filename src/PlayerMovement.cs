using UnityEngine;

/// <summary>
/// Moves the object on the x and y plane from the input axes.
/// </summary>
public class PlayerMovement : MonoBehaviour {

    public float speed;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {


        //GetAxisRaw da los números entre -1 y 1 para poder mover sobre los ejes x e y
        float moveX = Input.GetAxisRaw("Horizontal");
        // Normalizing keeps diagonal speed equal to straight speed: input (1, 1) becomes about
        // (0.707, 0.707).
        float moveY = Input.GetAxisRaw("Vertical");

        // normalized te da un vector escala en el mapa
        Vector3 playerMovement = new Vector3(moveX, moveY, 0).normalized;

        //multiplicamos por Time.dalta time para tener un comportamiento consistente entre equipos
        transform.Translate(playerMovement * speed * Time.deltaTime);

	}
}

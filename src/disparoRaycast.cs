/*
 * On each Fire1 press while PlayerStats has bullets, casts a ray from the main camera through the
 * mouse. A hit spawns a particle, spends one bullet and plays a shot sound. The tag of the hit
 * object then picks the effect: enemies lose a life, score 100 and hide; innocents and fast
 * targets pass to their own components; shop tags buy items when the PuntuacionCanvas score covers
 * the price.
 */
using UnityEngine;

public class disparoRaycast : MonoBehaviour {
   
    public GameObject particle; // Referencia a la particula a generar
    /// <summary>
    /// Prefab copied to a hit enemy's position and rotation.
    /// </summary>
    public GameObject Plato;


    // Update is called once per frame
    void Update()
    {/// Se comprueba si pulsamos un botón.
        // This is looked up every frame. With no PlayerStats in the scene it is null and the
        // bullets check throws.
        PlayerStats vida = FindObjectOfType<PlayerStats>();
        // With zero bullets nothing fires, so even buying bullets at a shop target needs at least
        // one bullet left.
        if (vida.bullets > 0 )
        {
          
                // Se crea un rayo recto en la posición en la que estamos y con la dirección recta.
                if (Input.GetButtonDown("Fire1"))
                {
                    // Mouse position is in screen pixels, and Camera.main is the camera tagged
                    // MainCamera.
                    Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                    RaycastHit impact;

                    // Comprueba si el objeto con el que hace contacto es uno de los objetivos del juego.

                    if (Physics.Raycast(ray, out impact))
                    {
                        // Creamos un particula a nivel del impacto y rotada en la dirección del jugador.
                        Instantiate(particle, impact.point, transform.rotation);
                        // Bullets are charged only when the ray hits a collider, so a shot at
                        // empty space costs nothing.
                        vida.bullets -= 1;
                        FindObjectOfType<GameManagerAudio>().Pium();
                        // Comprueba si el elemento con el que ha colisionado es un enemigo.
                        if (impact.transform.tag == "Enemy")
                        {
                            DestroyProyectile vidaenemigo = impact.transform.GetComponent<DestroyProyectile>();
                            Hitstreak.Hit();
                            FindObjectOfType<GameManagerAudio>().MasPuntos();
                            GameObject Littleplate = Instantiate(Plato);
                            Littleplate.transform.position = impact.transform.position;
                            Littleplate.transform.rotation = impact.transform.rotation;
                            PuntuacionCanvas score = FindObjectOfType<PuntuacionCanvas>();
                            // Each enemy hit adds 100, so five hits pay for the 500-point shotgun.
                            score.Puntuacion += 100;
                            vidaenemigo.Lives -= 1;
                            FindObjectOfType<GameManagerAudio>().PlatoRotito();
                            // Deactivating the enemy removes it from tag searches, so the level
                            // counters stop counting it while it is hidden.
                            impact.transform.gameObject.SetActive(false);
                            vidaenemigo.mehandado();
                            Debug.Log("he dado a un enemigo");

                        }
                        if (impact.transform.tag == "Inocent")
                        {
                            DestroyInocent vidainocente = impact.transform.GetComponent<DestroyInocent>();
                            // LoHasPerdioTo already plays MenosPuntos, so this hit plays that
                            // sound twice.
                            Hitstreak.LoHasPerdioTo();
                            FindObjectOfType<GameManagerAudio>().MenosPuntos();
                            // This costs 300 score, one life and another bullet, making two
                            // bullets in total for this shot.
                            vidainocente.HasDadoAlInocente();
                        }

                        if (impact.transform.tag == "Fasty")
                        {
                            DestroyRapidin velocidad = impact.transform.GetComponent<DestroyRapidin>();
                            // Adds 300 and hides the target, which comes back 10 seconds after
                            // hiding.
                            velocidad.destroythingy();
                            Hitstreak.Hit();
                            FindObjectOfType<GameManagerAudio>().MasPuntos();
                        }
                        if (impact.transform.tag == "Boton reload")
                        {
                        }
                        // Shop targets add their bullets only when the purchase goes through.
                        if (impact.transform.tag == "Escopeta")
                        {
                            PuntuacionCanvas score = FindObjectOfType<PuntuacionCanvas>();

                            // With 600 points the shotgun leaves 100. With 499, only
                            // NotEnoughMoney runs and nothing is spent.
                            if (score.Puntuacion >= 500)
                            {
                                vida.bullets += 3;
                                FindObjectOfType<GameManagerAudio>().ComprarCosas();
                                score.CompraEscopeta();
                                vida.PistolaActiva = false;
                                score.Puntuacion -= 500;
                                score.IHaveZeMoney();
                                
                            }
                            else
                            {
                                score.NotEnoughMoney();
                              
                            }

                        }
                        if (impact.transform.tag == "Ralentizacion")
                        {
                            PuntuacionCanvas score = FindObjectOfType<PuntuacionCanvas>();

                            // The 5000 price equals fifty enemy hits at 100 each.
                            if (score.Puntuacion >= 5000)
                            {
                                vida.bullets += 3;
                                vida.ralentizacionActiva = true;
                                FindObjectOfType<GameManagerAudio>().ComprarCosas();
                                score.CompraRalentizacion();
                                score.Puntuacion -= 5000;
                                score.Ralentizacion.SetActive(true);
                                score.IHaveZeMoney();
                            }
                            else
                            {
                                score.NotEnoughMoney();
                            }


                        }
                        if (impact.transform.tag == "Grenade")
                        {
                            PuntuacionCanvas score = FindObjectOfType<PuntuacionCanvas>();

                            // Spending 1000 gives four bullets, one more than the other purchases.
                            if (score.Puntuacion >= 1000)
                            {
                                vida.bullets += 4;
                                vida.PistolaActiva = false;
                                score.Escopeta.SetActive(false);
                                vida.GranadaActiva = true;
                                FindObjectOfType<GameManagerAudio>().ComprarCosas();
                                score.CompraGranada();
                                score.Puntuacion -= 1000;
                                score.IHaveZeMoney();
                            }
                            else
                            {
                                score.NotEnoughMoney();
                            }
                            

                        }
                        else
                        {
                            
                            // This else pairs only with the Grenade check, so the message logs for
                            // every hit whose tag is not Grenade, enemies included.
                            Debug.Log("He fallado el disparo");

                        }


                    }
                }
          
        }
    }

}

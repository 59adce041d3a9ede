/*
 * Reacts to 2D trigger entries: a Player entry fires the boss's BajaPantas animation and hides the
 * player, while a zen entry loads GameOver.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Calzones : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
			
			
			Debug.Log("ESTA TOCALE LOS CALZONES");
			//salir del player animacionbajarpantaloncillos
			
			
			
			GameObject.FindGameObjectWithTag("boss").GetComponent<Animator>().SetTrigger("BajaPantas");
			
		    GameObject.FindGameObjectWithTag("Player").GetComponent<MoverPersonaje>().DesaparecerJugador();
			
			
	    // Dynamic hands the boss body to gravity and forces.
	    GameObject.FindGameObjectWithTag("boss").GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;

	}
		
		
		else if (other.tag == "zen")
		{
			
			SceneManager.LoadScene("GameOver");
			
			
		}
    }
}

/*
 * Gives its Rigidbody2D one impulse from acceleration at start, keeps a collided flag and offers
 * PasarEscena to load ganar.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class moverPiernas : MonoBehaviour
{
    public Vector2 acceleration;
    bool collided;

    // Start is called before the first frame update
    void Start()
    {
        // Impulse mode applies the vector once at start, not every step.
        GetComponent<Rigidbody2D>().AddForce(acceleration, ForceMode2D.Impulse);
    }

    void FixedUpdate()
    {
    }

    public void OnCollisionEnter()
    {
        collided = true;
    }

    public void OnCollisionExit()
    {
        collided = false;
    }

    public void OnUpdate()
    {
        if (collided)
        {
        }
    }
	
	
	
	public void PasarEscena()
	{
		SceneManager.LoadScene("ganar");
	}
}

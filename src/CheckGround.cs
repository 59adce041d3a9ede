/*
 * Sets the parent MoverPersonaje's grounded flag from collisions with suelo-tagged objects: true
 * while touching, false on leaving.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class CheckGround : MonoBehaviour
{

	private MoverPersonaje player;
  
    // Start is called before the first frame update
    void Start()
    {
        // Searches this object and its parents for the player.
        player = GetComponentInParent<MoverPersonaje>();
        
    }
	
	private void OnCollisionStay2D(Collision2D col){
		
		if (col.gameObject.tag == "suelo"){
			
			
			player.grounded = true;
			
		}
		
		
	}
	
	
	private void OnCollisionExit2D(Collision2D col){
		
		if (col.gameObject.tag == "suelo"){
			
			
			player.grounded = false;
			
		}
		
		
	}
}

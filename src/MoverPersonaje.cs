/*
 * Drives a 2D player: each frame it reads the horizontal axis, sets horizontal velocity, adds an
 * upward jump force when comprovarSuelo is true, flips the sprite toward the movement and feeds
 * Speed and Grounded to the animator. Two ground flags are kept: grounded comes from CheckGround
 * and only feeds the animator, while comprovarSuelo comes from this object's own suelo collisions
 * and gates jumping. Touching an enemigo hides and disables the player, plays its sound and loads
 * GameOver when the clip ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MoverPersonaje : MonoBehaviour
{
   
    public Rigidbody2D fisica;
    public Animator anima;

    public float direccion;
    
    public float velocidad;
    public float fuerzaSalto;
    
    public bool grounded;

public bool comprovarSuelo=true;
     
   
    // Start is called before the first frame update
    void Start()
    {
        fisica = GetComponent<Rigidbody2D>();
         anima = GetComponent<Animator>();
		
		
    }

    // Update is called once per frame
    void Update()
    {
        
		// Movimiento //
		
        anima.SetFloat("Speed",Mathf.Abs(fisica.velocity.x));
        anima.SetBool("Grounded",grounded);
		
        // GetAxis is smoothed between -1 and 1, so with velocidad 6 an input of 0.5 gives 3 units
        // per second.
        direccion=Input.GetAxis("Horizontal");
        
        
        if (Input.GetButtonDown("Jump")&&comprovarSuelo){
            
            fisica.AddForce(new Vector2(0,fuerzaSalto));
           
        }
        
        
        
        fisica.velocity=new Vector2(velocidad*direccion,fisica.velocity.y);
        
       
         //Flip sprite//
        if(direccion>0.1f){
            
            // The 0.1 deadzone keeps the last facing when input is near zero.
            transform.localScale=new Vector3(1,1,1);
        }
        
        
          if(direccion<-0.1f){
            
            transform.localScale=new Vector3(-1,1,1);
        }
		
		
		
		
		 
    }
	
	void OnCollisionEnter2D(Collision2D collision)
	{
	
	
	if(collision.gameObject.tag == "enemigo")
	{
	MuerteDelJugador();
	}

	}
	
	public void DesaparecerJugador(){
	gameObject.GetComponent<SpriteRenderer>().enabled = false;
	// Disabling this script stops Update, so input no longer moves the player.
	gameObject.GetComponent<MoverPersonaje>().enabled = false;
	gameObject.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
	}
	
	
	
	
	//Morir//
	
	public void MuerteDelJugador(){
	gameObject.GetComponent<SpriteRenderer>().enabled = false;
	gameObject.GetComponent<MoverPersonaje>().enabled = false;
	gameObject.GetComponent<AudioSource>().Play();
	// Loading the scene at once would destroy the audio source, so GameOver waits for the sound.
	Invoke("CargarGameOver", gameObject.GetComponent<AudioSource>().clip.length);

	}
	
	void CargarGameOver(){
	SceneManager.LoadScene("GameOver");
	}
	
	
	private void OnCollisionStay2D(Collision2D collision){
		
		
		
		
		if (collision.gameObject.tag =="suelo"){
		
		comprovarSuelo=true;
		
		}
		
		
		
		
	}
	
	
	
	private void OnCollisionExit2D(Collision2D collision){
		
		if (collision.gameObject.tag =="suelo"){
		
		comprovarSuelo=false;
		
		}
		
		
		
		
	}
}

using UnityEngine;
using UnityEngine.SceneManagement;

public class ganar : MonoBehaviour
{

    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // On the win screen, each arrow key chooses which level to play next.
        if (Input.GetKeyDown("up")) {
			
			SceneManager.LoadScene("N2");

	}
	
	
	
	if (Input.GetKeyDown("left")) {
			
			SceneManager.LoadScene("N1_facil");

	}
	
	
	if (Input.GetKeyDown("right")) {
			
			SceneManager.LoadScene("N3");

	}
    }
}

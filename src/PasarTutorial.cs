using UnityEngine;
using UnityEngine.SceneManagement;

public class PasarTutorial : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
		if (Input.GetKeyDown("up")) {
			
			SceneManager.LoadScene("N1_facil");

	}
	
	// Both keys must go down in the same frame. Pressing up alone still takes the first branch.
	if (Input.GetKeyDown("up") && Input.GetKeyDown("left")) {
			
			SceneManager.LoadScene("ganar");

	}
	
	}
}

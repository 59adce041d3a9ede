using UnityEngine;
using UnityEngine.SceneManagement;

public class saltoenportada : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // On the title screen, pressing up starts the game at the tutorial.
        if (Input.GetKeyDown("up")) {
			
			SceneManager.LoadScene("tutorial1");

	}
        
		
		
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;

public class RestartGame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        // From game over, pressing up restarts at the tutorial, not the last level.
        if (Input.GetKeyDown("up")) {
			
			SceneManager.LoadScene("tutorial1");

	}
        
		
		
    }
}

/*
 * A MonoBehaviour with a public CargarEcena method that changes no state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class escenasmove : MonoBehaviour
{
  

  public void CargarEcena()
  {
	  
	  
  }
}

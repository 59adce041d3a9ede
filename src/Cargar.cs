/*
 * Loads the scene at build index 1 when CargarEcena is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Cargar : MonoBehaviour
{
    public void CargarEcena()
	{
		SceneManager.LoadScene(1);
	}
}

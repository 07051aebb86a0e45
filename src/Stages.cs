/*
 * Button handlers that load scenes by build index 1 or 2, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class Stages : MonoBehaviour {

    void Start () {
	
	}


    public void MainScene()
    {
        SceneManager.LoadScene(1);
    }

    public void MainGame()
    {
        SceneManager.LoadScene(2);
    }
    public void QuitGame()
    {
        Application.Quit();
    }
}

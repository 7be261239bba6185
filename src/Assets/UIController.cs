/*
 * Button handlers that reload the gameplay scene or return to the main menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UIController : MonoBehaviour
{
    public void restart()
    {
        SceneManager.LoadScene("gamePlay");
    }

    public void home()
    {
        SceneManager.LoadScene("main menu");
    }
} 

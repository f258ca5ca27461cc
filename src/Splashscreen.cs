/*
 * Loads the Preloader scene 0.2 seconds after the splash scene starts, using Invoke by method
 * name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Splashscreen : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        Invoke("LoadPreloader", 0.2f);
    }

    void LoadPreloader()
    {
        SceneManager.LoadScene("Preloader");
    }
}

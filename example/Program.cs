// The program a user starts: it plays the engine's part, loading the first scene and running
// frames, while the game's log is printed.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static int Main()
	{
		Scenes.Register();
		SceneManager.LoadScene("Splashscreen");
		Engine.Run(1f);
		Debug.Log("Active scene: " + SceneManager.GetActiveScene().name);
		return 0;
	}
}

using UnityEngine.SceneManagement;

public class QuickActionScript : SingletonBehaviour<QuickActionScript>
{
	/// <summary>
	/// Leaves the splash for the main menu.
	/// </summary>
	public void LoadScene ()
	{
		SceneManager.LoadScene ("MainMenu");
	}
}

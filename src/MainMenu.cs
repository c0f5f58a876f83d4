/*
 * Tracks which menu view is current and loads the Gameplay scene by name.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	public enum View { MODES, LEVELS }

	public View currentView;

	public void loadGameplayScene()
	{
		Application.LoadLevel("Gameplay");
	}
}

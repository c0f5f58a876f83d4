/*
 * Handles the mode buttons: each stores the chosen mode in Constants; survival starts gameplay at
 * level 1 at once, while escape and riot cap their saved level at 13, slide the mode screen out
 * and their level screen in, and mark the menu as showing levels.
 */
using UnityEngine;

public class ModeSelection : MonoBehaviour {
	public MainMenu menu;
	public AnimateTweenUsingPositionArray LevelScreen;
	public AnimateTweenUsingPositionArray RiotLevelScreen;
	public AnimateTweenUsingPositionArray ModeScreen;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnSurvivalPressed()
	{	Constants.SelectedGameMode = Constants.GAME_MODE.SURVIVAL;
		Constants.Selected_Level = 1; 
		menu.loadGameplayScene();
	}
	public void OnEscapePressed()
	{	Constants.SelectedGameMode = Constants.GAME_MODE.ESCAPE;
		// Keeps the saved level within the 13 that the level bar divides by.
		if(PreferenceManager.getEscapeLevel()>13)
		{
			PreferenceManager.setEscapeLevel(13);
		}
		ModeScreen.MoveToPostion(1,false);
		LevelScreen.MoveToPostion(0,false,0.5f);	
		menu.currentView = MainMenu.View.LEVELS;
	}
	public void OnRiotPressed()
	{	
		if(PreferenceManager.getRiotLevel()>13)
		{
			PreferenceManager.setRiotLevel(13);		
		}
		Constants.SelectedGameMode = Constants.GAME_MODE.RIOT;
		ModeScreen.MoveToPostion(1,false);
		RiotLevelScreen.MoveToPostion(0,false,0.5f);
		menu.currentView = MainMenu.View.LEVELS;
	}
}

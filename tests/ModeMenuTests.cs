/*
 * Drives the mode menu through Scene's builders and checks saved levels, the selected mode and
 * screen positions. Each test builds fresh objects but shares the PlayerPrefs and Constants
 * statics, so each sets the values it reads first. Delayed screen moves finish on background
 * threads, so tests sleep past the delay before checking where the level screen ends up.
 */
using System.Threading;
using UnityEngine;
using Xunit;

// The scripts share static state (saved levels, the selected mode, the ad log), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ModeMenuTests {
	/// <summary>
	/// These mirror Scene.screen: positions[0] is shown, positions[1] is hidden, and every screen
	/// starts out waiting.
	/// </summary>
	static readonly Vector3 shown = new Vector3(0, 0, 0), hidden = new Vector3(-20, 0, 0), waiting = new Vector3(20, 0, 0);

	[Fact]
	public void LevelBarShowsTheSavedLevelOfTheCardsMode()
	{
		PreferenceManager.setEscapeLevel(6);
		PreferenceManager.setRiotLevel(4);
		ModeIni escape = Scene.card(true), riot = Scene.card(false);
		// The bar width is the saved level over 13, so level 6 gives 6/13, about 0.46.
		Assert.Equal(6f / 13, escape.Levelbar.localScale.x);
		Assert.Equal("6", escape.Levelvalue.text);
		Assert.Equal(4f / 13, riot.Levelbar.localScale.x);
		Assert.Equal("4", riot.Levelvalue.text);
	}

	[Fact]
	public void CardPulseScalesTheCardTo105()
	{
		ModeIni card = Scene.card(true);
		card.Tweena();
		Assert.Equal(new Vector3(1.05f, 1.05f, 1.05f), card.transform.localScale);
	}

	[Fact]
	public void SurvivalStartsLevelOneInTheGameplayScene()
	{
		// A stale level of 5 shows that Survival resets the level to 1 rather than keeping it.
		Constants.Selected_Level = 5;
		Scene.menu().OnSurvivalPressed();
		Assert.Equal(Constants.GAME_MODE.SURVIVAL, Constants.SelectedGameMode);
		Assert.Equal(1, Constants.Selected_Level);
		Assert.Equal("Gameplay", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeCapsTheSavedLevelAndOpensItsLevelScreenAfterHalfASecond()
	{
		ModeSelection selection = Scene.menu();
		// 15 is above the cap, so pressing Escape should store 13 back.
		PreferenceManager.setEscapeLevel(15);
		selection.OnEscapePressed();
		Assert.Equal(13, PreferenceManager.getEscapeLevel());
		Assert.Equal(Constants.GAME_MODE.ESCAPE, Constants.SelectedGameMode);
		Assert.Equal(MainMenu.View.LEVELS, selection.menu.currentView);
		Assert.Equal(hidden, selection.ModeScreen.transform.position);
		// Right after the press, the mode screen has already moved but the level screen still
		// waits.
		Assert.Equal(waiting, selection.LevelScreen.transform.position);
		// 800 ms covers the half-second delay, with a margin for the tween thread.
		Thread.Sleep(800);
		Assert.Equal(shown, selection.LevelScreen.transform.position);

		// A level under the cap, such as 7, must be kept as it is.
		PreferenceManager.setEscapeLevel(7);
		selection.OnEscapePressed();
		Assert.Equal(7, PreferenceManager.getEscapeLevel());
	}

	[Fact]
	public void RiotCapsTheSavedLevelAndOpensItsLevelScreen()
	{
		ModeSelection selection = Scene.menu();
		PreferenceManager.setRiotLevel(20);
		selection.OnRiotPressed();
		Assert.Equal(13, PreferenceManager.getRiotLevel());
		Assert.Equal(Constants.GAME_MODE.RIOT, Constants.SelectedGameMode);
		Assert.Equal(MainMenu.View.LEVELS, selection.menu.currentView);
		Assert.Equal(hidden, selection.ModeScreen.transform.position);
		Thread.Sleep(800);
		Assert.Equal(shown, selection.RiotLevelScreen.transform.position);
		// Riot opens only its own screen, so the Escape level screen stays waiting.
		Assert.Equal(waiting, selection.LevelScreen.transform.position);
	}
}

// Makes the game's objects and wires their public fields as Unity's inspector would.
using Tapdaq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder wires the fields first and sends Start last, since Start reads those fields as
/// Unity's would after the inspector has set them.
/// </summary>
public static class Scene {
	public static ModeIni card(bool isEscapeLevel)
	{
		ModeIni card = new GameObject("Card").AddComponent<ModeIni>();
		card.isEscapeLevel = isEscapeLevel;
		card.Levelbar = new GameObject("Levelbar").transform;
		// The text sits on the card object itself, while the bar is an object of its own whose
		// scale is changed.
		card.Levelvalue = card.gameObject.AddComponent<TextMesh>();
		card.gameObject.SendMessage("Start");
		return card;
	}

	// Waits at (20, 0, 0); shown is (0, 0, 0), hidden (-20, 0, 0).
	static AnimateTweenUsingPositionArray screen()
	{
		AnimateTweenUsingPositionArray screen = new GameObject("Screen").AddComponent<AnimateTweenUsingPositionArray>();
		// Index 0 is the shown place and index 1 the hidden one, as MoveToPostion picks by index.
		screen.positions = new[] { new Vector3(0, 0, 0), new Vector3(-20, 0, 0) };
		screen.transform.position = new Vector3(20, 0, 0);
		return screen;
	}

	public static ModeSelection menu()
	{
		ModeSelection selection = new GameObject("Menu").AddComponent<ModeSelection>();
		selection.menu = selection.gameObject.AddComponent<MainMenu>();
		selection.ModeScreen = screen();
		selection.LevelScreen = screen();
		selection.RiotLevelScreen = screen();
		selection.gameObject.SendMessage("Start");
		return selection;
	}

	// A hidden panel at (100, 200, 0) for large ads tagged "Shop".
	public static TapdaqAd adPanel(TapdaqAd.AnimationStyle presentation, TapdaqAd.AdStyle adStyle)
	{
		GameObject panel = new GameObject("AdPanel");
		panel.transform.position = new Vector3(100, 200, 0);
		// The panel is hidden before the ad is attached. The stub's SendMessage ignores
		// activeSelf, so Update still reaches a hidden panel.
		panel.SetActive(false);
		TapdaqAd ad = panel.AddComponent<TapdaqAd>();
		ad.Adpanel = panel;
		ad.nativeAdImage = panel.AddComponent<Image>();
		// With the Large type, events name the Tag; the tests see the Small type name MainMenu
		// instead.
		ad.currentNativeAdType = TDNativeAdType.TDNativeAdType1x1Large;
		ad.Tag = "Shop";
		ad.Presentation = presentation;
		ad.adStyle = adStyle;
		return ad;
	}

	// At (0, 0, 0); needs an object tagged "PlayerTank".
	public static Zombie zombie()
	{
		Zombie zombie = new GameObject("Zombie").AddComponent<Zombie>();
		zombie.navAgent = zombie.gameObject.AddComponent<NavMeshAgent>();
		zombie.animHandler = zombie.gameObject.AddComponent<ZombieAnimationHandler>();
		// The Animation must be set before Start, since the first Walk clip is played there.
		zombie.animHandler.anim = zombie.gameObject.AddComponent<Animation>();
		zombie.gameObject.SendMessage("Start");
		return zombie;
	}
}

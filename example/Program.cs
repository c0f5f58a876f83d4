// Does Unity's part: makes the objects, calls Start and Update, presses the buttons and prints what each job did.
using static System.Console;
using System.Threading;
using UnityEngine;

// Both levels are saved before the cards are built, because Scene.card runs Start at once and the
// tests expect the bar to show the saved level. Riot's 15 is above the 13 that the tests expect as
// the cap.
PreferenceManager.setEscapeLevel(6);
PreferenceManager.setRiotLevel(15);
ModeIni card = Scene.card(true);
WriteLine("Level bar: Escape card x scale " + card.Levelbar.localScale.x + ", text " + card.Levelvalue.text + "; Riot card text " + Scene.card(false).Levelvalue.text);
// The tests expect Tweena to leave the card at a scale of 1.05.
card.Tweena();
WriteLine("Card pulse: scale " + card.transform.localScale);

ModeSelection selection = Scene.menu();
selection.OnSurvivalPressed();
WriteLine("Survival: " + Constants.SelectedGameMode + ", level " + Constants.Selected_Level + ", scene " + Application.loadedLevelName);
selection.OnEscapePressed();
selection.OnRiotPressed();
// Escape and Riot start delayed screen moves on background threads. The 700 ms wait lets the
// half-second delay pass before the positions print.
Thread.Sleep(700);
WriteLine("Escape, Riot: " + Constants.SelectedGameMode + ", saved levels " + PreferenceManager.getEscapeLevel() + ", " + PreferenceManager.getRiotLevel() + ", screens at " + selection.ModeScreen.transform.position + selection.LevelScreen.transform.position + selection.RiotLevelScreen.transform.position + ", view " + selection.menu.currentView);

TapdaqAd ad = Scene.adPanel(TapdaqAd.AnimationStyle.SLIDE_IN, TapdaqAd.AdStyle.PLAYHAVEN2);
// With no argument, loadAd uses the panel's Tag, Shop, and the stub returns an ad for any
// non-empty tag.
ad.loadAd();
WriteLine("Load: sprite on the image " + (ad.nativeAdImage.sprite != null));
ad.ShowAd(() => WriteLine("Close callback fired"));
WriteLine("Show: active " + ad.Adpanel.activeSelf + " at " + ad.Adpanel.transform.position);
ad.OnClick("Banner");
WriteLine("Click: active " + ad.Adpanel.activeSelf);
ad.ShowAd(() => WriteLine("Close callback fired"));
// Escape is held and never released, so both frames see it. The tests expect repeated frames to
// give a single close.
Input.held.Add(KeyCode.Escape);
ad.gameObject.SendMessage("Update");
ad.gameObject.SendMessage("Update");
WriteLine("Back key: active " + ad.Adpanel.activeSelf);

// Scene.zombie needs an object tagged PlayerTank. The zombie stays at the origin, so the tank's x
// is its distance.
GameObject tank = new GameObject("Tank") { tag = "PlayerTank" };
tank.transform.position = new Vector3(10, 0, 0);
Zombie zombie = Scene.zombie();
// At 5 and 8 the tank is beyond two units, so the zombie walks. At 1 it is within two units, so it
// attacks, and the tests show Attack played only once across repeated frames.
foreach (float x in new[] { 5f, 1f, 1f, 8f }) {
	tank.transform.position = new Vector3(x, 0, 0);
	zombie.gameObject.SendMessage("Update");
	WriteLine("Chase: destination " + zombie.navAgent.destination + ", playing " + zombie.animHandler.currAnim);
}
zombie.OnHit();
WriteLine("Hit: playing " + zombie.animHandler.currAnim);
// Gives the delayed return from the Hit clip to the earlier clip time to happen.
Thread.Sleep(700);
WriteLine("Clips played: " + string.Join(", ", zombie.animHandler.anim.played));

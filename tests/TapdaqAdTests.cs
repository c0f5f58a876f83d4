/*
 * Exercises the ad panel against the Tapdaq stub, which returns an ad for any non-empty tag and
 * records impressions, clicks and event strings in static lists. The panel helper builds a hidden
 * panel, loads it unless asked not to, then clears the event log so each test sees only its own
 * events. The impression and click lists are never cleared, so tests compare their counts before
 * and after.
 */
using System;
using System.IO;
using System.Linq;
using Tapdaq;
using UnityEngine;
using Xunit;
using static TapdaqAd;

public class TapdaqAdTests {
	static TapdaqAd panel(AnimationStyle presentation = AnimationStyle.SLIDE_IN, AdStyle adStyle = AdStyle.PLAYHAVEN2, bool load = true)
	{
		TapdaqAd ad = Scene.adPanel(presentation, adStyle);
		if (load)
			ad.loadAd();
		TapdaqManager.events.Clear();
		return ad;
	}

	[Fact]
	public void LoadPutsTheAdOnTheImageAndShowsItWithShowOnLoad()
	{
		TapdaqAd ad = panel(load: false);
		ad.ShowOnLoad = true;
		ad.loadAd("Offers");
		// The stub gives no ad for an empty tag, so this second load adds only a Request event
		// after the three from Offers.
		ad.loadAd("");
		Assert.Equal(new[] { "TAPDAQ:Offers:Request", "TAPDAQ:Offers:Loaded", "TAPDAQ:Offers:Show" }, TapdaqManager.events.Take(3));
		Assert.Equal("TAPDAQ:Offers:Request", TapdaqManager.events[3]);
		// The sprite wraps the very texture that the stub made for the loaded ad.
		Assert.Same(ad.currentNativeAd.texture, ad.nativeAdImage.sprite.texture);
		Assert.True(ad.Adpanel.activeSelf);
	}

	[Fact]
	public void LoadWithoutAnAdLogsTheFailAndShowsNothing()
	{
		TapdaqAd ad = panel(load: false);
		// An empty tag makes AdManager.GetNativeAd return null, so there is no ad to show.
		ad.Tag = "";
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		// Output is captured because both LogGAEvent and Debug.Log write to the console. The
		// original writer is restored before the asserts.
		Console.SetOut(output);
		ad.loadAd();
		ad.ShowAd();
		Console.SetOut(console);
		Assert.Contains("LogGAEventForAdLoadFail", output.ToString());
		Assert.DoesNotContain(":Show", output.ToString());
		Assert.False(ad.Adpanel.activeSelf);
	}

	[Fact]
	public void SmallTypeLogsMainMenuInPlaceOfTheTag()
	{
		TapdaqAd ad = panel();
		// The Small type makes the event use MainMenu, while the Large type from Scene logs the
		// tag Shop.
		ad.currentNativeAdType = TDNativeAdType.TDNativeAdType1x1Small;
		ad.loadAd();
		Assert.Equal("TAPDAQ:MainMenu:Request", TapdaqManager.events[0]);
	}

	[Theory]
	[InlineData(AnimationStyle.SLIDE_IN)]
	[InlineData(AnimationStyle.DROPDOWN)]
	[InlineData(AnimationStyle.SCALEUP)]
	public void ShowEndsWherePlacedAndSendsAnImpression(AnimationStyle presentation)
	{
		TapdaqAd ad = panel(presentation);
		// The count is taken before showing, since impressions persist from earlier tests.
		int impressions = AdManager.impressions.Count;
		ad.ShowAd();
		Assert.True(ad.Adpanel.activeSelf);
		// Whatever the animation style, the panel must end at the place Scene gave it and at unit
		// scale.
		Assert.Equal(new Vector3(100, 200, 0), ad.Adpanel.transform.position);
		Assert.Equal(new Vector3(1, 1, 1), ad.Adpanel.transform.localScale);
		Assert.Equal(new[] { "TAPDAQ:Shop:Show" }, TapdaqManager.events);
		Assert.Equal(impressions + 1, AdManager.impressions.Count);
	}

	[Fact]
	public void ClickSendsTheClickAndHidesThePanel()
	{
		TapdaqAd ad = panel();
		ad.ShowAd();
		int clicks = AdManager.clicks.Count;
		ad.OnClick("Banner");
		Assert.Equal("TAPDAQ:Shop:Click", TapdaqManager.events.Last());
		Assert.Equal(clicks + 1, AdManager.clicks.Count);
		Assert.False(ad.Adpanel.activeSelf);
	}

	[Fact]
	public void CloseHidesThePanelAndFiresTheCallbackOnlyForPlayHaven2()
	{
		int closed = 0;
		TapdaqAd ad = panel();
		ad.ShowAd(() => closed++);
		// Escape stays held for three frames, yet only one Close event and one callback must
		// result.
		Input.held.Add(KeyCode.Escape);
		for (int frame = 0; frame < 3; frame++)
			ad.gameObject.SendMessage("Update");
		Input.held.Clear();
		Assert.Single(TapdaqManager.events, "TAPDAQ:Shop:Close");
		Assert.False(ad.Adpanel.activeSelf);
		Assert.Equal(1, closed);

		ad = panel(adStyle: AdStyle.ICON_SMALL);
		ad.ShowAd(() => closed++);
		// With ICON_SMALL, closing still hides the panel and logs Close, but the callback count
		// must stay at 1.
		ad.CloseAd("CloseButton");
		Assert.Equal("TAPDAQ:Shop:Close", TapdaqManager.events.Last());
		Assert.False(ad.Adpanel.activeSelf);
		Assert.Equal(1, closed);
	}
}

using UnityEngine;
using UnityEngine.UI;
using Tapdaq;

/// <summary>
/// Loads a Tapdaq native ad image, shows it with an animation and logs each step as an analytics
/// event.
/// </summary>
public class TapdaqAd : MonoBehaviour {

	//variables responsible for panel movement
	public GameObject Adpanel;
	public Image nativeAdImage;

	//variables related to tapdaq native ad
	public TDNativeAd currentNativeAd;
	public TDNativeAdType currentNativeAdType;

	//variables responsible for changing native ads
	public string Tag;
	public string imageUrl = string.Empty;
	public bool isloaded;
	public bool ShowOnLoad;
	public AnimationStyle Presentation;
	public AdStyle adStyle;
	public bool isShowing;

	//delegates
	public delegate void OnAdClose();

	public static OnAdClose OnPlayHaven2Gone;

	private string DesignEvent;
	public float waitCounterToLoadImage = 7f;


	#region Public_Methods

	/// <summary>
	/// Attach this script to the Native ad panel, using a panel you prefer.
	/// </summary>

	void Start()
	{
	}

	/// <summary>
	/// loads the ad only, it doesn't display it until you call {ShowAd()}
	/// </summary>
	public void loadAd()
	{
		loadAd (Tag);
	}
		
	/// <summary>
	/// loads the ad only, it doesn't display it until you call {ShowAd()}
	/// </summary>
	/// <param name="pTag">tag of the Native Ad</param>
	public void loadAd(string pTag)
	{
		// A null or empty tag keeps the current Tag, so the parameterless overload reuses the Tag
		// set on the component.
		if (pTag != null && pTag!=string.Empty)
			Tag = pTag;
		
		LogGAEventForAdLoadRequest (Tag, currentNativeAdType);
		// Cleared before the request so ShowAd does nothing until the texture callback below marks
		// the ad loaded.
		isloaded = false;

		currentNativeAd = AdManager.GetNativeAd (currentNativeAdType, Tag);
		if (currentNativeAd == null) {
			LogGAEventForAdLoadFail (Tag, adStyle);
		} else {
			currentNativeAd.LoadTexture (delegate(TDNativeAd nativeAd) {
				Debug.Log("LoadTexture = ");
				nativeAdSprite = Sprite.Create(nativeAd.texture,new Rect(0, 0, nativeAd.texture.width, nativeAd.texture.height),Vector2.one);
				nativeAdImage.sprite = nativeAdSprite;
				isloaded = true;
				Debug.Log("isloaded = true; ");
				LogGAEventForAdLoadSuccess(Tag,currentNativeAdType);
				// With ShowOnLoad set, the panel appears as soon as the texture arrives; otherwise
				// a later ShowAd call is needed.
				if(ShowOnLoad){
					ShowAd();
				}
			});
		}

	}
	#endregion

	/// <summary>
	/// Displays the already loaded ad. calling this method without load ad will result nothing to happen.
	/// </summary>
	/// <param name="onAdClose">callback method gets fired when ad closes</param>
	public void ShowAd(OnAdClose onAdClose = null)
	{
		// This is static and overwritten on every call, even when nothing is loaded, so all panels
		// share one callback and a call without an argument clears it.
		OnPlayHaven2Gone = onAdClose;

		if (isloaded) {
			switch (Presentation) {

				case AnimationStyle.SLIDE_IN:
					// Shifted 400 units left before activation, then tweened back over one second
					// so it ends where it was placed.
					Adpanel.transform.position = new Vector3 (Adpanel.transform.position.x - 400f, Adpanel.transform.position.y, Adpanel.transform.position.z);
					Adpanel.SetActive (true);
					iTween.MoveTo (Adpanel, iTween.Hash ("x", Adpanel.transform.position.x + 400f, "time", 1f));
					break;
				case AnimationStyle.DROPDOWN:
					// Starts 1000 units above and falls back to the original y.
					Adpanel.transform.position = new Vector3 (Adpanel.transform.position.x, Adpanel.transform.position.y + 1000f, Adpanel.transform.position.z);
					Adpanel.SetActive (true);
					iTween.MoveTo (Adpanel, iTween.Hash ("y", Adpanel.transform.position.y - 1000f, "time", 1f));
					break;
				case AnimationStyle.SCALEUP:
					Adpanel.transform.localScale = new Vector3 (0.1f, 0.1f, 0.1f);
					Adpanel.SetActive (true);
					iTween.ScaleTo (Adpanel, iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "time", 1f));
					break;
				default:
					break;

			}
			isShowing = true;
			Adpanel.SetActive (true);
			LogGAEventForAdShow(Tag,currentNativeAdType);
			AdManager.SendNativeImpression(currentNativeAd);
		
		}
	}

	/// <summary>
	/// Hides the ad.
	/// </summary>
	public void HideAd()
	{
		Adpanel.SetActive (false);
		isShowing = false;
		// The close callback fires only for the PLAYHAVEN2 style.
		if (adStyle == AdStyle.PLAYHAVEN2) {
			if(OnPlayHaven2Gone != null){
				OnPlayHaven2Gone();
			}
		}
	}

	/// <summary>
	/// this method gets fired every frame, so we hande the android back key here.
	/// </summary>
	void Update(){
		if (adStyle == AdStyle.PLAYHAVEN2) {
			// HideAd clears isShowing, so holding the key closes and logs only once per show.
			if(isShowing && Input.GetKey(KeyCode.Escape)){						
				CloseAd("BackKey");
			}
		}
	}

	/// <summary>
	/// Raises the click event on Native ad call Tapdaq to send the native ad tap
	/// </summary>
	/// <param name="tapObject"> the name of the view u are tapping on</param>
	public void OnClick(string tapObject)
	{
		Debug.LogError (tapObject);
		LogGAEventForAdClick (tapObject,Tag,currentNativeAdType);
		AdManager.SendNativeClick(currentNativeAd);
		HideAd();
	}


	public void CloseAd(string tapObject)
	{
		LogGAEventForAdClose (tapObject, Tag,currentNativeAdType);
		HideAd();
	}

	public enum AdStyle
	{
		ICON_SMALL,
		PLAYHAVEN2,
		CANDYCRUSH
	}

	public enum AnimationStyle
	{
		SLIDE_IN,
		DROPDOWN,
		SCALEUP
	}
	Texture2D CreativeImage;

	Sprite nativeAdSprite;

	#region TDUnity_test_code
	private void LogGAEventForAdLoadRequest(string pTag,TDNativeAdType pCurrentNativeAdType)
	{
		TapdaqManager.LogGAEvent(getBaseGAString(pTag,pCurrentNativeAdType)+":Request");
	}

	private void LogGAEventForAdLoadSuccess(string pTag,TDNativeAdType pCurrentNativeAdType)
	{
		TapdaqManager.LogGAEvent(getBaseGAString(pTag,pCurrentNativeAdType)+":Loaded");
	}

	private void LogGAEventForAdShow(string pTag,TDNativeAdType pCurrentNativeAdType)
	{
		TapdaqManager.LogGAEvent(getBaseGAString(pTag,pCurrentNativeAdType)+":Show");
	}

	private void LogGAEventForAdClick(string tapObject,string pTag,TDNativeAdType pCurrentNativeAdType)
	{
		TapdaqManager.LogGAEvent(getBaseGAString(pTag,pCurrentNativeAdType)+":Click");
	}

	private void LogGAEventForAdClose(string tapObject, string pTag,TDNativeAdType pCurrentNativeAdType)
	{
		TapdaqManager.LogGAEvent(getBaseGAString(pTag,pCurrentNativeAdType)+":Close");
	}

	/// <summary>
	/// For example, tag "Shop" gives "TAPDAQ:Shop", and the small 1x1 type always uses "MainMenu"
	/// in place of the tag.
	/// </summary>
	private string getBaseGAString(string pTag,TDNativeAdType pCurrentNativeAdType)
	{
		DesignEvent = "TAPDAQ:";
		if (pCurrentNativeAdType == TDNativeAdType.TDNativeAdType1x1Small) {
			DesignEvent = DesignEvent + "MainMenu";
		} else {
			DesignEvent = DesignEvent + pTag;
		}
		return DesignEvent;
	}




	private void LogGAEventForAdLoadFail(string pTag, AdStyle pAdStyle)
	{
		Debug.Log ("LogGAEventForAdLoadFail = ");
	}

	private void LogGAEventLoadFromFile(string pTag, AdStyle pAdStyle)
	{
	}

	private void LogGAEventLoadFromFileSuccess(string pTag, AdStyle pAdStyle)
	{
	}

	private void LogGAEventLoadFromFileFail(string pTag, AdStyle pAdStyle)
	{
	}
	#endregion
}

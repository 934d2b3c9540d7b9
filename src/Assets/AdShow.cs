/*
 * Gives UI controls in a scene public methods to call, mostly one-line wrappers around
 * AdsManager.Instance calls for several ad networks. It registers itself as a static instance on
 * Start. Its Update watches the pause panel and, when the "Ads" preference is 0, hides the panel
 * five seconds after it opens. Closing the panel earlier cancels that timer.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdShow : MonoBehaviour {

	public GameObject pausepanel;
	/// <summary>
	/// Set in Start, so Instance is null until the first AdShow has started, and a later-started
	/// copy replaces it.
	/// </summary>
	static AdShow instance = null;

	public static AdShow Instance
	{
		get{ return instance; }
	}

	void Start()
	{
		instance = this;
	}

	/// <summary>
	/// Called by name through Invoke from Update to close the pause panel.
	/// </summary>
	void disablle()
	{
		pausepanel.SetActive (false);
	}



	public void ShowAdmobBannerAtLeft()
	{
		AdsManager.Instance.ShowAdmobBannerAtBottomLeft ();
	}

	public void ShowAdmobBannerAtRight()
	{
		AdsManager.Instance.ShowAdmobBannerAtBottomRight ();
	}

	public void HideAdmobBannerAtLeft()
	{
		AdsManager.Instance.HideAdmobBannerAtBottomLeft ();
	}

	public void HideAdmobBannerAtRight()
	{
		AdsManager.Instance.HideAdmobBannerAtBottomRight ();
	}


	void Update()
	{
		// Closing the panel drops any pending auto-close, so reopening it starts a fresh
		// five-second count.
		if (!pausepanel.activeSelf) {
			CancelInvoke ("disablle");
			return;
		}
		// The IsInvoking check stops every frame from restarting the timer. Example: if the panel
		// opens at t=0, it is hidden at t=5 unless it closes earlier. A missing "Ads" key also
		// reads as 0.
		if (pausepanel.activeSelf && PlayerPrefs.GetInt ("Ads") == 0 && !IsInvoking ("disablle")) {
			Invoke ("disablle", 5);
		}
	}

	public void LoadInterstitial()
	{
		AdsManager.Instance.LoadAdmobInterstitial ();
	}

	public void ShowInterstitial()
	{
		// Shows the same loading ad that the startup scene uses, not only the AdMob interstitial
		// that LoadInterstitial prepares.
		AdsManager.Instance.ShowGameLoadingAds ();
	}

	void ShowNextLevel()
	{
		// Uses the older Application API to load the scene after the current one by build index.
		Application.LoadLevel (Application.loadedLevel + 1);

	}


	public void ShowBanner(){
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void ShowAdmobRewardBasedVideo()
	{
		AdsManager.Instance.ShowAdmobRewardBasedVideo ();
	}



	public void Splash()
	{
		// Returns to build index 0.
		Application.LoadLevel (0);
	}



	public void ShowAdmobNativeExpressAdViewAtAtBottomLeft()
	{
		AdsManager.Instance.ShowAdmobNativeExpressAdViewAtBottomLeft ();
	}


	public void HideBanner()
	{
		AdsManager.Instance.HideAdmobBannerAtTopLeft ();
	}

	public void HideAdmobNativeExpressAdViewAtAtBottomLeft()
	{
		AdsManager.Instance.HideAdmobNativeExpressAdViewAtBottomLeft ();
	}

	public void ShowAdmobNativeExpressAdViewAtAtBottomRight()
	{
		AdsManager.Instance.ShowAdmobNativeExpressAdViewAtBottomRight ();
	}

	public void HideAdmobNativeExpressAdViewAtAtBottomRight()
	{
		AdsManager.Instance.HideAdmobNativeExpressAdViewAtBottomRight ();
	}

	public void ShowUnity()
	{
		AdsManager.Instance.ShowUnityAds ();
	}

	public void ShowLevelPause(){
		// Passes the GarageSelectionBack setting from AdsTypeAndDefaultSetting to choose the
		// back-press ad.
		AdsManager.Instance.ShowBackPressAds(AdsTypeAndDefaultSetting.GarageSelectionBack);
	}

	public void ShowUnityRewardedVideo()

	{
		// Calls the combined Unity and AppLovin rewarded video method, despite this method's name.
		AdsManager.Instance.ShowUnityAndApplovinRewardedVideo ();
	}

	public void ShowStartAppInterstitial()
	{
		AdsManager.Instance.ShowStartAppInterstitial ();
	}

	public void ShowStartAppRewardedVideo()
	{
		AdsManager.Instance.ShowStartAppRewardedVideo ();
	}

	public void ShowStartAppSplash()
	{
		AdsManager.Instance.ShowStartAppSplash ();
	}

	public void ShowStartAppStandardBannerAtTop()
	{
		AdsManager.Instance.ShowStartAppStandardBannerAtTop ();
	}

	public void ShowStartAppThreedBannerAtTop()
	{
		AdsManager.Instance.ShowStartAppThreedBannerAtTop ();
	}

	public void ShowStartAppAutomaticBannerAtTop()
	{
		AdsManager.Instance.ShowStartAppAutomaticBannerAtTop ();
	}

	public void HideStartAppBannerAtTop()
	{
		AdsManager.Instance.HideStartAppBannerAtTop ();
	}

	public void HideStartAppBannerAtBottom()
	{
		AdsManager.Instance.HideStartAppBannerAtBottom ();
	}

	public void ShowHeyzapAds()
	{
		AdsManager.Instance.ShowHeyzapAds ();
	}

	public void ShowAppLovinInterstitial()
	{
		AdsManager.Instance.ShowAppLovinInterstitial ();
	}
	public void ShowAppLovinRewardedVideo()
	{
		AdsManager.Instance.ShowAppLovinRewardedVideo ();
	}

	public void ShowFacebookInterstitial()
	{
		AdsManager.Instance.ShowFacebookInterstitial ();
	}
	public void ShowFacebookBanner()
	{
		AdsManager.Instance.ShowFacebookBanner ();
	}

	public void HideFacebookBanner()
	{
		AdsManager.Instance.HideFacebookBanner ();
	}
}

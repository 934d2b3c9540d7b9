using System;
using UnityEngine;
using StartApp;
using UnityEngine.Advertisements;
using Heyzap;
using UnityEngine.UI;
using GooglePlayGames;
using UnityEngine.SceneManagement;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using AudienceNetwork;
using AudienceNetwork.Utility;


/// <summary>
/// Single persistent ad controller that wraps AdMob, Facebook Audience Network, Unity Ads,
/// StartApp, Heyzap and AppLovin behind one set of show and load calls.
/// </summary>
public class AdsManager : MonoBehaviour
{
	//make singleton
	private static AdsManager _instance;

	public static AdsManager Instance
	{
		get
		{
			// Lazily adopts the AdsManager already placed in the scene and keeps it alive across
			// scene loads, so callers reach the same banner and interstitial objects from any
			// scene.
			if (_instance == null)
			{
				_instance = (AdsManager) FindObjectOfType (typeof(AdsManager));

				DontDestroyOnLoad(_instance.gameObject);
			}

			return _instance;
		}
	}

	public static string AdmobInterstitialId;
	public static string AdmobBannerIdTopLeft;
	public static string AdmobBannerIdTopRight;
	public static string AdmobBannerIdBottomLeft;
	public static string AdmobBannerIdBottmRight;
	public static string AdmobNativeExpressIdAtBottomLeft;
	public static string AdmobNativeExpressIdAtBottomRight;
	public static string AdmobrewardBasedVideoId;
	public static string FacebookInterstitialId;
	public static string FacebookBannerId;
	public static string AdType;


	void Awake()
	{
		// Only the first instance subscribes to the shared RewardBasedVideoAd; duplicates from
		// reloaded scenes are destroyed so each reward event reaches a single set of handlers.
		if (_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad(this);

			rewardBasedVideo = RewardBasedVideoAd.Instance;
			rewardBasedVideo.OnAdLoaded += HandleRewardBasedVideoLoaded;
			rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
			rewardBasedVideo.OnAdOpening += HandleRewardBasedVideoOpened;
			rewardBasedVideo.OnAdStarted += HandleRewardBasedVideoStarted;
			rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
			rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
			rewardBasedVideo.OnAdLeavingApplication += HandleRewardBasedVideoLeftApplication;
		}
		else
		{
			if (this != _instance)
				Destroy(this.gameObject); 
		}

		// AppLovin delivers its events by name to this GameObject, where onAppLovinEventReceived
		// receives them.
		AppLovin.SetUnityAdListener(gameObject.name);
	}

	/// <summary>
	/// One StartApp listener shared by every rewarded-video load, so load results always report
	/// through the same object.
	/// </summary>
	StartAppWrapper.AdEventListener adEventListener = new AdEventListenerImplementation();
	StartAppWrapper.VideoListener videoListener;

	//admob banner
	private BannerView bannerViewTopLeft;
	private BannerView bannerViewTopRight;
	private BannerView bannerViewLeft;
	private BannerView bannerViewRight;
	private GoogleMobileAds.Api.InterstitialAd interstitial;
	private NativeExpressAdView nativeExpressAdViewAtBottomLeft;
	private NativeExpressAdView nativeExpressAdViewAtBottomRight;
	private RewardBasedVideoAd rewardBasedVideo;
	private AudienceNetwork.InterstitialAd interstitialAd;
	private AdView adView;
	/// <summary>
	/// True only between the Facebook interstitial's load callback and its next Show; every
	/// Facebook branch below checks it before calling interstitialAd.Show.
	/// </summary>
	private bool isLoaded;



	private AdRequest CreateAdRequest()
	{
		// Every AdMob load uses this same request, so test devices, keyword and targeting apply to
		// banners, interstitials, native views and rewarded video alike.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("TEST_DEVICE_ID")
			.AddKeyword("game")
			.SetGender(Gender.Male)
			.SetBirthday(new DateTime(1985, 1, 1))
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")
			.Build();
	}



	public void ShowAdmobBannerAtBottomLeft()
	{
		//call banner 
		string adUnitId = AdmobBannerIdBottomLeft;
		// Any earlier view at this position is destroyed before a new one is created, so repeated
		// calls replace the ad instead of stacking views.
		if (bannerViewLeft != null)
		{
			bannerViewLeft.Destroy();
		}
		// Bottom positions use the MediumRectangle size; the top positions below use the standard
		// Banner size.
		bannerViewLeft = new BannerView(adUnitId, GoogleMobileAds.Api.AdSize.MediumRectangle, GoogleMobileAds.Api.AdPosition.BottomLeft);


		// Called when an ad request has successfully loaded.
		this.bannerViewLeft.OnAdLoaded += this.HandleAdLoaded;
		// Called when an ad request failed to load.
		this.bannerViewLeft.OnAdFailedToLoad += this.HandleAdFailedToLoad;
		// Called when an ad is clicked.
		this.bannerViewLeft.OnAdOpening += this.HandleAdOpened;
		// Called when the user returned from the app after an ad click.
		this.bannerViewLeft.OnAdClosed += this.HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		this.bannerViewLeft.OnAdLeavingApplication += this.HandleAdLeftApplication;
		// Load the banner with the request.
		this.bannerViewLeft.LoadAd(this.CreateAdRequest());


	}

	public void ShowAdmobBannerAtBottomRight()
	{
		//call banner 
		string adUnitId = AdmobBannerIdBottmRight;
		if (bannerViewRight != null)
		{
			bannerViewRight.Destroy();
		}
		bannerViewRight = new BannerView(adUnitId, GoogleMobileAds.Api.AdSize.MediumRectangle, GoogleMobileAds.Api.AdPosition.BottomRight);


		// Called when an ad request has successfully loaded.
		this.bannerViewRight.OnAdLoaded += this.HandleAdLoaded;
		// Called when an ad request failed to load.
		this.bannerViewRight.OnAdFailedToLoad += this.HandleAdFailedToLoad;
		// Called when an ad is clicked.
		this.bannerViewRight.OnAdOpening += this.HandleAdOpened;
		// Called when the user returned from the app after an ad click.
		this.bannerViewRight.OnAdClosed += this.HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		this.bannerViewRight.OnAdLeavingApplication += this.HandleAdLeftApplication;
		// Load the banner with the request.
		this.bannerViewRight.LoadAd(this.CreateAdRequest());


	}

	public void ShowAdmobBannerAtTopLeft()
	{
		//call banner 
		string adUnitId = AdmobBannerIdTopLeft;
		if (bannerViewTopLeft != null)
		{
			bannerViewTopLeft.Destroy();
		}
		bannerViewTopLeft = new BannerView(adUnitId, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.TopLeft);

		// Called when an ad request has successfully loaded.
		this.bannerViewTopLeft.OnAdLoaded += this.HandleAdLoaded;
		// Called when an ad request failed to load.
		this.bannerViewTopLeft.OnAdFailedToLoad += this.HandleAdFailedToLoad;
		// Called when an ad is clicked.
		this.bannerViewTopLeft.OnAdOpening += this.HandleAdOpened;
		// Called when the user returned from the app after an ad click.
		this.bannerViewTopLeft.OnAdClosed += this.HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		this.bannerViewTopLeft.OnAdLeavingApplication += this.HandleAdLeftApplication;
		// Load the banner with the request.
		this.bannerViewTopLeft.LoadAd(this.CreateAdRequest());


	}

	public void ShowAdmobBannerAtTopRight()
	{
		//call banner 
		string adUnitId = AdmobBannerIdTopRight;
		if (bannerViewTopRight != null)
		{
			bannerViewTopRight.Destroy();
		}
		bannerViewTopRight = new BannerView(adUnitId, GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.TopRight);

		// Called when an ad request has successfully loaded.
		this.bannerViewTopRight.OnAdLoaded += this.HandleAdLoaded;
		// Called when an ad request failed to load.
		this.bannerViewTopRight.OnAdFailedToLoad += this.HandleAdFailedToLoad;
		// Called when an ad is clicked.
		this.bannerViewTopRight.OnAdOpening += this.HandleAdOpened;
		// Called when the user returned from the app after an ad click.
		this.bannerViewTopRight.OnAdClosed += this.HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		this.bannerViewTopRight.OnAdLeavingApplication += this.HandleAdLeftApplication;
		// Load the banner with the request.
		this.bannerViewTopRight.LoadAd(this.CreateAdRequest());


	}

	public void LoadAdmobInterstitial()
	{
		//Setting up interstitial Ads
		string adUnitId = AdmobInterstitialId;

		// An AdMob interstitial is loaded once and shown once, so each load builds a fresh object;
		// HandleInterstitialClosed calls this again to queue the next one.
		if (interstitial != null)
		{
			interstitial.Destroy();
		}

		// Initialize an InterstitialAd.
		this.interstitial = new GoogleMobileAds.Api.InterstitialAd(adUnitId);

		// Called when an ad request has successfully loaded.
		this.interstitial.OnAdLoaded += this.HandleInterstitialLoaded;

		// Called when an ad request failed to load.
		this.interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;

		// Called when an ad is clicked.
		this.interstitial.OnAdOpening += this.HandleInterstitialOpened;

		// Called when the user returned from the app after an ad click.
		this.interstitial.OnAdClosed += this.HandleInterstitialClosed;

		// Called when the ad click caused the user to leave the application.
		this.interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;

		// Load the interstitial with the request.
		this.interstitial.LoadAd(this.CreateAdRequest());
	}

	public void ShowAdmobNativeExpressAdViewAtBottomLeft()
	{
		string adUnitId = AdmobNativeExpressIdAtBottomLeft;
		if (nativeExpressAdViewAtBottomLeft != null)
		{
			nativeExpressAdViewAtBottomLeft.Destroy();
		}
		// Native views are requested at 280 by 250.
		nativeExpressAdViewAtBottomLeft = new NativeExpressAdView(adUnitId, new GoogleMobileAds.Api.AdSize(280, 250), GoogleMobileAds.Api.AdPosition.BottomLeft);
		// Called when an ad request has successfully loaded.
		this.nativeExpressAdViewAtBottomLeft.OnAdLoaded += this.HandleNativeExpressAdLoaded;
		// Called when an ad request failed to load.
		this.nativeExpressAdViewAtBottomLeft.OnAdFailedToLoad += this.HandleNativeExpresseAdFailedToLoad;
		// Called when an ad is clicked.
		this.nativeExpressAdViewAtBottomLeft.OnAdOpening += this.HandleNativeExpressAdOpened;
		// Called when the user returned from the app after an ad click.
		this.nativeExpressAdViewAtBottomLeft.OnAdClosed += this.HandleNativeExpressAdClosed;
		// Called when the ad click caused the user to leave the application.
		this.nativeExpressAdViewAtBottomLeft.OnAdLeavingApplication += this.HandleNativeExpressAdLeftApplication;
		// Load the banner with the request.
		this.nativeExpressAdViewAtBottomLeft.LoadAd(this.CreateAdRequest());

	}

	/// <summary>
	/// Tries the AdMob interstitial, then Facebook; if neither is ready nothing is shown. Requires
	/// LoadAdmobInterstitial to have run first, since interstitial is dereferenced without a check.
	/// </summary>
	public void ShowGameLoadingAds()
	{
		if (this.interstitial.IsLoaded())
		{
			this.interstitial.Show();
		}
		else if (!this.interstitial.IsLoaded())
		{
			if (isLoaded)
			{
				interstitialAd.Show();
				// The flag is cleared before reloading so it cannot report the new ad as ready
				// until its own load callback fires.
				isLoaded = false;
				LoadFacebookInterstitial();
			}
		}
	}


	/// <summary>
	/// Order is Unity Ads, then Facebook, then StartApp as the last resort, which is shown without
	/// a readiness check.
	/// </summary>
	public void ShowBackPressAds(string local_ads_type)
	{
		AdType = local_ads_type;

		if (Advertisement.IsReady())
		{
			Advertisement.Show();
			AdsTypeAndDefaultSetting.BackPressCheck();
		}
		else if (!Advertisement.IsReady())
		{
			if (isLoaded)
			{
				interstitialAd.Show();
				isLoaded = false;
				LoadFacebookInterstitial();
				// Facebook's close delegate calls AdsClosedEvent, so instead of running
				// BackPressCheck now, the ad type is saved for the close-side handling.
				PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);
			}
			else
			{
				StartAppWrapper.showAd();
				StartAppWrapper.loadAd();
				AdsTypeAndDefaultSetting.BackPressCheck();
			}
		}
	}

	/// <summary>
	/// For Quit the AdMob interstitial is skipped; otherwise it is tried right after Unity Ads. The
	/// remaining order is Facebook, Heyzap, AppLovin, then StartApp.
	/// </summary>
	public void ShowLevelPauseCompleteQuitAds(string local_ads_type)
	{

		AdType = local_ads_type;

		// AdType holds the caller's value here and is what gets saved under playerprefkey when a
		// Facebook or AdMob ad is shown.
		if (AdType == AdsTypeAndDefaultSetting.Quit)
		{

			if (Advertisement.IsReady())
			{
				Advertisement.Show();
				AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
			}
			else if (!Advertisement.IsReady())
			{
				if (isLoaded)
				{
					interstitialAd.Show();
					isLoaded = false;
					LoadFacebookInterstitial();
					PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);
				}
				else if (HZInterstitialAd.IsAvailable())
				{
					HZInterstitialAd.Show();
					LoadFacebookInterstitial();
					AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();

				}
				else if (AppLovin.HasPreloadedInterstitial())
				{
					AppLovin.ShowInterstitial();
					// The next AppLovin interstitial is preloaded right after showing so
					// HasPreloadedInterstitial can be true on a later call.
					LoadAppLovinInterstitial();
					AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
				}
				else
				{
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd();
					AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
				}
			}
		}
		else
		{
			if (Advertisement.IsReady())
			{
				Advertisement.Show();
				AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
			}
			else if (!Advertisement.IsReady())
			{
				if (this.interstitial.IsLoaded())
				{
					this.interstitial.Show();
					// The AdMob close handler also calls AdsClosedEvent outside scene 0, so only
					// the type is stored here and the check runs later.
					PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);
				}
				else if (!this.interstitial.IsLoaded())
				{
					if (isLoaded)
					{
						interstitialAd.Show();
						isLoaded = false;
						LoadFacebookInterstitial();
						PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdType);
					}
					else if (HZInterstitialAd.IsAvailable())
					{
						HZInterstitialAd.Show();
						LoadFacebookInterstitial();
						AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();

					}
					else if (AppLovin.HasPreloadedInterstitial())
					{
						AppLovin.ShowInterstitial();
						LoadAppLovinInterstitial();
						AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
					}
					else
					{
						StartAppWrapper.showAd();
						StartAppWrapper.loadAd();
						AdsTypeAndDefaultSetting.PauseCompleteAndQuitCheck();
					}

				}
			}

		}
	}


	/// <summary>
	/// Heyzap's incentivized ad comes first here, ahead of Unity Ads. Providers whose close is
	/// handled in this class save levelFailed to PlayerPrefs; the rest set islevelFailed directly.
	/// </summary>
	public void ShowLevelFailedAds()
	{
		if (HZIncentivizedAd.IsAvailable())
		{
			
			HZIncentivizedAd.Show();
			AdsTypeAndDefaultSetting.islevelFailed = true;
		}
		else if (Advertisement.IsReady())
		{
			Advertisement.Show();
			AdsTypeAndDefaultSetting.islevelFailed = true;
		}

		else if (!Advertisement.IsReady())
		{
			if (this.interstitial.IsLoaded())
			{
				this.interstitial.Show();
				PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdsTypeAndDefaultSetting.levelFailed);
			}
			else if (!this.interstitial.IsLoaded())
			{
				if (isLoaded)
				{
					interstitialAd.Show();
					isLoaded = false;
					LoadFacebookInterstitial();
					PlayerPrefs.SetString(AdsTypeAndDefaultSetting.playerprefkey, AdsTypeAndDefaultSetting.levelFailed);
				}
				else if (HZInterstitialAd.IsAvailable())
				{
					HZInterstitialAd.Show();
					LoadFacebookInterstitial();
					AdsTypeAndDefaultSetting.islevelFailed = true;

				}
				else if (AppLovin.HasPreloadedInterstitial())
				{
					AppLovin.ShowInterstitial();
					LoadAppLovinInterstitial();
					AdsTypeAndDefaultSetting.islevelFailed = true;
				}
				else
				{
					StartAppWrapper.showAd();
					StartAppWrapper.loadAd();
					AdsTypeAndDefaultSetting.islevelFailed = true;
				}
			}

		}


	}

	public void ShowAdmobNativeExpressAdViewAtBottomRight()
	{
		string adUnitId = AdmobNativeExpressIdAtBottomRight;
		if (nativeExpressAdViewAtBottomRight != null)
		{
			nativeExpressAdViewAtBottomRight.Destroy();
		}
		nativeExpressAdViewAtBottomRight = new NativeExpressAdView(adUnitId, new GoogleMobileAds.Api.AdSize(280, 250), GoogleMobileAds.Api.AdPosition.BottomRight);
		// Called when an ad request has successfully loaded.
		this.nativeExpressAdViewAtBottomRight.OnAdLoaded += this.HandleNativeExpressAdLoaded;
		// Called when an ad request failed to load.
		this.nativeExpressAdViewAtBottomRight.OnAdFailedToLoad += this.HandleNativeExpresseAdFailedToLoad;
		// Called when an ad is clicked.
		this.nativeExpressAdViewAtBottomRight.OnAdOpening += this.HandleNativeExpressAdOpened;
		// Called when the user returned from the app after an ad click.
		this.nativeExpressAdViewAtBottomRight.OnAdClosed += this.HandleNativeExpressAdClosed;
		// Called when the ad click caused the user to leave the application.
		this.nativeExpressAdViewAtBottomRight.OnAdLeavingApplication += this.HandleNativeExpressAdLeftApplication;
		// Load the banner with the request.
		this.nativeExpressAdViewAtBottomRight.LoadAd(this.CreateAdRequest());

	}


	/// <summary>
	/// Uses rewardBasedVideo from Awake, so it needs the instance that ran the first Awake;
	/// HandleRewardBasedVideoClosed calls this to reload after each view.
	/// </summary>
	public void LoadAdmobRewardBasedVideo()
	{
		string adUnitId = AdmobrewardBasedVideoId;

		this.rewardBasedVideo.LoadAd(this.CreateAdRequest(), adUnitId);

	}


	public void ShowAdmobRewardBasedVideo()
	{
		// Showing only when loaded makes a call before the load completes a no-op.
		if (this.rewardBasedVideo.IsLoaded())
		{
			this.rewardBasedVideo.Show();

		}
	}


	/// <summary>
	/// Requires LoadAdmobInterstitial to have run; interstitial is not null-checked.
	/// </summary>
	public void DestroyInterstitial()
	{
		//destroy interstitial
		this.interstitial.Destroy();

	}
	public void HideAdmobBannerAtTopLeft()
	{
		//Hide Banner

		if (bannerViewTopLeft != null)
			bannerViewTopLeft.Hide();


	}

	public void HideAdmobBannerAtTopRight()
	{
		//Hide Banner


		if (bannerViewTopRight != null)
			bannerViewTopRight.Hide();

	}

	public void HideAdmobBannerAtBottomLeft()
	{
		//Hide Banner

		if (bannerViewLeft != null)
			bannerViewLeft.Hide();


	}

	public void HideAdmobBannerAtBottomRight()
	{
		//Hide Banner


		if (bannerViewRight != null)
			bannerViewRight.Hide();

	}

	/// <summary>
	/// Expects ShowAdmobBannerAtTopLeft to have created the view; the field is not checked for null
	/// here.
	/// </summary>
	public void DestroyAdmobBannerAtTopLeft()
	{
		//Destroy Banner

		bannerViewTopLeft.Destroy();


	}

	public void DestroyAdmobBannerAtTopRight()
	{
		//Destroy Banner


		bannerViewTopRight.Destroy();

	}

	public void DestroyAdmobBannerAtBottomLeft()
	{
		//Destroy Banner

		bannerViewLeft.Destroy();


	}

	public void DestroyAdmobBannerAtBottomRight()
	{
		//Destroy Banner


		bannerViewRight.Destroy();

	}

	/// <summary>
	/// Expects ShowAdmobNativeExpressAdViewAtBottomRight to have run first; the view is used
	/// without a null check.
	/// </summary>
	public void HideAdmobNativeExpressAdViewAtBottomRight()
	{
		//Hide Banner


		nativeExpressAdViewAtBottomRight.Hide();

	}

	public void DestroyAdmobNativeExpressAtBottomRight()
	{
		//Destroy Banner


		nativeExpressAdViewAtBottomRight.Destroy();

	}

	/// <summary>
	/// Expects ShowAdmobNativeExpressAdViewAtBottomLeft to have run first; the view is used without
	/// a null check.
	/// </summary>
	public void HideAdmobNativeExpressAdViewAtBottomLeft()
	{
		//Hide Banner

		nativeExpressAdViewAtBottomLeft.Hide();

	}

	public void DestroyAdmobNativeExpressAdViewAtBottomLeft()
	{
		//Destroy Banner

		nativeExpressAdViewAtBottomLeft.Destroy();

	}


	public void InitStartAppInterstitial(string app_id)
	{

		// The application id is set before init so StartApp starts with it; the following loadAd
		// preloads the first interstitial.
		StartAppWrapper.applicationId = app_id;
		StartAppWrapper.init();
		StartAppWrapper.loadAd();


	}

	// Call initRewardedVideo() to initialize a video ad for the next show
	public void InitStartAppRewardedVideo()
	{

		StartAppWrapper.init();

		// Load Video interstitial ad
		StartAppWrapper.loadAd(StartAppWrapper.AdMode.REWARDED_VIDEO, adEventListener);
	}


	// Call showAd() to show the ad that has already been loaded.
	public void ShowStartAppInterstitial()
	{
		StartAppWrapper.showAd();
		// Reloads immediately after showing so the next call has an ad to display.
		StartAppWrapper.loadAd();

	}

	public void ShowStartAppSplash()
	{
		StartAppWrapper.showSplash();
	}

	public void ShowStartAppRewardedVideo()
	{
		StartAppWrapper.AdDisplayListener adListener = new AdDisplayListenerImplementation();

		// Show video interstitial ad
		StartAppWrapper.showAd(adListener);

		// Load Video interstitial ad again for next time show it
		StartAppWrapper.loadAd(StartAppWrapper.AdMode.REWARDED_VIDEO, adEventListener);

	}





	public void ShowStartAppStandardBannerAtTop()
	{
		StartAppWrapper.addBanner(StartAppWrapper.BannerType.STANDARD, StartAppWrapper.BannerPosition.TOP);

	}

	public void ShowStartAppThreedBannerAtTop()
	{
		StartAppWrapper.addBanner(StartAppWrapper.BannerType.THREED, StartAppWrapper.BannerPosition.TOP);

	}

	public void ShowStartAppAutomaticBannerAtTop()
	{
		StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.TOP);

	}


	public void ShowStartAppStandardBannerAtBottom()
	{
		StartAppWrapper.addBanner(StartAppWrapper.BannerType.STANDARD, StartAppWrapper.BannerPosition.BOTTOM);

	}

	public void ShowStartAppThreedBannerAtBottom()
	{
		StartAppWrapper.addBanner(StartAppWrapper.BannerType.THREED, StartAppWrapper.BannerPosition.BOTTOM);

	}

	public void ShowStartAppAutomaticBannerAtBottom()
	{
		StartAppWrapper.addBanner(StartAppWrapper.BannerType.AUTOMATIC, StartAppWrapper.BannerPosition.BOTTOM);

	}

	public void HideStartAppBannerAtTop()
	{
		StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.TOP);

	}

	public void HideStartAppBannerAtBottom()
	{
		StartAppWrapper.removeBanner(StartAppWrapper.BannerPosition.BOTTOM);

	}



	//init unity ads
	public void InitUnityadd(string _unityid)
	{
		// The guard keeps repeated calls from initializing Unity Ads a second time.
		if (!Advertisement.isInitialized)
		{
			Advertisement.Initialize(_unityid);
		}
	}

	public void ShowUnityAds()
	{

		if (Advertisement.IsReady())
		{
			Advertisement.Show();
		}

	}
	/// <summary>
	/// Unity Ads placement used for rewarded video; when it is not ready the AppLovin rewarded
	/// video is tried instead.
	/// </summary>
	public static  string zoneId = "rewardedVideo";
	public void ShowUnityAndApplovinRewardedVideo()
	{
		if (Advertisement.IsReady())
		{
			var options = new ShowOptions();
			options.resultCallback = HandleShowResult;
			Advertisement.Show(zoneId, options);
		}
		else
		{
			ShowAppLovinRewardedVideo();
		}
	}







	//heyzap ads

	public void InitHeyzapAds(string _heyzappid)
	{
		// Fetching right after start lets HZInterstitialAd.IsAvailable become true before the
		// first show attempt.
		HeyzapAds.Start(_heyzappid, HeyzapAds.FLAG_NO_OPTIONS);
		HZInterstitialAd.Fetch();
	}

	public void ShowHeyzapAds()
	{
		HZInterstitialAd.Show();
	}

	//init applovin
	public void InitAppLovin(string sdk_key)
	{
		// The SDK key must be set before InitializeSdk for AppLovin to start with it.
		AppLovin.SetSdkKey(sdk_key);
		AppLovin.InitializeSdk();

	}

	//LoadAppLovinInterstitial

	public void LoadAppLovinInterstitial()
	{

		AppLovin.PreloadInterstitial();
	}

	//show interstitial applovin
	public void ShowAppLovinInterstitial()
	{
		if (AppLovin.HasPreloadedInterstitial())
		{
			AppLovin.ShowInterstitial();
			LoadAppLovinInterstitial();
		}
	}

	// load applovin rewarded video
	public void LoadAppLovinRewardedVideo()
	{
		AppLovin.LoadRewardedInterstitial();
	}

	//show applovin rewarded video
	public void ShowAppLovinRewardedVideo()
	{
		if (AppLovin.IsIncentInterstitialReady())
		{
			AppLovin.ShowRewardedInterstitial();
			LoadAppLovinRewardedVideo();
		}

	}




	//FACEBOOK ADS
	public void LoadFacebookInterstitial()
	{
		interstitialAd = new AudienceNetwork.InterstitialAd(FacebookInterstitialId);
		// The delegates capture loadingAd rather than the field, so a later call that reassigns
		// interstitialAd cannot make an old ad's callbacks dispose the new one.
		AudienceNetwork.InterstitialAd loadingAd = interstitialAd;
		// Registering ties the ad to this GameObject's lifecycle events.
		interstitialAd.Register(this.gameObject);
		AdSettings.AddTestDevice("TEST_DEVICE_ID");
		// Set delegates to get notified on results.
		interstitialAd.InterstitialAdDidLoad = delegate()
		{

			isLoaded = true;
		};
		// A failed load disposes the ad and leaves isLoaded false, so show paths fall through to
		// the next provider.
		interstitialAd.InterstitialAdDidFailWithError = delegate(string error)
		{
			loadingAd.Dispose();
		};
		interstitialAd.InterstitialAdWillLogImpression = delegate()
		{

		};
		interstitialAd.InterstitialAdDidClick = delegate()
		{

		};
		// Closing disposes the shown ad; a replacement has already been requested by the code that
		// showed it.
		interstitialAd.InterstitialAdDidClose = delegate()
		{
			loadingAd.Dispose();
			AdsTypeAndDefaultSetting.AdsClosedEvent();
		};

		// Initiate the request to load the ad.
		interstitialAd.LoadAd();
	}


	public void ShowFacebookBanner()
	{
		// The previous banner is disposed first so only one Facebook banner exists at a time.
		if (adView != null)
		{
			// Dispose of banner ad if it's already been loaded
			adView.Dispose();
		}
		// Create a banner's ad view with a unique placement ID (generate your own on the Facebook app settings).
		// Use different ID for each ad placement in your app.
		adView = new AdView(FacebookBannerId, AudienceNetwork.AdSize.BANNER_HEIGHT_50);


		// Register the banner to handle GameObject's life cycle events (OnDrestroy, OnApplicationPause, etc.)
		adView.Register(this.gameObject);
		AdSettings.AddTestDevice("TEST_DEVICE_ID");
		// The y offset places the 50-high banner against the bottom edge, e.g. a height of 640
		// shows it at 590.
		adView.AdViewDidLoad = delegate()
		{
			// Banner ad is ready to be displayed
			this.adView.Show(AdUtility.height() - 50);

		};
		adView.AdViewDidFailWithError = delegate(string error)
		{
			// Ad failed to load

		};
		adView.AdViewWillLogImpression = delegate()
		{

		};
		adView.AdViewDidClick = delegate()
		{

		};


		// Initiate a request to load an ad.
		adView.LoadAd();
	}


	public void HideFacebookBanner()
	{
		if (adView)
		{
			// Dispose of banner ad if it's already been loaded
			adView.Dispose();
		}
	}

	/// <summary>
	/// When nothing is ready this only starts a load, so the ad appears on a later call rather than
	/// this one.
	/// </summary>
	public void ShowFacebookInterstitial()
	{
		if (isLoaded)
		{
			interstitialAd.Show();
			isLoaded = false;
			LoadFacebookInterstitial();
		}
		else
		{
			LoadFacebookInterstitial();
		}
	}

	//-------------------------------------------------- Lifecycle
	void OnDestroy()
	{
		// Dispose of interstial ad when the scene is destroyed
		if (interstitialAd != null)
		{
			interstitialAd.Dispose();
		}
		// Dispose of banner ad when the scene is destroyed
		if (adView)
		{
			adView.Dispose();
		}
	}



	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received");
	}

	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: "
			+ args.Message);
	}

	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}

	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received");
	}

	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}

	public void HandleInterstitialOpened(object sender, EventArgs args)
	{
		print("HandleInterstitialOpened event received");
	}

	/// <summary>
	/// In build index 0 closing the interstitial advances to the next scene; in any other scene it
	/// hands off to AdsClosedEvent. Either way a new interstitial is loaded.
	/// </summary>
	public void HandleInterstitialClosed(object sender, EventArgs args)
	{
		if (SceneManager.GetActiveScene().buildIndex == 0)
		{
			SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
		}
		else
		{
			AdsTypeAndDefaultSetting.AdsClosedEvent();
		}

		LoadAdmobInterstitial();
	}

	public void HandleInterstitialLeftApplication(object sender, EventArgs args)
	{
		print("HandleInterstitialLeftApplication event received");
	}


	public void HandleNativeExpressAdLoaded(object sender, EventArgs args)
	{
		print("HandleNativeExpressAdAdLoaded event received");
	}

	public void HandleNativeExpresseAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleNativeExpressAdFailedToReceiveAd event received with message: "
			+ args.Message);
	}

	public void HandleNativeExpressAdOpened(object sender, EventArgs args)
	{
		print("HandleNativeExpressAdAdOpened event received");
	}

	public void HandleNativeExpressAdClosed(object sender, EventArgs args)
	{
		print("HandleNativeExpressAdAdClosed event received");
	}

	public void HandleNativeExpressAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleNativeExpressAdAdLeftApplication event received");
	}



	public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLoaded event received");
	}

	public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleRewardBasedVideoFailedToLoad event received with message: "
			+ args.Message);
	}

	public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoOpened event received");
	}

	public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoStarted event received");
	}

	/// <summary>
	/// Reloading on close keeps a rewarded video ready for the next ShowAdmobRewardBasedVideo call.
	/// </summary>
	public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
	{
		LoadAdmobRewardBasedVideo();
		print("HandleRewardBasedVideoClosed event received");
	}

	public void HandleRewardBasedVideoRewarded(object sender, Reward args)
	{
		string type = args.Type;
		double amount = args.Amount;
		print("HandleRewardBasedVideoRewarded event received for "
			+ amount.ToString() + " " + type);
	}

	public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
	{
		print("HandleRewardBasedVideoLeftApplication event received");
	}








	/// <summary>
	/// StartApp video listener that only logs completion.
	/// </summary>
	public class VideoListenerImplementation : StartAppWrapper.VideoListener
	{
		public void onVideoCompleted()
		{
			Debug.Log("Rewarded Video Completed");

		}


	}

	/// <summary>
	/// StartApp load listener that only logs whether an ad arrived.
	/// </summary>
	public class AdEventListenerImplementation : StartAppWrapper.AdEventListener
	{

		private StartAppWrapper.AdDisplayListener adDisplayListener = new AdDisplayListenerImplementation();

		public void onReceiveAd()
		{
			Debug.Log("Ad received");
		}

		public void onFailedToReceiveAd()
		{
			Debug.Log("Ad failed to receive");
		}

	}

	/// <summary>
	/// StartApp display listener that only logs hide, display and click events.
	/// </summary>
	public class AdDisplayListenerImplementation : StartAppWrapper.AdDisplayListener
	{
		public void adHidden()
		{
			Debug.Log("Ad Hidden");
		}


		public void adDisplayed()
		{
			Debug.Log("Ad Displayed");
		}


		public void adClicked()
		{
			Debug.Log("Ad Clicked");
		}


	}

	/// <summary>
	/// The reward event is pipe-separated, e.g. "REWARDAPPROVEDINFO|10|Coins" splits into amount 10
	/// and currency "Coins". double.Parse follows the current culture and throws on non-numeric
	/// text; fewer than three parts throws on indexing.
	/// </summary>
	void onAppLovinEventReceived(string ev)
	{
		// Always check for AppLovin's reward event
		if (ev.Contains("REWARDAPPROVEDINFO"))
		{
			string[] parts = ev.Split('|');
			double amountReceived = double.Parse(parts[1]);
			string currencyName = parts[2];
		}
		else if (ev.Contains("LOADEDREWARDED") || ev.Contains("LOADREWARDEDFAILED")
			|| ev.Contains("HIDDENREWARDED"))
		{

			// A rewarded video was loaded, failed to load or was hidden

		}
	}
	/// <summary>
	/// Receives the outcome of the rewarded Unity Ads show started in
	/// ShowUnityAndApplovinRewardedVideo.
	/// </summary>
	void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				break;
			case ShowResult.Skipped:
				break;
			case ShowResult.Failed:
				break;
		}
	}


}

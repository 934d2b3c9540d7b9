/*
 * Sets up ads on the first scene, then moves on to the next scene. On Start it resets the time
 * scale and, unless the "Removeads" preference is nonzero, copies the trimmed IDs from its
 * inspector fields into static fields on AdsManager and the native ad classes. It then shows the
 * top-left banner, starts and preloads several networks, and schedules a loading ad two seconds
 * before the scene change. In both branches it schedules the next scene by build index after
 * loadingtime seconds and applies the default ad settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdInitialization : MonoBehaviour {
	[SerializeField]
	private string AdmobBannerIdTopLeft;
	[SerializeField]
	private string AdmobBannerIdTopRight;
	[SerializeField]
	private string AdmobBannerIdBottomLeft;
	[SerializeField]
	private string AdmobBannerIdBottomRight;
	[SerializeField]
	private string AdmobInterstitialId;
	[SerializeField]
	private string AdmobRewardBasedVideoId;
	[SerializeField]
	private string UnityId;
	[SerializeField]
	private string StartappId;
	[SerializeField]
	private string HeyzapId;
	[SerializeField]
	private string AppLovin_sdk_Key;
	[SerializeField]
	private string FacebookBannerId;
	[SerializeField]
	private string FacebookInterstitialId;
	[SerializeField]
	private string FacebookNativeIdLeft;
	[SerializeField]
	private string FacebookNativeIdRight;
	[SerializeField]
	private float loadingtime = 6f;

	// Use this for initialization
	void Start () {
		// Invoke delays count in scaled time, so a zero time scale left from another scene would
		// stop both scheduled calls.
		Time.timeScale = 1;
		// GetInt returns 0 for a missing key, so ads stay on until the preference is set to
		// something else.
		if (PlayerPrefs.GetInt ("Removeads")==0) {
			// The IDs are stored before any of the load or show calls below.
			AdsManager.AdmobBannerIdTopLeft = AdmobBannerIdTopLeft.Trim ();
			AdsManager.AdmobBannerIdTopRight = AdmobBannerIdTopRight.Trim ();
			AdsManager.AdmobBannerIdBottomLeft = AdmobBannerIdBottomLeft.Trim ();

			AdsManager.AdmobBannerIdBottmRight = AdmobBannerIdBottomRight.Trim ();
			AdsManager.AdmobInterstitialId = AdmobInterstitialId.Trim ();
			AdsManager.AdmobrewardBasedVideoId = AdmobRewardBasedVideoId.Trim ();

			AdsManager.FacebookInterstitialId = FacebookInterstitialId.Trim ();
			AdsManager.FacebookBannerId = FacebookBannerId.Trim ();

			NativeAdTest_Left.FacebookNativeIdLeft = FacebookNativeIdLeft.Trim ();
			NativeAdTest_Right.FacebookNativeIdRight = FacebookNativeIdRight.Trim ();

			AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
			AdsManager.Instance.InitUnityadd (UnityId.Trim ());

			AdsManager.Instance.InitHeyzapAds (HeyzapId.Trim ());

			AdsManager.Instance.InitAppLovin (AppLovin_sdk_Key.Trim ());
			AdsManager.Instance.LoadAppLovinInterstitial ();
			AdsManager.Instance.LoadAppLovinRewardedVideo ();
			AdsManager.Instance.InitStartAppInterstitial (StartappId.Trim ());
			AdsManager.Instance.LoadFacebookInterstitial ();
			AdsManager.Instance.LoadAdmobInterstitial ();
			AdsManager.Instance.LoadAdmobRewardBasedVideo ();
			// With the default of 6, the loading ad fires at 4 seconds and the scene change at 6.
			Invoke ("ShowGameLoading",loadingtime-2f);
		} else {
			// Without ads there is nothing to wait for, so the scene change comes after 2 seconds.
			loadingtime = 2f;
		}
		Invoke ("ShowNextLevel",loadingtime);
		AdsTypeAndDefaultSetting.ClassDefaultSetting ();
	}

	private void ShowNextLevel()
	{
		// Loads the scene that follows this one in the build order.
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex+1);

	}

	private void ShowGameLoading()
	{
		AdsManager.Instance.ShowGameLoadingAds ();
	}
}

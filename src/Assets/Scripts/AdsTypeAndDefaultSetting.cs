using UnityEngine;

public class AdsTypeAndDefaultSetting
{
	//ad types: the action to run once the ad is over
	public const string GarageSelectionBack = "GarageSelectionBack";
	public const string Quit = "Quit";
	public const string levelFailed = "levelFailed";

	//PlayerPrefs key of the ad type whose interstitial is waiting to be closed
	public const string playerprefkey = "AdsType";
	public static bool islevelFailed;

	public static void ClassDefaultSetting()
	{
		islevelFailed = false;
		PlayerPrefs.SetString(playerprefkey, "");
	}

	public static void BackPressCheck()
	{
		RunAction(AdsManager.AdType);
	}

	public static void PauseCompleteAndQuitCheck()
	{
		if (AdsManager.AdType == Quit)
		{
			Application.Quit();
		}
	}

	public static void AdsClosedEvent()
	{
		string closedAdType = PlayerPrefs.GetString(playerprefkey);
		PlayerPrefs.SetString(playerprefkey, "");
		RunAction(closedAdType);
	}

	static void RunAction(string adType)
	{
		if (adType == GarageSelectionBack)
		{
			Application.LoadLevel("Menu");
		}
		else if (adType == Quit)
		{
			Application.Quit();
		}
		else if (adType == levelFailed)
		{
			islevelFailed = true;
		}
	}
}

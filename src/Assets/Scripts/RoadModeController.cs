/*
 * Runs one road parking level. Awake shows the car picked in the shop, and Start readies the
 * level. Each frame, Update fills a park meter while the car holds all four parking points, ends
 * the level with a 1000-coin reward once the meter is full, and on PlayerDetection.Over freezes
 * the car and opens the fail panel after a delay. The public methods are the level's buttons, and
 * each plays the Click object's sound, which Start must have found first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class RoadModeController : MonoBehaviour
{
	public GameObject completepanel;
	public GameObject pasuePanel;
	public GameObject failPanel;
	public GameObject rccButtons;
	public GameObject myButtons;
	public GameObject rccCam;
	public GameObject rccCam1;
	public GameObject rccCam2;
	public GameObject rccCam3;
	public Image steeringImg;

	public GameObject lv43, lv44, lv45, lv46, lv47, lv48, lv49, lv50, lv51, lv52, lv53, lv54, lv55, lv56, lv57, lv58, lv59, lv60, lv61, lv62, lv63;

	public GameObject playerTag;

	public GameObject car1, car2, car3, car4, car5, car6, car7;

	public Image parkImg;
	int checkCam;
	Rigidbody playerRigid;
	bool check;
	public AudioClip click;
	GameObject ausioSource;

	[Space(3)]
	[Header("Scror")]
	int totalRewardCoins;
	public Text LevelScore;
	int prefabScorer;
	bool scroerBool = true;

	void Awake()
	{
		//the car chosen in the shop, if it is bought
		GameObject[] cars = { car1, car2, car3, car4, car5, car6, car7 };
		// Counter indexes the cars from 0, so the pref key is one higher: Counter 2 shows car3
		// only if "car3" is 1. Counter 0 needs no purchase, and for an unbought choice nothing
		// changes, so whichever car the scene left active stays.
		if (CarSelection.Counter == 0 || PlayerPrefs.GetInt ("car" + (CarSelection.Counter + 1)) == 1)
		{
			for (int i = 0; i < cars.Length; i++)
			{
				cars[i].SetActive (i == CarSelection.Counter);
			}
		}
		// This runs after the swap because FindWithTag finds active objects only, so it lands on
		// the chosen car.
		playerTag = GameObject.FindWithTag ("Player");
	}

	void Start()
	{
		AdsManager.Instance.HideAdmobBannerAtBottomLeft ();
		AdsManager.Instance.HideAdmobBannerAtBottomRight ();
		AdsManager.Instance.HideAdmobBannerAtTopLeft ();
		AdsManager.Instance.HideAdmobBannerAtTopRight ();
		Time.timeScale = 1;
		checkCam = 0;
		check = false;

		playerRigid = GameObject.FindWithTag ("Player").GetComponent<Rigidbody> ();
		ausioSource = GameObject.Find ("Click");
		// The stored total is read once here, and the reward below adds to this copy: 2500 stored
		// becomes 3500.
		prefabScorer = PlayerPrefs.GetInt ("TotalScore");

		GameObject[] levels = { lv43, lv44, lv45, lv46, lv47, lv48, lv49, lv50, lv51, lv52, lv53, lv54, lv55, lv56, lv57, lv58, lv59, lv60, lv61, lv62, lv63 };
		if (RoadLevels.levelNo >= 43 && RoadLevels.levelNo <= 63)
		{
			// levelNo 43 maps to index 0 and 63 to index 20; a number outside 43..63 shows no
			// level object.
			levels[RoadLevels.levelNo - 43].SetActive (true);
		}
	}

	void Update()
	{
		// The meter stays full once it gets there, so this block runs on every later frame;
		// scroerBool limits the reward and its save to one time.
		if (parkImg.fillAmount >= 1)
		{
			completepanel.SetActive (true);
			myButtons.SetActive (false);
			rccButtons.SetActive (false);
			steeringImg.enabled = false;
			check = true;

			AdsManager.Instance.ShowAdmobBannerAtBottomLeft ();

			if (scroerBool)
			{
				totalRewardCoins = 1000;
				LevelScore.text = "" + totalRewardCoins.ToString ();
				prefabScorer = prefabScorer + totalRewardCoins;
				PlayerPrefs.SetInt ("TotalScore", prefabScorer);
				scroerBool = false;
			}

			Time.timeScale = .01f;
		}
		if (parkingPoint.parkOk && parkingPoint1.parkOk && parkingPoint2.parkOk && parkingPoint3.parkOk)
		{
			// The meter grows per frame, not per second: from 0 it takes 200 frames to fill,
			// whatever the time scale.
			parkImg.fillAmount = parkImg.fillAmount + .005f;
			print ("park");
		}
		else if (parkingPoint.parkOk || parkingPoint1.parkOk || parkingPoint2.parkOk || parkingPoint3.parkOk)
		{
			// Losing any point while at least one still holds empties the meter; with none held,
			// the meter keeps its value.
			parkImg.fillAmount = 0;
		}
		if (PlayerDetection.Over)
		{
			playerRigid.isKinematic = true;
			StartCoroutine ("fail");
			AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
		}
		//the last road level unlocks nothing
		if (check && RoadLevels.levelNo >= 43 && RoadLevels.levelNo <= 62)
		{
			PlayerPrefs.SetInt ("lv" + RoadLevels.levelNo, 1);
		}
	}

	public void pause()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		pasuePanel.SetActive (true);
		myButtons.SetActive (false);
		rccButtons.SetActive (false);
		steeringImg.enabled = false;
		Time.timeScale = .01f;
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void restart()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel (Application.loadedLevel);
	}

	public void resume()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Time.timeScale = 1f;
		pasuePanel.SetActive (false);
		myButtons.SetActive (true);
		rccButtons.SetActive (true);
		steeringImg.enabled = true;
		AdsManager.Instance.HideAdmobBannerAtTopLeft ();
	}

	public void next()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel ("RoadLevelSelection");
	}

	public void home()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel (0);
	}

	public void more()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}

	public void cameras()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		GameObject[] cams = { rccCam, rccCam1, rccCam2, rccCam3 };
		// Steps through the four cameras: from 0, the first press shows rccCam1, and after rccCam3
		// it wraps back to rccCam.
		checkCam = (checkCam + 1) % cams.Length;
		for (int i = 0; i < cams.Length; i++)
		{
			cams[i].SetActive (i == checkCam);
		}
	}

	IEnumerator fail()
	{
		// This wait runs on scaled time: 1.5 seconds at time scale 1, and 150 real seconds if the
		// game is already slowed to 0.01.
		yield return new WaitForSeconds (1.5f);
		failPanel.SetActive (true);
		myButtons.SetActive (false);
		rccButtons.SetActive (false);
		steeringImg.enabled = false;
		Time.timeScale = .01f;
	}
}

/*
 * Runs a level-select screen for levels 22 to 42. Start resets the chosen level, caches the
 * "Click" sound object and twenty scene objects named "23" to "42", and shows a top-left banner.
 * Every frame, Update reads saved PlayerPrefs flags and deactivates object N once the key for
 * level N-1 is 1. A level button records its number in the static levelNo, swaps the Buttons panel
 * for the Loading panel and starts levelLoad, which opens the "Basement" scene five seconds later.
 * Escape or back() returns to "ModeSelection".
 */
using UnityEngine;
using System.Collections;

public class BasementLevels : MonoBehaviour {

	public AudioClip click;
	/// <summary>
	/// Holds the object found by name "Click". Its AudioSource is fetched again on every play
	/// rather than cached, so if no object has that name, every click sound throws.
	/// </summary>
	GameObject ausioSource;

	/// <summary>
	/// Being static, the value set by a level handler outlives the scene replacement done by
	/// Application.LoadLevel. It is the only per-level data carried into "Basement". Start sets it
	/// back to 0 whenever this screen opens.
	/// </summary>
	public static int levelNo=0;

	/// <summary>
	/// Set in the Inspector. Each level handler shows Loading and hides Buttons for the five-second
	/// wait.
	/// </summary>
	public GameObject Loading,Buttons;
	/// <summary>
	/// Each lN is the scene object named N, looked up once in Start. GameObject.Find returns only
	/// active objects, so one that starts inactive stays null, and Update's SetActive call on it
	/// would throw.
	/// </summary>
	GameObject l23,l24,l25,l26,l27,l28,l29,l30,l31,l32,l33,l34,l35,l36,l37,l38,l39,l40,l41,l42;

	void Start () 
	{
		// WaitForSeconds in levelLoad runs on scaled time. A timeScale of 0 left by a paused scene
		// would keep the five-second wait from ever ending.
		Time.timeScale = 1;
		ausioSource = GameObject.Find("Click");
		levelNo =0;

		l23 = GameObject.Find("23");
		l24 = GameObject.Find("24");
		l25 = GameObject.Find("25");
		l26 = GameObject.Find("26");
		l27 = GameObject.Find("27");
		l28 = GameObject.Find("28");
		l29 = GameObject.Find("29");
		l30 = GameObject.Find("30");
		l31 = GameObject.Find("31");
		l32 = GameObject.Find("32");
		l33 = GameObject.Find("33");
		l34 = GameObject.Find("34");
		l35 = GameObject.Find("35");
		l36 = GameObject.Find("36");
		l37 = GameObject.Find("37");
		l38 = GameObject.Find("38");
		l39 = GameObject.Find("39");
		l40 = GameObject.Find("40");
		l41 = GameObject.Find("41");
		l42 = GameObject.Find("42");

		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Leaves at once, with no loading panel or delay, the same as back().
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
			Application.LoadLevel ("ModeSelection");
		}


		// A key that was never saved reads as 0, so objects for unfinished levels stay active. For
		// example, once "lv30" holds 1, object "31" is deactivated. Repeating SetActive(false)
		// every frame changes nothing after the first time, and nothing here reactivates an
		// object.
		if(PlayerPrefs.GetInt("lv22")==1)
		{
			l23.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv23")==1)
		{
			l24.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv24")==1)
		{
			l25.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv25")==1)
		{
			l26.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv26")==1)
		{
			l27.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv27")==1)
		{
			l28.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv28")==1)
		{
			l29.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv29")==1)
		{
			l30.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv30")==1)
		{
			l31.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv31")==1)
		{
			l32.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv32")==1)
		{
			l33.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv33")==1)
		{
			l34.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv34")==1)
		{
			l35.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv35")==1)
		{
			l36.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv36")==1)
		{
			l37.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv37")==1)
		{
			l38.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv38")==1)
		{
			l39.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv39")==1)
		{
			l40.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv40")==1)
		{
			l41.SetActive(false);
		}
		if(PlayerPrefs.GetInt("lv41")==1)
		{
			l42.SetActive(false);
		}
	}
	
	/// <summary>
	/// Every level handler from here to level42 runs the same steps with its own number: click
	/// sound, panel swap, delayed load, record the level number, and log it.
	/// </summary>
	public void level22()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		// The coroutine is started by its string name, so renaming levelLoad fails only at
		// runtime. Hiding Buttons makes a second press, and a second coroutine, unlikely.
		StartCoroutine("levelLoad");
		// Setting levelNo after starting the coroutine works because levelLoad's first step waits
		// five seconds, and the scene loads only after that.
		levelNo = 22;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level23()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 23;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level24()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 24;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level25()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 25;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level26()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 26;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level27()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 27;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level28()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 28;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level29()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 29;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level30()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 30;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level31()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 31;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level32()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 32;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level33()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 33;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level34()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 34;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level35()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 35;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level36()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 36;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level37()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 37;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}
	
	public void level38()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 38;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level39()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 39;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level40()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 40;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	public void level41()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 41;
		print(levelNo);
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();
	}

	/// <summary>
	/// Same as the other handlers except that it makes no banner call after starting the load.
	/// </summary>
	public void level42()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Loading.SetActive(true);
		Buttons.SetActive(false);
		StartCoroutine("levelLoad");
		levelNo = 42;
		print(levelNo);
	}

	/// <summary>
	/// Used by an on-screen back control. It matches the Escape path in Update.
	/// </summary>
	public void back()
	{
		ausioSource.GetComponent<AudioSource>().PlayOneShot (click);
		Application.LoadLevel ("ModeSelection");
	}
	
	/// <summary>
	/// Waits five seconds of scaled time, then loads "Basement" whatever level was picked. The
	/// choice reaches that scene only through levelNo. If this object is destroyed first, the
	/// coroutine stops and no load happens.
	/// </summary>
	IEnumerator levelLoad()
	{
		yield return new WaitForSeconds (5f);
		Application.LoadLevel ("Basement");
	}
	
}

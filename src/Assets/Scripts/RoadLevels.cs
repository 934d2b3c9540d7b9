/*
 * Runs a level-select screen for levels 43 to 63. Start caches the click sound object and twenty
 * scene objects named "44" to "63". Every frame, Update hides object N once the saved PlayerPrefs
 * key for level N-1 equals 1. Each level button plays the click, shows Loading, hides Buttons,
 * starts a coroutine that loads the "Road" scene five seconds later, and stores its number in the
 * static levelNo. Escape or back() goes to "ModeSelection" and hides four ad banners.
 */
using UnityEngine;
using System.Collections;

public class RoadLevels : MonoBehaviour
{
	public AudioClip click;
	/// <summary>
	/// Object found by the name "Click". Every handler fetches its AudioSource on each call, so if
	/// the object or its component is missing, the handler throws before any loading starts.
	/// </summary>
	GameObject ausioSource;
	
	/// <summary>
	/// Static, so it belongs to the class rather than to one instance and keeps its value across
	/// scene loads. Start resets it to 0, and the level handlers set it to a value from 43 to 63.
	/// </summary>
	public static int levelNo = 0;	
	public GameObject Loading;
	public GameObject Buttons;

	/// <summary>
	/// Scene objects cached by name in Start; Update hides each one when the key for the level
	/// before it is set.
	/// </summary>
	GameObject l44;
	GameObject l45;
	GameObject l46;
	GameObject l47;
	GameObject l48;
	GameObject l49;
	GameObject l50;
	GameObject l51;
	GameObject l52;
	GameObject l53;
	GameObject l54;
	GameObject l55;
	GameObject l56;
	GameObject l57;
	GameObject l58;
	GameObject l59;
	GameObject l60;
	GameObject l61;
	GameObject l62;
	GameObject l63;

	void Start () 
	{
		// WaitForSeconds in levelLoad counts scaled time. If a previous scene left timeScale at 0,
		// the five-second wait would never finish, so it is set back to 1 here.
		Time.timeScale=1;
		ausioSource = GameObject.Find ("Click");
		levelNo = 0;
		
		// GameObject.Find only returns active objects. Each object named here must be active when
		// Start runs; otherwise the field stays null and the matching SetActive call in Update
		// throws once its key becomes 1.
		l44= GameObject.Find("44");
		l45= GameObject.Find("45");
		l46= GameObject.Find("46");
		l47= GameObject.Find("47");
		l48= GameObject.Find("48");
		l49= GameObject.Find("49");
		l50= GameObject.Find("50");
		l51= GameObject.Find("51");
		l52= GameObject.Find("52");
		l53= GameObject.Find("53");
		l54= GameObject.Find("54");
		l55= GameObject.Find("55");
		l56= GameObject.Find("56");
		l57= GameObject.Find("57");
		l58= GameObject.Find("58");
		l59= GameObject.Find("59");
		l60= GameObject.Find("60");
		l61= GameObject.Find("61");
		l62= GameObject.Find("62");
		l63= GameObject.Find("63");
		// Only the top-left banner is shown here, but back() hides all four positions.
		AdsManager.Instance.ShowAdmobBannerAtTopLeft ();	
	}

	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			back ();
		}	
		// The keys are offset by one: "lv43" equal to 1 hides l44, and "lv62" hides l63. A key
		// that was never saved reads as 0, so its object stays visible. All these checks run every
		// frame, not just once.
		if (PlayerPrefs.GetInt ("lv43") == 1) {
			l44.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("lv44") == 1) {
			l45.SetActive(false);
		}
		if (PlayerPrefs.GetInt ("lv45") == 1) {
			l46.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv46") == 1) {
			l47.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv47") == 1) {
			l48.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv48") == 1) {
			l49.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv49") == 1) {
			l50.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv50") == 1) {
			l51.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv51") == 1) {
			l52.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv52") == 1) {
			l53.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv53") == 1) {
			l54.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv54") == 1) {
			l55.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv55") == 1) {
			l56.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv56") == 1) {
			l57.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv57") == 1) {
			l58.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv58") == 1) {
			l59.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv59") == 1) {
			l60.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv60") == 1) {
			l61.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv61") == 1) {
			l62.SetActive(false);
		}
		
		if (PlayerPrefs.GetInt ("lv62") == 1) {
			l63.SetActive(false);
		}
	}

	/// <summary>
	/// Starting a coroutine runs its body only as far as the first yield, so levelNo is already 43
	/// long before the scene loads five seconds later. The coroutine is started by its string name,
	/// which also lets StopCoroutine("levelLoad") cancel it.
	/// </summary>
	public void level43()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=43;
		print(levelNo);
	}

	/// <summary>
	/// Same steps as level43; only the stored number differs. For example, level50 leaves levelNo
	/// at 50 when "Road" loads.
	/// </summary>
	public void level44()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=44;
		print(levelNo);
	}

	public void level45()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=45;
		print(levelNo);
	}

	public void level46()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");	
		levelNo=46;
		print(levelNo);
	}

	public void level47()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=47;
		print(levelNo);
	}

	public void level48()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=48;
		print(levelNo);
	}

	public void level49()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=49;
		print(levelNo);
	}

	public void level50()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=50;
		print(levelNo);
	}

	public void level51()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=51;
		print(levelNo);
	}

	public void level52()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=52;
		print(levelNo);
	}

	public void level53()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=53;
		print(levelNo);
	}

	public void level54()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=54;
		print(levelNo);
	}

	public void level55()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=55;
		print(levelNo);
	}

	public void level56()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=56;
		print(levelNo);
	}

	public void level57()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=57;
		print(levelNo);
	}

	public void level58()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=58;
		print(levelNo);
	}

	public void level59()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=59;
		print(levelNo);	
	}

	public void level60()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=60;
		print(levelNo);
	}

	public void level61()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=61;
		print(levelNo);
	}

	public void level62()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=62;
		print(levelNo);
	}

	public void level63()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		this.Loading.SetActive(true);
		Buttons.SetActive (false);
		StartCoroutine("levelLoad");
		levelNo=63;
		print(levelNo);
	}

	/// <summary>
	/// Plays the click and requests the "ModeSelection" scene. The banner hide calls after it still
	/// run within this same call. levelNo is not changed here.
	/// </summary>
	public void back()
	{
		ausioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel("ModeSelection");
		AdsManager.Instance.HideAdmobBannerAtTopLeft ();	
		AdsManager.Instance.HideAdmobBannerAtTopRight ();	
		AdsManager.Instance.HideAdmobBannerAtBottomLeft();	
		AdsManager.Instance.HideAdmobBannerAtBottomRight ();			
	}
	
	/// <summary>
	/// Waits five seconds of scaled time while Loading is shown, then loads the "Road" scene.
	/// </summary>
	IEnumerator levelLoad ()
	{
		yield return new WaitForSeconds (5);
		Application.LoadLevel ("Road");
	}
}

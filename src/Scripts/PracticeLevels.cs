/*
 * Runs a practice-level selection menu. Start looks up the click-sound object and the scene
 * objects named "2" through "21", resets the static levelNo and shows a top-left banner. Every
 * frame, Update hides object N+1 once the PlayerPrefs key "lvN" holds 1, and treats Escape as
 * back. Each levelN handler plays a click, swaps the button panel for the loading panel, stores N
 * in levelNo and starts levelLoad, which switches to the "Practice" scene after five seconds.
 * Because levelNo is static, it keeps its value after that scene change.
 */
using UnityEngine;
using System.Collections;

public class PracticeLevels : MonoBehaviour {

    /// <summary>
    /// Played through the AudioSource on the object found as "Click", once per level button press
    /// and once in back.
    /// </summary>
    public AudioClip click;
    /// <summary>
    /// Activated when a level is chosen and left on through the five-second wait in levelLoad.
    /// </summary>
    public GameObject Loading;
    /// <summary>
    /// Deactivated at the same moment Loading is shown.
    /// </summary>
    public GameObject Buttons;
    /// <summary>
    /// Zero means no level is chosen yet, and Start sets it back to zero. Each levelN handler
    /// stores its own number, from 1 to 21.
    /// </summary>
    public static int levelNo=0;
    /// <summary>
    /// ausioSource holds the object found as "Click". l2 to l21 hold the objects found by the names
    /// "2" to "21". There is no l1.
    /// </summary>
    private GameObject ausioSource, l2, l3, l4, l5, l6, l7, l8, l9, l10, l11, l12, l13, l14, l15, l16, l17, l18, l19, l20, l21;


	// Use this for initialization
	void Start () {
        // WaitForSeconds counts scaled time, so if timeScale were still 0 when this scene opens,
        // levelLoad would never reach its scene load.
        Time.timeScale = 1;
        // GameObject.Find returns only active objects. If "Click" is absent or inactive, this
        // stays null and every GetComponent call on it throws.
        ausioSource = GameObject.Find("Click");
        // Clears any number left in the static field from an earlier visit to this menu.
        levelNo = 0;
        // Each lookup needs its object to be active when Start runs. Otherwise the field is null,
        // and Update throws as soon as the matching "lv" key reads 1.
        l2 = GameObject.Find("2");
        l3 = GameObject.Find("3");
        l4 = GameObject.Find("4");
        l5 = GameObject.Find("5");
        l6 = GameObject.Find("6");
        l7 = GameObject.Find("7");
        l8 = GameObject.Find("8");
        l9 = GameObject.Find("9");
        l10 = GameObject.Find("10");
        l11 = GameObject.Find("11");
        l12 = GameObject.Find("12");
        l13 = GameObject.Find("13");
        l14 = GameObject.Find("14");
        l15 = GameObject.Find("15");
        l16 = GameObject.Find("16");
        l17 = GameObject.Find("17");
        l18 = GameObject.Find("18");
        l19 = GameObject.Find("19");
        l20 = GameObject.Find("20");
        l21 = GameObject.Find("21");
        // Shown on each entry to this menu, before any button is pressed.
        AdsManager.Instance.ShowAdmobBannerAtTopLeft();
    }

    // Update is called once per frame
    void Update()
    {
        // Unity also reports the Android back button as KeyCode.Escape, so that button leads to
        // back too.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            back();
        }

        // Key "lvN" equal to 1 hides the object for level N+1, so lv1 == 1 hides "2". A key that
        // was never set reads as 0, so on a fresh install nothing is hidden. The checks repeat
        // every frame, and nothing here makes a hidden object active again.
        if (PlayerPrefs.GetInt("lv1") == 1)
        {
            l2.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv2") == 1)
        {
            l3.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv3") == 1)
        {
            l4.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv4") == 1)
        {
            l5.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv5") == 1)
        {
            l6.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv6") == 1)
        {
            l7.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv7") == 1)
        {
            l8.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv8") == 1)
        {
            l9.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv9") == 1)
        {
            l10.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv10") == 1)
        {
            l11.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv11") == 1)
        {
            l12.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv12") == 1)
        {
            l13.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv13") == 1)
        {
            l14.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv14") == 1)
        {
            l15.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv15") == 1)
        {
            l16.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv16") == 1)
        {
            l17.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv17") == 1)
        {
            l18.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv18") == 1)
        {
            l19.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv19") == 1)
        {
            l20.SetActive(false);
        }
        if (PlayerPrefs.GetInt("lv20") == 1)
        {
            // The chain ends at lv20, which hides "21". No "lv21" key is read.
            l21.SetActive(false);
        }
    }

    /// <summary>
    /// Pressed for level 1. StartCoroutine finds levelLoad by its string name, so renaming that
    /// method stops the scene change without a compile error. The coroutine's first step is a
    /// yield, so levelNo is already set before any loading can happen.
    /// </summary>
    public void level1()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 1;
        print(levelNo);
        // The banner is shown again only when "Removeads" is 0, which is also what an unset key
        // returns.
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same steps as level1, with 2 stored in levelNo.
    /// </summary>
    public void level2()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 2;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same steps as level1, with 3 stored in levelNo.
    /// </summary>
    public void level3()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 3;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 4.
    /// </summary>
    public void level4()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 4;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 5.
    /// </summary>
    public void level5()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 5;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 6.
    /// </summary>
    public void level6()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 6;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 7.
    /// </summary>
    public void level7()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 7;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 8.
    /// </summary>
    public void level8()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 8;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 9.
    /// </summary>
    public void level9()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 9;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 10.
    /// </summary>
    public void level10()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 10;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 11.
    /// </summary>
    public void level11()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 11;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 12.
    /// </summary>
    public void level12()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 12;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 13.
    /// </summary>
    public void level13()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 13;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 14.
    /// </summary>
    public void level14()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 14;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 15.
    /// </summary>
    public void level15()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 15;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 16.
    /// </summary>
    public void level16()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 16;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 17.
    /// </summary>
    public void level17()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 17;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 18.
    /// </summary>
    public void level18()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 18;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 19.
    /// </summary>
    public void level19()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 19;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 20.
    /// </summary>
    public void level20()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 20;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }

    /// <summary>
    /// Same as level1, with the number 21, the highest value levelNo receives here.
    /// </summary>
    public void level21()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        Buttons.SetActive(false);
        StartCoroutine("levelLoad");
        levelNo = 21;
        print(levelNo);
        if (PlayerPrefs.GetInt("Removeads")==0)
        {
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
    }
    /// <summary>
    /// Called by Update on Escape and usable as a button handler. Update keeps polling during the
    /// loading wait, so Escape can still fire then. Leaving this scene destroys this object, which
    /// stops a pending levelLoad, so "Practice" never loads.
    /// </summary>
    public void back()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // Application.LoadLevel switches scenes only after the current frame, so the four hide
        // calls below still run.
        Application.LoadLevel("ModeSelection");
        // All four banner positions are hidden, not only the top-left one this menu shows.
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
        AdsManager.Instance.HideAdmobBannerAtTopRight();
        AdsManager.Instance.HideAdmobBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobBannerAtBottomRight();
    }

    /// <summary>
    /// Started by name from every levelN handler. Each press starts its own copy, and each copy
    /// waits separately.
    /// </summary>
    IEnumerator levelLoad()
    {
        // Five seconds of scaled time, which is why Start forces timeScale to 1.
        yield return new WaitForSeconds(5);
        // The scene is loaded by name, so "Practice" must be in the build's scene list. The static
        // levelNo still holds the chosen number after the switch.
        Application.LoadLevel("Practice");

    }
}

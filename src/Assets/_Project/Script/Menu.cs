/*
 * Runs the main menu: play, shop, exit confirmation, and links to the privacy policy, the
 * developer page and the rating page. Start resets the car index shared with CarSelection and
 * finds the "Click" audio object, which every button handler except Policy uses. The exit flow
 * swaps the button group for the exit panel, and no() swaps them back.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
    public GameObject buttons, exitPanel;
    public AudioClip click;
    GameObject ausioSource;

    void Start() {
        // Makes CarSelection start on its first car whenever the menu has been visited.
        CarSelection.Counter = 0;
        ausioSource = GameObject.Find("Click");
        Time.timeScale = 1;
        AdsManager.Instance.HideAdmobBannerAtBottomLeft();
    }
    void Update() {
        // The back key opens the exit confirmation instead of leaving right away.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
            exitPanel.SetActive(true);
            buttons.SetActive(false);
            AdsManager.Instance.HideAdmobBannerAtTopLeft();
        }
    }
    public void exited() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        exitPanel.SetActive(true);
        buttons.SetActive(false);
    }
    public void yes() {
        // Application.Quit has no effect when running in the editor.
        Application.Quit();
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
    }
    public void no() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        buttons.SetActive(true);
        exitPanel.SetActive(false);
    }
    public void play() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("ModeSelection");
    }
    public void Policy() {
        string url_Link = "http://studio.example/2018/09/privacy-policy-guidelines.html";
        Application.OpenURL(url_Link);
    }
    public void more() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
    }
    public void rate() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.car.parking");
    }
    public void shop() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Shop");
    }
}

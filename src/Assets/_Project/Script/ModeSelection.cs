/*
 * Lets the player pick road, basement or practice parking, each of which loads its own
 * level-selection scene, or return to Menu with the back key or the back button. Start finds the
 * "Click" object, whose AudioSource plays every button sound.
 */
using UnityEngine;

public class ModeSelection : MonoBehaviour {
    public AudioClip click;
    GameObject ausioSource;

    void Start() {
        Time.timeScale = 1;
        ausioSource = GameObject.Find("Click");
    }
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape)) {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
            Application.LoadLevel("Menu");
        }
    }
    public void roadParking() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("RoadLevelSelection");
    }
    public void basementParking() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("BasementLevelSelection");
    }
    public void practiceParking() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("PraticeLevelSelection");
    }
    /// <summary>
    /// Leaving through this button also hides the banners at all four corners; the back-key path in
    /// Update does not.
    /// </summary>
    public void back() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Menu");
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
        AdsManager.Instance.HideAdmobBannerAtTopRight();
        AdsManager.Instance.HideAdmobBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobBannerAtBottomRight();
    }
}

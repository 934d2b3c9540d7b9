/*
 * Lets the player browse seven cars, buy locked ones with coins saved in PlayerPrefs under
 * "TotalScore", and earn coins from rewarded video ads. The car buttons only set the static
 * Counter (0 to 6); Update then redraws every frame from Counter and the "car2" to "car7" flags,
 * showing one details object and one popup object and choosing between the unlocked/next buttons
 * and the locked/buy buttons. btn_buy deducts the price and writes the car flag, so the next
 * Update frame already shows that car as unlocked. The car at Counter 0 has no flag and is always
 * treated as owned.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour {
    [Space(5)]
    [Header("Cars Details")]
    [SerializeField] public GameObject car1Details;
    public GameObject car2Details;
    public GameObject car3Details;
    public GameObject car4Details;
    public GameObject car5Details;
    public GameObject car6Details;
    public GameObject car7Details;

    [Space(5)]
    [Header("Buttons")]
    [SerializeField] public GameObject locked;
    public GameObject unlockd;
    public GameObject buy;
    public GameObject btnNext;

    [Space(5)]
    [Header("Cars Details")]
    [SerializeField] public GameObject audipop;
    public GameObject mazadapop;
    public GameObject ferrari70pop;
    public GameObject ferraripop;
    public GameObject minicoperpop;
    public GameObject lamboroginipop;
    public GameObject bhughatipop;

    [Space(5)]
    [Header("Panels")]
    [SerializeField] public GameObject interNotAvailable;
    public GameObject pleaseSeeCompleteAdd;
    public GameObject errorToloadAdd;
    public GameObject unAableToPurchase;
    public GameObject purchasesccessfully;
    public GameObject purchasesPanel;

    [Space(5)]
    [Header("Others")]
    [SerializeField] public Text TotalCoins;
    public AudioClip click;
    /// <summary>
    /// Index of the car on display, 0 to 6. It is static, so it outlives scene loads, which is why
    /// both Start here and Menu.Start reset it to 0.
    /// </summary>
    public static int Counter;
    /// <summary>
    /// Set to true only by next(), just before the mode-selection scene loads; Start clears it
    /// again whenever this scene opens.
    /// </summary>
    public static bool carNext = false;
    /// <summary>
    /// Found by name in Start, and most handlers call GetComponent&lt;AudioSource&gt;() on it, so
    /// the scene needs an object named "Click" that has an AudioSource.
    /// </summary>
    GameObject ausioSource;
    /// <summary>
    /// Total mirrors the saved coin count for the label; seeAdd holds the running value while the
    /// ad reward is added.
    /// </summary>
    int Total, seeAdd;

    void Start() {
        // Hides the banner at all four corners when this scene opens.
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
        AdsManager.Instance.HideAdmobBannerAtTopRight();
        AdsManager.Instance.HideAdmobBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobBannerAtBottomRight();

        // showPurchaseSuccess waits with WaitForSeconds, which runs on scaled time, so a timeScale
        // of 0 left by an earlier scene would keep the success popup open.
        Time.timeScale = 1;
        // Both statics survive scene loads, so they are reset here to start on the first car.
        Counter = 0;
        carNext = false;
        ausioSource = GameObject.Find("Click");
        // Counter was just set to 0, so this branch runs and the first frame already shows the
        // first car before Update repeats the same work.
        if (Counter == 0) {
            car1Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            car6Details.SetActive(false);
            car7Details.SetActive(false);

            audipop.SetActive(true);
            mazadapop.SetActive(false);
            ferrari70pop.SetActive(false);
            ferraripop.SetActive(false);
            minicoperpop.SetActive(false);
            lamboroginipop.SetActive(false);
            bhughatipop.SetActive(false);

            unlockd.SetActive(true);
            locked.SetActive(false);
            buy.SetActive(false);
            btnNext.SetActive(true);
        }
    }
    void Update() {
        // PlayerPrefs.GetInt returns 0 for a key that was never written, so a new player sees 0
        // coins. Reading every frame picks up changes made by btn_buy and the ad reward.
        Total = PlayerPrefs.GetInt("TotalScore");
        print(Total);
        TotalCoins.text = Total.ToString();

        // The back key plays the click and returns to the Menu scene.
        if (Input.GetKeyDown(KeyCode.Escape)) {
            ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
            Application.LoadLevel("Menu");
        }

        // Each Counter branch shows its own details and popup objects and hides the other six of
        // each, so the branches do not depend on each other's order.
        if (Counter == 0) {
            car1Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            car6Details.SetActive(false);
            car7Details.SetActive(false);

            audipop.SetActive(true);
            mazadapop.SetActive(false);
            ferrari70pop.SetActive(false);
            ferraripop.SetActive(false);
            minicoperpop.SetActive(false);
            lamboroginipop.SetActive(false);
            bhughatipop.SetActive(false);

            // The first car needs no purchase, so it always shows as unlocked with the next
            // button.
            unlockd.SetActive(true);
            locked.SetActive(false);
            buy.SetActive(false);
            btnNext.SetActive(true);
        }
        if (Counter == 1) {
            car2Details.SetActive(true);
            car1Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            car6Details.SetActive(false);
            car7Details.SetActive(false);

            audipop.SetActive(false);
            mazadapop.SetActive(true);
            ferrari70pop.SetActive(false);
            ferraripop.SetActive(false);
            minicoperpop.SetActive(false);
            lamboroginipop.SetActive(false);
            bhughatipop.SetActive(false);
            // A car counts as owned only when its flag is exactly 1. A missing key reads as 0,
            // which shows the locked icon and buy button and hides next, so the player cannot go
            // on with a car they do not own.
            if (PlayerPrefs.GetInt("car2") == 1) {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            } else {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (Counter == 2) {
            car3Details.SetActive(true);
            car2Details.SetActive(false);
            car1Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            car6Details.SetActive(false);
            car7Details.SetActive(false);

            audipop.SetActive(false);
            mazadapop.SetActive(false);
            ferrari70pop.SetActive(true);
            ferraripop.SetActive(false);
            minicoperpop.SetActive(false);
            lamboroginipop.SetActive(false);
            bhughatipop.SetActive(false);

            if (PlayerPrefs.GetInt("car3") == 1) {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            } else {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (Counter == 3) {
            car4Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car1Details.SetActive(false);
            car5Details.SetActive(false);
            car6Details.SetActive(false);
            car7Details.SetActive(false);

            audipop.SetActive(false);
            mazadapop.SetActive(false);
            ferrari70pop.SetActive(false);
            ferraripop.SetActive(true);
            minicoperpop.SetActive(false);
            lamboroginipop.SetActive(false);
            bhughatipop.SetActive(false);
            if (PlayerPrefs.GetInt("car4") == 1) {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            } else {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (Counter == 4) {
            car5Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car1Details.SetActive(false);
            car4Details.SetActive(false);
            car6Details.SetActive(false);
            car7Details.SetActive(false);

            audipop.SetActive(false);
            mazadapop.SetActive(false);
            ferrari70pop.SetActive(false);
            ferraripop.SetActive(false);
            minicoperpop.SetActive(true);
            lamboroginipop.SetActive(false);
            bhughatipop.SetActive(false);
            if (PlayerPrefs.GetInt("car5") == 1) {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            } else {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (Counter == 5) {
            car6Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            car1Details.SetActive(false);
            car7Details.SetActive(false);

            audipop.SetActive(false);
            mazadapop.SetActive(false);
            ferrari70pop.SetActive(false);
            ferraripop.SetActive(false);
            minicoperpop.SetActive(false);
            lamboroginipop.SetActive(true);
            bhughatipop.SetActive(false);
            if (PlayerPrefs.GetInt("car6") == 1) {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            } else {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
        if (Counter == 6) {
            car7Details.SetActive(true);
            car2Details.SetActive(false);
            car3Details.SetActive(false);
            car4Details.SetActive(false);
            car5Details.SetActive(false);
            car6Details.SetActive(false);
            car1Details.SetActive(false);

            audipop.SetActive(false);
            mazadapop.SetActive(false);
            ferrari70pop.SetActive(false);
            ferraripop.SetActive(false);
            minicoperpop.SetActive(false);
            lamboroginipop.SetActive(false);
            bhughatipop.SetActive(true);
            if (PlayerPrefs.GetInt("car7") == 1) {
                unlockd.SetActive(true);
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
            } else {
                unlockd.SetActive(false);
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
            }
        }
    }
    /// <summary>
    /// Charges for the car on display if it is not yet owned: car2 costs 8000, car3 10000, car4
    /// 12000, car5 15000, car6 17000 and car7 20000. With 9000 coins at Counter 1 the check passes,
    /// 1000 coins are saved back and "car2" becomes 1. With 7000 coins nothing is written and the
    /// unable-to-purchase popup opens. At Counter 0, or for a car already owned, no branch matches
    /// and only the click plays.
    /// </summary>
    public void btn_buy() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (Counter == 1 && PlayerPrefs.GetInt("car2") != 1) {
            int a = PlayerPrefs.GetInt("TotalScore");
            // The check uses >=, so having exactly the price is enough, and the saved balance
            // never goes below zero here.
            if (PlayerPrefs.GetInt("TotalScore") >= 8000) {
                a = a - 8000;
                PlayerPrefs.SetInt("TotalScore", a);
                PlayerPrefs.SetInt("car2", 1);
                // The coroutine is started by its method name, so renaming showPurchaseSuccess
                // without changing this string stops the popup from appearing.
                StartCoroutine("showPurchaseSuccess");

            } else {
                unAableToPurchase.SetActive(true);
            }
        }
        if (Counter == 2 && PlayerPrefs.GetInt("car3") != 1) {
            int a = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 10000) {
                a = a - 10000;
                PlayerPrefs.SetInt("TotalScore", a);
                PlayerPrefs.SetInt("car3", 1);
                StartCoroutine("showPurchaseSuccess");

            } else {
                unAableToPurchase.SetActive(true);
            }
        }
        if (Counter == 3 && PlayerPrefs.GetInt("car4") != 1) {
            int a = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 12000) {
                a = a - 12000;
                PlayerPrefs.SetInt("TotalScore", a);
                PlayerPrefs.SetInt("car4", 1);
                StartCoroutine("showPurchaseSuccess");

            } else {
                unAableToPurchase.SetActive(true);
            }
        }
        if (Counter == 4 && PlayerPrefs.GetInt("car5") != 1) {
            int a = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 15000) {
                a = a - 15000;
                PlayerPrefs.SetInt("TotalScore", a);
                PlayerPrefs.SetInt("car5", 1);
                StartCoroutine("showPurchaseSuccess");

            } else {
                unAableToPurchase.SetActive(true);
            }
        }
        if (Counter == 5 && PlayerPrefs.GetInt("car6") != 1) {
            int a = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 17000) {
                a = a - 17000;
                PlayerPrefs.SetInt("TotalScore", a);
                PlayerPrefs.SetInt("car6", 1);
                StartCoroutine("showPurchaseSuccess");

            } else {
                unAableToPurchase.SetActive(true);
            }
        }

        if (Counter == 6 && PlayerPrefs.GetInt("car7") != 1) {
            int a = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 20000) {
                a = a - 20000;
                PlayerPrefs.SetInt("TotalScore", a);
                PlayerPrefs.SetInt("car7", 1);
                StartCoroutine("showPurchaseSuccess");

            } else {
                unAableToPurchase.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Shows the success popup for two seconds of scaled time, then hides it along with the buy
    /// button. Update also sets the buy button from the saved flag on every frame.
    /// </summary>
    IEnumerator showPurchaseSuccess() {
        purchasesccessfully.SetActive(true);
        yield return new WaitForSeconds(2);
        buy.SetActive(false);
        purchasesccessfully.SetActive(false);
    }
    public void back() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("Menu");
    }
    /// <summary>
    /// Closes every feedback popup and the coin purchase panel at once, so one close button can
    /// serve all of them.
    /// </summary>
    public void backToPop() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        interNotAvailable.SetActive(false);
        unAableToPurchase.SetActive(false);
        errorToloadAdd.SetActive(false);
        purchasesccessfully.SetActive(false);
        pleaseSeeCompleteAdd.SetActive(false);
        purchasesPanel.SetActive(false);
    }
    /// <summary>
    /// The static flag is set before the load, so it is already true when the next scene starts.
    /// </summary>
    public void next() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        carNext = true;
        Application.LoadLevel("ModeSelection");
    }
    /// <summary>
    /// Each of the seven car buttons only plays the click and sets Counter; the next Update frame
    /// swaps the visible objects and buttons.
    /// </summary>
    public void audi() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 0;
    }
    public void mazda() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 1;
    }
    public void ferrari70() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 2;
    }
    public void ferrari() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 3;
    }
    public void minicoper() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 4;
    }
    public void lamrogini() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 5;
    }
    public void bhughati() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Counter = 6;
    }
    /// <summary>
    /// Opens the coin purchase panel, which backToPop closes.
    /// </summary>
    public void buyCoins() {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        purchasesPanel.SetActive(true);
    }
    /// <summary>
    /// Shows the "rewardedVideo" placement only when the device reports a network and the placement
    /// is ready. Otherwise it opens the no-internet popup or the ad-error popup. The result arrives
    /// later through HandleShowResult.
    /// </summary>
    public void RewardedAd() {
        if (Application.internetReachability == NetworkReachability.NotReachable) {
            interNotAvailable.SetActive(true);
        } else {
            if (Advertisement.IsReady("rewardedVideo")) {
                var options = new ShowOptions { resultCallback = HandleShowResult };
                Advertisement.Show("rewardedVideo", options);
            } else {
                errorToloadAdd.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Only a finished ad pays: 500 coins are added to the saved total, so 1200 becomes 1700, and
    /// Update shows the new total on its next frame. A skipped ad opens the please-watch popup and
    /// a failed one opens the ad-error popup, and neither adds coins.
    /// </summary>
    void HandleShowResult(ShowResult result) {
        switch (result) {
            case ShowResult.Finished:
                seeAdd = PlayerPrefs.GetInt("TotalScore");
                seeAdd = seeAdd + 500;
                PlayerPrefs.SetInt("TotalScore", seeAdd);
                break;
            case ShowResult.Skipped:
                pleaseSeeCompleteAdd.SetActive(true);
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                errorToloadAdd.SetActive(true);
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }
}

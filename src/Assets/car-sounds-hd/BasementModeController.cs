/*
 * Runs one parking level of the basement mode. On awake it enables the car chosen by
 * CarSelection.Counter; on start it puts the object tagged Player at a fixed spawn pose for
 * BasementLevels.levelNo, enables that level's root object and sets a skybox. Each frame, Update
 * grows the parkImg fill while all four parking point flags are set and clears it when only some
 * are. A full fill shows the complete panel, adds 1000 coins once to the saved TotalScore and
 * stores the level's unlock key; a set PlayerDetection.Over flag instead freezes the car and shows
 * the fail panel after a delay. Public methods serve UI buttons for pause, resume, reload, leaving
 * the scene and cycling four cameras.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.UI;
using UnityStandardAssets.Vehicles.Car;

public class BasementModeController : MonoBehaviour
{
    public GameObject completepanel;
    public GameObject pasuePanel;
    public GameObject failPanel;
    /// <summary>
    /// Two control groups that are hidden together whenever a panel covers play and shown again by
    /// resume.
    /// </summary>
    public GameObject rccButtons;
    public GameObject myButtons;
    /// <summary>
    /// Four cameras. cameras() keeps one of them active, starting from rccCam when checkCam is 0.
    /// </summary>
    public GameObject rccCam;
    public GameObject rccCam1;
    public GameObject rccCam2;
    public GameObject rccCam3;
    /// <summary>
    /// The steering image is disabled along with the button groups, so the panels are the only
    /// controls left.
    /// </summary>
    public Image steeringImg;

    /// <summary>
    /// Level root objects. Start enables the one that matches BasementLevels.levelNo and leaves the
    /// others in their scene state.
    /// </summary>
    public GameObject lv22;
    public GameObject lv23;
    public GameObject lv24;
    public GameObject lv25;
    public GameObject lv26;
    public GameObject lv27;
    public GameObject lv28;
    public GameObject lv29;
    public GameObject lv30;
    public GameObject lv31;
    public GameObject lv32;
    public GameObject lv33;
    public GameObject lv34;
    public GameObject lv35;
    public GameObject lv36;
    public GameObject lv37;
    public GameObject lv38;
    public GameObject lv39;
    public GameObject lv40;
    public GameObject lv41;
    public GameObject lv42;


    /// <summary>
    /// Reassigned in Awake from the Player tag; Start moves this object to the level's spawn pose.
    /// </summary>
    public GameObject playerTag;

    /// <summary>
    /// Selectable cars. When no branch in Awake matches, they keep the activation state set in the
    /// scene.
    /// </summary>
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    public GameObject car5;
    public GameObject car6;
    public GameObject car7;

    /// <summary>
    /// Five skyboxes used in rotation as skybox number (level minus 22) mod 5 plus 1. For example,
    /// level 38 gives 16 mod 5 = 1, so it uses skybox2, and level 42 wraps back to skybox1.
    /// </summary>
    public Material skybox1;
    public Material skybox2;
    public Material skybox3;
    public Material skybox4;
    public Material skybox5;

    /// <summary>
    /// Parking progress bar. Its fillAmount is both what the player sees and the win condition
    /// tested at the top of Update.
    /// </summary>
    public Image parkImg;
    /// <summary>
    /// Index from 0 to 3 of the active camera in the cycle that cameras() runs.
    /// </summary>
    int checkCam;
    Rigidbody playerRigid;
    /// <summary>
    /// Set once the level is complete. While it is true, Update rewrites the level's unlock key on
    /// every frame.
    /// </summary>
    bool check;
    bool adBool = true;
    public AudioClip click;
    /// <summary>
    /// Found by name in Start. Every button handler plays the click through this object's
    /// AudioSource.
    /// </summary>
    GameObject ausioSource;

    [Space(3)]
    [Header("Scror")]
    int totalRewardCoins;
    public Text LevelScore;
    /// <summary>
    /// Running coin total, loaded from the TotalScore key in Start and written back with the award.
    /// </summary>
    int prefabScorer;
    /// <summary>
    /// Keeps the award to a single grant per scene load, even though the completed branch in Update
    /// runs on every frame.
    /// </summary>
    bool scroerBool = true;

    /// <summary>
    /// Enables the car at index CarSelection.Counter, but only if the matching carN key is 1. Index
    /// 0 needs no key, so car1 is the default. For example, Counter 3 with car4 saved as 1 enables
    /// car4 and disables the other six; with car4 at 0 no branch runs.
    /// </summary>
    private void Awake()
    {

        if (CarSelection.Counter == 0)
        {
            car1.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
        }
        if (CarSelection.Counter == 1 && PlayerPrefs.GetInt("car2") == 1)
        {
            car2.SetActive(true);
            car1.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
        }
        if (CarSelection.Counter == 2 && PlayerPrefs.GetInt("car3") == 1)
        {
            car3.SetActive(true);
            car2.SetActive(false);
            car1.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
        }
        if (CarSelection.Counter == 3 && PlayerPrefs.GetInt("car4") == 1)
        {
            car4.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car1.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
        }
        if (CarSelection.Counter == 4 && PlayerPrefs.GetInt("car5") == 1)
        {
            car5.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car1.SetActive(false);
            car6.SetActive(false);
            car7.SetActive(false);
        }
        if (CarSelection.Counter == 5 && PlayerPrefs.GetInt("car6") == 1)
        {
            car6.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car1.SetActive(false);
            car7.SetActive(false);
        }
        if (CarSelection.Counter == 6 && PlayerPrefs.GetInt("car7") == 1)
        {
            car7.SetActive(true);
            car2.SetActive(false);
            car3.SetActive(false);
            car4.SetActive(false);
            car5.SetActive(false);
            car6.SetActive(false);
            car1.SetActive(false);
        }
        // FindWithTag returns only active objects, so this lookup must come after the car
        // activation above.
        playerTag = GameObject.FindWithTag("Player");
    }
    void Start()
    {
        // Hides banners at all four positions so play starts without one. The complete, fail and
        // pause paths show one again.
        AdsManager.Instance.HideAdmobBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobBannerAtBottomRight();
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
        AdsManager.Instance.HideAdmobBannerAtTopRight();
        // Time.timeScale survives scene loads, and the pause, fail and complete paths leave it at
        // 0.01, so it is reset to normal speed here.
        Time.timeScale = 1;
        checkCam = 0;
        check = false;
        adBool = true;

        // Update needs this Rigidbody to freeze the car when the level fails.
        playerRigid = GameObject.FindWithTag("Player").GetComponent<Rigidbody>();
        ausioSource = GameObject.Find("Click");
        // Starts from the saved total; PlayerPrefs.GetInt returns 0 when the key is missing.
        prefabScorer = PlayerPrefs.GetInt("TotalScore");
       

        // Each level sets position, yaw and skybox. Pitch and roll are copied from this
        // controller's own rotation, not the player's, and only the y angle is replaced. Levels 22
        // to 32, 40 and 41 spawn near z 4200 to 4280, while 33 to 39 and 42 use a second area near
        // x 2500. A level number outside 22 to 42 leaves the player at its scene pose with no
        // level object enabled.
        if (BasementLevels.levelNo == 22)
        {
            playerTag.transform.position = new Vector3(55.51f, 547.67f, 4242.37f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv22.SetActive(true);
            RenderSettings.skybox = skybox1;
        }
        if (BasementLevels.levelNo == 23)
        {
            playerTag.transform.position = new Vector3(34.50f, 547.67f, 4247.16f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv23.SetActive(true);
            RenderSettings.skybox = skybox2;
        }
        if (BasementLevels.levelNo == 24)
        {
            playerTag.transform.position = new Vector3(20.93f, 547.96f, 4277.6f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            // A yaw of -90 turns the car's forward axis from positive z to negative x.
            tempRotation.y = -90;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv24.SetActive(true);
            RenderSettings.skybox = skybox3;
        }
        if (BasementLevels.levelNo == 25)
        {
            playerTag.transform.position = new Vector3(34.07f, 547.80f, 4265.01f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv25.SetActive(true);
            RenderSettings.skybox = skybox4;
        }
        if (BasementLevels.levelNo == 26)
        {
            // Uses the same spawn pose as level 25 but enables a different level object and
            // skybox.
            playerTag.transform.position = new Vector3(34.07f, 547.80f, 4265.01f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv26.SetActive(true);
            RenderSettings.skybox = skybox5;
        }
        if (BasementLevels.levelNo == 27)
        {
            playerTag.transform.position = new Vector3(34.87f, 547.80f, 4256.15f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv27.SetActive(true);
            RenderSettings.skybox = skybox1;
        }
        if (BasementLevels.levelNo == 28)
        {
            playerTag.transform.position = new Vector3(35.64f, 547.80f, 4229.56f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv28.SetActive(true);
            RenderSettings.skybox = skybox2;
        }
        if (BasementLevels.levelNo == 29)
        {
            playerTag.transform.position = new Vector3(23.47f, 547.51f, 4242.63f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv29.SetActive(true);
            RenderSettings.skybox = skybox3;
        }
        if (BasementLevels.levelNo == 30)
        {
            playerTag.transform.position = new Vector3(-4.24f, 547.51f, 4251.92f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv30.SetActive(true);
            RenderSettings.skybox = skybox4;
        }
        if (BasementLevels.levelNo == 31)
        {
            playerTag.transform.position = new Vector3(56.39f, 547.77f, 4242.66f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv31.SetActive(true);
            RenderSettings.skybox = skybox5;
        }
        if (BasementLevels.levelNo == 32)
        {
            playerTag.transform.position = new Vector3(2.54f, 547.53f, 4210.75f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv32.SetActive(true);
            RenderSettings.skybox = skybox1;
        }
        if (BasementLevels.levelNo == 33)
        {
            playerTag.transform.position = new Vector3(2484.72f, 840.15f, 1821.38f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv33.SetActive(true);
            RenderSettings.skybox = skybox2;
        }
        if (BasementLevels.levelNo == 34)
        {
            playerTag.transform.position = new Vector3(2599.56f, 840.23f, 1769.01f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv34.SetActive(true);
            RenderSettings.skybox = skybox3;
        }
        if (BasementLevels.levelNo == 35)
        {
            playerTag.transform.position = new Vector3(2540.372f, 841.95f, 1800.09f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv35.SetActive(true);
            RenderSettings.skybox = skybox4;
        }
        if (BasementLevels.levelNo == 36)
        {
            playerTag.transform.position = new Vector3(2464.99f, 839.81f, 1719.50f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv36.SetActive(true);
            RenderSettings.skybox = skybox5;
        }
        if (BasementLevels.levelNo == 37)
        {
            playerTag.transform.position = new Vector3(2471.28f, 846.3f, 1793.58f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = -90;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv37.SetActive(true);
            RenderSettings.skybox = skybox1;
        }
        if (BasementLevels.levelNo == 38)
        {
            playerTag.transform.position = new Vector3(2544.45f, 840.09f, 1725.89f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv38.SetActive(true);
            RenderSettings.skybox = skybox2;
        }
        if (BasementLevels.levelNo == 39)
        {
            playerTag.transform.position = new Vector3(2540.70f, 841.9f, 1799.78f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv39.SetActive(true);
            RenderSettings.skybox = skybox3;
        }
        if (BasementLevels.levelNo == 40)
        {
            playerTag.transform.position = new Vector3(55.66f, 547.76f, 4244.62f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv40.SetActive(true);
            RenderSettings.skybox = skybox4;
        }
        if (BasementLevels.levelNo == 41)
        {
            playerTag.transform.position = new Vector3(-3.75f, 547.76f, 4253.74f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv41.SetActive(true);
            RenderSettings.skybox = skybox5;
        }
        if (BasementLevels.levelNo == 42)
        {
            playerTag.transform.position = new Vector3(2484.53f, 840.21f, 1820.59f);
            Vector3 tempRotation = transform.rotation.eulerAngles;
            tempRotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler(tempRotation);
            lv42.SetActive(true);
            RenderSettings.skybox = skybox1;
        }
        



    }


    /// <summary>
    /// Update is checked every frame, and it keeps running after the game is slowed to 0.01 speed.
    /// This means the blocks below also run on later frames once they are triggered.
    /// </summary>
    void Update()
    {

        // The completion branch. A fill of 1 or more stays reached, so this block repeats on every
        // frame and relies on scroerBool for the one-time award.
        if (parkImg.fillAmount >= 1)
        {
            completepanel.SetActive(true);
            myButtons.SetActive(false);
            rccButtons.SetActive(false);
            steeringImg.enabled = false;
            check = true;

            AdsManager.Instance.ShowAdmobBannerAtBottomLeft();

            if (scroerBool)
            {
                totalRewardCoins = 1000;
                LevelScore.text = "" + totalRewardCoins.ToString();
                prefabScorer = prefabScorer + totalRewardCoins;
                PlayerPrefs.SetInt("TotalScore", prefabScorer);
                scroerBool = false;
            }


            // Slows the game instead of stopping it, so Update and the UI keep responding.
            Time.timeScale = .01f;
        }
        // All four parking flags must hold at once for progress to grow. At 0.005 per frame, a
        // full bar takes 200 frames, so the fill time depends on frame rate rather than on
        // seconds.
        if (parkingPoint.parkOk == true && parkingPoint1.parkOk == true && parkingPoint2.parkOk == true && parkingPoint3.parkOk == true)
        {
            parkImg.fillAmount = parkImg.fillAmount + .005f;
            print("park");
        }
        else if (parkingPoint.parkOk == true || parkingPoint1.parkOk == true || parkingPoint2.parkOk == true || parkingPoint3.parkOk == true)
        {
            // A partial park resets progress to zero. When no flag is set, this condition is false
            // and the fill stays as it was.
            parkImg.fillAmount = 0;
        }
        // Making the Rigidbody kinematic stops the car from moving. The fail panel is shown later
        // by the coroutine, after its delay.
        if (PlayerDetection.Over)
        {
            playerRigid.isKinematic = true;
            StartCoroutine("fail");
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
        // The unlock key is "lv" plus the level number; for example, level 30 writes lv30 = 1.
        // Levels 22 to 41 have a branch here, and level 42 writes no key.
        if (check)
        {
            if (BasementLevels.levelNo == 22)
            {
                PlayerPrefs.SetInt("lv22", 1);
            }
            if (BasementLevels.levelNo == 23)
            {
                PlayerPrefs.SetInt("lv23", 1);
            }
            if (BasementLevels.levelNo == 24)
            {
                PlayerPrefs.SetInt("lv24", 1);
            }
            if (BasementLevels.levelNo == 25)
            {
                PlayerPrefs.SetInt("lv25", 1);
            }
            if (BasementLevels.levelNo == 26)
            {
                PlayerPrefs.SetInt("lv26", 1);
            }
            if (BasementLevels.levelNo == 27)
            {
                PlayerPrefs.SetInt("lv27", 1);
            }
            if (BasementLevels.levelNo == 28)
            {
                PlayerPrefs.SetInt("lv28", 1);
            }
            if (BasementLevels.levelNo == 29)
            {
                PlayerPrefs.SetInt("lv29", 1);
            }
            if (BasementLevels.levelNo == 30)
            {
                PlayerPrefs.SetInt("lv30", 1);
            }
            if (BasementLevels.levelNo == 31)
            {
                PlayerPrefs.SetInt("lv31", 1);
            }
            if (BasementLevels.levelNo == 32)
            {
                PlayerPrefs.SetInt("lv32", 1);
            }
            if (BasementLevels.levelNo == 33)
            {
                PlayerPrefs.SetInt("lv33", 1);
            }
            if (BasementLevels.levelNo == 34)
            {
                PlayerPrefs.SetInt("lv34", 1);
            }
            if (BasementLevels.levelNo == 35)
            {
                PlayerPrefs.SetInt("lv35", 1);
            }
            if (BasementLevels.levelNo == 36)
            {
                PlayerPrefs.SetInt("lv36", 1);
            }
            if (BasementLevels.levelNo == 37)
            {
                PlayerPrefs.SetInt("lv37", 1);
            }
            if (BasementLevels.levelNo == 38)
            {
                PlayerPrefs.SetInt("lv38", 1);
            }
            if (BasementLevels.levelNo == 39)
            {
                PlayerPrefs.SetInt("lv39", 1);
            }
            if (BasementLevels.levelNo == 40)
            {
                PlayerPrefs.SetInt("lv40", 1);
            }
            if (BasementLevels.levelNo == 41)
            {
                PlayerPrefs.SetInt("lv41", 1);
            }
            

        }
    }



    /// <summary>
    /// Slows play to 0.01 speed, hides the driving controls behind the pause panel and shows the
    /// top-left banner. resume() reverses each of these steps.
    /// </summary>
    public void pause()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        pasuePanel.SetActive(true);
        myButtons.SetActive(false);
        rccButtons.SetActive(false);
        steeringImg.enabled = false;
        Time.timeScale = .01f;

        AdsManager.Instance.ShowAdmobBannerAtTopLeft();

    }

    /// <summary>
    /// Reloads the current scene by its build index. The new scene's Start then puts timeScale back
    /// to 1.
    /// </summary>
    public void restart()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel(Application.loadedLevel);
    }
    public void resume()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Time.timeScale = 1f;
        pasuePanel.SetActive(false);
        myButtons.SetActive(true);
        rccButtons.SetActive(true);
        steeringImg.enabled = true;
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
    }

    /// <summary>
    /// Returns to the basement level selection scene by name, not directly to the following level.
    /// </summary>
    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("BasementLevelSelection");
    }

    /// <summary>
    /// Loads the scene at build index 0.
    /// </summary>
    public void home()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel(0);
    }
    /// <summary>
    /// Plays the click sound and then opens an external store page.
    /// </summary>
    public void more()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");

    }

    /// <summary>
    /// Steps checkCam through 0, 1, 2 and 3 and back to 0, enabling rccCam1, rccCam2, rccCam3 and
    /// then rccCam, and disabling the other three each time. For example, a press while checkCam is
    /// 2 enables rccCam3 and sets checkCam to 3.
    /// </summary>
    public void cameras()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (checkCam == 0)
        {
            rccCam1.SetActive(true);
            rccCam.SetActive(false);
            rccCam2.SetActive(false);
            rccCam3.SetActive(false);
            checkCam = 1;
        }
        else if (checkCam == 1)
        {
            rccCam2.SetActive(true);
            rccCam.SetActive(false);
            rccCam1.SetActive(false);
            rccCam3.SetActive(false);
            checkCam = 2;
        }
        else if (checkCam == 2)
        {
            rccCam3.SetActive(true);
            rccCam.SetActive(false);
            rccCam1.SetActive(false);
            rccCam2.SetActive(false);
            checkCam = 3;
        }
        else if (checkCam == 3)
        {
            rccCam.SetActive(true);
            rccCam3.SetActive(false);
            rccCam1.SetActive(false);
            rccCam2.SetActive(false);
            checkCam = 0;
        }
    }

    /// <summary>
    /// Started by name from Update. WaitForSeconds counts scaled time, so at normal speed 1.5
    /// seconds pass before the fail panel appears, the controls are hidden and timeScale drops to
    /// 0.01.
    /// </summary>
    IEnumerator fail()
    {
        yield return new WaitForSeconds(1.5f);
        failPanel.SetActive(true);
        myButtons.SetActive(false);
        rccButtons.SetActive(false);
        steeringImg.enabled = false;
        Time.timeScale = .01f;
    }
}

/*
 * Runs one practice parking level: Awake shows the car chosen in CarSelection and finds it by the
 * "Player" tag, and Start places that car at the spawn point and sets the level object and skybox
 * for PracticeLevels.levelNo. Each frame, Update fills parkImg while all four parking points
 * report parkOk. A full bar opens the complete panel, banks the reward once into the "TotalScore"
 * pref and marks the level done. PlayerDetection.Over starts the delayed fail panel. The public
 * methods are UI button handlers for pause, resume, restart, navigation and cycling the four
 * cameras.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
/// <summary>
/// Pause, complete and fail states slow time to 0.01 rather than 0, so the game nearly stops. Start
/// puts the scale back to 1 when the scene loads again.
/// </summary>
public class PracticeModeController : MonoBehaviour
{
    /// <summary>
    /// lv1 to lv21 are the level roots, and Start turns on the one that matches levelNo. car1 to
    /// car7 are chosen by CarSelection.Counter 0 to 6. playerTag is filled in Awake from the active
    /// car, so any value set in the Inspector is replaced.
    /// </summary>
    public GameObject completepanel, pasuePanel, failPanel, rccButtons, myButtons, rccCam, rccCam1, rccCam2, rccCam3, lv1, lv2, lv3, lv4, lv5, lv6, lv7, lv8, lv9, lv10, lv11, lv12, lv13, lv14, lv15, lv16, lv17, lv18, lv19, lv20, lv21, playerTag, car1, car2, car3, car4, car5, car6, car7;
    /// <summary>
    /// parkImg works as the parking progress bar, and reaching a fill of 1 means the level is won.
    /// steeringImg is hidden whenever a panel covers the controls and shown again by resume.
    /// </summary>
    public Image steeringImg, parkImg;
    /// <summary>
    /// Holds the index of the active camera in the rccCam (0), rccCam1, rccCam2, rccCam3 cycle that
    /// cameras() steps through.
    /// </summary>
    int checkCam = 0;
    Rigidbody playerRigid;
    /// <summary>
    /// check turns true once the level is complete, and from then on Update writes the level's
    /// completion pref each frame.
    /// </summary>
    bool check = false, adBool = true;
    public AudioClip click;
    /// <summary>
    /// Holds the scene object named "Click", whose AudioSource plays the click clip for every
    /// button handler.
    /// </summary>
    GameObject ausioSource;
    /// <summary>
    /// Start gives the levels these five skyboxes in turn, so levels 1, 6, 11, 16 and 21 share
    /// skybox1, and the others follow the same way.
    /// </summary>
    public Material skybox1;
    public Material skybox2;
    public Material skybox3;
    public Material skybox4;
    public Material skybox5;
    /// <summary>
    /// Runs before Start, so the right car is already active when Start looks it up by tag.
    /// </summary>
    private void Awake()
    {
        // Counter 0 always shows car1. Other values also need the "carN" pref set to 1. If that
        // car is locked, no branch runs and the cars keep whatever active state the scene gave
        // them.
        if ( CarSelection.Counter == 0 )
        {
            car1.SetActive( true );
            car2.SetActive( false );
            car3.SetActive( false );
            car4.SetActive( false );
            car5.SetActive( false );
            car6.SetActive( false );
            car7.SetActive( false );
        }

        if ( CarSelection.Counter == 1 && PlayerPrefs.GetInt("car2") == 1 )
        {
            car2.SetActive( true );
            car1.SetActive( false );
            car3.SetActive( false );
            car4.SetActive( false );
            car5.SetActive( false );
            car6.SetActive( false );
            car7.SetActive( false );
        }
        if ( CarSelection.Counter == 2 && PlayerPrefs.GetInt("car3") == 1 )
        {
            car3.SetActive( true );
            car2.SetActive( false );
            car1.SetActive( false );
            car4.SetActive( false );
            car5.SetActive( false );
            car6.SetActive( false );
            car7.SetActive( false );
        }
        if ( CarSelection.Counter == 3 && PlayerPrefs.GetInt("car4") == 1 )
        {
            car4.SetActive( true );
            car2.SetActive( false );
            car3.SetActive( false );
            car1.SetActive( false );
            car5.SetActive( false );
            car6.SetActive( false );
            car7.SetActive( false );
        }
         if ( CarSelection.Counter == 4 && PlayerPrefs.GetInt("car5") == 1 )
        {
            car5.SetActive( true );
            car2.SetActive( false );
            car3.SetActive( false );
            car4.SetActive( false );
            car1.SetActive( false );
            car6.SetActive( false);
            car7.SetActive( false );
        }
         if ( CarSelection.Counter == 5 && PlayerPrefs.GetInt("car6") == 1 )
        {
            car6.SetActive( true );
            car2.SetActive( false );
            car3.SetActive( false );
            car4.SetActive( false );
            car5.SetActive( false );
            car1.SetActive( false );
            car7.SetActive( false );
        }
        if ( CarSelection.Counter == 6 && PlayerPrefs.GetInt("car7") == 1 )
        {
            car7.SetActive( true );
            car2.SetActive( false );
            car3.SetActive( false );
            car4.SetActive( false );
            car5.SetActive( false );
            car6.SetActive( false );
            car1.SetActive( false );
        }
        // FindWithTag only returns active objects, so after the switching above this finds the car
        // that is now shown. That is why it has to come after the activation.
        playerTag = GameObject.FindWithTag( "Player" );
    }
    /// <summary>
    /// Resets the play state and places the car for the chosen level. It relies on Awake having
    /// already set playerTag.
    /// </summary>
    void Start()
    {
        // Hides all four banners while driving. The complete, fail and pause paths show only the
        // top-left banner again.
        AdsManager.Instance.HideAdmobBannerAtTopRight();
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
        AdsManager.Instance.HideAdmobBannerAtBottomLeft();
        AdsManager.Instance.HideAdmobBannerAtBottomRight();
        // Time.timeScale is global and stays set across scene loads. After restart() or a trip to
        // the menu from a slowed panel, it would still be 0.01 without this line.
        Time.timeScale = 1;
        checkCam = 0;
        check = false;
        adBool = true;
        // Reads the Rigidbody from the same tagged car that Awake found. The fail path makes it
        // kinematic so the car stops responding to physics.
        playerRigid = GameObject.FindWithTag( "Player" ).GetComponent<Rigidbody>();
        // Depends on a scene object named exactly "Click". Without it, every button handler would
        // throw when it tries to play the click sound.
        ausioSource = GameObject.Find( "Click" );
        // Loads the saved running total. Update adds the level reward to this value, not to a
        // fresh read.
        prefabScorer = PlayerPrefs.GetInt("TotalScore");


        // Each block sets position, yaw, level root and skybox. The yaw is set on top of this
        // controller's own rotation, so pitch and roll come from the controller object. For
        // example, with the controller at (0,0,0), level 3 gives the car a rotation of (0,180,0).
        if ( PracticeLevels.levelNo == 1 )
        {
            playerTag.transform.position = new Vector3( 222.42f, 77.66f, 104.22f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv1.SetActive( true );
            RenderSettings.skybox = skybox1;
        }
        if ( PracticeLevels.levelNo == 2 )
        {
            playerTag.transform.position = new Vector3( 214.36f, 77.66f, 113.59f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv2.SetActive( true );
            RenderSettings.skybox = skybox2;
        }
        if ( PracticeLevels.levelNo == 3 )
        {
            playerTag.transform.position = new Vector3( 234.093f, 77.82f, 79.47f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv3.SetActive( true );
            RenderSettings.skybox = skybox3;
        }
        if ( PracticeLevels.levelNo == 4 )
        {
            playerTag.transform.position = new Vector3( 210.39f, 77.72f, 98.73f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv4.SetActive( true );
            RenderSettings.skybox = skybox4;
        }
        if ( PracticeLevels.levelNo == 5 )
        {
            playerTag.transform.position = new Vector3( 282.95f, 82.02f, 152.45f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = -90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv5.SetActive( true );
            RenderSettings.skybox = skybox5;
        }
        if ( PracticeLevels.levelNo == 6 )
        {
            playerTag.transform.position = new Vector3( 213.11f, 90.85f, 106.49f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv6.SetActive( true );
            RenderSettings.skybox = skybox1;
        }
        if ( PracticeLevels.levelNo == 7 )
        {
            playerTag.transform.position = new Vector3( 206.15f, 77.65f, 146.17f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv7.SetActive( true );
            RenderSettings.skybox = skybox2;
        }
        if ( PracticeLevels.levelNo == 8 )
        {
            playerTag.transform.position = new Vector3( 233.9f, 77.74f, 79.72f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 180;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv8.SetActive( true );
            RenderSettings.skybox = skybox3;
        }
        if ( PracticeLevels.levelNo == 9 )
        {
            playerTag.transform.position = new Vector3( 242.53f, 81.89f, 130.54f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv9.SetActive( true );
            RenderSettings.skybox = skybox4;
        }
        if ( PracticeLevels.levelNo == 10 )
        {
            playerTag.transform.position = new Vector3( 243.13f, 81.89f, 149.51f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = -90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv10.SetActive( true );
            RenderSettings.skybox = skybox5;
        }
        // Levels 11 to 21 place the car in a different part of the world, at negative X and Z
        // coordinates, with the same pattern for yaw, level root and skybox.
        if ( PracticeLevels.levelNo == 11 )
        {
            playerTag.transform.position = new Vector3( -1715.15f, 258.96f, -780f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv11.SetActive( true );
            RenderSettings.skybox = skybox1;
        }
        if ( PracticeLevels.levelNo == 12 )
        {
            playerTag.transform.position = new Vector3( -1707.82f, 243.7f, -921.97f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = -90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv12.SetActive( true );
            RenderSettings.skybox = skybox2;
        }
        if ( PracticeLevels.levelNo == 13 )
        {
            playerTag.transform.position = new Vector3( -1722.01f, 326.86f, -829.86f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv13.SetActive( true );
            RenderSettings.skybox = skybox3;
        }
        if ( PracticeLevels.levelNo == 14 )
        {
            playerTag.transform.position = new Vector3( -1585.46f, 251.49f, -926.8f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv14.SetActive( true );
            RenderSettings.skybox = skybox4;
        }
        if ( PracticeLevels.levelNo == 15 )
        {
            playerTag.transform.position = new Vector3( -1612.67f, 238.25f, -970.53f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv15.SetActive( true );
            RenderSettings.skybox = skybox5;
        }
        if ( PracticeLevels.levelNo == 16 )
        {
            playerTag.transform.position = new Vector3( -1747.2f, 243.45f, -911.21f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv16.SetActive( true );
            RenderSettings.skybox = skybox1;
        }
        if ( PracticeLevels.levelNo == 17 )
        {
            playerTag.transform.position = new Vector3( -1701.42f, 231.54f, -725.1f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv17.SetActive( true );
            RenderSettings.skybox = skybox2;
        }
        if ( PracticeLevels.levelNo == 18 )
        {
            playerTag.transform.position = new Vector3( -1657.89f, 258.63f, -913.02f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv18.SetActive( true );
            RenderSettings.skybox = skybox3;
        }
        if ( PracticeLevels.levelNo == 19 )
        {
            playerTag.transform.position = new Vector3( -1609.74f, 238.4f, -939.18f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = -90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv19.SetActive( true );
            RenderSettings.skybox = skybox4;
        }
        if ( PracticeLevels.levelNo == 20 )
        {
            playerTag.transform.position = new Vector3( -1726.39f, 311.15f, -807.21f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 90;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv20.SetActive( true );
            RenderSettings.skybox = skybox5;
        }
        if ( PracticeLevels.levelNo == 21 )
        {
            playerTag.transform.position = new Vector3( -1612.84f, 238.2f, -970.27f );
            Vector3 rotation = transform.rotation.eulerAngles;
            rotation.y = 0;
            playerTag.transform.rotation = Quaternion.Euler( rotation );
            lv21.SetActive( true );
            RenderSettings.skybox = skybox1;
        }
    }

    [Space( 3 )]
    [Header( "Scror" )]
    int totalRewardCoins;
    public Text LevelScore;
    /// <summary>
    /// The running total loaded in Start. It is written back to "TotalScore" once the reward is
    /// added.
    /// </summary>
    int prefabScorer;

    /// <summary>
    /// Makes sure the reward is banked only once, even though the complete branch keeps running
    /// every frame after the bar fills.
    /// </summary>
    bool scroerBool = true;
    /// <summary>
    /// The order inside matters. The full-bar check comes first, then progress is updated, then the
    /// fail check runs, and last the completion flag is saved.
    /// </summary>
    void Update()
    {
        // fillAmount is clamped to 1, so this stays true once it is reached. The panel and banner
        // calls therefore repeat every frame.
        if ( parkImg.fillAmount >= 1 )
        {
            completepanel.SetActive( true );
            myButtons.SetActive( false );
            rccButtons.SetActive( false );
            steeringImg.enabled = false;
            check = true;
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();

            // For example, a saved total of 2500 becomes 3500 on the first frame. Later frames
            // skip this block.
            if ( scroerBool == true)
            {
                totalRewardCoins = 1000;
                LevelScore.text = totalRewardCoins.ToString();
                prefabScorer = prefabScorer + totalRewardCoins;
                PlayerPrefs.SetInt( "TotalScore", prefabScorer);
                scroerBool = false;
            }

            // This slows the game to 1% speed, which also slows the fill and the physics from here
            // on.
            Time.timeScale = 0.01f;

        }
        // The bar grows only while all four points report parkOk. At 0.005 per frame it fills
        // after 200 frames, so it depends on frame rate.
        if ( parkingPoint.parkOk && parkingPoint1.parkOk && parkingPoint2.parkOk && parkingPoint3.parkOk )
        {
            parkImg.fillAmount += .005f;
            print( "park" );
        }
        else if ( parkingPoint.parkOk || parkingPoint1.parkOk || parkingPoint2.parkOk || parkingPoint3.parkOk )
        {
            parkImg.fillAmount = 0;
        }
        // This runs on every frame while PlayerDetection.Over is true.
        if ( PlayerDetection.Over )
        {
            playerRigid.isKinematic = true;
            // The coroutine is started by its string name, so renaming fail() means changing this
            // call as well.
            StartCoroutine( "fail" );
            AdsManager.Instance.ShowAdmobBannerAtTopLeft();
        }
        // Each level N writes the pref "lvN" = 1, which other screens can read to see which levels
        // are done.
        if ( check )
        {
            if ( PracticeLevels.levelNo == 1 )
            {
                PlayerPrefs.SetInt( "lv1", 1 );
            }
            if ( PracticeLevels.levelNo == 2 )
            {
                PlayerPrefs.SetInt( "lv2", 1 );
            }
            if ( PracticeLevels.levelNo == 3 )
            {
                PlayerPrefs.SetInt( "lv3", 1 );
            }
            if ( PracticeLevels.levelNo == 4 )
            {
                PlayerPrefs.SetInt( "lv4", 1 );
            }
            if ( PracticeLevels.levelNo == 5 )
            {
                PlayerPrefs.SetInt( "lv5", 1 );
            }
            if ( PracticeLevels.levelNo == 6 )
            {
                PlayerPrefs.SetInt( "lv6", 1 );
            }
            if ( PracticeLevels.levelNo == 7 )
            {
                PlayerPrefs.SetInt( "lv7", 1 );
            }
            if ( PracticeLevels.levelNo == 8 )
            {
                PlayerPrefs.SetInt( "lv8", 1 );
            }
            if ( PracticeLevels.levelNo == 9 )
            {
                PlayerPrefs.SetInt( "lv9", 1 );
            }
            if ( PracticeLevels.levelNo == 10 )
            {
                PlayerPrefs.SetInt( "lv10", 1 );
            }
            if ( PracticeLevels.levelNo == 11 )
            {
                PlayerPrefs.SetInt( "lv11", 1 );
            }
            if ( PracticeLevels.levelNo == 12 )
            {
                PlayerPrefs.SetInt( "lv12", 1 );
            }
            if ( PracticeLevels.levelNo == 13 )
            {
                PlayerPrefs.SetInt( "lv13", 1 );
            }
            if ( PracticeLevels.levelNo == 14 )
            {
                PlayerPrefs.SetInt( "lv14", 1 );
            }
            if ( PracticeLevels.levelNo == 15 )
            {
                PlayerPrefs.SetInt( "lv15", 1 );
            }
            if ( PracticeLevels.levelNo == 16 )
            {
                PlayerPrefs.SetInt( "lv16", 1 );
            }
            if ( PracticeLevels.levelNo == 17 )
            {
                PlayerPrefs.SetInt( "lv17", 1 );
            }
            if ( PracticeLevels.levelNo == 18 )
            {
                PlayerPrefs.SetInt( "lv18", 1 );
            }
            if ( PracticeLevels.levelNo == 19 )
            {
                PlayerPrefs.SetInt( "lv19", 1 );
            }
            if ( PracticeLevels.levelNo == 20 )
            {
                PlayerPrefs.SetInt( "lv20", 1 );
            }
        }
    }
    /// <summary>
    /// Puts up the pause panel, hides the driving controls and slows time. resume() undoes each of
    /// these steps.
    /// </summary>
    public void pause()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot( click );
        pasuePanel.SetActive( true );
        myButtons.SetActive( false );
        rccButtons.SetActive( false );
        steeringImg.enabled = false;
        Time.timeScale = 0.01f;
        AdsManager.Instance.ShowAdmobBannerAtTopLeft();
    }
    /// <summary>
    /// Reloads the current scene. Start then resets the time scale, the flags and the car
    /// placement.
    /// </summary>
    public void restart()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot( click );
        // Application.LoadLevel and loadedLevel are the legacy scene API. They take a scene by
        // build index here and by name in next().
        Application.LoadLevel( Application.loadedLevel );
    }
    /// <summary>
    /// Hides the banner first, then plays the click sound, restores normal time and brings back the
    /// panel and the controls.
    /// </summary>
    public void resume()
    {
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
        ausioSource.GetComponent<AudioSource>().PlayOneShot( click );
        Time.timeScale = 1;
        pasuePanel.SetActive( false );
        myButtons.SetActive( true );
        rccButtons.SetActive( true );
        steeringImg.enabled = true;
    }
    /// <summary>
    /// Loads the practice level selection scene by name. The string must match the scene's name in
    /// the build exactly.
    /// </summary>
    public void next()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot( click );
        Application.LoadLevel( "PraticeLevelSelection" );
    }
    /// <summary>
    /// Loads the scene at build index 0.
    /// </summary>
    public void home()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot( click );
        Application.LoadLevel( 0 );
    }
    /// <summary>
    /// Opens an external store page in the system browser, which leaves the game running behind it.
    /// </summary>
    public void more()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot( click );
        Application.OpenURL( "https://play.google.com/store/apps/developer?id=Example+Studio" );
    }
    /// <summary>
    /// Each press activates the next camera and turns off the other three, then moves checkCam on
    /// one step. The order is 0→1→2→3→0, so starting from 0 the first press shows rccCam1.
    /// </summary>
    public void cameras()
    {
        ausioSource.GetComponent<AudioSource>().PlayOneShot( click );

        // Only values 0 to 3 match a branch. Any other value would leave all cameras as they are.
        if ( checkCam == 0 )
        {
            rccCam1.SetActive( true );
            rccCam.SetActive( false );
            rccCam2.SetActive( false );
            rccCam3.SetActive( false );
            checkCam = 1;
        }
        else if ( checkCam == 1 )
        {
            rccCam2.SetActive( true );
            rccCam.SetActive( false );
            rccCam1.SetActive( false );
            rccCam3.SetActive( false );
            checkCam = 2;
        }
        else if ( checkCam == 2 )
        {
            rccCam3.SetActive( true );
            rccCam.SetActive( false );
            rccCam1.SetActive( false );
            rccCam2.SetActive( false );
            checkCam = 3;
        }
        else if ( checkCam == 3 )
        {
            rccCam.SetActive( true );
            rccCam3.SetActive( false );
            rccCam1.SetActive( false );
            rccCam2.SetActive( false );
            checkCam = 0;


        }
    }
    /// <summary>
    /// Shows the fail panel and hides the driving controls after a delay, so the crash can be seen
    /// first.
    /// </summary>
    IEnumerator fail()
    {
        // WaitForSeconds runs on scaled time. Time is still at 1 here, so the delay lasts about
        // 1.5 real seconds.
        yield return new WaitForSeconds( 1.5f );
        failPanel.SetActive( true );
        myButtons.SetActive( false );
        rccButtons.SetActive( false );
        steeringImg.enabled = false;
        // This slows the game to 1% speed behind the fail panel, in the same way as pause and
        // complete.
        Time.timeScale = 0.01f;
    }
}

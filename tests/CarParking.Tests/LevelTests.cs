/*
 * Plays whole levels of the three modes. Play goes through a mode's selection screen into a level.
 * Parking, leaving and crashes are faked by sending trigger and collision messages straight to the
 * scene's objects. The checks then read panels, prefs, Time.timeScale and the park bar. Each
 * theory runs once per mode, so the three mode controllers must agree on object names such as
 * parkingPoint to parkingPoint3, completepanel and failPanel.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 9 to 11: parking a level in each mode, and the rules the three controllers share.
public class LevelTests : Game
{
    // Chooses the level on its selection screen and waits for the level's scene.
    void Play(string mode, int level)
    {
        // The Practice selection scene keeps its own spelling and its script is PracticeLevels, so
        // neither name can be built from the mode alone.
        string selection = mode == "Practice" ? "PraticeLevelSelection" : mode + "LevelSelection";
        Open(selection);
        Press(mode == "Practice" ? "PracticeLevels" : mode + "Levels", "level" + level);
        // 5.1 s passes the selection screen's 5 s loading panel, and the extra frame runs the
        // level scene's first frame.
        Host.Run(5.1f);
        Host.Frame();
        Assert.Equal(mode, Host.SceneName);
    }

    /// <summary>
    /// The player is looked up on every use, because the car can change between scene loads.
    /// </summary>
    static GameObject Player { get { return GameObject.FindWithTag("Player"); } }

    static void Park(params string[] points)
    {
        // Each trigger is called by name with the player's collider, in the way a physics contact
        // would call it.
        foreach (string point in points) GameObject.Find(point).SendMessage("OnTriggerEnter", Player.GetComponent<Collider>());
    }

    static void Leave(string point) { GameObject.Find(point).SendMessage("OnTriggerExit", Player.GetComponent<Collider>()); }

    static readonly string[] AllPoints = { "parkingPoint", "parkingPoint1", "parkingPoint2", "parkingPoint3" };

    /// <summary>
    /// The park bar is a UI Image fill, which the Image stub clamps to the range 0 to 1.
    /// </summary>
    static float Bar { get { return Obj("parkImg").GetComponent<Image>().fillAmount; } }

    [Theory]
    [InlineData("Practice", 3, "4", "PraticeLevelSelection")]
    [InlineData("Basement", 22, "23", "BasementLevelSelection")]
    [InlineData("Road", 43, "44", "RoadLevelSelection")]
    public void Level_ParkedGivesCoinsAndUnlocksTheNextLevel(string mode, int level, string nextLock, string selection)
    {
        // Starting from 200 coins, a total of 1200 afterwards shows that exactly 1000 was added.
        PlayerPrefs.SetInt("TotalScore", 200);
        Play(mode, level);
        Assert.True(Shown("lv" + level));
        Assert.Equal(1, Host.Objects.Count(g => g.name.StartsWith("lv") && g.activeSelf));
        Park(AllPoints);
        // 3.4 s covers a full bar: at 0.3 per second (see the bar test), filling takes about 3.33
        // s.
        Host.Run(3.4f);
        Assert.True(Shown("completepanel") && !Shown("myButtons") && !Shown("rccButtons"));
        Assert.False(Obj("steeringImg").GetComponent<Image>().enabled);
        Assert.Equal("1000", Obj("LevelScore").GetComponent<Text>().text);
        Assert.Equal(1200, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("lv" + level));
        // A timeScale of 0.01 is the frozen state the controllers set on complete, fail and pause.
        Assert.Equal(0.01f, Time.timeScale);
        Press(mode + "ModeController", "next");
        Host.Frame();
        Assert.Equal(selection, Host.SceneName);
        // Back on the selection screen, the lock object named after the next level's number must
        // be hidden.
        Assert.False(Shown(nextLock));
    }

    [Theory]
    [InlineData("Practice", 3, 234.093f, 180f, "skybox3")]
    [InlineData("Basement", 24, 20.93f, -90f, "skybox3")]
    public void Level_PlacesThePlayerAndSetsTheSkybox(string mode, int level, float x, float yaw, string skybox)
    {
        Play(mode, level);
        Assert.Equal(x, Player.transform.position.x);
        Assert.Equal(yaw, Player.transform.rotation.eulerAngles.y);
        Assert.Equal(skybox, RenderSettings.skybox.name);
    }

    [Theory]
    [InlineData("Practice", 21)]
    [InlineData("Basement", 42)]
    [InlineData("Road", 63)]
    public void LastLevel_UnlocksNothing(string mode, int level)
    {
        Play(mode, level);
        Park(AllPoints);
        Host.Run(3.4f);
        Assert.True(Shown("completepanel"));
        // No lv key may exist at all: parking a mode's last level writes no unlock, not even for
        // itself.
        Assert.DoesNotContain(Host.Prefs.Keys, k => k.StartsWith("lv"));
    }

    [Theory]
    [InlineData("Practice", 1)]
    [InlineData("Basement", 22)]
    [InlineData("Road", 43)]
    public void ParkBar_FillsOnlyWhileAllFourPointsHoldTheCarAndCoinsComeOnce(string mode, int level)
    {
        Play(mode, level);
        Park("parkingPoint", "parkingPoint1", "parkingPoint2");
        Host.Run(1);
        // With only three of the four points held, the bar stays at 0.
        Assert.Equal(0, Bar);
        Park("parkingPoint3");
        Host.Run(1);
        // One second with all four points held gives 0.3, within two decimals.
        Assert.Equal(0.3f, Bar, 2);
        Leave("parkingPoint2");
        Host.Frame();
        // Leaving any one point empties the bar rather than pausing it.
        Assert.Equal(0, Bar);
        Park("parkingPoint2");
        Host.Run(3.4f);
        // 3.4 s completes the level, and the extra 2 s checks that the reward is not paid again:
        // the total must be exactly 1000, starting from 0.
        Host.Run(2);
        Assert.Equal(1000, PlayerPrefs.GetInt("TotalScore"));
    }

    [Theory]
    [InlineData("Practice", 1, "Obstacle")]
    [InlineData("Basement", 22, "Obstacle")]
    [InlineData("Road", 43, "Traffic Car")]
    [InlineData("Practice", 1, "Traffic Car")]
    public void Crash_ColoursWhatWasHitFreezesTheCarAndFailsAfter1_5s(string mode, int level, string hit)
    {
        Play(mode, level);
        Player.SendMessage("OnCollisionEnter", new Collision(GameObject.Find(hit)));
        Host.Frame();
        // An Obstacle is painted itself; for a Traffic Car hit, the paint is read from the object
        // named Body.
        Renderer painted = (hit == "Obstacle" ? Obj(hit) : Obj("Body")).GetComponent<Renderer>();
        Assert.Equal("detectColor", painted.materials[0].mainTexture.name);
        Assert.True(Player.GetComponent<Rigidbody>().isKinematic);
        // 1.4 s and then 1.6 s bracket the 1.5 s delay before the fail panel.
        Host.Run(1.4f);
        Assert.False(Shown("failPanel"));
        Host.Run(0.2f);
        Assert.True(Shown("failPanel") && !Shown("myButtons"));
        Assert.Equal(0.01f, Time.timeScale);
    }

    [Theory]
    [InlineData("Practice", 1)]
    [InlineData("Basement", 22)]
    [InlineData("Road", 43)]
    public void Buttons_PauseResumeCamerasRestartHomeMore(string mode, int level)
    {
        Play(mode, level);
        string controller = mode + "ModeController";
        Press(controller, "pause");
        Assert.True(Shown("pasuePanel") && !Shown("myButtons"));
        Assert.Equal(0.01f, Time.timeScale);
        Press(controller, "resume");
        Assert.True(!Shown("pasuePanel") && Shown("myButtons") && Shown("rccButtons"));
        Assert.Equal(1, Time.timeScale);
        string[] cams = { "rccCam", "rccCam1", "rccCam2", "rccCam3" };
        // cameras cycles rccCam to rccCam3 with one shown at a time: from rccCam, press 1 shows
        // rccCam1, and press 4 wraps back to rccCam since 4 % 4 = 0.
        for (int press = 1; press <= 4; press++)
        {
            Press(controller, "cameras");
            Assert.Equal(new[] { cams[press % 4] }, cams.Where(Shown));
        }
        Press(controller, "more");
        Assert.Contains("[app] open https://play.google.com/store/apps/developer?id=", Out.ToString());
        // restart reloads the same scene, and the frame lets that scene start before home is
        // pressed.
        Press(controller, "restart");
        Assert.Equal(mode, Host.SceneName);
        Host.Frame();
        Press(controller, "home");
        Assert.Equal("Splash", Host.SceneName);
        // home goes to the splash, which then moves on at 6 s, as it does on boot.
        Host.Run(6.1f);
        Assert.Equal("Loading", Host.SceneName);
    }

    // The car chosen in the shop drives only once it is bought; else the scene's first car.
    [Theory]
    [InlineData("Practice", 1)]
    [InlineData("Basement", 22)]
    [InlineData("Road", 43)]
    public void ChosenCar_DrivesOnlyOnceBought(string mode, int level)
    {
        Play(mode, level);
        // Counter is the shop's zero-based choice, so 4 stands for car5; the shop test below reads
        // the bought key as car plus Counter + 1.
        CarSelection.Counter = 4;
        Go(mode);
        Assert.Equal("car1", Player.name);
        PlayerPrefs.SetInt("car5", 1);
        // Once the car5 pref is 1, the reload must put car5 in play, and only one object may keep
        // the Player tag.
        Go(mode);
        Assert.Equal("car5", Player.name);
        Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
    }
}

/*
 * Walks the screens outside the levels by pressing their public button methods and holding Escape,
 * then reads the scene name, which objects are shown, the prefs and the ad stub. Timed screens are
 * checked just before and just after their deadline with Host.Run. The last test builds a path by
 * hand, with no scene, and compares the strings recorded by the Gizmos stub.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 2 to 8 and 12: the loading screen, the menu, the mode selection, the car shop, the
// three level selections and the path gizmos.
public class ScreenTests : Game
{
    [Fact]
    public void Loading_GoesToTheMenuAfter5s()
    {
        Open("Loading");
        // 4.9 s and then 5.1 s bracket the 5 s move to the Menu.
        Host.Run(4.9f);
        Assert.Equal("Loading", Host.SceneName);
        Host.Run(0.2f);
        Assert.Equal("Menu", Host.SceneName);
    }

    [Fact]
    public void Menu_ExitPanelUrlsQuitAndNavigation()
    {
        Open("Menu");
        // Escape must open the exit panel, hide the buttons and take the top-left banner down.
        Host.Hold(KeyCode.Escape);
        Host.Frame();
        Assert.True(Shown("exitPanel"));
        Assert.False(Shown("buttons"));
        Assert.False(OnScreen("AdMob banner TopLeft"));
        Press("Menu", "no");
        Assert.True(Shown("buttons") && !Shown("exitPanel"));
        Press("Menu", "exited");
        Assert.True(Shown("exitPanel") && !Shown("buttons"));
        // These presses only write [app] open lines to Out, so the Menu stays loaded for the
        // presses that follow.
        foreach (string link in new[] { "Policy", "more", "rate" }) Press("Menu", link);
        Assert.Contains("[app] open http://studio.example/2018/09/privacy-policy-guidelines.html", Out.ToString());
        Assert.Contains("[app] open https://play.google.com/store/apps/developer?id=Example+Studio", Out.ToString());
        Assert.Contains("[app] open https://play.google.com/store/apps/details?id=com.example.car.parking", Out.ToString());
        Press("Menu", "shop");
        Assert.Equal("Shop", Host.SceneName);
        // Go reloads the Menu after each button that leaves it.
        Go("Menu");
        Press("Menu", "play");
        Assert.Equal("ModeSelection", Host.SceneName);
        Go("Menu");
        Press("Menu", "yes");
        Assert.True(Host.Quitting);
    }

    [Theory]
    [InlineData("roadParking", "RoadLevelSelection")]
    [InlineData("basementParking", "BasementLevelSelection")]
    [InlineData("practiceParking", "PraticeLevelSelection")]
    [InlineData("back", "Menu")]
    [InlineData("Escape", "Menu")]
    public void ModeSelection_GoesToTheChosenScreen(string button, string scene)
    {
        Open("ModeSelection");
        // The bottom-right banner is put up first; only back must take it down, while Escape and
        // the mode buttons leave it up.
        AdsManager.Instance.ShowAdmobBannerAtBottomRight();
        if (button == "Escape") Host.Hold(KeyCode.Escape);
        else Press("ModeSelection", button);
        Host.Frame();
        Assert.Equal(scene, Host.SceneName);
        Assert.Equal(button == "back", !OnScreen("AdMob banner BottomRight"));
    }

    [Fact]
    public void Shop_ShowsCoinsPicksCarsAndBuysThemWithCoins()
    {
        Open("Shop");
        // The shop opens on car1 as owned: its details and btnNext show, and the lock does not.
        Assert.True(Shown("car1Details") && Shown("audipop") && Shown("btnNext") && !Shown("locked"));
        Press("CarSelection", "mazda");
        Assert.True(Shown("car2Details") && Shown("mazadapop") && Shown("locked") && Shown("buy") && !Shown("btnNext") && !Shown("car1Details"));
        // With 0 coins the purchase must fail and leave car2 at 0.
        Press("CarSelection", "btn_buy");
        Assert.True(Shown("unAableToPurchase"));
        Assert.Equal(0, PlayerPrefs.GetInt("car2"));
        Press("CarSelection", "backToPop");
        Assert.False(Shown("unAableToPurchase"));
        // With 8500 coins the label updates on the next frame, and buying the 8000-coin mazda
        // leaves 500.
        PlayerPrefs.SetInt("TotalScore", 8500);
        Host.Frame();
        Assert.Equal("8500", Obj("TotalCoins").GetComponent<Text>().text);
        Press("CarSelection", "btn_buy");
        Assert.Equal(500, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("car2"));
        Assert.True(Shown("purchasesccessfully") && !Shown("locked") && Shown("btnNext"));
        // The success panel must be gone within 2.1 s.
        Host.Run(2.1f);
        Assert.False(Shown("purchasesccessfully"));
        Press("CarSelection", "buyCoins");
        Assert.True(Shown("purchasesPanel"));
        Press("CarSelection", "next");
        Assert.Equal("ModeSelection", Host.SceneName);
        // next keeps the choice in statics: Counter 1 is the mazda, bought as car2.
        Assert.Equal(1, CarSelection.Counter);
        Assert.True(CarSelection.carNext);
    }

    [Theory]
    [InlineData("mazda", 8000)]
    [InlineData("ferrari70", 10000)]
    [InlineData("ferrari", 12000)]
    [InlineData("minicoper", 15000)]
    [InlineData("lamrogini", 17000)]
    [InlineData("bhughati", 20000)]
    public void Shop_EachCarCostsItsPrice(string car, int price)
    {
        Open("Shop");
        // One coin short must fail, and the exact price must succeed and leave 0; the key is car
        // plus Counter + 1, so the mazda at Counter 1 sets car2.
        PlayerPrefs.SetInt("TotalScore", price - 1);
        Press("CarSelection", car);
        Press("CarSelection", "btn_buy");
        Assert.True(Shown("unAableToPurchase"));
        PlayerPrefs.SetInt("TotalScore", price);
        Press("CarSelection", "btn_buy");
        Assert.Equal(0, PlayerPrefs.GetInt("TotalScore"));
        Assert.Equal(1, PlayerPrefs.GetInt("car" + (CarSelection.Counter + 1)));
    }

    [Theory]
    [InlineData("watch", 500, null)]
    [InlineData("skip", 0, "pleaseSeeCompleteAdd")]
    [InlineData("fail", 0, "errorToloadAdd")]
    [InlineData("offline", 0, "interNotAvailable")]
    public void Shop_RewardedAdGivesCoinsOnlyWhenWatchedThrough(string choice, int coins, string panel)
    {
        Open("Shop");
        // Reachability is set before the press, so the offline row shows interNotAvailable
        // whatever close choice follows.
        if (choice == "offline") Application.internetReachability = NetworkReachability.NotReachable;
        Press("CarSelection", "RewardedAd");
        Stubs.Ads.Close(choice);
        Host.Frame();
        Assert.Equal(coins, PlayerPrefs.GetInt("TotalScore"));
        // Only a watched ad pays 500 coins; skip, fail and offline each show their own panel and
        // none of the others.
        foreach (string p in new[] { "pleaseSeeCompleteAdd", "errorToloadAdd", "interNotAvailable" }) Assert.Equal(p == panel, Shown(p));
    }

    [Theory]
    [InlineData("back", "Menu")]
    [InlineData("Escape", "Menu")]
    public void Shop_GoesBackToTheMenu(string button, string scene)
    {
        Open("Shop");
        if (button == "Escape") Host.Hold(KeyCode.Escape);
        else Press("CarSelection", button);
        Host.Frame();
        Assert.Equal(scene, Host.SceneName);
    }

    // Level N+1's lock goes once level N is done; a level shows the loading panel, then its scene.
    [Theory]
    [InlineData("PraticeLevelSelection", "PracticeLevels", 1, "Practice")]
    [InlineData("BasementLevelSelection", "BasementLevels", 22, "Basement")]
    [InlineData("RoadLevelSelection", "RoadLevels", 43, "Road")]
    public void LevelSelection_UnlocksTheNextLevelAndLoadsTheChosenOne(string scene, string script, int first, string levelScene)
    {
        // Marking level first + 4 done must hide only the lock named first + 5: for Basement, lv26
        // hides 27, while 23 to 42 stay shown.
        PlayerPrefs.SetInt("lv" + (first + 4), 1);
        Open(scene);
        for (int level = first + 1; level < first + 21; level++) Assert.Equal(level != first + 5, Shown(level.ToString()));
        // Pressing level first + 7 (29 for Basement) shows the Loading panel and hides the
        // Buttons; the level scene follows at 5 s.
        Press(script, "level" + (first + 7));
        Assert.True(Shown("Loading") && !Shown("Buttons"));
        Host.Run(4.9f);
        Assert.Equal(scene, Host.SceneName);
        Host.Run(0.2f);
        Assert.Equal(levelScene, Host.SceneName);
        // The field is read by reflection because each row names its mode's script only as a
        // string.
        Assert.Equal(first + 7, (int)typeof(PracticeLevels).Assembly.GetType(script).GetField("levelNo").GetValue(null));
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PracticeLevels_ShowTheTopBannerWhileLoadingButNotWithRemoveads(bool removeAds)
    {
        if (removeAds) PlayerPrefs.SetInt("Removeads", 1);
        Open("PraticeLevelSelection");
        // The banner is hidden first, so that only the press can bring it back.
        AdsManager.Instance.HideAdmobBannerAtTopLeft();
        Press("PracticeLevels", "level1");
        Assert.Equal(!removeAds, OnScreen("AdMob banner TopLeft"));
    }

    [Theory]
    [InlineData("PraticeLevelSelection", "PracticeLevels")]
    [InlineData("BasementLevelSelection", "BasementLevels")]
    [InlineData("RoadLevelSelection", "RoadLevels")]
    public void LevelSelection_GoesBackToModeSelection(string scene, string script)
    {
        Open(scene);
        Press(script, "back");
        Assert.Equal("ModeSelection", Host.SceneName);
        // Open boots again from the splash, so the Escape case starts from a fresh selection
        // screen.
        Open(scene);
        Host.Hold(KeyCode.Escape);
        Host.Frame();
        Assert.Equal("ModeSelection", Host.SceneName);
    }

    [Fact]
    public void PathGizmos_JoinTheWaypointsInOrder()
    {
        GameObject path = new GameObject("Path");
        PathScript script = path.AddComponent<PathScript>();
        script.rayColor = new Color(1, 0, 0, 1);
        List<Transform> waypoints = new List<Transform>();
        // Three waypoints at (i, i squared, 0) give (0, 0, 0), (1, 1, 0) and (2, 4, 0).
        for (int i = 0; i < 3; i++)
        {
            GameObject waypoint = new GameObject("waypoint" + i);
            waypoint.transform.parent = path.transform;
            waypoint.transform.position = new Vector3(i, i * i, 0);
            waypoints.Add(waypoint.transform);
        }
        // OnDrawGizmos is called by name directly, since no frame runs it.
        Host.Call(script, "OnDrawGizmos");
        // Three points give two segments: each line is followed by a 0.7 radius sphere at its far
        // waypoint, so the first waypoint gets no sphere.
        Assert.Equal(new[] {
            "line (0, 0, 0) -> (1, 1, 0) RGBA(1, 0, 0, 1)", "wire sphere (1, 1, 0) radius 0.7 RGBA(1, 0, 0, 1)",
            "line (1, 1, 0) -> (2, 4, 0) RGBA(1, 0, 0, 1)", "wire sphere (2, 4, 0) radius 0.7 RGBA(1, 0, 0, 1)" }, Gizmos.Drawn);
        // path must list the children in order, without the Path object's own transform.
        Assert.Equal(waypoints, script.path);
    }
}

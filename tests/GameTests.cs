/*
 * Plays each game script the way the host would and checks the result: each test builds the
 * objects a script names, sets saved prefs, time and keys, sends Start, Update, click or trigger
 * messages, then asserts on which objects are shown, on prefs and clocks, and on the exact lines
 * the stubs wrote. Prefs, time, pressed keys and ad readiness are static, so a test can see what
 * an earlier test left behind; tests that depend on it set or clear it first.
 */
using System;
using System.IO;
using System.Linq;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// What the game's scripts do, played as the host plays them. The stand-ins keep static state
/// (prefs, time, keys, standard output), so every test stays in this one class, which xunit runs in turn.
/// </summary>
public class GameTests
{
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xunit makes a new instance for each test, so each test captures only its own console lines
    /// in a fresh writer.
    /// </summary>
    public GameTests() => Console.SetOut(output);

    static T Add<T>() where T : Component, new() => new GameObject(typeof(T).Name).AddComponent<T>();

    static GameObject Obj(bool active = true)
    {
        var gameObject = new GameObject("object");
        gameObject.SetActive(active);
        return gameObject;
    }

    /// <summary>
    /// Flags come back in argument order, so a test compares them with a bool array, for example
    /// true, false, false for the first object shown only.
    /// </summary>
    static bool[] Shown(params GameObject[] objects) => objects.Select(o => o.activeInHierarchy).ToArray();

    /// <summary>The shop with every object it names, truck 2 on show and the purchase panels hidden.</summary>
    static Buy Shop()
    {
        var shop = Add<Buy>();
        // Every public GameObject field gets a new shown object, whatever it held, so Truck2 is
        // the only truck left on show.
        foreach (var field in typeof(Buy).GetFields().Where(f => f.FieldType == typeof(GameObject)))
        {
            field.SetValue(shop, new GameObject(field.Name));
        }
        shop.scoretext = shop.gameObject.AddComponent<Text>();
        shop.Truck3.SetActive(false);
        shop.tornado4.SetActive(false);
        shop.Bought.SetActive(false);
        shop.NotBought.SetActive(false);
        return shop;
    }

    [Fact]
    public void MainMenuStartsTheAdsAndHidesTheOffPanel()
    {
        PlayerPrefs.SetInt("OffPanel", 1);
        // Starting from zero shows that Start sets the time scale back to 1 rather than leaving it
        // as it was.
        Time.timeScale = 0;
        var menu = Add<MainMenuManager>();
        menu.panelof = Obj();
        menu.gameObject.SendMessage("Start");
        menu.gameObject.SendMessage("Update");
        Assert.False(menu.panelof.activeInHierarchy);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(60, Application.targetFrameRate);
        Assert.Equal(1, PlayerPrefs.GetInt("OffPanel"));
        Assert.Equal("Heyzap GDPR consent False\nHeyzap started for YOUR_HEYZAP_PUBLISHER_ID\nHeyzap banner shown at bottom\n1\n", output.ToString());
    }

    [Fact]
    public void EscapeOpensTheExitDialogWithAnInterstitial()
    {
        // With OffPanel at 0 the off panel is expected to stay shown after Update.
        PlayerPrefs.SetInt("OffPanel", 0);
        var menu = Add<MainMenuManager>();
        menu.panelof = Obj();
        menu.ExitMenu = Obj(false);
        menu.gameObject.SendMessage("Start");
        menu.gameObject.SendMessage("Update");
        Assert.Equal(new[] { true, false }, Shown(menu.panelof, menu.ExitMenu));
        CF2Input.SetKey(KeyCode.Escape, true);
        menu.gameObject.SendMessage("Update");
        // The key is released after the one Update so a press that went unread cannot reach a
        // later test; GetKeyDown already consumes a press it reads.
        CF2Input.SetKey(KeyCode.Escape, false);
        Assert.True(menu.ExitMenu.activeInHierarchy);
        menu.NoExit();
        Assert.False(menu.ExitMenu.activeInHierarchy);
        menu.YesExit();
        // EndsWith skips the ad lines that Start writes; the interstitial line must come before
        // Quit.
        Assert.EndsWith("0\nChartboost interstitial shown at Default\nQuit\n", output.ToString());
    }

    [Fact]
    public void MenuButtonsLoadTheSelectionAndOpenTheStorePages()
    {
        var menu = Add<MainMenuManager>();
        menu.PlayGame();
        menu.MoreGames();
        menu.Feedback();
        Assert.Equal("LoadScene Selection\n"
            + "OpenURL https://play.google.com/store/apps/developer?id=Example+Developer\n"
            + "OpenURL https://play.google.com/store/apps/details?id=com.example.ww2battleground.frontierwar.countershooter.survival\n",
            output.ToString());
    }

    [Fact]
    public void TruckChoiceShowsOnlyThatTruckAndTheHandlerKeepsIt()
    {
        var selector = Add<CarSelector>();
        selector.Truck1 = Obj(false);
        selector.Truck2 = Obj();
        selector.Truck3 = Obj();
        selector.gameObject.SendMessage("Start");
        Assert.Equal(new[] { true, false, false }, Shown(selector.Truck1, selector.Truck2, selector.Truck3));
        selector.Truck3Select();
        Assert.Equal(new[] { false, false, true }, Shown(selector.Truck1, selector.Truck2, selector.Truck3));
        Assert.Equal(3, selector.carSelected);

        var handler = Add<DataHandler>();
        handler.gameObject.SendMessage("Awake");
        // This choice comes before Start, and the assertion that follows expects Start to put it
        // back to 1.
        handler.selectCar(3);
        handler.gameObject.SendMessage("Start");
        Assert.Equal(1, DataHandler.carSel);
        handler.selectCar(2);
        Assert.Equal(2, DataHandler.carSel);
        // Only Awake writes, keeping the handler across scene loads; neither Start nor selectCar
        // writes anything.
        Assert.Equal("DontDestroyOnLoad DataHandler\n", output.ToString());
    }

    [Fact]
    public void LevelShowsTheChosenTruckWithItsControlsAndNoneForAnUnknownOne()
    {
        var level = Add<DataImplementation>();
        GameObject[] all = { level.Truck1 = Obj(), level.Truck2 = Obj(), level.Truck3 = Obj(), level.Truck1Btns = Obj(), level.Truck2Btns = Obj(), level.Truck3Btns = Obj() };
        // 4 matches no truck, so Start is expected to hide nothing.
        DataHandler.carSel = 4;
        level.gameObject.SendMessage("Start");
        Assert.All(all, o => Assert.True(o.activeInHierarchy));
        DataHandler.carSel = 2;
        level.gameObject.SendMessage("Start");
        // Choosing 2 leaves Truck2 and Truck2Btns as the only objects shown.
        Assert.Equal(new[] { false, true, false, false, true, false }, Shown(all));
    }

    [Fact]
    public void ShopFoldsScoresAndSpendsPointsAddedAfterStart()
    {
        PlayerPrefs.SetInt("Highscore", 900);
        PlayerPrefs.SetInt("Scores", 70);
        PlayerPrefs.SetInt("lock1", 0);
        var shop = Shop();
        shop.gameObject.SendMessage("Start");
        shop.gameObject.SendMessage("Update");
        Assert.Equal(0, PlayerPrefs.GetInt("Scores"));
        // The 70 saved in Scores is folded into the 900 of Highscore: 900 + 70 = 970, and Scores
        // drops to 0.
        Assert.Equal("970", shop.scoretext.text);
        Assert.Equal(new[] { true, true, false }, Shown(shop.Buybtn1, shop.buytext1, shop.Playbtn1));

        var levels = Add<LevelLoad>();
        levels.gameObject.SendMessage("Start");
        // A watched rewarded video adds 30, and the next Update shows it: 970 + 30 = 1000.
        levels.rewardedVdeo();
        shop.gameObject.SendMessage("Update");
        Assert.Equal("1000", shop.scoretext.text);
        shop.Buy1();
        Assert.Equal(new[] { true, false }, Shown(shop.Bought, shop.NotBought));
        // Truck 1 costs all 1000 points, leaving 0, and lock1 becomes 1 to mark it owned.
        Assert.Equal(0, PlayerPrefs.GetInt("Highscore"));
        Assert.Equal(1, PlayerPrefs.GetInt("lock1"));
        shop.gameObject.SendMessage("Update");
        // Once the truck is owned, its buy button and price text hide and the play button shows.
        Assert.Equal(new[] { false, false, true }, Shown(shop.Buybtn1, shop.buytext1, shop.Playbtn1));
    }

    [Fact]
    public void ShopRefusesShortPointsAndOffersPlayForAnOwnedTruck()
    {
        PlayerPrefs.SetInt("Highscore", 4999);
        PlayerPrefs.SetInt("Scores", 0);
        PlayerPrefs.SetInt("lock2", 2);
        PlayerPrefs.SetInt("lock3", 0);
        var shop = Shop();
        shop.Truck2.SetActive(false);
        shop.Truck3.SetActive(true);
        shop.gameObject.SendMessage("Start");
        shop.gameObject.SendMessage("Update");
        // With lock2 at 2, truck 2 counts as owned, so its buy button and price text are hidden
        // and play is offered.
        Assert.Equal(new[] { false, false, true }, Shown(shop.Buybtn2, shop.buytext2, shop.Playbtn1));
        shop.Buy3();
        Assert.Equal(new[] { false, true }, Shown(shop.Bought, shop.NotBought));
        Assert.Equal(4999, PlayerPrefs.GetInt("Highscore"));
        // 4999 points fall short for truck 3, so the shop shows NotBought and leaves both the
        // points and lock3 as they were.
        Assert.Equal(0, PlayerPrefs.GetInt("lock3"));
    }

    [Fact]
    public void LevelButtonsLoadLevelsAndARewardedVideoPaysOnlyWhenReady()
    {
        var levels = Add<LevelLoad>();
        levels.rewardedVdeo(); // uses up a video that another test left ready
        // The buffer is cleared so that the exact comparison below covers only the calls that
        // follow.
        output.GetStringBuilder().Clear();
        PlayerPrefs.SetInt("Highscore", 100);
        levels.gameObject.SendMessage("Start");
        levels.LoadLevel(3);
        levels.levlselctn();
        levels.rewardedVdeo();
        levels.rewardedVdeo();
        // Start makes one rewarded video ready; the first call shows it and pays 30, and the
        // second finds none ready and pays nothing: 100 + 30 = 130.
        Assert.Equal(130, PlayerPrefs.GetInt("Highscore"));
        Assert.Equal("Heyzap banner hidden\nLoadLevel 3\nLoadScene level_selection_spider\nHeyzap rewarded video shown\n", output.ToString());
    }

    [Fact]
    public void BackLoadsTheMainMenuAndOkHidesItsPanel()
    {
        Add<BackScrpt>().backBtn();
        var ok = Add<Ok>();
        ok.Panel = Obj();
        ok.Off();
        Assert.False(ok.Panel.activeInHierarchy);
        Assert.Equal("LoadScene MainMenu\n", output.ToString());
    }

    [Fact]
    public void TapPausesWithAnInterstitialOnceTheAdsHaveStarted()
    {
        // Starting the menu starts the ad service, which is what makes the interstitial available
        // when the pause button is tapped.
        Add<MainMenuManager>().gameObject.SendMessage("Start");
        Time.timeScale = 1;
        // Start is expected to clear this, so setting it first shows that Start un-pauses the
        // audio.
        AudioListener.pause = true;
        var pause = Add<Pause>();
        pause.pausemenu = Obj(false);
        pause.controlsoff = Obj();
        pause.gameObject.SendMessage("Start");
        Assert.False(AudioListener.pause);
        pause.gameObject.SendMessage("OnMouseDown");
        Assert.Equal(0, Time.timeScale);
        Assert.True(AudioListener.pause);
        Assert.Equal(new[] { true, false }, Shown(pause.pausemenu, pause.controlsoff));
        Assert.EndsWith("Heyzap interstitial shown\n", output.ToString());
    }

    [Fact]
    public void CheckPointHidesTheArrowForThePlayerOnly()
    {
        var checkPoint = Add<CheckPoint>();
        checkPoint.arrow = Obj();
        var other = Add<Collider>();
        other.gameObject.tag = "Enemy";
        // An object tagged anything but Player leaves the arrow shown.
        checkPoint.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.True(checkPoint.arrow.activeInHierarchy);
        other.gameObject.tag = "Player";
        checkPoint.gameObject.SendMessage("OnTriggerEnter", other);
        Assert.False(checkPoint.arrow.activeInHierarchy);
    }

    [Fact]
    public void RotateSpins800DegreesASecondAroundY()
    {
        var rotate = Add<Rotate>();
        Time.deltaTime = 0.1f;
        rotate.gameObject.SendMessage("Update");
        // 0.1 s at 800 degrees a second gives 80 degrees about Y; the assertion allows three
        // decimal places for float error.
        Assert.Equal(80f, rotate.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void ScrollUVOffsetsTheTextureByTimeTimesSpeed()
    {
        var scroll = Add<ScrollUV>();
        var renderer = scroll.gameObject.AddComponent<Renderer>();
        Time.time = 4;
        scroll.gameObject.SendMessage("Update");
        // At 4 s the offset is 2 on each axis, which is 0.5 a second on both axes.
        Assert.Equal(new Vector2(2, 2), renderer.material.mainTextureOffset);
    }
}

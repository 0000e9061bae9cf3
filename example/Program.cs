// The Unity player's part for the game's scripts: builds the objects of each scene that the scripts
// name, wires them as the scene would, sends the engine's messages and presses the buttons, and prints
// after each step what it shows ("> " lines) beside what the stand-ins in stubs/ write.
using System;
using System.Linq;
using ControlFreak2;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    /// <summary>Gives each GameObject field that the scene leaves unset an object named after the field.</summary>
    static T Wire<T>(T script) where T : Component
    {
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject) && f.GetValue(script) == null))
        {
            field.SetValue(script, new GameObject(field.Name));
        }
        return script;
    }

    static void Show(string step, params GameObject[] objects) =>
        Console.WriteLine("> " + step + ": " + string.Join(", ", objects.Select(o => o.name + (o.activeInHierarchy ? " shown" : " hidden"))));

    static void Main()
    {
        // A returning player: 900 points saved, 70 won in the last level, the off panel dismissed.
        PlayerPrefs.SetInt("Highscore", 900);
        PlayerPrefs.SetInt("Scores", 70);
        PlayerPrefs.SetInt("OffPanel", 1);

        // Scene "MainMenu".
        var menu = Wire(Add<MainMenuManager>("MainMenu"));
        menu.ExitMenu.SetActive(false);
        menu.gameObject.SendMessage("Start");
        menu.gameObject.SendMessage("Update");
        Show("main menu", menu.panelof, menu.ExitMenu);
        Console.WriteLine($"> time scale {Time.timeScale}, frame rate {Application.targetFrameRate}");
        CF2Input.SetKey(KeyCode.Escape, true);
        menu.gameObject.SendMessage("Update");
        CF2Input.SetKey(KeyCode.Escape, false);
        Show("Escape pressed", menu.ExitMenu);
        menu.NoExit();
        Show("No pressed", menu.ExitMenu);
        menu.MoreGames();
        menu.Feedback();
        menu.PlayGame();

        // Scene "Selection": the selector and the shop share the trucks; the data handler stays loaded.
        var handler = Add<DataHandler>("DataHandler");
        handler.gameObject.SendMessage("Awake");
        handler.gameObject.SendMessage("Start");
        var selection = new GameObject("Selection");
        var selector = Wire(selection.AddComponent<CarSelector>());
        var shop = selection.AddComponent<Buy>();
        shop.Truck2 = selector.Truck2;
        shop.Truck3 = selector.Truck3;
        Wire(shop).scoretext = selection.AddComponent<Text>();
        shop.tornado4.SetActive(false);
        shop.Bought.SetActive(false);
        shop.NotBought.SetActive(false);
        var levels = selection.AddComponent<LevelLoad>();
        var ok = selection.AddComponent<Ok>();
        selection.SendMessage("Start");
        selection.SendMessage("Update");
        Show("selection, " + shop.scoretext.text + " points", selector.Truck1, selector.Truck2, selector.Truck3, shop.Playbtn);

        // Truck 2's button calls both handlers, as its click would.
        selector.Truck2Select();
        handler.selectCar(2);
        selection.SendMessage("Update");
        Show("truck " + DataHandler.carSel, selector.Truck1, selector.Truck2, selector.Truck3, shop.Buybtn1, shop.buytext1, shop.Playbtn1);
        shop.Buy1();
        Show("buying truck 2 with " + shop.scoretext.text + " points", shop.Bought, shop.NotBought);
        ok.Panel = shop.NotBought;
        ok.Off();
        Show("OK pressed", shop.NotBought);
        levels.rewardedVdeo();
        selection.SendMessage("Update");
        Console.WriteLine("> rewarded video watched: " + shop.scoretext.text + " points");
        shop.Buy1();
        selection.SendMessage("Update");
        Show("buying again, " + shop.scoretext.text + " points left", shop.Bought, shop.Buybtn1, shop.Playbtn1);
        levels.rewardedVdeo();
        Console.WriteLine("> rewarded video with none ready: " + PlayerPrefs.GetInt("Highscore") + " points");
        levels.levlselctn();

        // Scene "level_selection_spider".
        var levelSelection = Add<LevelLoad>("level_selection_spider");
        levelSelection.gameObject.SendMessage("Start");
        levelSelection.LoadLevel(1);

        // Level 1: the chosen truck and its controls, a checkpoint, a windmill, a scrolling road, the pause button.
        var setup = Wire(Add<DataImplementation>("Level1"));
        setup.gameObject.SendMessage("Start");
        Show("level", setup.Truck1, setup.Truck2, setup.Truck3, setup.Truck1Btns, setup.Truck2Btns, setup.Truck3Btns);
        var checkPoint = Wire(Add<CheckPoint>("CheckPoint"));
        setup.Truck2.tag = "Player";
        checkPoint.gameObject.SendMessage("OnTriggerEnter", setup.Truck2.AddComponent<Collider>());
        Show("truck at the checkpoint", checkPoint.arrow);
        var windmill = Add<Rotate>("Windmill");
        var road = Add<ScrollUV>("Road");
        var roadRenderer = road.gameObject.AddComponent<Renderer>();
        Time.time = 4f;
        Time.deltaTime = 0.1f;
        windmill.gameObject.SendMessage("Update");
        road.gameObject.SendMessage("Update");
        Vector2 offset = roadRenderer.material.mainTextureOffset;
        Console.WriteLine($"> a frame of 0.1 s at 4 s: windmill at {windmill.transform.eulerAngles.y} degrees, road texture offset ({offset.x}, {offset.y})");
        var pause = Wire(Add<Pause>("PauseButton"));
        pause.pausemenu.SetActive(false);
        pause.gameObject.SendMessage("Start");
        pause.gameObject.SendMessage("OnMouseDown");
        Show($"paused, time scale {Time.timeScale}, audio paused {AudioListener.pause}", pause.pausemenu, pause.controlsoff);
        Add<BackScrpt>("Back").backBtn();

        // Scene "MainMenu" again: Yes in the exit dialog quits.
        Add<MainMenuManager>("MainMenu").YesExit();
    }
}

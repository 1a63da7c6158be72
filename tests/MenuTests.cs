/*
 * Checks the menu buttons through the scenes they load after a frame. It covers which levels open
 * with and without lives, what the start reads from saved progress, and how pausing holds time
 * inside a level.
 */
using UnityEngine;
using System;
using CnControls;
using Xunit;
using static Stage;

public class MenuTests
{
    [Fact]
    public void ANewPlayerReachesLevel2AndPlaysIt()
    {
        Fresh("select level");
        Menu("select level").Level2();
        Engine.Frame();
        Assert.Equal("Level2", Scene());
        host.Player();
        Engine.Frame();
        Engine.Frame();
        Assert.Equal("Level2", Scene());

        // With the saved life count at 0, the same Level2 button in a newly made menu is expected
        // to lead to the shop.
        PlayerPrefs.SetInt("life", 0);
        Menu("select level").Level2();
        Engine.Frame();
        Assert.Equal("shop", Scene());
    }

    [Fact]
    public void MenuButtonsLoadTheirScenesAndOpenTheStudiosPages()
    {
        Fresh("menu");
        buttonmanager buttons = Menu();
        foreach ((Action press, string scene) in new (Action, string)[] {
            (buttons.LevelSelect, "select level"), (buttons.Option, "option"), (buttons.shop, "shop"), (buttons.mainmenu, "menu") })
        {
            press();
            // Each press only requests a scene, and the frame loads it at its end, so the scene is
            // checked after the frame.
            Engine.Frame();
            Assert.Equal(scene, Scene());
        }
        buttons.facebook();
        Assert.Equal("https://www.facebook.com/examplegamestudio", Application.openedURL);
        buttons.instagram();
        Assert.Equal("https://www.instagram.com/examplegamestudio/", Application.openedURL);
    }

    [Fact]
    public void SavedProgressIsReadAtStartWithFiveLivesWhenNeverSaved()
    {
        Fresh("menu");
        Assert.Equal(5, buttonmanager.Life);
        PlayerPrefs.SetInt("level5unlock", 1);
        PlayerPrefs.SetInt("coin", 7);
        PlayerPrefs.SetInt("life", 2);
        Menu();
        Assert.True(unlocklevel.level05comleated);
        Assert.False(unlocklevel.level06comleated);
        Assert.Equal(7, coin.Coin);
        Assert.Equal(2, buttonmanager.Life);
    }

    [Fact]
    public void ALockedLevelDoesNothingWithLivesAndSendsToTheShopWithout()
    {
        Fresh("select level");
        buttonmanager buttons = Menu("select level");
        buttons.Level5();
        Engine.Frame();
        Assert.Equal("select level", Scene());
        // With Life at 0, the unlocked Level1 still loads, while the locked Level5, which did
        // nothing while lives were left, now sends the player to the shop.
        buttonmanager.Life = 0;
        buttons.Level1();
        Engine.Frame();
        Assert.Equal("Level1", Scene());
        buttons.Level5();
        Engine.Frame();
        Assert.Equal("shop", Scene());
    }

    [Fact]
    public void PauseStopsTheLevelUntilResumeAndMenuRestartsTime()
    {
        Fresh();
        GameObject player = host.Player();
        var pause = Add<pousemenu>("pause");
        pause.pausemnuGUI = new GameObject("pause panel");
        pause.pausemnuGUI.SetActive(false);
        Engine.Frame();
        player.SendMessage("OnTriggerEnter", Thing("levelcompletad"));
        CnInputManager.SetAxis("Horizontal", 1);
        pause.Pouse();
        // With timeScale 0, Run(3) counts 150 frames, each with deltaTime 0 and no FixedUpdate.
        // Time.time does not advance, so the player stays at the origin and the level end started
        // just before does not come due.
        Engine.Run(3);
        Assert.True(pause.pausemnuGUI.activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(new Vector3(0, 0, 0), player.transform.position);
        Assert.Equal("Level1", Scene());
        pause.Resume();
        Engine.Frame();
        Assert.False(pause.pausemnuGUI.activeSelf);
        Assert.True(player.transform.position.x > 0);
        // After Resume, 2 s of scaled time let that level end reach the level select.
        Engine.Run(2);
        Assert.Equal("select level", Scene());
        pause.Pouse();
        pause.menu();
        Engine.Frame();
        Assert.Equal("menu", Scene());
        Assert.Equal(1, Time.timeScale);
    }
}

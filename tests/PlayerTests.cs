using CnControls;
using UnityEngine;
using Xunit;
using static Stage;

public class PlayerTests
{
    /// <summary>
    /// One frame after building gives the player's scripts their Start call before the test acts.
    /// </summary>
    static GameObject Started()
    {
        GameObject player = host.Player();
        Engine.Frame();
        return player;
    }

    [Fact]
    public void TheStickMovesThePlayerAndSideViewSwapsTheAxes()
    {
        Fresh();
        GameObject player = Started();
        Assert.Equal(300, Application.targetFrameRate);
        CnInputManager.SetAxis("Horizontal", 1);
        CnInputManager.SetAxis("Vertical", 0.5f);
        Engine.Frame();
        // One frame of 0.02 s with the stick at (1, 0.5) moves x by 0.36 and z by 0.18, a speed of
        // 18 per unit of stick.
        Near(new Vector3(0.36f, 0, 0.18f), player.transform.position);
        movement.oldalnézet = true;
        Engine.Frame();
        // In side view the next frame moves the player by (-0.18, 0, 0.36): the horizontal axis
        // drives z, and the vertical axis drives x with its sign flipped.
        Near(new Vector3(0.18f, 0, 0.54f), player.transform.position);
    }

    [Fact]
    public void JumpOnlyFromTheGround()
    {
        Fresh();
        GameObject player = Started();
        CnInputManager.Press("Jump");
        // Without a ground contact, the press read during these two frames leaves the upward
        // velocity at 0.
        Engine.Run(0.04f);
        Assert.Equal(0, player.GetComponent<Rigidbody>().velocity.y);
        player.SendMessage("OnCollisionEnter", Hit("Ground"));
        CnInputManager.Press("Jump");
        // The press falls in a frame with no physics step, so the velocity of 8 after the next
        // full frame shows the jump waits for FixedUpdate.
        Engine.Frame(physicsStep: false);
        Engine.Frame();
        Assert.Equal(8, player.GetComponent<Rigidbody>().velocity.y);
        Assert.True(GameObject.Find("Audio jump").GetComponent<AudioSource>().isPlaying);
        CnInputManager.Press("Jump");
        // A second press with no new ground contact keeps the velocity at 8.
        Engine.Run(0.04f);
        Assert.Equal(8, player.GetComponent<Rigidbody>().velocity.y);
    }

    [Fact]
    public void TheCameraFollowsBehindWideOrFromTheSide()
    {
        Fresh();
        GameObject player = Started();
        var follow = Add<camerafollow>("camera");
        follow.target = player.transform;
        Engine.Frame();
        Assert.Equal(new Vector3(3, 6, -19), follow.Offset);
        Engine.Frame();
        // One frame moves the camera 0.03 of the way from the origin toward the player's position
        // plus the offset, and turns it toward the player.
        Near(new Vector3(3, 6, -19) * 0.03f, follow.transform.position);
        Near((player.transform.position - follow.transform.position).normalized, follow.transform.forward);
        CnInputManager.SetAxis("Vertical", -1);
        Engine.Run(0.6f);
        Assert.Equal(new Vector3(3, 6, -19), follow.Offset);
        Engine.Run(0.2f);
        // Holding the stick back keeps the offset through 0.6 s and switches it to the wide (10,
        // 5, -30) by 0.8 s.
        Assert.Equal(new Vector3(10, 5, -30), follow.Offset);
        player.GetComponent<movement>().Changecamera();
        Engine.Frame();
        Assert.Equal(new Vector3(20, 5, 3), follow.Offset);
        player.GetComponent<movement>().Changecamera();
        Assert.False(movement.oldalnézet);
    }

    static void Died(bool ad)
    {
        // A death is expected to take one of the five lives and save the rest, reset bullets to
        // 10, remove the player and reload Level1.
        Assert.Equal(4, buttonmanager.Life);
        Assert.Equal(4, PlayerPrefs.GetInt("life"));
        Assert.Equal(10, shooting.bulletnumber);
        Assert.Equal(ad, movement.ad);
        Assert.Equal(0, Count("player"));
        Assert.Equal("Level1", Scene());
    }

    [Fact]
    public void EnemiesGreyGroundAndFallsCostALifeAndReloadTheLevel()
    {
        foreach ((string message, string tag, bool ad) in new[] {
            ("OnCollisionEnter", "enemy", false), ("OnCollisionEnter", "2ndground", true), ("OnTriggerEnter", "falldown", true) })
        {
            Fresh();
            GameObject player = Started();
            // Bullets are set below 10 so that the reset made by the death shows.
            shooting.bulletnumber = 3;
            player.SendMessage(message, message == "OnTriggerEnter" ? Thing(tag) : Hit(tag));
            Engine.Frame();
            Died(ad);
        }
    }

    [Fact]
    public void AnEnemyBulletHidesThePlayerAndKillsAfterOneSecond()
    {
        Fresh();
        GameObject player = Started();
        player.SendMessage("OnTriggerEnter", Thing("Enemybullet"));
        Assert.False(player.GetComponent<Renderer>().enabled);
        Assert.Equal(1, Count("player debris"));
        // The hit hides the player at once, and the death comes between 0.9 s and 1.1 s later.
        Engine.Run(0.9f);
        Assert.Equal(5, buttonmanager.Life);
        Engine.Run(0.2f);
        Died(false);
    }

    [Fact]
    public void OutOfLivesOpensTheShopWithTheNoLifePanel()
    {
        Fresh();
        Started();
        buttonmanager.Life = 0;
        Engine.Frame();
        Assert.Equal("shop", Scene());
        var panel = Add<nulllife>("no life");
        panel.panel = new GameObject("no life panel");
        Engine.Frame();
        Assert.True(panel.panel.activeSelf);
        panel.Okunderstand();
        Engine.Frame();
        Assert.False(panel.panel.activeSelf);
    }

    [Fact]
    public void ALevelEndShowsThePanelAndGoesToLevelSelectAfter2s()
    {
        Fresh();
        GameObject player = Started();
        var move = player.GetComponent<movement>();
        shooting.bulletnumber = 3;
        player.SendMessage("OnTriggerEnter", Thing("levelcompletad"));
        Assert.True(GameObject.Find("Audio level").GetComponent<AudioSource>().isPlaying);
        Assert.True(move.panel.activeSelf && movement.ad && movement.gameiscompletad);
        Assert.False(move.chanegecamera.activeSelf);
        Engine.Run(1.9f);
        Assert.Equal("Level1", Scene());
        Engine.Run(0.2f);
        Assert.Equal("select level", Scene());
        // The level end also puts the bullets back from 3 to 10 and clears the completed flag.
        Assert.Equal(10, shooting.bulletnumber);
        Assert.False(movement.gameiscompletad);
    }

    [Fact]
    public void Level6EndStaysOnItsStory()
    {
        Fresh("Level6");
        Started().SendMessage("OnTriggerEnter", Thing("levelcompletad"));
        Engine.Run(2.1f);
        Assert.Equal("story2", Scene());
        Engine.Run(3);
        Assert.Equal("story2", Scene());
    }

    [Fact]
    public void CompletingLevel3SavesItsUnlockAndOpensLevel4()
    {
        Fresh("Level3");
        GameObject player = Started();
        Add<unlocklevel>("unlock");
        player.SendMessage("OnTriggerEnter", Thing("levelcompletad"));
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level3unlock"));

        // The static flag is cleared so that Level4 can open only through the saved level3unlock
        // key that a new menu reads.
        unlocklevel.level03comleated = false;
        Menu("select level").Level4();
        Engine.Frame();
        Assert.Equal("Level4", Scene());
    }

    [Fact]
    public void Fire1SendsABulletForwardWhileAnyAreLeft()
    {
        Fresh();
        GameObject player = Started();
        CnInputManager.Press("Fire1");
        Engine.Frame();
        // The bullet flies along the player's forward (0, 0, 1) at 30, the gun's bullet speed.
        Assert.Equal(new Vector3(0, 0, 30), GameObject.Find("bullet").GetComponent<Rigidbody>().velocity);
        Assert.Equal(9, shooting.bulletnumber);
        Assert.Equal("Ammo:9", player.GetComponent<shooting>().textComp.text);

        shooting.bulletnumber = 0;
        CnInputManager.Press("Fire1");
        Engine.Frame();
        // With no bullets left, the press makes no new shot, so the first shot stays the only
        // bullet.
        Assert.Equal(1, Count("bullet"));
        Assert.Equal(0, shooting.bulletnumber);
    }

    [Fact]
    public void AForcePlanePushesForwardAndTheSecondUnitAppears()
    {
        Fresh();
        GameObject player = Started();
        player.SendMessage("OnTriggerEnter", Thing("forceplane"));
        Assert.Equal(new Vector3(0, 0, 10), player.GetComponent<Rigidbody>().velocity);
        player.SendMessage("OnTriggerEnter", Thing("2nd unit"));
        Assert.True(player.GetComponent<movement>().secondunit.activeSelf);
    }
}

using UnityEngine;
using Xunit;
using static Stage;

public class AdTests
{
    [Fact]
    public void TheAdButtonShowsAfterThePanelIsOpenOver5sEveryTime()
    {
        Fresh();
        var show = Add<adbuttonshow>("ad");
        show.adpanel = new GameObject("ad panel");
        show.adbutton = new GameObject("ad button");
        // 5.5 s is Math.Round(5.5 / 0.02) = 275 frames, past the 5 s the panel has to stay open.
        Engine.Run(5.5f);
        Assert.True(show.adbutton.activeSelf);
        show.adpanel.SetActive(false);
        Engine.Run(1);
        Assert.False(show.adbutton.activeSelf);
        show.adpanel.SetActive(true);
        Engine.Run(5.5f);
        Assert.True(show.adbutton.activeSelf);
        show.minussix();
        Engine.Run(4.5f);
        Assert.False(show.adbutton.activeSelf);
    }

    [Fact]
    public void AWatchedRewardVideoAddsTenCoinsThatAreKept()
    {
        Fresh();
        var video = Add<rewardvideo>("reward");
        Engine.Frame();
        video.Clickonrewardreqest();
        Engine.Load("shop");
        video = Add<rewardvideo>("reward");
        Engine.Frame();
        video.Clickonrewardreqest();
        video.Clickonrewardshow();
        Assert.Equal(10, coin.Coin);
        // Coin is cleared, and Menu() is expected to give back 10, so the reward must also have
        // been saved.
        coin.Coin = 0;
        Menu();
        Assert.Equal(10, coin.Coin);
    }

    [Fact]
    public void AnInterstitialIsRequestedAtStartAndShownOnce3sAfterAnAdDeath()
    {
        Fresh();
        GameObject player = host.Player();
        Add<admanager>("ads");
        Assert.Contains("AD LOADED XXX", Output(Engine.Frame));
        player.SendMessage("OnTriggerEnter", Thing("falldown"));
        Engine.Frame();
        Add<admanager>("ads");
        // No ad is shown within 2.9 s of the second admanager being added, and exactly one SHOW AD
        // line appears within the next 6 s.
        Assert.DoesNotContain("SHOW AD XXX", Output(() => Engine.Run(2.9f)));
        Assert.Single(Output(() => Engine.Run(6)).Split('\n'), line => line == "SHOW AD XXX");
    }

    [Fact]
    public void AVideoShownBeforeItLoadedIsNotReadyAndAddsNothing()
    {
        Fresh();
        var video = Add<rewardvideo>("reward");
        Engine.Frame();
        Assert.Contains("not ready", Output(video.Clickonrewardshow));
        Assert.Equal(0, coin.Coin);
    }
}

/*
 * Checks that coins and ammo act on contact with the player: the count, the sound, the pickup's
 * removal and the coins kept in saved progress.
 */
using UnityEngine;
using Xunit;
using static Stage;

public class PickupTests
{
    [Fact]
    public void ACoinPickedUpInEitherViewCountsSoundsIsGoneAndIsKept()
    {
        Fresh();
        GameObject player = host.Player();
        foreach (bool sideView in new[] { false, true })
        {
            movement.oldalnézet = sideView;
            var pickup = Add<coin>("coin");
            pickup.pickupcoin = Add<AudioSource>("coin sound");
            pickup.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
            Assert.True(pickup.pickupcoin.isPlaying);
        }
        Assert.Equal(2, coin.Coin);
        // After five frames (0.1 / 0.02), the picked-up coins are expected to be gone.
        Engine.Run(0.1f);
        Assert.Equal(0, Count("coin"));
        coin.Coin = 0;
        Menu();
        Assert.Equal(2, coin.Coin);
    }

    [Fact]
    public void AnAmmoPickupAddsFiveBulletsAndIsGone()
    {
        Fresh();
        var hint = Add<TMPro.TextMeshProUGUI>("hint text");
        GameObject player = host.Player();
        var ammo = Add<Ammoholder>("ammo");
        Engine.Frame();
        ammo.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Engine.Frame();
        Assert.Equal(15, shooting.bulletnumber);
        Assert.Equal("Ammo:15", player.GetComponent<shooting>().textComp.text);
        // The hint text stays empty, because the new count is expected only on the player's own
        // ammo text.
        Assert.Equal("", hint.text);
        Assert.True(GameObject.Find("Audio ammo").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(0, Count("ammo"));
    }
}

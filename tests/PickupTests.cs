using UnityEngine;
using Xunit;
using static Stage;

public class PickupTests
{
    [Fact]
    public void APickedUpCoinCountsSoundsIsGoneAndIsKept()
    {
        Fresh();
        GameObject player = host.Player();
        var pickup = Add<coin>("coin");
        pickup.pickupcoin = Add<AudioSource>("coin sound");
        pickup.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Assert.Equal(1, coin.Coin);
        Assert.True(pickup.pickupcoin.isPlaying);
        Engine.Run(0.1f);
        Assert.Equal(0, Count("coin"));
        coin.Coin = 0;
        Menu();
        Assert.Equal(1, coin.Coin);
    }
}

using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Stage;

public class MenuTests
{
    static string Scene() => SceneManager.GetActiveScene().name;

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

        PlayerPrefs.SetInt("life", 0);
        Menu("select level").Level2();
        Engine.Frame();
        Assert.Equal("shop", Scene());
    }
}

using CnControls;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Stage;

public class GunTests
{
    [Fact]
    public void Fire1SendsABulletForwardWhileAnyAreLeft()
    {
        Fresh();
        GameObject player = host.Player();
        Engine.Frame();
        CnInputManager.Press("Fire1");
        Engine.Frame();
        Assert.Equal(new Vector3(0, 0, 30), GameObject.Find("bullet").GetComponent<Rigidbody>().velocity);
        Assert.Equal(9, shooting.bulletnumber);
        Assert.Equal("Ammo:9", player.GetComponent<shooting>().textComp.text);

        shooting.bulletnumber = 0;
        CnInputManager.Press("Fire1");
        Engine.Frame();
        Assert.Equal(1, Count("bullet"));
        Assert.Equal(0, shooting.bulletnumber);
    }
}

public class ProgressTests
{
    [Fact]
    public void CompletingLevel3SavesItsUnlockAndOpensLevel4()
    {
        Fresh("Level3");
        GameObject player = host.Player();
        Add<unlocklevel>("unlock");
        Engine.Frame();
        player.SendMessage("OnTriggerEnter", Thing("levelcompletad"));
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("level3unlock"));

        unlocklevel.level03comleated = false;
        Menu("select level").Level4();
        Engine.Frame();
        Assert.Equal("Level4", SceneManager.GetActiveScene().name);
    }
}

public class SpawnZoneTests
{
    [Fact]
    public void EnemiesAppearWhileThePlayerIsInTheZone()
    {
        Fresh();
        GameObject player = host.Player();
        var zone = Add<enemyspwan>("zone", "enemyspwan");
        zone.transform.position = new Vector3(5, 0, 5);
        zone.enemy = Engine.Prefab("enemy");
        Engine.Frame();
        player.SendMessage("OnTriggerEnter", zone.gameObject.AddComponent<Collider>());
        Engine.Run(7);
        Assert.Equal(2, Count("enemy"));
        Assert.Equal(zone.transform.position, GameObject.Find("enemy").transform.position);

        player.SendMessage("OnTriggerExit", zone.GetComponent<Collider>());
        Engine.Run(7);
        Assert.Equal(2, Count("enemy"));
    }
}

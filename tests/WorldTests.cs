/*
 * Checks how level objects behave by building each scene by hand through Stage, sending collision
 * and trigger messages straight to components, then stepping the engine with Engine.Frame or
 * Engine.Run and asserting on what is left in the scene. Each test starts with Fresh so that
 * shared statics such as enemyhealth.enemyisalive and the spawn flag begin reset. Because the
 * tests share those statics, the assembly-wide setting in Stage stops them from running in
 * parallel.
 */
using TMPro;
using UnityEngine;
using Xunit;
using static Stage;

public class WorldTests
{
    [Fact]
    public void TwoBulletsRemoveAnEnemyAndABulletGoesOnAnyContact()
    {
        Fresh();
        var enemy = Add<enemyhealth>("enemy");
        enemy.enemydec = Engine.Prefab("enemy debris");
        var shot = new GameObject("bullet", typeof(Collider), typeof(bullet)) { tag = "bullet" };
        // The same bullet collider hits twice, and after the first hit the enemy must still be
        // alive, so one bullet is not enough to remove it.
        enemy.gameObject.SendMessage("OnTriggerEnter", shot.GetComponent<Collider>());
        Engine.Frame();
        Assert.True(enemyhealth.enemyisalive);
        enemy.gameObject.SendMessage("OnTriggerEnter", shot.GetComponent<Collider>());
        // The bullet touches something tagged wall rather than an enemy and should still be
        // removed, which gives zero enemies and zero bullets after the next frame.
        shot.SendMessage("OnTriggerEnter", Thing("wall"));
        Engine.Frame();
        Assert.Equal(0, Count("enemy") + Count("bullet"));
        Assert.Equal(1, Count("enemy debris"));
        Assert.False(enemyhealth.enemyisalive);
    }

    [Fact]
    public void APushedBoxSlidesAndABulletBreaksIt()
    {
        Fresh();
        GameObject player = host.Player();
        var box = new GameObject("box", typeof(Rigidbody), typeof(boxscript));
        // The debris prefab carries boxdec, which the later two-second run relies on to clear the
        // debris away.
        box.GetComponent<boxscript>().boxdestruction = Engine.Prefab("box debris", typeof(boxdec));
        Engine.Frame();
        AudioSource slide = GameObject.Find("Audio slide").GetComponent<AudioSource>();
        // Contact with the player should start the slide sound and lock rotation on all three
        // axes, and the exit message reverses both.
        box.SendMessage("OnCollisionEnter", new Collision(player));
        Assert.True(slide.isPlaying);
        Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ,
            box.GetComponent<Rigidbody>().constraints);
        box.SendMessage("OnCollisionExit", new Collision(player));
        Assert.False(slide.isPlaying);
        Assert.Equal(RigidbodyConstraints.None, box.GetComponent<Rigidbody>().constraints);
        box.SendMessage("OnTriggerEnter", Thing("bullet"));
        // A tenth of a second is enough for the box to be replaced by exactly one debris object.
        Engine.Run(0.1f);
        Assert.Equal(0, Count("box"));
        Assert.Equal(1, Count("box debris"));
        Engine.Run(2);
        Assert.Equal(0, Count("box debris"));
    }

    [Fact]
    public void ABouncySurfaceSoundsWhenThePlayerLands()
    {
        Fresh();
        GameObject player = host.Player();
        var surface = Add<bouncysurface>("surface");
        Engine.Frame();
        surface.gameObject.SendMessage("OnCollisionEnter", new Collision(player));
        Assert.True(GameObject.Find("Audio surface").GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void TutorialHintsFollowEachOtherAndClearAfter42s()
    {
        Fresh();
        var text = Add<TextMeshProUGUI>("hint text");
        var hints = Add<bevezetotext>("tutorial");
        hints.panel = new GameObject("hint panel");
        hints.panel.SetActive(false);
        float at = 0;
        // Each pair is an absolute time and the hint expected then, and each run advances by the
        // gap from the previous time, so 6.1 minus 2.1 gives a four-second step. The times fall
        // just after each change, so at 1.9 nothing shows yet and by 42.1 the text has cleared.
        foreach ((float time, string hint) in new[] { (1.9f, ""), (2.1f, "Use the joystick to move"),
            (6.1f, "Use the bottom button to jump"), (15.1f, "Use the upper button to shoot"),
            (22.1f, "Push the box to the correct place"), (32.1f, "warning! qrey ground killing you"), (42.1f, "") })
        {
            Engine.Run(time - at);
            at = time;
            Assert.Equal(hint, text.text);
            // The panel is active exactly when a hint text is showing.
            Assert.Equal(hint != "", hints.panel.activeSelf);
        }
    }

    [Fact]
    public void AnEnemyBulletHidesAMeshAndLeavesItsObject()
    {
        Fresh();
        var mesh = new GameObject("wall", typeof(Renderer), typeof(renderer));
        Engine.Frame();
        mesh.SendMessage("OnTriggerEnter", Thing("Enemybullet"));
        Engine.Frame();
        // Only the renderer is switched off, and the wall object itself stays in the scene.
        Assert.False(mesh.GetComponent<Renderer>().enabled);
        Assert.Equal(1, Count("wall"));
    }

    [Fact]
    public void EnemiesAppearWhileThePlayerIsInTheZone()
    {
        Fresh();
        GameObject player = host.Player();
        var zone = Add<enemyspwan>("zone", "enemyspwan");
        zone.transform.position = new Vector3(5, 0, 5);
        zone.enemy = Engine.Prefab("enemy");
        Engine.Frame();
        // Entering the zone's collider starts spawning, and seven seconds yields two enemies
        // placed at the zone's position.
        player.SendMessage("OnTriggerEnter", zone.gameObject.AddComponent<Collider>());
        Engine.Run(7);
        Assert.Equal(2, Count("enemy"));
        Assert.Equal(zone.transform.position, GameObject.Find("enemy").transform.position);

        // After the player leaves, another seven seconds adds no enemy, so the count stays at two.
        player.SendMessage("OnTriggerExit", zone.GetComponent<Collider>());
        Engine.Run(7);
        Assert.Equal(2, Count("enemy"));
    }
}

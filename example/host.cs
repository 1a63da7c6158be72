// The start: plays the engine's part on the stand-ins in stubs/. The engine builds each scene from the project's
// scenes; here the host makes their objects when a scene loads. Then it plays one short round and prints each step.
using System;
using CnControls;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class host
{
    public static void Main()
    {
        // Build is attached before the first Engine.Load because Load raises sceneLoaded at once,
        // and a handler added later would miss the menu scene and its buttons.
        SceneManager.sceneLoaded += Build;
        Engine.Load("menu");
        Step("start");
        // A scene change asked for through SceneManager.LoadScene only sets the pending scene. The
        // Frame inside the next Step loads it, so each lookup after a Step sees the new scene's
        // objects.
        UnityEngine.Object.FindObjectOfType<buttonmanager>().LevelSelect();
        Step("LevelSelect");
        UnityEngine.Object.FindObjectOfType<buttonmanager>().Level1();
        Step("Level1");
        // The axis stays set until it is set back. Run(1) is Math.Round(1 / 0.02) = 50 frames with
        // the stick held right.
        CnInputManager.SetAxis("Horizontal", 1);
        Engine.Run(1);
        CnInputManager.SetAxis("Horizontal", 0);
        Step("joystick right for 1 s");
        GameObject player = GameObject.Find("player");
        // Nothing is simulated, so contacts are delivered by name: SendMessage calls
        // OnTriggerEnter on each script of the coin, with the player's collider as the other
        // party.
        GameObject.Find("coin").SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Step("touch the coin");
        player.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("ground")));
        // Press stores the current frame count, and GetButtonDown matches only that count. The
        // press is therefore seen only by the Frame right after it, since Frame increments the
        // count at its end.
        CnInputManager.Press("Jump");
        Engine.Frame();
        Step("jump");
        Console.WriteLine("  upward velocity " + player.GetComponent<Rigidbody>().velocity.y);
        // The frame after each press instantiates a copy of the bullet prefab. Find can reach that
        // copy because the prefab itself is kept out of the scene.
        for (int shot = 1; shot <= 2; shot++)
        {
            CnInputManager.Press("Fire1");
            Engine.Frame();
            GameObject bullet = GameObject.Find("bullet"), enemy = GameObject.Find("enemy");
            enemy.SendMessage("OnTriggerEnter", bullet.GetComponent<Collider>());
            bullet.SendMessage("OnTriggerEnter", enemy.GetComponent<Collider>());
            Step("shoot the enemy");
            Console.WriteLine("  enemy alive " + enemyhealth.enemyisalive);
        }
        GameObject.Find("ammo").SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Step("touch the ammo pickup");
        player.SendMessage("OnTriggerEnter", GameObject.Find("finish").GetComponent<Collider>());
        Step("level complete");
        Engine.Run(2);
        Step("2 s later");
    }

    static void Step(string step)
    {
        // The frame comes first, so whatever the last action started (Start calls, Update, a
        // pending scene load) has taken effect before the state is printed.
        Engine.Frame();
        // Menu scenes have no player and Find skips inactive objects, so this may be null, and the
        // position part is then left out.
        Vector3? at = GameObject.Find("player")?.transform.position;
        Console.WriteLine($"> {step}: scene \"{SceneManager.GetActiveScene().name}\"" +
            (at is Vector3 p ? $", player at ({p.x:0.##}, {p.y:0.##}, {p.z:0.##})" : "") +
            $", coins {coin.Coin}, bullets {shooting.bulletnumber}, lives {buttonmanager.Life}" +
            $", text \"{UnityEngine.Object.FindObjectOfType<TextMeshProUGUI>()?.text}\"");
    }

    /// <summary>Makes the objects of a scene that has just loaded.</summary>
    public static void Build(Scene scene)
    {
        if (scene.name == "menu" || scene.name == "select level")
            new GameObject("buttons", typeof(buttonmanager));
        if (!scene.name.StartsWith("Level"))
            return;
        GameObject player = Player();
        player.transform.position = new Vector3(0, 1, 0);
        new GameObject("camera", typeof(camerafollow)).GetComponent<camerafollow>().target = player.transform;
        new GameObject("ground") { tag = "Ground" };
        new GameObject("coin", typeof(Collider), typeof(coin)).GetComponent<coin>().pickupcoin =
            new GameObject("Audio coin", typeof(AudioSource)).GetComponent<AudioSource>();
        new GameObject("ammo", typeof(Collider), typeof(Ammoholder));
        // Engine.Prefab keeps the debris out of the scene, so its boxdec script gets no frame
        // calls until a copy is instantiated.
        new GameObject("box", typeof(Rigidbody), typeof(Collider), typeof(boxscript))
            .GetComponent<boxscript>().boxdestruction = Engine.Prefab("box debris", typeof(boxdec));
        new GameObject("enemy", typeof(Collider), typeof(enemyhealth)) { tag = "enemy" }
            .GetComponent<enemyhealth>().enemydec = Engine.Prefab("enemy debris");
        new GameObject("finish", typeof(Collider)) { tag = "levelcompletad" };
        new GameObject("tutorial", typeof(bevezetotext)).GetComponent<bevezetotext>().panel = new GameObject("hint panel");
        new GameObject("ads", typeof(admanager), typeof(unlocklevel));
        // Panels start hidden: Find, FindObjectOfType and the frame loop all skip inactive objects
        // until SetActive(true) is called on them.
        new GameObject("pause", typeof(pousemenu)).GetComponent<pousemenu>().pausemnuGUI = Hidden("pause panel");
        new GameObject("no life", typeof(nulllife)).GetComponent<nulllife>().panel = Hidden("no life panel");
    }

    /// <summary>The player of a level, with its ammo text, its prefabs and the sound objects that the scripts look up.</summary>
    public static GameObject Player()
    {
        foreach (string sound in new[] { "Audio die", "Audio jump", "Audio level", "Audio ammo", "Audio slide", "Audio surface" })
            new GameObject(sound, typeof(AudioSource));
        var player = new GameObject("player", typeof(Rigidbody), typeof(Renderer), typeof(Collider)) { tag = "Player" };
        var move = player.AddComponent<movement>();
        move.panel = Hidden("level complete panel");
        move.chanegecamera = new GameObject("change camera button");
        move.secondunit = Hidden("second unit");
        move.playerdec = Engine.Prefab("player debris");
        var gun = player.AddComponent<shooting>();
        // Instantiate copies the name and tag, so every shot is an object named bullet, tagged
        // bullet, with its own Rigidbody whose velocity the gun sets.
        gun.bullet = Engine.Prefab("bullet", typeof(Rigidbody), typeof(Collider), typeof(bullet));
        gun.bullet.tag = "bullet";
        gun.textComp = new GameObject("ammo text", typeof(TextMeshProUGUI)).GetComponent<TextMeshProUGUI>();
        return player;
    }

    static GameObject Hidden(string name)
    {
        // The object joins the scene before it is deactivated, so it stays in the scene list and
        // can be shown again later.
        var obj = new GameObject(name);
        obj.SetActive(false);
        return obj;
    }
}

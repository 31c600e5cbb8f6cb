// The host's part: loads the mod as the loader does, sets the scene up and plays one frame per argument.
using System;
using BepInEx;
using UnityEngine;

// Runs the mod's plugin Awake and Start before any frame, so whatever they set up is in place when
// the frames below run.
Chainloader.LoadPlugins(typeof(EasyTreesy.Main).Assembly);
MessageHud.instance = new GameObject().AddComponent<MessageHud>();
GameCamera.instance = new GameObject().AddComponent<GameCamera>();
// In the tests, this facing with the default power of 60 gives a flung log a velocity of (36, 0,
// 48).
GameCamera.instance.transform.forward = new Vector3(0.6f, 0f, 0.8f);
var player = new GameObject().AddComponent<Player>();

foreach (var frame in args)
{
    // IsDefined turns away numeric strings such as 7, which TryParse accepts even though they name
    // no key here.
    if (Enum.TryParse(frame, out KeyCode key) && Enum.IsDefined(key))
    {
        Input.m_keyDown = key;
        player.Update();
        // Cleared right after the update, so the key counts as down for this one frame only.
        Input.m_keyDown = null;
    }
    else if (frame == "tree")
    {
        var tree = new GameObject().AddComponent<TreeBase>();
        tree.m_health = 100f;
        tree.Awake();
        Console.WriteLine($"tree health {tree.m_health}");
    }
    else if (frame == "log")
    {
        var body = new GameObject().AddComponent<Rigidbody>();
        body.gameObject.AddComponent<TreeLog>().Awake();
        Console.WriteLine($"log velocity {body.velocity} angular velocity {body.angularVelocity}");
    }
    else
    {
        Console.WriteLine($"'{frame}' is not a frame: a KeyCode name, tree or log");
    }
}

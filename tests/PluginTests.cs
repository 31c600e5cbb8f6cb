/*
 * Drives the mod through the stub game in one process. A static constructor loads the plugin and
 * sets up the HUD and camera once. Each test instance then resets the three settings and captures
 * standard output. Hotkey tests press a key for one frame through Player.Update and compare the
 * HUD lines it printed. Tree and log tests call Awake on fresh components and check the values
 * left behind.
 */
using System;
using System.IO;
using BepInEx;
using EasyTreesy.Patches;
using UnityEngine;
using Xunit;

namespace EasyTreesy.Tests;

public class PluginTests
{
    // Harmony patches are process-wide, so the loader runs once for the whole test process.
    static PluginTests()
    {
        Chainloader.LoadPlugins(typeof(Main).Assembly);
        MessageHud.instance = new GameObject().AddComponent<MessageHud>();
        GameCamera.instance = new GameObject().AddComponent<GameCamera>();
        GameCamera.instance.transform.forward = new Vector3(0.6f, 0f, 0.8f);
    }

    private readonly StringWriter output = new();

    public PluginTests()
    {
        Settings.TreeSinEnabled = false;
        Settings.OneShotEnabled = true;
        Settings.PowerHit = Settings.PowerHitDefault;
        // The HUD stub writes notices to the console, so redirecting output lets Press read them
        // back.
        Console.SetOut(output);
    }

    /// <summary>Presses the key for one frame and returns the notices that frame showed.</summary>
    private string Press(KeyCode key)
    {
        // Clearing first keeps only this frame's notices in the result, not those of earlier
        // presses.
        output.GetStringBuilder().Clear();
        Input.m_keyDown = key;
        // A fresh Player is made for each press; Update is the frame in which the mod's hotkey
        // checks run.
        new GameObject().AddComponent<Player>().Update();
        Input.m_keyDown = null;
        return output.ToString();
    }

    private static string Notice(string text) => $"[TopLeft] EasyTreesy: {text}{Environment.NewLine}";

    [Fact]
    public void Keypad1TogglesTreeSinOnce()
    {
        Assert.Equal(Notice("TreeSin ENABLED"), Press(KeyCode.Keypad1));
        Assert.True(Settings.TreeSinEnabled);
        Assert.Equal(Notice("TreeSin DISABLED"), Press(KeyCode.Keypad1));
        Assert.False(Settings.TreeSinEnabled);
    }

    [Fact]
    public void Keypad3TogglesOneShotTrees()
    {
        Assert.Equal(Notice("One Shot Trees DISABLED"), Press(KeyCode.Keypad3));
        Assert.False(Settings.OneShotEnabled);
        Assert.Equal(Notice("One Shot Trees ENABLED"), Press(KeyCode.Keypad3));
        Assert.True(Settings.OneShotEnabled);
    }

    [Fact]
    public void PowerKeysChangeNothingWhileTreeSinIsOff()
    {
        Assert.Equal("", Press(KeyCode.PageUp));
        Assert.Equal("", Press(KeyCode.PageDown));
        Assert.Equal(60f, Settings.PowerHit);
    }

    [Fact]
    public void PowerKeysStepByTenWhileTreeSinIsOn()
    {
        Settings.TreeSinEnabled = true;
        // From the default of 60, one PageUp step gives 70, and the notice names the new value.
        Assert.Equal(Notice("Odin has changed your tree hitting power to 70!"), Press(KeyCode.PageUp));
        Press(KeyCode.PageDown);
        Assert.Equal(60f, Settings.PowerHit);

        // A step stops at each limit.
        Settings.PowerHit = 895f;
        // 895 plus a step of 10 would pass 900, so the value stops at 900.
        Press(KeyCode.PageUp);
        Assert.Equal(900f, Settings.PowerHit);
        Settings.PowerHit = 55f;
        Press(KeyCode.PageDown);
        Assert.Equal(50f, Settings.PowerHit);
    }

    [Fact]
    public void TreeHealthFollowsOneShotTrees()
    {
        var tree = new GameObject().AddComponent<TreeBase>();
        tree.m_health = 100f;
        tree.Awake();
        // With One Shot Trees on, Awake replaces the health of 100 with 0.0001.
        Assert.Equal(0.0001f, tree.m_health);
        Settings.OneShotEnabled = false;
        tree.m_health = 100f;
        tree.Awake();
        // With One Shot Trees off, Awake still replaces the 100, here with 60.
        Assert.Equal(60f, tree.m_health);
    }

    /// <summary>Makes a log, with a Rigidbody where asked, and wakes it.</summary>
    private static TreeLog WakeLog(bool withBody)
    {
        var gameObject = new GameObject();
        if (withBody)
            gameObject.AddComponent<Rigidbody>();
        var log = gameObject.AddComponent<TreeLog>();
        log.Awake();
        return log;
    }

    [Fact]
    public void TreeSinFlingsLogsWithABody()
    {
        Assert.Equal(default, WakeLog(true).m_body.velocity);
        Settings.TreeSinEnabled = true;
        // A log with no Rigidbody keeps a null body, and waking it throws nothing.
        Assert.Null(WakeLog(false).m_body);

        var body = WakeLog(true).m_body;
        // Matches the camera's forward (0.6, 0, 0.8) scaled by the power of 60.
        Assert.Equal(new Vector3(36f, 0f, 48f), body.velocity);
        // The spin is each of TreeSplosion's random numbers times -3, less the velocity.
        var spin = body.angularVelocity + body.velocity;
        // Dividing by -3 recovers each random number; x and z lie between -1080 and 1079, while y
        // lies between 10 and 359.
        Assert.InRange(spin.x / -3f, -1080f, 1079f);
        Assert.InRange(spin.y / -3f, 10f, 359f);
        Assert.InRange(spin.z / -3f, -1080f, 1079f);
    }
}

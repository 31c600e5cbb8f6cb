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
        Console.SetOut(output);
    }

    /// <summary>Presses the key for one frame and returns the notices that frame showed.</summary>
    private string Press(KeyCode key)
    {
        output.GetStringBuilder().Clear();
        Input.m_keyDown = key;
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
        Assert.Equal(Notice("Odin has changed your tree hitting power to 70!"), Press(KeyCode.PageUp));
        Press(KeyCode.PageDown);
        Assert.Equal(60f, Settings.PowerHit);

        // Each clamp runs before the step, so the step still goes one past it.
        Settings.PowerHit = 905f;
        Press(KeyCode.PageUp);
        Assert.Equal(910f, Settings.PowerHit);
        Settings.PowerHit = 45f;
        Press(KeyCode.PageDown);
        Assert.Equal(40f, Settings.PowerHit);
    }
}

// Stand-in for the game's own classes: the members that the mod patches and calls.
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

public class Player : MonoBehaviour
{
    // The game's frame work is not rebuilt; the mod's hotkeys run after it.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update() { }
}

public class TreeBase : MonoBehaviour
{
    public float m_health;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() { }
}

public class TreeLog : MonoBehaviour
{
    public Rigidbody m_body;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Awake() => m_body = (Rigidbody)GetComponent(typeof(Rigidbody));
}

public class GameCamera : MonoBehaviour
{
    public static GameCamera instance;
}

/// <summary>The HUD's stand-in: each message is one line on standard output.</summary>
public class MessageHud : MonoBehaviour
{
    public static MessageHud instance;

    public enum MessageType { TopLeft = 1 }

    public void ShowMessage(MessageType type, string text, int amount, Sprite icon) => Console.WriteLine($"[{type}] {text}");
}

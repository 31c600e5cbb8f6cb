// Stand-in for the Unity engine: the members that the mod and its host call, with no engine behind them.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Only a null check here, whereas Unity's bool conversion is also false for a destroyed
    /// object.
    /// </summary>
    public static implicit operator bool(Object exists) => exists is not null;
}

public class GameObject : Object
{
    internal readonly List<Component> m_components = new();

    public GameObject() => transform = AddComponent<Transform>();

    public Transform transform { get; }

    public Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        m_components.Add(component);
        return component;
    }

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }

    public Transform transform => gameObject.transform;

    public Component GetComponent(Type type) => gameObject.m_components.Find(type.IsInstanceOfType);
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    /// <summary>
    /// A plain field here, whereas Unity derives forward from the rotation.
    /// </summary>
    public Vector3 forward;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    public Vector3 angularVelocity;
}

public class Sprite : Object { }

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

    public override string ToString() => $"({x}, {y}, {z})";
}

public enum KeyCode { PageUp, PageDown, Keypad1, Keypad3 }

/// <summary>The keyboard's stand-in: the host sets the key that goes down this frame.</summary>
public static class Input
{
    public static KeyCode? m_keyDown;

    public static bool GetKeyDown(KeyCode key) => m_keyDown == key;
}

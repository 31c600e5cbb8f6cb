// Stand-in for the BepInEx plugin loader: the plugin attribute, the plugin base class and the loader's start.
using System;
using System.Reflection;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx;

[AttributeUsage(AttributeTargets.Class)]
public class BepInPlugin : Attribute
{
    public BepInPlugin(string GUID, string Name, string Version) => (this.Name, this.Version) = (Name, Version);

    public string Name { get; }
    public string Version { get; }
}

public class BaseUnityPlugin : MonoBehaviour
{
    protected ManualLogSource Logger { get; } = new();
}

public static class Chainloader
{
    /// <summary>
    /// Does what the loader and the engine do at start: each plugin class becomes a component on a
    /// new GameObject, then its Awake and Start run.
    /// </summary>
    public static void LoadPlugins(Assembly assembly)
    {
        foreach (var type in assembly.GetTypes())
        {
            var info = type.GetCustomAttribute<BepInPlugin>();
            if (info == null || !type.IsSubclassOf(typeof(BaseUnityPlugin)))
                continue;
            Console.WriteLine($"Loading [{info.Name} {info.Version}]");
            var plugin = new GameObject().AddComponent(type);
            foreach (var message in new[] { "Awake", "Start" })
                type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(plugin, null);
        }
    }
}

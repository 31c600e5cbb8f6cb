/*
 * Plugin entry point: the constructor prepares a logger, a Harmony instance keyed by the plugin's
 * identifier, and the folder holding the assembly, and Start then applies every Harmony patch
 * class in this assembly.
 */
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using HarmonyLib.Tools;

namespace EasyTreesy;

[BepInPlugin(GUID, MODNAME, VERSION)]
public class Main : BaseUnityPlugin
{
    public const string MODNAME = "EasyTreesyTreeSin";
    public const string AUTHOR = "BraviNex";
    /// <summary>
    /// Combines author and name into the plugin's unique id, which also names the Harmony instance.
    /// </summary>
    public const string GUID = $"{AUTHOR}_{MODNAME}";
    public const string VERSION = "1.2.0.0";
    internal readonly ManualLogSource log;
    internal readonly Harmony harmony;
    internal readonly Assembly assembly;
    public readonly string modFolder;

    public Main()
    {
        _ = HarmonyFileLog.Enabled;
#pragma warning disable CS0618 // Type or member is obsolete
        log = Logger;
#pragma warning restore CS0618 // Type or member is obsolete
        harmony = new Harmony(GUID);
        assembly = Assembly.GetExecutingAssembly();
        modFolder = Path.GetDirectoryName(assembly.Location);
    }

    public void Start()
    {
        harmony.PatchAll(assembly);
    }
}

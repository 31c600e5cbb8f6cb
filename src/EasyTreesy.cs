/*
 * Loads as a BepInEx plugin whose Awake starts Harmony under the plugin GUID, which applies this
 * assembly's patch classes.
 */
using BepInEx;
using HarmonyLib;
using UnityEngine;

namespace EasyTreesy
{
    internal class EasyTreesy : BaseUnityPlugin
    {
        public const string PluginGUID = "modmaker.EasyTreesy";

        public const string PluginName = "EasyTreesy";

        public const string PluginVersion = "1.0.0";
        
        public void Awake()
        {
            Harmony harmony = new Harmony(PluginGUID);
            // PatchAll scans the calling assembly for HarmonyPatch-attributed classes.
            harmony.PatchAll();
        }
    }
}

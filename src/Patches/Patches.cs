using HarmonyLib;
using UnityEngine;

namespace EasyTreesy.Patches
{
    [HarmonyPatch(typeof(TreeBase), "Awake")]
    public static class Patches
    {
        /// <summary>
        /// Runs after TreeBase.Awake while One Shot Trees is on; health already at or below 0.0001
        /// stays unchanged.
        /// </summary>
        private static void Postfix(ref TreeBase __instance)
        {
            if (Settings.OneShotEnabled && __instance.m_health > TreeHealth.new_Health)
            {
                __instance.m_health = TreeHealth.new_Health;
            }
        }
    }
}

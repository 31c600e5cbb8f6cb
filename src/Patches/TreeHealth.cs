/*
 * After each tree's Awake, sets its health to a tiny value when one-shot is on, otherwise to 60;
 * trees already awake keep their earlier health.
 */
using HarmonyLib;

namespace EasyTreesy.Patches;

[HarmonyPatch(typeof(TreeBase), nameof(TreeBase.Awake))]
public static class TreeHealth
{
    public static float new_Health = 0.0001f;

    [HarmonyPostfix]
    private static void Postfix(ref TreeBase __instance)
    {
        if (Settings.OneShotEnabled)
        {
            __instance.m_health = new_Health;
        }
        else
        {
            __instance.m_health = 60f;
        }
    }
}

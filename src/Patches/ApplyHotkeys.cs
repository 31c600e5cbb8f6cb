/*
 * Runs after every Player.Update and polls four keys: keypad 1 and keypad 3 flip the two Settings
 * toggles, while Page Up and Page Down step the log-launch power. Each change is reported through
 * Configuration.notifyUser, and power only changes while TreeSin is on.
 */
using HarmonyLib;
using UnityEngine;

namespace EasyTreesy.Patches;

[HarmonyPatch(typeof(Player), nameof(Player.Update))]
public static class ApplyHotkeys
{
    [HarmonyPostfix]
    private static void Postfix()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding the key toggles just
        // once.
        if (Input.GetKeyDown(KeyCode.Keypad1))
        {
            Settings.TreeSinEnabled = !Settings.TreeSinEnabled;
            if (!Settings.TreeSinEnabled)
            {
                Configuration.notifyUser("TreeSin DISABLED");
            }
            else
            {
                Configuration.notifyUser("TreeSin ENABLED");
            }
        }
        if (Input.GetKeyDown(KeyCode.Keypad3))
        {
            Settings.OneShotEnabled = !Settings.OneShotEnabled;
            if (!Settings.OneShotEnabled)
            {
                Configuration.notifyUser("One Shot Trees DISABLED");
            }
            else
            {
                Configuration.notifyUser("One Shot Trees ENABLED");
            }
        }
        if (Input.GetKeyDown(KeyCode.PageUp))
        {
            if (Settings.TreeSinEnabled)
            {
                // Raises power by one step and clamps at the maximum: 890 + 10 = 900, and a
                // further press stays at 900.
                Settings.PowerHit = Settings.PowerHit + Settings.PowerHitInc;
                if (Settings.PowerHit > Settings.PowerHitMax)
                    Settings.PowerHit = Settings.PowerHitMax;
                Configuration.notifyUser($"Odin has changed your tree hitting power to {Settings.PowerHit}!");
            }
        }
        if (Input.GetKeyDown(KeyCode.PageDown))
        {
            if (Settings.TreeSinEnabled)
            {
                // Lowers power by one step with the floor at PowerHitMin, which is 50 with the
                // defaults: 60 - 10 = 50, and another press holds at 50.
                Settings.PowerHit = Settings.PowerHit - Settings.PowerHitInc;
                if (Settings.PowerHit <= Settings.PowerHitMin)
                    Settings.PowerHit = Settings.PowerHitMin;
                Configuration.notifyUser($"Odin has changed your tree hitting power to {Settings.PowerHit}!");
            }
        }
    }
}

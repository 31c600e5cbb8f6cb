/*
 * When TreeSin is on, each log that wakes with a Rigidbody is launched along the camera's facing
 * direction at PowerHit speed and given a random spin.
 */
using System;
using System.Collections.Generic;
using HarmonyLib;
using UnityEngine;

namespace EasyTreesy.Patches;

[HarmonyPatch(typeof(TreeLog), nameof(TreeLog.Awake))]
public static class TreeSplosion
{
    // One generator for all logs: fresh ones made in the same tick would share a seed.
    private static readonly System.Random random = new System.Random();

    [HarmonyPostfix]
    private static void Postfix(ref TreeLog __instance)
    {
        if (Settings.TreeSinEnabled)
        {
            List<TreeLog> treeLogs = new List<TreeLog>();
            // Logs without a Rigidbody are left untouched, so the list holds this one log or none.
            if (__instance.GetComponent(typeof(Rigidbody)))
            {
                treeLogs.Add(__instance);
            }

            foreach (TreeLog treeLog in treeLogs)
            {
                // Next excludes its upper bound, so X and Z fall in -1080 to 1079 and Y in 10 to
                // 359.
                var spinX = random.Next(-1080, 1080);
                var spinY = random.Next(10, 360);
                var spinZ = random.Next(-1080, 1080);
                var velocity = default(Vector3);
                var spin = new Vector3(spinX, spinY, spinZ);

                // Camera forward is a unit vector, so speed equals PowerHit: looking level
                // straight ahead at 60 gives (0, 0, 60).
                velocity.x = GameCamera.instance.transform.forward.x * Settings.PowerHit;
                velocity.y = GameCamera.instance.transform.forward.y * Settings.PowerHit;
                velocity.z = GameCamera.instance.transform.forward.z * Settings.PowerHit;

                treeLog.m_body.velocity = velocity;
                // This works out to -3 times spin minus velocity, e.g. spin (100, 50, -200) with
                // velocity (0, 0, 60) gives (-300, -150, 540).
                treeLog.m_body.angularVelocity = (spin - (velocity + (spin * 4f)));
            }
        }
    }
}

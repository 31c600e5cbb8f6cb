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
            // Only a log that carries a Rigidbody is launched, so the list holds at most this one
            // log.
            if ((bool)__instance.GetComponent(typeof(Rigidbody)))
            {
                treeLogs.Add(__instance);
            }

            foreach (TreeLog treeLog in treeLogs)
            {
                var yMin = random.Next(-1080, 1080);
                var yMax = random.Next(10, 360);
                var vel = random.Next(-1080, 1080);
                var vel1 = default(Vector3);
                var angVel1 = new Vector3(yMin, yMax, vel);

                // Velocity is the camera's forward direction scaled by PowerHit, so a PowerHit of
                // 60 gives speed 60 along the view.
                vel1.x = GameCamera.instance.transform.forward.x * Settings.PowerHit;
                vel1.y = GameCamera.instance.transform.forward.y * Settings.PowerHit;
                vel1.z = GameCamera.instance.transform.forward.z * Settings.PowerHit;

                treeLog.m_body.velocity = vel1;
                treeLog.m_body.angularVelocity = (angVel1 - (vel1 + (angVel1 * 4f)));
            }
        }
    }
}

/*
 * Shows short on-screen messages through the game's message HUD, prefixing each with the mod's
 * name; the parameterless overload announces loading at top left.
 */
using UnityEngine;

namespace EasyTreesy;

internal class Configuration
{
    public static void notifyUser(string Message, MessageHud.MessageType position = MessageHud.MessageType.TopLeft)
    {
        MessageHud.instance.ShowMessage(position, "EasyTreesy: " + Message, 0, null);
    }

    public static void notifyUser()
    {
        MessageHud.instance.ShowMessage(
           MessageHud.MessageType.TopLeft,
           "EasyTreesy:  Loaded",
           0,
           null
       );
    }
}

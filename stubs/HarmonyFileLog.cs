// Stand-in for the file log of the Harmony build that the loader ships; Lib.Harmony has none.
namespace HarmonyLib.Tools;

public static class HarmonyFileLog
{
    public static bool Enabled { get; }
}

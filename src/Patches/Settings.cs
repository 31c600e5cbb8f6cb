/*
 * Holds the mutable state shared by the patches: two toggles, plus the launch power and its step
 * and bounds.
 */
namespace EasyTreesy.Patches;

public static class Settings
{
    public static bool TreeSinEnabled { get; set; } = false;

    public static bool OneShotEnabled { get; set; } = true;

    public static float PowerHitDefault = 60f;
    public static float PowerHit = PowerHitDefault;
    public static float PowerHitInc = 10f;
    public static float PowerHitMax = 900f;
    /// <summary>
    /// Computed once when the type initializes, 60 - 10 = 50; later edits to the default or step
    /// leave it unchanged.
    /// </summary>
    public static float PowerHitMin = (PowerHitDefault - PowerHitInc);
}

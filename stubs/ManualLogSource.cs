// Stand-in for BepInEx's log source; nothing here writes to it.
namespace BepInEx.Logging;

public class ManualLogSource { }

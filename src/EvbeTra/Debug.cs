namespace EvbeTra
{
    /// <summary>
    /// The type of DebugTools.debug, the process-wide debug hook.
    /// </summary>
    public class Debug
    {
    }
}

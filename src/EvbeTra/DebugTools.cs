/*
 * Exposes one static Debug field, shared by all code that reads or sets it.
 */
namespace EvbeTra
{
    public static class DebugTools
    {
        public static Debug debug;
    }
}

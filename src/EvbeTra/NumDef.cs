namespace EvbeTra
{
    /// <summary>
    /// Process-wide mutable settings; every reader sees changes at once, so set them before a
    /// calculation starts, not during one.
    /// </summary>
    public static class NumDef
    {
        public static long infinityCut;
        public static bool decMode = true;
        public static long strRadix = 10;
        public static long strLimit = 8;
        public static long realAlloc = 24;
        public static bool infinityMode = false;
        public static long numberPrec = 0;
        // Angle mode of Sin, Cos, ASin, ... and of Number.DegreeToActual.
        public static TriMode triMode = TriMode.radian;
        // Language of the messages of RealTools.ArgError.
        public static Lingo lingo = Lingo.English;

    }
}

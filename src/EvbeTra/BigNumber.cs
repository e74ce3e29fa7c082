namespace EvbeTra
{
    /// <summary>
    /// Constants; each read gives a new Number, so no caller can change them.
    /// </summary>
    public static class BigNumber
    {
        // Speed of light in m/s.
        public static Number C
        {
            get { return new Number(299792458.0); }
        }

        public static Number E
        {
            get { return new Number(System.Math.E); }
        }

        public static Number Sqrt2
        {
            get { return new Number(System.Math.Sqrt(2.0)); }
        }
    }
}

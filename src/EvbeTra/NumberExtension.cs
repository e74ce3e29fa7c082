/*
 * Holds result text pieces, a length and min/max Number bounds; every field starts empty, zero or
 * null.
 */
using System;

namespace EvbeTra
{
    public class NumberExtension
    {
        public string resultString = "";
        public string exponentString = "";
        public string postResultString = "";
        public string unitString = "";
        public int resultLength = 0;

        /// <summary>
        /// Same structure nested for an imaginary part; null until set, so check before use.
        /// </summary>
        public NumberExtension imaginary = null;

        public EvbeTra.Number minListValue = null;
        public EvbeTra.Number maxListValue = null;

        public Int16 maxStringLen = 0;
    }
}

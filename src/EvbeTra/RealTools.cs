using System;
using System.Collections.Generic;

namespace EvbeTra
{
    public static class RealTools
    {
        /// <summary>
        /// Reports a wrong argument: throws an ArgumentException with the message in the language
        /// of NumDef.lingo and, where col is given, the argument's position in the input.
        /// </summary>
        public static void ArgError(List<int> col, int row, object box, string german, string english)
        {
            string message = NumDef.lingo == Lingo.German ? german : english;
            if (col != null)
                message += " (" + row + ":" + string.Join(",", col) + ")";
            throw new ArgumentException(message);
        }

        public static void ArgError(string german, string english)
        {
            ArgError(null, 0, null, german, english);
        }
    }
}

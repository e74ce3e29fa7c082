namespace EvbeTra
{
    /// <summary>
    /// Numeric error codes in the range 3001 to 3050, each equal to its name's digits. Several
    /// codes share a label (3014 to 3016, 3021, 3022, 3025, and 3013 with 3038), so callers must
    /// compare the code itself, not the text. Code 3041's label refers to 3010. Keep existing
    /// values unchanged when adding codes, because callers may match on the numbers.
    /// </summary>
    public static class Catchcode
    {
        public const int c3001 = 3001;  //limit
        public const int c3002 = 3002;  //NUMBER UNDERFLOW//UNDERFLOW O
        public const int c3003 = 3003;  //Unsolvable//DIVIDE BY ZERO O/Division by 0. Zero division exception.
        public const int c3004 = 3004;  //MATHEMATICAL VALUE ERROR
        public const int c3005 = 3005;  //SYNTAX error
        public const int c3006 = 3006;  //NUMBER OVERFLOW
        public const int c3007 = 3007;  //WAIT
        public const int c3008 = 3008;  //domainError
        public const int c3009 = 3009;  //Math OVER flow
        public const int c3010 = 3010;  //CANCELLED
        public const int c3011 = 3011;  //NOT A NUMBER
        public const int c3012 = 3012;  //Math UNDERFLOW
        public const int c3013 = 3013;  //CHARACTER NOT FOUND
        public const int c3014 = 3014;  //Character Inconsistency
        public const int c3015 = 3015;  //CHARACTER INCONSISTENCY
        public const int c3016 = 3016;  //CHARACTER INCONSISTENCY
        public const int c3017 = 3017;  //NEST TOO DEEP
        public const int c3018 = 3018;  //INTEGER INCONSISTENCY
        public const int c3019 = 3019;  //INCOMPLETE
        public const int c3020 = 3020;  //FORMAT INCONSISTENCY
        public const int c3021 = 3021;  //NUMBER SYSTEM INCONSISTENCY
        public const int c3022 = 3022;  //NUMBER SYSTEM INCONSISTENCY
        public const int c3023 = 3023;  //NO RESULT
        public const int c3024 = 3024;  //ARGUMENT INCONSISTENCY
        public const int c3025 = 3025;  //NUMBER SYSTEM INCONSISTENCY
        public const int c3026 = 3026;  //IMPOSSIBLE TO CONVERT
        public const int c3027 = 3027;  //COMPLEX EXPECTED
        public const int c3028 = 3028;  //SIGNED INTEGER OVERFLOW
        public const int c3029 = 3029;  //FunctionOverflow
        public const int c3030 = 3030;  //ARGUMENT NOT INFINITE
        public const int c3031 = 3031;  //VALUE OUT OF RANGE
        public const int c3032 = 3032;  //INSUFFICIENT FUNCTION PARAMETERS
        public const int c3033 = 3033;  //RESULT VALUE NOT FOUND
        public const int c3034 = 3034;  //METHOD UNDEFINED
        public const int c3035 = 3035;  //NOT INITIALIZED
        public const int c3036 = 3036;  //COULD NOT CONVERT
        public const int c3037 = 3037;  //ARGUMENT IS INCORRECT
        public const int c3038 = 3038;  //CHARACTER NOT FOUND
        public const int c3039 = 3039;  //ADDITION OPERATION ERROR
        public const int c3040 = 3040;  //UNASSESSABLE
        public const int c3041 = 3041;  //RESULT ERROR(c3010)
        public const int c3042 = 3042;  //CHARACTER SEQUENCE ERROR
        public const int c3043 = 3043;  //COMPLEX CONVERSION ERROR
        public const int c3044 = 3044;  //ZERO CHANGE
        public const int c3045 = 3045;  //BINARY REPRESENTATION OVERFLOW
        public const int c3046 = 3046;  //EQUATION ERROR
        public const int c3047 = 3047;  //EXPRESSION ERROR
        public const int c3048 = 3048;  //Error occurred in complex value estimation
        public const int c3049 = 3049;  //Error occurred in complex value
        public const int c3050 = 3050;  //Degree of polynomial is more than 68

    }
}

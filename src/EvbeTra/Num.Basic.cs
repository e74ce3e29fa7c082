/*
 * Declares the shared vocabulary of the EvbeTra namespace as enums and one struct, none of which
 * has behavior of its own. Most of these enums take implicit values that count up from zero in
 * declaration order, so inserting or reordering a member shifts every later value. NumTypeFlagSet
 * and NumberOptionsFlagSet give one bit to each member of NumTypeFlag and NumberOptions, by
 * position, so sets of those kinds can be combined with bitwise OR.
 */
using System;
using System.Collections.Generic;

namespace EvbeTra
{
    /// <summary>
    /// Values come from position, not from the names: e0 is 0, e100 is 1 and e101 is 2, and e400
    /// directly follows e279 with no gap in values. Because eMax is last, its value equals the
    /// count of the members before it.
    /// </summary>
    public enum EN {
        e0,e100,e101,e102,e103,e104,e105,e106,e107,e108,e109,e110,e111,e112,e113,e114,e115,e116,e117,e118,e119,e120,e121,e122,e123,e124,e125,e126,e127,e128,e129,e130,e131,e132,e133,e134,e135,e136,e137,e138,e139,e140,e141,e142,e143,e144,e145,e146,e147,e148,e149,e150,e151,e152,x153,e154,e155,e156,e157,e158,e159,e160,e161,e162,e163,e164,e165,e166,e167,e168,e169,e170,e171,e172,e173,e174,e175,e176,e177,e178,e179,e180,e181,e182,e183,e184,e185,e186,e187,e188,e189,e190,e191,e192,e193,e194,e195,e196,e197,e198,e199,e200,e201,e202,e203,e204,e205,e206,e207,e208,e209,e210,e211,e212,e213,e214,e215,e216,e217,e218,e219,e220,e221,e222,e223,e224,e225,e226,e227,e228,e229,e230,e231,e232,e233,e234,e235,e236,e237,e238,e239,e240,e241,e242,e243,e244,e245,e246,e247,e248,e249,e250,e251,e252,e253,e254,e255,e256,e257,e258,e259,e260,e261,e262,e263,e264,e265,e266,e267,e268,e269,e270,e271,e272,e273,e274,e275,e276,e277,e278,e279,e400,e401,e402,e403,e404,e405,e406,e407,e408,e409,e410,e411,e412,e413,e414,e415,e416,e417,e418,e419,e420,e421,e422,e423,e424,e425,e426,e427,e428,e429,e430,e431,e432,e433,e434,e435,e436,e437,e438,e439,e440,e441,e442,e443,e444,e445,e446,e447,e448,e449,e450,e451,e452,e453,e454,e455,e456,e457,e458,e459,e460,e461,e462,e463,e464,e465,e466,e467,e468,e469,e470,e471,e472,e473,e474,e475,e476,e477,e478,e479,e480,e481,e482,e483,e484,e485,e486,e487,e488,e489,e490,e491,e492,e493,e494,e495,e496,e497,e498,e499,e500,e501,e502,e503,e504,e505,e506,e510,e511,e512,e513,e514,e515,e516,e517,e518,e519,e600,e601,e602,e603,e604,e605,e606,e607,e608,e609,e900,e901,e902,e903,e904,e905,e906,e907,e908,e909,e910,eMax
    }

    public enum PrecMode { pmFix, pmSmart, pmDynamic }
    public enum TriMode { radian, degrees, gradian }
    
    /// <summary>
    /// Col is a reference-type list, so default(ErrPos) has a null Col, and copying the struct
    /// copies only the reference, leaving both copies sharing one list.
    /// </summary>
    internal struct ErrPos
    {
        public List<int> Col;
        public int Row;
        public object Box;
    }

    public enum Lingo { German, English }

    public enum MathAccuracyMode
    {
        Double,
        Decimal,
        BigNum
    }

    /// <summary>
    /// Decimal is the zero member, so default(NumTypeFlag) and an unassigned field read as Decimal,
    /// not tfNil, which is 14.
    /// </summary>
    public enum NumTypeFlag
    {
        Decimal,
        Real,
        Long,
        List,
        Infinity,
        Complex,
        Boolean,
        String,
        Endless,
        Index,
        Fraction,
        MathClass,
        Point3D,
        Indices,
        tfNil
    }

    /// <summary>
    /// Each bit matches the position of the same-named member in NumTypeFlag, so 1 &lt;&lt;
    /// (int)NumTypeFlag.Fraction equals Fraction here, which is 1024, and tfNil at 14 pairs with
    /// Nil. No member is zero, so an empty set is 0 and has no name.
    /// </summary>
    public enum NumTypeFlagSet
    {
        Decimal = 1 << 0,
        Real = 1 << 1,
        Long = 1 << 2,
        List = 1 << 3,
        Infinity = 1 << 4,
        Complex = 1 << 5,
        Boolean = 1 << 6,
        String = 1 << 7,
        Endless = 1 << 8,
        Index = 1 << 9,
        Fraction = 1 << 10,
        MathClass = 1 << 11,
        Point3D = 1 << 12,
        Indices = 1 << 13,
        Nil = 1 << 14
    }

    public enum NumberOptions
    {
        Watch,
        Trace,
        IgnoreBreak,
        ListHead,
        ListItem,
        Free,
        MoreDimension,
        CanList,
        IsPrefix
    }

    /// <summary>
    /// Uses the same bit-per-position scheme: Watch | Trace is 3, and IsPrefix, at position 8 in
    /// NumberOptions, is 256.
    /// </summary>
    public enum NumberOptionsFlagSet
    {
        Watch = 1 << 0,
        Trace = 1 << 1,
        IgnoreBreak = 1 << 2,
        ListHead = 1 << 3,
        ListItem = 1 << 4,
        Free = 1 << 5,
        MoreDimension = 1 << 6,
        CanList = 1 << 7,
        IsPrefix = 1 << 8
    }

    /// <summary>
    /// StringConnect (48) and oiStringConnect (57) are distinct values, so a check for one never
    /// matches the other.
    /// </summary>
    public enum OpId
    {
        ACos,
        ACot,
        ACsc,
        ASec,
        ASinh,
        ATan,
        Binomial,
        Deg,
        Gon,
        Rad,
        Sec,
        Sin,
        Sinh,
        Add,
        Sub,
        Mul,
        Slash,
        Div,
        Mod,
        Power,
        AndBit,
        OrBit,
        XorBit,
        Round,
        Join,
        Flip,
        MatrixMul,
        MatrixDiv,
        Average,
        Fill,
        Log,
        Tanh,
        Ceil,
        Floor,
        Log2,
        Log8,
        Log10,
        Lg,
        Log16,
        Ln,
        Patt,
        InBool,
        Equal,
        NotEqual,
        Greater,
        Less,
        GreaterEqual,
        LessEqual,
        StringConnect,
        Real,
        Imag,
        FromPolar,
        Phase,
        Reciprocal,
        Conjugate,
        Magnitude,
        Imaginary,
        oiStringConnect
    }


    /// <summary>
    /// ltNil is the zero member, so default(PairType) is ltNil.
    /// </summary>
    public enum PairType
    {
        ltNil,
        ltReal,
        ltLongL,
        ltLongR,
        ltLong,
        ltHigh,
        ltHighL,
        ltHighR,
        ltString,
        ltDecimal,
        ltBoolean
    }

}

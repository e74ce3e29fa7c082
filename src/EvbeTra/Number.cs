using System;
using System.Collections.Generic;
using System.Linq;
using Complex = System.Numerics.Complex;
using MathNet.Numerics.LinearAlgebra;

namespace EvbeTra
{
    /// <summary>
    /// A value of the calculator; typeFlag tells its kind: nil, Real, Long, Complex, String, List
    /// or MathClass. The arithmetic takes nil as 0 and gives a Real, or a Complex when an operand
    /// is complex. An operand may be this Number itself.
    /// </summary>
    public class Number
    {
        public NumTypeFlagSet typeFlag = NumTypeFlagSet.Nil;
        public string text = null;
        public List<Number> list = null;
        public object unit = null;

        // Position of the argument in the input, which RealTools.ArgError reports.
        public List<int> col = null;
        public int row = 0;
        public object box = null;

        // Real and Complex values are held in z, a Long in lng.
        private Complex z = Complex.Zero;
        private long lng = 0;
        private MathClass mathClassObj = null;

        public Number()
        {
        }

        public Number(double d)
        {
            Read(d);
        }

        public Number(long l)
        {
            typeFlag = NumTypeFlagSet.Long;
            lng = l;
        }

        public Number(Number n)
        {
            Read(n);
        }

        /// <summary>
        /// The calculation object this Number holds; setting it makes the Number of kind MathClass.
        /// </summary>
        public MathClass MathClassObj
        {
            get { return mathClassObj; }
            set
            {
                SetNil();
                typeFlag = NumTypeFlagSet.MathClass;
                mathClassObj = value;
            }
        }

        /// <summary>
        /// The value as double; a complex gives its real part.
        /// </summary>
        public double Val
        {
            get { return typeFlag == NumTypeFlagSet.Long ? lng : z.Real; }
        }

        public long Long
        {
            get { return typeFlag == NumTypeFlagSet.Long ? lng : (long)z.Real; }
        }

        private bool IsComplex
        {
            get { return typeFlag == NumTypeFlagSet.Complex; }
        }

        private Complex Cx
        {
            get { return typeFlag == NumTypeFlagSet.Long ? lng : z; }
        }

        public void SetNil()
        {
            typeFlag = NumTypeFlagSet.Nil;
            z = Complex.Zero;
            lng = 0;
            text = null;
            list = null;
            mathClassObj = null;
        }

        /// <summary>
        /// Copies all that n holds; a list is copied item by item.
        /// </summary>
        public void Read(Number n)
        {
            typeFlag = n.typeFlag;
            z = n.z;
            lng = n.lng;
            text = n.text;
            mathClassObj = n.mathClassObj;
            list = n.list == null ? null : n.list.ConvertAll(x => new Number(x));
            unit = n.unit;
            col = n.col;
            row = n.row;
            box = n.box;
        }

        public void Read(double d)
        {
            SetNil();
            typeFlag = NumTypeFlagSet.Real;
            z = d;
        }

        public void Read(Complex c)
        {
            SetNil();
            typeFlag = NumTypeFlagSet.Complex;
            z = c;
        }

        public void Read(string s)
        {
            SetNil();
            typeFlag = NumTypeFlagSet.String;
            text = s;
        }

        #region arithmetic
        // Sets this to the result of a and b: real when neither is complex, else complex.
        private void Op(Number a, Number b, Func<double, double, double> real, Func<Complex, Complex, Complex> complex)
        {
            if (a.IsComplex || b.IsComplex)
                Read(complex(a.Cx, b.Cx));
            else
                Read(real(a.Val, b.Val));
        }

        public void Addf(Number a, Number b)
        {
            Op(a, b, (x, y) => x + y, Complex.Add);
        }

        public void Subf(Number a, Number b)
        {
            Op(a, b, (x, y) => x - y, Complex.Subtract);
        }

        public void Mulf(Number a, Number b)
        {
            Op(a, b, (x, y) => x * y, Complex.Multiply);
        }

        public void Slashf(Number a, Number b)
        {
            Op(a, b, (x, y) => x / y, Complex.Divide);
        }

        public void Powerf(Number a, Number b)
        {
            Op(a, b, Math.Pow, Complex.Pow);
        }

        /// <summary>
        /// this + a.
        /// </summary>
        public void Add(Number a)
        {
            Addf(this, a);
        }

        public void Sqr(Number a)
        {
            Mulf(a, a);
        }

        /// <summary>
        /// Square root; a negative value gives the complex root, √−4 = 2i.
        /// </summary>
        public void Sqrtf(Number a)
        {
            if (a.IsComplex || a.Val < 0)
                Read(Complex.Sqrt(a.Cx));
            else
                Read(Math.Sqrt(a.Val));
        }

        public void Root(Number a)
        {
            Sqrtf(a);
        }

        public void Abs(Number a)
        {
            Read(a.IsComplex ? Complex.Abs(a.z) : Math.Abs(a.Val));
        }

        public void Magnitudef(Number a)
        {
            Read(Complex.Abs(a.Cx));
        }

        public void Frac(Number a)
        {
            Read(a.Val - Math.Truncate(a.Val));
        }

        public void Real(Number a)
        {
            Read(a.Cx.Real);
        }

        public void Im(Number a)
        {
            Read(a.Cx.Imaginary);
        }

        public static Number Add(Number a, Number b)
        {
            Number n = new Number();
            n.Addf(a, b);
            return n;
        }

        public static Number Sub(Number a, Number b)
        {
            Number n = new Number();
            n.Subf(a, b);
            return n;
        }

        public static Number Slash(Number a, Number b)
        {
            Number n = new Number();
            n.Slashf(a, b);
            return n;
        }

        /// <summary>
        /// x + iy.
        /// </summary>
        public static Number Complexf(Number x, Number y)
        {
            Number n = new Number();
            n.Read(new Complex(x.Val, y.Val));
            return n;
        }
        #endregion

        #region angles
        // Radians in one unit of the angle mode NumDef.triMode.
        private static double ModeUnit
        {
            get
            {
                switch (NumDef.triMode)
                {
                    case TriMode.degrees: return Math.PI / 180.0;
                    case TriMode.gradian: return Math.PI / 200.0;
                    default: return 1.0;
                }
            }
        }

        public void Sin(Number a)
        {
            Read(Math.Sin(a.Val * ModeUnit));
        }

        public void Cosf(Number a)
        {
            Read(Math.Cos(a.Val * ModeUnit));
        }

        public void Tanf(Number a)
        {
            Read(Math.Tan(a.Val * ModeUnit));
        }

        public void ASin(Number a)
        {
            Read(Math.Asin(a.Val) / ModeUnit);
        }

        public void ACos(Number a)
        {
            Read(Math.Acos(a.Val) / ModeUnit);
        }

        public void ATan(Number a)
        {
            Read(Math.Atan(a.Val) / ModeUnit);
        }

        /// <summary>
        /// The angle of a complex number, in the angle mode.
        /// </summary>
        public void Arg(Number a)
        {
            Read(a.Cx.Phase / ModeUnit);
        }

        /// <summary>
        /// Sine of an angle in degrees, whatever the angle mode.
        /// </summary>
        public void SinFromDegree(Number a)
        {
            Read(Math.Sin(a.Val * Math.PI / 180.0));
        }

        public static Number Cos(Number a)
        {
            return new Number(Math.Cos(a.Val * ModeUnit));
        }

        public static Number Tan(Number a)
        {
            return new Number(Math.Tan(a.Val * ModeUnit));
        }

        /// <summary>
        /// The complex number of length r at the angle, r·e^(i·angle).
        /// </summary>
        public static Number FromPolar(Number r, Number angle)
        {
            Number n = new Number();
            n.Read(Complex.FromPolarCoordinates(r.Val, angle.Val * ModeUnit));
            return n;
        }

        /// <summary>
        /// An angle in the angle mode turned into degrees.
        /// </summary>
        public static Number ActualToDegee(Number a)
        {
            return new Number(a.Val * ModeUnit * 180.0 / Math.PI);
        }

        /// <summary>
        /// An angle in degrees turned into the angle mode.
        /// </summary>
        public static Number DegreeToActual(Number a)
        {
            return new Number(a.Val * Math.PI / 180.0 / ModeUnit);
        }
        #endregion

        #region lists and matrices
        public static bool IsList(Number n)
        {
            return n.typeFlag == NumTypeFlagSet.List;
        }

        /// <summary>
        /// This list of row lists as a table of doubles.
        /// </summary>
        public double[,] NumberToDblTable()
        {
            double[,] table = new double[list.Count, list[0].list.Count];
            for (int i = 0; i < list.Count; i++)
                for (int j = 0; j < list[i].list.Count; j++)
                    table[i, j] = list[i].list[j].Val;
            return table;
        }

        /// <summary>
        /// This becomes the list of the matrix's rows, each a list of Reals.
        /// </summary>
        public void MatrixToNumber(Matrix<double> m)
        {
            ReadList(m.EnumerateRows().Select(r =>
            {
                Number row = new Number();
                row.VectorToNumber(r);
                return row;
            }));
        }

        public void VectorToNumber(Vector<double> v)
        {
            ReadList(v.Select(x => new Number(x)));
        }

        private void ReadList(IEnumerable<Number> items)
        {
            SetNil();
            typeFlag = NumTypeFlagSet.List;
            list = items.ToList();
        }
        #endregion
    }
}

/*
 * Derives each measurement of a regular n-sided pyramid from the others. Every class here
 * overrides GetNumber for one named quantity of the parent Pyramid. It returns early once the
 * quantity is valid; otherwise it reads sibling values through the parent, tries its formulas in a
 * fixed order and takes the first route whose inputs are all non-null. If no route has its inputs,
 * Value is left as it was and base.GetNumber decides the result. The examples below use a
 * square-based pyramid with a = 6, n = 4 and h = 4, so rs = 3, L = 5, A = 36, P = 24, Sl = 15, Sa
 * = 60, S = 96 and V = 48.
 */
using EvbeTra;

namespace GeometricClasses
{
    public class NamedNumberPyramid_a : NamedNumber
    {
        public const double PentagonCenter = 1.3763819204711;
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            // GetNumber expects parent to be a Pyramid: the as cast yields null otherwise, and the
            // member reads below would then throw.
            Pyramid p = parent as Pyramid;

            var argP = p.P.Value;
            var argn = p.n.Value;
            var argL = p.L.Value;
            var argSl = p.Sl.Value;
            var argA = p.A.Value;

            // The perimeter is shared by n equal sides, so P = 24 with n = 4 gives a = 6. This
            // route comes first, so it wins whenever P is known.
            if (argP != null) //knowing P and n
            {
                Value = new Number();
                Value.Slashf(argP, argn);
            }
            else
            if (argL != null && argSl != null) //knowing L and Sl
            {
                // This is the inverse of Sl = a·L/2: Sl = 15 over L = 5 is 3, doubled to a = 6.
                Value = new Number();
                Value.Slashf(argSl, argL);
                Value.Mulf(Value, new Number(2));
            }
            else if (argA != null)//knowing A an n
            {
                // Solves A = n·a²/(4·tan(180°/n)) for a as sqrt(4·A·tan(180°/n)/n). The 180/n
                // degrees pass through DegreeToActual before Tanf. For n = 4, tan 45° = 1 and A =
                // 36 gives sqrt(144/4) = 6.
                Value = new Number(180);
                Value.Slashf(Value, p.n.Value);
                Value = Number.DegreeToActual(Value);
                Value.Tanf(Value);
                Value.Mulf(Value, p.A.Value);
                Value.Mulf(Value, new Number(4));
                Value.Slashf(Value, p.n.Value);
                Value.Sqrtf(Value);
            }

            return base.GetNumber();
        }
    }

    public class NamedNumberPyramid_rs : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Pyramid p = parent as Pyramid;

            if (p.A.Value != null)
            {
                // This is the inradius of a regular n-gon of area A, sqrt(A/(n·tan(180°/n))).
                // Value first holds n·tan(180°/n) and is then replaced by A divided by it: A = 36
                // with n = 4 gives sqrt(9) = 3.
                Value = new Number(180);
                Value.Slashf(Value, p.n.Value);
                Value = Number.DegreeToActual(Value);
                Value.Tanf(Value);
                Value.Mulf(Value, p.n.Value);
                Value.Slashf(p.A.Value, Value);
                Value.Sqrtf(Value);
            }
            
            return base.GetNumber();
        }
    }

    public class NamedNumberPyramid_rv : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Pyramid p = parent as Pyramid;

            if (p.A.Value != null)
            {
                // This is the circumradius of a regular n-gon of area A,
                // sqrt(2·A/(n·sin(360°/n))). 2·A is kept apart in v because Value is reused for
                // the angle term. For n = 4, sin 90° = 1, so A = 36 gives sqrt(72/4) = sqrt(18) ≈
                // 4.24.
                Number v = new Number();
                v.Mulf(p.A.Value, new Number(2));
                Value = new Number(360);
                Value.Slashf(Value, p.n.Value);
                Value = Number.DegreeToActual(Value);
                Value.Sin(Value);
                Value.Mulf(Value, p.n.Value);
                Value.Slashf(v, Value);
                Value.Sqrtf(Value);
            }

            return base.GetNumber();
        }
    }

    public class NamedNumberPyramid_A : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Pyramid p = parent as Pyramid;

            // Routes in order: total surface minus lateral area, then from the side, the
            // circumradius or the inradius. S = 96 and Sa = 60 give 36.
            if (p.S.Value != null && p.Sa.Value != null)
            {
                Value = new Number();
                Value.Subf(p.S.Value, p.Sa.Value);
            }
            else if (p.a.Value != null)
            {
                // Computes n·a²/(4·tan(180°/n)). Despite its name, angPerN ends up holding
                // 4·tan(180°/n). Side 6 with n = 4 gives 4·36/4 = 36.
                Number angPerN = new Number(180);
                angPerN.Slashf(angPerN, p.n.Value);
                angPerN = Number.DegreeToActual(angPerN);
                angPerN.Tanf(angPerN);
                angPerN.Mulf(angPerN, new Number(4));
                Value = new Number();
                Value.Sqr(p.a.Value);
                Value.Mulf(Value, p.n.Value);
                Value.Slashf(Value, angPerN);
            }
            else if (p.rv.Value != null)
            {
                // Computes n·rv²·sin(360°/n)/2, the inverse of the rv getter: rv² = 18 with n = 4
                // gives 18·4/2 = 36.
                Number angPerN = new Number(360);
                angPerN.Slashf(angPerN, p.n.Value);
                angPerN = Number.DegreeToActual(angPerN);
                angPerN.Sin(angPerN);
                angPerN.Mulf(angPerN, p.n.Value);
                Value = new Number();
                Value.Sqr(p.rv.Value);
                Value.Mulf(Value, angPerN);
                Value.Slashf(Value, new Number(2));
            }
            else if (p.rs.Value != null)
            {
                // Computes n·rs²·tan(180°/n), the inverse of the rs getter: rs = 3 with n = 4
                // gives 9·4·1 = 36.
                Number angPerN = new Number(180);
                angPerN.Slashf(angPerN, p.n.Value);
                angPerN = Number.DegreeToActual(angPerN);
                angPerN.Tanf(angPerN);
                angPerN.Mulf(angPerN, p.n.Value);
                Value = new Number();
                Value.Sqr(p.rs.Value);
                Value.Mulf(Value, angPerN);
            }
            return base.GetNumber();
        }
    }

    public class NamedNumberPyramid_P : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number a = (parent as Pyramid).a.Value;
            Number n = (parent as Pyramid).n.Value;

            // The side route is the only one here: a = 6 with n = 4 gives P = 24. Without a,
            // nothing is computed.
            if (a != null)
            {
                Value = new Number();
                Value.Mulf(a, n);
            }

            return base.GetNumber();
        }
    }

    /// <summary>
    /// Height, from volume and base area (h = 3V/A) or from the right triangle of height, inradius
    /// and slant height (h = sqrt(L² - rs²)), so L must be at least rs for a real root.
    /// </summary>
    public class NamedNumberPyramid_h : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Pyramid p = parent as Pyramid;

            if (p.A.Value != null && p.V.Value != null)
            {
                Value = new Number();
                // V is divided by A before the factor 3 is applied: V = 48 and A = 36 give 4/3,
                // then h = 4.
                Value.Slashf(p.V.Value, p.A.Value);
                Value.Mulf(Value, new Number(3));
            }
            else if (p.L.Value != null && p.rs.Value != null)
            {
                Value = new Number();
                Value.Sqr(p.L.Value);
                Number rs2 = new Number();
                rs2.Sqr(p.rs.Value);
                Value.Subf(Value, rs2);
                Value.Sqrtf(Value);
            }

            return base.GetNumber();
        }
    }

    /// <summary>
    /// Slant length from side and lateral measure: L = 2·Sl/a, the inverse of Sl = a·L/2, or
    /// otherwise from height and inradius as sqrt(h² + rs²); h = 4 and rs = 3 give 5.
    /// </summary>
    public class NamedNumberPyramid_L : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Pyramid p = parent as Pyramid;
            Number a = (parent as Pyramid).a.Value;
            Number Sl = (parent as Pyramid).Sl.Value;

            if (a != null && Sl != null)
            {
                Value = new Number();
                // Sl = 15 over a = 6 is 2.5, doubled to L = 5.
                Value.Slashf(Sl, a);
                Value.Mulf(Value, new Number(2));
            }
            else if (p.h.Value != null && p.rs.Value != null)
            {
                Value = new Number();
                Number rs2 = new Number();
                Value.Sqr(p.h.Value);
                rs2.Sqr(p.rs.Value);
                Value.Addf(Value, rs2);
                Value.Sqrtf(Value);
            }

            return base.GetNumber();
        }
    }

    /// <summary>
    /// Lateral area: P·L/2, e.g. P = 24 and L = 5 give 60. The second route takes n faces of area
    /// Sl.
    /// </summary>
    public class NamedNumberPyramid_Sa : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number P = (parent as Pyramid).P.Value;
            Number L = (parent as Pyramid).L.Value;
            Number Sl = (parent as Pyramid).Sl.Value;
            Number n = (parent as Pyramid).n.Value;

            if (P != null && L != null)
            {
                Value = new Number();
                Value.Mulf(P, L);
                Value.Slashf(Value, new Number(2));
            }
            else if (Sl != null && n != null)
            {
                // Four faces of area 15 give 60, the same as P·L/2 = 24·5/2.
                Value = new Number();
                Value.Mulf(n, Sl);
            }

            return base.GetNumber();
        }
    }

    public class NamedNumberPyramid_Sl : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Pyramid p = parent as Pyramid;


            // Face area from side and slant length, a·L/2.
            if (p.a.Value != null && p.L.Value != null)
            {
                Value = new Number();
                // a = 6 and L = 5 give a face area of 15.
                Value.Mulf(p.a.Value, p.L.Value);
                Value.Slashf(Value, new Number(2));
            }

            return base.GetNumber();
        }
    }

    public class NamedNumberPyramid_S : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number A = (parent as Pyramid).A.Value;
            Number Sa = (parent as Pyramid).Sa.Value;

            // Both parts are required: A = 36 and Sa = 60 give S = 96.
            if (A != null && Sa != null)
            {
                Value = new Number();
                Value.Addf(A, Sa);
            }

            return base.GetNumber();
        }
    }

    public class NamedNumberPyramid_V : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number A = (parent as Pyramid).A.Value;
            Number h = (parent as Pyramid).h.Value;

            // Computes A·h/3, so 36 and 4 give 48. Without both inputs, Value is not set.
            if (A != null && h != null)
            {
                Value = new Number();
                Value.Mulf(A, h);
                Value.Slashf(Value, new Number(3));
            }

            return base.GetNumber();
        }
    }
}

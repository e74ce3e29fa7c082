/*
 * Each class here works out one quantity of a trapezoid by overriding GetNumber. When the value is
 * not yet valid, it casts its parent to Trapezoid, reads the Value of the sibling quantities and
 * applies the first formula whose inputs are all non-null. The result is written into the
 * inherited Value and returned through base.GetNumber(). Siblings are read through Value rather
 * than by calling their GetNumber, so a formula only uses quantities that already hold a value.
 * Angle complements are taken in degrees: the angle is converted to degrees, subtracted from 180,
 * and the difference is converted back.
 */
using EvbeTra;

namespace GeometricClasses
{
    public class NamedNumberTrapezoid_f : NamedNumber
    {
        public override Number GetNumber()
        {
            // When IsValid is true, none of the formulas run and the base result is returned as it
            // is.
            if (IsValid) return base.GetNumber();

            // The cast throws InvalidCastException if parent is not a Trapezoid; a null among
            // these values makes every branch that needs it be skipped.
            Number b = ((Trapezoid)parent).b.Value;
            Number c = ((Trapezoid)parent).c.Value;
            Number gamma = ((Trapezoid)parent).gamma.Value;
            Number a = ((Trapezoid)parent).a.Value;
            Number d = ((Trapezoid)parent).d.Value;
            Number alfa = ((Trapezoid)parent).alpha.Value;

            // Law of cosines for the diagonal between sides b and c with gamma between them: b =
            // 3, c = 4 and gamma = 90° give cos = 0 and f = sqrt(16 + 9) = 5. This set is checked
            // first, so when both sets are complete it is the one used.
            if (b != null && c != null && gamma != null)
            {
                Number M1 = new Number();
                Number N2 = new Number(2.0);
                Number C2 = new Number();
                Number A2 = new Number();

                // f = Sqrt( c * c + b * b - 2 * b * c * cos(gamma) )
                C2.Mulf(c, c);
                A2.Mulf(b, b);

                // M1 is built up in place: cos(gamma), then times b, times c, times 2, so that
                // before the subtraction it holds 2·b·c·cos(gamma).
                M1.Cosf(gamma);
                M1.Mulf(M1, b);
                M1.Mulf(M1, c);
                M1.Mulf(M1, N2);
                // Subf(X, Y) leaves X − Y in the receiver, so M1 becomes b² − 2bc·cos(gamma), and
                // the next step adds c²; M1 serves as both operand and target, so these steps must
                // run in this order.
                M1.Subf(A2, M1);
                M1.Addf(C2, M1);
                M1.Sqrtf(M1);

                Value = M1;
            }
            else if (a != null && d != null && alfa != null)
            {
                // The same law of cosines for the other pair: sides a and d with alpha between
                // them; here C2 and A2 hold a² and d².
                Number M1 = new Number();
                Number N2 = new Number(2.0);
                Number C2 = new Number();
                Number A2 = new Number();

                //f = Sqrt( a² + d² - 2 * a * d * cos(alfa) )
                C2.Mulf(a, a);
                A2.Mulf(d, d);

                M1.Cosf(alfa);
                M1.Mulf(M1, a);
                M1.Mulf(M1, d);
                M1.Mulf(M1, N2);
                M1.Subf(A2, M1);
                M1.Addf(C2, M1);
                M1.Sqrtf(M1);

                Value = M1;
            }

            // If neither set of inputs is complete, Value is left as it was and the base result is
            // returned.
            return base.GetNumber();
        }
    }

    //Wysokość trapezu to odległość między dwoma jego bokami a przypomina odcinek prosty poprowadzony z wierzchołka jednego z boków do drugiego, zgodnie z prostą pionową.
    public class NamedNumberTrapezoid_h : NamedNumber
    {
        /// <summary>
        /// The height is tried from four sources in order: area over midline, d·sin(delta),
        /// b·sin(gamma), then 2A/(a + c). The first complete set wins.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number A = ((Trapezoid)parent).A.Value;
            Number m = ((Trapezoid)parent).m.Value;
            Number d = ((Trapezoid)parent).d.Value;
            Number delta = ((Trapezoid)parent).delta.Value;

            Number b1 = ((Trapezoid)parent).b.Value;
            Number gamma = ((Trapezoid)parent).gamma.Value;
            Number beta = ((Trapezoid)parent).beta.Value;

            Number a1 = ((Trapezoid)parent).a.Value;
            Number c1 = ((Trapezoid)parent).c.Value;

            if (A != null && m != null)
            {
                //h = A / m
                Number M1 = new Number();

                // A = 20 and m = 5 give h = 4.
                M1.Slashf(A, m);

                Value = M1;

            }
            else if (d != null && delta != null )
            {
                Number M1 = new Number();

                //h = d * sin(delta)
                M1.Sin(delta);
                // M1 first holds sin(delta) and is then scaled in place by the leg d.
                M1.Mulf(d, M1);

                Value = M1;
            }
            else if (b1 != null && gamma != null )
            {
                Number M1 = new Number();

                //h = b * sin(gamma)
                M1.Sin(gamma);
                M1.Mulf(b1, M1);

                Value = M1;
            }
            else if (a1 != null && c1 != null && A != null)
            {
                Number M1 = new Number();
                // N2 starts as 2 and is overwritten with 2·A; M1 then becomes N2 / (a + c). For A
                // = 20, a = 6 and c = 4 this gives 40 / 10 = 4. The branch is reached only when A
                // is known but m is not, or m is missing.
                Number N2 = new Number(2.0);

                //h = 2 * A / (a + c)
                M1.Addf(a1, c1);
                N2.Mulf(A, N2);
                M1.Slashf(N2, M1);


                Value = M1;
            }

            return base.GetNumber();
        }
    }

    //Długość linii środkowej trapezu to średnia długość jego podstaw.
    public class NamedNumberTrapezoid_m : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number A = ((Trapezoid)parent).A.Value;
            Number h = ((Trapezoid)parent).h.Value;
            Number a = ((Trapezoid)parent).a.Value;
            Number c = ((Trapezoid)parent).c.Value;

            // The midline is taken from area over height first, otherwise as the average of the
            // bases: a = 6 and c = 4 give (6 + 4) / 2 = 5, with the division done after the sum,
            // in place on M1.
            if (A != null && h != null)
            {
                Number M1 = new Number();

                M1.Slashf(A, h);

                Value = M1;

            }
            else if (c != null && a != null)
            {
                Number M1 = new Number();
                Number N2 = new Number(2.0);

                M1.Addf(c, a);
                M1.Slashf(M1, N2);

                Value = M1;
            }

            return base.GetNumber();
        }
    }

    //Suma kątów przylegających do tego samego ramienia wynosi 180°.
    //α + δ = 180°  
    //α = 180° - δ   
    //β = 180° - γ
    //β + γ = 180°  
    public class NamedNumberTrapezoid_alpha : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            // Only delta, or the pair h and d, is consulted to derive alpha.
            Number delta = ((Trapezoid)parent).delta.Value;
            Number d = ((Trapezoid)parent).d.Value;
            Number h = ((Trapezoid)parent).h.Value;

            if (delta != null)
            {
                // delta is converted to degrees so it can be subtracted from 180, and the
                // difference is converted back with DegreeToActual: delta = 110° gives alpha =
                // 70°.
                Number M1 = Number.ActualToDegee(delta);
                Number N2 = new Number(180.0);

                //alpha = 180 - delta

                N2.Subf(N2, M1);

                Value = Number.DegreeToActual(N2);
            }
            else if (h != null && d != null)
            {
                // The height and the leg d form a right triangle at alpha, so sin(alpha) = h / d;
                // h must not exceed d for the arcsine to be real.
                Number M1 = new Number();

                //M1 = h / d
                M1.Slashf(h,d);

                //alpha = asin(h / d)
                M1.ASin(M1);

                Value = M1;
            }

            return base.GetNumber();
        }
    }
    public class NamedNumberTrapezoid_beta : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number gamma = ((Trapezoid)parent).gamma.Value;
            Number b = ((Trapezoid)parent).b.Value;
            Number h = ((Trapezoid)parent).h.Value;

            // gamma is preferred; otherwise sin(beta) = h / b, taken from the right triangle
            // formed by the height and the leg b.
            if (gamma != null)
            {
                // This uses the same degree round trip as alpha: gamma = 70° gives beta = 110°.
                Number M1 = Number.ActualToDegee(gamma);
                Number N2 = new Number(180.0);

                //beta = 180 - gamma
                N2.Subf(N2, M1);

                Value = Number.DegreeToActual(N2);
            }
            else if (h != null && b != null)
            {
                Number M1 = new Number();

                //M1 = h / b
                M1.Slashf(h, b);

                //sin-1beta = asin(h / b)
                M1.ASin(M1);

                Value = M1;
            }

            return base.GetNumber();
        }
    }
    public class NamedNumberTrapezoid_gamma : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number beta = ((Trapezoid)parent).beta.Value;

            // beta is the only source for gamma; if beta holds no value, Value stays as it was.
            if (beta != null)
            {
                Number M1 = Number.ActualToDegee(beta);
                Number N2 = new Number(180.0);

                //gamma = 180 - beta
                N2.Subf(N2, M1);
                Value = Number.DegreeToActual(N2);
            }

            return base.GetNumber();
        }
    }
    public class NamedNumberTrapezoid_delta : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number alpha = ((Trapezoid)parent).alpha.Value;

            // alpha is the only source for delta, through the same subtraction from 180 in
            // degrees.
            if (alpha != null)
            {
                Number M1 = Number.ActualToDegee(alpha);
                Number N2 = new Number(180.0);

                //delta = 180 - alpha
                N2.Subf(N2, M1);
                Value = Number.DegreeToActual(N2);
            }

            return base.GetNumber();
        }
    }

    //Pole powierzchni trapezu to iloczyn długości wysokości - h i długości linii środkowej - m.
    //P = 0.5 * (a + c) * h
    //P = m * h
    public class NamedNumberTrapezoid_A : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number h = ((Trapezoid)parent).h.Value;
            Number m = ((Trapezoid)parent).m.Value;
            Number a = ((Trapezoid)parent).a.Value;
            Number c = ((Trapezoid)parent).c.Value;

            // m·h is preferred; otherwise (a + c) / 2 · h is used, so a = 6, c = 4 and h = 4 give
            // 5 · 4 = 20.
            if (h != null && m != null)
            {
                Number M1 = new Number();

                //A = m * h
                M1.Mulf(m, h);
                Value = M1;
            }
            else if (h != null && a != null && c != null)
            {
                Number M1 = new Number();
                Number N2 = new Number(2.0);

                //A = 0.5 * (a + c) * h
                M1.Addf(a, c);
                M1.Slashf(M1, N2);
                M1.Mulf(M1, h);
                Value = M1;

            }

            return base.GetNumber();
        }
    }

    //Obwód trapezu jest sumą długości jego boków.
    //l = a + b + c + d
    public class NamedNumberTrapezoid_P : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number a = ((Trapezoid)parent).a.Value;
            Number b = ((Trapezoid)parent).b.Value;
            Number c = ((Trapezoid)parent).c.Value;
            Number d = ((Trapezoid)parent).d.Value;
            Number h = ((Trapezoid)parent).h.Value;
            Number alpha = ((Trapezoid)parent).alpha.Value;
            Number beta = ((Trapezoid)parent).beta.Value;

            // All four sides must be known; no side is rebuilt here from angles or the height.
            if (d != null && a != null && b != null && c != null)
            {
                // M1 starts from d and adds a, b and c in place.
                Number M1 = new Number(d);

                //l = d + a + b + c 
                M1.Addf(M1, a);
                M1.Addf(M1, b);
                M1.Addf(M1, c);
                Value = M1;
            }

            return base.GetNumber();
        }
    }
}

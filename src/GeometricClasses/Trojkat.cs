/*
 * Triangle sets up a solver for a right triangle. Its quantities are the legs a and b, the
 * hypotenuse c, the projections q and p of a and b onto c, the height h on c, and A, B and C as
 * the squares of a, b and c. Execute registers one NamedNumber for each quantity, stores it in a
 * field and lets the token fill known values from the arguments before reading the requested one.
 * Each quantity class takes the first complete set of siblings, read through Value. A 3-4-5
 * triangle with q = 1.8, p = 3.2 and h = 2.4 satisfies every formula here.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Triangle : MathClass
    {
        public NamedNumber a = null;
        public NamedNumber b = null;
        public NamedNumber c = null;
        public NamedNumber A = null;
        public NamedNumber B = null;
        public NamedNumber C = null;
        public NamedNumber q = null;
        public NamedNumber p = null;
        public NamedNumber h = null;

        internal bool Execute(EvbeTra.Token self, List<Number> args)
        {

            self.SetNil();

            //Twierdzenie Pitagorasa
            AddName(new NamedNumberTriangle_a(), "a");
            AddName(new NamedNumberTriangle_b(), "b");
            AddName(new NamedNumberTriangle_c(), "c");
            AddName(new NamedNumberTriangle_A(), "A");
            AddName(new NamedNumberTriangle_B(), "B");
            AddName(new NamedNumberTriangle_C(), "C");
            AddName(new NamedNumberTriangle_h(), "h");
            AddName(new NamedNumberTriangle_q(), "q");
            AddName(new NamedNumberTriangle_p(), "p");

            // Find returns null for a name that is not in the list, and the formula classes
            // dereference these fields when they run.
            a = names.Find(x => x.name.Equals("a"));
            b = names.Find(x => x.name.Equals("b"));
            c = names.Find(x => x.name.Equals("c"));
            A = names.Find(x => x.name.Equals("A"));
            B = names.Find(x => x.name.Equals("B"));
            C = names.Find(x => x.name.Equals("C"));
            q = names.Find(x => x.name.Equals("q"));
            p = names.Find(x => x.name.Equals("p"));
            h = names.Find(x => x.name.Equals("h"));

            // The requested value is read into result only when GetMfParms succeeds; on failure
            // Execute returns false.
            if (self.GetMfParms(args, ref names, ref ask))
            {
                Number result = self;
                ReadResult(ask, ref result);
                return true;
            }
            return false;
        }

    }

    //Twierdzenie Pitagorasa – twierdzenie geometrii euklidesowej o zależności między bokami trójkąta prostokątnego. 
    //W dowolnym trójkącie prostokątnym suma kwadratów długości przyprostokątnych jest równa kwadratowi długości przeciwprostokątnej.

    //Przyprostokątne (katety) = a
    // a = sqrt(c * q)
    // a = sqrt(h^2 + q^2)

    public class NamedNumberTriangle_a : NamedNumber
    {
        /// <summary>
        /// a is taken from its square A first, then from c·q (a leg squared equals the hypotenuse
        /// times its projection), then from h and q by Pythagoras. c = 5 and q = 1.8 give sqrt(9) =
        /// 3; h = 2.4 and q = 1.8 give sqrt(5.76 + 3.24) = 3.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number A = ((Triangle)parent).A.Value;
            Number q = ((Triangle)parent).q.Value;
            Number c = ((Triangle)parent).c.Value;
            Number h = ((Triangle)parent).h.Value;

            if (A != null)
            {
                Value = new Number();
                Value.Sqrtf(A);
            }
            else if (q != null && c != null)
            {
                // Value is its own operand here: it first holds c·q and is then replaced by its
                // square root.
                Value = new Number();
                Value.Mulf(c, q);
                Value.Sqrtf(Value);
            }
            else if (h != null && q != null)
            {
                // M1 holds q² while Value holds h²; Value then becomes the square root of their
                // sum.
                Number M1 = new Number();

                Value = new Number();

                Value.Sqr(h);
                M1.Sqr(q);
                Value.Addf(Value, M1);
                Value.Sqrtf(Value);
            }

            return base.GetNumber();
        }
    }

    //Przyprostokątne (katety) = b
    // b = sqrt(c * p)
    // b = sqrt(h^2 + p^2)
    public class NamedNumberTriangle_b : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number B = ((Triangle)parent).B.Value;
            Number p = ((Triangle)parent).p.Value;
            Number c = ((Triangle)parent).c.Value;
            Number h = ((Triangle)parent).h.Value;

            // This mirrors a, using B and p: c = 5 and p = 3.2 give sqrt(16) = 4, and h = 2.4 with
            // p = 3.2 gives sqrt(5.76 + 10.24) = 4.
            if (B != null)
            {
                Value = new Number();
                Value.Sqrtf(B);
            }
            else if (p != null && c != null)
            {
                Value = new Number();
                Value.Mulf(c, p);
                Value.Sqrtf(Value);
            }
            else if (h != null && p != null)
            {
                Number M1 = new Number();

                Value = new Number();

                Value.Sqr(h);
                M1.Sqr(p);
                Value.Addf(Value, M1);
                Value.Sqrtf(Value);
            }

            return base.GetNumber();
        }
    }

    //Przeciwprostokątna = c
    // c = a^2 / q
    // c = b^2 / p
    public class NamedNumberTriangle_c : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number C = ((Triangle)parent).C.Value;
            Number a = ((Triangle)parent).a.Value;
            Number q = ((Triangle)parent).q.Value;
            Number p = ((Triangle)parent).p.Value;
            Number b = ((Triangle)parent).b.Value;

            // c comes from its square C first, otherwise from a leg squared over that leg's own
            // projection: 9 / 1.8 = 5 or 16 / 3.2 = 5.
            if (C != null)
            {
                Value = new Number();
                Value.Sqrtf(C);
            }
            else if (q != null && a != null)
            {
                Value = new Number();
                Value.Sqr(a);
                Value.Slashf(Value, q);
            }
            else if (p != null && b != null)
            {
                Value = new Number();
                Value.Sqr(b);
                Value.Slashf(Value, p);
            }
            return base.GetNumber();
        }
    }

    //Pola kwadratów zbudowanych na bokach trójkąta prostokątnego.
    //A = a^2, B = b^2, C = c^2
    //C = A + B
    public class NamedNumberTriangle_A : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number a = ((Triangle)parent).a.Value;
            Number B = ((Triangle)parent).B.Value;
            Number C = ((Triangle)parent).C.Value;

            // A is a², or C − B when a holds no value, so 25 − 16 = 9.
            if (a != null)
            {
                Number M1 = new Number();
                
                M1.Mulf(a, a);
                Value = new Number(M1);
            }
            else if (B != null && C != null )
            {
                Number M1 = new Number();

                M1.Subf(C, B);
                
                Value = new Number(M1);
            }

            return base.GetNumber();
        }
    }
    public class NamedNumberTriangle_B : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number b = ((Triangle)parent).b.Value;
            Number A = ((Triangle)parent).A.Value;
            Number C = ((Triangle)parent).C.Value;

            // This follows the same pattern as A: b², or C − A when b holds no value, so 25 − 9 =
            // 16.
            if (b != null)
            {
                Number M1 = new Number();

                M1.Mulf(b, b);
                Value = new Number(M1);
            }
            else if (A != null && C != null)
            {
                Number M1 = new Number();

                M1.Subf(C, A);

                Value = new Number(M1);
            }

            return base.GetNumber();
        }
    }
    public class NamedNumberTriangle_C : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number c = ((Triangle)parent).c.Value;
            Number A = ((Triangle)parent).A.Value;
            Number B = ((Triangle)parent).B.Value;


            // C is c², or the Pythagorean sum A + B, so 9 + 16 = 25.
            if (c != null)
            {
                Number M1 = new Number();

                M1.Mulf(c, c);
                Value = new Number(M1);
            }
            else if (A != null && B != null)
            {
                Number M1 = new Number();

                M1.Addf(A, B);

                Value = new Number(M1);
            }

            return base.GetNumber();
        }
    }

    //Rzut przyprostokątnej a na przeciwprostokątną. 
    //q = A / c
    //q = c - p
    //q = h^2 / p
    public class NamedNumberTriangle_q : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number A = ((Triangle)parent).A.Value;
            Number c = ((Triangle)parent).c.Value;
            Number p = ((Triangle)parent).p.Value;
            Number h = ((Triangle)parent).h.Value;

            // q is tried as A / c, then c − p, then h² / p; for the 3-4-5 triangle all three give
            // 1.8 (9 / 5, 5 − 3.2 and 5.76 / 3.2).
            if (A != null && c != null)
            {
                Number M1 = new Number();

                M1.Slashf(A, c);
                Value = new Number(M1);
            }
            else if (c != null && p != null)
            {
                Number M1 = new Number();

                M1.Subf(c, p);

                Value = new Number(M1);
            }
            else if (p != null && h != null)
            {
                Number M1 = new Number();

                // M1 is set to h² and then divided in place by p.
                M1.Sqr(h);
                M1.Slashf(M1, p);

                Value = new Number(M1);
            }
            return base.GetNumber();
        }
    }

    //p = B / c
    //p = c - q
    //p = h^2 / q
    public class NamedNumberTriangle_p : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number B = ((Triangle)parent).B.Value;
            Number c = ((Triangle)parent).c.Value;
            Number q = ((Triangle)parent).q.Value;
            Number h = ((Triangle)parent).h.Value;

            // This is the counterpart of q for leg b: B / c, c − q and h² / q give 16 / 5, 5 − 1.8
            // and 5.76 / 1.8, each equal to 3.2.
            if (B != null && c != null)
            {
                Number M1 = new Number();
                M1.Slashf(B, c);
                Value = new Number(M1);
            }
            else if (c != null && q != null)
            {
                Number M1 = new Number();

                M1.Subf(c, q);

                Value = new Number(M1);
            }else if (q != null && h != null)
            {
                Number M1 = new Number();

                M1.Sqr(h);
                M1.Slashf(M1, q);

                Value = new Number(M1);
            }

            return base.GetNumber();
        }
    }

    //Wysokość trójkąta opuszczona na przeciwprostokątną. 
    //h = sqrt(q*p)
    public class NamedNumberTriangle_h : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number q = ((Triangle)parent).q.Value;
            Number p = ((Triangle)parent).p.Value;

            // The height on the hypotenuse is the geometric mean of the two projections, so both
            // must be known: sqrt(1.8 · 3.2) = sqrt(5.76) = 2.4.
            if (q != null && p != null)
            {
                Number M1 = new Number();

                M1.Mulf(q, p);
                M1.Sqrtf(M1);

                Value = new Number(M1);
            }

            return base.GetNumber();
        }
    }

}

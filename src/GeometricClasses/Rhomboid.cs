/*
 * Models a parallelogram whose sides, heights, diagonals, area, perimeter and two angles are each
 * a NamedNumber that derives itself from the others on request. Rhomboid.Execute resets the result
 * token and adds one derived-value object per name. It then binds the public fields to those
 * objects and hands the parameters to GetMfParms, reading back the answer with ReadResult. Each
 * GetNumber override reads sibling values through its parent cast to Rhomboid and writes Value
 * from the first formula whose inputs are all set. The fields are therefore shared state: they
 * must be bound before any override runs, or the parent lookups dereference null.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Rhomboid : MathClass
    {
        /// <summary>
        /// Returns true only when GetMfParms accepts args; ReadResult is then called and the method
        /// reports success. Otherwise it returns false without calling ReadResult.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();

            // Every name must be added before the Find calls below. List.Find returns null for an
            // absent name, and the alias assignments would then throw.
            AddName(new NamedNumberRhomboid_a(), "a");
            AddName(new NamedNumberRhomboid_b(), "b");
            AddName(new NamedNumberRhomboid_ha(), "ha");
            AddName(new NamedNumberRhomboid_hb(), "hb");
            AddName(new NamedNumberRhomboid_e(), "e");
            AddName(new NamedNumberRhomboid_f(), "f");
            AddName(new NamedNumberRhomboid_A(), "A");
            AddName(new NamedNumberRhomboid_P(), "P");
            // Both spellings get their own instance. The Greek-letter one becomes the field the
            // overrides read, and the Latin one is linked to it through alias.
            AddName(new NamedNumberRhomboid_alpha(), "alpha");
            AddName(new NamedNumberRhomboid_alpha(), "α");
            AddName(new NamedNumberRhomboid_beta(), "beta");
            AddName(new NamedNumberRhomboid_beta(), "β");


            // Each field is bound to the object stored under that exact name using case-sensitive
            // string Equals, so A and a stay distinct.
            a = names.Find(x => x.name.Equals("a"));
            b = names.Find(x => x.name.Equals("b"));
            ha = names.Find(x => x.name.Equals("ha"));
            hb = names.Find(x => x.name.Equals("hb"));
            A = names.Find(x => x.name.Equals("A"));
            P = names.Find(x => x.name.Equals("P"));
            e = names.Find(x => x.name.Equals("e"));
            f = names.Find(x => x.name.Equals("f"));
            // alpha holds the α instance, which the overrides in this file read. alpha_ is the
            // Latin spelling, tied to it with alias on the next line; beta and beta_ follow the
            // same pattern.
            alpha = names.Find(x => x.name.Equals("α"));
            alpha_ = names.Find(x => x.name.Equals("alpha"));
            alpha_.alias = alpha;
            beta = names.Find(x => x.name.Equals("β"));
            beta_ = names.Find(x => x.name.Equals("beta"));
            beta_.alias = beta;

            self.DefaultProperty = "a,b,ha";

            // GetMfParms receives names and ask by reference and may replace both. num starts as
            // self, and passing it by ref lets ReadResult change what it refers to.
            if (self.GetMfParms(args, ref names, ref ask))
            {
                Number num = self;
                ReadResult(this.ask, ref num);
                return true;
            }
            return false;
        }

        /// <summary>
        /// These stay null until Execute binds them. The GetNumber overrides below read .Value
        /// through them via their parent.
        /// </summary>
        public NamedNumber a = null;
        public NamedNumber b = null;
        public NamedNumber ha = null;
        public NamedNumber hb = null;
        public NamedNumber A = null;
        public NamedNumber P = null;
        public NamedNumber e = null;
        public NamedNumber f = null;
        public NamedNumber alpha = null;
        public NamedNumber alpha_ = null;
        public NamedNumber beta = null;
        public NamedNumber beta_ = null;

    }

    /// <summary>
    /// Сторона a
    /// </summary>
    public class NamedNumberRhomboid_a : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            // parent must be a Rhomboid; otherwise the as-cast yields null and the field access
            // throws NullReferenceException. The same holds in every override below.
            Number ha = (parent as Rhomboid).ha.Value;
            Number A = (parent as Rhomboid).A.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number alpha = (parent as Rhomboid).alpha.Value;
            Number P = (parent as Rhomboid).P.Value;

            // Example: A = 12 and ha = 3 give a = 4. A zero ha is passed to Slashf as is.
            if (A != null && ha != null) // aa = A / ha
            {
                Number a = new Number();
                a.Slashf(A, ha);
                Value = new Number(a);
            }
            else if (A != null && alpha != null && b != null) // aa = A / (sin(alpha) * b)
            {
                Number a = new Number();
                a.Sin(alpha);
                a.Mulf(a, b);
                a.Slashf(A, a);
                Value = new Number(a);
            }
            else if (P != null && b != null) // aa = P/2 - b
            {
                Number a = new Number(2);
                a.Slashf(P, a);
                a.Subf(a, b);
                Value = new Number(a);
            }
            else if (alpha != null && P != null && ha!= null) // aa = (P - 2 * ha / sin(alpha)) / 2
            {
                Number a = new Number();
                Number Two = new Number(2);
                a.Sin(alpha);
                a.Slashf(ha, a);
                a.Mulf(a, Two);
                a.Subf(P, a);
                a.Slashf(a, Two);
                Value = new Number(a);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// Сторона b
    /// </summary>
    public class NamedNumberRhomboid_b : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number ha = (parent as Rhomboid).ha.Value;
            Number alpha = (parent as Rhomboid).alpha.Value;
            Number hb = (parent as Rhomboid).hb.Value;
            Number A = (parent as Rhomboid).A.Value;
            Number P = (parent as Rhomboid).P.Value;
            Number a = (parent as Rhomboid).a.Value;
            
            // Example: ha = 3 and sin(alpha) = 0.5 give b = 6. This branch outranks the area and
            // perimeter branches when several inputs are known.
            if (ha != null && alpha != null) // bb = ha / sin(alpha)
            {
                Number b = new Number();
                b.Sin(alpha);
                b.Slashf(ha, b);
                Value = new Number(b);
            }
            else if (A != null && hb != null) // bb = A / hb
            {
                Number b = new Number();
                b.Slashf(A, hb);
                Value = new Number(b);
            }
            else if (A != null && alpha != null && a != null)
            {
                Number b = new Number();
                b.Sin(alpha);
                b.Mulf(b, a);
                b.Slashf(A, b);
                Value = new Number(b);
            }
            else if (P != null && a != null) // bb = P/2 - a
            {
                Number _b = new Number(2);
                _b.Slashf(P, _b);
                _b.Subf(_b, a);
                Value = new Number(_b);
            }

            return base.GetNumber();
        }
    }

    /// <summary>
    /// Высота на а
    /// </summary>
    public class NamedNumberRhomboid_ha : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number a = (parent as Rhomboid).a.Value;
            Number A = (parent as Rhomboid).A.Value;
            Number P = (parent as Rhomboid).P.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number alpha = (parent as Rhomboid).alpha.Value;
            Number beta = (parent as Rhomboid).beta.Value;
            
            // Example: A = 12 and a = 4 give ha = 3.
            if (A != null && a != null) // ha = A / a
            {
                Number ha = new Number();
                ha.Slashf(A, a);
                Value = new Number(ha);
            }
            else if (b != null && alpha != null) // ha = sin(alpha) * b
            {
                Number ha = new Number();
                ha.Sin(alpha);
                ha.Mulf(ha, b);
                Value = new Number(ha);
            }
            else if (alpha != null && P != null && a != null)
            {
                Number ha = new Number();
                Number Two = new Number(2);
                Number sin = new Number();
                ha.Mulf(Two, a);
                ha.Subf(P, ha);
                sin.Sin(alpha);
                ha.Mulf(sin, ha);
                ha.Slashf(ha, Two);
                Value = new Number(ha);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// Высота на b
    /// </summary>
    public class NamedNumberRhomboid_hb : NamedNumber
    {
        /// <summary>
        /// Derives the height onto b from sin(alpha) * a, or else from A / b. Example: a = 4 and
        /// sin(alpha) = 0.5 give 2, and A = 12 with b = 6 also gives 2.
        /// </summary>
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number a = (parent as Rhomboid).a.Value;
            Number alpha = (parent as Rhomboid).alpha.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number A = (parent as Rhomboid).A.Value;

            if (a != null && alpha != null)
            {
                Number hb = new Number();
                hb.Sin(alpha);
                hb.Mulf(hb, a);
                Value = new Number(hb);
            }
            else if (b != null && A != null)
            {
                Number hb = new Number();
                hb.Slashf(A, b);
                Value = new Number(hb);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// Диагональ e
    /// </summary>
    public class NamedNumberRhomboid_e : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number a = (parent as Rhomboid).a.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number beta = (parent as Rhomboid).beta.Value;

            // Law of cosines across angle beta; Two ends up holding the doubled product
            // 2ab cos(beta).
            if (a != null && b != null && beta != null) // e = sqrt(a^2 + b^2 - 2 * a*b*cos(beta))
            {
                Number e = new Number();
                Number Two = new Number(2);
                Number aSqr = new Number();
                Number bSqr = new Number();
                // e is reused: it holds cos(beta) * b * a until that product has been doubled into
                // Two, then it is overwritten by a^2 + b^2. Example: a = 3, b = 4 and cos(beta) =
                // 0.5 give 9 + 16 - 12 = 13, so e = sqrt(13).
                e.Cosf(beta);
                e.Mulf(e, b);
                e.Mulf(e, a);
                Two.Mulf(Two, e);

                aSqr.Sqr(a);
                bSqr.Sqr(b);
                e.Addf(aSqr, bSqr);
                e.Subf(e, Two);
                e.Sqrtf(e);
                Value = new Number(e);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// Диагональ f ложит на a
    /// </summary>
    public class NamedNumberRhomboid_f : NamedNumber
    {
        /// <summary>
        /// Uses the same law of cosines as the diagonal e, but across alpha, and works directly in
        /// Value, so Value is non-null from the first step of the branch. Example: a = 3, b = 4 and
        /// cos(alpha) = -0.5 give 9 + 16 + 12 = 37, so f = sqrt(37).
        /// </summary>
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number a = (parent as Rhomboid).a.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number alpha = (parent as Rhomboid).alpha.Value;

            if (a != null && b !=null && alpha != null)
            {
                Value = new Number();
                Number Two = new Number(2);
                Number aSqr = new Number();
                Number bSqr = new Number();
                Value.Cosf(alpha);
                Value.Mulf(Value, b);
                Value.Mulf(Value, a);
                Two.Mulf(Two, Value);

                aSqr.Sqr(a);
                bSqr.Sqr(b);
                Value.Addf(aSqr, bSqr);
                Value.Subf(Value, Two);
                Value.Sqrtf(Value);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// Площадь
    /// </summary>
    public class NamedNumberRhomboid_A : NamedNumber
    {
        /// <summary>
        /// Computes the area from a * ha, else b * hb, else sin(alpha) * a * b, in that order.
        /// Example: a = 4 with ha = 3 gives 12, and b = 6 with hb = 2, or a = 4, b = 6 and
        /// sin(alpha) = 0.5, give the same 12.
        /// </summary>
        public override Number GetNumber()
        {
            if (Value !=null) return base.GetNumber();

            Number a = (parent as Rhomboid).a.Value;
            Number ha = (parent as Rhomboid).ha.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number hb = (parent as Rhomboid).hb.Value;
            Number alpha = (parent as Rhomboid).alpha.Value;

            if (a != null && ha != null)
            {
                Value = new Number();
                Value.Mulf(a, ha);
            }
            else if (b != null && hb != null)
            {
                Value = new Number();
                Value.Mulf(b, hb);
            }
            else if (alpha != null && a != null && b != null)
            {
                Value = new Number();
                Value.Sin(alpha);
                Value.Mulf(Value, a);
                Value.Mulf(Value, b);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// Периметр
    /// </summary>
    public class NamedNumberRhomboid_P : NamedNumber
    {
        /// <summary>
        /// Computes the perimeter from 2 * (a + b), else from 2 * ha / sin(alpha) + 2a. The term ha
        /// / sin(alpha) matches the b = ha / sin(alpha) rule in NamedNumberRhomboid_b. Example: a =
        /// 4, ha = 3 and sin(alpha) = 0.5 give 2 * 6 + 8 = 20.
        /// </summary>
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number a = (parent as Rhomboid).a.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number ha = (parent as Rhomboid).ha.Value;
            Number alpha = (parent as Rhomboid).alpha.Value;

            if (a != null && b != null)
            {
                Value = new Number();
                Value.Addf(a, b);
                Value.Mulf(Value, new Number(2));
            }
            else if (alpha != null && a != null && ha != null)
            {
                Value = new Number();
                Number Two = new Number(2);
                Number twoA = new Number();
                twoA.Mulf(a, Two);
                Value.Sin(alpha);
                Value.Slashf(ha, Value);
                Value.Mulf(Value, Two);
                Value.Addf(Value, twoA);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// роспознавание угла
    /// </summary>
    public class NamedNumberRhomboid_alpha : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value!=null) return base.GetNumber();

            Number a = (parent as Rhomboid).a.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number f = (parent as Rhomboid).f.Value;
            Number A = (parent as Rhomboid).A.Value;
            Number P = (parent as Rhomboid).P.Value;
            Number ha = (parent as Rhomboid).ha.Value;
            Number beta = (parent as Rhomboid).beta.Value;

            // A known beta takes precedence over every side-based formula. Value is 180 minus beta
            // in the ActualToDegee scale, converted back with DegreeToActual before being stored.
            if (beta != null) // oт угла
            {
                Number Vbeta = Number.ActualToDegee(beta);
                Value= new Number(180); Value.Subf(Value, Vbeta);
                Value = Number.DegreeToActual(Value);
            }
            else if (a != null && b != null && A != null)
            {
                Value = new Number();
                Value.Mulf(a, b);
                Value.Slashf(A, Value);
                Value.ASin(Value);
            }
            else if (ha != null && b != null)
            {
                Value = new Number();
                Value.Slashf(ha, b);
                Value.ASin(Value);
            }
            else if (ha !=null && P != null && a != null)
            {
                Value = new Number();
                Number Two = new Number(2);
                Number twoHa = new Number();
                Value.Mulf(Two, a);
                Value.Subf(P, Value);
                twoHa.Mulf(ha, Two);
                Value.Slashf(twoHa, Value);
                Value.ASin(Value);
            }
            else if (a != null && b != null && f != null)
            {
                Value = new Number();
                Number aSqr = new Number();
                Number bSqr = new Number();
                aSqr.Mulf(a, a);
                bSqr.Mulf(b, b);
                Value.Mulf(f, f);
                Value.Subf(bSqr, Value);
                Value.Addf(Value, aSqr);
                Value.Slashf(Value, new Number(2));
                Value.Slashf(Value, a);
                Value.Slashf(Value, b);
                Value.ACos(Value);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// для роспознования второго угла
    /// </summary>
    public class NamedNumberRhomboid_beta : NamedNumber
    {
        /// <summary>
        /// Derives beta from 180 minus alpha in the ActualToDegee scale, or else from a, b and
        /// diagonal e by the same acos rearrangement that NamedNumberRhomboid_alpha uses with f.
        /// </summary>
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number alpha = (parent as Rhomboid).alpha.Value;
            Number a = (parent as Rhomboid).a.Value;
            Number b = (parent as Rhomboid).b.Value;
            Number e = (parent as Rhomboid).e.Value;

            if (alpha !=null)
            {
                Number Valpha = Number.ActualToDegee(alpha);
                // Val is a separate temporary, so Value is written only once, at the conversion
                // back.
                Number Val = new Number(180); Val.Subf(Val, Valpha);
                Value = Number.DegreeToActual(Val);
            }
            else if (a!=null && b !=null && e!=null)
            {
                Value = new Number();
                Number aSqr = new Number();
                Number bSqr = new Number();
                aSqr.Mulf(a, a);
                bSqr.Mulf(b, b);
                Value.Mulf(e, e);
                Value.Subf(bSqr, Value);
                Value.Addf(Value, aSqr);
                Value.Slashf(Value, new Number(2));
                Value.Slashf(Value, a);
                Value.Slashf(Value, b);
                Value.ACos(Value);
            }
            return base.GetNumber();
        }
    }
}

/*
 * Derives the other rhombus angle from the parent Rhombus's stored quantities, trying four
 * formulas in order: 180 minus alpha in the ActualToDegee scale, 2 * acos(f / (2a)), 2 * asin(h /
 * f), and 2 * asin(e / (2a)). The first branch whose inputs are all non-null writes Value. A value
 * that is already present skips the derivation and goes straight to base.GetNumber.
 */
using EvbeTra;

namespace GeometricClasses
{
    /// <summary>
    /// роспознавание угла
    /// </summary>
    public class NamedNumberRhombus_beta : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number a = (parent as Rhombus).a.Value;
            Number e = (parent as Rhombus).e.Value;
            Number f = (parent as Rhombus).f.Value;
            Number h = (parent as Rhombus).h.Value;
            Number alpha = (parent as Rhombus).alpha.Value;

            // The alpha branch wins even when side and diagonal data are also set, so a known
            // alpha decides beta.
            if (alpha != null) // oт угла
            {
                Number alphaV = Number.ActualToDegee(alpha);
                Value= new Number(180); Value.Subf(Value, alphaV);
                Value = Number.DegreeToActual(Value);
            }
            else if (a != null && f != null)
            {
                Number bv = new Number();
                Number Two = new Number(2);
                bv.Mulf(a, Two);
                bv.Slashf(f, bv);
                bv.ACos(bv);
                bv.Mulf(Two, bv);
                Value = new Number(bv);
            }
            else if (h != null && f != null)
            {
                Number bv = new Number();
                Number Two = new Number(2);
                // Here h / f is taken directly and only the resulting angle is doubled; the other
                // two branches divide by 2a first.
                bv.Slashf(h, f);
                bv.ASin(bv);
                bv.Mulf(bv, Two);
                Value = new Number(bv);
            }
            else if (e != null && a != null)
            {
                Number bv = new Number();
                Number Two = new Number(2);
                bv.Mulf(Two, a);
                bv.Slashf(e, bv);
                bv.ASin(bv);
                bv.Mulf(Two, bv);
                Value = new Number(bv);
            }

            return base.GetNumber();
        }

    }
}

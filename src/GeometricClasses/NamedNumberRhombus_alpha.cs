/*
 * Derives a rhombus angle on demand from whichever quantities of the parent Rhombus are already
 * set. It tries three formulas in order: 180 minus beta in the ActualToDegee scale, asin(h / a),
 * then 2 * acos(e / (2a)). A value that is already stored goes straight to base.GetNumber.
 */
using EvbeTra;

namespace GeometricClasses
{
    /// <summary>
    /// роспознавание угла
    /// </summary>
    public class NamedNumberRhombus_alpha : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            Number beta = (parent as Rhombus).beta.Value;
            Number a = (parent as Rhombus).a.Value;
            Number h = (parent as Rhombus).h.Value;
            Number e = (parent as Rhombus).e.Value;

            // Only the first branch whose inputs are all non-null writes Value. If no branch
            // matches, Value stays null when base.GetNumber is called.
            if (beta != null) // oт угла
            {
                Number Vbeta = Number.ActualToDegee(beta);
                Value = new Number(180); Value.Subf(Value, Vbeta);
                Value = Number.DegreeToActual(Value);
            }
            else if (a != null && h != null)
            {
                Number av = new Number(); av.Slashf(h, a);
                av.ASin(av);
                Value = new Number(av);
            }
            else if (e != null && a != null)
            {
                Number ev = new Number();
                Number Two = new Number(2);
                ev.Mulf(Two, a);
                ev.Slashf(e, ev);
                ev.ACos(ev);
                ev.Mulf(Two, ev);
                Value = new Number(ev);
            }
            return base.GetNumber();
        }
    }
}

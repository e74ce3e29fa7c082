/*
 * Derives a sector value as 2r + Pa from the parent Sector's r and Pa when no valid value is
 * stored. For example, r = 3 and Pa = 4 give 10.
 */
using EvbeTra;

namespace GeometricClasses
{
    public class NamedNumberSector_Ps : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number A = (parent as Sector).Pa.Value;
                Number a = (parent as Sector).r.Value;
                if (a != null && A != null)
                {
                    Value = new Number();
                    Value.Addf(a, a);
                    // Value is both the 2r operand and the target here, so the r + r step has to
                    // run first.
                    Value.Addf(Value, A);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
}

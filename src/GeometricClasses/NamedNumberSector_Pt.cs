/*
 * Derives a sector value as 2r + s from the parent Sector's r and s when no valid value is stored.
 * If either input is missing, Value stays untouched.
 */
using EvbeTra;

namespace GeometricClasses
{
    public class NamedNumberSector_Pt : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number s = (parent as Sector).s.Value;
                Number r = (parent as Sector).r.Value;
                if (r != null && s != null)
                {
                    Value = new Number();
                    Value.Addf(r, r);
                    // Adds s onto the 2r already held in Value, so r = 3 and s = 4 give 10.
                    Value.Addf(Value, s);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
}

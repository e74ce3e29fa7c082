/*
 * Derives a sector value as the sum of the parent Sector's s and Pa once both are known; while
 * either is null, Value is left as it was and base.GetNumber decides the result.
 */
using EvbeTra;

namespace GeometricClasses
{
    public class NamedNumberSector_Pc : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number A = (parent as Sector).Pa.Value;
                Number s = (parent as Sector).s.Value;
                if (s != null && A != null)
                {
                    Value = new Number();
                    Value.Addf(s, A);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
}

/*
 * Derives Ueff from the parent's U and, when present, the offset Uoff as sqrt(U² + Uoff²). With no
 * Uoff it takes U as it is, and with no U it leaves Value untouched before returning through the
 * base getter.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Ueff : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;
                if (elc.U.Value != null)
                {
                    Value = new Number();

                    if (elc.Uoff.Value != null)
                    {
                        //有偏移
                        Number Offs = new Number();
                        // Example: U = 6 with Uoff = 8 gives sqrt(36 + 64) = 10.
                        Offs.Sqr(elc.Uoff.Value);

                        Value.Sqr(elc.U.Value);
                        Value.Addf(Value, Offs);
                        Value.Sqrtf(Value);
                    }
                    else
                    {
                        //无偏移
                        Value.Read(elc.U.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

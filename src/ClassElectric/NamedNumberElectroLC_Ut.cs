/*
 * Computes Ut as U times (1 minus BigNumber.E raised to -t/Tau), and needs t, U and Tau together.
 * Without them, Value is kept and returned through the base getter.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_Ut : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                if (elc.t.Value != null && elc.U.Value != null && elc.Tau.Value != null)
                {
                    //Ut=Uo*(1-e^(t/(-Tau)))
                    Value = new Number();
                    //Value=-t/Tau
                    Value.Slashf(elc.t.Value, elc.Tau.Value);
                    // At t = 0 the exponent is 0 and the power is 1, so Ut comes out 0.
                    Value.Subf(new Number(), Value);
                    //Value=e^Value
                    Value.Powerf(BigNumber.E, Value);
                    //Value=1-Value
                    Value.Subf(new Number(1), Value);
                    //Value=Value*Uo
                    Value.Mulf(Value, elc.U.Value);
                }
                return base.GetNumber();
            }
        }
    }
}

using EvbeTra;

namespace ClassElectric
{
    /// <summary>
    /// Current while charging decays as It = I*e^(-t/Tau).
    /// </summary>
    public class NamedNumberElectroLC_It : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                if (elc.t.Value != null && elc.I.Value != null && elc.Tau.Value != null)
                {
                    //It=Io*e^(t/(-Tau))
                    Value = new Number();
                    //Value=-t/Tau
                    Value.Slashf(elc.t.Value, elc.Tau.Value);
                    // Negates t/Tau in the same way as Ut, so that the exponent is -t/Tau.
                    Value.Subf(new Number(), Value);
                    //Value=e^Value
                    Value.Powerf(BigNumber.E, Value);
                    //Value=Value*Io
                    Value.Mulf(Value, elc.I.Value);
                }
                // At t = Tau the result is about 0.368*I.
                return base.GetNumber();
            }
        }
    }
}

using EvbeTra;

namespace ClassElectric
{
    /// <summary>
    /// Impedance; the omega and C formula comes before the voltage, current and phase formula.
    /// </summary>
    public class NamedNumberElectroLC_Z : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                // parent is cast with 'as', so this class expects to belong to an ElectroLC.
                ElectroLC elc = parent as ElectroLC;

                if (elc.omega.Value != null && elc.C.Value != null)
                {
                    //Z=1/(w*C)
                    Value = new Number();
                    //w*C
                    Value.Mulf(elc.C.Value, elc.omega.Value);
                    //1/Value=Z
                    Value.Slashf(new Number(1), Value);
                }
                else if (elc.U.Value != null && elc.I.Value != null && elc.phi.Value != null)
                {
                    //Z=Usinφ/I
                    Value = new Number();
                    //求的sinφ
                    Value.Sin(elc.phi.Value);
                    //计算Usinφ
                    Value.Mulf(Value, elc.U.Value);
                    //Value/I=Z
                    Value.Slashf(Value, elc.I.Value);
                }
                // With neither set of inputs known, no new value is computed.
                return base.GetNumber();
            }
        }
    }
}

/*
 * Derives f from the first available source: omega divided by 2*Math.PI, then BigNumber.C divided
 * by lamda, then 1/(2*Math.PI*sqrt(L*C)). A known omega wins over lamda, and lamda wins over L and
 * C. With none of them, Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_f : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                if (elc.omega.Value != null)
                {
                    //f=ω/2π
                    Value = new Number();
                    //2π
                    Value.Mulf(new Number(2), new Number(System.Math.PI));
                    //ω/2π
                    Value.Slashf(elc.omega.Value, Value);
                }
                else if (elc.lamda.Value != null)
                {
                    //f=c/λ
                    Value = new Number();
                    Value.Slashf(BigNumber.C, elc.lamda.Value);
                }
                else if (elc.L.Value != null && elc.C.Value != null)
                {
                    //f=1/(2π*Sqrt(L*C))
                    Value = new Number();
                    //L*C
                    Value.Mulf(elc.L.Value, elc.C.Value);
                    //Sqrt(L*C)
                    Value.Sqrtf(Value);
                    //2π*Sqrt(L*C)
                    Value.Mulf(Value, new Number(System.Math.PI));
                    // Multiplying by Math.PI and then by 2 forms the same 2π factor as the first
                    // branch. L = 1 with C = 1 gives sqrt 1 = 1 and f = 1/(2*Math.PI), about
                    // 0.159.
                    Value.Mulf(Value, new Number(2));
                    //1/(2π*Sqrt(L*C))
                    Value.Slashf(new Number(1), Value);
                }
                return base.GetNumber();
            }
        }
    }
}

/*
 * Derives L from C and omega as 1/(C*omega²), or, when that pair is incomplete, from Z and omega
 * as Z/omega. The first branch wins when both apply, and otherwise Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_L : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                // Example: C = 0.001 with omega = 100 gives 1/10 = 0.1, and Z = 10 with omega =
                // 100 also gives 0.1.
                if (elc.C.Value != null && elc.omega.Value != null)
                {
                    //L=1/(C*w*w)
                    Value = new Number();
                    //w*w
                    Value.Sqr(elc.omega.Value);
                    //C*w*w
                    Value.Mulf(Value, elc.C.Value);
                    //1/Value=L
                    Value.Slashf(new Number(1), Value);
                }
                else if (elc.Z.Value != null && elc.omega.Value != null)
                {
                    //L=Z/omega
                    Value = new Number();
                    //Z/omega=L
                    Value.Slashf(elc.Z.Value, elc.omega.Value);
                }
                return base.GetNumber();
            }
        }
    }
}

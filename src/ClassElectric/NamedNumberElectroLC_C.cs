/*
 * Derives C from whichever input group the parent ElectroLC has filled, trying them in a fixed
 * order: Q and U, omega and Z, R and Tau, R with phi and omega, U and W, then L and omega. The
 * first complete group decides even when a later one would also apply. If no group is complete,
 * Value keeps its previous content.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_C : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                if (elc.U.Value != null && elc.Q.Value != null)
                {
                    //C=Q/U
                    Value = new Number();
                    // Example: Q = 2 with U = 4 gives 0.5. The next branch with omega = 100 and Z
                    // = 10 gives 1/1000.
                    Value.Slashf(elc.Q.Value, elc.U.Value);
                }
                else if (elc.omega.Value != null && elc.Z.Value != null)
                {
                    //C=1/(ω*Z)
                    Value = new Number();
                    //ω*Z
                    Value.Mulf(elc.Z.Value, elc.omega.Value);
                    //1/Value
                    Value.Slashf(new Number(1), Value);
                }
                else if (elc.R.Value != null && elc.Tau.Value != null)
                {
                    //C=Tau/R
                    Value = new Number();
                    // Example: Tau = 0.01 with R = 100 gives 0.0001.
                    Value.Slashf(elc.Tau.Value, elc.R.Value);
                }
                else if (elc.R.Value != null && elc.phi.Value != null && elc.omega.Value != null)
                {
                    //C=1/(R*ω*tanφ)
                    Value = new Number();
                    //求的tanφ
                    Value.Tanf(elc.phi.Value);
                    //计算R*tanφ
                    Value.Mulf(elc.R.Value, Value);
                    //计算R*tanφ*ω
                    Value.Mulf(Value, elc.omega.Value);
                    //1/Value=C
                    Value.Slashf(new Number(1), Value);
                }
                else if (elc.U.Value != null && elc.W.Value != null)
                {
                    //C=2W/PowerU
                    Value = new Number();
                    // two starts at 2 and becomes 2*W, so U = 10 with W = 50 gives 100 / 100 = 1.
                    Number two = new Number(2);
                    //U*U
                    Value.Mulf(elc.U.Value, elc.U.Value);
                    //2*w
                    two.Mulf(two, elc.W.Value);
                    //2w/U*U=C
                    Value.Slashf(two, Value);
                }
                else if (elc.L.Value != null && elc.omega.Value != null)
                {
                    //C=1/(w*w*L)
                    Value = new Number();
                    //w*w
                    Value.Sqr(elc.omega.Value);
                    //w*w*L
                    Value.Mulf(Value, elc.L.Value);
                    //1/Value=C
                    Value.Slashf(new Number(1), Value);
                }
                // Example for the last branch: omega = 100 with L = 0.1 gives 1/(10000*0.1) =
                // 0.001. When no group matched, this returns whatever Value already held.
                return base.GetNumber();
            }
        }
    }
}

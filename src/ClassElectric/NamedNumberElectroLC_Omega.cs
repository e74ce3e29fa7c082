/*
 * Derives omega either from f as 2*Math.PI*f or, without f, from C, R and phi as
 * 1/(R*C*Tanf(phi)). f takes precedence. With neither group complete, Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_Omega : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                // Example: f = 50 gives about 314.16. The second branch is the C getter's R, phi
                // and omega formula solved for omega.
                if (elc.f.Value != null)
                {
                    //ω=2π*f
                    Value = new Number();
                    //2π
                    Value.Mulf(new Number(2), new Number(System.Math.PI));
                    //2π*f
                    Value.Mulf(Value, elc.f.Value);
                }
                else if (elc.C.Value != null && elc.R.Value != null && elc.phi.Value != null)
                {
                    //ω=1/(RCtanφ)
                    Value = new Number();
                    //tanφ
                    Value.Tanf(elc.phi.Value);
                    //R*tanφ
                    Value.Mulf(elc.R.Value, Value);
                    //C*R*tanφ
                    Value.Mulf(elc.C.Value, Value);
                    //1/Value=ω
                    Value.Slashf(new Number(1), Value);
                }
                return base.GetNumber();
            }
        }
    }
}

/*
 * Computes phi as the position inside one period, in degrees, from t and f. It divides 360*f*t by
 * 360, keeps only the fractional part through Frac and scales that back by 360. The local T is
 * reused to hold the quotient. Example: f = 50, t = 0.025 give 450, then 1.25, then 0.25, then 90.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_phi : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;
                if (elc.t.Value != null && elc.f.Value != null)
                {
                    //phi(i)=(360*t/(1/f))%360
                    Value = new Number();

                    Number T = new Number();
                    //T=1/f
                    T.Slashf(new Number(1), elc.f.Value);
                    //phi=360*t/T
                    Value.Mulf(new Number(360), elc.t.Value);
                    Value.Slashf(Value, T);
                    //phi=phi/360
                    T.Slashf(Value, new Number(360));
                    //phi=0.xxx
                    Value.Frac(T);
                    //phi=0.xxx*360
                    Value.Mulf(Value, new Number(360));
                }
                return base.GetNumber();
            }
        }
    }
}

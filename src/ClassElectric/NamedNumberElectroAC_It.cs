/*
 * Rebuilds It at time t as Ipp/2 times the sine of the degree angle 360*f*t, plus Ioff when it is
 * present. If any of Ipp, t or f is missing, Value is unchanged.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_It : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;
                if (elc.Ipp.Value != null && elc.t.Value != null && elc.f.Value != null)
                {
                    //It=Ipp/2*sin(2π*f*t)+Ioff
                    Value = new Number();
                    Number T = new Number();
                    //T=1/f
                    T.Slashf(new Number(1), elc.f.Value);
                    //It=2π*f*t
                    Value.Mulf(new Number(360), elc.t.Value);
                    // Dividing 360*t by T = 1/f gives 360*f*t. For f = 50 and t = 0.005 that is 90
                    // degrees, so Ipp = 4 and Ioff = 1 give 4/2*1 + 1 = 3.
                    Value.Slashf(Value, T);
                    //It=sin(2π*f*t)
                    Value.SinFromDegree(Value);
                    //It=Ipp/2*sin(2π*f*t)
                    Value.Mulf(Value, elc.Ipp.Value);
                    Value.Slashf(Value, new Number(2));

                    if (elc.Ioff.Value != null)
                    {
                        //加偏移
                        Value.Addf(Value, elc.Ioff.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

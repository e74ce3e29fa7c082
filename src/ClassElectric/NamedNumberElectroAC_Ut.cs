/*
 * Rebuilds Ut at time t as Upp/2 times the sine of the degree angle 360*f*t, plus Uoff when it is
 * present. If any of Upp, t or f is missing, Value is unchanged.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Ut : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;
                if (elc.Upp.Value != null && elc.t.Value != null && elc.f.Value != null)
                {
                    //Ut=Upp/2*sin(2π*f*t)+Uoff
                    Value = new Number();
                    Number T = new Number();
                    //T=1/f
                    T.Slashf(new Number(1), elc.f.Value);
                    //Ut=2π*f*t
                    Value.Mulf(new Number(360), elc.t.Value);
                    // Dividing 360*t by T = 1/f gives 360*f*t. For f = 50 and t = 0.005 that is 90
                    // degrees, so Upp = 10 and Uoff = 1 give 10/2*1 + 1 = 6.
                    Value.Slashf(Value, T);
                    //Ut=sin(2π*f*t)
                    Value.SinFromDegree(Value);
                    //Ut=Upp/2*sin(2π*f*t)
                    Value.Mulf(Value, elc.Upp.Value);
                    Value.Slashf(Value, new Number(2));

                    if (elc.Uoff.Value != null)
                    {
                        //加偏移
                        Value.Addf(Value, elc.Uoff.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

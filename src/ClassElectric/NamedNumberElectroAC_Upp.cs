/*
 * Derives Upp from the first available source: the parent's U times BigNumber.Sqrt2 times 2, then
 * the pair Up and Un, then Ut at time t with frequency f. An earlier branch wins even when later
 * inputs are present. With none of them, Value is left as it was.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Upp : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;

                //有效值
                if (elc.U.Value != null)
                {
                    //Upp=U*2*\2
                    Value = new Number();
                    //U*\2
                    Value.Mulf(elc.U.Value, BigNumber.Sqrt2);
                    Value.Mulf(Value, new Number(2));
                }
                else if (elc.Up.Value != null && elc.Un.Value != null)
                {
                    //Upp=Up-Un
                    Value = new Number();
                    // Un above zero gives Up - Un (Up 8, Un 3 gives 5). Otherwise, Up below zero
                    // gives |Un - Up| (Up -2, Un -7 gives 5). Otherwise the result is Up + |Un|
                    // (Up 6, Un -4 gives 10).
                    if (elc.Un.Value.Val > 0)
                    {
                        Value.Subf(elc.Up.Value, elc.Un.Value);
                    }
                    else if (elc.Up.Value.Val < 0)
                    {
                        Value.Subf(elc.Un.Value, elc.Up.Value);
                        Value.Abs(Value);
                    }
                    else
                    {

                        Value.Abs(elc.Un.Value);
                        Value.Addf(elc.Up.Value, Value);
                    }

                }
                else if (elc.Ut.Value != null && elc.t.Value != null && elc.f.Value != null)
                {
                    //Upp=(Ut-Uoff)/sin(2π*f*t)*2
                    Value = new Number();
                    Number T = new Number();
                    Number U = new Number();
                    //T=1/f
                    T.Slashf(new Number(1), elc.f.Value);
                    //Upp=2π*f*t
                    Value.Mulf(new Number(360), elc.t.Value);
                    // 360*t/T equals 360*f*t in degrees: f = 50, t = 0.005 give 90, whose sine is
                    // 1, so Ut = 3 without Uoff yields Upp = 6.
                    Value.Slashf(Value, T);
                    if (elc.Uoff.Value != null)
                    {
                        //U=Ut-Uoff
                        U.Subf(elc.Ut.Value, elc.Uoff.Value);
                    }
                    else
                    {
                        //U=Ut
                        U.Read(elc.Ut.Value);
                    }
                    //Upp=sin(2π*f*t)
                    Value.SinFromDegree(Value);
                    //Upp=U/sin(2π*f*t)
                    Value.Slashf(U, Value);
                    //Upp=U/sin(2π*f*t)*2
                    Value.Mulf(Value, new Number(2));
                }
                return base.GetNumber();
            }
        }
    }
}

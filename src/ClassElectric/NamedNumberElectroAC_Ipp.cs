using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Ipp : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;

                //有效值
                if (elc.I.Value != null)
                {
                    //Ipp=I*2*\2
                    Value = new Number();
                    //I*\2
                    Value.Mulf(elc.I.Value, BigNumber.Sqrt2);
                    Value.Mulf(Value, new Number(2));
                }
                else if (elc.Ip.Value != null && elc.In.Value != null)
                {
                    //Ipp=Ip-In
                    Value = new Number();
                    // In above zero gives Ip - In (Ip 5, In 2 gives 3). Otherwise, Ip below zero
                    // gives |In - Ip| (Ip -1, In -4 gives 3). Otherwise the result is Ip + |In|
                    // (Ip 3, In -1 gives 4).
                    if (elc.In.Value.Val > 0)
                    {
                        Value.Subf(elc.Ip.Value, elc.In.Value);
                    }
                    else if (elc.Ip.Value.Val < 0)
                    {
                        Value.Subf(elc.In.Value, elc.Ip.Value);
                        Value.Abs(Value);
                    }
                    else
                    {

                        Value.Abs(elc.In.Value);
                        Value.Addf(elc.Ip.Value, Value);
                    }

                }
                else if (elc.It.Value != null && elc.t.Value != null && elc.f.Value != null)
                {
                    //Ipp=(It-Ioff)/sin(2π*f*t)*2
                    Value = new Number();
                    Number T = new Number();
                    Number I = new Number();
                    //T=1/f
                    T.Slashf(new Number(1), elc.f.Value);
                    //Ipp=2π*f*t
                    Value.Mulf(new Number(360), elc.t.Value);
                    // 360*t/T equals 360*f*t in degrees: f = 50, t = 0.005 give T = 0.02 and 90,
                    // whose sine is 1, so It = 2 without Ioff yields Ipp = 4.
                    Value.Slashf(Value, T);
                    if (elc.Ioff.Value != null)
                    {
                        //I=It-Ioff
                        I.Subf(elc.It.Value, elc.Ioff.Value);
                    }
                    else
                    {
                        //I=It
                        I.Read(elc.It.Value);
                    }
                    //Ipp=sin(2π*f*t)
                    Value.SinFromDegree(Value);
                    //Ipp=I/sin(2π*f*t)
                    Value.Slashf(I, Value);
                    //Ipp=I/sin(2π*f*t)*2
                    Value.Mulf(Value, new Number(2));
                }
                return base.GetNumber();
            }
        }
    }
}

using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Ieff : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;
                if (elc.I.Value != null)
                {
                    Value = new Number();

                    if (elc.Ioff.Value != null)
                    {
                        //有偏移
                        Number Offs = new Number();
                        // Example: I = 3 with Ioff = 4 gives sqrt(9 + 16) = 5.
                        Offs.Sqr(elc.Ioff.Value);

                        Value.Sqr(elc.I.Value);
                        Value.Addf(Value, Offs);
                        Value.Sqrtf(Value);
                    }
                    else
                    {
                        //无偏移
                        Value.Read(elc.I.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

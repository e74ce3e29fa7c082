/*
 * Derives Ip as Ipp/2 plus Ioff when both are known, or plain Ipp/2 when Ioff is missing. Without
 * Ipp the stored Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Ip : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;

                if (elc.Ipp.Value != null)
                {
                    //Ip=Ipp/2
                    Value = new Number();
                    //Ipp/2
                    Value.Slashf(elc.Ipp.Value, new Number(2));

                    // Example: Ipp = 4 with Ioff = 1 gives 2 + 1 = 3.
                    if (elc.Ioff.Value != null)
                    {
                        //Ip=Value+Ioff
                        Value.Addf(Value, elc.Ioff.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

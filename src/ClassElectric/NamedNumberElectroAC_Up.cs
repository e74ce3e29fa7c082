/*
 * Derives Up as Upp/2 plus Uoff when both are known, or plain Upp/2 when Uoff is missing. Without
 * Upp the stored Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Up : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;

                if (elc.Upp.Value != null)
                {
                    //Up=Upp/2
                    Value = new Number();
                    //Upp/2
                    Value.Slashf(elc.Upp.Value, new Number(2));

                    // Example: Upp = 10 with Uoff = 1 gives 5 + 1 = 6.
                    if (elc.Uoff.Value != null)
                    {
                        //Up=Value+Uoff
                        Value.Addf(Value, elc.Uoff.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

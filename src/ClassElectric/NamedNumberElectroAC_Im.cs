/*
 * Works only when Ipp has a value; otherwise Value is left as it was and the base GetNumber result
 * is returned in both cases.
 */
using EvbeTra;

namespace ClassElectric
{
    /// <summary>
    /// Minimum current, registered as "In": Ioff minus Ipp/2.
    /// </summary>
    public class NamedNumberElectroAC_Im : NamedNumber
    {
        public override Number GetNumber()
        {
            // When IsValid is true the formula below is bypassed, and no sibling quantities are
            // read.
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;


                if (elc.Ipp.Value != null)
                {
                    //In=-Ipp/2
                    Value = new Number();
                    //-Ipp/2
                    Value.Slashf(elc.Ipp.Value, new Number(-2));

                    // Ipp = 4 with Ioff = 1 gives -1.
                    if (elc.Ioff.Value != null)
                    {
                        //In=Value+Ioff
                        Value.Addf(Value, elc.Ioff.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

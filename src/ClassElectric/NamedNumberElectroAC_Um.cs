using EvbeTra;

namespace ClassElectric
{
    /// <summary>
    /// Minimum voltage, registered under the name "Un", taken as half of Upp minus the offset.
    /// </summary>
    public class NamedNumberElectroAC_Um : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;

                if (elc.Upp.Value != null)
                {
                    //Un=Upp/2
                    Value = new Number();
                    //Upp/2
                    Value.Slashf(elc.Upp.Value, new Number(2));

                    // Upp = 10 with Uoff = 1 gives 4, as a positive magnitude.
                    if (elc.Uoff.Value != null)
                    {
                        //Un=Value-Uoff
                        Value.Subf(Value, elc.Uoff.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

using EvbeTra;

namespace ClassElectric
{
    /// <summary>
    /// Minimum voltage, registered under the name "Un", taken as the offset minus half of Upp.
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
                    //Un=-Upp/2
                    Value = new Number();
                    //-Upp/2
                    Value.Slashf(elc.Upp.Value, new Number(-2));

                    // Upp = 10 with Uoff = 1 gives -4.
                    if (elc.Uoff.Value != null)
                    {
                        //Un=Value+Uoff
                        Value.Addf(Value, elc.Uoff.Value);
                    }
                }
                return base.GetNumber();
            }
        }
    }
}

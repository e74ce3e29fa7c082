using EvbeTra;

namespace ClassElectric
{
    /// <summary>
    /// Offset voltage, taken from Ioff times R when both are known, otherwise as half of Up plus
    /// Un, e.g. (12 + -4)/2 = 4.
    /// </summary>
    public class NamedNumberElectroAC_Uoff : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            var p = this.parent as ElectroAC;

            // ohmsch
            if (p.Ioff.Value != null && p.R.Value !=null)
            {
                Value = new Number();
                Value.Mulf(p.Ioff.Value, p.R.Value);
            }
            else if (p.Up.Value != null && p.Un.Value !=null)
            {
                Value = new Number();
                Value.Addf(p.Up.Value, p.Un.Value);
                Value.Slashf(Value, new Number(2));
            }

            return base.GetNumber();
        }
    }
}

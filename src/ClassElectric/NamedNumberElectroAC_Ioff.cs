using EvbeTra;

namespace ClassElectric
{
    /// <summary>
    /// Offset current, taken from Uoff divided by R when both are known, otherwise as half of Ip
    /// plus In, e.g. (3 + -1)/2 = 1.
    /// </summary>
    public class NamedNumberElectroAC_Ioff : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            var p = this.parent as ElectroAC;

            // ohmsch
            if (p.Uoff.Value != null && p.R.Value !=null)
            {
                Value = new Number();
                Value.Slashf(p.Uoff.Value, p.R.Value);
            }
            else if (p.Ip.Value != null && p.In.Value !=null)
            {
                Value = new Number();
                Value.Addf(p.Ip.Value, p.In.Value);
                Value.Slashf(Value, new Number(2));
            }

            return base.GetNumber();
        }
    }
}

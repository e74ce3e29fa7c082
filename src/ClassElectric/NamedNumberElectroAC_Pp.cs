/*
 * Computes the power product Pp on demand. The sign of the parent ElectroAC's Uoff picks the pair:
 * a missing, zero or positive Uoff gives Up times Ip, and a negative Uoff gives Un times In.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_Pp : NamedNumber
    {
        public override Number GetNumber()
        {
            // A value already marked valid is returned as it is. If the chosen pair is incomplete,
            // Value is left untouched.
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as ElectroAC;

            // ohmsch
            if (p.Uoff.Value == null || p.Uoff.Value.Val == 0)
            {
                if (p.Up.Value != null && p.Ip.Value != null)
                {
                    Value = new Number();
                    Value.Mulf(p.Up.Value, p.Ip.Value);
                }
            }
            // induktiv
            else if (p.Uoff.Value.Val > 0)
            {
                if (p.Up.Value != null && p.Ip.Value != null)
                {
                    Value = new Number();
                    Value.Mulf(p.Up.Value, p.Ip.Value);
                }
            }
            // kapazitiv
            else if (p.Uoff.Value.Val < 0)
            {
                if (p.Un.Value != null && p.In.Value != null)
                {
                    Value = new Number();
                    Value.Mulf(p.Un.Value, p.In.Value);
                }
            }

            return base.GetNumber();
        }
    }
}

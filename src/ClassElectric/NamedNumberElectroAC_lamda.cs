/*
 * Mirrors the f getter: it divides BigNumber.C by f when f has a value, so a known f yields lamda
 * and a known lamda yields f. Otherwise Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_lamda : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;
                if (elc.f.Value != null)
                {
                    //lambda=c/f
                    Value = new Number();
                    Value.Slashf(BigNumber.C, elc.f.Value);
                }
                return base.GetNumber();
            }
        }
    }
}

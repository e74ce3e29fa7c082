/*
 * Computes P as Ueff times Ieff when both are present, so 230 and 2 give 460. Otherwise Value is
 * kept and the NamedNumberElectro_P base getter is returned.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_P : NamedNumberElectro_P
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;

                if (elc.Ueff.Value != null && elc.Ieff.Value != null)
                {
                    //P=U*I
                    Value = new Number();
                    Value.Mulf(elc.Ueff.Value, elc.Ieff.Value);
                }
                return base.GetNumber();
            }
        }
    }
}

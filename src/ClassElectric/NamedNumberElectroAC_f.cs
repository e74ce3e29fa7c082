/*
 * Derives f by dividing BigNumber.C by the parent's lamda entry, which after ElectroAC.Execute is
 * the one registered as λ. Without a lamda value the stored Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_f : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;
                if (elc.lamda.Value != null)
                {
                    //f=c/λ
                    Value = new Number();
                    Value.Slashf(BigNumber.C, elc.lamda.Value);
                }
                return base.GetNumber();
            }
        }
    }
}

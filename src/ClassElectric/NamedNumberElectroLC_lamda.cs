/*
 * Divides BigNumber.C by f when f has a value, so this getter and the lamda branch of the f getter
 * derive each other. Without f, Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_lamda : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;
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

/*
 * Computes Tau as the product of C and R whenever both are present, so R = 1000 and C = 0.001 give
 * 1. Otherwise Value is kept as it was.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_Tau : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                if (elc.R.Value != null && elc.C.Value != null)
                {
                    //Tau=R*C
                    Value = new Number();
                    Value.Mulf(elc.C.Value, elc.R.Value);
                }
                return base.GetNumber();
            }
        }
    }
}

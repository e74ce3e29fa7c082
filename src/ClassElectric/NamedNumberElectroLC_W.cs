/*
 * Computes W as C*U²/2 from U and C, squaring U by multiplying it by itself. U = 10 with C = 0.001
 * gives 0.05. Without both inputs, Value is kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_W : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                //W=CU^2/2
                if (elc.U.Value != null && elc.C.Value != null)
                {
                    Value = new Number();
                    //U*U
                    Value.Mulf(elc.U.Value, elc.U.Value);
                    //C*U^2
                    Value.Mulf(Value, elc.C.Value);
                    //C*U^2/2
                    Value.Slashf(Value, new Number(2));
                }
                return base.GetNumber();
            }
        }
    }
}

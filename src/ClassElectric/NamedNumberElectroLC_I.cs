using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_I : NamedNumberElectro_I
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                if (elc.U.Value != null && elc.Z.Value != null && elc.phi.Value != null)
                {
                    //I=Usinφ/Z
                    Value = new Number();
                    Value.Sin(elc.phi.Value);
                    Value.Mulf(Value, elc.U.Value);
                    Value.Slashf(Value, elc.Z.Value);
                }
                // If any input is missing, Value keeps whatever it held before and the base
                // decides what is returned.
                return base.GetNumber();
            }
        }
    }
}

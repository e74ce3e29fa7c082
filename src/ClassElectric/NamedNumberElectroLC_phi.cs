using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroLC_phi : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroLC elc = parent as ElectroLC;

                if (elc.R.Value != null && elc.C.Value != null && elc.omega.Value != null)
                {
                    //phi=arctan(1/(R*C*omega));
                    Value = new Number();
                    //R*C
                    Value.Mulf(elc.R.Value, elc.C.Value);
                    //R*C*omega
                    Value.Mulf(Value, elc.omega.Value);
                    //1/(R*C*omega)
                    Value.Slashf(new Number(1), Value);
                    //arctan(1/(R*C*omega))
                    Value.ATan(Value);
                }
                else if (elc.Z.Value != null && elc.I.Value != null && elc.U.Value != null)
                {
                    //phi=arcsin(Z*I/U)
                    Value = new Number();
                    // The ASin argument Z*I/U lies within -1 to 1 only when |Z*I| does not exceed
                    // |U|. Z = 10, I = 0.5 and U = 10 give 0.5.
                    Value.Mulf(elc.Z.Value, elc.I.Value);
                    Value.Slashf(Value, elc.U.Value);
                    Value.ASin(Value);
                }
                return base.GetNumber();
            }
        }
    }
}

/*
 * Derives U from Upp alone by halving it and dividing by BigNumber.Sqrt2, the inverse of the Upp
 * getter's first branch. Upp = 20 gives 10 divided by BigNumber.Sqrt2, and without Upp Value is
 * kept.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_U : NamedNumberElectro_U
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                ElectroAC elc = parent as ElectroAC;

                //有效值

                if (elc.Upp.Value != null)
                {
                    //U=Upp/2\/2
                    Value = new Number();
                    //Upp/2
                    Value.Slashf(elc.Upp.Value, new Number(2));
                    //Value/\2=U
                    Value.Slashf(Value, BigNumber.Sqrt2);
                }
                return base.GetNumber();
            }
        }
    }
}

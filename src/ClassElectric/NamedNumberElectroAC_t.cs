/*
 * Adds no derivation of its own: both branches return the NamedNumberElectro_t base getter
 * unchanged.
 */
using EvbeTra;

namespace ClassElectric
{
    public class NamedNumberElectroAC_t : NamedNumberElectro_t
    {
        public override Number GetNumber()
        {
            if (IsValid == true) { return base.GetNumber(); }
            else
            {
                return base.GetNumber();
            }
        }
    }
}

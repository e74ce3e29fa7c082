/*
 * Holds one System.Numerics.Complex, built from real and imaginary parts, in a public field.
 */
namespace EvbeTra
{
    public class ComplexNumber
    {
        public System.Numerics.Complex number = 0;

        public ComplexNumber(double real, double imaginary)
        {
            number = new System.Numerics.Complex(real, imaginary);
        }
    }
}

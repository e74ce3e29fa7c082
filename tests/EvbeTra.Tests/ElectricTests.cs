/*
 * Checks each electric Token method on a hand-worked case, comparing Token.Val to the stated
 * number of decimals.
 */
using Xunit;

namespace EvbeTra.Tests
{
    public class ElectricTests
    {
        [Fact]
        public void Electro()
        {
            // P = U²/R = 144 / 4 = 36.
            Assert.Equal(36, Calc.Val(t => t.Electro, "P -> U, R", 12, 4), 9);
        }

        [Fact]
        public void ElectroAC()
        {
            // t = 0.005 s is a quarter period at 50 Hz, where the value is Upp/2 = 5.
            Assert.Equal(5, Calc.Val(t => t.ElectroAC, "Ut -> Upp, f, t", 10, 50, 0.005), 9);
            // The minimum is signed: Up = Uoff + Upp/2 and Un = Uoff − Upp/2 give Uoff = (Up + Un)/2.
            Assert.Equal(-4, Calc.Val(t => t.ElectroAC, "Un -> Upp, Uoff", 10, 1), 9);
            // (6 + (−4)) / 2 = 1.
            Assert.Equal(1, Calc.Val(t => t.ElectroAC, "Uoff -> Up, Un", 6, -4), 9);
            // 1 − 4/2 = −1.
            Assert.Equal(-1, Calc.Val(t => t.ElectroAC, "In -> Ipp, Ioff", 4, 1), 9);
            Assert.Equal(1, Calc.Val(t => t.ElectroAC, "Ioff -> Ip, In", 3, -1), 9);
        }

        [Fact]
        public void ElectroLC()
        {
            // 1 / (2π·√(10⁻³·10⁻⁶)) ≈ 5032.92 Hz.
            Assert.Equal(5032.92, Calc.Val(t => t.ElectroLC, "f -> L, C", 1e-3, 1e-6), 2);
        }

        [Fact]
        public void Rectify1()
        {
            Assert.Equal(12.0979, Calc.Val(t => t.Rectify1, "ULoad -> U1, Ud, Ri, RL, CL, f", 10, 0.7, 1, 100, 0.001, 50), 4);
        }

        [Fact]
        public void Rectify2()
        {
            Assert.Equal(0.124916, Calc.Val(t => t.Rectify2, "ILoad -> U1, Ud, Ri, RL, CL, f", 10, 0.7, 1, 100, 0.001, 50), 6);
        }
    }
}

/*
 * Tests the core pieces with small cases: Number arithmetic across its kinds, the angle modes, how
 * NamedNumber rules end a cycle and keep the first registration, and the messages that
 * RealTools.ArgError throws. NumDef.triMode and NumDef.lingo are process-wide, so every test that
 * changes one resets it in a finally block. Other tests assume radians and English.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace EvbeTra.Tests
{
    public class CoreTests
    {
        [Fact]
        public void ArithmeticOverTheKinds()
        {
            Number n = new Number();
            // Two Longs give a Real.
            n.Slashf(new Number(180), new Number(7));
            // Op reads both Longs through Val and takes the real branch, so 180 / 7 comes back as
            // a Real, not a Long.
            Assert.Equal(NumTypeFlagSet.Real, n.typeFlag);
            Assert.Equal(25.714285714, n.Val, 9);
            // nil counts as 0.
            n.Subf(new Number(), new Number(2.5));
            // A fresh Number has z = 0, so its Val is 0 and 0 − 2.5 = −2.5.
            Assert.Equal(-2.5, n.Val);
            // A negative root is complex, and so is what is worked out from it.
            n.Sqrtf(new Number(-4.0));
            // A negative Val sends Sqrtf to Complex.Sqrt, giving 2i.
            Assert.Equal(NumTypeFlagSet.Complex, n.typeFlag);
            Number im = new Number();
            im.Im(n);
            Assert.Equal(2, im.Val);
            // n is both operands; Op reads a.Cx and b.Cx before Read overwrites n, so (2i)·(2i) =
            // −4 and the kind stays Complex.
            n.Mulf(n, n);
            Assert.Equal(NumTypeFlagSet.Complex, n.typeFlag);
            // Val gives only the real part, and Complex.Sqrt may leave rounding, so the check uses
            // 12 places.
            Assert.Equal(-4, n.Val, 12);
            // The operand may be this itself.
            n = new Number(4.0);
            // 4 is read from n before n is overwritten: 1 / 4 = 0.25.
            n.Slashf(new Number(1), n);
            Assert.Equal(0.25, n.Val);
        }

        [Fact]
        public void AngleModes()
        {
            try
            {
                NumDef.triMode = TriMode.degrees;
                // 60 degrees is π/3, so the chord is 2·5·sin(30°) = 5, the same as the radian case
                // in GeometryTests.
                Assert.Equal(5, Calc.Val(t => t.Sector, "s -> r, alpha", 5, 60), 9);
                // In degrees ModeUnit is π/180: 30·π/180·180/π = 30.
                Assert.Equal(30, Number.ActualToDegee(new Number(30.0)).Val, 9);
                NumDef.triMode = TriMode.gradian;
                // In gradians ModeUnit is π/200: 100·π/200·180/π = 90.
                Assert.Equal(90, Number.ActualToDegee(new Number(100.0)).Val, 9);
                Assert.Equal(100, Number.DegreeToActual(new Number(90.0)).Val, 9);
            }
            finally
            {
                NumDef.triMode = TriMode.radian;
            }
            // This runs after the finally block, so ModeUnit is 1 again and 180° becomes π.
            Assert.Equal(Math.PI, Number.DegreeToActual(new Number(180.0)).Val, 12);
        }

        /// <summary>
        /// When d's rule reads a, a is busy and working is d, so a's Value returns null instead of
        /// recursing. a then comes from A = 9: √9 = 3.
        /// </summary>
        [Fact]
        public void RuleThatReadsItselfBackGetsNull()
        {
            // a reads d, whose rule reads a back; then a comes from A.
            Assert.Equal(3, Calc.Val(t => t.Square, "a -> A", 9), 9);
        }

        /// <summary>
        /// 5 / sin(π/6) = 10; AddName drops a later d with the same name.
        /// </summary>
        [Fact]
        public void FirstRegistrationWins()
        {
            // Sector's d rule, d = s / sin(α/2); Circle's d has no rule for s and α.
            Assert.Equal(10, Calc.Val(t => t.Sector, "d -> s, alpha", 5, Math.PI / 3), 9);
        }

        /// <summary>
        /// The expected 1 is 2·cos(π/3).
        /// </summary>
        [Fact]
        public void AliasFillsItsTarget()
        {
            // "alpha" fills α, which the rule for x reads.
            Assert.Equal(1, Calc.Val(t => t.Point, "x -> p, alpha", 2, Math.PI / 3), 9);
        }

        [Fact]
        public void ArgumentErrors()
        {
            Assert.Equal("Unknow name <Q>in command string",
                Assert.Throws<ArgumentException>(() => Calc.Val(t => t.Circle, "Q -> r", 1)).Message);
            Number lu = Calc.Matrix(new[] { 1.0, 2 }, new[] { 3.0, 4 });
            // Only the start of the message is checked.
            Assert.StartsWith("Read Only argument <U>",
                Assert.Throws<ArgumentException>(() => Calc.Run(t => t.LU, new List<Number> { Calc.Text("M -> U"), lu })).Message);
            // One name, r, but two values.
            Assert.Equal("too many arguments",
                Assert.Throws<ArgumentException>(() => Calc.Val(t => t.Circle, "A -> r", 1, 2)).Message);
            Assert.Equal("not enough arguments",
                Assert.Throws<ArgumentException>(() => Calc.Val(t => t.Cone, "V -> r, h", 3)).Message);
            Assert.Equal("not enough arguments",
                Assert.Throws<ArgumentException>(() => Calc.Run(t => t.Circle, new List<Number>())).Message);
            // Plain values fill r and then h, so the single 3 leaves h empty and the message names
            // it.
            Assert.Equal("not enough arguments; h missing",
                Assert.Throws<ArgumentException>(() => Calc.Run(t => t.Cone, Calc.Plain(3))).Message);
            Assert.Equal("Invalid number of arguments",
                Assert.Throws<ArgumentException>(() => Calc.Run(t => t.Color, Calc.Plain(1, 2))).Message);
            // In German, and with the argument's position.
            List<Number> args = Calc.Args("A - r", 2);
            args[0].row = 2;
            // ArgError appends " (row:col)", here " (2:5)".
            args[0].col = new List<int> { 5 };
            try
            {
                // ArgError now picks the German text; the command "A - r" has no "->".
                NumDef.lingo = Lingo.German;
                Assert.Equal("Vermisse \"-\" Symbol im Argument (2:5)",
                    Assert.Throws<ArgumentException>(() => Calc.Run(t => t.Circle, args)).Message);
            }
            finally
            {
                NumDef.lingo = Lingo.English;
            }
        }
    }
}

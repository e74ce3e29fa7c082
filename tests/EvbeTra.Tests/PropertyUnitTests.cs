/*
 * Unit tests that run Calc on color and length inputs and check the numeric results it returns.
 */
using System.Collections.Generic;
using ClassProperties;
using Xunit;

namespace EvbeTra.Tests
{
    public class PropertyUnitTests
    {
        [Fact]
        public void ColorFromPackedValueAndFromBytes()
        {
            // 0xFF102030 holds 0xFF in the top byte, then 0x10, 0x20 and 0x30, so the assertion
            // expects r=16, g=32, b=48, a=255.
            Color packed = (Color)Calc.Run(t => t.Color, new List<Number> { new Number(0xFF102030) }).MathClassObj;
            Assert.Equal(new long[] { 16, 32, 48, 255 }, new[] { packed.r.Value.Long, packed.g.Value.Long, packed.b.Value.Long, packed.a.Value.Long });
            // Only three components are given, so the expected packed value 0xFF102030 requires
            // alpha to come out as 255.
            Color bytes = (Color)Calc.Run(t => t.Color, new List<Number> { new Number(16), new Number(32), new Number(48) }).MathClassObj;
            Assert.Equal(0xFF102030, bytes.v.Value.Long);
        }

        [Fact]
        public void Length()
        {
            // The final argument 5 compares the doubles to five decimal places.
            Assert.Equal(3.28084, Calc.Val(t => t.Length, "ft -> m", 1), 5);
        }
    }
}

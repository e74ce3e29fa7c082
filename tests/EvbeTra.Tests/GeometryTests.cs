/*
 * Checks the geometry Token methods. Each test asks for one quantity from others with a "result ->
 * inputs" command and compares Val to a hand-worked value. Some tests hand over only plain values,
 * then check the lists that Draw2d or Draw3d return for the shape held in MathClassObj. Cases with
 * no path of rules to the asked quantity are expected to come back as Nil.
 */
using System;
using System.Collections.Generic;
using EvbeTra;
using Xunit;

namespace EvbeTra.Tests
{
    public class GeometryTests
    {
        const double Pi = Math.PI;

        [Fact]
        public void Circle()
        {
            // π·2² = 4π ≈ 12.566.
            Assert.Equal(12.566, Calc.Val(t => t.Circle, "A -> r", 2), 3);
        }

        [Fact]
        public void Cone()
        {
            // π·3²·4 / 3 = 12π ≈ 37.699.
            Assert.Equal(37.699, Calc.Val(t => t.Cone, "V -> r, h", 3, 4), 3);
            // r from the slant height, and from the circle's d when L is missing.
            Assert.Equal(3, Calc.Val(t => t.Cone, "r -> L, h", 5, 4), 9);
            // d = 6 gives r = 3, so V is the same 12π.
            Assert.Equal(37.699, Calc.Val(t => t.Cone, "V -> d, h", 6, 4), 3);
        }

        [Fact]
        public void Sector()
        {
            // 2·5·sin(π/6) = 5.
            Assert.Equal(5, Calc.Val(t => t.Sector, "s -> r, alpha", 5, Pi / 3), 9);
            // The whole perimeter, and r through it, from the arc.
            Assert.Equal(4 * Pi, Calc.Val(t => t.Sector, "P -> Pa, alpha", Pi, Pi / 2), 9);
            // r = π / (π/2) = 2, and the line above is 2π·2 = 4π.
            Assert.Equal(2, Calc.Val(t => t.Sector, "r -> Pa, alpha", Pi, Pi / 2), 9);
            // The angle from the chord: alpha = 2·asin(s/(2r)).
            Assert.Equal(10, Calc.Val(t => t.Sector, "d -> r, s", 5, 5), 9);
            // 2·asin(5/10) = π/3; the line above is d = 2·5 = 10.
            Assert.Equal(Pi / 3, Calc.Val(t => t.Sector, "alpha -> r, s", 5, 5), 9);
            // The triangle is the sector less the segment.
            Assert.Equal(0.5, Calc.Val(t => t.Sector, "At -> As, Ac", 0.7854, 0.2854), 9);
        }

        [Fact]
        public void Square()
        {
            Assert.Equal(9, Calc.Val(t => t.Square, "A -> a", 3), 9);
            // Plain(3) fills a, and the first item of Draw3d is that square's drawing list.
            List<Number> square = Calc.Run(t => t.Square, Calc.Plain(3)).MathClassObj.Draw3d()[0];
            Assert.Equal("rectangle2d", square[0].text);
            // The entry at index 4 holds the side 3.
            Assert.Equal(3, square[4].Val);
        }

        [Fact]
        public void Rectangle()
        {
            // √(3² + 4²) = 5.
            Assert.Equal(5, Calc.Val(t => t.Rectan, "d -> a, b", 3, 4), 9);
            // 20/2 − 3 = 7.
            Assert.Equal(7, Calc.Val(t => t.Rectan, "b -> a, P", 3, 20), 9);
            // Without P, d or A, b stays unknown.
            Assert.Equal(NumTypeFlagSet.Nil, Calc.Run(t => t.Rectan, Calc.Args("b -> a, a", 3, 3)).typeFlag);
        }

        [Fact]
        public void Rhombus()
        {
            // 6·8 / 2 = 24.
            Assert.Equal(24, Calc.Val(t => t.Rhombus, "A -> e, f", 6, 8), 9);
        }

        [Fact]
        public void Rhomboid()
        {
            // 6·4·sin(π/6) = 12.
            Assert.Equal(12, Calc.Val(t => t.Rhomboid, "A -> a, b, alpha", 6, 4, Pi / 6), 9);
        }

        [Fact]
        public void Trapezoid()
        {
            // (6 + 4) / 2 · 3 = 15.
            Assert.Equal(15, Calc.Val(t => t.Trapezoid, "A -> a, c, h", 6, 4, 3), 9);
        }

        [Fact]
        public void RightTriangle()
        {
            // The hypotenuse is 5, and 3·4 / 5 = 2.4.
            Assert.Equal(2.4, Calc.Val(t => t.Triangle, "h -> a, b", 3, 4), 9);
        }

        [Fact]
        public void Triangle()
        {
            // Law of sines: 10·sin(π/2) / sin(π/6) = 20.
            Assert.Equal(20, Calc.Val(t => t.Trigonometry, "c -> a, alpha, gamma", 10, Pi / 6, Pi / 2), 9);
        }

        [Fact]
        public void Point()
        {
            // √(9 + 16) = 5.
            Assert.Equal(5, Calc.Val(t => t.Point, "p -> x, y", 3, 4), 9);
            // Below the x axis y takes its sign from the angle.
            Assert.Equal(-1, Calc.Val(t => t.Point, "y -> p, alpha", 2, -Pi / 6), 9);
            List<Number> point = Calc.Run(t => t.Point, Calc.Plain(3, 4)).MathClassObj.Draw2d()[0];
            // Index 1 holds x and index 2 holds y.
            Assert.Equal(new double[] { 3, 4 }, new[] { point[1].Val, point[2].Val });
        }

        [Fact]
        public void Segment()
        {
            Token a = Calc.Run(t => t.Point, Calc.Plain(0, 0));
            Token b = Calc.Run(t => t.Point, Calc.Plain(3, 4));
            // The two point Tokens are passed as arguments; l = √(3² + 4²) = 5.
            Token l = Calc.Run(t => t.Straight, new List<Number> { Calc.Text("l -> a, b"), a, b });
            Assert.Equal(5, l.Val, 9);
            List<Number> line = Calc.Run(t => t.Straight, new List<Number> { a, b }).MathClassObj.Draw2d()[0];
            Assert.Equal("line2d", line[0].text);
            // The line's entries are the endpoints (0, 0) and (3, 4) in order.
            Assert.Equal(new double[] { 0, 0, 3, 4 }, new[] { line[1].Val, line[2].Val, line[3].Val, line[4].Val });
        }

        [Fact]
        public void Cube()
        {
            // ∛27 = 3; below, √(24/6) = 2.
            Assert.Equal(3, Calc.Val(t => t.Cube, "a -> V", 27), 9);
            Assert.Equal(2, Calc.Val(t => t.Cube, "a -> S", 24), 9);
        }

        [Fact]
        public void Cuboid()
        {
            // √(4 + 9 + 36) = 7; below, √(25 − 9) = 4.
            Assert.Equal(7, Calc.Val(t => t.Cuboid, "e -> a, b, h", 2, 3, 6), 9);
            Assert.Equal(4, Calc.Val(t => t.Cuboid, "d -> e, h", 5, 3), 9);
            // No rule gives A from V and h, and b's perimeter rule needs P.
            Assert.Equal(NumTypeFlagSet.Nil, Calc.Run(t => t.Cuboid, Calc.Args("A -> a, V, h", 2, 24, 4)).typeFlag);
        }

        [Fact]
        public void Cylinder()
        {
            // π·2²·5 = 20π ≈ 62.832.
            Assert.Equal(62.832, Calc.Val(t => t.Cylinder, "V -> r, h", 2, 5), 3);
            Assert.Equal(2, Calc.Val(t => t.Cylinder, "r -> Sr, h", 10, 5), 9);
            // (28π − 20π) / 2 = 4π.
            Assert.Equal(4 * Pi, Calc.Val(t => t.Cylinder, "A -> S, Sp", 28 * Pi, 20 * Pi), 9);
            // Sc = Sv + 2·Ac, Sv = Sc − 2·Ac.
            Assert.Equal(32.133, Calc.Val(t => t.Cylinder, "Sc -> r, h, alpha", 2, 5, Pi / 2), 3);
            // 32.133 − 2·1.1416 = 29.85.
            Assert.Equal(29.85, Calc.Val(t => t.Cylinder, "Sv -> Sc, Ac", 32.133, 1.1416), 3);
        }

        [Fact]
        public void Doughnut()
        {
            // π(25 − 9) = 16π ≈ 50.265; below, √(16 + 9) = 5.
            Assert.Equal(50.265, Calc.Val(t => t.Doughnut, "Ad -> r, ri", 5, 3), 3);
            Assert.Equal(5, Calc.Val(t => t.Doughnut, "r -> Ad, ri", 16 * Pi, 3), 9);
        }

        [Fact]
        public void Pipe()
        {
            Assert.Equal(62.832, Calc.Val(t => t.Pipe, "V -> r, ri, h", 2, 1, 5), 3);
            // √(20π / (5π)) = 2.
            Assert.Equal(2, Calc.Val(t => t.Pipe, "r -> V, h", 20 * Pi, 5), 9);
            // A is the ring face (S − Si − Sd)/2 plus the hole Ai.
            Assert.Equal(20 * Pi, Calc.Val(t => t.Pipe, "V -> S, Si, Sd, h", 36 * Pi, 10 * Pi, 20 * Pi, 5), 9);
        }

        [Fact]
        public void Pyramid()
        {
            // 6²·4 / 3 = 48.
            Assert.Equal(48, Calc.Val(t => t.Pyramid, "V -> a, h", 6, 4), 9);
            Assert.Equal(36, Calc.Val(t => t.Pyramid, "A -> a", 6), 9);
            // L is the slant height: L = √(h² + rs²), h = √(L² − rs²).
            Assert.Equal(60, Calc.Val(t => t.Pyramid, "Sa -> a, h", 6, 4), 9);
            // rs = 3, half of a = 6. The Sa line above uses L = √(16 + 9) = 5, and four faces of
            // 6·5/2 = 15 give 60; here h = √(25 − 9) = 4.
            Assert.Equal(4, Calc.Val(t => t.Pyramid, "h -> a, L", 6, 5), 9);
            // n faces of area Sl.
            Assert.Equal(60, Calc.Val(t => t.Pyramid, "Sa -> Sl", 15), 9);
        }

        [Fact]
        public void Sphere()
        {
            // 4π/3 ≈ 4.18879.
            Assert.Equal(4.18879, Calc.Val(t => t.Sphere, "V -> r", 1), 5);
        }

        [Fact]
        public void Drawing()
        {
            Token cone = Calc.Run(t => t.Cone, Calc.Plain(3, 4));
            List<List<Number>> lines = cone.MathClassObj.Draw2d();
            // Plain(3, 4) fills r and h; the first of the three lines carries 3 at index 1 and 4
            // at index 4.
            Assert.Equal(3, lines.Count);
            Assert.Equal("line2d", lines[0][0].text);
            Assert.Equal(3, lines[0][1].Val);
            Assert.Equal(4, lines[0][4].Val);
        }
    }
}

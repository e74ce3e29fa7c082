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
            Assert.Equal(12.566, Calc.Val(t => t.Circle, "A -> r", 2), 3);
        }

        [Fact]
        public void Cone()
        {
            Assert.Equal(37.699, Calc.Val(t => t.Cone, "V -> r, h", 3, 4), 3);
            // r from the slant height, and from the circle's d when L is missing.
            Assert.Equal(3, Calc.Val(t => t.Cone, "r -> L, h", 5, 4), 9);
            Assert.Equal(37.699, Calc.Val(t => t.Cone, "V -> d, h", 6, 4), 3);
        }

        [Fact]
        public void Sector()
        {
            Assert.Equal(5, Calc.Val(t => t.Sector, "s -> r, alpha", 5, Pi / 3), 9);
        }

        [Fact]
        public void Square()
        {
            Assert.Equal(9, Calc.Val(t => t.Square, "A -> a", 3), 9);
        }

        [Fact]
        public void Rectangle()
        {
            Assert.Equal(5, Calc.Val(t => t.Rectan, "d -> a, b", 3, 4), 9);
        }

        [Fact]
        public void Rhombus()
        {
            Assert.Equal(24, Calc.Val(t => t.Rhombus, "A -> e, f", 6, 8), 9);
        }

        [Fact]
        public void Rhomboid()
        {
            Assert.Equal(12, Calc.Val(t => t.Rhomboid, "A -> a, b, alpha", 6, 4, Pi / 6), 9);
        }

        [Fact]
        public void Trapezoid()
        {
            Assert.Equal(15, Calc.Val(t => t.Trapezoid, "A -> a, c, h", 6, 4, 3), 9);
        }

        [Fact]
        public void RightTriangle()
        {
            Assert.Equal(2.4, Calc.Val(t => t.Triangle, "h -> a, b", 3, 4), 9);
        }

        [Fact]
        public void Triangle()
        {
            Assert.Equal(20, Calc.Val(t => t.Trigonometry, "c -> a, alpha, gamma", 10, Pi / 6, Pi / 2), 9);
        }

        [Fact]
        public void Point()
        {
            Assert.Equal(5, Calc.Val(t => t.Point, "p -> x, y", 3, 4), 9);
        }

        [Fact]
        public void Segment()
        {
            Token a = Calc.Run(t => t.Point, Calc.Plain(0, 0));
            Token b = Calc.Run(t => t.Point, Calc.Plain(3, 4));
            Token l = Calc.Run(t => t.Straight, new List<Number> { Calc.Text("l -> a, b"), a, b });
            Assert.Equal(5, l.Val, 9);
        }

        [Fact]
        public void Cube()
        {
            Assert.Equal(3, Calc.Val(t => t.Cube, "a -> V", 27), 9);
            Assert.Equal(2, Calc.Val(t => t.Cube, "a -> S", 24), 9);
        }

        [Fact]
        public void Cuboid()
        {
            Assert.Equal(7, Calc.Val(t => t.Cuboid, "e -> a, b, h", 2, 3, 6), 9);
            Assert.Equal(4, Calc.Val(t => t.Cuboid, "d -> e, h", 5, 3), 9);
        }

        [Fact]
        public void Cylinder()
        {
            Assert.Equal(62.832, Calc.Val(t => t.Cylinder, "V -> r, h", 2, 5), 3);
            Assert.Equal(2, Calc.Val(t => t.Cylinder, "r -> Sr, h", 10, 5), 9);
            Assert.Equal(4 * Pi, Calc.Val(t => t.Cylinder, "A -> S, Sp", 28 * Pi, 20 * Pi), 9);
        }

        [Fact]
        public void Doughnut()
        {
            Assert.Equal(50.265, Calc.Val(t => t.Doughnut, "Ad -> r, ri", 5, 3), 3);
            Assert.Equal(5, Calc.Val(t => t.Doughnut, "r -> Ad, ri", 16 * Pi, 3), 9);
        }

        [Fact]
        public void Pipe()
        {
            Assert.Equal(62.832, Calc.Val(t => t.Pipe, "V -> r, ri, h", 2, 1, 5), 3);
            Assert.Equal(2, Calc.Val(t => t.Pipe, "r -> V, h", 20 * Pi, 5), 9);
        }

        [Fact]
        public void Sphere()
        {
            Assert.Equal(4.18879, Calc.Val(t => t.Sphere, "V -> r", 1), 5);
        }

        [Fact]
        public void Drawing()
        {
            Token cone = Calc.Run(t => t.Cone, Calc.Plain(3, 4));
            List<List<Number>> lines = cone.MathClassObj.Draw2d();
            Assert.Equal(3, lines.Count);
            Assert.Equal("line2d", lines[0][0].text);
            Assert.Equal(3, lines[0][1].Val);
            Assert.Equal(4, lines[0][4].Val);
        }
    }
}

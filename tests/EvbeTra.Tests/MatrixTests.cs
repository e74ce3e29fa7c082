/*
 * Checks the matrix Token methods on 2×2 matrices built by Calc.Matrix, reading each result back
 * as a row array with Calc.Rows. The checks avoid the signs that a factorization chooses: QR is
 * tested through R's zero below the diagonal, |r₀₀| = √10 and Q·R = M, rather than fixed entries.
 */
using System.Collections.Generic;
using Xunit;

namespace EvbeTra.Tests
{
    public class MatrixTests
    {
        /// <summary>
        /// The command comes first, then the one matrix argument.
        /// </summary>
        static List<Number> Args(string command, Number matrix)
        {
            return new List<Number> { Calc.Text(command), matrix };
        }

        static void AssertRows(double[][] expected, double[][] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            // Each entry must match to nine decimals.
            for (int i = 0; i < expected.Length; i++)
                for (int j = 0; j < expected[i].Length; j++)
                    Assert.Equal(expected[i][j], actual[i][j], 9);
        }

        [Fact]
        public void LU()
        {
            Token u = Calc.Run(t => t.LU, Args("U -> M", Calc.Matrix(new[] { 4.0, 3 }, new[] { 6.0, 3 })));
            // Partial pivoting takes the row 6, 3 first: l = 4/6, 3 − l·3 = 1.
            AssertRows(new[] { new[] { 6.0, 3 }, new[] { 0.0, 1 } }, Calc.Rows(u));
        }

        [Fact]
        public void QR()
        {
            Number m = Calc.Matrix(new[] { 1.0, 2 }, new[] { 3.0, 4 });
            double[][] q = Calc.Rows(Calc.Run(t => t.QR, Args("Q -> M", m)));
            double[][] r = Calc.Rows(Calc.Run(t => t.QR, Args("R -> M", m)));
            Assert.Equal(0, r[1][0], 9);
            // |r₀₀| is the length of the first column: √(1² + 3²) = √10.
            Assert.Equal(System.Math.Sqrt(10), System.Math.Abs(r[0][0]), 9);
            double[][] product = new double[2][];
            // Rebuilds Q·R entry by entry for a 2×2 product.
            for (int i = 0; i < 2; i++)
                product[i] = new[] { q[i][0] * r[0][0] + q[i][1] * r[1][0], q[i][0] * r[0][1] + q[i][1] * r[1][1] };
            AssertRows(Calc.Rows(m), product);
        }

        [Fact]
        public void SVD()
        {
            // The singular values of diag(3, 4) come largest first: 4, then 3.
            Token s = Calc.Run(t => t.SVD, Args("S -> M", Calc.Matrix(new[] { 3.0, 0 }, new[] { 0.0, 4 })));
            Assert.Equal(4, s.list[0].Val, 9);
            Assert.Equal(3, s.list[1].Val, 9);
        }
    }
}

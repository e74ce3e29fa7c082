/*
 * Exposes an LU factorization of the matrix held in the writable property M through the read-only
 * properties U, L and P. Execute registers the four properties, binds the public fields to them,
 * and then either writes one requested result into the token or stores the object itself there.
 * Reading U, L or P when it is not already valid rebuilds a dense MathNet matrix from M, factors
 * it and converts the chosen factor back into a Number. Each of the three getters factors M on its
 * own.
 */
using EvbeTra;
using System;
using System.Collections.Generic;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;
using MathNet.Numerics.LinearAlgebra.Double;


namespace ClassMatrix
{
    public class LU : MathClass
    {
        /// <summary>
        /// Returns false only when GetMfParms rejects the arguments. With a non-null ask, the token
        /// receives Result(), or nil when that is null. Otherwise it holds this object so that its
        /// properties can be read later.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();

            AddName(new NamedNumberLU_U(), "U");
            AddName(new NamedNumberLU_L(), "L");
			AddName(new NamedNumberLU_P(), "P");
			AddName(new NamedNumberLU_M(), "M");


			// The fields are looked up after AddName, so the getters, which reach their sibling
			// properties through these fields, find them set.
			U = names.Find(x => x.name.Equals("U"));
			L = names.Find(x => x.name.Equals("L"));
			P = names.Find(x => x.name.Equals("P"));
			M = names.Find(x => x.name.Equals("M"));

			// M stays writable because it is the input, while U, L and P are only derived from it.
			U.IsReadOnly = true;
			L.IsReadOnly = true;
			P.IsReadOnly = true;

			self.DefaultProperty = "M";

			if (self.GetMfParms(args, ref names, ref ask))
            {
                if(ask != null)
                {
                    if (Result() != null)
                    {
                        self.Read(Result());
                    }
                    else
                    {
                        self.SetNil();
                    }
                }
                else
                {
                    self.MathClassObj = this;
                }
                return true;
            }
            else
                return false;
        }

		public NamedNumber U = null;
		public NamedNumber L = null;
		public NamedNumber P = null;
		public NamedNumber M = null;
	}

    public class NamedNumberLU_U : NamedNumber
    {

        public override Number GetNumber()
        {
			if (IsValid)
				return base.GetNumber();

			LU p = (parent as LU);
			if (p.M.Value != null)
            {
                Value = new Number();
                // Only the first element is checked to be a list. If M is set but fails this test,
                // Value stays the fresh empty Number created just above.
                if (Number.IsList(p.M.Value) && Number.IsList(p.M.Value.list[0]))
                {
                    double[,] orgMatrix = p.M.Value.NumberToDblTable();
                    Matrix<double> matrix = CreateMatrix.DenseOfArray<double>(orgMatrix);
                    LU<double> lu = matrix.LU();

                    Value.MatrixToNumber(lu.U);
                }
            }

            return base.GetNumber();
        }
    }


	public class NamedNumberLU_L : NamedNumber
	{

		public override Number GetNumber()
		{
			if (IsValid)
				return base.GetNumber();

			LU p = (parent as LU);
			if (p.M.Value != null)
			{
				Value = new Number();
				// Mirrors the U getter step for step but converts lu.L.
				if (Number.IsList(p.M.Value) && Number.IsList(p.M.Value.list[0]))
				{
					double[,] orgMatrix = p.M.Value.NumberToDblTable();
					Matrix<double> matrix = CreateMatrix.DenseOfArray<double>(orgMatrix);
					LU<double> lu = matrix.LU();

					Value.MatrixToNumber(lu.L);
				}
			}

			return base.GetNumber();
		}
	}

	public class NamedNumberLU_P : NamedNumber
	{

		public override Number GetNumber()
		{
			if (IsValid)
				return base.GetNumber();

			LU p = (parent as LU);
			// Unlike U and L, P assigns Value only after M passes the matrix test, so a non-matrix
			// M leaves Value untouched.
			if (p.M.Value != null && Number.IsList(p.M.Value) && Number.IsList(p.M.Value.list[0]))
			{
				Value = new Number();

				double[,] orgMatrix = p.M.Value.NumberToDblTable();
				Matrix<double> matrix = CreateMatrix.DenseOfArray<double>(orgMatrix);
				LU<double> lu = matrix.LU();
				// lu.P[i] is the position that index i is permuted to, and a 1 at (lu.P[i], i)
				// turns this into a matrix with one 1 per row and column. Example: P = [1, 0, 2]
				// sets (1,0), (0,1) and (2,2).
				double[,] newMatrix = new double[lu.P.Dimension, lu.P.Dimension];
				for(int i=0; i<lu.P.Dimension; i++) 
				{
					newMatrix[lu.P[i], i] = 1.0;
				}
				matrix = CreateMatrix.DenseOfArray<double>(newMatrix);
				Value.MatrixToNumber(matrix);
			}

			return base.GetNumber();
		}
	}

	public class NamedNumberLU_M : NamedNumber
	{
		/// <summary>
		/// M does no conversion of its own; it holds the matrix that the other getters read.
		/// </summary>
		public NamedNumberLU_M()
		{

		}
	}
}

/*
 * Exposes a QR decomposition of the matrix in the writable property M through the read-only
 * properties Q and R, using MathNet's Gram-Schmidt factorization. Execute registers the three
 * properties, binds the public fields to them, and then either places one requested result into
 * the token or stores the object in it. Reading Q or R when it is not valid converts M to a dense
 * matrix, factors it and writes the chosen factor back as a Number. Each getter factors M
 * separately.
 */
using EvbeTra;
using System;
using System.Collections.Generic;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Factorization;
using MathNet.Numerics.LinearAlgebra.Double;


namespace ClassMatrix
{
    public class QR : MathClass
    {
        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();

            AddName(new NamedNumberQR_Q(), "Q");
            AddName(new NamedNumberQR_R(), "R");
            AddName(new NamedNumberQR_M(), "M");


            Q = names.Find(x => x.name.Equals("Q"));
			R = names.Find(x => x.name.Equals("R"));
			M = names.Find(x => x.name.Equals("M"));

            // Q and R are derived only, so M is the only property left writable.
            Q.IsReadOnly = true;
            R.IsReadOnly = true;

			self.DefaultProperty = "M";

            // With a non-null ask, the token gets Result(), or nil when that is null. Otherwise it
            // keeps this object for later property reads.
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

        public NamedNumber Q = null;
		public NamedNumber R = null;
		public NamedNumber M = null;
    }

    public class NamedNumberQR_Q : NamedNumber
    {

        public override Number GetNumber()
        {
			if (IsValid)
				return base.GetNumber();

			QR p = (parent as QR);
			// M must be a list whose first element is also a list. Otherwise Value is not assigned
			// here and the base value is returned as it stands.
			if (p.M.Value != null && Number.IsList(p.M.Value) && Number.IsList(p.M.Value.list[0]))
			{
				Value = new Number();

				double[,] orgMatrix = p.M.Value.NumberToDblTable();
				Matrix<double> matrix = CreateMatrix.DenseOfArray<double>(orgMatrix);
				// qr.Q and qr.R are the two factors of the same Gram-Schmidt decomposition, whose
				// product reproduces the matrix.
				GramSchmidt<double> qr = matrix.GramSchmidt();

                Value.MatrixToNumber(qr.Q);
			}

			return base.GetNumber();
        }
    }

	public class NamedNumberQR_R : NamedNumber
	{

		public override Number GetNumber()
		{
			if (IsValid)
				return base.GetNumber();

			QR p = (parent as QR);
			// Uses the same matrix test as the Q getter, so Q and R are either both computed from
			// M or both left unassigned.
			if (p.M.Value != null && Number.IsList(p.M.Value) && Number.IsList(p.M.Value.list[0]))
			{
				Value = new Number();

				double[,] orgMatrix = p.M.Value.NumberToDblTable();
				Matrix<double> matrix = CreateMatrix.DenseOfArray<double>(orgMatrix);
				GramSchmidt<double> qr = matrix.GramSchmidt();             

                Value.MatrixToNumber(qr.R);
			}

			return base.GetNumber();
		}
	}

	/// <summary>
	/// M carries no conversion; it only holds the input matrix that Q and R are derived from.
	/// </summary>
	public class NamedNumberQR_M : NamedNumber
	{
		public NamedNumberQR_M()
		{

		}
	}


}

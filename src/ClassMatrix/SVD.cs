/*
 * Wraps a singular value decomposition as a math class object. Execute registers the input matrix
 * M and four read-only results, makes M the default property and hands the arguments to
 * GetMfParms. Each result member computes its value in GetNumber when it is not yet valid: it
 * converts M to a double table, builds a MathNet dense matrix and reads one part of that matrix's
 * Svd. The members share no cached decomposition, so each one decomposes M on its own.
 */
using EvbeTra;
using System;
using System.Collections.Generic;

namespace ClassMatrix
{
    public class SVD : MathClass
    {
        public NamedNumber S = null;
        public NamedNumber U = null;
        public NamedNumber VT = null;
        public NamedNumber W = null;
        public NamedNumber M = null;
        internal bool Execute(Token self, List<Number> args)
        {
            // Clearing the token first means a failed GetMfParms call leaves it nil when the
            // method returns false.
            self.SetNil();

            AddName(new NamedNumberSVD_S(), "S");
            AddName(new NamedNumberSVD_U(), "U");
            AddName(new NamedNumberSVD_VT(), "VT");
            AddName(new NamedNumberSVD_W(), "W");
            AddName(new NamedNumberSVD_M(), "M");

            // The lookups must follow the AddName calls, and IsReadOnly must be set after them,
            // because a name that has not been registered is not found and the field would stay
            // null.
            S = names.Find(x => x.name.Equals("S"));
            U = names.Find(x => x.name.Equals("U"));
            VT = names.Find(x => x.name.Equals("VT"));
            W = names.Find(x => x.name.Equals("W"));
            M = names.Find(x => x.name.Equals("M"));
            // Only M stays writable, since the other four members are always derived from it.
            S.IsReadOnly = true;
            U.IsReadOnly = true;
            VT.IsReadOnly = true;
            W.IsReadOnly = true;

            self.DefaultProperty = "M";

            if (self.GetMfParms(args, ref names, ref ask))
            {
                // With ask set, the call queries a single member, and the token receives Result(),
                // or nil when Result() is null. Otherwise the token keeps this object as its
                // MathClassObj.
                if (ask != null)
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
    }

    public class NamedNumberSVD_U : NamedNumber
    {
        public override Number GetNumber()
        {
            if (this.IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as SVD;
                // The guard requires M to be a list whose first element is also a list, that is, a
                // table of rows. Otherwise Value is left unchanged and base.GetNumber returns it.
                if (mc.M.Value != null && Number.IsList(mc.M.Value) && Number.IsList(mc.M.Value.list[0]))
                {
                    this.Value = new Number();

                    double[,] matrix = mc.M.Value.NumberToDblTable();
                    var ma = MathNet.Numerics.LinearAlgebra.CreateMatrix.DenseOfArray<double>(matrix);

                    // Svd(true) asks MathNet to compute the singular vectors, which U needs. For a
                    // 3×2 input, U is 3×3.
                    MathNet.Numerics.LinearAlgebra.Factorization.Svd<double> svd = ma.Svd(true);

                    this.Value.MatrixToNumber(svd.U);

                }
                return base.GetNumber();
            }
        }
    }
    public class NamedNumberSVD_S : NamedNumber
    {
        public override Number GetNumber()
        {
            if (this.IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as SVD;
                if (mc.M.Value != null && Number.IsList(mc.M.Value) && Number.IsList(mc.M.Value.list[0]))
                {
                    this.Value = new Number();

                    double[,] matrix = mc.M.Value.NumberToDblTable();
                    var ma = MathNet.Numerics.LinearAlgebra.CreateMatrix.DenseOfArray<double>(matrix);
                    // S needs only the singular values, so the vectors are not computed. For a 3×2
                    // input, S holds two values in descending order.
                    MathNet.Numerics.LinearAlgebra.Factorization.Svd<double> svd = ma.Svd(false);
                    this.Value.VectorToNumber(svd.S);
                }
                return base.GetNumber();
            }
        }
    }
    public class NamedNumberSVD_W : NamedNumber
    {
        public override Number GetNumber()
        {
            if (this.IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as SVD;
                if (mc.M.Value != null && Number.IsList(mc.M.Value) && Number.IsList(mc.M.Value.list[0]))
                {
                    this.Value = new Number();

                    double[,] matrix = mc.M.Value.NumberToDblTable();
                    var ma = MathNet.Numerics.LinearAlgebra.CreateMatrix.DenseOfArray<double>(matrix);
                    MathNet.Numerics.LinearAlgebra.Factorization.Svd<double> svd = ma.Svd(true);
                    // W places the singular values on the diagonal of a matrix shaped like M, for
                    // example 3×2 for a 3×2 input.
                    this.Value.MatrixToNumber(svd.W);
                }
                return base.GetNumber();
            }
        }
    }
    public class NamedNumberSVD_VT : NamedNumber
    {
        public override Number GetNumber()
        {
            if (this.IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as SVD;
                if (mc.M.Value != null && Number.IsList(mc.M.Value) && Number.IsList(mc.M.Value.list[0]))
                {
                    this.Value = new Number();

                    double[,] matrix = mc.M.Value.NumberToDblTable();
                    var ma = MathNet.Numerics.LinearAlgebra.CreateMatrix.DenseOfArray<double>(matrix);
                    MathNet.Numerics.LinearAlgebra.Factorization.Svd<double> svd = ma.Svd(true);
                    // VT is the transposed matrix of right singular vectors, n×n for an m×n input.
                    this.Value.MatrixToNumber(svd.VT);

                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Adds nothing to NamedNumber: M only holds the input matrix, from which the other four
    /// members are derived.
    /// </summary>
    public class NamedNumberSVD_M : NamedNumber
    {

    }
}

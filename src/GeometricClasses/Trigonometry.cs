/*
 * Trigonometry sets up a solver for a general triangle. Execute registers one NamedNumber for each
 * side, height, angle, area and perimeter, keeps references to them in fields, then lets the token
 * fill them from the arguments and reads back the requested result. Each angle is registered
 * twice, under a Greek symbol and a spelled-out name, and the spelled-out entry is linked to the
 * symbol entry through alias. The class for side a derives it from the first complete set among
 * the law of sines, a height with an angle, and the perimeter.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Trigonometry : MathClass
    {
        public NamedNumber a = null;
        public NamedNumber b = null;
        public NamedNumber c = null;
        public NamedNumber ha = null;
        public NamedNumber hb = null;
        public NamedNumber hc = null;
        public NamedNumber alpha = null;
        public NamedNumber beta = null;
        public NamedNumber gamma = null;

        public NamedNumber alpha_ = null;
        public NamedNumber beta_ = null;
        public NamedNumber gamma_ = null;

        public NamedNumber A = null;
        public NamedNumber P = null;

        internal bool Execute(EvbeTra.Token self, List<Number> args)
        {
            // names is replaced on each call, so entries from an earlier Execute are not looked up
            // again.
            names = new List<NamedNumber>();

            AddName(new NamedNumberTrigonometry_a(), "a");
            AddName(new NamedNumberTrigonometry_b(), "b");
            AddName(new NamedNumberTrigonometry_c(), "c");
            AddName(new NamedNumberTrigonometry_ha(), "ha");
            AddName(new NamedNumberTrigonometry_hb(), "hb");
            AddName(new NamedNumberTrigonometry_hc(), "hc");
            // Two separate objects of the same class are registered for each angle; the formula
            // classes read the Greek-named ones, held in alpha, beta and gamma.
            AddName(new NamedNumberTrigonometry_alpha(), "α");
            AddName(new NamedNumberTrigonometry_alpha(), "alpha");
            AddName(new NamedNumberTrigonometry_beta(), "β");
            AddName(new NamedNumberTrigonometry_beta(), "beta");
            AddName(new NamedNumberTrigonometry_gamma(), "γ");
            AddName(new NamedNumberTrigonometry_gamma(), "gamma");
            AddName(new NamedNumberTrigonometry_A(), "A");
            AddName(new NamedNumberTrigonometry_P(), "P");

            // Find returns null when no entry has the exact name; the alias assignments below
            // dereference their result, so each spelled-out name must be registered above.
            a = names.Find(x => x.name.Equals("a"));
            b = names.Find(x => x.name.Equals("b"));
            c = names.Find(x => x.name.Equals("c"));
            ha = names.Find(x => x.name.Equals("ha"));
            hb = names.Find(x => x.name.Equals("hb"));
            hc = names.Find(x => x.name.Equals("hc"));
            P = names.Find(x => x.name.Equals("P"));
            A = names.Find(x => x.name.Equals("A"));

            alpha = names.Find(x => x.name.Equals("α"));
            alpha_ = names.Find(x => x.name.Equals("alpha"));
            alpha_.alias = alpha;

            beta = names.Find(x => x.name.Equals("β"));
            beta_ = names.Find(x => x.name.Equals("beta"));
            beta_.alias = beta;

            gamma = names.Find(x => x.name.Equals("γ"));
            gamma_ = names.Find(x => x.name.Equals("gamma"));
            gamma_.alias = gamma;

            // The asked value is read into result, and true returned, only when GetMfParms
            // succeeds; otherwise Execute returns false.
            if (self.GetMfParms(args, ref names, ref ask))
            {
                Number result = self;
                ReadResult(ask, ref result);
                return true;
            }
            return false;
        }
    }
    //a = b * sin(alfa) / sin(beta)
    //a = c * sin(alfa) / sin(gamma)
    //a = hb / sin(gamma)
    //a = hc / sin(beta)
    //a = P - c - b
    public class NamedNumberTrigonometry_a : NamedNumber
    {
        /// <summary>
        /// Branches are tried in order: the law of sines with b, then with c, then the heights hb
        /// and hc, then the perimeter. For b = 10, alpha = 30° and beta = 90° this gives a = 10 ·
        /// 0.5 / 1 = 5.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number b = ((Trigonometry)parent).b.Value;
            Number c = ((Trigonometry)parent).c.Value;
            Number hb = ((Trigonometry)parent).hb.Value;
            Number hc = ((Trigonometry)parent).hc.Value;

            Number alfa = ((Trigonometry)parent).alpha.Value;
            Number beta = ((Trigonometry)parent).beta.Value;
            Number gamma = ((Trigonometry)parent).gamma.Value;

            Number P = ((Trigonometry)parent).P.Value;

            if (b != null && alfa != null && beta != null)
            {
                Number M1 = new Number();
                Number N2 = new Number();
                Number N3 = new Number();

                M1.Sin(alfa);
                N2.Sin(beta);

                N3.Mulf(b, M1);
                N3.Slashf(N3, N2);

                Value = new Number(N3);
            }
            else if (c != null && alfa != null && gamma != null)
            {
                Number M1 = new Number();
                Number N2 = new Number();
                Number N3 = new Number();

                M1.Sin(alfa);
                N2.Sin(gamma);

                N3.Mulf(c, M1);
                N3.Slashf(N3, N2);

                Value = new Number(N3);
            }
            else if ( hb != null && gamma != null)
            {
                // The relation hb = a·sin(gamma) gives a = hb / sin(gamma); M1 first holds
                // sin(gamma) and then the quotient.
                Number M1 = new Number();

                M1.Sin(gamma);
                M1.Slashf(hb, M1);

                Value = new Number(M1);
            }
            else if (hc != null && beta != null)
            {
                Number M1 = new Number();

                M1.Sin(beta);
                M1.Slashf(hc, M1);

                Value = new Number(M1);
            }
            else if (b != null && c != null && P != null)
            {
                // The perimeter minus the other two sides: P = 12, b = 4 and c = 5 give a = 3.
                Number M1 = new Number();

                M1.Subf(P, c);
                M1.Subf(M1, b);

                Value = new Number(M1);
            }

            return base.GetNumber();
        }
    }
}

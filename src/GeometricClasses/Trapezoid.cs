/*
 * Models a trapezoid as a MathClass of lazy named numbers: lengths a to f, h and m, the values A
 * and P, and the angles α, β, γ and δ. Trapezoid.Execute clears the token, registers 18 names,
 * with the four angles both as Greek letters and spelled out, links each spelled-out entry to its
 * Greek one through alias, caches every entry in a field and parses the arguments. Each getter
 * shown tries formulas over the parent Trapezoid's fields in a fixed order: a and c from m or from
 * A and h, b and d from h and an angle, and e by the law of cosines.
 */
using EvbeTra;
using System;
using System.Collections.Generic;

namespace GeometricClasses
{
    public class Trapezoid: MathClass
    {
        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();

            AddName(new NamedNumberTrapezoid_a(), "a");
            AddName(new NamedNumberTrapezoid_b(), "b");
            AddName(new NamedNumberTrapezoid_c(), "c");
            AddName(new NamedNumberTrapezoid_d(), "d");
            AddName(new NamedNumberTrapezoid_e(), "e");
            AddName(new NamedNumberTrapezoid_f(), "f");
            AddName(new NamedNumberTrapezoid_h(), "h");
            AddName(new NamedNumberTrapezoid_m(), "m");
            AddName(new NamedNumberTrapezoid_A(), "A");
            AddName(new NamedNumberTrapezoid_P(), "P");
            AddName(new NamedNumberTrapezoid_alpha(), "α");
            AddName(new NamedNumberTrapezoid_beta(), "β");
            AddName(new NamedNumberTrapezoid_gamma(), "γ");
            AddName(new NamedNumberTrapezoid_delta(), "δ");
            // The spelled-out angle names get their own getter instances; the alias links set
            // below tie them to the Greek entries.
            AddName(new NamedNumberTrapezoid_alpha(), "alpha");
            AddName(new NamedNumberTrapezoid_beta(), "beta");
            AddName(new NamedNumberTrapezoid_gamma(), "gamma");
            AddName(new NamedNumberTrapezoid_delta(), "delta");


            a = names.Find(x => x.name.Equals("a"));
            b = names.Find(x => x.name.Equals("b"));
            c = names.Find(x => x.name.Equals("c"));
            d = names.Find(x => x.name.Equals("d"));
            e = names.Find(x => x.name.Equals("e"));
            f = names.Find(x => x.name.Equals("f"));
            h = names.Find(x => x.name.Equals("h"));
            A = names.Find(x => x.name.Equals("A"));
            P = names.Find(x => x.name.Equals("P"));
            m = names.Find(x => x.name.Equals("m"));
            alpha = names.Find(x => x.name.Equals("α"));
            // Each spelled-out entry's alias points at the matching Greek entry, so the Greek
            // lookup must run first or alias would be set to null.
            alpha_ = names.Find(x => x.name.Equals("alpha")); alpha_.alias = alpha;
            beta = names.Find(x => x.name.Equals("β"));
            beta_ = names.Find(x => x.name.Equals("beta")); beta_.alias = beta;
            gamma = names.Find(x => x.name.Equals("γ"));
            gamma_ = names.Find(x => x.name.Equals("gamma")); gamma_.alias = gamma;
            delta = names.Find(x => x.name.Equals("δ"));
            delta_ = names.Find(x => x.name.Equals("delta")); delta_.alias = delta;

            // Parsing runs only after every field and alias is in place, since the getters read
            // siblings through these fields.
            if (self.GetMfParms( args, ref names, ref ask ))
            {
                Number r = self;
                ReadResult( ask, ref r );
                return true;
            }
            return false;
        }
        public NamedNumber a = null;
        public NamedNumber b = null;
        public NamedNumber c = null;
        public NamedNumber d = null;
        public NamedNumber e = null;
        public NamedNumber f = null;
        public NamedNumber h = null;
        public NamedNumber alpha = null;
        public NamedNumber beta = null;
        public NamedNumber gamma = null;
        public NamedNumber delta = null;
        /// <summary>
        /// Entries registered under the spelled-out angle names; Execute sets each one's alias to
        /// the Greek entry.
        /// </summary>
        public NamedNumber alpha_ = null;
        public NamedNumber beta_ = null;
        public NamedNumber gamma_ = null;
        public NamedNumber delta_ = null;
	public NamedNumber A = null;
	public NamedNumber P = null;
        public NamedNumber m = null;
    }

    public class NamedNumberTrapezoid_a : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number h = (parent as Trapezoid).h.Value;
                Number a = (parent as Trapezoid).a.Value;
                Number c = (parent as Trapezoid).c.Value;
                Number m = (parent as Trapezoid).m.Value;
                Number A = (parent as Trapezoid).A.Value;
                // a = 2m − c, from m = (a + c)/2, so c = 4 and m = 5 give a = 6. This branch wins
                // over the area one when both are possible.
                if (c != null && m != null)
                {
                    Number t = new Number( 2.0);
                    t.Mulf( t, m);
                    t.Subf( t, c);
                    Value = t;
                }
                else if (h != null && A != null && c != null)
                {
                    // a = 2A/h − c, from A = h(a + c)/2. For example, A = 20, h = 4 and c = 4 give
                    // 10 − 4 = 6.
                    Number t = new Number( 2.0);
                    t.Mulf( t, A);
                    t.Slashf( t, h);
                    t.Subf( t, c);
                    Value = t;
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberTrapezoid_b : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number h = (parent as Trapezoid).h.Value;
                Number beta = (parent as Trapezoid).beta.Value;
                // b = h/sin(β), so h = 3 with sin β = 0.5 gives 6. Only this pair of inputs is
                // tried.
                if (h != null && beta != null)
                {
                    Number t = new Number();
                    t.Sin( beta);
                    t.Slashf( h, t);
                    Value = t;
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberTrapezoid_c: NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number A = (parent as Trapezoid).A.Value;
                Number h = (parent as Trapezoid).h.Value;
                Number a = (parent as Trapezoid).a.Value;
                Number m = (parent as Trapezoid).m.Value;
                // c tries the area relation before the m relation, the reverse of a's order. For
                // example, A = 20, h = 4 and a = 6 give c = 10 − 6 = 4.
                if (A != null && h != null && a != null)
                {
                    Number t = new Number( 2.0);
                    t.Mulf( t, A);
                    t.Slashf( t, h);
                    t.Subf( t, a);
                    Value = t;
                }
                else if (a != null && m != null)
                {
                    // c = 2m − a, so a = 6 and m = 5 give 4.
                    Number t = new Number( 2.0);
                    t.Mulf( m, t);
                    t.Subf( t, a);
                    Value = t;
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberTrapezoid_d : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number h = (parent as Trapezoid).h.Value;
                Number alpha = (parent as Trapezoid).alpha.Value;
                // d = h/sin(α), the same form as b with α in place of β.
                if (h != null && alpha != null)
                {
                    Number t = new Number();
                    t.Sin( alpha);
                    t.Slashf( h, t);
                    Value = t;
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberTrapezoid_e : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number c = (parent as Trapezoid).c.Value;
                Number d = (parent as Trapezoid).d.Value;
                Number delta = (parent as Trapezoid).delta.Value;
                Number a = (parent as Trapezoid).a.Value;
                Number b = (parent as Trapezoid).b.Value;
                Number beta = (parent as Trapezoid).beta.Value;
                // Law of cosines over c and d with angle δ: e = √(c² + d² − 2cd·cos δ). For
                // example, c = 3, d = 4 and cos δ = 0 give √25 = 5.
                if (c != null && d != null && delta != null)
                {
                    Number t = new Number();
                    Number ttwo = new Number( 2.0);
                    Number c2 = new Number();
                    Number d2 = new Number();
                    d2.Mulf( d, d);
                    c2.Mulf( c, c);
                    // t gathers 2cd·cos δ, is then subtracted from d² and added to c², and the
                    // square root is taken last.
                    t.Cosf( delta);
                    t.Mulf( t, c);
                    t.Mulf( t, d);
                    t.Mulf( t, ttwo);
                    t.Subf( d2, t);
                    t.Addf( c2, t);
                    t.Sqrtf( t);
                    Value = t;
                }
                else if (a != null && b != null && beta != null)
                {
                    Number t = new Number();
                    Number ttwo = new Number( 2.0);
                    Number a2 = new Number();
                    Number b2 = new Number();
                    a2.Mulf( a, a);
                    b2.Mulf( b, b);
                    t.Cosf( beta);
                    t.Mulf( t, b);
                    t.Mulf( t, a);
                    t.Mulf( t, ttwo);
                    t.Subf( b2, t);
                    t.Addf( a2, t);
                    t.Sqrtf( t);
                    Value = t;
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
}

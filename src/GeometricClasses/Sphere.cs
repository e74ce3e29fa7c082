/*
 * Models a sphere as a MathClass whose r, d, S, P and V are lazy named numbers. Sphere.Execute
 * registers the five, caches each in a field and then hands the arguments to the token's
 * GetMfParms. When a getter's value is not yet valid, it derives the value from sibling fields of
 * the parent Sphere. r can come from d, V or S, d from r or P, and S, P and V each come from a
 * single input.
 */
using EvbeTra;
using System;
using System.Collections.Generic;

namespace GeometricClasses
{
    public class NamedNumberSphere_r: NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Sphere self = parent as Sphere;
                // The diameter is checked before volume and surface, so d = 6 gives r = 3 even
                // when V or S is also known.
                if (self.d.Value != null)
                {
                    Value = new Number();
                    Value.Slashf(self.d.Value, new Number(2.0));
                }
                else
                if (self.V.Value != null)
                {
                    // r = ∛(3V/(4π)), with the exponent 1/3 built as a Number quotient. For
                    // example, V = 36π gives 108π, then 27π, then 27 and finally 3.
                    Value = new Number();
                    Value.Mulf(self.V.Value, new Number(3.0));
                    Value.Slashf(Value, new Number(4.0));
                    Value.Slashf(Value, new Number(Math.PI));
                    Number t = new Number();
                    t.Slashf(new Number(1.0), new Number(3.0));
                    Value.Powerf(Value, t);
                }
                else
                if (self.S.Value != null)
                {
                    // r = √(S/(4π)), so S = 16π gives 4 and r = 2.
                    Value = new Number();
                    Value.Slashf(self.S.Value, new Number(4.0));
                    Value.Slashf(Value, new Number(Math.PI));
                    Value.Sqrtf(Value);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSphere_d: NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Sphere self = parent as Sphere;
                if (self.r.Value != null)
                {
                    Value = new Number();
                    Value.Mulf(self.r.Value, new Number(2.0));
                }
                else
                if (self.P.Value != null)
                {
                    // Falls back to d = P/π only when r is unknown.
                    Value = new Number();
                    Value.Slashf(self.P.Value, new Number(Math.PI));
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSphere_S: NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Sphere self = parent as Sphere;
                if (self.r.Value != null)
                {
                    // S = 4πr², built as r·r, then times π, then times 4.
                    Value = new Number();
                    Value.Mulf(self.r.Value, self.r.Value);
                    Value.Mulf(Value, new Number(Math.PI));
                    Value.Mulf(Value, new Number(4.0));
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSphere_P: NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Sphere self = parent as Sphere;
                if (self.d.Value != null)
                {
                    Value = new Number();
                    Value.Mulf(self.d.Value, new Number(Math.PI));
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSphere_V: NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Sphere self = parent as Sphere;
                if (self.r.Value != null)
                {
                    Value = new Number();
                    // V = 4πr³/3, so r = 3 gives 27·π·4/3 = 36π.
                    Value.Powerf(self.r.Value, new Number(3.0));
                    Value.Mulf(Value, new Number(Math.PI));
                    Value.Mulf(Value, new Number(4.0));
                    Value.Slashf(Value, new Number(3.0));
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class Sphere: MathClass
    {
        /// <summary>
        /// Returns true once GetMfParms accepts the arguments and ReadResult has been given the
        /// ask; returns false otherwise.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            AddName(new NamedNumberSphere_r(), "r");
            AddName(new NamedNumberSphere_d(), "d");
            AddName(new NamedNumberSphere_S(), "S");
            AddName(new NamedNumberSphere_P(), "P");
            AddName(new NamedNumberSphere_V(), "V");

            // The getters read their siblings through these fields, which stay null until found
            // here, so this lookup has to precede any value computation.
            r = names.Find(x => x.name.Equals("r"));
            d = names.Find(x => x.name.Equals("d"));
            S = names.Find(x => x.name.Equals("S"));
            P = names.Find(x => x.name.Equals("P"));
            V = names.Find(x => x.name.Equals("V"));

            if (self.GetMfParms( args, ref names, ref ask ))
            {
                // ReadResult receives self by reference as a Number, together with the ask filled
                // in by GetMfParms.
                Number result = self;
                ReadResult( ask, ref result );
                return true;
            }
            return false;
        }
        public NamedNumber r = null;
        public NamedNumber d = null;
        public NamedNumber S = null;
        public NamedNumber P = null;
        public NamedNumber V = null;
    }
}

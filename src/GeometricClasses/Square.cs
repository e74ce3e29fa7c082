/*
 * Models a square with side a, diagonal d = √2·a, area A = a² and P = 4a as lazy named numbers on
 * a MathClass. Square.Execute registers them, caches them in fields, makes a the token's default
 * property and then parses the arguments. Each getter derives its value from siblings of the
 * parent Square when none is valid. a is the only one with several sources, and d, A and P each
 * depend on a alone. Draw3d emits the square as one rectangle entry sized by a.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class NamedNumberSquare_a : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number d = (parent as Square).d.Value;
                Number A = (parent as Square).A.Value;
                Number P = (parent as Square).P.Value;
                // Tries the diagonal first, then A, then P. a = √(d²/2), so d² = 18 gives √9 = 3.
                if (d != null)
                {
                    Value = new Number();
                    Value.Mulf(d, d);
                    Value.Slashf(Value, new Number(2.0));
                    Value.Sqrtf(Value);
                }
                else
                if (A != null)
                {
                    // a = √A, so A = 9 gives 3.
                    Value = new Number();
                    Value.Sqrtf(A);
                }
                else
                if (P != null)
                {
                    // a = P/4, so P = 12 gives 3.
                    Value = new Number();
                    Value.Slashf(P, new Number(4.0));
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSquare_d : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number a = (parent as Square).a.Value;
                if (a != null)
                {
                    // d = √(2a²), so a = 3 gives √18, about 4.24. The result is built in t and
                    // then passed to a new Value.
                    Number t = new Number();
                    t.Sqr(a);
                    t.Mulf(t, new Number(2.0));
                    t.Sqrtf(t);
                    Value = new Number(t);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSquare_A : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number a = (parent as Square).a.Value;
                if (a != null)
                {
                    // A = a·a, so a = 3 gives 9.
                    Number t = new Number();
                    t.Mulf(a, a);
                    Value = new Number(t);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSquare_P : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number a = (parent as Square).a.Value;
                if (a != null)
                {
                    // P = 4a, so a = 3 gives 12.
                    Number t = new Number();
                    Number four = new Number(4.0);
                    t.Mulf(a, four);
                    Value = new Number(t);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class Square : MathClass
    {
        internal bool Execute(Token self, List<Number> args)
        {
            {
                AddName(new NamedNumberSquare_a(), "a");
                AddName(new NamedNumberSquare_d(), "d");
                AddName(new NamedNumberSquare_A(), "A");
                AddName(new NamedNumberSquare_P(), "P");

                a = names.Find(x => x.name.Equals("a"));
                d = names.Find(x => x.name.Equals("d"));
                A = names.Find(x => x.name.Equals("A"));
                P = names.Find(x => x.name.Equals("P"));

                // Set before GetMfParms, so the parse sees a as the token's default property.
                self.DefaultProperty = "a";

                if (self.GetMfParms(args, ref names, ref ask))
                {
                    Number r = self;
                    ReadResult(ask, ref r);
                    return true;
                }
            }
            return false;
        }
        public NamedNumber a = null;
        public NamedNumber d = null;
        public NamedNumber A = null;
        public NamedNumber P = null;
        /// <summary>
        /// Describes the square for drawing as a list of shape entries, each a list of Numbers.
        /// </summary>
        public override List<List<Number>> Draw3d()
        {
            List<List<Number>> ret = new List<List<Number>>();

            // Returns a single "rectangle2d" entry at the origin whose width and height are both a.
            List<Number> e = new List<Number> { new Number(), new Number( 0.0), new Number( 0.0), new Number(a.Value), new Number(a.Value) };
            // The first slot is filled from a string naming the shape, ahead of the two origin
            // coordinates and the two sizes.
            e[ 0].Read("rectangle2d");
            ret.Add(e);

            return ret;
        }
    }
}

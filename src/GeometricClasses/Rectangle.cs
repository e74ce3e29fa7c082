/*
 * Models a rectangle, or a square when exactly two arguments are given, as a MathClass with five
 * named quantities: sides a and b, diagonal d, area A and perimeter P. Execute registers the
 * quantities, points the class fields at them and passes the arguments to GetMfParms. The
 * companion NamedNumber classes then derive each unknown from whichever siblings have values, with
 * IsSquare enabling extra routes in the side getters. Draw2d emits one drawing record for the
 * shape.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Rectangle : EvbeTra.MathClass
    {
        public override List<List<Number>> Draw3d()
        {
            // Returns a list holding one empty inner list.
            var v = new List<List<Number>>();
            v.Add(new List<Number>());
            return v;
        }

        public override List<List<Number>> Draw2d()
        {
            // The record is a tag Number read from "rect", followed by 0, 0 and Numbers built from
            // the current values of a and b.
            var ret = new List<List<Number>>();
            var list = new List<Number>(){new Number(), 
                new Number(0), new Number(0), new Number(a.Value), new Number(b.Value)};
            list[0].Read("rect");
            ret.Add(list);
            return ret;
        }

        /// <summary>
        /// Execute sets these fields to the entries in names; they stay null until it runs. The
        /// NamedNumber getters below read them through the parent, so they depend on Execute having
        /// run first.
        /// </summary>
        public EvbeTra.NamedNumber a = null;
        public EvbeTra.NamedNumber b = null;
        public EvbeTra.NamedNumber d = null;
        public EvbeTra.NamedNumber A = null;
        public EvbeTra.NamedNumber P = null;

        /// <summary>
        /// The a and b getters read this flag to enable routes that assume equal sides.
        /// </summary>
        public bool IsSquare = false;

        internal bool Execute(EvbeTra.Token self, List<EvbeTra.Number> args)
        {
            // The token is set to nil first, so it holds nil if GetMfParms fails below.
            self.SetNil();

            // Exactly two arguments marks a square; any other count leaves a and b independent.
            IsSquare = args.Count == 2;

            AddName(new NamedNumberRectangle_a(), "a");
            AddName(new NamedNumberRectangle_b(), "b");
            AddName(new NamedNumberRectangle_d(), "d");
            AddName(new NamedNumberRectangle_A(), "A");
            AddName(new NamedNumberRectangle_P(), "P");

            // These lookups must follow the AddName calls, since each one finds the entry
            // registered under that name.
            a = names.Find(x => x.name.Equals("a"));
            b = names.Find(x => x.name.Equals("b"));
            d = names.Find(x => x.name.Equals("d"));
            A = names.Find(x => x.name.Equals("A"));
            P = names.Find(x => x.name.Equals("P"));

            self.DefaultProperty = "a,b";

            // GetMfParms takes names and ask by reference and may change both. A false result is
            // passed straight back.
            if (!self.GetMfParms(args, ref names, ref ask)) return false;

            // When ask is set, the token receives Result() or nil; otherwise it keeps this
            // rectangle as its MathClassObj.
            if (ask != null)
            {
                var result = Result();
                if (result != null) self.Read(result);
                else self.SetNil();
            }
            else
            {
                self.MathClassObj = this;
            }

            return true;
        }
    }

    /////////  Side
    public class NamedNumberRectangle_a : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            var b = (parent as Rectangle).b.Value;
            var d = (parent as Rectangle).d.Value;
            var A = (parent as Rectangle).A.Value;
            var P = (parent as Rectangle).P.Value;

            // Square routes come before the general ones in the order listed, so a square with b
            // known simply copies it.
            if ((parent as Rectangle).IsSquare && b != null)
            { 
                Value = new Number(b);
            }
            else if ((parent as Rectangle).IsSquare && d != null)
            {
                // For a square, the side is the root of d²/2: d = 10 gives sqrt(50) ≈ 7.07.
                Number two = new Number(2.0);
                Number temp = new Number();
                temp.Mulf(d, d);
                temp.Slashf(temp, two);
                temp.Sqrtf(temp);
                Value = new Number(temp);
            }
            else if (d != null && b != null)
            {
                // Pythagoras with d = 5 and b = 3 gives sqrt(25 − 9) = 4.
                Number btemp = new Number();
                Number atemp = new Number();
                atemp.Sqr(d);
                btemp.Sqr(b);
                atemp.Subf(atemp, btemp);
                atemp.Sqrtf(atemp);
                Value = new Number(atemp);
            }
            else if (A != null && b != null)
            {
                // A = 12 and b = 3 give a = 4.
                Number atemp = new Number();
                atemp.Slashf(A, b);
                Value = new Number(atemp);
            }
            else if ((parent as Rectangle).IsSquare && P != null)
            {
                // For a square, the side is P/4, so 16 gives 4. This route sits after the area
                // route, so A with b is used first when both are present.
                Number four = new Number(4.0);
                Number temp = new Number();
                temp.Slashf(P, four);
                Value = new Number(temp);
            }
            else if (P != null && b != null)
            {
                // The side is half the perimeter minus b: P = 14 and b = 3 give 7 − 3 = 4.
                Number atemp = new Number();
                Number two = new Number(2.0);
                atemp.Slashf(P, two);
                atemp.Subf(atemp, b);
                Value = new Number(atemp);
            }

            return base.GetNumber();
        }
    }

    public class NamedNumberRectangle_b : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            var a = (parent as Rectangle).a.Value;
            var d = (parent as Rectangle).d.Value;
            var A = (parent as Rectangle).A.Value;
            var P = (parent as Rectangle).P.Value;

            // Mirrors the a getter with the roles of a and b swapped; in a square, b equals a.
            if ((parent as Rectangle).IsSquare && a != null)
            { 
                Value = new Number(a);
            }
            else if (d != null && a != null)
            {
                Number atemp = new Number();
                Number dtemp = new Number();
                // Pythagoras with d = 5 and a = 4 gives sqrt(25 − 16) = 3.
                dtemp.Sqr(d);
                atemp.Sqr(a);
                dtemp.Subf(dtemp, atemp);
                dtemp.Sqrtf(dtemp);
                Value = new Number(dtemp);
            }
            else if ((parent as Rectangle).IsSquare && A != null)
            {
                // For a square, b comes from the area alone as sqrt(A), so 16 gives 4. The a
                // getter has no matching area-only route.
                Number atemp = new Number();
                atemp.Sqrtf(A);
                Value = new Number(atemp);
            }
            else if (A != null && a != null)
            {
                Number atemp = new Number();
                atemp.Slashf(A, a);
                Value = new Number(atemp);
            }
            else if (P != null && a != null)
            {
                // P = 14 and a = 4 give 7 − 4 = 3.
                Number atemp = new Number();
                Number two = new Number(2.0);
                atemp.Slashf(P, two);
                atemp.Subf(atemp, a);
                Value = new Number(atemp);
            }

            return base.GetNumber();
        }
    }

    /////////  Diagonal
    public class NamedNumberRectangle_d : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            var a = (parent as Rectangle).a.Value;
            var b = (parent as Rectangle).b.Value;

            // Needs both sides: a = 3 and b = 4 give sqrt(9 + 16) = 5.
            if (a != null && b != null)
            {
                Value = new Number();
                Number btemp = new Number();
                Value.Sqr(a);
                btemp.Sqr(b);
                Value.Addf(Value, btemp);
                Value.Sqrtf(Value);
            }

            return base.GetNumber();
        }
    }

    /////////  Area
    public class NamedNumberRectangle_A : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            var a = (parent as Rectangle).a.Value;
            var b = (parent as Rectangle).b.Value;

            // A 3 by 4 rectangle gives an area of 12.
            if (a != null && b != null)
            {
                Value = new Number();
                Value.Mulf(a, b);
            }

            return base.GetNumber();
        }
    }

    /////////  Perimeter
    public class NamedNumberRectangle_P : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            var a = (parent as Rectangle).a.Value;
            var b = (parent as Rectangle).b.Value;

            // The sum of the sides is doubled: 2·(3 + 4) = 14.
            if (a != null && b != null)
            {
                Value = new Number();
                Number two = new Number(2.0);
                Value.Addf(a, b);
                Value.Mulf(Value, two);
            }

            return base.GetNumber();
        }
    }
}

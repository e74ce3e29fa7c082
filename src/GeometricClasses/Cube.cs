/*
 * Cube extends Square with S, V and e, and registers cube rules derived from the Square's rule
 * classes for a, A and d. Execute adds all six names, binds the three new fields by name, then
 * runs the Square's Execute. Each rule computes its value from sibling values on the parent only
 * when it is not already valid. The rules pair up in both directions: S and A, V and a, e and d.
 * Draw2d turns the edge a into rectangle and line entries for a flat drawing.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Cube : Square
    {
        public NamedNumber S = null;
        public NamedNumber V = null;
        public NamedNumber e = null;
        internal bool Execute(Token self, List<Number> args)
        {
            AddName(new NamedNumberCube_S(), "S");
            AddName(new NamedNumberCube_V(), "V");
            AddName(new NamedNumberCube_e(), "e");
            AddName(new NamedNumberCube_a(), "a");
            AddName(new NamedNumberCube_A(), "A");
            AddName(new NamedNumberCube_d(), "d");
            // Fields are bound only after every name is added, because List.Find returns null for
            // a name not yet in the list.
            S = names.Find(x => x.name.Equals("S"));
            V = names.Find(x => x.name.Equals("V"));
            e = names.Find(x => x.name.Equals("e"));
            return base.Execute(self, args);
        }
        public override List<List<Number>> Draw2d()
        {
            List<List<Number>> lines = new List<List<Number>>();
            // x1 is the shift between the two squares drawn: for a = 4, a/2 = 2, squaring and
            // halving gives 2, and its root is about 1.414.
            double temp = a.Value.Val / 2;
            temp = temp * temp / 2; temp = Math.Sqrt(temp);
            Number x1 = new Number(temp);
            // Each entry holds a kind read from a string in slot 0 and then four numbers. The two
            // rectangle2d entries are a-by-a and differ only in slots 1 and 2, which swap between
            // x1 and 0.
            List<Number> a1 = new List<Number>() { new Number(), new Number(x1), new Number(0.0), new Number(a.Value), new Number(a.Value) };
            a1[0].Read("rectangle2d");
            lines.Add(a1);
            List<Number> a2 = new List<Number>() { new Number(), new Number(0.0), new Number(), new Number(x1), new Number(a.Value) };
            a2[0].Read("line2d");
            a2[2].Addf(x1, a.Value);
            lines.Add(a2);
            List<Number> a3 = new List<Number>() { new Number(), new Number(0.0), new Number(x1), new Number(a.Value), new Number(a.Value) };
            a3[0].Read("rectangle2d");
            lines.Add(a3);
            // The four line2d entries join matching corners of the two squares. Slots that need x1
            // + a start empty and are filled by Addf afterwards.
            List<Number> a4 = new List<Number>() { new Number(), new Number(0.0), new Number(x1), new Number(x1), new Number(0.0) };
            a4[0].Read("line2d");
            lines.Add(a4);
            List<Number> a5 = new List<Number>() { new Number(), new Number(), new Number(0.0), new Number(a.Value), new Number(x1) };
            a5[0].Read("line2d");
            a5[1].Addf(x1, a.Value);
            lines.Add(a5);
            List<Number> a6 = new List<Number>() { new Number(), new Number(), new Number(a.Value), new Number(a.Value), new Number() };
            a6[0].Read("line2d");
            a6[1].Addf(x1, a.Value);
            a6[4].Addf(x1, a.Value);
            lines.Add(a6);
            return lines;
        }
    }

    // base
    public class NamedNumberCube_S : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            // S is six times the parent's A, e.g. A = 9 gives 54.
            Number a = (parent as Cube).A.Value;
            if (a != null)
            {
                Number temp = new Number(6.0); temp.Mulf(temp, a);
                Value = new Number(temp);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCube_V : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number a = (parent as Cube).a.Value;
            if (a != null)
            {
                // a times a times a: a = 3 gives 27.
                Number temp = new Number(); temp.Mulf(a, a); temp.Mulf(temp, a);
                Value = new Number(temp);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCube_e : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number d = (parent as Cube).d.Value;
            Number temp_a = (parent as Cube).a.Value;
            if (d != null && temp_a != null)
            {
                Number temp = new Number();
                // e is the root of d squared plus a squared; d = 3 and a = 4 give 5.
                Number temp_aSqr = new Number(); temp_aSqr.Mulf(temp_a, temp_a);
                temp.Mulf(d, d);
                temp.Addf(temp, temp_aSqr);
                temp.Sqrtf(temp);
                Value = new Number(temp);
            }
            return base.GetNumber();
        }
    }
    // inherited
    public class NamedNumberCube_a : NamedNumberSquare_a
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number V = (parent as Cube).V.Value;
            if (V != null)
            {
                // The exponent 1/3 is built as a Number before Powerf, so V = 27 gives a = 3. The
                // result then passes to NamedNumberSquare_a.GetNumber.
                Number temp = new Number(1.0), x = new Number(3.0); temp.Slashf(temp, x);
                temp.Powerf(V, temp);
                Value = new Number(temp);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCube_A : NamedNumberSquare_A
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number S = (parent as Cube).S.Value;
            if (S != null)
            {
                Number temp = new Number(6.0);
                // A is S over six, the inverse of the S rule: S = 54 gives 9.
                temp.Slashf(S, temp);
                Value = new Number(temp);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCube_d : NamedNumberSquare_d
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number e = (parent as Cube).e.Value;
            if (e != null)
            {
                // d is e divided by this fixed constant, and the result is returned through
                // NamedNumberSquare_d.GetNumber.
                Number temp = new Number(1.2247448712329825);
                temp.Slashf(e, temp);
                Value = new Number(temp);
            }
            return base.GetNumber();
        }
    }
}

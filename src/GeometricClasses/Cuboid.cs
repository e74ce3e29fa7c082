/*
 * Cuboid extends Rectangle with h, S, V and e, and registers its own rule for d. Execute adds the
 * five names, binds h, S, V and e by name, then runs the Rectangle's Execute. Each rule fills its
 * value from sibling values on the parent only when it is not already valid. h, V and A form one
 * loop (V = A·h, h = V/A), and e, d and h form another through e² = d² + h². Draw2d emits
 * rectangle and line entries only when a, b and h are known.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Cuboid : Rectangle
    {
        public NamedNumber h = null;
        public NamedNumber S = null;
        public NamedNumber V = null;
        public NamedNumber e = null;

        internal bool Execute(Token self, List<Number> args)
        {
            AddName(new NamedNumberCuboid_h(), "h");
            AddName(new NamedNumberCuboid_S(), "S");
            AddName(new NamedNumberCuboid_V(), "V");
            AddName(new NamedNumberCuboid_e(), "e");
            AddName(new NamedNumberCuboid_d(), "d");
            h = names.Find(x => x.name.Equals("h"));
            S = names.Find(x => x.name.Equals("S"));
            V = names.Find(x => x.name.Equals("V"));
            e = names.Find(x => x.name.Equals("e"));
            return base.Execute(self, args);
        }
        public override List<List<Number>> Draw2d()
        {
            List<List<Number>> a = new List<List<Number>>();
            // With any of a, b or h missing, the method returns an empty list. The local list
            // named a is why the field is written this.a.
            if (this.a.Value != null && b.Value != null && h.Value != null)
            {
                // x1 comes from b: for b = 4, 2 squared and halved is 2, with a root of about
                // 1.414.
                double temp = b.Value.Val / 2;
                temp = temp * temp / 2; temp = Math.Sqrt(temp);
                Number x1 = new Number(temp);
                // The two a-by-h rectangles differ only in slots 1 and 2, which swap between x1
                // and 0. The four line2d entries join their matching corners, with x1 + h and x1 +
                // a filled in by Addf.
                List<Number> a1 = new List<Number>() { new Number(), new Number(x1), new Number(0.0), new Number(this.a.Value), new Number(h.Value) };
                a1[0].Read("rectangle2d");
                a.Add(a1);
                List<Number> a2 = new List<Number>() { new Number(), new Number(x1), new Number(h.Value), new Number(0.0), new Number() };
                a2[0].Read("line2d");
                a2[4].Addf(x1, h.Value);
                a.Add(a2);
                List<Number> a3 = new List<Number>() { new Number(), new Number(0.0), new Number(x1), new Number(this.a.Value), new Number(h.Value) };
                a3[0].Read("rectangle2d");
                a.Add(a3);
                List<Number> a4 = new List<Number>() { new Number(), new Number(x1), new Number(0.0), new Number(0.0), new Number(x1) };
                a4[0].Read("line2d");
                a.Add(a4);
                List<Number> a5 = new List<Number>() { new Number(), new Number(), new Number(0.0), new Number(this.a.Value), new Number(x1) };
                a5[0].Read("line2d");
                a5[1].Addf(x1, this.a.Value);
                a.Add(a5);
                List<Number> a6 = new List<Number>() { new Number(), new Number(), new Number(h.Value), new Number(this.a.Value), new Number() };
                a6[0].Read("line2d");
                a6[1].Addf(x1, this.a.Value);
                a6[4].Addf(x1, h.Value);
                a.Add(a6);
            }
            return a;
        }
       

        /// <summary>
        /// Draw3d here always returns an empty list; the Rectangle's 3D drawing is reached through
        /// xDraw3d.
        /// </summary>
        public override List<List<Number>> Draw3d()
        {
            List<List<Number>> a = new List<List<Number>>();
            return a;
        }
        public List<List<Number>> xDraw3d()
        {
            List<List<Number>> a = base.Draw3d();
            return a;
        }
    }
    // base
    public class NamedNumberCuboid_V : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cuboid work = parent as Cuboid;
            // V = A·h with A from the Rectangle side: A = 6 and h = 4 give 24.
            if (work.A.Value != null && work.h.Value != null)
            {
                Value = new Number();
                Value.Mulf(work.A.Value, work.h.Value);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCuboid_S : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cuboid work = parent as Cuboid;
            if (work.a.Value != null && work.b.Value != null && work.h.Value != null)
            {
                // Two copies each of A, a·h and b·h are summed, and temp is reused, first holding
                // a·h and then b·h. With A = 6, a = 2, b = 3 and h = 4: 12 + 16 + 24 = 52.
                Value = new Number();
                Value.Addf(work.A.Value, work.A.Value);
                Number temp = new Number(); temp.Mulf(work.a.Value, work.h.Value);
                Value.Addf(Value, temp);
                Value.Addf(Value, temp);
                temp.Mulf(work.b.Value, work.h.Value);
                Value.Addf(Value, temp);
                Value.Addf(Value, temp);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCuboid_e : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cuboid work = parent as Cuboid;
            if (work.d.Value != null && work.h.Value != null)
            {
                Value = new Number();
                // e = √(d² + h²): d = 5 and h = 12 give 13.
                Number temp1 = new Number(), temp2 = new Number(); temp2.Mulf(work.h.Value, work.h.Value);
                temp1.Mulf(work.d.Value, work.d.Value);
                Value.Addf(temp1, temp2);
                Value.Sqrtf(Value);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCuboid_h : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cuboid work = parent as Cuboid;
            // V and A are tried first; e and d are used only if one of them is missing. For e = 13
            // and d = 5, 169 − 25 = 144, so h = 12.
            if (work.V.Value != null && work.A.Value != null)
            {
                Value = new Number();
                Value.Slashf(work.V.Value, work.A.Value);
            }
            else if (work.e.Value != null && work.d.Value != null)
            {
                Value = new Number();
                Number temp = new Number(), temp2 = new Number();
                temp.Sqr(work.e.Value);
                temp2.Sqr(work.d.Value);
                Value.Subf(temp, temp2);
                Value.Sqrtf(Value);
            }
            return base.GetNumber();
        }
    }
    // inherited
    public class NamedNumberCuboid_d : NamedNumberRectangle_d
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cuboid work = parent as Cuboid;
            // The same relation solved for d: e = 13 and h = 12 give 5. The result then passes to
            // NamedNumberRectangle_d.GetNumber.
            if (work.e.Value != null && work.h.Value != null)
            {
                Value = new Number();
                Number temp1 = new Number(), temp2 = new Number();
                temp1.Sqr(work.e.Value);
                temp2.Sqr(work.h.Value);
                Value.Subf(temp1, temp2);
                Value.Sqrtf(Value);
            }
            return base.GetNumber();
        }
    }
}

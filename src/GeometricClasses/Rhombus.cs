/*
 * Models a rhombus as a MathClass whose side a, height h, diagonals e and f, area A, perimeter P
 * and angles α and β are NamedNumber entries derived from one another. Execute registers the
 * entries, links the ASCII angle names to the Greek ones through alias and passes the arguments to
 * GetMfParms. Each getter returns as soon as its Value is non-null; otherwise it takes the first
 * formula whose inputs are present. Angles go straight into Sin and Cosf, and half-angles are made
 * by dividing the angle Number by 2. The examples use a = 5, e = 6, f = 8, A = 24, h = 4.8 and P =
 * 20.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Rhombus : EvbeTra.MathClass
    {
        /// <summary>
        /// Execute fills these fields from names. alpha_ and beta_ hold the separately registered
        /// ASCII-named entries.
        /// </summary>
        public EvbeTra.NamedNumber h = null;
        public EvbeTra.NamedNumber a = null;
        public EvbeTra.NamedNumber A = null;
        public EvbeTra.NamedNumber P = null;
        public EvbeTra.NamedNumber e = null;
        public EvbeTra.NamedNumber f = null;
        public EvbeTra.NamedNumber alpha = null;
        public EvbeTra.NamedNumber alpha_ = null;
        public EvbeTra.NamedNumber beta = null;
        public EvbeTra.NamedNumber beta_ = null;


        internal bool Execute(EvbeTra.Token self, List<EvbeTra.Number> args)
        {
            self.SetNil();

            // α and alpha each get their own NamedNumberRhombus_alpha instance, and β and beta
            // their own beta instance. The alias assignments below then tie each ASCII entry to
            // its Greek counterpart.
            AddName(new NamedNumberRhombus_a(), "a");
            AddName(new NamedNumberRhombus_h(), "h");
            AddName(new NamedNumberRhombus_e(), "e");
            AddName(new NamedNumberRhombus_f(), "f");
            AddName(new NamedNumberRhombus_A(), "A");
            AddName(new NamedNumberRhombus_P(), "P");
            AddName(new NamedNumberRhombus_alpha(), "α");
            AddName(new NamedNumberRhombus_alpha(), "alpha");
            AddName(new NamedNumberRhombus_beta(), "β");
            AddName(new NamedNumberRhombus_beta(), "beta");

            a = names.Find(x => x.name.Equals("a"));
            h = names.Find(x => x.name.Equals("h"));
            A = names.Find(x => x.name.Equals("A"));
            P = names.Find(x => x.name.Equals("P"));
            e = names.Find(x => x.name.Equals("e"));
            f = names.Find(x => x.name.Equals("f"));
            alpha = names.Find(x => x.name.Equals("α"));
            alpha_ = names.Find(x => x.name.Equals("alpha")); alpha_.alias = alpha;
            beta = names.Find(x => x.name.Equals("β"));
            beta_ = names.Find(x => x.name.Equals("beta")); beta_.alias = beta;

            self.DefaultProperty = "a,h";

            // A false return from GetMfParms leaves the token nil from the first step.
            if (!self.GetMfParms(args, ref names, ref ask)) return false;

            // When ask is set, the token receives Result() or nil; otherwise it holds this rhombus
            // as its MathClassObj.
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

    #region NamedNumbers
    public class NamedNumberRhombus_a : NamedNumber
    {
        public override Number GetNumber()
        {
            // The early return depends only on Value being non-null, whether it was given or
            // derived earlier.
            if (Value != null) return base.GetNumber();

            var A = (parent as Rhombus).A.Value;
            var P = (parent as Rhombus).P.Value;
            var f = (parent as Rhombus).f.Value;
            var e = (parent as Rhombus).e.Value;
            var h = (parent as Rhombus).h.Value;
            var beta = (parent as Rhombus).beta.Value;
            var alpha = (parent as Rhombus).alpha.Value;

            // The perimeter is checked first, so it wins over every other route: P = 20 gives a =
            // 5.
            if (P != null)
            {
                Number n4 = new Number(4);
                n4.Slashf(P, n4);
                Value = new Number(n4);
            }
            else if (f != null && beta != null)
            {
                // Computes a = f/(2·cos(β/2)). n2 serves both as the divisor that halves β and as
                // the factor 2.
                Number temp = new Number();
                Number n2 = new Number(2);
                temp.Slashf(beta, n2);
                temp.Cosf(temp);
                temp.Mulf(temp, n2);
                temp.Slashf(f, temp);
                Value = new Number(temp);
            }
            else if (h != null && alpha != null)
            {
                // The side is the height over sin α.
                Number temp = new Number();
                temp.Sin(alpha);
                temp.Slashf(h, temp);
                Value = new Number(temp);
            }
            else if (e != null && f != null)
            {
                // The half-diagonals are legs of a right triangle whose hypotenuse is the side. e
                // = 6 and f = 8 give 9 + 16 = 25, and Root is applied to that sum.
                Number temp = new Number();
                Number n2 = new Number(2);
                Number temp2 = new Number();
                Number temp3 = new Number();
                temp2.Slashf(e, n2);
                temp2.Mulf(temp2, temp2);
                temp3.Slashf(f, n2);
                temp3.Mulf(temp3, temp3);
                temp.Addf(temp2, temp3);
                temp.Root(temp);
                Value = new Number(temp);
            }
            else if (e != null && alpha != null)
            {
                // Computes a = e/(2·cos(α/2)), the inverse of the first route in the e getter.
                Number temp = new Number();
                Number n2 = new Number(2);
                temp.Slashf(alpha, n2);
                temp.Cosf(temp);
                temp.Mulf(n2, temp);
                temp.Slashf(e, temp);
                Value = new Number(temp);

            }
            else if (A != null && h != null)
            {
                // A = 24 and h = 4.8 give a = 5.
                Number atemp = new Number();
                atemp.Slashf(A, h);
                Value = new Number(atemp);

            }
            else if (A != null && alpha != null)
            {
                // Computes sqrt(A/sin α), the inverse of the A getter's a²·sin α route.
                Number atemp = new Number();
                Number temp = new Number();
                temp.Sin(alpha);
                atemp.Slashf(A, temp);
                atemp.Sqrtf(atemp);
                Value = new Number(atemp);
            }

            return base.GetNumber();


        }
    }

    public class NamedNumberRhombus_h : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();
            var a = (parent as Rhombus).a.Value;
            var A = (parent as Rhombus).A.Value;

            var beta = (parent as Rhombus).beta.Value;


            // Computes a·sin β, which is tried before A/a when both routes could apply.
            if (beta != null && a != null)
            {
                Number htemp = new Number();
                htemp.Sin(beta);
                htemp.Mulf(htemp, a);
                Value = new Number(htemp);

            }
            else if (A != null && a != null)
            {
                // A = 24 and a = 5 give h = 4.8.
                Number htemp = new Number();
                htemp.Slashf(A, a);
                Value = new Number(htemp);

            }

            return base.GetNumber();

        }
    }

    public class NamedNumberRhombus_e : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            var a = (parent as Rhombus).a.Value;
            var h = (parent as Rhombus).h.Value;
            var alpha = (parent as Rhombus).alpha.Value;

            if (a != null && alpha != null)
            {
                // Computes e = 2·a·cos(α/2): the cosine of the halved angle is multiplied by a and
                // then by two.
                Number etemp = new Number();
                Number two = new Number(2);
                etemp.Slashf(alpha, two);
                etemp.Cosf(etemp);
                etemp.Mulf(a, etemp);
                etemp.Mulf(etemp, two);
                Value = new Number(etemp);
            }
            else if (alpha != null && h != null)
            {
                // h/sin(α/2) gives the same e, because the A getter implies h = a·sin α =
                // 2a·sin(α/2)·cos(α/2).
                Number etemp = new Number();
                Number two = new Number(2);
                etemp.Slashf(alpha, two);
                etemp.Sin(etemp);
                etemp.Slashf(h, etemp);
                Value = new Number(etemp);
            }

            return base.GetNumber();
        }

    }

    public class NamedNumberRhombus_f : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            var h = (parent as Rhombus).h.Value;
            var beta = (parent as Rhombus).beta.Value;

            // This is the only route, h/sin(β/2), the β counterpart of the e getter's second
            // route. Without h and β, f stays unset.
            if (h != null && beta != null)
            {
                Number ftemp = new Number();
                Number two = new Number(2);
                ftemp.Slashf(beta, two);
                ftemp.Sin(ftemp);
                ftemp.Slashf(h, ftemp);
                Value = new Number(ftemp);

            }

            return base.GetNumber();

        }
    }

    public class NamedNumberRhombus_A : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();
            var a = (parent as Rhombus).a.Value;
            var h = (parent as Rhombus).h.Value;
            var e = (parent as Rhombus).e.Value;
            var f = (parent as Rhombus).f.Value;
            var alpha = (parent as Rhombus).alpha.Value;

            // Computes a·h first: 5 and 4.8 give 24.
            if (a != null && h != null)
            {
                Number Atemp = new Number();
                Atemp.Mulf(a, h);
                Value = new Number(Atemp);
            }
            else if (a != null && alpha != null)
            {
                // Computes a²·sin α; temp holds the sine while Atemp builds a·a.
                Number Atemp = new Number();
                Number temp = new Number();
                temp.Sin(alpha);
                Atemp.Mulf(a, a);
                Atemp.Mulf(Atemp, temp);
                Value = new Number(Atemp);
            }
            else if (e != null && f != null)
            {
                // Takes half the product of the diagonals: 6·8/2 = 24.
                Number Atemp = new Number();
                Number two = new Number(2);
                Atemp.Mulf(e, f);
                Atemp.Slashf(Atemp, two);
                Value = new Number(Atemp);
            }

            return base.GetNumber();

        }

    }

    public class NamedNumberRhombus_P : NamedNumber
    {
        public override Number GetNumber()
        {
            if (Value != null) return base.GetNumber();

            var a = (parent as Rhombus).a.Value;
            var h = (parent as Rhombus).h.Value;
            var beta = (parent as Rhombus).beta.Value;


            // 4·h/sin β is tried before 4·a, and h/sin β is the side when h = a·sin β, as in the h
            // getter.
            if (beta != null && h != null)
            {
                Number temp = new Number();
                Number four = new Number(4);
                Number Ptemp = new Number();
                temp.Sin(beta);
                Ptemp.Mulf(four, h);
                // temp is overwritten with 4h divided by the sine it held.
                temp.Slashf(Ptemp, temp);
                Value = new Number(temp);
            }
            else if (a != null)
            {
                // a = 5 gives P = 20.
                Number Ptemp = new Number(4);
                Ptemp.Mulf(a, Ptemp);
                Value = new Number(Ptemp);
            }
            return base.GetNumber();


        }

    }

    #endregion
}

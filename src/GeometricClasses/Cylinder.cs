/*
 * Cylinder extends Sector with a height and a set of surface and volume quantities, and supplies
 * cylinder rules for the Sector's A, r and s. Execute registers every name, binds the new fields
 * by name, and then runs the Sector's Execute. Each rule computes its value from sibling values on
 * the parent only when it is not already valid, trying alternative formulas in order. As a result
 * S, Sp and A can each be recovered from the other two, V from A and h, and h from several ratios.
 * Draw2d reuses the Sector's drawing and adds two line entries spanning 0 to h.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Cylinder : Sector
    {
        public NamedNumber h = null;
        public NamedNumber Sp = null;
        public NamedNumber S = null;
        public NamedNumber V = null;
        public NamedNumber Sa = null;
        public NamedNumber Sr = null;
        public NamedNumber Su = null;
        public NamedNumber Ss = null;
        public NamedNumber Vs = null;
        public NamedNumber Sb = null;
        public NamedNumber Sv = null;
        public NamedNumber Sc = null;
        public NamedNumber Vc = null;

        /// <summary>
        /// All sixteen names must be added before the Find calls. The base Execute runs last, once
        /// every field is bound.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            AddName(new NamedNumberCylinder_h(), "h");
            AddName(new NamedNumberCylinder_Sp(), "Sp");
            AddName(new NamedNumberCylinder_S(), "S");
            AddName(new NamedNumberCylinder_V(), "V");
            AddName(new NamedNumberCylinder_Sa(), "Sa");
            AddName(new NamedNumberCylinder_Sr(), "Sr");
            AddName(new NamedNumberCylinder_Su(), "Su");
            AddName(new NamedNumberCylinder_Ss(), "Ss");
            AddName(new NamedNumberCylinder_Vs(), "Vs");
            AddName(new NamedNumberCylinder_Sb(), "Sb");
            AddName(new NamedNumberCylinder_Sv(), "Sv");
            AddName(new NamedNumberCylinder_Sc(), "Sc");
            AddName(new NamedNumberCylinder_Vc(), "Vc");
            AddName(new NamedNumberCylinder_A(), "A");
            AddName(new NamedNumberCylinder_r(), "r");
            AddName(new NamedNumberCylinder_s(), "s");
            h = names.Find(x => x.name.Equals("h"));
            Sp = names.Find(x => x.name.Equals("Sp"));
            S = names.Find(x => x.name.Equals("S"));
            V = names.Find(x => x.name.Equals("V"));
            Sa = names.Find(x => x.name.Equals("Sa"));
            Sr = names.Find(x => x.name.Equals("Sr"));
            Su = names.Find(x => x.name.Equals("Su"));
            Ss = names.Find(x => x.name.Equals("Ss"));
            Vs = names.Find(x => x.name.Equals("Vs"));
            Sb = names.Find(x => x.name.Equals("Sb"));
            Sv = names.Find(x => x.name.Equals("Sv"));
            Sc = names.Find(x => x.name.Equals("Sc"));
            Vc = names.Find(x => x.name.Equals("Vc"));
            return base.Execute(self, args);
        }
        public override List<List<Number>> Draw2d()
        {
            // Slot 4 of the base drawing's first entry is set to r/5. The second copy comes from
            // another base.Draw2d call rather than from a[0] itself, because adding a[0] twice
            // would share one list and the edits below would overwrite these.
            List<List<Number>> a = base.Draw2d();
            a[0][4].Slashf(r.Value, new Number(5.0));
            a.Add(base.Draw2d()[0]);
            // The copy's slot 2 is set from h and its slot 4 also to r/5; for r = 2 that slot is
            // 0.4.
            a[1][2].Read(h.Value);
            a[1][4].Slashf(r.Value, new Number(5.0));

            // Two line2d entries have slots 1 and 3 at −r and then at r, with slots 2 and 4 at 0
            // and h. The value −r is formed by Subf from zero.
            List<Number> d = new List<Number>(){new Number(), new Number(0.0), new Number(0.0), new Number(0.0), new Number(h.Value)}; d[0].Read("line2d");
            d[1].Subf(new Number(0.0), r.Value);
            d[3].Subf(new Number(0.0), r.Value);
            a.Add(d);
            d = new List<Number>() { new Number(), new Number(r.Value), new Number(0.0), new Number(r.Value), new Number(h.Value) }; d[0].Read("line2d");
            a.Add(d);

            return a;
        }
    }

    // inherited
    public class NamedNumberCylinder_A : NamedNumberSector_A
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            // A = (S − Sp)/2: S = 100 and Sp = 60 give 20. The result then returns through
            // NamedNumberSector_A.GetNumber.
            Number S = (parent as Cylinder).S.Value, Sp = (parent as Cylinder).Sp.Value;
            if (S != null && Sp != null)
            {
                Value = new Number();
                Value.Subf(S, Sp);
                Value.Slashf(Value, new Number(2.0));
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCylinder_r : NamedNumberSector_r
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number h = (parent as Cylinder).h.Value, Sr = (parent as Cylinder).Sr.Value;
            if (h != null && Sr != null)
            {
                Value = new Number();
                // r = Sr/h, the inverse of the Sr rule: Sr = 10 and h = 5 give 2.
                Value.Slashf(Sr, h);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCylinder_s : NamedNumberSector_s
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number h = (parent as Cylinder).h.Value, Sb = (parent as Cylinder).Sb.Value;
            if (h != null && Sb != null)
            {
                Value = new Number();
                // s = Sb/h, the same division applied to Sb.
                Value.Slashf(Sb, h);
            }
            return base.GetNumber();
        }
    }
    // base
    public class NamedNumberCylinder_h : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            // P, A, Ac and As come from the Sector side. Sp/P is tried before V/A, but the Vc/Ac
            // and Vs/As checks are separate if statements. When they hold they overwrite the
            // earlier result, so the last pair that is present wins.
            Number P = (parent as Cylinder).P.Value, Sp = (parent as Cylinder).Sp.Value, V = (parent as Cylinder).V.Value, A = (parent as Cylinder).A.Value,
                    Vc = (parent as Cylinder).Vc.Value, Ac = (parent as Cylinder).Ac.Value, As = (parent as Cylinder).As.Value, Vs = (parent as Cylinder).Vs.Value;
            if (P != null && Sp != null)
            {
                Value = new Number();
                Value.Slashf(Sp, P);
            }
            else if (A != null && V != null)
            {
                Value = new Number();
                Value.Slashf(V, A);
            }
            if (Vc != null && Ac != null)
            {
                Value = new Number();
                Value.Slashf(Vc, Ac);
            }
            if (Vs != null && As != null)
            {
                Value = new Number();
                Value.Slashf(Vs, As);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCylinder_S : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number Sp = (parent as Cylinder).Sp.Value, A = (parent as Cylinder).A.Value;
            // S = Sp + 2A: Sp = 60 and A = 20 give 100.
            if (Sp != null && A != null)
            {
                Value = new Number(Sp);
                Value.Addf(Value, A);
                Value.Addf(Value, A);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCylinder_Sp : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number P = (parent as Cylinder).P.Value, h = (parent as Cylinder).h.Value, S = (parent as Cylinder).S.Value, A = (parent as Cylinder).A.Value, alpha = (parent as Cylinder).alpha.Value, Sa = (parent as Cylinder).Sa.Value;
            // Branches run in order: h·P first, then S − 2A, then the alpha and Sa relation. A
            // later branch is used only when an earlier pair is incomplete.
            if (h != null && P != null)
            {
                Value = new Number();
                Value.Mulf(h, P);
            }
            else if (A != null && S != null)
            {
                Value = new Number(S);
                Value.Subf(Value, A);
                Value.Subf(Value, A);
            }
            else if (alpha != null && Sa != null)
            {
                // Sp = 360·Sa divided by the degree value ActualToDegee returns; if that is 90 and
                // Sa = 15, Sp = 60.
                Number actual_alpha = Number.ActualToDegee(alpha);
                Value = new Number(360.0); Value.Mulf(Sa, Value); Value.Slashf(Value, actual_alpha);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCylinder_V : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number A = (parent as Cylinder).A.Value, h = (parent as Cylinder).h.Value;
            if (A != null && h != null)
            {
                Value = new Number();
                // V = A·h: A = 20 and h = 5 give 100.
                Value.Mulf(A, h);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCylinder_Sa : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number Sp = (parent as Cylinder).Sp.Value, alpha = (parent as Cylinder).alpha.Value;
            // Sa needs both alpha and Sp. It is Sp/360 times the degree angle, the inverse of the
            // third Sp branch: Sp = 60 at 90 gives 15.
            if (alpha != null)
            {
                if (Sp != null)
                {
                    Number actual_alpha = Number.ActualToDegee(alpha);
                    Value = new Number(360.0); Value.Slashf(Sp, Value); Value.Mulf(Value, actual_alpha);
                }
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCylinder_Sr : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Number r = (parent as Cylinder).r.Value, h = (parent as Cylinder).h.Value,
                    Sa = (parent as Cylinder).Sa.Value, Su = (parent as Cylinder).Su.Value;
            // h·r is tried first; otherwise Sr is half of Su − Sa, e.g. Su = 50 and Sa = 30 give
            // 10.
            if (r != null && h != null)
            {
                Value = new Number();
                Value.Mulf(h, r);
            }
            else if (Su != null && Sa != null)
            {
                Value = new Number(); Value.Subf(Su, Sa);
                Value.Slashf(Value, new Number(2.0));
            }
            return base.GetNumber();
        }
    }
}

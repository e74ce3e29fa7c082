/*
 * Extends the circle with a concentric hole so that a ring's measures can be solved from whichever
 * ones are known. Execute registers one NamedNumber subclass per measure, binds the public fields
 * to those entries by name, then hands control to Circle's Execute. Each subclass's GetNumber
 * keeps the stored value when IsValid holds. Otherwise it reads the Value of sibling entries
 * through parent, computes its own Value from the first rule whose inputs are all non-null, and
 * finishes through base.GetNumber. A rule with a missing input leaves Value untouched, and the
 * casts require parent to be a Doughnut.
 */
using EvbeTra;
using System;
using System.Collections.Generic;

namespace GeometricClasses
{
    public class Doughnut : Circle
    {
        /// <summary>
        /// Handles to entries in names. They stay null until Execute binds them, and every
        /// GetNumber below reaches its inputs through them, so Execute must run before any measure
        /// is evaluated.
        /// </summary>
        public NamedNumber k = null;
        public NamedNumber ri = null;
        public NamedNumber di = null;
        public NamedNumber Ad = null;
        public NamedNumber Ai = null;
        public NamedNumber Pi = null;
        public NamedNumber alpha = null;
        public NamedNumber alpha_ = null;
        public NamedNumber As = null;
        public NamedNumber Ps = null;
        /// <summary>
        /// Registration has to come before the Find calls, because List.Find returns null for a
        /// name that was never added.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            //变量重命名
            AddName(new NamedNumberDoughnut_k(), "k");
            AddName(new NamedNumberDoughnut_ri(), "ri");
            AddName(new NamedNumberDoughnut_di(), "di");
            AddName(new NamedNumberDoughnut_Ad(), "Ad");
            AddName(new NamedNumberDoughnut_Pi(), "Pi");
            AddName(new NamedNumberDoughnut_Ai(), "Ai");
            AddName(new NamedNumberDoughnut_Ps(), "Ps");
            AddName(new NamedNumberDoughnut_As(), "As");
            // Both spellings of the angle get their own entry of the same class. The alpha field,
            // and through it the As and Ps rules, reads the α entry.
            AddName(new NamedNumberDoughnut_alpha(), "α");
            AddName(new NamedNumberDoughnut_alpha(), "alpha");
            // r, P and A use subclasses of the circle versions, so they fall back to the circle
            // rules when no ring rule applies.
            AddName(new NamedNumberDoughnut_r(), "r");
            AddName(new NamedNumberDoughnut_P(), "P");
            AddName(new NamedNumberDoughnut_A(), "A");
            //引用
            k = names.Find(x => x.name.Equals("k"));
            ri = names.Find(x => x.name.Equals("ri"));
            di = names.Find(x => x.name.Equals("di"));
            Ad = names.Find(x => x.name.Equals("Ad"));
            Ai = names.Find(x => x.name.Equals("Ai"));
            Pi = names.Find(x => x.name.Equals("Pi"));
            alpha = names.Find(x => x.name.Equals("α"));
            alpha_ = names.Find(x => x.name.Equals("alpha"));
            // Records the α entry as the alias of the entry spelled alpha. This needs both Find
            // calls to have found their entries, or the assignment throws on null.
            alpha_.alias = alpha;
            As = names.Find(x => x.name.Equals("As"));
            Ps = names.Find(x => x.name.Equals("Ps"));
            // Circle's Execute runs last, after the ring entries and fields exist.
            return base.Execute(self, args);
        }
    }
    /// <summary>
    /// Inner radius, tried in order: r − k (outer radius less the ring width), then di / 2, then
    /// the square root of Ai / π. For example, Ai 12.566 gives Ai/π ≈ 4 and ri ≈ 2.
    /// </summary>
    public class NamedNumberDoughnut_ri : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_r = ((Doughnut)parent).r.Value;
                Number inh_k = ((Doughnut)parent).k.Value;
                Number inh_di = ((Doughnut)parent).di.Value;
                Number inh_Ai = ((Doughnut)parent).Ai.Value;
                if (inh_r != null && inh_k != null)
                {
                    Number r = new Number();
                    r.Subf(inh_r, inh_k);
                    Value = new Number(r);
                }
                else if (inh_di != null)
                {
                    Number r = new Number(2);
                    // Slashf divides di by the 2 held in r and writes the quotient back into r.
                    r.Slashf(inh_di, r);
                    Value = new Number(r);
                }
                else if (inh_Ai != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_Ai, new Number(System.Math.PI));
                    // Sqrtf reads from and writes to the same Number, so r goes from Ai/π to its
                    // root in place.
                    r.Sqrtf(r);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Inner diameter: 2·ri, computed as ri + ri, or else Pi / π. For example, Pi 31.416 gives di
    /// 10.
    /// </summary>
    public class NamedNumberDoughnut_di : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_ri = ((Doughnut)parent).ri.Value;
                Number inh_Pi = ((Doughnut)parent).Pi.Value;
                if (inh_ri != null)
                {
                    Number r = new Number();
                    r.Addf(inh_ri, inh_ri);
                    Value = new Number(r);
                }
                else if (inh_Pi != null)
                {
                    Value = new Number();
                    Value.Slashf(inh_Pi, new Number(System.Math.PI));
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Outer radius as ri + k. For example, ri 3 and k 2 give 5.
    /// </summary>
    public class NamedNumberDoughnut_r : NamedNumberCircle_r
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_ri = ((Doughnut)parent).ri.Value;
                Number inh_k = ((Doughnut)parent).k.Value;
                if (inh_ri != null && inh_k != null)
                {
                    Number r = new Number();
                    r.Addf(inh_ri, inh_k);
                    Value = new Number(r);
                }
                // NamedNumberCircle_r.GetNumber runs here whether or not the ring rule set a value
                // above.
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Hole area π·ri². ri is multiplied by itself, then scaled by π, so ri 2 gives about 12.566.
    /// </summary>
    public class NamedNumberDoughnut_Ai : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_ri = ((Doughnut)parent).ri.Value;
                if (inh_ri != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_ri, inh_ri);
                    Value.Mulf(Value, new Number(System.Math.PI));
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Outer disc area as ring area plus hole area, Ad + Ai. For example, Ad 30 and Ai 10 give 40.
    /// </summary>
    public class NamedNumberDoughnut_A : NamedNumberCircle_A
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Ad = ((Doughnut)parent).Ad.Value;
                Number inh_Ai = ((Doughnut)parent).Ai.Value;
                if (inh_Ad != null && inh_Ai != null)
                {
                    Number r = new Number();
                    r.Addf(inh_Ad, inh_Ai);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Inner perimeter π·di, the inverse of the second di rule.
    /// </summary>
    public class NamedNumberDoughnut_Pi : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_di = ((Doughnut)parent).di.Value;
                if (inh_di != null)
                {
                    Value = new Number();
                    Value.Mulf(new Number(System.Math.PI), inh_di);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Adds no ring rule: both branches defer to NamedNumberCircle_P, so P comes only from the
    /// circle rules, while Pipe still builds its own P on this class.
    /// </summary>
    public class NamedNumberDoughnut_P : NamedNumberCircle_P
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Ring width r − ri, the counterpart of the first ri rule and of the r rule. For example, r 5
    /// and ri 3 give 2. r is read through a Circle cast, but the ri cast still needs a Doughnut.
    /// </summary>
    public class NamedNumberDoughnut_k : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_r = ((Circle)parent).r.Value;
                Number inh_ri = ((Doughnut)parent).ri.Value;
                if (inh_r != null && inh_ri != null)
                {
                    Number r = new Number();
                    r.Subf(inh_r, inh_ri);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Ring area as the outer disc A less the hole Ai, the inverse of the A rule.
    /// </summary>
    public class NamedNumberDoughnut_Ad : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_A = ((Circle)parent).A.Value;
                Number inh_Ai = ((Doughnut)parent).Ai.Value;
                if (inh_A != null && inh_Ai != null)
                {
                    Number r = new Number();
                    r.Subf(inh_A, inh_Ai);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Sector angle from the share of the ring area taken by As: 360·As / Ad in degrees, passed
    /// through Number.DegreeToActual before it is stored. For example, As 25 and Ad 100 give 90
    /// degrees.
    /// </summary>
    public class NamedNumberDoughnut_alpha : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Ad = ((Doughnut)parent).Ad.Value;
                Number inh_As = ((Doughnut)parent).As.Value;
                if (inh_Ad != null && inh_As != null)
                {
                    Number r = new Number(360);
                    r.Mulf(r, inh_As);
                    r.Slashf(r, inh_Ad);
                    Value = Number.DegreeToActual(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Sector area: Ad / 360 times alpha in degrees. alpha is first turned back with
    /// Number.ActualToDegee, so alpha 90 degrees and Ad 100 give 25. This is the inverse of the
    /// alpha rule.
    /// </summary>
    public class NamedNumberDoughnut_As : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_alpha = ((Doughnut)parent).alpha.Value;
                Number inh_Ad = ((Doughnut)parent).Ad.Value;
                if (inh_alpha != null && inh_Ad != null)
                {
                    Number temp = Number.ActualToDegee(inh_alpha);
                    Number r = new Number(360);
                    r.Slashf(inh_Ad, r);
                    r.Mulf(r, temp);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Perimeter of a ring sector: the arc share (P + Pi) · degrees / 360 of both circles plus the
    /// two straight edges of width k. All four inputs are needed. For example, P 40, Pi 20, alpha
    /// 90 degrees and k 5 give 60·90/360 + 10 = 25.
    /// </summary>
    public class NamedNumberDoughnut_Ps : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_P = ((Circle)parent).P.Value;
                Number inh_Pi = ((Doughnut)parent).Pi.Value;
                Number inh_k = ((Doughnut)parent).k.Value;
                Number inh_alpha = ((Doughnut)parent).alpha.Value;
                if (inh_P != null && inh_Pi != null && inh_k != null && inh_alpha != null)
                {
                    Number temp = Number.ActualToDegee(inh_alpha);
                    Number r = new Number();
                    r.Addf(inh_P, inh_Pi);
                    r.Slashf(r, new Number(360));
                    r.Mulf(r, temp);
                    // k is added twice, once for each straight edge.
                    r.Addf(r, inh_k);
                    r.Addf(r, inh_k);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
}

/*
 * Extends the ring into a solid pipe of height h, adding lateral surfaces, a total surface and
 * volumes derived from the ring measures and from each other. Execute registers the pipe entries
 * plus replacements for A, P and Pi, binds the new public fields by name, and then runs Doughnut's
 * Execute. The replacement classes derive from the Doughnut versions, so after trying the pipe
 * rules their GetNumber carries on into the ring rules. The rules read siblings through parent
 * cast to Pipe, or to Circle for P in Sd, so parent must be a Pipe.
 */
using EvbeTra;
using System;
using System.Collections.Generic;

namespace GeometricClasses
{
    public class Pipe : Doughnut
    {
        /// <summary>
        /// Only the new pipe measures are bound here; A, P, Pi and the ring fields are reached
        /// through the inherited fields.
        /// </summary>
        public NamedNumber h = null;
        public NamedNumber S = null;
        public NamedNumber Sd = null;
        public NamedNumber Si = null;
        public NamedNumber V = null;
        public NamedNumber Vd = null;
        public NamedNumber Vi = null;
        internal bool Execute(Token self, List<Number> args)
        {
            //变量重命名
            AddName(new NamedNumberPipe_h(), "h");
            AddName(new NamedNumberPipe_S(), "S");
            AddName(new NamedNumberPipe_Sd(), "Sd");
            AddName(new NamedNumberPipe_Si(), "Si");
            AddName(new NamedNumberPipe_V(), "V");
            AddName(new NamedNumberPipe_Vd(), "Vd");
            AddName(new NamedNumberPipe_Vi(), "Vi");
            // A, P and Pi get pipe versions here, before Doughnut's Execute registers its own
            // entries under the same names.
            AddName(new NamedNumberPipe_A(), "A");
            AddName(new NamedNumberPipe_P(), "P");
            AddName(new NamedNumberPipe_Pi(), "Pi");
            //引用
            h = names.Find(x => x.name.Equals("h"));
            S = names.Find(x => x.name.Equals("S"));
            Sd = names.Find(x => x.name.Equals("Sd"));
            Si = names.Find(x => x.name.Equals("Si"));
            V = names.Find(x => x.name.Equals("V"));
            Vd = names.Find(x => x.name.Equals("Vd"));
            Vi = names.Find(x => x.name.Equals("Vi"));
            return base.Execute(self, args);
        }
    }
    public class NamedNumberPipe_A : NamedNumberDoughnut_A
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Pipe)parent).h.Value;
                Number inh_V = ((Pipe)parent).V.Value;
                Number inh_S = ((Pipe)parent).S.Value;
                Number inh_Sd = ((Pipe)parent).Sd.Value;
                Number inh_Si = ((Pipe)parent).Si.Value;
                Number inh_Ai = ((Pipe)parent).Ai.Value;
                // V / h is tried first. Otherwise A is the ring face (S − Si − Sd) / 2, because the
                // total surface contains both end faces, plus the hole Ai. For example, S 38, Si
                // 12, Sd 20 and Ai 1 give 4.
                if (inh_V != null && inh_h != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_V, inh_h);
                    Value = new Number(r);
                }
                else if (inh_S != null && inh_Sd != null && inh_Si != null && inh_Ai != null)
                {
                    Value = new Number();
                    Value.Subf(inh_S, inh_Si);
                    Value.Subf(Value, inh_Sd);
                    Value.Slashf(Value, new Number(2));
                    Value.Addf(Value, inh_Ai);
                }
                // Continues into NamedNumberDoughnut_A.GetNumber, which runs its own IsValid
                // check, its Ad + Ai rule and then the circle rules.
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Outer perimeter as the outer lateral surface over the height, Sd / h. For example, Sd 60 and
    /// h 3 give 20.
    /// </summary>
    public class NamedNumberPipe_P : NamedNumberDoughnut_P
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Pipe)parent).h.Value;
                Number inh_Sd = ((Pipe)parent).Sd.Value;
                if (inh_Sd != null && inh_h != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_Sd, inh_h);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Inner perimeter as Si / h. When Si or h is missing, the Doughnut rule π·di is what remains
    /// through base.GetNumber.
    /// </summary>
    public class NamedNumberPipe_Pi : NamedNumberDoughnut_Pi
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Pipe)parent).h.Value;
                Number inh_Si = ((Pipe)parent).Si.Value;
                if (inh_Si != null && inh_h != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_Si, inh_h);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Height as a volume over its matching area, trying V / A, then Vi / Ai, then Vd / Ad. For
    /// example, Vd 120 and Ad 40 give 3.
    /// </summary>
    public class NamedNumberPipe_h : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_V = ((Pipe)parent).V.Value;
                Number inh_Vi = ((Pipe)parent).Vi.Value;
                Number inh_Vd = ((Pipe)parent).Vd.Value;
                Number inh_A = ((Pipe)parent).A.Value;
                Number inh_Ai = ((Pipe)parent).Ai.Value;
                Number inh_Ad = ((Pipe)parent).Ad.Value;
                if (inh_V != null && inh_A != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_V, inh_A);
                    Value = new Number(r);
                }
                else if (inh_Vi != null && inh_Ai != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_Vi, inh_Ai);
                    Value = new Number(r);
                }
                else if (inh_Vd != null && inh_Ad != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_Vd, inh_Ad);
                    Value = new Number(r);
                }
                else if (inh_V != null && inh_A != null)
                {
                    Number r = new Number();
                    r.Slashf(inh_V, inh_A);
                    Value = new Number(r);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Total surface: both ring faces (2·Ad) plus the outer and inner lateral surfaces. For
    /// example, Ad 3, Sd 20 and Si 12 give 38. All three inputs are needed.
    /// </summary>
    public class NamedNumberPipe_S : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Si = ((Pipe)parent).Si.Value;
                Number inh_Sd = ((Pipe)parent).Sd.Value;
                Number inh_Ad = ((Pipe)parent).Ad.Value;
                if (inh_Sd != null && inh_Ad != null && inh_Si != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_Ad, new Number(2));
                    Value.Addf(Value, inh_Sd);
                    Value.Addf(Value, inh_Si);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Outer lateral surface P · h. For example, P 20 and h 3 give 60, the inverse of the Pipe_P
    /// rule.
    /// </summary>
    public class NamedNumberPipe_Sd : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_P = ((Circle)parent).P.Value;
                Number inh_h = ((Pipe)parent).h.Value;
                if (inh_h != null && inh_P != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_P, inh_h);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Inner lateral surface Pi · h, the inverse of the Pipe_Pi rule.
    /// </summary>
    public class NamedNumberPipe_Si : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Pi = ((Pipe)parent).Pi.Value;
                Number inh_h = ((Pipe)parent).h.Value;
                if (inh_h != null && inh_Pi != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_Pi, inh_h);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Whole volume over the outer disc area A. Because Vd and Vi use Ad and Ai, V equals Vd + Vi
    /// whenever A equals Ad + Ai.
    /// </summary>
    public class NamedNumberPipe_V : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Pipe)parent).h.Value;
                Number inh_A = ((Pipe)parent).A.Value;
                if (inh_A != null && inh_h != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_A, inh_h);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Volume of the ring material, Ad · h. For example, Ad 3 and h 5 give 15.
    /// </summary>
    public class NamedNumberPipe_Vd : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Pipe)parent).h.Value;
                Number inh_Ad = ((Pipe)parent).Ad.Value;
                if (inh_Ad != null && inh_h != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_Ad, inh_h);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Hole volume Ai · h, the quantity the second h rule divides back by Ai.
    /// </summary>
    public class NamedNumberPipe_Vi : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Pipe)parent).h.Value;
                Number inh_Ai = ((Pipe)parent).Ai.Value;
                if (inh_Ai != null && inh_h != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_Ai, inh_h);
                }
                return base.GetNumber();
            }
        }
    }
}

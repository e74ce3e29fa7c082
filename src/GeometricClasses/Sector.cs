/*
 * Extends Circle with sector quantities, each a NamedNumber that derives itself from siblings read
 * through its parent. Sector.Execute adds these names, binds the fields, links the Latin alpha
 * spelling to the α instance, and then returns whatever Circle's Execute returns. The d, r, A and
 * P overrides derive from the Circle versions: when IsValid holds they defer at once, otherwise
 * they try sector formulas first and then call the base GetNumber.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    public class Sector : Circle
    {
        internal bool Execute(Token self, List<Number> args)
        {
            // All adds and Find bindings happen before base.Execute, so these fields are already
            // set when control passes to the Circle base.
            AddName(new NamedNumberSector_s(), "s");
            AddName(new NamedNumberSector_Ac(), "Ac");
            AddName(new NamedNumberSector_At(), "At");
            AddName(new NamedNumberSector_As(), "As");
            AddName(new NamedNumberSector_Th(), "Th");
            AddName(new NamedNumberSector_Ch(), "Ch");
            // α is added first here, unlike in Rhomboid, but binding is by name, so the order does
            // not change which instance alpha holds.
            AddName(new NamedNumberSector_alpha(), "α");
            AddName(new NamedNumberSector_alpha(), "alpha");
            AddName(new NamedNumberSector_Pa(), "Pa");
            AddName(new NamedNumberSector_Pc(), "Pc");
            AddName(new NamedNumberSector_Pt(), "Pt");
            AddName(new NamedNumberSector_Ps(), "Ps");
            AddName(new NamedNumberSector_d(), "d");
            AddName(new NamedNumberSector_r(), "r");
            AddName(new NamedNumberSector_P(), "P");
            AddName(new NamedNumberSector_A(), "A");

            s = names.Find(x => x.name.Equals("s"));
            Ac = names.Find(x => x.name.Equals("Ac"));
            At = names.Find(x => x.name.Equals("At"));
            As = names.Find(x => x.name.Equals("As"));
            Th = names.Find(x => x.name.Equals("Th"));
            Ch = names.Find(x => x.name.Equals("Ch"));
            alpha = names.Find(x => x.name.Equals("α"));
            alpha_ = names.Find(x => x.name.Equals("alpha"));
            alpha_.alias = alpha;
            Pa = names.Find(x => x.name.Equals("Pa"));
            Pc = names.Find(x => x.name.Equals("Pc"));
            Pt = names.Find(x => x.name.Equals("Pt"));
            Ps = names.Find(x => x.name.Equals("Ps"));

            return base.Execute(self, args);
        }

        /////////////////////////////////////////////////////////
        //поля
        /////////////////////////////////////////////////////////
        public NamedNumber s = null;
        /// <summary>
        /// alpha is the α instance that the overrides read. alpha_ holds the Latin spelling, tied
        /// to it through alias in Execute.
        /// </summary>
        public NamedNumber alpha = null;
        public NamedNumber alpha_ = null;
        public NamedNumber Th = null;
        public NamedNumber Ch = null;
        public NamedNumber Ac = null;
        public NamedNumber At = null;
        public NamedNumber As = null;
        public NamedNumber Pa = null;
        public NamedNumber Pc = null;
        public NamedNumber Pt = null;
        public NamedNumber Ps = null;


    }

    /// <summary>
    /// d
    /// </summary>
    public class NamedNumberSector_d : NamedNumberCircle_d
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number s = (parent as Sector).s.Value;
            Number alpha = (parent as Sector).alpha.Value;

            // Computes d = s / sin(alpha / 2), with alpha passed to Sin without ActualToDegee.
            // Example: s = 6 and sin(alpha / 2) = 0.5 give d = 12.
            if (s!=null && alpha !=null)
            {
                Value = new Number();
                Value.Slashf(alpha, new Number(2));
                Value.Sin(Value);
                Value.Slashf(s, Value);
            }
            return base.GetNumber();
        }

    }

    /// <summary>
    /// r
    /// </summary>
    public class NamedNumberSector_r : NamedNumberCircle_r
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number Pa = (parent as Sector).Pa.Value;
            Number Ps = (parent as Sector).Ps.Value;
            Number Pt = (parent as Sector).Pt.Value;
            Number s = (parent as Sector).s.Value;
            Number Th = (parent as Sector).Th.Value;

            // Computes r = (Ps - Pa) / 2. Example: Ps = 30 and Pa = 10 give 10.
            if (Pa !=null && Ps !=null)
            {
                Value = new Number();
                Value.Subf(Ps, Pa);
                Value.Slashf(Value, new Number(2));
            }
            else if (Pt != null && s != null)
            {
                Value = new Number();
                Value.Subf(Pt, s);
                Value.Slashf(Value, new Number(2));
            }
            else if (Th != null && s!=null)
            {
                Value = new Number(2);
                Value.Slashf(s, Value);
                Value.Sqr(Value);
                Number Th2 = new Number();
                Th2.Sqr(Th);
                Value.Addf(Value, Th2);
                Value.Sqrtf(Value);
            }
            return base.GetNumber();
        }

    }

    /// <summary>
    /// As
    /// </summary>
    public class NamedNumberSector_As : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number alpha = (parent as Sector).alpha.Value;
            // A is read through a Circle cast, which works because Sector derives from Circle;
            // Sector's own alpha field needs the Sector cast.
            Number A = (parent as Circle).A.Value;
            // Computes As = A / 360 * alpha in the ActualToDegee scale. Example: A = 360 and alpha
            // = 90 give 90.
            if (alpha !=null && A!=null)
            {
                Number Valpha = Number.ActualToDegee(alpha);
                Value = new Number();
                Value.Slashf(A, new Number(360));
                Value.Mulf(Value, Valpha);
            }
            return base.GetNumber();
        }
    }

    /// <summary>
    /// A
    /// </summary>
    public class NamedNumberSector_A : NamedNumberCircle_A
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number alpha = (parent as Sector).alpha.Value;
            Number As = (parent as Sector).As.Value;

            // Inverts the As rule: A = As * 360 / alpha. Example: As = 90 and alpha = 90 give 360.
            // A zero alpha is passed to Slashf as is.
            if (alpha != null && As != null)
            {
                Number Valpha = Number.ActualToDegee(alpha);
                Value = new Number();
                Value.Mulf(As, new Number(360));
                Value.Slashf(Value, Valpha);
            }
            return base.GetNumber();
        }

    }

    /// <summary>
    /// Pa
    /// </summary>
    public class NamedNumberSector_Pa : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number P = (parent as Sector).P.Value;
            Number alpha = (parent as Sector).alpha.Value;
            Number s = (parent as Sector).s.Value;
            Number Pc = (parent as Sector).Pc.Value;

            // Computes Pa = P / 360 * alpha in the ActualToDegee scale. Example: P = 36 and alpha
            // = 90 give 9.
            if (alpha !=null && P!=null)
            {
                Number Valpha = Number.ActualToDegee(alpha);
                Value = new Number();
                Value.Slashf(P, new Number(360));
                Value.Mulf(Value, Valpha);
            }
            else if (Pc!=null && s !=null)
            {
                Value = new Number();
                Value.Subf(Pc, s);
            }
            return base.GetNumber();
        }

    }

    /// <summary>
    /// P
    /// </summary>
    public class NamedNumberSector_P : NamedNumberCircle_P
    {
        public override Number GetNumber()
        {
            if (IsValid) return base.GetNumber();

            Number Pa = (parent as Sector).Pa.Value;
            Number alpha = (parent as Sector).alpha.Value;

            // Inverse of the arc rule: the full perimeter is Pa / alpha * 360.
            if (alpha != null && Pa != null)
            {
                // Example: Pa = 9 and alpha = 90 give 9 / 90 * 360 = 36, matching the Pa example.
                Number Valpha = Number.ActualToDegee(alpha);
                Value = new Number();
                Value.Slashf(Pa, Valpha);
                Value.Mulf(Value, new Number(360));
            }
            return base.GetNumber();
        }

     }
}

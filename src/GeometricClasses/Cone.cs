/*
 * Derivation rules for a Cone's named quantities. Each class overrides GetNumber so that, when its
 * value is not yet valid, it reads sibling values through the parent Cone. From these it computes
 * L from h and r, Sl from L and r, S from Sl and A, and V from r and h, then hands over to the
 * base GetNumber. An input whose Value is still null leaves the value unassigned.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace GeometricClasses
{
    // base
    public class NamedNumberCone_L : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cone work = parent as Cone;
            if (work.h.Value != null && work.r.Value != null)
            {
                Value = new Number();
                // Example: h = 4 and r = 3 give squares 16 and 9, a sum of 25, and L = 5.
                Value.Sqr(work.h.Value);
                Number temp = new Number(); temp.Sqr(work.r.Value);
                Value.Addf(Value, temp);
                Value.Sqrtf(Value);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCone_Sl : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cone work = parent as Cone;
            if (work.L.Value != null && work.r.Value != null)
            {
                Value = new Number();
                Value.Mulf(work.L.Value, work.r.Value);
                // With L = 5 and r = 3 this gives 15π, about 47.12.
                Value.Mulf(Value, new Number(Math.PI));
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCone_S : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cone work = parent as Cone;
            if (work.Sl.Value != null && work.A.Value != null)
            {
                Value = new Number();
                Value.Addf(work.Sl.Value, work.A.Value);
            }
            return base.GetNumber();
        }
    }
    public class NamedNumberCone_V : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid) { return base.GetNumber(); }
            Cone work = parent as Cone;
            if (work.h.Value != null && work.r.Value != null)
            {
                Value = new Number();
                // For r = 3 and h = 4 the steps give 9, then 36, then 36π, and after the division
                // by 3, 12π (about 37.70).
                Value.Sqr(work.r.Value);
                Value.Mulf(Value, work.h.Value);
                Value.Mulf(Value, new Number(Math.PI));
                Value.Slashf(Value, new Number(3.0));
            }
            return base.GetNumber();
        }
    }
}

/*
 * Supplies the derivation rules for a cylinder's surface and volume entries; each class reads
 * sibling values through a parent that must be a Cylinder. Each GetNumber returns the stored value
 * when IsValid holds. Otherwise it applies the first rule whose inputs are all non-null and ends
 * in base.GetNumber, leaving Value as it was when no rule fits. The rules come in inverse pairs:
 * Su with Ss through 2·As, and Sv with Sc through 2·Ac, while Sb and Sv are linked through Sa.
 */
using EvbeTra;

namespace GeometricClasses
{
    /// <summary>
    /// Two rules: 2·Sr plus Sa, or else Ss − 2·As. For example, Ss 50 and As 10 give 30.
    /// </summary>
    public class NamedNumberCylinder_Su : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                // The Sa entry is held in the local inh_a; the first rule needs it together with
                // Sr.
                Number inh_a = ((Cylinder)parent).Sa.Value;
                Number inh_Sr = ((Cylinder)parent).Sr.Value;
                Number inh_Ss = ((Cylinder)parent).Ss.Value;
                Number inh_As = ((Cylinder)parent).As.Value;
                if (inh_Sr != null && inh_a != null)
                {
                    Value = new Number(2);
                    Value.Mulf(Value, inh_Sr);
                    Value.Add(inh_a);
                }
                else if (inh_Ss != null && inh_As != null)
                {
                    Value = new Number(2);
                    Value.Mulf(Value, inh_As);
                    // Value already holds 2·As, so Subf writes Ss minus that back into the same
                    // Number.
                    Value.Subf(inh_Ss, Value);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Ss = Su + 2·As, the inverse of the second Su rule. For example, Su 30 and As 10 give 50.
    /// </summary>
    public class NamedNumberCylinder_Ss : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Su = ((Cylinder)parent).Su.Value;
                Number inh_As = ((Cylinder)parent).As.Value;
                if (inh_Su != null && inh_As != null)
                {
                    Value = new Number(2);
                    Value.Mulf(Value, inh_As);
                    Value.Add(inh_Su);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Vs is h times As. For example, h 4 and As 10 give 40.
    /// </summary>
    public class NamedNumberCylinder_Vs : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Cylinder)parent).h.Value;
                Number inh_As = ((Cylinder)parent).As.Value;
                if (inh_h != null && inh_As != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_h, inh_As);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Sb is h·s, or else Sv − Sa, which inverts the first Sv rule.
    /// </summary>
    public class NamedNumberCylinder_Sb : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_h = ((Cylinder)parent).h.Value;
                Number inh_s = ((Cylinder)parent).s.Value;
                Number inh_Sa = ((Cylinder)parent).Sa.Value;
                Number inh_Sv = ((Cylinder)parent).Sv.Value;
                if (inh_h != null && inh_s != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_h, inh_s);
                }
                else if (inh_Sa != null && inh_Sv != null)
                {
                    Value = new Number();
                    Value.Subf(inh_Sv, inh_Sa);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Tries Sa + Sb first; the Sc rule is used only when Sa or Sb is missing.
    /// </summary>
    public class NamedNumberCylinder_Sv : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Sa = ((Cylinder)parent).Sa.Value;
                Number inh_Sb = ((Cylinder)parent).Sb.Value;
                Number inh_Sc = ((Cylinder)parent).Sc.Value;
                Number inh_Ac = ((Cylinder)parent).Ac.Value;
                if (inh_Sa != null && inh_Sb != null)
                {
                    Value = new Number();
                    Value.Addf(inh_Sa, inh_Sb);
                }
                else if (inh_Sc != null && inh_Ac != null)
                {
                    // Sv = Sc − 2·Ac, the inverse of the Sc rule.
                    Value = new Number();
                    Value.Subf(inh_Sc, inh_Ac);
                    Value.Subf(Value, inh_Ac);
                }
                return base.GetNumber();
            }
        }
    }
    public class NamedNumberCylinder_Sc : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Sv = ((Cylinder)parent).Sv.Value;
                Number inh_Ac = ((Cylinder)parent).Ac.Value;
                if (inh_Ac != null && inh_Sv != null)
                {
                    // Sc = Sv + 2·Ac, as Ss = Su + 2·As.
                    Value = new Number();
                    Value.Addf(inh_Sv, inh_Ac);
                    Value.Addf(Value, inh_Ac);
                }
                return base.GetNumber();
            }
        }
    }
    /// <summary>
    /// Vc = h·Ac, the same shape as the Vs rule with Ac in place of As. For example, h 3 and Ac 5
    /// give 15.
    /// </summary>
    public class NamedNumberCylinder_Vc : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number inh_Ac = ((Cylinder)parent).Ac.Value;
                Number inh_h = ((Cylinder)parent).h.Value;
                if (inh_h != null && inh_Ac != null)
                {
                    Value = new Number();
                    Value.Mulf(inh_h, inh_Ac);
                }
                return base.GetNumber();
            }
        }
    }
}

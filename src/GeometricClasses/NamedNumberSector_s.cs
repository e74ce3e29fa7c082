/*
 * Holds the lazy getters for a sector's s, alpha, Ac, At, Th and Ch. When IsValid holds, each
 * getter returns the stored value. Otherwise it reads sibling quantities through its parent, cast
 * to Sector and in places to Circle, and tries formulas in a fixed order; the first branch whose
 * inputs are all non-null sets Value. When no branch applies, Value is left unchanged and
 * base.GetNumber decides the result. The getters feed one another: alpha reads s and Ch, s reads
 * alpha and Th, Th reads s, At and Ch, and Ch reads Th.
 */
using EvbeTra;

namespace GeometricClasses
{
    public class NamedNumberSector_s : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                // d and r come through a Circle cast while alpha and Th come through the Sector
                // cast. All four are fetched before either branch is chosen.
                Number a = (parent as Sector).alpha.Value;
                Number d = (parent as Circle).d.Value;
                Number r = (parent as Circle).r.Value;
                Number Th = (parent as Sector).Th.Value;
                // Chord from diameter and angle, s = d·sin(alpha/2). This branch wins over the (r,
                // Th) one when both pairs are known.
                if (a != null && d != null)
                {
                    Value = new Number();
                    Value.Slashf(a, new Number(2.0));
                    Value.Sin(Value);
                    Value.Mulf(d, Value);
                }
                else
                if (r != null && Th != null)
                {
                    // Chord from radius and Th, s = 2·√(r² − Th²). For example, r = 5 and Th = 3
                    // give 25 − 9 = 16, √16 = 4, so s = 8.
                    Value = new Number();
                    Number t = new Number();
                    t.Sqr(Th);
                    Value.Sqr(r);
                    Value.Subf(Value, t);
                    Value.Sqrtf(Value);
                    Value.Mulf(Value, new Number(2.0));
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSector_alpha : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number d = (parent as Circle).d.Value;
                Number s = (parent as Sector).s.Value;
                Number P = (parent as Sector).P.Value;
                Number Pa = (parent as Sector).Pa.Value;
                Number r = (parent as Sector).r.Value;
                Number Ch = (parent as Sector).Ch.Value;
                // Inverse of s = d·sin(alpha/2), giving alpha = 2·asin(s/d). It is tried before
                // the P, r and Ch forms.
                if (d != null && s != null)
                {
                    Value = new Number();
                    Value.Slashf(s, d);
                    Value.ASin(Value);
                    Value.Mulf(Value, new Number(2.0));
                }
                else
                if (P != null && Pa != null)
                {
                    // Angle as the share of P covered by Pa: P = 20 and Pa = 5 give 360·5/20 = 90
                    // degrees, which Number.DegreeToActual then converts.
                    Value = new Number();
                    Value.Mulf(new Number(360.0), Pa);
                    Value.Slashf(Value, P);
                    Value = Number.DegreeToActual(Value);
                }
                else
                if (s != null && r != null)
                {
                    // alpha = 2·asin(s/(2r)), from the chord s = 2r·sin(alpha/2).
                    Value = new Number(2.0);
                    Value.Mulf(Value, r);
                    Value.Slashf(s, Value);
                    Value.ASin(Value);
                    Value.Mulf(Value, new Number(2.0));
                }
                else
                if (s != null && Ch != null)
                {
                    // t becomes s/2 and then Value = 4·atan(Ch/(s/2)). For example, s = 2 and Ch =
                    // 1 give t = 1 and Value = 4·atan(1).
                    Value = new Number();
                    Number t = new Number(2.0);
                    t.Slashf(s, t);
                    Value.Slashf(Ch, t);
                    Value.ATan(Value);
                    Value.Mulf(Value, new Number(4.0));
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSector_Ac : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number At = (parent as Sector).At.Value;
                Number As = (parent as Sector).As.Value;
                // Ac = As − At, and only this pair of inputs is tried.
                if (As != null && At != null)
                {
                    Value = new Number();
                    Value.Subf(As, At);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSector_At : NamedNumber
    {
        #region GetNumber
        /// <summary>
        /// At is taken from (s, Th) first, then from (As, Ac), the inverse of Ac = As − At.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number s = (parent as Sector).s.Value;
                Number Th = (parent as Sector).Th.Value;
                Number As = (parent as Sector).As.Value;
                Number Ac = (parent as Sector).Ac.Value;
                if (s != null && Th != null)
                {
                    // At = (s/2)·Th, so s = 8 and Th = 3 give 12.
                    Value = new Number();
                    Value.Slashf(s, new Number(2.0));
                    Value.Mulf(Value, Th);
                }
                else
                if (As != null && Ac != null)
                {
                    Value = new Number();
                    Value.Subf(As, Ac);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSector_Th : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                Number s = (parent as Sector).s.Value;
                Number r = (parent as Circle).r.Value;
                Number At = (parent as Sector).At.Value;
                Number Ch = (parent as Sector).Ch.Value;
                // Th = √(r² − (s/2)²), with t reused as divisor and result for s/2 and then
                // squared. For example, r = 5 and s = 8 give √(25 − 16) = 3.
                if (r != null && s != null)
                {
                    Value = new Number();
                    Number t = new Number(2.0);
                    t.Slashf(s, t);
                    t.Sqr(t);
                    Value.Sqr(r);
                    Value.Subf(Value, t);
                    Value.Sqrtf(Value);
                }
                else
                if (At != null && s != null)
                {
                    // Inverse of At = (s/2)·Th, giving Th = 2·At/s.
                    Value = new Number();
                    Value.Mulf(At, new Number(2.0));
                    Value.Slashf(Value, s);
                }
                else
                if (Ch != null && r != null)
                {
                    // Th = r − Ch, the relation the Ch getter applies in the other direction.
                    Value = new Number();
                    Value.Subf(r, Ch);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
    public class NamedNumberSector_Ch : NamedNumber
    {
        #region GetNumber
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                // r is read here through the Sector cast, whereas the Th getter reads it through
                // Circle.
                Number Th = (parent as Sector).Th.Value;
                Number r = (parent as Sector).r.Value;
                if (r != null && Th != null)
                {
                    Value = new Number();
                    Value.Subf(r, Th);
                }
            }
            return base.GetNumber();
        }
        #endregion
    }
}

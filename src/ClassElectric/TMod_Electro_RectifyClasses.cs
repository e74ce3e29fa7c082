/*
 * Sets up two rectifier calculations, Rectify1 and Rectify2, as math classes whose quantities are
 * NamedNumber objects that work out their own values. Each subclass Execute first runs the shared
 * Rectify setup, which registers the inputs U1, Ud, Ri, RL, CL and f and the derived U2. It then
 * registers its own outputs, marks every derived quantity read-only and passes the arguments to
 * Token.GetMfParms. Each GetNumber reads its inputs' current Value through the parent: ULoad uses
 * U2, URipple uses ULoad, and UMin, UMax and ILoad use those. The two variants differ only by a
 * factor of 2 on RL in the ULoad and URipple formulas.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace ClassElectric
{
    #region mathclass common

    public class Rectify : MathClass
    {
        /// <summary>
        /// These are references into the inherited names list, set by Execute. They are null until
        /// Execute has run, and every GetNumber below dereferences them through its parent.
        /// </summary>
        public NamedNumber Ri = null;
        public NamedNumber RL = null;
        public NamedNumber CL = null;
        public NamedNumber U1 = null;
        public NamedNumber Ud = null;
        public NamedNumber f = null;

        /// <summary>
        /// Outputs that are assigned only by the Rectify1 or Rectify2 Execute.
        /// </summary>
        public NamedNumber ULoad = null;
        public NamedNumber URipple = null;
        public NamedNumber UMin = null;
        public NamedNumber UMax = null;

        // Zusatzgrößen
        public NamedNumber U2 = null;

        // variable
        public NamedNumber ILoad = null;

        #region constructor

        /// <summary>
        /// Shared setup: registers the seven quantities and caches them in the fields. It always
        /// returns false, and the subclasses ignore that value and take success from GetMfParms
        /// instead.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            // ausgangszustände für den Fall eines Fehlers
            self.SetNil();

            // Parameter in Liste NamedNumbers eintragen
            AddName(new NamedNumberRectify_U1(), "U1");
            AddName(new NamedNumberRectify_Ud(), "Ud");
            AddName(new NamedNumberRectify_Ri(), "Ri");
            AddName(new NamedNumberRectify_RL(), "RL");
            AddName(new NamedNumberRectify_CL(), "CL");
            AddName(new NamedNumberRectify_f(), "f");
            AddName(new NamedNumberRectify_U2(), "U2");

            // Each Find must match the exact string passed to AddName above, or the field stays
            // null.
            Ri = names.Find(x => x.name.Equals("Ri"));
            RL = names.Find(x => x.name.Equals("RL"));
            CL = names.Find(x => x.name.Equals("CL"));
            U2 = names.Find(x => x.name.Equals("U2"));

            U1 = names.Find(x => x.name.Equals("U1"));
            Ud = names.Find(x => x.name.Equals("Ud"));
            f = names.Find(x => x.name.Equals("f"));

            // Binding order for plain value arguments. A call with six values fills U1, Ri, RL,
            // CL, f and Ud in turn. U2 is left out because it is derived.
            self.DefaultProperty = "U1,Ri,RL,CL,f,Ud";
            return false;
        }
        #endregion
    }
    #endregion

    #region Einweggleichrichtung
    /// <summary>
    /// There is no override, so these hold only what GetMfParms assigned from the arguments.
    /// </summary>
    public class NamedNumberRectify_Ri : NamedNumber
    { }
    public class NamedNumberRectify_RL : NamedNumber
    { }
    public class NamedNumberRectify_CL : NamedNumber
    { }
    public class NamedNumberRectify_Ud : NamedNumber
    { }
    public class NamedNumberRectify_U1 : NamedNumber
    { }
    public class NamedNumberRectify_f : NamedNumber
    { }
    public class NamedNumberRectify_U2 : NamedNumber
    {
        /// <summary>
        /// Gives the peak of U1 less Ud, computed only when both have values. For example, U1 = 10
        /// and Ud = 0.7 give 10 × 1.4142 − 0.7 ≈ 13.44.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as Rectify;

                if (p.U1.Value != null && p.Ud.Value != null)
                {
                    Value = new Number();
                    Value.Read(p.U1.Value.Val * Math.Sqrt(2) - p.Ud.Value.Val);
                }

            return base.GetNumber();
        }
    }
    public class Rectify1 : Rectify
    {
        #region constructor

        /// <summary>
        /// The shared setup must run first, because the U2 read-only line and the later lookups
        /// need its fields. Read-only quantities are rejected as inputs in a format string, but one
        /// may still be named as the result before "-&gt;".
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            base.Execute(self, args);

            AddName(new NamedNumberRectify1_ULoad(), "ULoad");
            AddName(new NamedNumberRectify1_URipple(), "URipple");
            AddName(new NamedNumberRectify1_UMin(), "UMin");
            AddName(new NamedNumberRectify1_UMax(), "UMax");
            AddName(new NamedNumberRectify1_ILoad(), "ILoad");

            URipple = names.Find(x => x.name.Equals("URipple"));
            ULoad = names.Find(x => x.name.Equals("ULoad"));
            UMin = names.Find(x => x.name.Equals("UMin"));
            UMax = names.Find(x => x.name.Equals("UMax"));
            ILoad = names.Find(x => x.name.Equals("ILoad"));

            URipple.IsReadOnly = true;
            U2.IsReadOnly = true;
            ULoad.IsReadOnly = true;
            UMin.IsReadOnly = true;
            UMax.IsReadOnly = true;
            ILoad.IsReadOnly = true;

            // With "ULoad -> U1, Ri, RL, CL, f, Ud", ask is ULoad and its value goes into the
            // token. Without a result name, this object is kept in MathClassObj instead.
            if (self.GetMfParms(args, ref names, ref ask))
            {
                // Zu Fragen wenn vorhanden und berechnen
                // Ergebnis der Abfrage einsetzen
                if (ask != null)
                {
                    if (Result() != null)
                    {
                        self.Read(Result());
                    }
                    else
                    {
                        self.SetNil();
                    }
                }
                else
                {
                    self.MathClassObj = this;
                }
                return true;
            }
            else
                return false;
        }
        #endregion
    }

    public class NamedNumberRectify1_ULoad : NamedNumber
    {
        /// <summary>
        /// Applies the load drop 1 − √(Ri/RL) to U2, and only once U2, Ri, RL, f and CL all have
        /// values. For example, U2 = 13.44, Ri = 1 and RL = 100 give √0.01 = 0.1, so 13.44 × 0.9 ≈
        /// 12.10.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as Rectify1;

                if (p.U2.Value != null &&
                p.Ri.Value != null &&
                p.RL.Value != null &&
                p.f.Value != null &&
                p.CL.Value != null)
                {
                    Value = new Number();
                    double h = (1 - Math.Sqrt(p.Ri.Value.Val / p.RL.Value.Val));
                    Value.Read(p.U2.Value.Val * h);
                }

            return base.GetNumber();
        }
    }

    public class NamedNumberRectify1_URipple : NamedNumber
    {
        /// <summary>
        /// Computes ULoad / (CL·RL·f) scaled by 1 − (Ri/RL)^¼. For example, ULoad = 12, CL = 0.001,
        /// RL = 100 and f = 50 give 12/5 = 2.4, and 0.01^0.25 ≈ 0.316, so 2.4 × 0.684 ≈ 1.64.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            var p = this.parent as Rectify1;

                if (p.ULoad.Value != null)
                {
                    Value = new Number();
                    double u = p.ULoad.Value.Val / (p.CL.Value.Val * p.RL.Value.Val * p.f.Value.Val);
                    double h = (1 - Math.Pow((p.Ri.Value.Val / p.RL.Value.Val), 0.25));
                    Value.Read(u * h);
                }

            return base.GetNumber();
        }
    }

    public class NamedNumberRectify1_UMin : NamedNumber
    {
        /// <summary>
        /// Gives the lower edge of the band, ULoad minus half the ripple: 12 − 1.64/2 ≈ 11.18.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            var p = this.parent as Rectify1;

                if (p.URipple.Value != null)
                {
                    Value = new Number(p.ULoad.Value.Val - p.URipple.Value.Val / 2);
                }

            return base.GetNumber();
        }
    }
    public class NamedNumberRectify1_UMax : NamedNumber
    {
        /// <summary>
        /// Gives the upper edge, ULoad plus half the ripple: 12.82 for the same example, so UMax −
        /// UMin equals URipple.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as Rectify1;

                if (p.URipple.Value != null)
                {
                    Value = new Number(p.ULoad.Value.Val + p.URipple.Value.Val / 2);
                }

            return base.GetNumber();
        }
    }
    public class NamedNumberRectify1_ILoad : NamedNumber
    {
        /// <summary>
        /// Applies Ohm's law to the load: 12.10 over RL = 100 gives about 0.121.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as Rectify1;

                if (p.ULoad.Value != null)
                {
                    Value = new Number(p.ULoad.Value.Val / p.RL.Value.Val);
                }

            return base.GetNumber();
        }
    }
    #endregion

    #region Zweiweggleichrichtung
    public class Rectify2 : Rectify
    {
        #region constructor

        /// <summary>
        /// Follows the same sequence as Rectify1, but with Rectify2's output classes. It also sets
        /// DefaultProperty again, to the same order.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            base.Execute(self, args);

            AddName(new NamedNumberRectify2_ULoad(), "ULoad");
            AddName(new NamedNumberRectify2_URipple(), "URipple");
            AddName(new NamedNumberRectify2_UMin(), "UMin");
            AddName(new NamedNumberRectify2_UMax(), "UMax");
            AddName(new NamedNumberRectify2_ILoad(), "ILoad");

            URipple = names.Find(x => x.name.Equals("URipple"));
            ULoad = names.Find(x => x.name.Equals("ULoad"));
            UMin = names.Find(x => x.name.Equals("UMin"));
            UMax = names.Find(x => x.name.Equals("UMax"));
            ILoad = names.Find(x => x.name.Equals("ILoad"));

            URipple.IsReadOnly = true;
            U2.IsReadOnly = true;
            ULoad.IsReadOnly = true;
            UMin.IsReadOnly = true;
            UMax.IsReadOnly = true;
            ILoad.IsReadOnly = true;

            self.DefaultProperty = "U1,Ri,RL,CL,f,Ud";

            if (self.GetMfParms(args, ref names, ref ask))
            {
                // Zu Fragen wenn vorhanden und berechnen
                // Ergebnis der Abfrage einsetzen
                if (ask != null)
                {
                    if (Result() != null)
                    {
                        self.Read(Result());
                    }
                    else
                    {
                        self.SetNil();
                    }
                }
                else
                {
                    self.MathClassObj = this;
                }
                return true;
            }
            else
                return false;
        }
        #endregion
    }

    public class NamedNumberRectify2_ULoad : NamedNumber
    {
        /// <summary>
        /// Works like Rectify1 but divides Ri by 2·RL. With U2 = 13.44, Ri = 1 and RL = 100, √0.005
        /// ≈ 0.0707 gives 13.44 × 0.929 ≈ 12.49, which is above Rectify1's 12.10.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as Rectify2;

                if (p.U2.Value != null &&
                p.Ri.Value != null &&
                p.RL.Value != null &&
                p.f.Value != null &&
                p.CL.Value != null)
                {
                    Value = new Number();
                    double h = (1 - Math.Sqrt(p.Ri.Value.Val / (2 * p.RL.Value.Val)));
                    Value.Read(p.U2.Value.Val * h);
                }

            return base.GetNumber();
        }
    }

    public class NamedNumberRectify2_URipple : NamedNumber
    {
        /// <summary>
        /// The denominator is doubled and the Ri ratio halved. With ULoad = 12, CL = 0.001, RL =
        /// 100 and f = 50, this gives 12/10 = 1.2 and 0.005^0.25 ≈ 0.266, so 1.2 × 0.734 ≈ 0.88.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            var p = this.parent as Rectify2;

                if (p.ULoad.Value != null)
                {
                    Value = new Number();
                    double u = p.ULoad.Value.Val / (2 * p.CL.Value.Val * p.RL.Value.Val * p.f.Value.Val);
                    double h = (1 - Math.Pow((p.Ri.Value.Val / (2 * p.RL.Value.Val)), 0.25));
                    Value.Read(u * h);
                }

            return base.GetNumber();
        }
    }

    public class NamedNumberRectify2_UMin : NamedNumber
    {
        /// <summary>
        /// Uses the same band rule as Rectify1: 12 − 0.88/2 ≈ 11.56.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            var p = this.parent as Rectify2;

                if (p.URipple.Value != null)
                {
                    Value = new Number(p.ULoad.Value.Val - p.URipple.Value.Val / 2);
                }

            return base.GetNumber();
        }
    }
    public class NamedNumberRectify2_UMax : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as Rectify2;

                if (p.URipple.Value != null)
                {
                    Value = new Number(p.ULoad.Value.Val + p.URipple.Value.Val / 2);
                }

            return base.GetNumber();
        }
    }
    public class NamedNumberRectify2_ILoad : NamedNumber
    {
        /// <summary>
        /// Identical to Rectify1's ILoad, because the factor 2 does not enter here.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            var p = this.parent as Rectify2;

                if (p.ULoad.Value != null)
                {
                    Value = new Number(p.ULoad.Value.Val / p.RL.Value.Val);
                }

            return base.GetNumber();
        }
    }
    #endregion
}

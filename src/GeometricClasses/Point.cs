/*
 * Models 2D geometry objects for the expression engine: a point, a straight segment between two
 * points, a circle and a cone built on the circle. Each class's Execute registers one NamedNumber
 * subclass per member, looks the members up into fields, sets the default property list and passes
 * the arguments to GetMfParms. A member that was not given can derive its value in GetNumber from
 * the other members of its parent object. Straight's members work on Point objects: they read
 * coordinates through Point.GetPosition and build new Points for derived ends. Draw2d turns an
 * object into lists made of a shape keyword followed by coordinates.
 */
using System;
using System.Collections.Generic;
using System.Numerics;
using EvbeTra;

namespace GeometricClasses
{
    public class Point : MathClass
    {
        public NamedNumber x = null;
        public NamedNumber y = null;
        public NamedNumber p = null;
        public NamedNumber alpha = null;
        public NamedNumber alpha_ = null; // for international character

        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();



            // we have to setup the possible parameters in her, and we need to assign
            // them to some member variablews
            AddName(new NamedNumberPoint_x(), "x");
            AddName(new NamedNumberPoint_y(), "y");
            AddName(new NamedNumberPoint_p(), "p");
            // Both spellings get their own NamedNumberPoint_alpha instance, and the alias set
            // below ties the ASCII spelling to the Greek one.
            AddName(new NamedNumberPoint_alpha(), "α");
            AddName(new NamedNumberPoint_alpha(), "alpha");


            // The lambda parameter p shadows the field p only inside each lambda, so these lookups
            // still assign the fields. Afterwards the fields and names refer to the same member
            // objects.
            x = names.Find(p => p.name.Equals("x"));
            y = names.Find(p => p.name.Equals("y"));
            p = names.Find(p => p.name.Equals("p"));
            alpha = names.Find(p => p.name.Equals("α"));
            alpha_ = names.Find(p => p.name.Equals("alpha"));
            alpha_.alias = alpha;

            // Straight's a and b derivations create a new Point with this default and pass it a
            // two-element argument list, real part then imaginary part.
            self.DefaultProperty = "x,y";

            // With ask set, the token receives the queried member's Result(), or nil when that is
            // null. Otherwise the token keeps this Point as its MathClassObj. A failed parameter
            // parse returns false and leaves the token nil.
            if (self.GetMfParms(args, ref names, ref ask))
            {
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

        public override List<List<Number>> Draw2d()
        {
            List<List<Number>> lst = new List<List<Number>>();
            // The entry holds the shape keyword followed by the point's coordinates.
            List<Number> plt = new List<Number>() { new Number(), new Number(x.Value), new Number(y.Value) };
            plt[0].Read("ellipse");
            lst.Add(plt);
            return lst;
        }

        /// <summary>
        /// determines the position component of a Point MathClass Object. If the argument 
        /// is not a Point class, a number cannot be found.
        /// </summary>
        /// <param name="n">input Point object</param>
        /// <param name="x">output x</param>
        /// <param name="y">output y</param>
        public static void GetPosition(Number n, out Number x, out Number y)
        {
            // Straight's members call this on a and b, so both must hold values whose MathClassObj
            // is a Point. Otherwise RealTools.ArgError is raised with a German and an English
            // message.
            if (!(n.MathClassObj is Point))
            {
                RealTools.ArgError("Point-Objekt erwartet", "Point object expected");
            }
            x = (n.MathClassObj as Point).x.Value;
            y = (n.MathClassObj as Point).y.Value;
        }

    }

    public class NamedNumberPoint_x : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Point;
                Number p1 = mc.p.Value;
                Number p2 = mc.y.Value;
                Number p3 = mc.alpha.Value;
                // When y is known, p takes priority over alpha. With p, x = sqrt(p² − y²), so p =
                // 5 and y = 3 give 4. With alpha instead, x = y / tan(alpha).
                if (p2 != null)
                {
                    if (p1 != null)
                    {
                        double val;
                        // If |y| exceeds p, the difference is negative and Math.Sqrt returns NaN.
                        val = Math.Pow(p1.Val, 2);
                        val -= Math.Pow(p2.Val, 2);
                        Value = new Number(Math.Sqrt(val));
                    }
                    else if (p3 != null)
                    {
                        Value = new Number(p2.Val / Number.Tan(p3).Val);
                    }
                }
                else if (p1 != null && p3 != null)
                {
                    Value = new Number(Number.Cos(p3).Val * p1.Val);
                }
                return base.GetNumber();
            }
        }
    }

    public class NamedNumberPoint_y : NamedNumber
    {
        /// <summary>
        /// Derives y from p and x as sqrt(p² − x²), or from x and alpha as x·tan(alpha), which keeps
        /// the sign that alpha gives.
        /// </summary>
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Point;
                Number p1 = mc.p.Value;
                Number p2 = mc.x.Value;
                Number p3 = mc.alpha.Value;
                // With p and alpha, x is derived from them and y follows from x and alpha; with no x
                // known it stays unset.
                if (p2 != null)
                {
                    // Unlike x, y uses p only while alpha is unset, so a given angle always
                    // decides the sign.
                    if (p1 != null && p3 == null)
                    {
                        double val;
                        val = Math.Pow(p1.Val, 2);
                        val -= Math.Pow(p2.Val, 2);
                        // For p = 5, x = 4 this gives 3; without an angle the result is non-negative.
                        Value = new Number(Math.Sqrt(val));
                    }
                    else if (p3 != null)
                    {
                        // For example, x = 2 with tan(alpha) = 1 gives y = 2, and a negative
                        // tangent gives a negative y.
                        Value = new Number(p2.Val * Number.Tan(p3).Val);
                    }
                }
                return base.GetNumber();
            }
        }
    }

    public class NamedNumberPoint_p : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Point;
                Number p1 = mc.x.Value;
                Number p2 = mc.y.Value;
                // p is the magnitude of the complex number x + iy, so x = 3 and y = 4 give 5. Both
                // coordinates must be known.
                if (p1 != null && p2 != null)
                {
                    Number z = new Number();
                    z.Read(new Complex(p1.Val, p2.Val));
                    Value = new Number();
                    Value.Magnitudef(z); // calculates the absolute value
                }
                return base.GetNumber();
            }
        }
    }

    public class NamedNumberPoint_alpha : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Point;
                Number p1 = mc.x.Value;
                Number p2 = mc.y.Value;
                // The angle is the argument of x + iy, so its quadrant follows the signs of both
                // coordinates. This separates (1, 1) from (−1, −1), which y / x alone cannot.
                if (p1 != null && p2 != null)
                {
                    Number z = new Number();
                    z.Read(new Complex(p1.Val, p2.Val));
                    Value = new Number();
                    Value.Arg(z);
                }
                return base.GetNumber();
            }
        }
    }


    public class Straight : MathClass
    {
        public NamedNumber a = null;
        public NamedNumber b = null;
        public NamedNumber m = null;
        public NamedNumber l = null;
        public NamedNumber alpha = null;
        public NamedNumber alpha_ = null;
        /// <summary>
        /// Draw2d fills these fields from the positions of a and b. The derivations below do not
        /// read them, because each declares its own locals with the same names.
        /// </summary>
        public Number ax;
        public Number ay;
        public Number bx;
        public Number by;


        /// <summary>
        /// Follows the same setup as Point.Execute. Here a and b hold Point objects, and l, m and
        /// alpha can be derived from them.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();



            // we have to setup the possible parameters in her, and we need to assign
            // them to some member variablews
            AddName(new NamedNumberStraight_a(), "a");
            AddName(new NamedNumberStraight_b(), "b");
            AddName(new NamedNumberStraight_l(), "l");
            AddName(new NamedNumberStraight_m(), "m");
            AddName(new NamedNumberStraight_alpha(), "α");
            AddName(new NamedNumberStraight_alpha(), "alpha");


            a = names.Find(x => x.name.Equals("a"));
            b = names.Find(x => x.name.Equals("b"));
            l = names.Find(x => x.name.Equals("l"));
            m = names.Find(x => x.name.Equals("m"));
            alpha = names.Find(x => x.name.Equals("α"));
            alpha_ = names.Find(x => x.name.Equals("alpha"));
            // Like Point, both spellings of the angle share one value through the alias.
            alpha_.alias = alpha; // "alpha" shows the same behaviour as "α"

            self.DefaultProperty = "a,b";

            if (self.GetMfParms(args, ref names, ref ask))
            {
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

        /// <summary>
        /// Draw2d creates the draw list for a straight line
        /// each list determines plotting properties of this line
        /// 
        /// internal use
        /// </summary>
        /// <returns></returns>
        public override List<List<Number>> Draw2d()
        {
            List<List<Number>> lst = new List<List<Number>>();
            // The entry holds the shape keyword followed by the positions of a and b.
            Point.GetPosition(a.Value, out ax, out ay);
            Point.GetPosition(b.Value, out bx, out by);
            List<Number> plt = new List<Number>() { new Number(), new Number(ax), new Number(ay), new Number(bx), new Number(by) };
            plt[0].Read("line2d");
            lst.Add(plt);
            return lst;
        }
    }

    public class NamedNumberStraight_a : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Straight;
                Number p1 = mc.l.Value;
                Number p2 = mc.b.Value;
                Number p3 = mc.alpha.Value;
                // Needs b, l and alpha, and computes a = b − l·e^(i·alpha). So b = (3, 1), l = 2
                // and alpha = 0 give a = (1, 1).
                if (p2 != null && p1 != null && p3 != null)
                {
                    Number x, y;
                    Point.GetPosition(p2, out x, out y);
                    // FromPolar turns the length l and the angle alpha into the complex offset
                    // from a to b.
                    Number zb = Number.FromPolar(p1, p3);
                    Number z = Number.Complexf(x, y);
                    Number z1 = Number.Sub(z, zb);
                    List<Number> plz = new List<Number>();
                    Number px = new Number();
                    px.Real(z1);
                    plz.Add(px);
                    Number py = new Number();
                    py.Im(z1);
                    plz.Add(py);

                    // A fresh Point is executed on its own token with the real and imaginary parts
                    // as arguments. The token is then wrapped into Value, so a derived a holds a
                    // Point object, as a given one would.
                    Token t1 = new Token { MathClassObj = new Point() };
                    (t1.MathClassObj as Point).Execute(t1, plz);

                    Value = new Number();
                    Value.Read(t1);
                }
                return base.GetNumber();
            }
        }
    }

    public class NamedNumberStraight_b : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Straight;
                Number p1 = mc.l.Value;
                Number p2 = mc.a.Value;
                Number p3 = mc.alpha.Value;
                // Mirrors a's derivation in the other direction: b = a + l·e^(i·alpha). So a = (1,
                // 1), l = 2 and alpha = 0 give b = (3, 1).
                if (p2 != null && p1 != null && p3 != null)
                {
                    Number x, y;
                    Point.GetPosition(p2, out x, out y);
                    Number zb = Number.FromPolar(p1, p3);
                    Number z = Number.Complexf(x, y);
                    Number z1 = Number.Add(z, zb);
                    List<Number> plz = new List<Number>();
                    Number px = new Number();
                    px.Real(z1);
                    plz.Add(px);
                    Number py = new Number();
                    py.Im(z1);
                    plz.Add(py);

                    Token t1 = new Token { MathClassObj = new Point() };
                    (t1.MathClassObj as Point).Execute(t1, plz);

                    Value = new Number();
                    Value.Read(t1);
                }
                return base.GetNumber();
            }
        }
    }


    public class NamedNumberStraight_l : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Straight;
                Number p2 = mc.a.Value;
                Number p3 = mc.b.Value;
                // l is the length of b − a, so a = (0, 0) and b = (3, 4) give 5.
                if (p2 != null && p3 != null)
                {
                    // a m = b - a sind die komplexen Koordinaten
                    Number ax, ay, bx, by;
                    Point.GetPosition(p2, out ax, out ay);
                    Point.GetPosition(p3, out bx, out by);
                    Number px = Number.Sub(bx, ax);
                    Number py = Number.Sub(by, ay);
                    Number z = new Number();
                    z.Read(new Complex(px.Val, py.Val));
                    Value = new Number();
                    Value.Magnitudef(z); // calculates the absolute value
                }
                return base.GetNumber();
            }
        }
    }
    public class NamedNumberStraight_m : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Straight;
                Number p2 = mc.a.Value;
                Number p3 = mc.b.Value;
                // The slope is (by − ay) / (bx − ax), so a = (1, 1) and b = (3, 5) give 4 / 2 = 2.
                // Unlike l and alpha, it divides the Numbers directly rather than forming a
                // Complex.
                if (p2 != null && p3 != null)
                {
                    // a m = b - a sind die komplexen Koordinaten
                    Number ax, ay, bx, by;
                    Point.GetPosition(p2, out ax, out ay);
                    Point.GetPosition(p3, out bx, out by);
                    Number px = Number.Sub(bx, ax);
                    Number py = Number.Sub(by, ay);
                    Value = Number.Slash(py, px);
                }
                return base.GetNumber();
            }
        }
    }

    public class NamedNumberStraight_alpha : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Straight;
                Number p2 = mc.a.Value;
                Number p3 = mc.b.Value;
                // This is the argument of b − a, the same angle that FromPolar takes back in a's
                // and b's derivations. Together with l, it describes the same segment as a and b.
                if (p2 != null && p3 != null)
                {
                    // a m = b - a sind die komplexen Koordinaten
                    Number ax, ay, bx, by;
                    Point.GetPosition(p2, out ax, out ay);
                    Point.GetPosition(p3, out bx, out by);
                    Number px = Number.Sub(bx, ax);
                    Number py = Number.Sub(by, ay);
                    Number z = new Number();
                    z.Read(new Complex(px.Val, py.Val));
                    Value = new Number();
                    Value.Arg(z); // calculates the angle
                }
                return base.GetNumber();
            }
        }
    }
    public class Circle : MathClass
    {
        public NamedNumber d = null;
        public NamedNumber r = null;
        public NamedNumber A = null;
        public NamedNumber P = null;

        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();



            // we have to setup the possible parameters in her, and we need to assign
            // them to some member variablews
            AddName(new NamedNumberCircle_d(), "d");
            AddName(new NamedNumberCircle_r(), "r");
            AddName(new NamedNumberCircle_A(), "A");
            AddName(new NamedNumberCircle_P(), "P");

            d = names.Find(x => x.name.Equals("d"));
            r = names.Find(x => x.name.Equals("r"));
            A = names.Find(x => x.name.Equals("A"));
            P = names.Find(x => x.name.Equals("P"));

            // The default is set only when empty, so Cone.Execute, which sets "r,h" before calling
            // this method, keeps its own default.
            if (self.DefaultProperty == "")
            {
                self.DefaultProperty = "r";
            }

            // With ask set, the token gets the queried member's Result() or nil; otherwise it
            // keeps this Circle.
            if (self.GetMfParms(args, ref names, ref ask))
            {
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

        /// <summary>
        /// Draw2d creates the draw list for a special circle class
        /// each list determines plotting properties of this circle
        /// 
        /// internal use
        /// </summary>
        /// <returns></returns>
        public override List<List<Number>> Draw2d()
        {
            List<List<Number>> lst = new List<List<Number>>();
            // The circle is centred at the origin and drawn as an ellipse whose two radii are both
            // r.
            List<Number> circle = new List<Number>() { new Number(), new Number(0.0), new Number(0.0), 
                                                        new Number(r.Value), new Number(r.Value) };
            circle[0].Read("ellipse");
            lst.Add(circle);
            return lst;
        }
    }

    public class NamedNumberCircle_d : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Circle;
                Number p1 = mc.P.Value;
                Number p2 = mc.r.Value;
                // r takes priority over P. With r, d = 2r, so r = 1.5 gives 3. Otherwise d = P /
                // π, so P = 2π gives 2.
                if (p2 != null)
                {
                    Value = new Number(2.0 * p2.Val);
                }
                else if (p1 != null)
                {
                    Value = new Number(p1.Val / Math.PI);
                }
                return base.GetNumber();
            }
        }
    }

    public class NamedNumberCircle_r : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Circle;
                Number p1 = mc.d.Value;
                Number p2 = mc.A.Value;
                // d takes priority over A. With d, r = d / 2, so d = 3 gives 1.5. Otherwise r =
                // sqrt(A / π), so A = 9π gives 3. P is not read here.
                if (p1 != null)
                {
                    Value = new Number(p1.Val / 2.0);
                }
                else if (p2 != null)
                {
                    Value = new Number(Math.Sqrt(p2.Val / Math.PI));
                }
                return base.GetNumber();
            }
        }
    }
    public class NamedNumberCircle_A : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Circle;
                Number p1 = mc.r.Value;
                // A = πr², so r = 2 gives 4π ≈ 12.566. A is derived only from r.
                if (p1 != null)
                {
                    Value = new Number(p1.Val * p1.Val * Math.PI);
                }
                return base.GetNumber();
            }
        }
    }
    public class NamedNumberCircle_P : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Circle;
                Number p1 = mc.d.Value;
                if (p1 != null)
                {
                    // P = πd, so d = 2 gives 2π. P is derived only from d, never directly from r.
                    Value = new Number(p1.Val * Math.PI);

                }
                return base.GetNumber();
            }
        }
    }

    // now all this for a cone

    public class Cone : Circle
    {
        public NamedNumber h = null;
        public NamedNumber L = null;
        public NamedNumber Sl = null;
        public NamedNumber S = null;
        public NamedNumber V = null;

        /// <summary>
        /// The Cone members are registered and looked up first. Then base.Execute adds the Circle
        /// members, clears the token, fills d, r, A and P and runs GetMfParms.
        /// </summary>
        internal new bool Execute(Token self, List<Number> args)
        {
            // we have to setup the possible parameters in her, and we need to assign
            // them to some member variablews
            AddName(new NamedNumberCone_h(), "h");
            AddName(new NamedNumberCone_L(), "L");
            AddName(new NamedNumberCone_Sl(), "Sl");
            AddName(new NamedNumberCone_S(), "S");
            AddName(new NamedNumberCone_V(), "V");
            // Cone's r comes before Circle's, which it falls back on.
            AddName(new NamedNumberCone_r(), "r");

            h = names.Find(x => x.name.Equals("h"));
            L = names.Find(x => x.name.Equals("L"));
            Sl = names.Find(x => x.name.Equals("Sl"));
            S = names.Find(x => x.name.Equals("S"));
            V = names.Find(x => x.name.Equals("V"));

            self.DefaultProperty = "r,h";

            return base.Execute(self, args);
        }

        public override List<List<Number>> Draw2d()
        {
            // For r = 2 and h = 3, this yields a line from (2, 0) to (0, 3), a line from (2, 0) to
            // (4, 3), and an ellipse2d centred at (2, 3) with radii 2 and 0.4. The tip therefore
            // sits at (r, 0) and the top at height h.
            List<List<Number>> lst = new List<List<Number>>();
            List<Number> axis = new List<Number>() { new Number(), new Number(r.Value), 
                                                        new Number(0.0), new Number(0.0), new Number(h.Value) };
            axis[0].Read("line2d");
            axis[1].Read(r.Value);
            axis[4].Read(h.Value);
            lst.Add(axis);
            List<Number> diam = new List<Number>() { new Number(), new Number(r.Value), new Number(0.0), 
                                                     new Number(), new Number(h.Value) };
            diam[0].Read("line2d");
            // diam[3] becomes 2r, the x of the second slanted side's upper end.
            diam[3].Mulf(r.Value, new Number(2.0));
            lst.Add(diam);
            List<Number> plateau = new List<Number>() { new Number(), new Number(r.Value), new Number(h.Value),
                                                        new Number(r.Value), new Number(0.0)};
            plateau[0].Read("ellipse2d");
            // plateau[4] becomes r / 5, which flattens the top circle into an ellipse.
            plateau[4].Slashf(r.Value, new Number(5.0));
            lst.Add(plateau);
            return lst;
        }
    }

    public class NamedNumberCone_r : NamedNumberCircle_r
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Cone;
                // With h and L, r = sqrt(L² − h²), so L = 5 and h = 4 give 3. Otherwise Value
                // stays unset here, and base.GetNumber, which is NamedNumberCircle_r's, can still
                // derive r from d or A.
                if (mc.h.Value != null && mc.L.Value != null)
                {
                    Value = new Number();
                    Value.Sqr(mc.L.Value);
                    Number N2 = new Number();
                    N2.Sqr(mc.h.Value);
                    Value.Subf(Value, N2);
                    Value.Sqrtf(Value);
                }
                return base.GetNumber();
            }
        }
    }

    public class NamedNumberCone_h : NamedNumber
    {
        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();
            else
            {
                var mc = this.parent as Cone;
                // h = sqrt(L² − r²), so L = 5 and r = 3 give 4. Both r and L are needed; if L is
                // shorter than r, Math-style square roots of the negative difference cannot give a
                // real height.
                if (mc.r.Value != null && mc.L.Value != null)
                {
                    Value = new Number();
                    Value.Sqr(mc.L.Value);
                    Number N2 = new Number();
                    N2.Sqr(mc.r.Value);
                    Value.Subf(Value, N2);
                    Value.Sqrtf(Value);
                }
                return base.GetNumber();
            }
        }
    }
}

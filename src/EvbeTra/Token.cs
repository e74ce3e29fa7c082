/*
 * Extends Number with the plumbing that lets a script call build a math class from its arguments.
 * Each dispatcher method creates a fresh object of a geometric, electric, property, unit or matrix
 * class and passes this token and the argument list to its Execute. Those Execute methods register
 * their named quantities and call GetMfParms. GetMfParms reads a format string such as "ULoad ->
 * U1, Ri" from the first argument, marks the name before "->" for computing and copies the
 * remaining arguments into the listed quantities in order. Without a format string,
 * DefaultProperty supplies that order.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace EvbeTra
{
    public class Token : Number
    {
        /// <summary>
        /// Comma-separated names giving the order for plain value arguments; when it is empty, a
        /// missing format string is an error. The names are not trimmed, so a blank after a comma
        /// becomes part of the next name.
        /// </summary>
        public string DefaultProperty { get; set; } = "";
        /// <summary>
        /// Reset by every GetMfParms call. It is true only when the first argument is not a string
        /// and a default order exists.
        /// </summary>
        protected bool UseDefaultProperty { get; set; } = false;

        /// <summary>
        /// Binds arguments to the quantities in nn. On error it reports through RealTools.ArgError
        /// and returns false; errors include a lone "-" or "&gt;", an unknown or read-only name, or
        /// too many or too few arguments. On success, ask holds the quantity named before "-&gt;"
        /// with its askThis flag set.
        /// </summary>
        internal bool GetMfParms(List<Number> arg, ref List<NamedNumber> nn, ref NamedNumber ask)
        {
            bool result = true;
            string name = "";
            NamedNumber nn1 = null;
            UseDefaultProperty = false;
            bool optLess = false;

            // A first argument without the String flag is a value, so the whole list is bound
            // positionally.
            if (arg.Count > 0 && (arg[0].typeFlag & NumTypeFlagSet.String) == 0)
            {
                if (DefaultProperty == "")
                {
                    RealTools.ArgError(arg[0].col, arg[0].row, arg[0].box, "First argument must be a format string", "First argument must be a format string");
                    return false;
                }
                else
                    UseDefaultProperty = true;
            }

            // A single blank keeps the "-" and ">" searches below failing, so the default path and
            // an empty argument list count as having no result name.
            string tag = " ";
            if (!UseDefaultProperty && arg.Count > 0)
                tag = arg[0].text;

            int tagleng = tag.Length;
            int pfm = tag.IndexOf("-");
            int pto = tag.IndexOf(">");

            // Exactly one of the two symbols is an error. Both mean a result name is given, and
            // neither means a bare list of input names.
            if ((pfm < 0) ^ (pto < 0))
            {
                RealTools.ArgError(arg[0].col, arg[0].row, arg[0].box, "Vermisse \"-\" Symbol im Argument", "Missing \"->\" symbol in argument");
                return false;
            }

            if ((pfm < 0) && (pto < 0))
                optLess = true;

            if (!optLess)
            {
                // The result name is the trimmed text before "-", so "ULoad -> U1" gives "ULoad".
                // If it has an alias, the alias is marked instead.
                name = tag.Substring(0, pfm);
                name = name.Trim();
                nn1 = nn.Find(x => x.name.Equals(name));
                if (nn1 != null)
                {
                    if (nn1.alias != null)
                        nn1 = nn1.alias;
                    nn1.askThis = true;
                    ask = nn1;
                }
                else
                {
                    RealTools.ArgError(arg[0].col, arg[0].row, arg[0].box, "Unbekannter Name <" + name + "> im Kommando String", "Unknow name <" + name + ">in command string");
                    return false;
                }
            }


            // argc starts at 1 because arg[0] holds the format string.
            int argc = 1; 	// zaehler arg
            int pos = 0;	// merker position letztes ','
            if (!UseDefaultProperty)
            {
                // The walk starts at ">", or at index 0 for a bare list where pto is −1. For
                // "ULoad -> U1, Ri", where pto is 7, the first pass takes " U1" up to the comma at
                // 11, and the next takes " Ri" from 12 to the end. The loop also stops when
                // arguments run out, leaving pos short of the end.
                pos = pto;
                int pcom = pos;
                while (pos < tagleng && argc < arg.Count)
                {
                    pos++;
                    // A comma must lie beyond pos. Otherwise the rest of the tag is treated as the
                    // last name.
                    if ((pcom = tag.IndexOf(",", pos)) > pos) // komma gefunden
                    {
                        name = tag.Substring(pos, pcom - pos);
                        name = name.Trim();
                        nn1 = nn.Find(x => x.name.Equals(name));
                        if (nn1 != null)
                        {
                            if (nn1.alias != null)
                                nn1 = nn1.alias;
                            if (!nn1.IsReadOnly)
                            {
                                // The unit is cleared before the copy, and argNum records the
                                // source argument.
                                arg[argc].unit = null;
                                nn1.Value = new Number(arg[argc]);
                                nn1.argNum = argc;
                            }
                            else
                            {
                                RealTools.ArgError(arg[0].col, arg[0].row, arg[0].box, "Schreibgeschütztes Argument <" + name + "> im Kommando String", "Read Only argument <" + name + ">in command string");
                                return false;
                            }
                            argc++;
                        }
                        else
                        {
                            RealTools.ArgError(arg[0].col, arg[0].row, arg[0].box, "Unbekannter Name <" + name + "> im Kommando String", "Unknow name <" + name + ">in command string");
                            return false;
                        }
                        pos = pcom;
                    }
                    else /* letzter Name in Liste */
                    {
                        // No further comma, so the remaining text is the final name and pos jumps
                        // to the end to exit the loop.
                        name = tag.Substring(pos);
                        name = name.Trim();

                        nn1 = nn.Find(x => x.name.Equals(name));
                        if (nn1 != null)
                        {
                            if (nn1.alias != null)
                                nn1 = nn1.alias;
                            if (!nn1.IsReadOnly)
                            {
                                arg[argc].unit = null;
                                nn1.Value = new Number(arg[argc]);
                                nn1.argNum = argc;
                            }
                            else
                            {
                                RealTools.ArgError(arg[0].col, arg[0].row, arg[0].box, "Schreibgeschütztes Argument <" + name + "> im Kommando String", "Read Only argument <" + name + ">in command string");
                                return false;
                            }
                            argc++;
                        }
                        else
                        {
                            RealTools.ArgError(arg[0].col, arg[0].row, arg[0].box, "Unbekannter Name <" + name + "> im Kommando String", "Unknow name <" + name + ">in command string");
                            return false;
                        }
                        pos = tagleng;
                    }
                }
            }
            else
            {
                // Positional mode binds DefaultProperty names from argument 0 onward. With
                // "U1,Ri,RL,CL,f,Ud" and four values, the check below reports CL as missing.
                // Aliases and read-only flags are not consulted here.
                int da = 0;
                int db = 0;
                string nc = "";
                argc = 0;
                while (da >= 0)
                {
                    // da turns negative after the last comma, so the tail is bound and the loop
                    // ends.
                    da = DefaultProperty.IndexOf(',', db);
                    if (da > 0)
                        nc = DefaultProperty.Substring(db, da - db);
                    else
                        nc = DefaultProperty.Substring(db);
                    nn1 = nn.Find(x => x.name.Equals(nc));
                    if (argc >= arg.Count)
                    {
                        RealTools.ArgError("Zu wenig Argumente; vermisse " + nc, "not enough arguments; " + nc + " missing");
                        return false;
                    }
                    arg[argc].unit = null;
                    nn1.Value = new Number(arg[argc]);
                    db = da + 1;
                    argc++;
                }
                // Marks the tag as consumed, so the too-few check below never fires in this mode.
                pos = tagleng;
            }

            /* End found, continue evaluation */

            if (arg.Count > argc)
            {
                // An example is a fourth value after "ULoad -> U1, Ri": argc is 3, so arg[3] is
                // reported.
                RealTools.ArgError(arg[argc].col, arg[argc].row, arg[argc].box, "Zu viele Argumente", "too many arguments");
                return false;
            }

            // With "ULoad -> U1, Ri" and one value, the loop stops at pos 11 of 15 and the error
            // points at arg[1].
            if (pos < tagleng || arg.Count == 0)
            {
                if (arg.Count == 0)
                    RealTools.ArgError("Zu wenig Argumente", "not enough arguments");
                else
                    RealTools.ArgError(arg[argc - 1].col, arg[argc - 1].row, arg[argc - 1].box, "Zu wenig Argumente", "not enough arguments");
                return false;
            }

            return result;
        }

        /// <summary>
        /// Each dispatcher creates a new instance per call and returns whatever its Execute
        /// reports.
        /// </summary>
        public bool Circle(List<Number> args)
        {
            var o = new GeometricClasses.Circle();
            return o.Execute(this, args);
        }

        public bool Cone(List<Number> args)
        {
            var o = new GeometricClasses.Cone();
            return o.Execute(this, args);
        }

        public bool Cube(List<Number> args)
        {
            var o = new GeometricClasses.Cube();
            return o.Execute(this, args);
        }

        public bool Cuboid(List<Number> args)
        {
            var o = new GeometricClasses.Cuboid();
            return o.Execute(this, args);
        }

        public bool Cylinder(List<Number> args)
        {
            var o = new GeometricClasses.Cylinder();
            return o.Execute(this, args);
        }

        public bool Doughnut(List<Number> args)
        {
            var o = new GeometricClasses.Doughnut();
            return o.Execute(this, args);
        }

        public bool Pipe(List<Number> args)
        {
            var o = new GeometricClasses.Pipe();
            return o.Execute(this, args);
        }

        public bool Point(List<Number> args)
        {
            var o = new GeometricClasses.Point();
            return o.Execute(this, args);
        }
        public bool Pyramid(List<Number> args)
        {
            var o = new GeometricClasses.Pyramid();
            return o.Execute(this, args);
        }

        public bool Rectan(List<Number> args)
        {
            var o = new GeometricClasses.Rectangle();
            return o.Execute(this, args);
        }
        public bool Rhombus(List<Number> args)
        {
            var o = new GeometricClasses.Rhombus();
            return o.Execute(this, args);
        }
        public bool Rhomboid(List<Number> args)
        {
            var o = new GeometricClasses.Rhomboid();
            return o.Execute(this, args);
        }
        public bool Sector(List<Number> args)
        {
            var o = new GeometricClasses.Sector();
            return o.Execute(this, args);
        }
        public bool Sphere(List<Number> args)
        {
            var o = new GeometricClasses.Sphere();
            return o.Execute(this, args);
        }

        public bool Square(List<Number> args)
        {
            var o = new GeometricClasses.Square();
            return o.Execute(this, args);
        }

        public bool Straight(List<Number> args)
        {
            var o = new GeometricClasses.Straight();
            return o.Execute(this, args);
        }
        public bool Trapezoid(List<Number> args)
        {
            var o = new GeometricClasses.Trapezoid();
            return o.Execute(this, args);
        }
        public bool Triangle(List<Number> args)
        {
            var o = new GeometricClasses.Triangle();
            return o.Execute(this, args);
        }
        public bool Trigonometry(List<Number> args)
        {
            var o = new GeometricClasses.Trigonometry();
            return o.Execute(this, args);
        }
        public bool Electro(List<Number> args)
        {
            var o = new ClassElectric.Electro();
            return o.Execute(this, args);
        }

        public bool ElectroLC(List<Number> args)
        {
            var o = new ClassElectric.ElectroLC();
            return o.Execute(this, args);
        }

        public bool ElectroAC(List<Number> args)
        {
            var o = new ClassElectric.ElectroAC();
            return o.Execute(this, args);
        }
        /// <summary>
        /// Calls to Rectify1 and Rectify2 land in the rectifier classes, whose Execute binds
        /// arguments through GetMfParms.
        /// </summary>
        public bool Rectify1(List<Number> args)
        {
            var o = new ClassElectric.Rectify1();
            return o.Execute(this, args);
        }
        public bool Rectify2(List<Number> args)
        {
            var o = new ClassElectric.Rectify2();
            return o.Execute(this, args);
        }
        public bool Color(List<Number> args)
        {
            var o = new ClassProperties.Color();
            return o.Execute(this, args);
        }

        public bool Length(List<Number> args)
        {
            var o = new ClassUnits.Length();
            return o.Execute(this, args);
        }

        public bool LU(List<Number> args)
        {
            var o = new ClassMatrix.LU();
            return o.Execute(this, args);
        }

        public bool QR(List<Number> args)
        {
            var o = new ClassMatrix.QR();
            return o.Execute(this, args);
        }

        public bool SVD(List<Number> args)
        {
            var o = new ClassMatrix.SVD();
            return o.Execute(this, args);
        }

    }
}

/*
 * Sets up a pyramid's named measures and then handles the call's parameters itself, instead of
 * passing them on to a base Execute. Execute registers one entry per measure, binds the public
 * fields, and gives n a default of 4. It then passes args, names and ask to GetMfParms. Afterwards
 * it either writes the requested Result into self or stores this object on self.
 */
using EvbeTra;
using System;
using System.Collections.Generic;

namespace GeometricClasses
{
    public class Pyramid : MathClass
    {
        public NamedNumber h = null;
        public NamedNumber L = null;
        public NamedNumber Sl = null;
        public NamedNumber Sa = null;
        public NamedNumber S = null;
        public NamedNumber V = null;
        public NamedNumber a = null;
        public NamedNumber A = null;
        public NamedNumber P = null;
        public NamedNumber rs = null;
        public NamedNumber rv = null;
        public NamedNumber n = null;
        internal bool Execute(Token self, List<Number> args)
        {
            AddName(new NamedNumberPyramid_h(), "h");
            AddName(new NamedNumberPyramid_L(), "L");
            AddName(new NamedNumberPyramid_Sl(), "Sl");
            AddName(new NamedNumberPyramid_Sa(), "Sa");
            AddName(new NamedNumberPyramid_S(), "S");
            AddName(new NamedNumberPyramid_V(), "V");
            AddName(new NamedNumberPyramid_A(), "A");
            AddName(new NamedNumberPyramid_P(), "P");
            AddName(new NamedNumberPyramid_a(), "a");
            AddName(new NamedNumberPyramid_rs(), "rs");
            AddName(new NamedNumberPyramid_rv(), "rv");
            // n is a plain NamedNumber with no derivation rule of its own.
            AddName(new NamedNumber(), "n");
            //引用
            h = names.Find(x => x.name.Equals("h"));
            L = names.Find(x => x.name.Equals("L"));
            Sl = names.Find(x => x.name.Equals("Sl"));
            Sa = names.Find(x => x.name.Equals("Sa"));
            S = names.Find(x => x.name.Equals("S"));
            V = names.Find(x => x.name.Equals("V"));
            rs = names.Find(x => x.name.Equals("rs"));
            rv = names.Find(x => x.name.Equals("rv"));
            A = names.Find(x => x.name.Equals("A"));
            P = names.Find(x => x.name.Equals("P"));
            a = names.Find(x => x.name.Equals("a"));
            n = names.Find(x => x.name.Equals("n"));
            // The default is set before GetMfParms runs, so it is already in place when the
            // parameters are read.
            n.Value = new Number(4);
            if (self.GetMfParms(args, ref names, ref ask))
            {
                // When GetMfParms leaves ask set, Result is written into self, or self is set to
                // nil when Result is null. Otherwise self keeps this object as its MathClassObj.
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
            // false is returned only when GetMfParms reports failure.
            return false;
        }
    }
}

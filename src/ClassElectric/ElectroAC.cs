/*
 * Sets up the AC quantity set: Execute clears self, registers one NamedNumber subclass per
 * quantity under its symbol, then looks each entry up by name and stores it in the public fields.
 * The getter classes reach sibling quantities through parent as ElectroAC and these fields.
 * Registration has to come before the lookups. The fields stay null until Execute runs, so a
 * getter that reads them earlier dereferences null. λ and φ are each registered twice, and each
 * spelled entry gets an alias to its Greek one.
 */
using System;
using System.Collections.Generic;
using EvbeTra;

namespace ClassElectric
{
    public class ElectroAC : Electro
    {
        /// <summary>
        /// Handles to the registered entries, filled by Execute; for example
        /// NamedNumberElectroAC_Up reads Upp and Uoff through them.
        /// </summary>
        public NamedNumber Ut = null;
        public NamedNumber It = null;
        public NamedNumber Up = null;
        public NamedNumber Upp = null;
        public NamedNumber Un = null;
        public NamedNumber Ip = null;
        public NamedNumber Ipp = null;
        public NamedNumber In = null;
        public NamedNumber Pp = null;
        public NamedNumber Uoff = null;
        public NamedNumber Ioff = null;
        public NamedNumber Ueff = null;
        public NamedNumber Ieff = null;
        public NamedNumber f = null;
        public NamedNumber lamda = null;
        public NamedNumber lamda_ = null;
        public NamedNumber phi       = null;
        public NamedNumber phi_= null;

        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();

            AddName(new NamedNumberElectroAC_f(), "f");
            AddName(new NamedNumberElectroAC_Ut(), "Ut");
            AddName(new NamedNumberElectroAC_It(), "It");

            AddName(new NamedNumberElectroAC_Upp(), "Upp");
            AddName(new NamedNumberElectroAC_Up(), "Up");
            // The classes named Um and Im are registered under Un and In, and those are the names
            // the Find calls below search for.
            AddName(new NamedNumberElectroAC_Um(), "Un");

            AddName(new NamedNumberElectroAC_Ipp(), "Ipp");
            AddName(new NamedNumberElectroAC_Ip(), "Ip");
            AddName(new NamedNumberElectroAC_Im(), "In");

            AddName(new NamedNumberElectroAC_Pp(), "Pp");

            AddName(new NamedNumberElectroAC_Uoff(), "Uoff");
            AddName(new NamedNumberElectroAC_Ioff(), "Ioff");

            AddName(new NamedNumberElectroAC_Ueff(), "Ueff");
            AddName(new NamedNumberElectroAC_Ieff(), "Ieff");

            // Separate instances go under the Greek and the spelled name; the alias fields set
            // further down connect each pair.
            AddName(new NamedNumberElectroAC_lamda(), "λ");
            AddName(new NamedNumberElectroAC_lamda(), "lamda");
            AddName(new NamedNumberElectroAC_phi(), "φ");
            AddName(new NamedNumberElectroAC_phi(), "phi");

            AddName(new NamedNumberElectroAC_U(), "U");
            AddName(new NamedNumberElectroAC_P(), "P");
            AddName(new NamedNumberElectroAC_t(), "t");

            f = names.Find(x => x.name.Equals("f"));
            lamda = names.Find(x => x.name.Equals("lamda"));
            Ut = names.Find(x => x.name.Equals("Ut"));
            It = names.Find(x => x.name.Equals("It"));
            Upp = names.Find(x => x.name.Equals("Upp"));
            Up = names.Find(x => x.name.Equals("Up"));
            Un = names.Find(x => x.name.Equals("Un"));
            Ipp = names.Find(x => x.name.Equals("Ipp"));
            Ip = names.Find(x => x.name.Equals("Ip"));
            In = names.Find(x => x.name.Equals("In"));
            Pp = names.Find(x => x.name.Equals("Pp"));
            Uoff = names.Find(x => x.name.Equals("Uoff"));
            Ioff = names.Find(x => x.name.Equals("Ioff"));
            Ueff = names.Find(x => x.name.Equals("Ueff"));
            Ieff = names.Find(x => x.name.Equals("Ieff"));

            // This replaces the earlier lookup, so after Execute the lamda field holds the λ
            // entry, which NamedNumberElectroAC_f reads, and lamda_ holds the entry named lamda.
            lamda = names.Find(x => x.name.Equals("λ"));
            lamda_ = names.Find(x => x.name.Equals("lamda"));
            lamda_.alias = lamda;

            phi = names.Find(x => x.name.Equals("φ"));
            phi_ = names.Find(x => x.name.Equals("phi"));
            phi_.alias = phi;

            phi.IsReadOnly = true;
            phi_.IsReadOnly = true;

            return base.Execute(self, args);
        }
    }  
}

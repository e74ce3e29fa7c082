/*
 * Converts a length between fifteen units, with metres as the hub. Execute registers one writable
 * property per unit, binds the public fields to them, and then either returns one requested result
 * through the token or stores the object. Reading m when it is not valid multiplies the first
 * non-null unit value by that unit's factor. Reading any other unit divides the stored metre value
 * by its own factor, so a conversion between two non-metre units passes through m.
 */
using EvbeTra;
using System;
using System.Collections.Generic;


namespace ClassUnits
{
    public class Length : MathClass
    {
        /// <summary>
        /// Metres per unit; the derivation classes below multiply or divide by these factors.
        /// </summary>
        public const double _pm  = 1e-12;
        public const double _nm  = 1e-9;
        public const double Micron = 1e-6;
        public const double _mm = 1.0e-3;
        public const double _cm = 1.0e-2;
        public const double _m  = 1.0;
        public const double _km = 1.0e3;
        /// <summary>
        /// _mil is a thousandth of _in: 0.0254 / 1000 = 2.54e-5.
        /// </summary>
        public const double _mil = 2.54e-5;
        public const double _in  = 0.0254;
        /// <summary>
        /// _ft is twelve _in: 12 × 0.0254 = 0.3048.
        /// </summary>
        public const double _ft  = 0.3048;
        /// <summary>
        /// _yd is three _ft: 3 × 0.3048 = 0.9144.
        /// </summary>
        public const double _yd = 0.9144;
        /// <summary>
        /// _ftm is six _ft: 6 × 0.3048 = 1.8288.
        /// </summary>
        public const double _ftm = 1.8288;
        /// <summary>
        /// _mi is 5280 _ft: 5280 × 0.3048 = 1609.344.
        /// </summary>
        public const double _mi = 1.609344e3;
        public const double _nmi = 1852.0;
        public const double _au = 1.4959855e11;


        /// <summary>
        /// None of the unit properties is marked read-only, so any one of them can be given as the
        /// input.
        /// </summary>
        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();

            AddName(new NamedNumberLength_m(), "m");
            AddName(new NamedNumberLength_km(), "km");
			AddName(new NamedNumberLength_cm(), "cm");
			AddName(new NamedNumberLength_mm(), "mm");
			AddName(new NamedNumberLength_um(), "um");
			AddName(new NamedNumberLength_nm(), "nm");
			AddName(new NamedNumberLength_pm(), "pm");
            AddName(new NamedNumberLength_in(), "in");
			AddName(new NamedNumberLength_ft(), "ft");
            AddName(new NamedNumberLength_yd(), "yd");
			AddName(new NamedNumberLength_mil(), "mil");
            AddName(new NamedNumberLength_mi(), "mi");
			AddName(new NamedNumberLength_ftm(), "ftm");
			AddName(new NamedNumberLength_nmi(), "nmi");
			AddName(new NamedNumberLength_au(), "au");

            // Each field is bound to the instance registered under the same name, and this is how
            // the getters reach their siblings.
            m    = names.Find(x => x.name.Equals("m"));
			km   = names.Find(x => x.name.Equals("km"));
			cm   = names.Find(x => x.name.Equals("cm"));
			mm   = names.Find(x => x.name.Equals("mm"));
			um   = names.Find(x => x.name.Equals("um"));
			nm   = names.Find(x => x.name.Equals("nm"));
			pm   = names.Find(x => x.name.Equals("pm"));
			// The in property is held in the field inch.
			inch = names.Find(x => x.name.Equals("in"));
			ft   = names.Find(x => x.name.Equals("ft"));
			yd   = names.Find(x => x.name.Equals("yd"));
            mil  = names.Find(x => x.name.Equals("mil"));
            mi   = names.Find(x => x.name.Equals("mi"));
            ftm  = names.Find(x => x.name.Equals("ftm"));
            nmi  = names.Find(x => x.name.Equals("nmi"));
            au   = names.Find(x => x.name.Equals("au"));

            // With a non-null ask, the token receives Result(), or nil when that is null.
            // Otherwise it keeps this object, and false is returned only when GetMfParms rejects
            // the arguments.
            if (self.GetMfParms(args, ref names, ref ask))
            {
                if(ask != null)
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

        public NamedNumber m = null;
		public NamedNumber km = null;
		public NamedNumber cm = null;
		public NamedNumber mm = null;
		public NamedNumber um = null;
		public NamedNumber nm = null;
		public NamedNumber pm = null;
		public NamedNumber inch = null;
		public NamedNumber ft = null;
        public NamedNumber mil = null;
		public NamedNumber yd = null;
        public NamedNumber mi = null;
 		public NamedNumber ftm = null;
 		public NamedNumber nmi = null;
 		public NamedNumber au = null;

    }

    public class NamedNumberLength_m : NamedNumber
    {

        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

            // The getter reads the sibling units through the public fields of the Length parent.
            Length p = (parent as Length);
            // Units are tried in the order km, cm, mm, um, nm, pm, in, ft, mil, yd, mi, nmi, ftm,
            // au, so when several are set only the earliest counts. Example: km = 5 gives 5 × 1e3
            // = 5000 m. If none is set, Value is not assigned here.
            if (p.km.Value != null)
            {
				Value = new Number(p.km.Value.Val * Length._km);
			}
            else if (p.cm.Value != null)
			{
				Value = new Number(p.cm.Value.Val * Length._cm);
			}
            else if (p.mm.Value != null)
			{
				Value = new Number(p.mm.Value.Val * Length._mm);
			}
            else if (p.um.Value != null)
			{
				Value = new Number(p.um.Value.Val * Length.Micron);
			}
            else if (p.nm.Value != null)
			{
				Value = new Number(p.nm.Value.Val * Length._nm);
			}
            else if (p.pm.Value != null)
			{
				Value = new Number(p.pm.Value.Val * Length._pm);
			}
            else if (p.inch.Value != null)
			{
				Value = new Number(p.inch.Value.Val * Length._in);
			}
            else if (p.ft.Value != null)
			{
				Value = new Number(p.ft.Value.Val * Length._ft);
            }
            else if (p.mil.Value != null)
			{
				Value = new Number(p.mil.Value.Val * Length._mil);
            }
            else if (p.yd.Value != null)
			{
				Value = new Number(p.yd.Value.Val * Length._yd);
			}
            else if (p.mi.Value != null)
			{
				// Example: mi = 1 gives 1 × 1609.344 = 1609.344 m.
				Value = new Number(p.mi.Value.Val * Length._mi);
			}
            else if (p.nmi.Value != null)
			{
				Value = new Number(p.nmi.Value.Val * Length._nmi);
			}
            else if (p.ftm.Value != null)
			{
				Value = new Number(p.ftm.Value.Val * Length._ftm);
			}
            else if (p.au.Value != null)
			{
				Value = new Number(p.au.Value.Val * Length._au);
			}

            return base.GetNumber();
        }
    }


	public class NamedNumberLength_km : NamedNumber
    {


        public override Number GetNumber()
        {
            if (IsValid)
                return base.GetNumber();

			Length p = (parent as Length);
			// Reads the stored Value of m rather than calling its GetNumber, so a result appears
			// only once m holds a value, either given directly or computed by an earlier read of
			// m. Example: m = 2500 gives 2500 / 1e3 = 2.5 km.
			if (p.m.Value != null)
			{
				Value = new Number(p.m.Value.Val / Length._km);
			}
            
			return base.GetNumber();
		}
    }

	public class NamedNumberLength_cm  : NamedNumber
	{

        public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Example: m = 1.5 gives 1.5 / 1e-2 = 150 cm.
				Value = new Number(p.m.Value.Val / Length._cm);
            }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_mm : NamedNumber
	{

        public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				Value = new Number(p.m.Value.Val / Length._mm);
            }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_um : NamedNumber
	{

        public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Uses Micron, the same factor the m getter applies to um.
				Value = new Number(p.m.Value.Val / Length.Micron);
            }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_nm : NamedNumber
	{

        public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				Value = new Number(p.m.Value.Val / Length._nm);
            }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_pm : NamedNumber
	{

        public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Example: m = 1e-9 gives 1e-9 / 1e-12 = 1000 pm.
				Value = new Number(p.m.Value.Val / Length._pm);
            }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_in : NamedNumber
	{

        public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
                // Example: m = 0.3048 gives 0.3048 / 0.0254 = 12 in.
                Value = new Number(p.m.Value.Val / Length._in);
            }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_ft : NamedNumber
	{
		public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Example: m = 1 gives 1 / 0.3048 ≈ 3.2808 ft.
				Value = new Number(p.m.Value.Val / Length._ft);
		    }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_mil : NamedNumber
	{
		public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
                // Example: m = 0.0254 gives 0.0254 / 2.54e-5 = 1000 mil.
                Value = new Number(p.m.Value.Val / Length._mil);
            }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_yd : NamedNumber
	{
		public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Example: m = 0.9144 gives 0.9144 / 0.9144 = 1 yd.
				Value = new Number(p.m.Value.Val / Length._yd);
		    }

            return base.GetNumber();
		}
	}

	public class NamedNumberLength_mi : NamedNumber
	{
		public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Example: m = 1852 gives 1852 / 1609.344 ≈ 1.1508 mi.
				Value = new Number(p.m.Value.Val / Length._mi);
		    }

            return base.GetNumber();
		}
	}


	public class NamedNumberLength_ftm : NamedNumber
	{
		public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Example: m = 3.6576 gives 3.6576 / 1.8288 = 2 ftm.
				Value = new Number(p.m.Value.Val / Length._ftm);
		    }

            return base.GetNumber();
		}
	}


	public class NamedNumberLength_nmi : NamedNumber
	{
		public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
				// Example: m = 1852 gives 1852 / 1852 = 1 nmi.
				Value = new Number(p.m.Value.Val / Length._nmi);
		    }

            return base.GetNumber();
		}
	}



	public class NamedNumberLength_au : NamedNumber
	{
		public override Number GetNumber()
		{
            if (IsValid)
                return base.GetNumber();

            Length p = (parent as Length);
			if (p.m.Value != null)
			{
                // Like every non-metre getter, this one leaves Value untouched when m has no
                // value.
                Value = new Number(p.m.Value.Val / Length._au);
            }

            return base.GetNumber();
		}
	}


}

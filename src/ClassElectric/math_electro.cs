/*
 * Derives electrical quantities from whichever of them are already known. Electro registers one
 * NamedNumber solver per quantity in the inherited names list and caches each one in a field. It
 * then passes the arguments to Token.GetMfParms, and either writes the computed Result into the
 * token or stores this object on it. Each solver's GetNumber returns a value that is already valid
 * unchanged; otherwise it tries formulas over its siblings' stored Value fields in a fixed
 * priority order. ElectroLC registers further quantities, plus U and R solvers that try their own
 * formulas before the Electro ones.
 */
using System;
using System.Collections.Generic;

using EvbeTra;

namespace ClassElectric
{
	public class Electro : MathClass
	{
		public NamedNumber U = null;
		public NamedNumber I = null;
		public NamedNumber R = null;
		public NamedNumber P = null;
		public NamedNumber G = null;
		public NamedNumber Q = null;
		public NamedNumber t = null;

		/// <summary>
		/// Registration comes before the lookups, and both come before GetMfParms, which receives
		/// names by ref. Returns false only when GetMfParms reports failure.
		/// </summary>
		internal bool Execute(Token self, List<Number> args)
		{
			self.SetNil();

			AddName(new NamedNumberElectro_U(), "U");
			AddName(new NamedNumberElectro_I(), "I");
			AddName(new NamedNumberElectro_R(), "R");
			AddName(new NamedNumberElectro_P(), "P");
			AddName(new NamedNumberElectro_G(), "G");
			AddName(new NamedNumberElectro_Q(), "Q");
			AddName(new NamedNumberElectro_t(), "t");

			U = names.Find(x => x.name.Equals("U"));
			I = names.Find(x => x.name.Equals("I"));
			R = names.Find(x => x.name.Equals("R"));
			P = names.Find(x => x.name.Equals("P"));
			G = names.Find(x => x.name.Equals("G"));
			Q = names.Find(x => x.name.Equals("Q"));
			t = names.Find(x => x.name.Equals("t"));

			if (self.GetMfParms(args, ref names, ref ask))
			{
				// With a pending ask, Result() is copied into self, or self stays nil when
				// Result() yields null. Without one, self keeps this object in MathClassObj.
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
					self.MathClassObj = this;
				return true;
			}
			return false;
		}
	}

	public class NamedNumberElectro_U : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid) { return base.GetNumber(); }

			Electro circ = parent as Electro;
			if (circ.I.Value != null && circ.P.Value != null)
			{
				Value = new Number();
				Value.Slashf(circ.P.Value, circ.I.Value);
			}
			else
			if (circ.R.Value != null && circ.I.Value != null)
			{
				Value = new Number();
				Value.Mulf(circ.R.Value, circ.I.Value);
			}
			else
			if (circ.R.Value != null && circ.P.Value != null)
			{
				Value = new Number();
				Value.Mulf(circ.R.Value, circ.P.Value);
				Value.Sqrtf(Value);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberElectro_I : NamedNumber
	{
		public override Number GetNumber()
		{
			// P/U is tried first, then U/R; U = 12 with R = 4 gives I = 3.
			if (IsValid) { return base.GetNumber(); }

			Electro circ = parent as Electro;
			if (circ.U.Value != null && circ.P.Value != null)
			{
				Value = new Number();
				Value.Slashf(circ.P.Value, circ.U.Value);
			}
			else
			if (circ.U.Value != null && circ.R.Value != null)
			{
				Value = new Number();
				Value.Slashf(circ.U.Value, circ.R.Value);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberElectro_R : NamedNumber
	{
		public override Number GetNumber()
		{
			// U/I is tried first, else 1/G. In the second branch Value starts at 1 and is divided
			// in place by G, so G = 0.25 gives R = 4.
			if (IsValid) { return base.GetNumber(); }

			Electro circ = parent as Electro;
			if (circ.U.Value != null && circ.I.Value != null)
			{
				Value = new Number();
				Value.Slashf(circ.U.Value, circ.I.Value);
			}
			else
			if (circ.G.Value != null)
			{
				Value = new Number(1.0);
				Value.Slashf(Value, circ.G.Value);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberElectro_P : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid) { return base.GetNumber(); }

			Electro circ = parent as Electro;
			if (circ.I.Value != null && circ.U.Value != null)
			{
				Value = new Number();
				Value.Mulf(circ.U.Value, circ.I.Value);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberElectro_G : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid) { return base.GetNumber(); }

			Electro circ = parent as Electro;
			// Only 1/R is tried, so R = 4 gives G = 0.25.
			if (circ.R.Value != null)
			{
				Value = new Number(1.0);
				Value.Slashf(Value, circ.R.Value);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberElectro_Q : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid) { return base.GetNumber(); }

			Electro circ = parent as Electro;
			// I = 2 and t = 3 give Q = 6; the t solver below inverts this as Q/I.
			if (circ.I.Value != null && circ.t.Value != null)
			{
				Value = new Number();
				Value.Mulf(circ.I.Value, circ.t.Value);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberElectro_t : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid) { return base.GetNumber(); }

			Electro circ = parent as Electro;
			if (circ.I.Value != null && circ.Q.Value != null)
			{
				Value = new Number();
				Value.Slashf(circ.Q.Value, circ.I.Value);
			}
			return base.GetNumber();
		}
	}


	public class ElectroLC : Electro
	{
		public NamedNumber C = null;
		public NamedNumber W = null;
		public NamedNumber f = null;
		public NamedNumber omega = null;
		public NamedNumber omega_ = null;
		public NamedNumber Z = null;
		public NamedNumber Tau = null;
		public NamedNumber Tau_ = null;
		public NamedNumber Ut = null;
		public NamedNumber It = null;
		public NamedNumber lamda = null;
		public NamedNumber lamda_ = null;
		public NamedNumber phi = null;
		public NamedNumber phi_ = null;
		public NamedNumber L = null;

		/// <summary>
		/// Declared new, so it hides Electro.Execute and runs only when called through an
		/// ElectroLC-typed reference.
		/// </summary>
		internal new bool Execute(Token self, List<Number> args)
		{
			self.SetNil();

			AddName(new NamedNumberElectroLC_C(), "C");
			AddName(new NamedNumberElectroLC_W(), "W");
			AddName(new NamedNumberElectroLC_f(), "f");
			AddName(new NamedNumberElectroLC_Z(), "Z");
			AddName(new NamedNumberElectroLC_L(), "L");

			AddName(new NamedNumberElectroLC_Ut(), "Ut");
			AddName(new NamedNumberElectroLC_It(), "It");
			// Four quantities get two entries each, one under a symbol name and one under a
			// spelled-out name, each a separate instance of the same solver class.
			AddName(new NamedNumberElectroLC_Omega(), "ω");
			AddName(new NamedNumberElectroLC_Omega(), "omega");
			AddName(new NamedNumberElectroLC_Tau(), "Τ");
			AddName(new NamedNumberElectroLC_Tau(), "Tau");
			AddName(new NamedNumberElectroLC_lamda(), "λ");
			AddName(new NamedNumberElectroLC_lamda(), "lamda");
			AddName(new NamedNumberElectroLC_phi(), "φ");
			AddName(new NamedNumberElectroLC_phi(), "phi");

			AddName(new NamedNumberElectroLC_U(), "U");
			AddName(new NamedNumberElectroLC_R(), "R");
			AddName(new NamedNumberElectroLC_I(), "I");

			C = names.Find(x => x.name.Equals("C"));
			W = names.Find(x => x.name.Equals("W"));
			f = names.Find(x => x.name.Equals("f"));
			Z = names.Find(x => x.name.Equals("Z"));
			L = names.Find(x => x.name.Equals("L"));

			Ut = names.Find(x => x.name.Equals("Ut"));
			It = names.Find(x => x.name.Equals("It"));
			omega = names.Find(x => x.name.Equals("ω"));
			omega_ = names.Find(x => x.name.Equals("omega"));
			// The spelled-out entry gets its alias set to the symbol entry; if Find did not locate
			// the entry, this assignment would throw.
			omega_.alias = omega;
			Tau = names.Find(x => x.name.Equals("Τ"));
			Tau_ = names.Find(x => x.name.Equals("Tau"));
			Tau_.alias = Tau;
			lamda = names.Find(x => x.name.Equals("λ"));
			lamda_ = names.Find(x => x.name.Equals("lamda"));
			lamda_.alias = lamda;
			phi = names.Find(x => x.name.Equals("φ"));
			phi_ = names.Find(x => x.name.Equals("phi"));
			phi_.alias = phi;

			// base.Execute then runs the Electro registrations, lookups, GetMfParms and result
			// handling, and its return value is passed straight through.
			return base.Execute(self, args);
		}

	}

	public class NamedNumberElectroLC_U : NamedNumberElectro_U
	{
		public override Number GetNumber()
		{
			// Q/C is tried first, else sqrt(2W/C). Q = 6 with C = 2 gives 3, and W = 9 with C = 2
			// gives sqrt(18/2) = 3.
			if (IsValid) { return base.GetNumber(); }

			ElectroLC contour = parent as ElectroLC;
			if (contour.C.Value != null && contour.Q.Value != null)
			{
				Value = new Number();
				Value.Slashf(contour.Q.Value, contour.C.Value);
			}
			else
				if (contour.C.Value != null && contour.W.Value != null)
				{
					Value = new Number(2.0);
					Value.Mulf(contour.W.Value, Value);
					Value.Slashf(Value, contour.C.Value);
					Value.Sqrtf(Value);
				}
			// This branch is not chained with else, so it overwrites the capacitor formulas
			// whenever t, Ut and Tau are all known. It divides t by Tau, subtracts that from a
			// fresh Number and raises BigNumber.E to the result. It then subtracts that from 1 and
			// divides Ut by what remains.
			if (contour.t.Value != null && contour.Ut.Value != null && contour.Tau.Value != null)
			{
				Value = new Number();
				Value.Slashf(contour.t.Value, contour.Tau.Value);
				Value.Subf(new Number(), Value);
				Value.Powerf(BigNumber.E, Value);
				Value.Subf(new Number(1.0), Value);
				Value.Slashf(contour.Ut.Value, Value);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberElectroLC_R : NamedNumberElectro_R
	{
		public override Number GetNumber()
		{
			// Tau/C is tried first, so Tau = 0.5 and C = 0.001 give R = 500. The Electro_R
			// formulas U/I and 1/G follow in the base call.
			if (IsValid) { return base.GetNumber(); }

			ElectroLC contour = parent as ElectroLC;
			if (contour.Tau.Value != null && contour.C.Value != null)
			{
				Value = new Number();
				Value.Slashf(contour.Tau.Value, contour.C.Value);
			}
			return base.GetNumber();
		}
	}
}

/*
 * Solves the sides, heights, angles, area and perimeter of a triangle from whichever of them are
 * already known. Each class overrides GetNumber for one quantity of the parent Trigonometry
 * object. It reads the other quantities' stored Value fields, applies the formulas whose inputs
 * are present, stores the result in Value and returns base.GetNumber(). The side and angle solvers
 * use the law of sines, the 180-degree angle sum or an arcsine, chained with else so that earlier
 * formulas win. The height solvers run each applicable formula in turn so that the last one wins,
 * and the area solver alone skips the IsValid check.
 */
using EvbeTra;

namespace GeometricClasses
{
	/// <summary>
	/// Solves side b of the triangle from whichever known values come first in the chain below; an
	/// already valid value is returned unchanged.
	/// </summary>
	public class NamedNumberTrigonometry_b : NamedNumber
	{
		/// <summary>
		/// Order: a·sin β / sin α, then c·sin β / sin γ, then ha / sin γ, then hc / sin α, then P −
		/// c − a. With a = 3, sin α = 0.5 and sin β = 1 the first gives 3·1/0.5 = 6. With P = 12, c
		/// = 5 and a = 3 the last gives 4.
		/// </summary>
		public override Number GetNumber()
		{
			if (IsValid) { return base.GetNumber(); }

			// Inputs come from the siblings' Value fields rather than their GetNumber methods, so
			// a quantity not stored yet counts as unknown here.
			Trigonometry parentTrig = parent as Trigonometry;
			Number AValue = parentTrig.a.Value;
			Number CValue = parentTrig.c.Value;
			Number hAValue = parentTrig.ha.Value;
			Number hCValue = parentTrig.hc.Value;
			Number alphaValue = parentTrig.alpha.Value;
			Number betaValue = parentTrig.beta.Value;
			Number gammaValue = parentTrig.gamma.Value;
			Number PValue = parentTrig.P.Value;

			if (AValue != null && alphaValue != null && betaValue != null)
			{
				Number h1 = new Number();
				Number h2 = new Number();
				Number h3 = new Number();

				h1.Sin(alphaValue);
				h2.Sin(betaValue);

				h3.Mulf(AValue, h2);
				h3.Slashf(h3, h1);

				Value = new Number(h3);
			}
			else
				if (CValue != null && betaValue != null && gammaValue != null)
				{
					Number h1 = new Number();
					Number h2 = new Number();
					Number h3 = new Number();

					h1.Sin(betaValue);
					h2.Sin(gammaValue);

					h3.Mulf(CValue, h1);
					h3.Slashf(h3, h2);

					Value = new Number(h3);
				}
				else
					if (hAValue != null && gammaValue != null)
				{
					Number h1 = new Number();
					h1.Sin(gammaValue);

					// The height from A equals b·sin γ, so dividing ha by sin γ recovers b;
					// likewise hc = b·sin α in the next branch.
					h1.Slashf(hAValue, h1);
					Value = new Number(h1);
				}
				else
					if (hCValue != null && alphaValue != null)
				{
					Number h1 = new Number();
					h1.Sin(alphaValue);

					h1.Slashf(hCValue, h1);
					Value = new Number(h1);
				}
				else
					if (CValue != null && AValue != null && PValue != null)
				{
					Number h1 = new Number();

					h1.Subf(PValue, CValue);
					h1.Subf(h1, AValue);
					Value = new Number(h1);
				}

			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_c : NamedNumber
	{
		/// <summary>
		/// Mirrors the b solver: a·sin γ / sin α, then b·sin γ / sin β, then ha / sin β (since ha =
		/// c·sin β), then hb / sin α (since hb = c·sin α), then P − b − a.
		/// </summary>
		public override Number GetNumber()
		{
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;
			Number AValue = parentTrig.a.Value;
			Number BValue = parentTrig.b.Value;
			Number hAValue = parentTrig.ha.Value;
			Number hBValue = parentTrig.hb.Value;
			Number alphaValue = parentTrig.alpha.Value;
			Number betaValue = parentTrig.beta.Value;
			Number gammaValue = parentTrig.gamma.Value;
			Number PValue = parentTrig.P.Value;

			if (AValue != null && alphaValue != null && gammaValue != null)
			{
				Number h1 = new Number();
				Number h2 = new Number();
				Number h3 = new Number();

				h1.Sin(alphaValue);
				h2.Sin(gammaValue);

				h3.Mulf(AValue, h2);
				h3.Slashf(h3, h1);

				Value = new Number(h3);
			}
			else
				if (BValue != null && betaValue != null && gammaValue != null)
				{
					Number h1 = new Number();
					Number h2 = new Number();
					Number h3 = new Number();

					h1.Sin(betaValue);
					h2.Sin(gammaValue);

					h3.Mulf(BValue, h2);
					h3.Slashf(h3, h1);

					Value = new Number(h3);
				}
				else
					if (hAValue != null && betaValue != null)
				{
					Number h1 = new Number();
					h1.Sin(betaValue);

					h1.Slashf(hAValue, h1);
					Value = new Number(h1);
				}
				else
					if (hBValue != null && alphaValue != null)
				{
					Number h1 = new Number();
					h1.Sin(alphaValue);

					h1.Slashf(hBValue, h1);
					Value = new Number(h1);
				}
				else
					if (BValue != null && AValue != null && PValue != null)
				{
					Number h1 = new Number();

					h1.Subf(PValue, BValue);
					h1.Subf(h1, AValue);
					Value = new Number(h1);
				}

			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_alpha : NamedNumber
	{
		public override Number GetNumber()
		{
			// Order: 180° minus β and γ, then the arcsine of a·sin β / b, of a·sin γ / c, of hb /
			// c, and finally of hc / b.
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;

			Number betaValue = parentTrig.beta.Value;
			Number gammaValue = parentTrig.gamma.Value;
			Number AValue = parentTrig.a.Value;
			Number BValue = parentTrig.b.Value;
			Number CValue = parentTrig.c.Value;
			Number hBValue = parentTrig.hb.Value;
			Number hCValue = parentTrig.hc.Value;

			if (betaValue != null && gammaValue != null)
			{
				// Stored angles are converted with ActualToDegee before the 180 subtraction and
				// converted back with DegreeToActual afterwards. β = 60° and γ = 70° give α = 50°.
				Number beta_gr = Number.ActualToDegee(betaValue);
				Number gamma_gr = Number.ActualToDegee(gammaValue);

				Number alpha_gr = new Number(180.0);
				alpha_gr.Subf(alpha_gr, beta_gr);
				alpha_gr.Subf(alpha_gr, gamma_gr);

				Value = Number.DegreeToActual(alpha_gr);
			}
			else
				if (AValue != null && BValue != null && betaValue != null)
				{
					Number h = new Number();
					h.Sin(betaValue);

					h.Mulf(AValue, h);
					h.Slashf(h, BValue);

					// ASin is applied in place to the sine ratio, which must lie between -1 and 1
					// for a real arcsine.
					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (AValue != null && CValue != null && gammaValue != null)
				{
					Number h = new Number();
					h.Sin(gammaValue);

					h.Mulf(AValue, h);
					h.Slashf(h, CValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (hBValue != null && CValue != null)
				{
					// hb = c·sin α, so hb / c is sin α; hb = 3 and c = 6 give the arcsine of 0.5.
					Number h = new Number();
					h.Slashf(hBValue, CValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (hCValue != null && BValue != null)
				{
					Number h = new Number();
					h.Slashf(hCValue, BValue);

					h.ASin(h);
					Value = new Number(h);
				}
			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_beta : NamedNumber
	{
		public override Number GetNumber()
		{
			// Same scheme as alpha with the roles swapped: 180° minus α and γ, then the arcsine of
			// b·sin α / a, b·sin γ / c, ha / c and hc / a.
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;

			Number alphaValue = parentTrig.alpha.Value;
			Number gammaValue = parentTrig.gamma.Value;
			Number AValue = parentTrig.a.Value;
			Number BValue = parentTrig.b.Value;
			Number CValue = parentTrig.c.Value;
			Number hAValue = parentTrig.ha.Value;
			Number hCValue = parentTrig.hc.Value;

			if (alphaValue != null && gammaValue != null)
			{
				Number alpha_gr = Number.ActualToDegee(alphaValue);
				Number gamma_gr = Number.ActualToDegee(gammaValue);

				Number beta_gr = new Number(180.0);
				beta_gr.Subf(beta_gr, alpha_gr);
				beta_gr.Subf(beta_gr, gamma_gr);

				Value = Number.DegreeToActual(beta_gr);
			}
			else
				if (AValue != null && BValue != null && alphaValue != null)
				{
					Number h = new Number();
					h.Sin(alphaValue);

					h.Mulf(BValue, h);
					h.Slashf(h, AValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (BValue != null && CValue != null && gammaValue != null)
				{
					Number h = new Number();
					h.Sin(gammaValue);

					h.Mulf(BValue, h);
					h.Slashf(h, CValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (hAValue != null && CValue != null)
				{
					Number h = new Number();
					h.Slashf(hAValue, CValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (hCValue != null && AValue != null)
				{
					Number h = new Number();
					h.Slashf(hCValue, AValue);

					h.ASin(h);
					Value = new Number(h);
				}
			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_gamma : NamedNumber
	{
		public override Number GetNumber()
		{
			// Same scheme again: 180° minus α and β, then the arcsine of c·sin α / a, c·sin β / b,
			// ha / b and hb / a.
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;

			Number betaValue = parentTrig.beta.Value;
			Number alphaValue = parentTrig.alpha.Value;
			Number AValue = parentTrig.a.Value;
			Number BValue = parentTrig.b.Value;
			Number CValue = parentTrig.c.Value;
			Number hAValue = parentTrig.ha.Value;
			Number hBValue = parentTrig.hb.Value;

			if (betaValue != null && alphaValue != null)
			{
				Number alpha_gr = Number.ActualToDegee(alphaValue);
				Number beta_gr = Number.ActualToDegee(betaValue);

				Number gamma_gr = new Number(180.0);
				gamma_gr.Subf(gamma_gr, alpha_gr);
				gamma_gr.Subf(gamma_gr, beta_gr);

				Value = Number.DegreeToActual(gamma_gr);
			}
			else
				if (AValue != null && CValue != null && alphaValue != null)
				{
					Number h = new Number();
					h.Sin(alphaValue);

					h.Mulf(CValue, h);
					h.Slashf(h, AValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (BValue != null && CValue != null && betaValue != null)
				{
					Number h = new Number();
					h.Sin(betaValue);

					h.Mulf(CValue, h);
					h.Slashf(h, BValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (hAValue != null && BValue != null)
				{
					Number h = new Number();
					h.Slashf(hAValue, BValue);

					h.ASin(h);
					Value = new Number(h);
				}
				else
					if (hBValue != null && AValue != null)
				{
					Number h = new Number();
					h.Slashf(hBValue, AValue);

					h.ASin(h);
					Value = new Number(h);
				}
			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_ha : NamedNumber
	{
		public override Number GetNumber()
		{
			// The three ifs are independent, so each applicable one overwrites Value and the last
			// wins. 2A / a beats b·sin γ, which beats c·sin β. With area 12 and a = 6 the result
			// is 4, whatever the angles hold.
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;

			Number betaValue = parentTrig.beta.Value;
			Number gammaValue = parentTrig.gamma.Value;
			Number BValue = parentTrig.b.Value;
			Number CValue = parentTrig.c.Value;
			Number AValue = parentTrig.a.Value;
			// A is the area, distinct from side a; the A solver computes it as a side times its
			// height over 2.
			Number AreaValue = parentTrig.A.Value;

			if (CValue != null && betaValue != null)
			{
				Number h = new Number();
				h.Sin(betaValue);

				h.Mulf(CValue, h);

				Value = new Number(h);
			}

			if (BValue != null && gammaValue != null)
			{
				Number h = new Number();
				h.Sin(gammaValue);
				h.Mulf(h, BValue);

				Value = new Number(h);
			}

			if (AValue != null && AreaValue != null)
			{
				Number h = new Number(2.0);
				h.Mulf(AreaValue, h);
				h.Slashf(h, AValue);

				Value = new Number(h);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_hb : NamedNumber
	{
		public override Number GetNumber()
		{
			// Same override order as ha: a·sin γ, then c·sin α, then 2A / b last, which wins.
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;

			Number alphaValue = parentTrig.alpha.Value;
			Number gammaValue = parentTrig.gamma.Value;
			Number AValue = parentTrig.a.Value;
			Number CValue = parentTrig.c.Value;
			Number BValue = parentTrig.b.Value;
			Number AreaValue = parentTrig.A.Value;

			if (AValue != null && gammaValue != null)
			{
				Number h = new Number();
				h.Sin(gammaValue);

				h.Mulf(h, AValue);

				Value = new Number(h);
			}

			if (CValue != null && alphaValue != null)
			{
				Number h = new Number();
				h.Sin(alphaValue);
				h.Mulf(h, CValue);

				Value = new Number(h);
			}

			if (BValue != null && AreaValue != null)
			{
				Number h = new Number(2.0);
				h.Mulf(AreaValue, h);
				h.Slashf(h, BValue);

				Value = new Number(h);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_hc : NamedNumber
	{
		public override Number GetNumber()
		{
			// b·sin α, then a·sin β, then 2A / c, each overwriting the one before.
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;
			Number alphaValue = parentTrig.alpha.Value;
			Number betaValue = parentTrig.beta.Value;
			Number AValue = parentTrig.a.Value;
			Number BValue = parentTrig.b.Value;
			Number AreaValue = parentTrig.A.Value;
			Number CValue = parentTrig.c.Value;

			if (BValue != null && alphaValue != null)
			{
				Number h = new Number();
				h.Sin(alphaValue);

				h.Mulf(h, BValue);

				Value = new Number(h);
			}

			if (AValue != null && betaValue != null)
			{
				Number h = new Number();
				h.Sin(betaValue);
				h.Mulf(h, AValue);

				Value = new Number(h);
			}

			if (CValue != null && AreaValue != null)
			{
				Number h = new Number(2.0);
				h.Mulf(AreaValue, h);
				h.Slashf(h, CValue);

				Value = new Number(h);
			}
			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_A : NamedNumber
	{
		public override Number GetNumber()
		{
			// Without an IsValid check the area is recomputed on each call whenever a side and its
			// height are known. If no pair is known, the stored Value is returned.
			Trigonometry parentTrig = parent as Trigonometry;

			Number AValue = parentTrig.a.Value;
			Number hAValue = parentTrig.ha.Value;

			// Falls back pair by pair: (a, ha), then (b, hb), then (c, hc). A later pair replaces
			// the earlier one only when the earlier one is incomplete. a = 6 with ha = 4 gives
			// 6·4/2 = 12.
			if (AValue == null || hAValue == null)
			{
				AValue = parentTrig.b.Value;
				hAValue = parentTrig.hb.Value;
			}

			if (AValue == null || hAValue == null)
			{
				AValue = parentTrig.c.Value;
				hAValue = parentTrig.hc.Value;
			}

			if (AValue != null && hAValue != null)
			{
				Number h = new Number();
				Number h2 = new Number(2.0);
				h.Mulf(AValue, hAValue);
				h.Slashf(h, h2);

				Value = new Number(h);
			}

			return base.GetNumber();
		}
	}

	public class NamedNumberTrigonometry_P : NamedNumber
	{
		public override Number GetNumber()
		{
			// The perimeter is derived only when all three sides are known, for example 3 + 4 + 5
			// = 12.
			if (IsValid) { return base.GetNumber(); }

			Trigonometry parentTrig = parent as Trigonometry;
			Number alphaValue = parentTrig.alpha.Value;
			Number AValue = parentTrig.a.Value;
			Number BValue = parentTrig.b.Value;
			Number CValue = parentTrig.c.Value;

			if (AValue != null && BValue != null && CValue != null)
			{
				Number h = new Number();
				h.Addf(AValue, BValue);
				h.Addf(h, CValue);

				Value = new Number(h);
			}

			return base.GetNumber();
		}
	}
}

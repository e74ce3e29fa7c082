/*
 * Models a colour as four 8-bit channels r, g, b and a, which can be given separately or packed
 * into one integer v. Execute sets either v (one argument) or the channels (three or four
 * arguments). Each getter, when not already valid, derives its value from the other form, so r can
 * be read from a packed v and v can be read from channels. In the packed layout, alpha occupies
 * bits 24-31, red bits 16-23, green bits 8-15 and blue bits 0-7.
 */
using EvbeTra;
using System;
using System.Collections.Generic;


namespace ClassProperties
{
    public class Color : MathClass
    {
        internal bool Execute(Token self, List<Number> args)
        {
            self.SetNil();

            AddName(new NamedNumberColor_r(), "r");
            AddName(new NamedNumberColor_g(), "g");
			AddName(new NamedNumberColor_b(), "b");
			AddName(new NamedNumberColor_a(), "a");
			AddName(new NamedNumberColor_v(), "v");

            r = names.Find(x => x.name.Equals("r"));
			g = names.Find(x => x.name.Equals("g"));
			b = names.Find(x => x.name.Equals("b"));
			a = names.Find(x => x.name.Equals("a"));
			v = names.Find(x => x.name.Equals("v"));

            // MathClassObj is set before the argument count is checked, so the token holds this
            // object even when the count is rejected.
            self.MathClassObj = this;
			switch (args.Count)
			{
				case 1: 
                    // The packed value is stored unmasked; the channel getters extract each byte
                    // from it.
                    v.Value = new Number(args[0].Long);
                    return true;

				case 3:
				case 4:
					// Each channel keeps only its low 8 bits, so 300 becomes 300 & 0xFF = 44.
					r.Value = new Number(args[0].Long & 0xFF);
					g.Value = new Number(args[1].Long & 0xFF);
					b.Value = new Number(args[2].Long & 0xFF);
                    if (args.Count == 4)
                    {
                        a.Value = new Number(args[3].Long & 0xFF);
                    }
                    else
					{
						// Without a fourth argument, alpha defaults to 0xFF.
						a.Value = new Number(0xFF);
					}
                    return true;

				default:
					RealTools.ArgError("Ungültige Anzahl der Parameter", "Invalid number of arguments");
					return false;
			}
        }

		public override List<List<Number>> Draw2d()
		{
		    // Returns a single drawing entry: a Number read from the string "ellipse", followed by
		    // two zeros.
		    List<List<Number>> dd = new List<List<Number>>();
			List<Number> d = new List<Number>() { new Number(), new Number(0.0), new Number(0.0) };
			d[0].Read("ellipse");
			dd.Add(d);
			return dd;
		}

		public NamedNumber r = null;
		public NamedNumber g = null;
		public NamedNumber b = null;
		public NamedNumber a = null;
		public NamedNumber v = null;
    }

    public class NamedNumberColor_a : NamedNumber
    {
		public override Number GetNumber()
		{
            if (IsValid)
            {
				return base.GetNumber();
			}

			Number v = (parent as Color).v.Value;
            if (v != null)
			{
                // Example: v = 0x80FF4020 gives a = (v >> 24) & 0xFF = 0x80. The r, g and b
                // getters take 0xFF, 0x40 and 0x20 in the same way with shifts of 16, 8 and 0.
                Value = new Number(((v.Long >> 24) & 0xFF));
			}
			
			return base.GetNumber();
		}
	}


	public class NamedNumberColor_r : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid)
			{
				return base.GetNumber();
			}


			Number v = (parent as Color).v.Value;
			if (v != null)
			{
				Value = new Number(((v.Long >> 16) & 0xFF));
			}

            return base.GetNumber();
		}
	}


	public class NamedNumberColor_g : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid)
			{
				return base.GetNumber();
			}

			Number v = (parent as Color).v.Value;
			if (v != null)
			{
				Value = new Number(((v.Long >> 8) & 0xFF));
			}

            return base.GetNumber();
		}
	}

	public class NamedNumberColor_b : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid)
			{
				return base.GetNumber();
			}

			Number v = (parent as Color).v.Value;
			if (v != null)
			{
				Value = new Number(((v.Long >> 0) & 0xFF));
			}

            return base.GetNumber();
		}
	}

	public class NamedNumberColor_v : NamedNumber
	{
		public override Number GetNumber()
		{
			if (IsValid)
			{
				return base.GetNumber();
			}

			Number r  = (parent as Color).r.Value;
			Number g  = (parent as Color).g.Value;
			Number b  = (parent as Color).b.Value;
			Number a  = (parent as Color).a.Value;
			// Packing needs r, g and b. A missing alpha is filled with 0xFF and also written back
			// to the a property.
			if (r != null && g != null && b != null)
			{
				if (a == null)
				{
					a = (parent as Color).a.Value = new Number(0xFF);
				}

				// Channels are added without masking, so each must already be in 0-255 to stay in
				// its own byte. Example: r = 0x12, g = 0x34, b = 0x56 with alpha 0xFF packs to
				// 0xFF123456.
				Value = new Number((b.Long + (g.Long << 8) + (r.Long << 16) + (a.Long << 24)));
			}
			
			return base.GetNumber();
		}
    }


}

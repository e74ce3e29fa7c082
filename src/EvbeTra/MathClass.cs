using System.Collections.Generic;

namespace EvbeTra
{
    /// <summary>
    /// A calculation such as Square or Electro: a set of NamedNumbers, each of which works itself
    /// out from the others, and the one that was asked for.
    /// </summary>
    public class MathClass
    {
        public List<NamedNumber> names = new List<NamedNumber>();
        public NamedNumber ask = null;

        /// <summary>
        /// Names nn and adds it, unless the name is already there: the first registration wins, so
        /// a subclass registers its own versions before it calls the base Execute.
        /// </summary>
        protected void AddName(NamedNumber nn, string name)
        {
            if (names.Exists(x => x.name.Equals(name)))
                return;
            nn.name = name;
            nn.parent = this;
            names.Add(nn);
        }

        /// <summary>
        /// The asked quantity's value, null when it cannot be worked out.
        /// </summary>
        public Number Result()
        {
            return ask == null ? null : ask.Value;
        }

        /// <summary>
        /// r takes the asked value, or becomes nil when there is none; with nothing asked, r holds
        /// this object.
        /// </summary>
        protected void ReadResult(NamedNumber ask, ref Number r)
        {
            if (ask == null)
                r.MathClassObj = this;
            else if (ask.Value != null)
                r.Read(ask.Value);
            else
                r.SetNil();
        }

        public virtual List<List<Number>> Draw2d()
        {
            return new List<List<Number>>();
        }

        public virtual List<List<Number>> Draw3d()
        {
            return new List<List<Number>>();
        }
    }
}

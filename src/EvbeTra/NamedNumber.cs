namespace EvbeTra
{
    /// <summary>
    /// One quantity of a MathClass, such as a, A or Ueff. A subclass overrides GetNumber to work
    /// the value out from its siblings, which it reads through parent, when no value is held.
    /// </summary>
    public class NamedNumber
    {
        public string name = null;
        public MathClass parent = null;
        public NamedNumber alias = null;
        public bool IsReadOnly = false;
        public int argNum = 0;
        public bool askThis = false;

        private Number value = null;
        // True while this quantity's rule runs.
        private bool busy = false;
        // The quantity whose rule runs right now.
        [System.ThreadStatic]
        private static NamedNumber working;

        /// <summary>
        /// The held value, or the one that GetNumber works out. While a rule runs, its own reads
        /// of Value get the Number that it is building, and a read from another quantity's rule
        /// further down the chain gets null, so a cycle of rules ends and a half-built value never
        /// leaks.
        /// </summary>
        public Number Value
        {
            get
            {
                if (busy)
                    return working == this ? value : null;
                NamedNumber outer = working;
                busy = true;
                working = this;
                try
                {
                    return GetNumber();
                }
                finally
                {
                    busy = false;
                    working = outer;
                }
            }
            set { this.value = value; }
        }

        public bool IsValid
        {
            get { return value != null; }
        }

        public virtual Number GetNumber()
        {
            return value;
        }
    }
}

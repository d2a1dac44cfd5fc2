namespace GARROLIA_Term
{
    /// <summary>A label and its value, one line of a plain list (pageErrorWarnStatistics' errors and warnings).</summary>
    public class PropValue
    {
        public PropValue(string Prop, string Value)
        {
            this.Prop = Prop;
            this.Value = Value;
        }

        public string Prop { get; }
        public string Value { get; }

        /// <summary>What a ListBox without an item template shows.</summary>
        public override string ToString()
        {
            return Prop + Value;
        }
    }
}

namespace EVLELOR
{
    /// <summary>
    /// One property of an object overview: the name shown, its value, the value it has by default
    /// and whether the value is hidden (a password) in the admin-operation log.
    /// </summary>
    public partial class GARROLIA_Prop_Desc
    {
        public string DispName;
        public string Value;
        public string DefValue;
        public bool HideValue;

        public GARROLIA_Prop_Desc(string DispName, string Value, string DefValue, bool HideValue = false)
        {
            this.DispName = DispName;
            this.Value = Value;
            this.DefValue = DefValue;
            this.HideValue = HideValue;
        }
    }
}

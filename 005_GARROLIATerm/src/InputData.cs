using LanlezaUtils;


namespace GARROLIA_Term
{
    /// <summary>
    /// One element of user input
    /// </summary>
    public struct InputData
    {
        /// <summary>
        /// The message for user
        /// </summary>
        public string Message;

        /// <summary>
        /// The default input value
        /// </summary>
        public string DefValue;

        /// <summary>
        /// User's input value
        /// </summary>
        public string Value;

        /// <summary>
        /// Not used yet
        /// </summary>
        public string MinValue;

        /// <summary>
        /// Not used yet
        /// </summary>
        public string MaxValue;

        /// <summary>
        /// The datatype of value
        /// </summary>
        public InputDataType DataType;

        /// <summary>
        /// Value must math with this Regular Expression
        /// </summary>
        public string RegExpress;

        /// <summary>
        /// Vaue may be Null (empty) or not
        /// </summary>
        public bool IsNotNull;

        /// <summary>
        /// Default value will be visible 
        /// </summary>
        public bool ShowDefValue;

        /// <summary>
        /// Input without a regular expression, which may be left empty.
        /// </summary>
        public InputData(string Message, string DefValue, string Value, string MinValue, string MaxValue,
                    InputDataType DataType)
            : this(Message, DefValue, Value, MinValue, MaxValue, DataType, "", false)
        {
        }

        public InputData(string Message, string DefValue, string Value, string MinValue, string MaxValue,
                    InputDataType DataType, string RegExpress, bool IsNotNull)
        {
             this.Message = Message;
             this.DefValue = DefValue;
             this.Value = Value;
             this.MinValue = MinValue;
             this.MaxValue = MaxValue;
             this.DataType = DataType;
             this.RegExpress = RegExpress;
             this.IsNotNull = IsNotNull;

             this.ShowDefValue = true;
        }

        public InputData(string Message, string DefValue, string Value, string MinValue, string MaxValue,
                    InputDataType DataType, string RegExpress, bool IsNotNull, bool ShowDefValue)
        {
             this.Message = Message; 
             this.DefValue = DefValue;  
             this.Value = Value;  
             this.MinValue = MinValue;
             this.MaxValue = MaxValue; 
             this.DataType = DataType;
             this.RegExpress = RegExpress;
             this.IsNotNull = IsNotNull;

             this.ShowDefValue = ShowDefValue;
        }

        public override string ToString()
        {
            string res = "";

            res = res + "Message: " + this.Message + " ; Value:" + Value;
            if (DefValue != "") res = res + " ; DefValue: " + DefValue;
            if (MinValue != "") res = res + " ; MinValue: " + MinValue;
            if (MaxValue != "") res = res + " ; MaxValue: " + MaxValue;
            res = res + " ; Datatype: " + DataType.ToString(); 
            if (RegExpress != "") res = res + " ; RegExpress: " + RegExpress;
            res = res + " ; IsNotNull: " + IsNotNull.ToString();

            return res;
        }
    }
}

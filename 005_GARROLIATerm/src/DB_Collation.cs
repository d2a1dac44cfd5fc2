/*
 * Holds a Name and Value string pair, set through the properties or together by the two-argument
 * constructor.
 */
using EVLELOR;

namespace GARROLIA_Term
{
    public class DB_Collation
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public DB_Collation() { }
        public DB_Collation(string Name, string Value)
        {
            this.Name = Name;
            this.Value = Value;
        }
    }
}

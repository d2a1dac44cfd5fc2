using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// A card reader type the cabinet service drives (the reader number of a card read). The list holds the types
    /// the cabinet service (002, CardReaderTools) names; a number not in it is shown by the terminal as "Type: N".
    /// The code lists below are the values of the service's XML settings (XMLConfig COMPortCardReader*) as
    /// CardReaderTools reads them, with the names the terminal's setup pages show.
    /// </summary>
    public class GARROLIA_CardReader : ISelectable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool selected;

        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
                }
            }
        }

        public GARROLIA_CardReader(int ID, string Name, string Description)
        {
            this.ID = ID;
            this.Name = Name;
            this.Description = Description;
        }

        public static List<GARROLIA_CardReader> GetCardreaders()
        {
            return new List<GARROLIA_CardReader>
            {
                new GARROLIA_CardReader(14, "TWN4", "TWN4 / TWN4-BLE (115200 baud)"),
                new GARROLIA_CardReader(18, "Criterion", "Criterion (38400 baud)"),
                new GARROLIA_CardReader(20, "KYT", "KYT (19200 baud)"),
                new GARROLIA_CardReader(99, "BT", "Bluetooth serial device"),
            };
        }

        /// <summary>The speeds a serial reader may be set to (COMPortCardReaderSpeed, 4800..230400).</summary>
        public static List<string> GetBaudratesList()
        {
            return new List<string> { "4800", "9600", "19200", "38400", "57600", "115200", "230400" };
        }

        /// <summary>COMPortCardReaderTerm: the character(s) ending a card code; 0 = none (the code length ends it).</summary>
        public static Dictionary<int, string> GetCardCodeTermCharTypesList()
        {
            return new Dictionary<int, string> { { 0, "None" }, { 1, "CR" }, { 2, "LF" }, { 3, "CR LF" } };
        }

        /// <summary>COMPortCardReaderOrder: 0 the code as read, 1 its byte (hex digit pair) order reversed.</summary>
        public static Dictionary<int, string> GetByteOrderTypesList()
        {
            return new Dictionary<int, string> { { 0, "MSB first" }, { 1, "LSB first" } };
        }

        /// <summary>
        /// COMPortCardReaderConv (the form the code is read in) and COMPortCardReaderConvTo (the form it is stored in):
        /// 0 passed on as read, 1 decimal, 2 hexadecimal, 3 hexadecimal padded to whole bytes (ConvTo only).
        /// </summary>
        public static Dictionary<int, string> GetCardCodeConvertTypesList()
        {
            return new Dictionary<int, string> { { 0, "None" }, { 1, "DEC" }, { 2, "HEX" }, { 3, "HEX (even length)" } };
        }

        public static string GetCardCodeTermCharName(int Type) { return FindName(GetCardCodeTermCharTypesList(), Type); }
        public static int GetCardCodeTermCharType(string Name) { return FindValue(GetCardCodeTermCharTypesList(), Name); }
        public static string GetByteOrderTypeName(int Type) { return FindName(GetByteOrderTypesList(), Type); }
        public static int GetByteOrderType(string Name) { return FindValue(GetByteOrderTypesList(), Name); }
        public static string GetCardCodeConvertName(int Type) { return FindName(GetCardCodeConvertTypesList(), Type); }
        public static int GetCardCodeConvertType(string Name) { return FindValue(GetCardCodeConvertTypesList(), Name); }

        /// <summary>The name of the value in the list; "" when the list lacks it.</summary>
        private static string FindName(Dictionary<int, string> List, int Type)
        {
            string name;
            return List.TryGetValue(Type, out name) ? name : "";
        }

        /// <summary>The value of the name in the list; 0 when the list lacks it.</summary>
        private static int FindValue(Dictionary<int, string> List, string Name)
        {
            return List.Where(t => t.Value == Name).Select(t => t.Key).FirstOrDefault();
        }
    }
}

using System.Collections.Generic;

namespace EVLELOR
{
    /// <summary>
    /// A card reader type the cabinet service drives (the reader number of a card read). The list holds the types
    /// the cabinet service (002, CardReaderTools) names; a number not in it is shown by the terminal as "Type: N".
    /// </summary>
    public class GARROLIA_CardReader
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }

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
    }
}

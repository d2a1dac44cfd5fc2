namespace GARROLIA_Term
{
    /// <summary>Devices of the terminal as the system setup page names them.</summary>
    public static class TermDevice
    {
        /// <summary>Card reader types (XMLConfig.COMPortCardReaderType): Manual is the serial reader the cabinet service
        /// reads with the manual settings (length, term char, byte order, conversion; type 99 in CardReaderTools).</summary>
        public enum CardReaderType { Manual = 99 }
    }
}

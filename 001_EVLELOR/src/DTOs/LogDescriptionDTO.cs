namespace EVLELOR.DTOs
{
    /// <summary>
    /// A key event the user may describe (the terminal's "special log" of a picked-up or returned key): the
    /// resource, the position and the people of the event, the text the user gives and the event's type
    /// (GARROLIA_LOG_Type.KEYEVNT_0 pickup, KEYEVNT_1 return). Filled from a LOG_BIN row or a GARROLIA_Resource.
    /// </summary>
    public class LogDescriptionDTO
    {
        public int? R_GID { get; set; }
        public int? RID { get; set; }
        public string R_NAME { get; set; }
        public int VBA { get; set; }
        public int CHN { get; set; }
        public int? O_GID { get; set; }
        public int? OID { get; set; }
        public int? C_GID { get; set; }
        public int? CID { get; set; }
        public string Description { get; set; }
        public GARROLIA_LOG_Type LogType { get; set; }
    }
}

namespace EVLELOR
{
    /// <summary>Points at one owner (GID_OID, OID) with the DEL_STAT of the link.</summary>
    public partial class GARROLIA_User_Marker
    {
        public int GID_OID;
        public int OID;
        public string DelStat = "A";
    }
}

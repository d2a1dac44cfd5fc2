namespace EVLELOR
{
    /// <summary>A group (GID, RGID) an access code belongs to ("A") or is taken out of ("T"); Changed until saved.</summary>
    public class GARROLIA_ResourceGroup_Marker
    {
        public int GID;
        public int RGID;
        public string DEL_STAT = "A";
        public bool Changed;
    }
}

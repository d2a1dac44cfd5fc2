/*
 * Plain data holder for three integers, GID, VBA and CHN, filled all at once by the constructor or
 * individually.
 */
namespace EVLELOR
{
    public class GARROLIA_Device
    {
        public int GID { get; set; }
        public int VBA { get; set; }
        public int CHN { get; set; }

        public GARROLIA_Device()
        {
            
        }

        public GARROLIA_Device(int GID, int VBA, int CHN)
        {
            this.GID = GID;
            this.VBA = VBA;
            this.CHN = CHN;
        }
    }
}

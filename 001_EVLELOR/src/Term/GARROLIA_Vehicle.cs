using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>A vehicle of the fleet (a VEHICLE row), in the form of GARROLIA_Vehicle_Log.</summary>
    public partial class GARROLIA_Vehicle
    {
        public P_TBL_VEHICLE_GETResult Row;

        public GARROLIA_Vehicle(P_TBL_VEHICLE_GETResult Row)
        {
            this.Row = Row;
        }

        /// <summary>The vehicle GID/VID; null if there is none.</summary>
        public static GARROLIA_Vehicle Get(int GID, int VID)
        {
            P_TBL_VEHICLE_GETResult row = DAL.P_TBL_VEHICLE_GET(GID, VID);
            return row == null ? null : new GARROLIA_Vehicle(row);
        }
    }
}

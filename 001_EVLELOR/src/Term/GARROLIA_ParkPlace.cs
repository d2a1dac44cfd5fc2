using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>A parking place of the fleet (a PARK_PLACE row), in the form of GARROLIA_Vehicle_Log.</summary>
    public partial class GARROLIA_ParkPlace
    {
        public P_TBL_PARK_PLACE_GETResult Row;

        public GARROLIA_ParkPlace(P_TBL_PARK_PLACE_GETResult Row)
        {
            this.Row = Row;
        }

        /// <summary>The parking place GID/PID; null if there is none.</summary>
        public static GARROLIA_ParkPlace Get(int GID, int PID)
        {
            P_TBL_PARK_PLACE_GETResult row = DAL.P_TBL_PARK_PLACE_GET(GID, PID);
            return row == null ? null : new GARROLIA_ParkPlace(row);
        }
    }
}

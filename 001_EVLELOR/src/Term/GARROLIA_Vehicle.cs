using System.Linq;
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

        /// <summary>The vehicle whose key is the resource GID/RID; null if there is none.</summary>
        public static GARROLIA_Vehicle GetByKey(int GID, int RID)
        {
            var v = DAL.P_TBL_VEHICLE_GETALL_PARAMS(null, null, GID, RID, null, null, null, null, null, null, null, null, null, null, null, null, null, "A").FirstOrDefault();
            return v == null ? null : Get(v.GID, v.VID);
        }
    }
}

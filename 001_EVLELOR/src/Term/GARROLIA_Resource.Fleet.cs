namespace EVLELOR
{
    public partial class GARROLIA_Resource
    {
        /// <summary>The active vehicle the resource is the key of (P_WEB_RESOURCES_GETALL's VEHICLE_* columns); 0 / "" for none.</summary>
        public int? VEHICLE_GID;
        public int? VEHICLE_VID;
        public string VEHICLE_NAME = "";

        private bool? assignedToVehicle;

        /// <summary>
        /// The resource GID/RID as the database has it (any DEL_STAT); a new resource of the GID when RID is not
        /// above 0 or no such row exists (Save then adds it).
        /// </summary>
        public GARROLIA_Resource(int GID, int RID)
            : this(RID > 0 ? (object)DAL.P_TBL_RESOURCE_GET(GID, RID) ?? new object() : new object())
        {
            this.GID = GID;
            if (this.RID <= 0) this.RID = RID;
        }

        /// <summary>The resource is the key of a vehicle; a list may clear it for the vehicle being edited.</summary>
        public bool AssignedToVehicle
        {
            get { return assignedToVehicle ?? (VEHICLE_VID ?? 0) > 0; }
            set { assignedToVehicle = value; }
        }
    }
}

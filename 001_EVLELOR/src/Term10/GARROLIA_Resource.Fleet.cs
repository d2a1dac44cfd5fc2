namespace EVLELOR
{
    public partial class GARROLIA_Resource
    {
        /// <summary>The active vehicle the resource is the key of (P_WEB_RESOURCES_GETALL's VEHICLE_* columns); 0 / "" for none.</summary>
        public int? VEHICLE_GID;
        public int? VEHICLE_VID;
        public string VEHICLE_NAME = "";

        private bool? assignedToVehicle;

        /// <summary>The resource is the key of a vehicle; a list may clear it for the vehicle being edited.</summary>
        public bool AssignedToVehicle
        {
            get { return assignedToVehicle ?? (VEHICLE_VID ?? 0) > 0; }
            set { assignedToVehicle = value; }
        }
    }
}

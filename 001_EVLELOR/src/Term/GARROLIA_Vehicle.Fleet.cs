using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// A vehicle as the terminal's fleet pages show it: listed a page at a time (P_WEB_VEHICLE_GETALL), edited with
    /// its key (RES_GID/RES_ID) and parking place, saved and deleted.
    /// </summary>
    public partial class GARROLIA_Vehicle : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool selected;

        /// <summary>The broken rules of the last IsValid, in the language it was given.</summary>
        public List<string> ValidErrors = new List<string>();

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
                }
            }
        }

        public int GID { get { return Row.GID; } set { Row.GID = value; } }
        public int VID { get { return Row.VID; } set { Row.VID = value; } }
        public int RES_GID { get { return Row.RES_GID ?? 0; } set { Row.RES_GID = value; } }
        public int RES_ID { get { return Row.RES_ID ?? 0; } set { Row.RES_ID = value; } }
        public GARROLIA_Vehicle_Type TYPE { get { return (GARROLIA_Vehicle_Type)Row.TYPE; } set { Row.TYPE = (int)value; } }
        public string NAME { get { return Row.NAME; } set { Row.NAME = value; } }
        public string PLATE_NUMBER { get { return Row.PLATE_NUMBER ?? ""; } set { Row.PLATE_NUMBER = value; } }
        public string BRAND { get { return Row.BRAND ?? ""; } set { Row.BRAND = value; } }
        public string MODEL { get { return Row.MODEL ?? ""; } set { Row.MODEL = value; } }
        public string DESCRIPTION { get { return Row.DESCRIPTION ?? ""; } set { Row.DESCRIPTION = value; } }
        public int ODO { get { return Row.ODO ?? 0; } set { Row.ODO = value; } }
        public GARROLIA_Fuel_Type FUEL_TYPE { get { return (GARROLIA_Fuel_Type)(Row.FUEL_TYPE ?? 0); } set { Row.FUEL_TYPE = (int)value; } }
        public int FUEL { get { return Row.FUEL ?? 0; } set { Row.FUEL = value; } }
        public int PPLACE_GID { get { return Row.PPLACE_GID ?? 0; } set { Row.PPLACE_GID = value; } }
        public int PPLACE_PID { get { return Row.PPLACE_PID ?? 0; } set { Row.PPLACE_PID = value; } }
        public string PPLACE_NAME { get { return Row.PPLACE_NAME ?? ""; } set { Row.PPLACE_NAME = value; } }
        public DateTime? LAST_USE_DATE { get { return Row.LAST_USE_DATE; } set { Row.LAST_USE_DATE = value; } }
        public int SERV_INT_DAYS { get { return Row.SERV_INT_DAYS ?? 0; } set { Row.SERV_INT_DAYS = value; } }
        public int SERV_INT_DIST { get { return Row.SERV_INT_DIST ?? 0; } set { Row.SERV_INT_DIST = value; } }
        public DateTime? LAST_SERV_DATE { get { return Row.LAST_SERV_DATE; } set { Row.LAST_SERV_DATE = value; } }
        public int LAST_SERV_DIST { get { return Row.LAST_SERV_DIST ?? 0; } set { Row.LAST_SERV_DIST = value; } }
        public DateTime? MOT_EXP_DATE { get { return Row.MOT_EXP_DATE; } set { Row.MOT_EXP_DATE = value; } }
        public bool DAMAGE { get { return (Row.DAMAGE ?? 0) != 0; } set { Row.DAMAGE = value ? 1 : 0; } }
        public bool CLEAN_REQ { get { return (Row.CLEAN_REQ ?? 0) != 0; } set { Row.CLEAN_REQ = value ? 1 : 0; } }
        public string DEL_STAT { get { return Row.DEL_STAT; } set { Row.DEL_STAT = value; } }

        /// <summary>A key is assigned to the vehicle.</summary>
        public bool HasAssignedKey
        {
            get { return RES_ID > 0; }
        }

        /// <summary>A new vehicle (GID of the system, VID given by the database on save).</summary>
        public static GARROLIA_Vehicle CreateNew()
        {
            return new GARROLIA_Vehicle(new P_TBL_VEHICLE_GETResult { GID = DAL.SYSGID, VID = 0, NAME = "", MASK = "", DEL_STAT = "A", PPLACE_NAME = "" });
        }

        /// <summary>One page of active vehicles, searched in name, plate number, brand, model, description and park place.</summary>
        public static GARROLIA_VehicleList GetList(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            GARROLIA_VehicleList list = new GARROLIA_VehicleList();
            var q = DAL.P_WEB_VEHICLE_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, "A", null, null, null, null);
            if (q.Count > 0)
            {
                list.TotalRowCnt = q[0].TOTALROWCNT ?? q.Count;
                list.Vehicles.AddRange(q.Select(r => new GARROLIA_Vehicle(RowCopy.To<P_TBL_VEHICLE_GETResult>(r))));
            }
            return list;
        }

        public void SetParkPlace(int PPLACE_GID, int PPLACE_PID, string PPLACE_NAME)
        {
            this.PPLACE_GID = PPLACE_GID;
            this.PPLACE_PID = PPLACE_PID;
            this.PPLACE_NAME = PPLACE_NAME;
        }

        /// <summary>The active key assigned to the vehicle; null if there is none.</summary>
        public GARROLIA_Resource GetAssignedKey()
        {
            return HasAssignedKey ? GARROLIA_Resource.Get(RES_GID, RES_ID) : null;
        }

        /// <summary>Assigns the key (null: no key) to the vehicle; written on Save.</summary>
        public void SetAssignedKey(GARROLIA_Resource Key)
        {
            RES_GID = Key == null ? 0 : Key.GID;
            RES_ID = Key == null ? 0 : Key.RID;
        }

        /// <summary>Whether the vehicle can be saved: a name, and a key that no other active vehicle has.</summary>
        public bool IsValid(string Lang)
        {
            ValidErrors.Clear();
            if (String.IsNullOrWhiteSpace(NAME))
            {
                ValidErrors.Add(STRES.Get(Resid.Empty, Lang) + ": " + STRES.Get(Resid.Name, Lang));
            }
            if (HasAssignedKey && DAL.P_TBL_VEHICLE_GETALL_PARAMS(null, null, RES_GID, RES_ID, null, null, null, null, null, null, null, null, null, null, null, null, null, "A")
                                      .Any(v => v.GID != GID || v.VID != VID))
            {
                ValidErrors.Add(STRES.Get(Resid.ThisKeyAssAnoVeh, Lang));
            }
            return ValidErrors.Count == 0;
        }

        /// <summary>Writes the vehicle (a new one gets its VID) and logs the change in the admin-operation log.</summary>
        public void Save(GARROLIA_User user)
        {
            GARROLIA_Vehicle old = VID > 0 ? Get(GID, VID) : null;
            VID = DAL.P_TBL_VEHICLE_ADDMOD(GID, VID, RES_GID, RES_ID, (int)TYPE, NAME, PLATE_NUMBER, BRAND, MODEL, DESCRIPTION, ODO, (int)FUEL_TYPE, FUEL,
                PPLACE_GID, PPLACE_PID, LAST_USE_DATE, SERV_INT_DAYS, SERV_INT_DIST, LAST_SERV_DATE, LAST_SERV_DIST, MOT_EXP_DATE, DAMAGE ? 1 : 0, CLEAN_REQ ? 1 : 0,
                Row.MASK ?? "", user.GID, user.OID, DEL_STAT);
            if (GS.AdminOperLog) GARROLIA_AOL.Add(GetOverview(old), GetOverview(this), user);
        }

        /// <summary>Marks the vehicle deleted (DEL_STAT 'T').</summary>
        public void Delete(GARROLIA_User user)
        {
            DEL_STAT = "T";
            DAL.P_TBL_VEHICLE_ADDMOD(GID, VID, RES_GID, RES_ID, (int)TYPE, NAME, PLATE_NUMBER, BRAND, MODEL, DESCRIPTION, ODO, (int)FUEL_TYPE, FUEL,
                PPLACE_GID, PPLACE_PID, LAST_USE_DATE, SERV_INT_DAYS, SERV_INT_DIST, LAST_SERV_DATE, LAST_SERV_DIST, MOT_EXP_DATE, DAMAGE ? 1 : 0, CLEAN_REQ ? 1 : 0,
                Row.MASK ?? "", user.GID, user.OID, "T");
            if (GS.AdminOperLog) GARROLIA_AOL.Add(GetOverview(this), AOL_Operation_Type.Delete, user);
        }

        /// <summary>Name, plate number, park place, kilometres, fuel and state of the vehicle; one line each.</summary>
        public string GetStatusInfo(string Lang)
        {
            string LBR = Environment.NewLine;
            string s = NAME;
            if (PLATE_NUMBER != "") s += LBR + STRES.Get(Resid.PlateNumber, Lang) + ": " + PLATE_NUMBER;
            s += LBR + STRES.Get(Resid.Typ, Lang) + ": " + GARROLIA_VehicleType.GetName(TYPE, Lang);
            if (PPLACE_NAME != "") s += LBR + STRES.Get(Resid.ParkPlace, Lang) + ": " + PPLACE_NAME;
            s += LBR + STRES.Get(Resid.ODO, Lang) + ": " + ODO.ToString();
            s += LBR + STRES.Get(Resid.Fuel, Lang) + ": " + FUEL.ToString() + " %";
            if (DAMAGE) s += LBR + STRES.Get(Resid.Damage, Lang);
            if (CLEAN_REQ) s += LBR + STRES.Get(Resid.CleanReq, Lang);
            return s;
        }

        public static GARROLIA_Obj_Overview GetOverview(GARROLIA_Vehicle Vehicle)
        {
            GARROLIA_Obj_Overview oview = new GARROLIA_Obj_Overview();
            oview.ObjType = GARROLIA_Object_Type.Vehicle;
            if (Vehicle != null)
            {
                oview.GID = Vehicle.GID;
                oview.ID = Vehicle.VID;
                oview.NAME = Vehicle.NAME;
                oview.DEL_STAT = Vehicle.DEL_STAT;
                oview.Props.Add(new GARROLIA_Prop_Desc("Plate number", Vehicle.PLATE_NUMBER, ""));
                oview.Props.Add(new GARROLIA_Prop_Desc("Key", Vehicle.HasAssignedKey ? GARROLIA_Resource.GetName(Vehicle.RES_GID, Vehicle.RES_ID) : "", ""));
                oview.Props.Add(new GARROLIA_Prop_Desc("Park place", Vehicle.PPLACE_NAME, ""));
            }
            return oview;
        }
    }

    public class GARROLIA_VehicleList
    {
        public int TotalRowCnt { get; set; }
        public List<GARROLIA_Vehicle> Vehicles { get; set; } = new List<GARROLIA_Vehicle>();
    }

    /// <summary>A vehicle type (GARROLIA_Vehicle_Type) as an item of the terminal's selection list, named in the given language.</summary>
    public class GARROLIA_VehicleType : ISelectable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool selected;

        public int ID { get; set; }
        public string Name { get; set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
                }
            }
        }

        public static string GetName(GARROLIA_Vehicle_Type Type, string Lang)
        {
            return Type == GARROLIA_Vehicle_Type.Unknown ? STRES.Get(Resid.Unknown, Lang) : STRES.Get("VType_" + Type.ToString(), Lang);
        }

        /// <summary>Every vehicle type, the one given Selected.</summary>
        public static List<GARROLIA_VehicleType> GetList(string Lang, GARROLIA_Vehicle_Type SelectedType)
        {
            return Enum.GetValues(typeof(GARROLIA_Vehicle_Type)).Cast<GARROLIA_Vehicle_Type>()
                .Select(t => new GARROLIA_VehicleType { ID = (int)t, Name = GetName(t, Lang), Selected = t == SelectedType }).ToList();
        }
    }

    /// <summary>A fuel type (GARROLIA_Fuel_Type) as an item of the terminal's selection list, named in the given language.</summary>
    public class GARROLIA_FuelType : ISelectable
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool selected;

        public int ID { get; set; }
        public string Name { get; set; }

        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected != value)
                {
                    selected = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
                }
            }
        }

        public static string GetName(GARROLIA_Fuel_Type Type, string Lang)
        {
            return Type == GARROLIA_Fuel_Type.Unknown ? STRES.Get(Resid.Unknown, Lang) : STRES.Get("FType_" + Type.ToString(), Lang);
        }

        /// <summary>Every fuel type, the one given Selected.</summary>
        public static List<GARROLIA_FuelType> GetList(string Lang, GARROLIA_Fuel_Type SelectedType)
        {
            return Enum.GetValues(typeof(GARROLIA_Fuel_Type)).Cast<GARROLIA_Fuel_Type>()
                .Select(t => new GARROLIA_FuelType { ID = (int)t, Name = GetName(t, Lang), Selected = t == SelectedType }).ToList();
        }
    }
}

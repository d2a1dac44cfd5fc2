using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// A parking place as the terminal's fleet pages show it: listed a page at a time (P_WEB_PARK_PLACE_GETALL), ticked
    /// in a checklist (Selected), edited, saved and deleted; VEHICLE_* is the active vehicle standing on it.
    /// </summary>
    public partial class GARROLIA_ParkPlace : INotifyPropertyChanged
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
                    OnPropertyChanged(nameof(Selected));
                }
            }
        }

        public int GID { get { return Row.GID; } set { Row.GID = value; } }
        public int PID { get { return Row.PID; } set { Row.PID = value; } }
        public string NAME { get { return Row.NAME; } set { Row.NAME = value; OnPropertyChanged(nameof(NAME)); } }
        public string DEL_STAT { get { return Row.DEL_STAT; } set { Row.DEL_STAT = value; } }
        public int VEHICLE_GID { get { return Row.VEHICLE_GID ?? 0; } set { Row.VEHICLE_GID = value; OnPropertyChanged(nameof(Free)); } }
        public int VEHICLE_VID { get { return Row.VEHICLE_VID ?? 0; } set { Row.VEHICLE_VID = value; OnPropertyChanged(nameof(Free)); } }
        public string VEHICLE_NAME { get { return Row.VEHICLE_NAME ?? ""; } set { Row.VEHICLE_NAME = value; OnPropertyChanged(nameof(VEHICLE_NAME)); } }

        /// <summary>No active vehicle stands on the place.</summary>
        public bool Free
        {
            get { return VEHICLE_VID <= 0; }
        }

        private void OnPropertyChanged(string Name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(Name));
        }

        /// <summary>A new place (GID of the system, PID given by the database on save).</summary>
        public static GARROLIA_ParkPlace CreateNew()
        {
            return new GARROLIA_ParkPlace(new P_TBL_PARK_PLACE_GETResult { GID = DAL.SYSGID, PID = 0, NAME = "", MASK = "", DEL_STAT = "A" });
        }

        /// <summary>The place GID/PID, or an empty place (GID/PID 0, no name) where there is none: "no parking place".</summary>
        public static GARROLIA_ParkPlace GetOrEmpty(int GID, int PID)
        {
            GARROLIA_ParkPlace p = (GID > 0 || PID > 0) ? Get(GID, PID) : null;
            return p ?? new GARROLIA_ParkPlace(new P_TBL_PARK_PLACE_GETResult { GID = 0, PID = 0, NAME = "", MASK = "", DEL_STAT = "A" });
        }

        /// <summary>One page of places (FREE: 1 free only, 0 occupied only, null all) with the total row count of the search.</summary>
        public static GARROLIA_ParkPlaceList GetList(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR, int? FREE, string DEL_STAT)
        {
            GARROLIA_ParkPlaceList list = new GARROLIA_ParkPlaceList();
            var q = DAL.P_WEB_PARK_PLACE_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, FREE, DEL_STAT);
            if (q.Count > 0)
            {
                list.TotalRowCnt = q[0].TOTALROWCNT ?? q.Count;
                list.ParkPlaces.AddRange(q.Select(r => new GARROLIA_ParkPlace(RowCopy.To<P_TBL_PARK_PLACE_GETResult>(r))));
            }
            return list;
        }

        /// <summary>Whether the place can be saved: a name that no other active place has.</summary>
        public bool IsValid(string Lang)
        {
            ValidErrors.Clear();
            if (String.IsNullOrWhiteSpace(NAME))
            {
                ValidErrors.Add(STRES.Get(Resid.Empty, Lang) + ": " + STRES.Get(Resid.Name, Lang));
            }
            else if (DAL.P_TBL_PARK_PLACE_GETALL_PARAMS(null, null, NAME, null, null, null, "A").Any(p => p.GID != GID || p.PID != PID))
            {
                ValidErrors.Add(STRES.Get(Resid.ParkPLaceIsExist, Lang) + ": " + NAME);
            }
            return ValidErrors.Count == 0;
        }

        /// <summary>Writes the place (a new one gets its PID) and logs the change in the admin-operation log.</summary>
        public void Save(GARROLIA_User user)
        {
            GARROLIA_ParkPlace old = PID > 0 ? Get(GID, PID) : null;
            PID = DAL.P_TBL_PARK_PLACE_ADDMOD(GID, PID, NAME, Row.MASK ?? "", user.GID, user.OID, DEL_STAT);
            if (GS.AdminOperLog) GARROLIA_AOL.Add(GetOverview(old), GetOverview(this), user);
        }

        /// <summary>Marks the place deleted (DEL_STAT 'T').</summary>
        public void Delete(GARROLIA_User user)
        {
            DAL.P_TBL_PARK_PLACE_ADDMOD(GID, PID, NAME, Row.MASK ?? "", user.GID, user.OID, "T");
            DEL_STAT = "T";
            if (GS.AdminOperLog) GARROLIA_AOL.Add(GetOverview(this), AOL_Operation_Type.Delete, user);
        }

        /// <summary>Reads which vehicle stands on the place now.</summary>
        public void RefreshStatus()
        {
            P_TBL_PARK_PLACE_GETResult r = DAL.P_TBL_PARK_PLACE_GET(GID, PID);
            VEHICLE_GID = r?.VEHICLE_GID ?? 0;
            VEHICLE_VID = r?.VEHICLE_VID ?? 0;
            VEHICLE_NAME = r?.VEHICLE_NAME ?? "";
        }

        public static GARROLIA_Obj_Overview GetOverview(GARROLIA_ParkPlace PPlace)
        {
            GARROLIA_Obj_Overview oview = new GARROLIA_Obj_Overview();
            oview.ObjType = GARROLIA_Object_Type.ParkPlace;
            if (PPlace != null)
            {
                oview.GID = PPlace.GID;
                oview.ID = PPlace.PID;
                oview.NAME = PPlace.NAME;
                oview.DEL_STAT = PPlace.DEL_STAT;
            }
            return oview;
        }
    }

    public class GARROLIA_ParkPlaceList
    {
        public int TotalRowCnt { get; set; }
        public List<GARROLIA_ParkPlace> ParkPlaces { get; set; } = new List<GARROLIA_ParkPlace>();
    }
}

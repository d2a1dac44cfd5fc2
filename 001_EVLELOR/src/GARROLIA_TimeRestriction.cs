using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// A time restriction (time zone): its weekly time structures, the owners and the resources it
    /// holds, and its EXTImport id (EXTID type TIME_RESTRICTION).
    /// </summary>
    public class GARROLIA_TimeRestriction
    {
        public int GID;
        public int TID;
        public string Name = "";
        public int TYPE;
        public int MAIL_ALARM;
        public string DEL_STAT = "A";
        public string EXT_ID = "";

        public List<GARROLIA_TimeStruct> TStructList = new List<GARROLIA_TimeStruct>();
        public List<GARROLIA_Link> MemberUsers = new List<GARROLIA_Link>();
        public List<GARROLIA_Link> Resources = new List<GARROLIA_Link>();

        public GARROLIA_TimeRestriction()
        {
            GID = DAL.SYSGID;
            TID = -1;
        }

        private GARROLIA_TimeRestriction(int GID, int TID, string NAME, int? TYPE, int? MAIL_ALARM, string DEL_STAT)
        {
            this.GID = GID;
            this.TID = TID;
            Name = NAME;
            this.TYPE = CU.GetValue(TYPE, 0);
            this.MAIL_ALARM = CU.GetValue(MAIL_ALARM, 0);
            this.DEL_STAT = DEL_STAT;
        }

        public static GARROLIA_TimeRestriction Get(int GID, int TID)
        {
            P_TBL_TIME_RESTRICTION_GETResult r = DAL.P_TBL_TIME_RESTRICTION_GET(GID, TID);
            return r == null ? null : new GARROLIA_TimeRestriction(r.GID, r.TID, r.NAME, r.TYPE, r.MAIL_ALARM, r.DEL_STAT);
        }

        public static GARROLIA_TimeRestriction GetByEXTID(string EXTID)
        {
            var xid = DAL.P_TBL_EXTID_GET("TIME_RESTRICTION", EXTID);
            if (xid == null) return null;
            var tr = Get(xid.GID, xid.ID);
            if (tr != null)
            {
                tr.EXT_ID = EXTID;
            }
            return tr;
        }

        public static List<GARROLIA_TimeRestriction> GetList(string Types, string SearchStr = "", string DelStat = "A")
        {
            return DAL.P_TBL_TIME_RESTRICTION_GETALL(Types, SearchStr, DelStat)
                .Select(r => new GARROLIA_TimeRestriction(r.GID, r.TID, r.NAME, r.TYPE, r.MAIL_ALARM, r.DEL_STAT))
                .ToList();
        }

        /// <summary>Saves name and type (a new restriction gets its TID here) and the EXTImport id when there is one.</summary>
        public void Save(GARROLIA_User user)
        {
            int NEW_TID = DAL.P_TBL_TIME_RESTRICTION_ADDMOD(GID, TID, Name, TYPE, MAIL_ALARM, user.GID, user.OID, DEL_STAT);
            if (TID <= 0)
            {
                TID = NEW_TID;
            }
            if (!String.IsNullOrEmpty(EXT_ID))
            {
                DAL.P_TBL_EXTID_ADDMOD("TIME_RESTRICTION", EXT_ID, GID, TID, user.GID, user.OID, "A");
            }
        }

        public void Delete(GARROLIA_User user)
        {
            DAL.P_TBL_TIME_RESTRICTION_DELETE(GID, TID, user.GID, user.OID);
            if (!String.IsNullOrEmpty(EXT_ID))
            {
                DAL.P_TBL_EXTID_DELETE("TIME_RESTRICTION", EXT_ID, user.GID, user.OID);
            }
            DEL_STAT = "T";
        }

        /// <summary>Marks every time structure of the restriction deleted and empties TStructList.</summary>
        public void DeleteTStructList(GARROLIA_User user)
        {
            DAL.P_TBL_TIME_STRUCT_SET_DEL_STAT_BY_TID(GID, TID, "T", user.GID, user.OID);
            TStructList.Clear();
        }

        /// <summary>TIME_STRUCT.TYPE of the weekly structures (DAY 1 = Monday .. 7 = Sunday).</summary>
        public const string WeeklyType = "WEEKLY";

        public void LoadTStructList()
        {
            TStructList = DAL.P_TRM_TIME_STRUCT_GETALL_FOR_TREST(GID, TID, WeeklyType, "A").Select(ts => new GARROLIA_TimeStruct(ts)).ToList();
        }

        /// <summary>
        /// Adds a weekly structure of the day as the web API's time zone import stores them: forbidden BEGEND_WEEKLY,
        /// allowed END_WEEKLY, the times of day on MinDate, priority 10, valid from MinDate to MaxDate.
        /// </summary>
        public void AddWeeklyPeriod(int Day, DateTime Start, DateTime End, bool Forbidden)
        {
            TStructList.Add(new GARROLIA_TimeStruct(GID, -1, GID, TID, 10, Forbidden ? GARROLIA_TStruct_Action.BEGEND_WEEKLY : GARROLIA_TStruct_Action.END_WEEKLY,
                WeeklyType, Day, GARROLIA_TimeStruct.MinDate + Start.TimeOfDay, GARROLIA_TimeStruct.MinDate + End.TimeOfDay, 1,
                GARROLIA_TimeStruct.MinDate, GARROLIA_TimeStruct.MaxDate, "A"));
        }

        public void SaveTStructList(GARROLIA_User user)
        {
            foreach (GARROLIA_TimeStruct ts in TStructList)
            {
                ts.Save(user);
            }
        }

        public void LoadMemberUsers()
        {
            MemberUsers = DAL.P_TBL_L_TREST_OWNER_GET_BY_TID(GID, TID, "A").Select(o => new GARROLIA_Link(o.GID, o.OID, "A")).ToList();
        }

        /// <summary>Marks the owner as member ("A") or not ("T"); SaveMemberUsers writes the changes.</summary>
        public void SetMemberUser(int GID_OID, int OID, string DelStat)
        {
            GARROLIA_Link.Set(MemberUsers, GID_OID, OID, DelStat);
        }

        public void SaveMemberUsers(GARROLIA_User user)
        {
            foreach (GARROLIA_Link l in MemberUsers.Where(l => l.Changed))
            {
                DAL.P_TBL_L_TREST_OWNER_ADD(l.GID, l.ID, GID, TID, user.GID, user.OID, l.DEL_STAT);
                l.Changed = false;
            }
        }

        public void LoadResources()
        {
            Resources = DAL.P_TBL_L_TREST_RESOURCE_GET(null, null, GID, TID, "A").Select(r => new GARROLIA_Link(r.GID_RID, r.RID, r.DEL_STAT)).ToList();
        }

        /// <summary>Marks the resource as held ("A") or not ("T"); SaveResources writes the changes.</summary>
        public void SetResource(int GID_RID, int RID, string DelStat)
        {
            GARROLIA_Link.Set(Resources, GID_RID, RID, DelStat);
        }

        public void SaveResources(GARROLIA_User user)
        {
            foreach (GARROLIA_Link l in Resources.Where(l => l.Changed))
            {
                DAL.P_TBL_L_TREST_RESOURCE_ADD(l.GID, l.ID, GID, TID, user.GID, user.OID, l.DEL_STAT);
                l.Changed = false;
            }
        }
    }
}

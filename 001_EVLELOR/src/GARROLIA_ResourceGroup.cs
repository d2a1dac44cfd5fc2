using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EVLELOR
{
    /// <summary>
    /// A resource group (TYPE 1: the own group of one access code, 2: keys, 3: permissions) with the
    /// resources it holds and its EXTImport id (EXTID type GROUP).
    /// </summary>
    public partial class GARROLIA_ResourceGroup
    {
        public int GID;
        public int RGID;
        public int GID_TID;
        public int TID;
        public int TYPE;
        public string GROUP_NAME = "";
        public string GROUP_DESC = "";
        public string MASK = "";
        public string DEL_STAT = "A";
        public string EXT_ID = "";

        /// <summary>The resources of the group as LoadResources read them and SetResource changed them.</summary>
        public List<GARROLIA_Link> Resources = new List<GARROLIA_Link>();

        public GARROLIA_ResourceGroup()
        {
        }

        /// <summary>Takes the columns of any group row (P_TBL_RESOURCE_GRP_GET, P_TBL_RESOURCE_GRP_GETALL, ...) by name.</summary>
        public GARROLIA_ResourceGroup(object Row)
        {
            foreach (PropertyInfo p in Row.GetType().GetProperties())
            {
                FieldInfo f = typeof(GARROLIA_ResourceGroup).GetField(p.Name);
                if (f == null || !p.CanRead) continue;
                object v = p.GetValue(Row, null);
                if (v != null)
                {
                    f.SetValue(this, v);
                }
            }
        }

        public static GARROLIA_ResourceGroup CreateNew()
        {
            return new GARROLIA_ResourceGroup() { GID = DAL.SYSGID, RGID = -1, DEL_STAT = "A" };
        }

        public static GARROLIA_ResourceGroup Get(int GID, int RGID)
        {
            var r = DAL.P_TBL_RESOURCE_GRP_GET(GID, RGID);
            return r == null ? null : new GARROLIA_ResourceGroup(r);
        }

        public static GARROLIA_ResourceGroup GetByEXTID(string EXTID)
        {
            var xid = DAL.P_TBL_EXTID_GET("GROUP", EXTID);
            if (xid == null) return null;
            var group = Get(xid.GID, xid.ID);
            if (group != null)
            {
                group.EXT_ID = EXTID;
            }
            return group;
        }

        public static List<GARROLIA_ResourceGroup> GetList(string Types, string SearchStr, string DelStat = "A")
        {
            return DAL.P_TBL_RESOURCE_GRP_GETALL(Types, SearchStr, DelStat).Select(r => new GARROLIA_ResourceGroup(r)).ToList();
        }

        public void LoadExtId()
        {
            var xid = DAL.P_TBL_EXTID_GET_BY_GID_ID("GROUP", GID, RGID);
            EXT_ID = xid == null ? "" : xid.EXT_ID;
        }

        /// <summary>Saves name, type and description (a new group gets its RGID here) and the EXTImport id when there is one.</summary>
        public bool SaveProperties(GARROLIA_User user)
        {
            int NEW_RGID = DAL.P_TBL_RESOURCE_GRP_ADDMOD(GID, RGID, GID_TID, TID, TYPE, GROUP_NAME, GROUP_DESC, MASK, user.GID, user.OID, DEL_STAT);
            if (RGID <= 0)
            {
                RGID = NEW_RGID;
            }
            if (!String.IsNullOrEmpty(EXT_ID))
            {
                DAL.P_TBL_EXTID_ADDMOD("GROUP", EXT_ID, GID, RGID, user.GID, user.OID, "A");
            }
            return RGID > 0;
        }

        public void Delete(GARROLIA_User user)
        {
            DAL.P_TBL_RESOURCE_GRP_DELETE(GID, RGID, user.GID, user.OID);
            if (!String.IsNullOrEmpty(EXT_ID))
            {
                DAL.P_TBL_EXTID_DELETE("GROUP", EXT_ID, user.GID, user.OID);
            }
            DEL_STAT = "T";
        }

        public void LoadResources(int? RES_TYPE = null, string DelStat = "A")
        {
            Resources = DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(GID, RGID, RES_TYPE, DelStat)
                .Where(r => r.GID != null && r.RID != null)
                .Select(r => new GARROLIA_Link(r.GID.Value, r.RID.Value, r.DEL_STAT))
                .ToList();
        }

        /// <summary>Marks the resource as member ("A") or not ("T"); SaveResources writes the changes.</summary>
        public void SetResource(int GID_RID, int RID, string DelStat)
        {
            GARROLIA_Link.Set(Resources, GID_RID, RID, DelStat);
        }

        public bool SaveResources(GARROLIA_User user)
        {
            foreach (GARROLIA_Link l in Resources.Where(l => l.Changed))
            {
                DAL.P_TBL_L_RESOURCE_GRP_ADDMOD(GID, RGID, l.GID, l.ID, user.GID, user.OID, l.DEL_STAT);
                l.Changed = false;
            }
            return true;
        }
    }

    /// <summary>One member of a group or restriction (GID and ID of a resource or owner) with its state, "A" or "T".</summary>
    public class GARROLIA_Link
    {
        public int GID;
        public int ID;
        public string DEL_STAT = "A";
        public bool Changed;

        public GARROLIA_Link(int GID, int ID, string DEL_STAT)
        {
            this.GID = GID;
            this.ID = ID;
            this.DEL_STAT = DEL_STAT;
        }

        public static void Set(List<GARROLIA_Link> Links, int GID, int ID, string DelStat)
        {
            GARROLIA_Link l = Links.FirstOrDefault(x => x.GID == GID && x.ID == ID);
            if (l == null)
            {
                Links.Add(new GARROLIA_Link(GID, ID, DelStat) { Changed = true });
            }
            else if (l.DEL_STAT != DelStat)
            {
                l.DEL_STAT = DelStat;
                l.Changed = true;
            }
        }
    }
}

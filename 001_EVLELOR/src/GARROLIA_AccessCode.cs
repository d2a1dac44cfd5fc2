using System;
using System.Collections.Generic;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// An access code (a PIN code or a card) with its rights and the keys and boxes it may take.
    /// </summary>
    public partial class GARROLIA_AccessCode
    {
        public int GID;
        public int CID;
        public int GID_TID;
        public int TID;
        public int CODE_TYPE;
        public string CODE = "";
        public string CODENAME = "";
        public string MASK = "";
        public string PINCODE = "";
        public string DEL_STAT = "A";
        public string EXT_ID = "";

        public GARROLIA_UserRights UserRights = new GARROLIA_UserRights();
        public List<GARROLIA_Resource> KeyBoxList = new List<GARROLIA_Resource>();

        /// <summary>The own resource group of this code (TYPE 1), as LoadOwnResourceGroup found or made it.</summary>
        public GARROLIA_ResourceGroup OwnResourceGroup;

        public static GARROLIA_AccessCode CreateNew()
        {
            return new GARROLIA_AccessCode() { GID = DAL.SYSGID, CID = -1, DEL_STAT = "A" };
        }

        public static GARROLIA_AccessCode Get(int GID, int CID)
        {
            var r = DAL.P_TBL_ACCESS_CODE_GET(GID, CID);
            if (r == null) return null;
            return new GARROLIA_AccessCode() { GID = r.GID, CID = r.CID, GID_TID = r.GID_TID, TID = r.TID, CODE_TYPE = r.CODE_TYPE, CODE = r.CODE, CODENAME = r.CODENAME, MASK = r.MASK, PINCODE = r.PINCODE, DEL_STAT = r.DEL_STAT };
        }

        /// <summary>The card with this code.</summary>
        public static GARROLIA_AccessCode GetByCode(string Code)
        {
            return GetByCode(Code, GARROLIA_AC_Type.Card);
        }

        public static GARROLIA_AccessCode GetByEXTID(string EXTID)
        {
            var xid = DAL.P_TBL_EXTID_GET("ACCESS", EXTID);
            if (xid == null) return null;
            var ac = Get(xid.GID, xid.ID);
            if (ac != null)
            {
                ac.EXT_ID = EXTID;
            }
            return ac;
        }

        /// <summary>The EXTImport id of the code, or "" where it has none.</summary>
        public static string GetEXTID(int GID, int CID)
        {
            var xid = DAL.P_TBL_EXTID_GET_BY_GID_ID("ACCESS", GID, CID);
            return xid == null ? "" : xid.EXT_ID;
        }

        /// <summary>
        /// Saves the code (a new one gets its CID here) and its EXTImport id when there is one.
        /// False where another code of the same type already has this code.
        /// </summary>
        public bool Save(GARROLIA_User user)
        {
            if (DAL.P_TRM_CHECK_ACCESS_CODE_EXISTS(CODE_TYPE, CODE).Any(r => r.GID != GID || r.CID != CID))
            {
                return false;
            }
            int NEW_CID = DAL.P_TBL_ACCESS_CODE_ADDMOD(GID, CID, GID_TID, TID, CODE_TYPE, CODE, CODENAME, MASK, PINCODE, user.GID, user.OID, DEL_STAT);
            if (CID <= 0)
            {
                if (NEW_CID <= 0) return false;
                CID = NEW_CID;
            }
            if (!String.IsNullOrEmpty(EXT_ID))
            {
                DAL.P_TBL_EXTID_ADDMOD("ACCESS", EXT_ID, GID, CID, user.GID, user.OID, "A");
            }
            return true;
        }

        public void Delete(GARROLIA_User user)
        {
            DAL.P_TBL_ACCESS_CODE_DELETE(GID, CID, user.GID, user.OID);
            if (!String.IsNullOrEmpty(EXT_ID))
            {
                DAL.P_TBL_EXTID_DELETE("ACCESS", EXT_ID, user.GID, user.OID);
            }
            DEL_STAT = "T";
        }

        /// <summary>
        /// Finds the own resource group (TYPE 1) of this code; where there is none yet, OwnResourceGroup
        /// is a new unsaved one (RGID -1) named after the code.
        /// </summary>
        public void LoadOwnResourceGroup()
        {
            var r = DAL.P_TRM_RESOURCE_GRP_GETALL_FOR_AC(GID, CID, 1).FirstOrDefault();
            if (r != null)
            {
                OwnResourceGroup = new GARROLIA_ResourceGroup(r);
            }
            else
            {
                OwnResourceGroup = GARROLIA_ResourceGroup.CreateNew();
                OwnResourceGroup.GID = GID;
                OwnResourceGroup.TYPE = 1;
                OwnResourceGroup.GROUP_NAME = CODENAME;
            }
        }

        public static GARROLIA_AccessCode GetByCode(string Code, GARROLIA_AC_Type CodeType)
        {
            var r = DAL.P_TBL_ACCESS_CODE_GET_BYCODE(Code, (int)CodeType, null);
            if (r == null) return null;
            return new GARROLIA_AccessCode() { GID = r.GID, CID = r.CID, CODE_TYPE = r.CODE_TYPE, CODE = r.CODE, CODENAME = r.CODENAME, MASK = r.MASK, PINCODE = r.PINCODE, DEL_STAT = r.DEL_STAT };
        }

        public static List<GARROLIA_AccessCode> GetACsOfUser(int GID, int OID)
        {
            return DAL.P_TRM_GET_OWNER_ACCESS_CODE(GID, OID)
                .Where(r => r.GID != null && r.CID != null)
                .Select(r => new GARROLIA_AccessCode() { GID = r.GID.Value, CID = r.CID.Value, CODE_TYPE = CU.GetValue(r.CODE_TYPE, 0), CODE = r.CODE, CODENAME = r.CODENAME, MASK = r.MASK, PINCODE = r.PINCODE })
                .ToList();
        }

        public void LoadUserRights()
        {
            UserRights = GARROLIA_UserRights.Load(GID, CID);
        }

        /// <summary>Loads the rights and the keys and boxes this code may take.</summary>
        public void LoadAll()
        {
            LoadUserRights();
            KeyBoxList = DAL.P_TRM_RESOURCES_GETALL_FOR_AC(GID, CID).Select(r => new GARROLIA_Resource(r)).ToList();
        }

        public GARROLIA_Resource GetResource(int GID, int RID)
        {
            return KeyBoxList.FirstOrDefault(r => r.GID == GID && r.RID == RID);
        }
    }
}

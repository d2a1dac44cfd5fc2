using System;
using System.Collections.Generic;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// An access code (a PIN code or a card) with its rights and the keys and boxes it may take.
    /// </summary>
    public class GARROLIA_AccessCode
    {
        public int GID;
        public int CID;
        public int CODE_TYPE;
        public string CODE = "";
        public string CODENAME = "";
        public string MASK = "";
        public string PINCODE = "";
        public string DEL_STAT = "A";

        public GARROLIA_UserRights UserRights = new GARROLIA_UserRights();
        public List<GARROLIA_Resource> KeyBoxList = new List<GARROLIA_Resource>();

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

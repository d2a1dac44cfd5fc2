using System;
using System.Collections.Generic;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// What the terminal's login page (pageLogin) asks of the logged-in access code: its MASK flags
    /// (temporary code, PIN to change), its PIN, its expiry and last login (GARROLIA_STAT rows) and
    /// the key groups it may pick keys from.
    /// </summary>
    public partial class GARROLIA_AccessCode
    {
        /// <summary>The key groups (RESOURCE_GRP TYPE 2) of this code, as LoadAll loaded them.</summary>
        public List<GARROLIA_ResourceGroup> ResourceGroups = new List<GARROLIA_ResourceGroup>();

        public static GARROLIA_AccessCode GetByID(int GID, int CID)
        {
            return Get(GID, CID);
        }

        /// <summary>A new code of the type, saved in the name of the user; null where the code is already in use.</summary>
        public static GARROLIA_AccessCode CreateNew(string Code, GARROLIA_AC_Type CodeType, string CodeName, GARROLIA_User user)
        {
            GARROLIA_AccessCode ac = CreateNew();
            ac.CODE = Code;
            ac.CODE_TYPE = (int)CodeType;
            ac.CODENAME = CodeName;
            return ac.Save(user) ? ac : null;
        }

        public bool HasPINCode
        {
            get { return !String.IsNullOrEmpty(PINCODE); }
        }

        /// <summary>The code was given for one use and has to be changed at login (MASK flag 1).</summary>
        public bool Temporary
        {
            get { return CU.GetCharFromStr(MASK, 1, '0') == '1'; }
            set { MASK = CU.SetMaskChar(MASK, 1, value ? '1' : '0'); }
        }

        /// <summary>The PIN has to be changed at the next login (MASK flag 2).</summary>
        public bool PINNeedChange
        {
            get { return CU.GetCharFromStr(MASK, 2, '0') == '1'; }
            set { MASK = CU.SetMaskChar(MASK, 2, value ? '1' : '0'); }
        }

        /// <summary>Stores now as the last login of this code.</summary>
        public void SetLastLoginDate()
        {
            DAL.P_TBL_GARROLIA_STAT_ADDMOD(GARROLIA_STAT_Obj_Type.ACCESS_CODE, GID, CID, GARROLIA_STAT_Val_Type.LAST_LOGIN_DATE, null, null, DateTime.Now, DAL.SYSGID, 0, "A");
        }

        /// <summary>
        /// Days left of GS.Access_Code_Exp_Days since the code was last changed (LAST_CODE_CHANGE_DATE); negative once
        /// expired. A code that never expires, or whose change date is not stored, has the whole period left.
        /// </summary>
        public int GetExpirationDays()
        {
            if (NeverExpire) return Int32.MaxValue;
            var stat = DAL.P_TBL_GARROLIA_STAT_GET(GARROLIA_STAT_Obj_Type.ACCESS_CODE, GID, CID, GARROLIA_STAT_Val_Type.LAST_CODE_CHANGE_DATE);
            if (stat == null || !stat.VAL_DATE.HasValue) return GS.Access_Code_Exp_Days;
            return GS.Access_Code_Exp_Days - (int)Math.Floor((DateTime.Now - stat.VAL_DATE.Value).TotalDays);
        }

        /// <summary>
        /// Loads the rights, the key groups and the keys and boxes of this code with their current state (OWNER_RES_STATE).
        /// With an expired licence the rights are loaded but no key or box is offered.
        /// </summary>
        public void LoadAll(bool LicenceExpired)
        {
            LoadAll();
            LoadStatusKeysBoxes();
            ResourceGroups = DAL.P_TRM_RESOURCE_GRP_GETALL_FOR_AC(GID, CID, KeyGroupType).Select(r => new GARROLIA_ResourceGroup(r)).ToList();
            if (LicenceExpired)
            {
                KeyBoxList.Clear();
            }
        }

        /// <summary>Drops the boxes of other systems (GID not this terminal's) from KeyBoxList: they cannot be opened here.</summary>
        public void RemoveForeignBoxes()
        {
            KeyBoxList.RemoveAll(r => r.TYPE == GARROLIA_Resource_Type.Box && r.GID != DAL.SYSGID);
        }
    }
}

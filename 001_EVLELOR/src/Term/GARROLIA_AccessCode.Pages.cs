using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using EVLELOR.Common;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// What the terminal's user pages do with an access code: list codes with their owners, tick a code in a list,
    /// and read and change the key groups (RESOURCE_GRP TYPE 2) and right groups (TYPE 3) the code belongs to
    /// (L_RIGHTS rows code/owner -> group). Changes are kept until SaveResGroups / SaveRightGroups.
    /// </summary>
    public partial class GARROLIA_AccessCode : INotifyPropertyChanged
    {
        /// <summary>RESOURCE_GRP.TYPE of key groups and of right groups, as the terminal's group pages create and list them.</summary>
        public const int KeyGroupType = 2;
        public const int RightGroupType = 3;

        public event PropertyChangedEventHandler PropertyChanged;

        private bool selected;

        /// <summary>Ticked in a page's list of codes.</summary>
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

        /// <summary>Not saved yet (CID is given by Save).</summary>
        public bool IsNew { get { return CID < 0; } }

        /// <summary>The code never expires (first MASK flag, as for GARROLIA_Password).</summary>
        public bool NeverExpire
        {
            get { return CU.GetCharFromStr(MASK, 0, '0') == '1'; }
            set { MASK = CU.SetMaskChar(MASK, 0, value ? '1' : '0'); }
        }

        /// <summary>The broken rules of the last IsValid, in the language it was given.</summary>
        public List<string> ValidErrors = new List<string>();

        /// <summary>
        /// A code (type Code) has GS.AccessCodeMinLength..MaxLength characters, a card's PIN (when given)
        /// GS.PINCodeMinLength..MaxLength; no other code of the same type has the same code.
        /// </summary>
        public bool IsValid(string Lang)
        {
            ValidErrors.Clear();
            string code = CODE ?? "";
            if (code.Length == 0)
            {
                ValidErrors.Add(STRES.Get(Resid.Empty, Lang) + ": " + STRES.Get(CODE_TYPE == (int)GARROLIA_AC_Type.Card ? Resid.Card : Resid.AccessCode, Lang));
            }
            else if (CODE_TYPE == (int)GARROLIA_AC_Type.Code)
            {
                if (code.Length < GS.AccessCodeMinLength) ValidErrors.Add(STRES.Get(Resid.AccessCodeTooSho, Lang));
                if (code.Length > GS.AccessCodeMaxLength) ValidErrors.Add(STRES.Get(Resid.AccessCodeTooLon, Lang));
            }
            if (CODE_TYPE == (int)GARROLIA_AC_Type.Card && !string.IsNullOrEmpty(PINCODE)
                && (PINCODE.Length < GS.PINCodeMinLength || PINCODE.Length > GS.PINCodeMaxLength))
            {
                ValidErrors.Add(STRES.Get(Resid.PIN, Lang) + ": " + GS.PINCodeMinLength + " - " + GS.PINCodeMaxLength);
            }
            if (code.Length > 0 && DAL.P_TRM_CHECK_ACCESS_CODE_EXISTS(CODE_TYPE, code).Any(r => r.GID != GID || r.CID != CID))
            {
                ValidErrors.Add(STRES.Get(CODE_TYPE == (int)GARROLIA_AC_Type.Card ? Resid.Cardisalreadused : Resid.Accesscodeisused, Lang));
            }
            return ValidErrors.Count == 0;
        }

        public List<GARROLIA_ResourceGroup_Marker> MemberOfResGroupList = new List<GARROLIA_ResourceGroup_Marker>();
        public List<GARROLIA_ResourceGroup_Marker> MemberOfRightGroupList = new List<GARROLIA_ResourceGroup_Marker>();

        /// <summary>One page of the access codes with their owners (paging and search of the given params).</summary>
        public static List<P_WEB_AC_WITH_OWNERS_GETALLResult> GetListWithUser(GetListParams Params)
        {
            return GetListWithUser(Params.RowCnt, Params.PageIndex, Params.OrderColumn, "ASC", Params.SearchStr);
        }

        /// <summary>One page (ROWCNT rows, PAGEINDEX from 1) of the codes with their owners, ordered by ORDER_COLUMN (owner name when none).</summary>
        public static List<P_WEB_AC_WITH_OWNERS_GETALLResult> GetListWithUser(int ROWCNT, int PAGEINDEX, string ORDER_COLUMN, string DIR, string SEARCH_STR)
        {
            return DAL.P_WEB_AC_WITH_OWNERS_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR);
        }

        private List<GARROLIA_ResourceGroup_Marker> LoadGroupMarkers(int GroupType)
        {
            return DAL.P_TRM_RESOURCE_GRP_GETALL_FOR_AC(GID, CID, GroupType)
                .Where(g => g.GID != null && g.RGID != null)
                .Select(g => new GARROLIA_ResourceGroup_Marker() { GID = g.GID.Value, RGID = g.RGID.Value, DEL_STAT = "A" })
                .ToList();
        }

        private static void SetGroupMarker(List<GARROLIA_ResourceGroup_Marker> Markers, int GID, int RGID, string DelStat)
        {
            GARROLIA_ResourceGroup_Marker m = Markers.FirstOrDefault(x => x.GID == GID && x.RGID == RGID);
            if (m == null)
            {
                if (DelStat != "A") return;
                Markers.Add(new GARROLIA_ResourceGroup_Marker() { GID = GID, RGID = RGID, DEL_STAT = DelStat, Changed = true });
            }
            else if (m.DEL_STAT != DelStat)
            {
                m.DEL_STAT = DelStat;
                m.Changed = true;
            }
        }

        private void SaveGroupMarkers(List<GARROLIA_ResourceGroup_Marker> Markers, int GID_OID, int OID, GARROLIA_User user)
        {
            foreach (GARROLIA_ResourceGroup_Marker m in Markers.Where(x => x.Changed))
            {
                DAL.P_TBL_L_RIGHTS_ADD2(GID, CID, GID_OID, OID, m.GID, m.RGID, user.GID, user.OID, m.DEL_STAT);
                m.Changed = false;
            }
        }

        public void LoadResGroupMarkerList()
        {
            MemberOfResGroupList = LoadGroupMarkers(KeyGroupType);
        }

        public void SetResourceGroup(int GID, int RGID, string DelStat)
        {
            SetGroupMarker(MemberOfResGroupList, GID, RGID, DelStat);
        }

        /// <summary>Writes the key group changes for this code of the owner GID_OID/OID.</summary>
        public void SaveResGroups(int GID_OID, int OID, GARROLIA_User user)
        {
            SaveGroupMarkers(MemberOfResGroupList, GID_OID, OID, user);
        }

        public void LoadRightGroupMarkerList()
        {
            MemberOfRightGroupList = LoadGroupMarkers(RightGroupType);
        }

        public void SetRightGroup(int GID, int RGID, string DelStat)
        {
            SetGroupMarker(MemberOfRightGroupList, GID, RGID, DelStat);
        }

        /// <summary>Writes the right group changes for this code of the owner GID_OID/OID.</summary>
        public void SaveRightGroups(int GID_OID, int OID, GARROLIA_User user)
        {
            SaveGroupMarkers(MemberOfRightGroupList, GID_OID, OID, user);
        }
    }
}

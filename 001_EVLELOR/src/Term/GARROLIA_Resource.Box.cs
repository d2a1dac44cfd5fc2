using System;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// Where a key or box of the logged-in code is now and what its place reports (ALLDEVSTS), as the pickup,
    /// key manager and value storage pages use it, and the key options pages' settings.
    /// </summary>
    public partial class GARROLIA_Resource
    {
        /// <summary>The place (cabinet GID, board, channel) the resource is in now and the RFID read there (A_DATA).</summary>
        public int A_GID;
        public int A_VBA;
        public int A_CHN;
        public string A_DATA = "";

        /// <summary>How many state changes of its place the key manager's automatic opening has seen.</summary>
        public int Status;
        /// <summary>A setting of the resource was changed on a page and is still to be saved.</summary>
        public bool Changed;
        /// <summary>Some owner other than the system holds a right to the box (it can't become a value storage).</summary>
        public bool SBodyHasRight;

        public GARROLIA_Box_Type BoxType = GARROLIA_Box_Type.Unknown;
        public bool IsDoorOpen;
        /// <summary>The weight (grams) the scale of the box last reported.</summary>
        public int Act_Weight;

        /// <summary>The box holds something: its scale reports at least the reserved weight limit.</summary>
        public bool IsOccupied
        {
            get { return Act_Weight >= GS.Reserved_weight_limit; }
        }

        /// <summary>An e-mail alarm is sent when the key is picked up (MASK flag 0).</summary>
        public bool PickupEmailAarm
        {
            get { return CU.GetCharFromStr(MASK, 0, '0') == '1'; }
            set { MASK = CU.SetMaskChar(MASK, 0, value ? '1' : '0'); }
        }

        /// <summary>Sets A_GID/A_VBA/A_CHN/A_DATA: the place whose reader reads the key's RFID, else its own place.</summary>
        public void SetActPlace(System.Collections.Generic.List<DataContexts.P_TRM_ALLDEVSTS_GETALLResult> Places)
        {
            var p = Places.FirstOrDefault(a => !String.IsNullOrEmpty(L_CODE) && L_CODE != "0" && a.RFID == L_CODE)
                 ?? Places.FirstOrDefault(a => a.GID == GID && a.VBA == L_VBA && a.CHN == L_CHN);
            A_GID = p == null ? GID : p.GID;
            A_VBA = p == null ? L_VBA : p.VBA;
            A_CHN = p == null ? L_CHN : p.CHN;
            A_DATA = p == null ? "" : p.RFID;
        }

        private DataContexts.P_TBL_ALLDEVSTS_GETResult GetPoint(int DCT, int BIT)
        {
            return DAL.P_TBL_ALLDEVSTS_GET(GID, L_VBA, L_CHN, DCT, BIT).FirstOrDefault();
        }

        /// <summary>The key sits in a fixed-key place (its channel reports "fix key", ALLDEVSTS DCT 1 BIT 11).</summary>
        public bool IsFixedKey()
        {
            var p = GetPoint(1, 11);
            return p != null && p.STATE == 1;
        }

        /// <summary>Lights the LED of the key's place so that its position can be seen.</summary>
        public void ShowFixPosition()
        {
            DAL.P_TRM_CMD_ADD(1, L_VBA, L_CHN, 4, 2, GS.DEF_ZLED, "", null, null, DAL.SYSGID, 0);
        }

        /// <summary>Sets BoxType from the board version its channel reports (ALLDEVSTS DCT 1 BIT 20).</summary>
        public void CheckBoxType()
        {
            var p = GetPoint(1, 20);
            BoxType = p == null ? GARROLIA_Box_Type.Unknown : GARROLIA_Hardware.GetBoxTypeFromVersion(p.DATA ?? "");
        }

        /// <summary>Reads the door sensor of the box (BIT 9 on a value storage with scale, else the opto BIT 4; 0 = open).</summary>
        public bool CheckBoxDoorOpen()
        {
            var p = GetPoint(3, BoxType == GARROLIA_Box_Type.GARROLIA_Box_VALSTOR_SCL ? 9 : 4);
            IsDoorOpen = p != null && p.STATE == 0;
            return IsDoorOpen;
        }

        /// <summary>The state stored now in OWNER_RES_STATE (0 = picked up or no row).</summary>
        public int Check_Owner_Res_State()
        {
            var s = DAL.P_TBL_OWNER_RES_STATE_GETALL(GID, RID, null, null, null).FirstOrDefault();
            return s == null ? 0 : s.STATE;
        }

        /// <summary>
        /// A page of resources of the types, of the resources' GID (GIDOwner), optionally only scale boxes; with SBodyCnt &gt; 0
        /// only those that at least so many access codes hold a right to.
        /// </summary>
        public static GARROLIA_ResourceList GetList(string SearchStr = "", int PageSize = int.MaxValue, int PageIndex = 1, string ResourceTypes = "2,3",
            int? GIDOwner = null, int SBodyCnt = 0, int? IsScaleBox = null)
        {
            var list = GetList(GIDOwner, null, PageSize, PageIndex, SearchStr, ResourceTypes, SCALE: IsScaleBox);
            if (SBodyCnt > 0)
            {
                list.Resources.RemoveAll(r => DAL.P_TRM_OWNERS_GETALL_FOR_RESOURCES(r.GID, r.RID, null, "A", null).Count(o => o.CID != null) < SBodyCnt);
            }
            return list;
        }
    }
}

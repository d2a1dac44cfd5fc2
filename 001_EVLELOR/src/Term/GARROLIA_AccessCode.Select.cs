using System;
using System.Collections.Generic;
using System.Linq;

namespace EVLELOR
{
    /// <summary>The selection of keys and boxes the pickup, key manager and value storage pages make in KeyBoxList.</summary>
    public partial class GARROLIA_AccessCode
    {
        /// <summary>Ticks the keys and boxes (only those that can be picked up when OnlyAvailable), at most MaxCnt in all.</summary>
        public void SelectAllKeyBox(bool OnlyAvailable, int MaxCnt = int.MaxValue)
        {
            int cnt = GetSelectedResourceCnt();
            foreach (GARROLIA_Resource res in KeyBoxList)
            {
                if (cnt >= MaxCnt) break;
                if (!res.Selected && (!OnlyAvailable || res.CanPickUp))
                {
                    res.Selected = true;
                    cnt++;
                }
            }
        }

        public void UnSelectAllKeyBox()
        {
            KeyBoxList.ForEach(r => r.Selected = false);
        }

        public int GetSelectedKeyCnt()
        {
            return KeyBoxList.Count(r => r.Selected && r.TYPE == GARROLIA_Resource_Type.Key);
        }

        public int GetSelectedBoxCnt()
        {
            return KeyBoxList.Count(r => r.Selected && r.TYPE == GARROLIA_Resource_Type.Box);
        }

        public List<GARROLIA_Resource> GetSelectedResourceList()
        {
            return KeyBoxList.Where(r => r.Selected).ToList();
        }

        /// <summary>A selected key or box needs a second user's identification.</summary>
        public bool IsDoubleIdentResourceSelected()
        {
            return KeyBoxList.Any(r => r.Selected && r.IsNeedDoubleIdent);
        }

        /// <summary>The key or box of this code with the RFID; null where the code has no right to it.</summary>
        public GARROLIA_Resource GetResourceByRFID(string RFID)
        {
            return String.IsNullOrEmpty(RFID) ? null : KeyBoxList.FirstOrDefault(r => r.L_CODE == RFID);
        }

        public void SetResourcesStatus(int Status)
        {
            KeyBoxList.ForEach(r => r.Status = Status);
        }

        /// <summary>Reloads KeyBoxList with the keys and boxes of the key group GID/RGID only (RGID 0: all of them).</summary>
        public void SetSelectedResourceGroup(int GID, int RGID)
        {
            KeyBoxList = DAL.P_TRM_RESOURCES_GETALL_FOR_AC(this.GID, CID).Select(r => new GARROLIA_Resource(r)).ToList();
            if (RGID > 0)
            {
                GARROLIA_ResourceGroup grp = GARROLIA_ResourceGroup.Get(GID, RGID);
                grp.LoadResources();
                KeyBoxList.RemoveAll(r => !grp.HasRightToResource(r.GID, r.RID));
            }
            LoadStatusKeysBoxes();
        }

        /// <summary>KeyBoxList becomes the value storage boxes of this cabinet that no owner but the system holds a right to.</summary>
        public void LoadFreeValueStorageBoxes()
        {
            KeyBoxList = GARROLIA_Resource.GetList(DAL.SYSGID, null, int.MaxValue, 1, "", "3", VALUE_STORAGE: 1).Resources
                .Where(r => DAL.P_TRM_OWNERS_GETALL_FOR_RESOURCES(r.GID, r.RID, null, "A", null)
                    .All(o => o.OID == null || (o.GID_OID == DAL.SYSGID && o.OID == 1)))
                .ToList();
            LoadStatusKeysBoxes();
        }

        /// <summary>A temporary code may be changed to a card (MASK flag 3: 'C' card only, 'A' access code only, else both).</summary>
        public bool ChangeToCard
        {
            get { return CU.GetCharFromStr(MASK, 3, '0') != 'A'; }
        }

        public bool ChangeToCode
        {
            get { return CU.GetCharFromStr(MASK, 3, '0') != 'C'; }
        }
    }
}

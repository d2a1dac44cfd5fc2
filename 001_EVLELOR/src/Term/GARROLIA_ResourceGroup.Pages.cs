using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// What the terminal's key group and right group pages do with a group: tick it in a list (Selected), read and
    /// change its member access codes (L_RIGHTS, MemberACs), its keys or rights (Resources) and, for a right group,
    /// the owners its members may edit (L_RES_GRP_OWNER, EditableUsers). Changes are kept until the Save method.
    /// </summary>
    public partial class GARROLIA_ResourceGroup : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private bool selected;
        private readonly HashSet<string> changedMembers = new HashSet<string>();

        /// <summary>Ticked in a page's group list.</summary>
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

        /// <summary>The owners (GID_OID, OID) whose data the members of this right group may edit, as loaded by LoadEditableUsers.</summary>
        public List<GARROLIA_User_Marker> EditableUsers = new List<GARROLIA_User_Marker>();

        /// <summary>The key (or right) GID/RID is an active member of the group's Resources.</summary>
        public bool HasRightToResource(int GID_RID, int RID)
        {
            return Resources.Any(l => l.GID == GID_RID && l.ID == RID && l.DEL_STAT == "A");
        }

        /// <summary>The right group holds the given user right (a resource of TYPE Right, RID = the right), as stored.</summary>
        public bool HasRight(GARROLIA_UserRight Right)
        {
            return DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(GID, RGID, (int)GARROLIA_Resource_Type.Right, "A")
                .Any(r => r.RID == (int)Right);
        }

        public bool IsMember(int GID_OID, int OID, int GID_CID, int CID)
        {
            return MemberACs.Any(m => m.GID_OID == GID_OID && m.OID == OID && m.GID_CID == GID_CID && m.CID == CID && m.DelStat == "A");
        }

        /// <summary>Marks the access code (with its owner) as member ("A") or not ("T"); SaveMemberACs writes the changes.</summary>
        public void SetMemberAC(int GID_OID, int OID, int GID_CID, int CID, string DelStat)
        {
            GARROLIA_AC_Marker m = MemberACs.FirstOrDefault(x => x.GID_OID == GID_OID && x.OID == OID && x.GID_CID == GID_CID && x.CID == CID);
            if (m == null)
            {
                m = new GARROLIA_AC_Marker(GID_OID, OID, GID_CID, CID, DelStat);
                MemberACs.Add(m);
            }
            else if (m.DelStat == DelStat)
            {
                return;
            }
            m.DelStat = DelStat;
            changedMembers.Add(m.Key);
        }

        /// <summary>Writes the member changes made with SetMemberAC (L_RIGHTS rows of this group).</summary>
        public bool SaveMemberACs(GARROLIA_User user)
        {
            foreach (GARROLIA_AC_Marker m in MemberACs.Where(x => changedMembers.Contains(x.Key)))
            {
                DAL.P_TBL_L_RIGHTS_ADD2(m.GID_CID, m.CID, m.GID_OID, m.OID, GID, RGID, user.GID, user.OID, m.DelStat);
            }
            changedMembers.Clear();
            return true;
        }

        /// <summary>Reads the owners the members of this right group may edit (active links).</summary>
        public void LoadEditableUsers()
        {
            EditableUsers = DAL.P_TBL_L_RES_GRP_OWNER_GETALL(GID, RGID, null, null, "A")
                .Select(r => new GARROLIA_User_Marker() { GID_OID = r.GID_OID, OID = r.OID, DelStat = r.DEL_STAT })
                .ToList();
        }

        /// <summary>Marks the owner as editable ("A") or not ("T"); SaveEditableUsers writes it.</summary>
        public void SetEditableUser(int GID_OID, int OID, string DelStat)
        {
            GARROLIA_User_Marker m = EditableUsers.FirstOrDefault(u => u.GID_OID == GID_OID && u.OID == OID);
            if (m == null)
            {
                if (DelStat != "A") return;
                EditableUsers.Add(new GARROLIA_User_Marker() { GID_OID = GID_OID, OID = OID, DelStat = DelStat });
            }
            else
            {
                m.DelStat = DelStat;
            }
        }

        public void SaveEditableUsers(GARROLIA_User user)
        {
            foreach (GARROLIA_User_Marker m in EditableUsers)
            {
                DAL.P_TBL_L_RES_GRP_OWNER_ADD(GID, RGID, m.GID_OID, m.OID, user.GID, user.OID, m.DelStat);
            }
        }

        /// <summary>Removes every editable owner of the group (when the group lacks the right to choose them).</summary>
        public void DeleteActSelectedOwners(GARROLIA_User user)
        {
            DAL.P_TBL_L_RES_GRP_OWNER_DEL_BY_RGROUP(GID, RGID, user.GID, user.OID);
            EditableUsers.Clear();
        }
    }
}

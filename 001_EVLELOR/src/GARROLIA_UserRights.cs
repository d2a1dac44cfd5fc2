using System;
using System.Collections.Generic;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// The rights an access code has: the names of the right groups it belongs to, and the rights
    /// (resources of TYPE Right, RID = GARROLIA_UserRight) those groups hold.
    /// </summary>
    public partial class GARROLIA_UserRights
    {
        public List<string> Groups = new List<string>();
        public HashSet<GARROLIA_UserRight> Rights = new HashSet<GARROLIA_UserRight>();

        public static GARROLIA_UserRights Load(int GID_CID, int CID)
        {
            GARROLIA_UserRights ur = new GARROLIA_UserRights();
            // right groups are TYPE 1 (seeded) or 3 (made on the terminal's right group pages)
            foreach (var grp in DAL.P_TRM_RESOURCE_GRP_GETALL_FOR_AC(GID_CID, CID, (int)GARROLIA_Resource_Type.Right)
                         .Concat(DAL.P_TRM_RESOURCE_GRP_GETALL_FOR_AC(GID_CID, CID, GARROLIA_AccessCode.RightGroupType)))
            {
                if (grp.DEL_STAT != "A" || grp.GID == null || grp.RGID == null) continue;
                ur.Groups.Add(grp.GROUP_NAME);
                foreach (var r in DAL.P_TRM_RESOURCE_GRP_RIGHTS_GETALL(grp.GID.Value, grp.RGID.Value, (int)GARROLIA_Resource_Type.Right, "A"))
                {
                    if (r.RID != null) ur.Rights.Add((GARROLIA_UserRight)r.RID.Value);
                }
            }
            return ur;
        }

        public bool IsInGroup(string GroupName)
        {
            return Groups.Any(g => String.Equals(g, GroupName, StringComparison.OrdinalIgnoreCase));
        }

        public bool HasRight(GARROLIA_UserRight Right)
        {
            return Rights.Contains(Right);
        }

        public bool rgtWebAdmin { get { return IsInGroup("WEB_ADMIN"); } }

        public bool R_Web_Login { get { return HasRight(GARROLIA_UserRight.R_Web_Login); } }
    }
}

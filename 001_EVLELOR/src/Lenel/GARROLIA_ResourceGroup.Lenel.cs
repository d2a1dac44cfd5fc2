using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>The members of a group as the LENEL import keeps them in step with OnGuard's access levels.</summary>
    public partial class GARROLIA_ResourceGroup
    {
        /// <summary>The group's access codes with their owners (L_RIGHTS), each with its Key "GID_OID_OID_GID_CID_CID".</summary>
        public List<GARROLIA_AC_Marker> MemberACs = new List<GARROLIA_AC_Marker>();

        /// <summary>Reads the group's L_RIGHTS rows with the given DEL_STAT ("A" members, "T" removed ones) into MemberACs.</summary>
        public void LoadMemberCards(string DelStat = "A")
        {
            MemberACs = DAL.P_TBL_L_RIGHTS_GET(null, null, null, null, GID, RGID)
                .Where(r => r.DEL_STAT == DelStat)
                .Select(r => new GARROLIA_AC_Marker(r.GID_OID, r.OID, r.GID_CID, r.CID, r.DEL_STAT))
                .ToList();
        }
    }
}

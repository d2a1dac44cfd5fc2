using System.Linq;

namespace EVLELOR
{
    /// <summary>The keys and boxes of the logged-in code as the pickup and return pages use them: their state and the selection.</summary>
    public partial class GARROLIA_AccessCode
    {
        /// <summary>
        /// Reloads OWNER_RES_STATE and sets the state (InStock) of every key and box in KeyBoxList from it;
        /// a resource with no OWNER_RES_STATE row counts as No (0), as GARROLIA_OwnerResState reads it.
        /// Each one's present place (A_GID, A_VBA, A_CHN, A_DATA) is set from ALLDEVSTS.
        /// </summary>
        public void LoadStatusKeysBoxes()
        {
            GARROLIA_OwnerResState.LoadOwnerResState();
            var places = DAL.P_TRM_ALLDEVSTS_GETALL(null);
            foreach (GARROLIA_Resource res in KeyBoxList)
            {
                res.InStock = (GARROLIA_InStock)GARROLIA_OwnerResState.GetKeyStateFromOwnResState(res.GID, res.RID);
                res.SetActPlace(places);
            }
        }

        /// <summary>How many keys and boxes of KeyBoxList are selected (ticked) to be opened.</summary>
        public int GetSelectedResourceCnt()
        {
            return KeyBoxList.Count(r => r.Selected);
        }
    }
}

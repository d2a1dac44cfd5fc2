using System.Linq;

namespace EVLELOR
{
    /// <summary>The keys and boxes of the logged-in code as the pickup and return pages use them: their state and the selection.</summary>
    public partial class GARROLIA_AccessCode
    {
        /// <summary>
        /// Reloads OWNER_RES_STATE and sets the state (InStock) of every key and box in KeyBoxList from it;
        /// a resource with no OWNER_RES_STATE row counts as No (0), as GARROLIA_OwnerResState reads it.
        /// </summary>
        public void LoadStatusKeysBoxes()
        {
            GARROLIA_OwnerResState.LoadOwnerResState();
            foreach (GARROLIA_Resource res in KeyBoxList)
            {
                res.InStock = (GARROLIA_InStock)GARROLIA_OwnerResState.GetKeyStateFromOwnResState(res.GID, res.RID);
            }
        }

        /// <summary>How many keys and boxes of KeyBoxList are selected (ticked) to be opened.</summary>
        public int GetSelectedResourceCnt()
        {
            return KeyBoxList.Count(r => r.Selected);
        }
    }
}

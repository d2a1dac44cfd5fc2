/*
 * Holds a process-wide cached list of owner-reservation state rows and answers state lookups from
 * it. LoadOwnerResState must run before GetKeyStateFromOwnResState. Until then the list is empty
 * and every lookup returns 0.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using GalveLor;

namespace EVLELOR
{
    public static class GARROLIA_OwnerResState  
    {
        public static List<EVLELOR.DataContexts.P_TBL_OWNER_RES_STATE_GETALLResult> OwnResState = new List<DataContexts.P_TBL_OWNER_RES_STATE_GETALLResult>();
        
        #region Load
        
        public static void LoadOwnerResState()
        {
            // Replaces the whole list reference with a fresh result, fetched with every filter
            // argument null.
            OwnResState = DAL.P_TBL_OWNER_RES_STATE_GETALL(null, null, null, null, null).ToList();
        }

        #endregion
        
        #region 

        public static int GetKeyStateFromOwnResState(int GID_RID, int RID)
        {
            int State = 0;

            try
            {
                // Takes the first row matching both GID_RID and RID. Any later duplicates are
                // ignored.
                var tmpOwnRes = OwnResState.FirstOrDefault(o => (o.GID_RID == GID_RID && o.RID == RID));

                if (tmpOwnRes != null)
                {
                    State = tmpOwnRes.STATE;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the method still returns 0.
                TraceLog.Log.Error("ERROR! GetKeyStateFromOwnResState :" + ex.Message);
            }

            return State;
        }

        #endregion
    }
}

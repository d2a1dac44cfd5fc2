namespace EVLELOR
{
    /// <summary>What the login page asks of a key or box the logged-in code may take.</summary>
    public partial class GARROLIA_Resource
    {
        /// <summary>A value storage box (RESOURCE_EXTINFO.VALUE_STORAGE).</summary>
        public bool IsValueStorage
        {
            get { return VALUE_STORAGE == 1; }
        }

        /// <summary>Taking it needs a second user's identification (RESOURCE_EXTINFO.DOUBLE_IDENT).</summary>
        public bool IsNeedDoubleIdent
        {
            get { return DOUBLE_IDENT == 1; }
        }

        /// <summary>
        /// In the cabinet (OWNER_RES_STATE as GARROLIA_OwnerResState last loaded it), not booked for someone else,
        /// not locked up and not held back by a time restriction.
        /// </summary>
        public bool CanPickUp
        {
            get
            {
                return GARROLIA_OwnerResState.GetKeyStateFromOwnResState(GID, RID) == (int)GARROLIA_InStock.Yes
                    && (!Booked || BookedForCurrentUser) && !LockedUp && TRestAction == 0;
            }
        }
    }
}

using System;

namespace EVLELOR
{
    /// <summary>
    /// The rights the terminal's pages read, one property per GARROLIA_UserRight, and the right groups they test by
    /// name. The emergency login (pageLogin) grants rights by setting them.
    /// </summary>
    public partial class GARROLIA_UserRights
    {
        private void SetRight(GARROLIA_UserRight Right, bool Value)
        {
            if (Value) Rights.Add(Right); else Rights.Remove(Right);
        }

        private void SetGroup(string GroupName, bool Value)
        {
            if (Value && !IsInGroup(GroupName)) Groups.Add(GroupName);
            if (!Value) Groups.RemoveAll(g => String.Equals(g, GroupName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Grants every right there is (the emergency login).</summary>
        public void EnableAllRights()
        {
            foreach (GARROLIA_UserRight r in Enum.GetValues(typeof(GARROLIA_UserRight)))
            {
                if (r != GARROLIA_UserRight.Unknown) Rights.Add(r);
            }
        }

        public bool R_Terminal_Login { get { return HasRight(GARROLIA_UserRight.R_Terminal_Login); } set { SetRight(GARROLIA_UserRight.R_Terminal_Login, value); } }
        public bool R_Log { get { return HasRight(GARROLIA_UserRight.R_Log); } }
        public bool R_Report { get { return HasRight(GARROLIA_UserRight.R_Report); } }
        public bool R_Owners_VIEW { get { return HasRight(GARROLIA_UserRight.R_Owners_VIEW); } }
        public bool R_Owners_EDIT { get { return HasRight(GARROLIA_UserRight.R_Owners_EDIT); } }
        public bool R_Owners_ADD { get { return HasRight(GARROLIA_UserRight.R_Owners_ADD); } }
        public bool R_Owners_RIGHTS { get { return HasRight(GARROLIA_UserRight.R_Owners_RIGHTS); } }
        public bool R_Sel_Owners_EDT { get { return HasRight(GARROLIA_UserRight.R_Sel_Owners_EDT); } }
        public bool R_Groups_VIEW { get { return HasRight(GARROLIA_UserRight.R_Groups_VIEW); } }
        public bool R_Groups_RIGHTS { get { return HasRight(GARROLIA_UserRight.R_Groups_RIGHTS); } }
        public bool R_Groups_MEMBERS { get { return HasRight(GARROLIA_UserRight.R_Groups_MEMBERS); } }
        public bool R_Keys_VIEW { get { return HasRight(GARROLIA_UserRight.R_Keys_VIEW); } }
        public bool R_Keys_EDIT { get { return HasRight(GARROLIA_UserRight.R_Keys_EDIT); } }
        public bool R_TRest_VIEW { get { return HasRight(GARROLIA_UserRight.R_TRest_VIEW); } }
        public bool R_TRest_EDIT { get { return HasRight(GARROLIA_UserRight.R_TRest_EDIT); } }
        public bool R_RiGroups_VIEW { get { return HasRight(GARROLIA_UserRight.R_RiGroups_VIEW); } }
        public bool R_RiGroups_EDIT { get { return HasRight(GARROLIA_UserRight.R_RiGroups_EDIT); } }
        public bool R_Setup { get { return HasRight(GARROLIA_UserRight.R_Setup); } }
        public bool R_Fleet { get { return HasRight(GARROLIA_UserRight.R_Fleet); } }

        /// <summary>Member of the TERMINAL_ADMIN right group (the seeded terminal administrators).</summary>
        public bool rgtTerminalAdmin { get { return IsInGroup("TERMINAL_ADMIN"); } set { SetGroup("TERMINAL_ADMIN", value); } }
        /// <summary>Member of the KEY_MANAGER right group.</summary>
        public bool rgtKeyManager { get { return IsInGroup("KEY_MANAGER"); } }
        /// <summary>Member of the BOOKING_ADMIN right group.</summary>
        public bool rgtBookingAdmin { get { return IsInGroup("BOOKING_ADMIN"); } }
    }
}

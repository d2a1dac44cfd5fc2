using System;

namespace EVLELOR
{
    public partial class GARROLIA_Booking
    {
        /// <summary>
        /// The active bookings of one type (strBSTY: "BOOK" a booking, "LOCK" a lockup) in a time window, a page of
        /// ROWCNT rows; the terminal's lockup page lists its lockups with it.
        /// </summary>
        public static GARROLIA_BookingList GetList(int ROWCNT, int PAGEINDEX, int? GID_RID, int? RID, int? GID_OID, int? OID, DateTime? DATE_START, DateTime? DATE_END, string strBSTY)
        {
            return GetList(ROWCNT, PAGEINDEX, GID_RID, RID, GID_OID, OID, DATE_START, DATE_END, strBSTY, "A");
        }
    }
}

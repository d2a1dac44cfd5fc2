/*
 * Classifies hardware from a version string by its leading characters. The first two characters
 * separate keys ("02") from boxes ("03", "05", "07", "09", "0B"), and the first three pick the box
 * variant. BoxHasScale and BoxHasInsideKey then read feature flags from that variant alone. Every
 * string check calls StartsWith directly, so a null version throws. An unmatched prefix gives
 * Unknown or false.
 */
namespace EVLELOR
{
    public static class GARROLIA_Hardware
    {
        #region BLT_HW_VERSION_String

        public static GARROLIA_Hardware_Type GetTypeFromVersion(string HW_Version)
        {
            GARROLIA_Hardware_Type HWType = GARROLIA_Hardware_Type.Unknown;

            if (HW_Version.StartsWith("02"))
                HWType = GARROLIA_Hardware_Type.Key;

            // The key and box prefixes cannot both match, so checking both in sequence never
            // overwrites a real result.
            if (HW_Version.StartsWith("03") || HW_Version.StartsWith("05") || HW_Version.StartsWith("07") || HW_Version.StartsWith("09") || HW_Version.StartsWith("0B"))
                HWType = GARROLIA_Hardware_Type.Box;

            return HWType;
        }

        #endregion

        #region BLT_HW_VERSION_String

        public static GARROLIA_Box_Type GetBoxTypeFromVersion(string HW_Version)
        {
            GARROLIA_Box_Type HWType = GARROLIA_Box_Type.Unknown;

            // The prefixes are distinct three-character strings, so at most one assignment fires.
            // For example, "0571" matches only "057" and yields BoxKeyLockedwScale. A string
            // shorter than three characters stays Unknown.
            if (HW_Version.StartsWith("030")) HWType = GARROLIA_Box_Type.BoxWithoutRFID;
            if (HW_Version.StartsWith("033")) HWType = GARROLIA_Box_Type.BoxSimRFID;
            if (HW_Version.StartsWith("037")) HWType = GARROLIA_Box_Type.BoxKeyLocked;
            if (HW_Version.StartsWith("053")) HWType = GARROLIA_Box_Type.BoxSimRFIDwScale;
            if (HW_Version.StartsWith("057")) HWType = GARROLIA_Box_Type.BoxKeyLockedwScale;
            if (HW_Version.StartsWith("077")) HWType = GARROLIA_Box_Type.BoxInsideKey;
            if (HW_Version.StartsWith("097")) HWType = GARROLIA_Box_Type.BoxInsideKeywScale;
            // "077" and "0B7" both map to BoxInsideKey, so the 0B family has no separate scale
            // variant here.
            if (HW_Version.StartsWith("0B7")) HWType = GARROLIA_Box_Type.BoxInsideKey;

            return HWType;
        }

        #endregion

        #region BLT_HW_VERSION_String

        /// <summary>
        /// Uses the same prefix set as the Box branch of GetTypeFromVersion. Both must change
        /// together, or IsBox and the type result will disagree.
        /// </summary>
        public static bool IsBox(string HW_Version)
        {
            if (HW_Version.StartsWith("03") || HW_Version.StartsWith("05") || HW_Version.StartsWith("07") || HW_Version.StartsWith("09") || HW_Version.StartsWith("0B"))
                return true;

            return false;
        }

        #endregion

        #region BLT_HW_VERSION_String

        public static bool IsKey(string HW_Version)
        {
            if (HW_Version.StartsWith("02"))
                return true;

            return false;
        }

        #endregion

        #region GARROLIA_Box_Type

        /// <summary>
        /// Only the three "wScale" variants return true. Unknown and every other value fall through
        /// the switch to false.
        /// </summary>
        public static bool BoxHasScale( GARROLIA_Box_Type BoxType )
        {
            bool HasScale = false;

            switch ( BoxType )
            {
                case GARROLIA_Box_Type.BoxKeyLockedwScale:  HasScale = true; break;
                case GARROLIA_Box_Type.BoxSimRFIDwScale:    HasScale = true; break;
                case GARROLIA_Box_Type.BoxInsideKeywScale:  HasScale = true; break;
            }

            return HasScale;
        }

        #endregion

        #region GARROLIA_Box_Type

        public static bool BoxHasInsideKey(GARROLIA_Box_Type BoxType)
        {
            bool HasInsKey = false;

            switch (BoxType)
            {
                case GARROLIA_Box_Type.BoxInsideKey:       HasInsKey = true; break;
                case GARROLIA_Box_Type.BoxInsideKeywScale: HasInsKey = true; break;
            }

            return HasInsKey;
        }

        #endregion
    }
}

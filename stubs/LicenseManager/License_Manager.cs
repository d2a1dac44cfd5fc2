// STAND-IN for the maker's licence library GalveLor.License_Manager, which can't be had here.
// Its code scheme is not known and is not reconstructed: the decoder accepts no code, so every licence
// check of the callers (002, 004, 005) sees "no valid licence" (expired). No key is made here.
// Only the members the cabinet service (002) calls are present.
namespace GalveLor.License_Manager
{
    /// <summary>The decoded licence fields (vParam1 product, vParam2 expiry date, vParam3 owners, vParam4 keys, ...).</summary>
    public struct License_DataStruct
    {
        public int vParam1;
        public int vParam2;
        public int vParam3;
        public int vParam4;
        public int vParam5;
        public int vParam6;
    }

    public class License_Decoder
    {
        /// <summary>Decodes a licence code for a device id. Stand-in: accepts no code (returns false, fields left 0).</summary>
        public bool DecodingLicenseCode(string pDeviceID, string pLicenseCode, ref License_DataStruct pResult)
        {
            pResult = new License_DataStruct();
            return false;
        }
    }

    public static partial class License_Tools
    {
        /// <summary>The date of a decoded licence. Stand-in: the format is not known, so no date is valid (MinValue = expired).</summary>
        public static System.DateTime ConvertLicenseDateToDateTime(int pLicenseDate)
        {
            return System.DateTime.MinValue;
        }
    }
}

// STAND-IN (see License_Manager.cs): the member of the licence library that the LENEL service (004) calls.
namespace GalveLor.License_Manager
{
    public static partial class License_Tools
    {
        /// <summary>
        /// The request code a licence is asked for with. Stand-in: the maker's format is not known and is not
        /// reconstructed, so the code is just the system id and the machine name; no decoder accepts a licence for it.
        /// </summary>
        public static string GetRequestCode(string pSystemID)
        {
            return pSystemID + "-" + System.Environment.MachineName;
        }
    }
}

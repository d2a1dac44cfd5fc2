using System.IO;

namespace EVLELOR.GARROLIA_Classes
{
    public partial class GARROLIA_Log
    {
        /// <summary>
        /// The photo the terminal took for a log entry (GID_LOGNUM.jpg in the log-photo folder),
        /// or "" where there is none.
        /// </summary>
        public static string GetPhotoPath(int GID, long LOG_NUM, string LOG_TYP)
        {
            string path = GS.GetLogPhotosPath() + GID + "_" + LOG_NUM + ".jpg";
            return File.Exists(path) ? path : "";
        }
    }
}

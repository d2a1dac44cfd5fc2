using System.IO;
using System.Linq;
using EVLELOR.DataContexts;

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

        /// <summary>
        /// The newest log entry (highest LOG_NUM); an empty entry (LOG_NUM 0, no LOG_TYP) while the log is empty.
        /// </summary>
        public static P_WEB_LOG_BIN_GETALLResult GetLast()
        {
            return DAL.P_WEB_LOG_BIN_GETALL(1, 1, "LOG_NUM", "DESC", null, null).FirstOrDefault() ?? new P_WEB_LOG_BIN_GETALLResult();
        }
    }
}

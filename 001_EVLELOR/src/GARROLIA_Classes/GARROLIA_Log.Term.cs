namespace EVLELOR.GARROLIA_Classes
{
    public partial class GARROLIA_Log
    {
        /// <summary>Whether the folder of the log photos (GS.GetLogPhotosPath) exists, i.e. the camera writes photos here.</summary>
        public static bool IsPhotoDirExist()
        {
            return System.IO.Directory.Exists(GS.GetLogPhotosPath());
        }
    }
}

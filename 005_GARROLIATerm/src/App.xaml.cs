/*
 * Keeps the terminal's application-wide state in static members that every window shares. This
 * covers the logged-in operator and an optional second operator, the records being edited, list
 * query parameters and scroll offsets, and the shared status object. LogIn and Logout raise the
 * static OnLogIn and OnLogOut handlers so windows can react. Logout also ends the operators'
 * sessions through the data layer, clears both users, stops the camera and returns the main frame
 * to the access-code view. Debug and Error pass messages to the shared trace log.
 */
using System;
using System.Windows;

namespace GARROLIA_Term
{
    public partial class App : Application
    {
        public static CommonStr GlbStr = new CommonStr();
        /// <summary>
        /// Static initializer, so a single status object exists for the whole application and is
        /// shared by every view bound to it.
        /// </summary>
        public static GARROLIA_ErrorStatistic ErrorStat = new GARROLIA_ErrorStatistic();

        public static EVLELOR.GARROLIA_User LoggedUser { get; set; }


        public static EVLELOR.GARROLIA_User SecondUser = null;

        public static EVLELOR.GARROLIA_ResourceGroup ActResourceGroup = null;

        public static EVLELOR.Common.GetListParams UserListParams = null;
        public static double UserListVerticalScrollOffset = 0;

        public static EVLELOR.GARROLIA_User EditUser = null;
        public static EVLELOR.GARROLIA_AccessCode EditAC = null;
        public static EVLELOR.GARROLIA_SyncMachine EditSyncMachine = null;
        public static EVLELOR.Common.GetListParams PPlaceListParams = null;
        public static EVLELOR.GARROLIA_ParkPlace EditParkPlace = null;
        public static double PPlaceListVerticalScrollOffset = 0;

        public static EVLELOR.GARROLIA_Vehicle EditVehicle = null;
        public static EVLELOR.Common.GetListParams VehicleListParams = null;
        public static double VehicleListVerticalScrollOffset = 0;

        public static EVLELOR.GARROLIA_Vehicle_Log EditVehicleLog = null;

        public static EVLELOR.GARROLIA_ParkPlace SelectedParkPlace = null;

        public static bool IsSelectKeyBoxViewActive = false;


        #region Delegates etc.

        /// <summary>
        /// Both handlers are invoked with a null sender and null event args, so subscribers must
        /// not rely on either.
        /// </summary>
        public static EventHandler OnLogIn;
        public static EventHandler OnLogOut;
        #endregion Delegates etc.

        #region Methods
        /// <summary>
        /// Only raises OnLogIn, and only when LoggedUser was set beforehand. It does not
        /// authenticate anyone itself.
        /// </summary>
        public static void LogIn()
        {
            if (LoggedUser != null)
            {
                if (OnLogIn != null)
                {
                    OnLogIn(null, null);
                }
            }
        }

        public static void Logout()
        {
            if (LoggedUser != null)
            {
                // The data-layer logout runs only for a user who can log in or is logged in. It
                // reads GID, OID and LoggedAC from the user object.
                if (LoggedUser.CanLogin || LoggedUser.IsLoggedIn)
                {
                    EVLELOR.DAL.P_TRM_OPERATOR_LOGOUT(LoggedUser.GID, LoggedUser.OID, LoggedUser.LoggedAC.GID, LoggedUser.LoggedAC.CID, null, null, "TERM");
                }
            }
            if (SecondUser != null)
            {
                if (SecondUser.CanLogin || SecondUser.IsLoggedIn)
                {
                    EVLELOR.DAL.P_TRM_OPERATOR_LOGOUT(SecondUser.GID, SecondUser.OID, SecondUser.LoggedAC.GID, SecondUser.LoggedAC.CID, null, null, "TERM");
                }
            }
            // Both users are cleared only after the logout calls, because those calls still read
            // fields from the user objects.
            LoggedUser = null;
            SecondUser = null;

            //stop any running camera
            if (frmMain.Camera != null)
            {
                // The camera is stopped only when one exists and is running.
                if (frmMain.CameraStarted)
                {
                    frmMain.StopCamera();
                }
            }

            // Runs even when no user was set, so calling Logout always returns the terminal to the
            // access-code view and raises OnLogOut.
            frmMain.ChangeFrameSrc(GARROLIAFrame.AccessCode);
            if (OnLogOut != null)
            {
                OnLogOut(null, null);
            }
        }

        public static void Debug(string Msg)
        {
            GalveLor.TraceLog.Log.Debug(Msg);
        }

        public static void Debug(string Msg, int LoggingLevel)
        {
            // The message is written only when the configured level is at least the one given. For
            // example, with LoggingLevel 2, a call with level 3 is dropped and a call with level 1
            // is logged.
            if (GalveLor.TraceLog.LoggingLevel >= LoggingLevel)
            {
                GalveLor.TraceLog.Log.Debug(Msg);
            }
        }

        public static void Error(string Msg)
        {
            GalveLor.TraceLog.Log.Error(Msg);
        }

        #endregion Methods

    }
}

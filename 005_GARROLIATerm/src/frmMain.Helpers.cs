/*
 * Static helpers for the main window, grouped into a few kinds. Input dialogs (InputForm,
 * frmInputTime, frmInputItemSelect, frmDialogForm) are owned by MainWindow, return what the user
 * entered, and clamp numbers to the caller's range. Formatting helpers build localized headers,
 * durations, sizes and masks. Windows services are controlled through a helper service when it
 * answers, or through a local ServiceController when it does not. Program parameters are read from
 * and written to the EVLELOR.DAL parameter store. State shared with the rest of the class includes
 * the GS settings, MainWindow and the static CardReaderList, which GetCardreaderName fills on
 * first use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.ServiceProcess;

using GARROLIA;
using GARROLIA.Hardware;
using GalveLor;
using EVLELOR;
using EVLELOR.DataContexts;
using DorlaVan;
using GARROLIA_Term.Common;

namespace GARROLIA_Term
{
    public partial class frmMain : Window
    {
        #region Static Functions

        /// <summary>
        /// Builds a breadcrumb-style title from a menu path and a page name, joined with
        /// HeaderSeparator. For example, NetworkSetup gives Setup, System, Hardware and Network
        /// joined by the separator. A frame with no case here leaves both parts empty, so the
        /// result is just HeaderSeparator on its own.
        /// </summary>
        public static string GetPageHeader(GARROLIAFrame FrameName)
        {
            // Both parts start empty so that an unmatched frame still concatenates without a null.
            string tMenuHeader = "";
            string tPageHeader = "";
            switch (FrameName)
            {
                case GARROLIAFrame.SendCommands:                    
                    tMenuHeader = App.GlbStr.Setup;
                    tPageHeader = App.GlbStr.Commands;
                    break;
                case GARROLIAFrame.DatabaseSetup:
                    tMenuHeader = App.GlbStr.Setup;
                    tPageHeader = App.GlbStr.Database;
                    break;
                case GARROLIAFrame.DBConfigSetup:
                    // Sub-pages of a section repeat the parent's menu path and add the parent page
                    // name, here Database, so the breadcrumb shows the full depth.
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.Database;
                    tPageHeader = App.GlbStr.DBConfig;
                    break;
                case GARROLIAFrame.NetworkSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    tPageHeader = App.GlbStr.Network;
                    break;
                case GARROLIAFrame.SyncSetup:
                    tMenuHeader = App.GlbStr.Setup;
                    tPageHeader = App.GlbStr.SyncSetup;
                    break;
                case GARROLIAFrame.LanguageSetup:
                    tMenuHeader = App.GlbStr.Setup;
                    tPageHeader = App.GlbStr.Languagesetup;
                    break;
                case GARROLIAFrame.VoiceFeedBack:
                    tMenuHeader = App.GlbStr.Setup;
                    tPageHeader = App.GlbStr.VoiceFeedBack;
                    break;
                case GARROLIAFrame.DailyReport:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.DailyReport;
                    break;
                case GARROLIAFrame.GDPR:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.Database;
                    tPageHeader = App.GlbStr.GDPR;
                    break;
                case GARROLIAFrame.LockupSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.LockUp;
                    break;
                
                case GARROLIAFrame.BookingSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Booking;
                    break;

                case GARROLIAFrame.XMLITFSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Security;
                    tPageHeader = App.GlbStr.XMLInterface;
                    break;

                case GARROLIAFrame.AlcSensorSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    tPageHeader = App.GlbStr.AlcSensor;
                    break;

                case GARROLIAFrame.CardReaderSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    tPageHeader = App.GlbStr.Cardreader;
                    break;
                case GARROLIAFrame.CameraSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    tPageHeader = App.GlbStr.Camera;
                    break;
                case GARROLIAFrame.CameraHWConfig:
                    // Camera hardware configuration is the deepest entry, with five menu levels
                    // before the page name.
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware + HeaderSeparator + App.GlbStr.Camera;
                    tPageHeader = App.GlbStr.HWConfig;
                    break;

                case GARROLIAFrame.DateTimeSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.DateAndTime;
                    break;

                case GARROLIAFrame.CANBusSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    // The CAN bus frame is titled with the Blocks string, not a CAN-specific one.
                    tPageHeader = App.GlbStr.Blocks;
                    break;
                case GARROLIAFrame.TimingSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Timing;
                    break;

                case GARROLIAFrame.FPReaderSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    tPageHeader = App.GlbStr.FPrintReader;
                    break;
                case GARROLIAFrame.SecuritySetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Security;
                    break;
                case GARROLIAFrame.WEBCardReaderSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    tPageHeader = App.GlbStr.WebCardRdrSetup;
                    break;
                case GARROLIAFrame.SystemMenu:
                    tMenuHeader = App.GlbStr.Setup;
                    tPageHeader = App.GlbStr.System;
                    break;
                case GARROLIAFrame.HardwareMenu:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Hardware;
                    break;
                case GARROLIAFrame.SMTPSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Email;
                    break;
                case GARROLIAFrame.EmailAlarmSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Email;
                    tPageHeader = App.GlbStr.Alerts;
                    break;

                case GARROLIAFrame.PCSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Computer;
                    break;

                case GARROLIAFrame.InputOutputSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System + HeaderSeparator + App.GlbStr.Hardware;
                    tPageHeader = App.GlbStr.InputOutput;
                    break;

                case GARROLIAFrame.LoginSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Login;
                    break;

                case GARROLIAFrame.GeneralSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.General;
                    break;

                case GARROLIAFrame.FleetSetup:
                    tMenuHeader = App.GlbStr.Setup + HeaderSeparator + App.GlbStr.System;
                    tPageHeader = App.GlbStr.Fleet;
                    break;
            }
            // The separator is always placed between menu and page, even when the menu part is
            // empty.
            return tMenuHeader + HeaderSeparator + tPageHeader;
        }

        /// <summary>
        /// Removes every tablet device that WPF has registered. It reaches the non-public
        /// StylusLogic instance of InputManager.Current through reflection and calls its internal
        /// OnTabletRemoved with index 0 until TabletDevices is empty. Both member names are looked
        /// up by string at run time, so if they are missing a MissingMethodException is thrown to
        /// the caller.
        /// </summary>
        public static void DisableWPFTabletSupport()
        {
            // Get a collection of the tablet devices for this window.  
            TabletDeviceCollection devices = System.Windows.Input.Tablet.TabletDevices;

            // Will try to use OnTabletRemoved(uint) if exist.

            if (devices.Count > 0)
            {
                // Get the Type of InputManager.
                Type inputManagerType = typeof(System.Windows.Input.InputManager);

                // Call the StylusLogic property on the InputManager.Current instance.
                object stylusLogic = inputManagerType.InvokeMember("StylusLogic",
                    System.Reflection.BindingFlags.GetProperty |
                    System.Reflection.BindingFlags.Instance |
                    System.Reflection.BindingFlags.NonPublic, null,
                    System.Windows.Input.InputManager.Current, null);

                // If the reflected property yields null, the tablet devices are left registered
                // and the method returns without error.
                if (stylusLogic != null)
                {
                    //Get the type of the the WISP StylusLogic for later use.
                    Type stylusLogicType = stylusLogic.GetType();

                    // Loop until there are no more devices to remove.
                    while (devices.Count > 0)
                    {
                        // Invoke the OnTabletRemoved via reflection to force the WISP
                        // StylusLogic instance to remove the specified tablet device.
                        stylusLogicType.InvokeMember("OnTabletRemoved",
                                                     System.Reflection.BindingFlags.InvokeMethod |
                                                     System.Reflection.BindingFlags.Instance |
                                                     System.Reflection.BindingFlags.NonPublic, null,
                                                     stylusLogic, new object[] { (uint)0 });
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Only SM_REMOTESESSION decides the result. The SM_REMOTECONTROL check is written to the
        /// debug log at level 7 and does not affect the return value.
        /// </summary>
        public static bool IsRemoteControlledSession()
        {
            bool returnStatus = false;
            // A nonzero GetSystemMetrics value means the metric is set. The value itself is not
            // otherwise used.
            if (GetSystemMetrics(SystemMetric.SM_REMOTECONTROL) != 0)
                App.Debug("Session is currently remotely controlled.", 7);
            else
                App.Debug("Session is NOT currently remotely controlled.", 7);

            // True here means the process runs in a Terminal Services client session. HideMouse
            // relies on this to keep the cursor visible for remote users.
            if (GetSystemMetrics(SystemMetric.SM_REMOTESESSION) != 0)
            { 
                App.Debug("Process is associated with a Terminal Services client session.", 7);
                returnStatus = true;
            }
            else
            { 
                App.Debug("Process is NOT associated with a Terminal Services client session.", 7);
                returnStatus = false;
            }
            App.Debug("IsRemoteControlledSession Result: " + returnStatus.ToString(), 7);
            return returnStatus;
        }

        /// <summary>
        /// Opens a new modal InputForm owned by MainWindow. The form writes the entered value back
        /// into Data through the ref parameter. Each overload creates its own form instance, so no
        /// dialog state is carried over between calls.
        /// </summary>
        public static void GetData(ref InputData Data)
        {
            InputForm formInput = new InputForm();

            formInput.Owner = MainWindow;
            formInput.GetData(ref Data);
            // Forces a full garbage collection after the dialog returns. Every dialog helper in
            // this file does the same after its form closes.
            GC.Collect();
        }

        /// <summary>
        /// Same as the basic overload, with AutoLogoutTime passed to the form so it can close
        /// itself after that period of inactivity.
        /// </summary>
        public static void GetData(ref InputData Data, int AutoLogoutTime)
        {
            InputForm formInput = new InputForm();

            formInput.Owner = MainWindow;
            formInput.GetData(ref Data, AutoLogoutTime);
            GC.Collect();
        }

        public static void GetData(ref InputData Data, int AutoLogoutTime, Action timeOutExtension, Action closeAction)
        {
            InputForm formInput = new InputForm();

            formInput.Owner = MainWindow;
            // The two callbacks are assigned before GetData so the form has them for the whole
            // time the dialog is open.
            formInput.TimeOutExtensionAction = timeOutExtension;
            formInput.CloseAction = closeAction;
            formInput.GetData(ref Data, AutoLogoutTime);
            GC.Collect();
        }

        /// <summary>
        /// WType is passed through to the form to select its entry style.
        /// </summary>
        public static void GetData(ref InputData Data, WriteType WType)
        {
            InputForm formInput = new InputForm();

            formInput.Owner = MainWindow;
            formInput.GetData(ref Data, WType);
            GC.Collect();
        }

        /// <summary>
        /// Adds a keyboard language for the on-form keyboard on top of the WriteType overload.
        /// </summary>
        public static void GetData(ref InputData Data, WriteType WType, KeyboardLanguage KLang)
        {
            InputForm formInput = new InputForm();
            formInput.Owner = MainWindow;
            formInput.GetData(ref Data, WType, KLang);
            GC.Collect();
        }

        /// <summary>
        /// Asks for a weight and always returns grams clamped to MinValue..MaxValue. In gram mode
        /// the entry is an integer. In pound mode Value is shown in pounds, and the entry is
        /// converted back to grams.
        /// </summary>
        public static int GetWeight(string Message, int Value, int MinValue, int MaxValue)
        {
            int returnValue = 0;

            if (GS.WeightUnit == WeightUnitType.Gram)
            {
                // These are the digit counts of the bounds, not the bounds themselves. For
                // example, MinValue 0 gives "1" and MaxValue 5000 gives "4", and both are passed
                // to InputData as strings.
                string k1str = MinValue.ToString().Length.ToString();
                string k2str = MaxValue.ToString().Length.ToString();
                InputData Data = new InputData(Message + " (g)", Value.ToString(), Value.ToString(), k1str, k2str, InputDataType.tInteger, "", false);
                InputForm formInput = new InputForm();
                formInput.Owner = MainWindow;
                formInput.GetData(ref Data);
                try
                {
                    // A non-numeric or overflowing entry makes Convert.ToInt32 throw. The catch
                    // then keeps the original Value, which is still clamped below.
                    returnValue = Convert.ToInt32(Data.Value);
                }
                catch 
                {
                    returnValue = Value;
                }
            }
            else
            {
                double LBValue = GARROLIA_Units.GramToPound(Value);
                // In pound mode the label gets " (lb)" and the entry is typed as a double. The
                // fixed "0" and "23" replace the digit-count strings used in gram mode.
                InputData Data = new InputData(Message + " (lb)", LBValue.ToString(), LBValue.ToString(), "0", "23", InputDataType.tDouble, "", false);
                InputForm formInput = new InputForm();
                formInput.Owner = MainWindow;
                formInput.GetData(ref Data);
                double d;
                try
                {
                    d = CU.GetDoubleFromStr(Data.Value);
                }
                catch
                {
                    // An unparsable pound entry becomes 0 lb, which converts to 0 g and is then
                    // raised to MinValue by the clamp.
                    d = 0;
                }
                returnValue = GARROLIA_Units.PoundToGram(d);
            }

            // The clamp runs for both units. For example, Min 100 and Max 5000 with a converted
            // 7000 returns 5000, and 40 returns 100.
            if (returnValue < MinValue)
                returnValue = MinValue;
            if (returnValue > MaxValue)
                returnValue = MaxValue;
            GC.Collect();
            return returnValue;
        }

        /// <summary>
        /// Shows frmInputTime, which also receives GS.OperLogoutTime. Value is passed by ref, so
        /// the caller's variable is updated in place.
        /// </summary>
        public static MyDialogResult GetTimeInMinute(string Message, ref int Value, int MinValue, int MaxValue, int MinuteStep)
        {
            MyDialogResult returnValue = new frmInputTime() { Owner = MainWindow }
                .GetTimeInMinute(Message, ref Value, MinValue, MaxValue, MinuteStep, GS.OperLogoutTime);
            // Value is clamped only when the user confirmed with tOk. On any other result,
            // whatever the form left in Value is returned unclamped.
            if (returnValue == MyDialogResult.tOk)
            {
                if (Value < MinValue)
                    Value = MinValue;
                if (Value > MaxValue)
                    Value = MaxValue;
            }
            GC.Collect();
            return returnValue;
        }

        /// <summary>
        /// Returns the date the form gives back. DefDate is the starting value shown to the user.
        /// </summary>
        public static DateTime GetDate(DateTime DefDate, string Message)
        {
            var formInput = new InputForm();
            formInput.Owner = MainWindow;
            DateTime retDate = formInput.GetDate(DefDate, Message);
            GC.Collect();
            return retDate;
        }

        /// <summary>
        /// Nullable variant. The form receives both the original DefDate, which may be null, and a
        /// concrete start date, which is DefDate or the current time when DefDate is null.
        /// </summary>
        public static DateTime? GetDateNull(DateTime? DefDate, string Message)
        {
            var formInput = new InputForm();
            formInput.Owner = MainWindow;
            DateTime dt = DateTime.Now;
            if (DefDate != null) dt = DefDate.Value;
            DateTime? retDate = formInput.GetDateNull(DefDate, dt, Message);
            GC.Collect();
            return retDate;
        }

        /// <summary>
        /// Shorthand that selects from a list with OneOrNone selection mode.
        /// </summary>
        public static string SelectItem(string Message, List<string> Items, string SelectedValue)
        {
            return SelectItem(Message, Items, SelectedValue, ItemSelectionMode.OneOrNone);
        }

        /// <summary>
        /// Only the dictionary values are shown, in the dictionary's enumeration order. The keys
        /// are dropped, so the caller gets back the selected text, not its key.
        /// </summary>
        public static string SelectItem(string Message, Dictionary<int, string> Items, string SelectedValue, ItemSelectionMode SelectionMode)
        {
            List<string> PIList = new List<string>();
            foreach (KeyValuePair<int, string> kvp in Items)
                PIList.Add(kvp.Value);
            return SelectItem(Message, PIList, SelectedValue, SelectionMode);
        }

        public static string SelectItem(string Message, List<string> Items, string SelectedValue, ItemSelectionMode SelectionMode)
        {
            // Horizontal layout is the default orientation for list-based selection.
            return SelectItem(Message, Items, SelectedValue, SelectionMode, Orientation.Horizontal);
        }

        /// <summary>
        /// The final overload that the other SelectItem overloads chain into. It opens
        /// frmInputItemSelect owned by MainWindow and returns the value string the form reports.
        /// </summary>
        public static string SelectItem(string Message, List<string> Items, string SelectedValue, ItemSelectionMode SelectionMode, Orientation ItemsOrientation)
        {
            var formInput = new frmInputItemSelect();
            formInput.Owner = MainWindow;
            string retSelectedValue = formInput.SelectItem(Message, Items, SelectedValue, SelectionMode, ItemsOrientation);
            GC.Collect();
            return retSelectedValue;
        }

        /// <summary>
        /// Generic selection over ISelectable items. It returns the chosen item as ISelectable
        /// rather than as T, so callers cast it back if they need the concrete type.
        /// </summary>
        public static ISelectable SelectItem2<T>(string Message, IEnumerable<T> Items, ItemSelectionMode SelectionMode) where T : ISelectable
        {
            var formInput = new frmInputItemSelect();
            formInput.Owner = MainWindow;
            ISelectable retSelectedValue = formInput.SelectItem(Message, Items, SelectionMode);
            GC.Collect();
            return retSelectedValue;
        }

        /// <summary>
        /// Returns a configured but unshown dialog owned by MainWindow. The caller must show it and
        /// decide when it closes.
        /// </summary>
        public static frmDialogForm GetDialog(bool playSound = false)
        {
            var DialogFrm = new frmDialogForm(playSound) { Owner = MainWindow };
            return DialogFrm;
        }

        /// <summary>
        /// Convenience overload without an app adapter, so no logout hook is attached.
        /// </summary>
        public static MyDialogResult GetConfirmation(string Message, DialogType DType, MessageType MType)
        {
            return GetConfirmation(Message, DType, MType, null);
        }

        /// <summary>
        /// Logs the message by severity, shows a modal confirmation and returns the user's choice.
        /// Warnings go to Warn, while errors and fatal messages both go to Error. Other message
        /// types are not logged.
        /// </summary>
        public static MyDialogResult GetConfirmation(string Message, DialogType DType, MessageType MType, Interfaces.IAppAdapter appAdapter, bool playSound = false)
        {
            if (MType == MessageType.tWarning)
            {
                TraceLog.Log.Warn(Message);
            }
            if (MType == MessageType.tError)
            {
                TraceLog.Log.Error(Message);
            }
            if (MType == MessageType.tFatal)
            {
                TraceLog.Log.Error(Message);
            }

            var DialogFrm = new frmDialogForm(playSound);
            DialogFrm.Owner = MainWindow;

            // Closes the dialog when the adapter raises OnLogOut, so a logout does not leave the
            // modal confirmation blocking the UI.
            EventHandler logOutHandler = new EventHandler((o, j) =>
            {
                DialogFrm.Close();
            });
            if (appAdapter != null)
            {
                appAdapter.OnLogOut += logOutHandler;
            }

            MyDialogResult retMyDlgResult = DialogFrm.GetConfirmation(Message, DType, MType);
            // The handler is detached after the dialog returns, so later logouts do not try to
            // close a form that is already gone.
            if (appAdapter != null)
                appAdapter.OnLogOut -= logOutHandler;
            GC.Collect();
            return retMyDlgResult;
        }

        /// <summary>
        /// Auto-closing variant. It logs the same way as the adapter overload, passes AutoCloseTMO
        /// to the dialog, and creates the form without a sound option.
        /// </summary>
        public static MyDialogResult GetConfirmation(string Message, DialogType DType, MessageType MType, int AutoCloseTMO)
        {
            if (MType == MessageType.tWarning)
                TraceLog.Log.Warn(Message);
            if (MType == MessageType.tError) TraceLog.Log.Error(Message);
            if (MType == MessageType.tFatal) TraceLog.Log.Error(Message);

            var DialogFrm = new frmDialogForm();
            DialogFrm.Owner = MainWindow;
            MyDialogResult retMyDlgResult = DialogFrm.GetConfirmation(Message, DType, MType, AutoCloseTMO);
            GC.Collect();
            return retMyDlgResult;
        }

        /// <summary>
        /// Shows the rows of a DataTable as the message. Unlike the string overloads, nothing is
        /// written to the trace log.
        /// </summary>
        public static MyDialogResult GetConfirmation(DataTable MessageTable, DialogType DType, MessageType MType)
        {
            var DialogFrm = new frmDialogForm();
            DialogFrm.Owner = MainWindow;
            MyDialogResult retMyDlgResult = DialogFrm.GetConfirmation(MessageTable, DType, MType);
            GC.Collect();
            return retMyDlgResult;
        }

        /// <summary>
        /// Shows label/value pairs from the dictionary. As with the table overload, no logging
        /// takes place.
        /// </summary>
        public static MyDialogResult GetConfirmation(Dictionary<string, string> Dict, DialogType DType, MessageType MType)
        {
            var DialogFrm = new frmDialogForm();
            DialogFrm.Owner = MainWindow;
            MyDialogResult retMyDlgResult = DialogFrm.GetConfirmation(Dict, DType, MType);
            GC.Collect();
            return retMyDlgResult;
        }

        /// <summary>
        /// Dictionary variant with a header text and an automatic close timeout.
        /// </summary>
        public static MyDialogResult GetConfirmation(string Header, Dictionary<string, string> Dict, DialogType DType, MessageType MType, int AutoCloseTMO)
        {
            var DialogFrm = new frmDialogForm();
            DialogFrm.Owner = MainWindow;
            MyDialogResult retMyDlgResult = DialogFrm.GetConfirmation(Header, Dict, DType, MType, AutoCloseTMO);
            GC.Collect();
            return retMyDlgResult;
        }

        /// <summary>
        /// Builds a multi-line owner block. The full name is always included, and each phone number
        /// is included only if it is non-blank after trimming. Every line, including the last, ends
        /// with LBR.
        /// </summary>
        public static string GetNameAndContactInfo(GARROLIA_User user)
        {
            string retStr = App.GlbStr.Owner + ": " + user.FULLNAME + LBR;
            // Blank or whitespace-only phone fields are skipped, so they do not produce empty
            // labelled lines.
            if (user.TEL_NUM1.Trim() != "")
                retStr += App.GlbStr.Phone1 + ": " + user.TEL_NUM1 + LBR;
            if (user.TEL_NUM2.Trim() != "")
                retStr += App.GlbStr.Phone2 + ": " + user.TEL_NUM2 + LBR;
            return retStr;
        }

        /// <summary>
        /// Dictionary form of the same owner data for the dictionary-based GetConfirmation
        /// overloads. The localized labels, with ": " appended, are the keys.
        /// </summary>
        public static Dictionary<string, string> GetNameAndContactInfoDict(GARROLIA_User user)
        {
            Dictionary<string, string> retDict = new Dictionary<string, string>();

            retDict.Add(App.GlbStr.Owner + ": ", user.FULLNAME);
            if (user.TEL_NUM1.Trim() != "") retDict.Add(App.GlbStr.Phone1 + ": ", user.TEL_NUM1);
            if (user.TEL_NUM2.Trim() != "") retDict.Add(App.GlbStr.Phone2 + ": ", user.TEL_NUM2);
            return retDict;
        }

        /// <summary>
        /// Formats a minute count as days, hours and minutes using the localized unit words, then
        /// lowercases the result. For example, 90 gives "1 hour 30 minute" and 1500 gives "1 day 1
        /// hour " with a trailing space. Zero gives an empty string.
        /// </summary>
        public static string MinutesToTimeStr(int TotalMinutes)
        {
            string Ret = "";
            TimeSpan timSpan = TimeSpan.FromMinutes(TotalMinutes);
            // The minute part appears only when the remainder within the hour is nonzero. For
            // example, 120 minutes leaves Ret empty here and becomes "2 hour ".
            if (timSpan.Minutes > 0)
                Ret = timSpan.Minutes.ToString() + " " + App.GlbStr.Minute;
            // The hour part is also forced once the total reaches a day. For example, 1440 minutes
            // becomes "1 day 0 hour ". The single bar evaluates both comparisons.
            if (timSpan.TotalHours >= 24 | timSpan.Hours >= 1)
                Ret = timSpan.Hours + " " + App.GlbStr.Hour + " " + Ret;
            // Days are prefixed last, so the final order reads days, hours, minutes.
            if (timSpan.TotalDays >= 1)
                Ret = timSpan.Days.ToString() + " " + App.GlbStr.Day + " " + Ret;
            return Ret.ToLower();
        }

        /// <summary>
        /// Only sets the main window to Minimized. Nothing else about the window changes.
        /// </summary>
        public static void AppToTray()
        {
            Application.Current.MainWindow.WindowState = WindowState.Minimized;
        }

        /// <summary>
        /// Maps false to Hidden, which keeps the element's layout space. BoolToVisibility maps
        /// false to Collapsed instead.
        /// </summary>
        public static Visibility BoolToVisibilityHidden(bool Visible)
        {
            if (Visible)
                return Visibility.Visible;
            else
                return Visibility.Hidden;
        }

        /// <summary>
        /// Hides the cursor only when GS.HideMouseCursor is set. In a Terminal Services session the
        /// arrow stays visible. Locally the override is set to Arrow and then to None.
        /// </summary>
        public static void HideMouse()
        {
            App.Debug("HideMouse", 8);
            if (GS.HideMouseCursor)
            {
                if (IsRemoteControlledSession())
                {
                    Mouse.OverrideCursor = Cursors.Arrow;
                }
                else
                {
                    Mouse.OverrideCursor = Cursors.Arrow;
                    Mouse.OverrideCursor = Cursors.None;
                }
            }
        }

        /// <summary>
        /// Convert a string to an Integer under a min max condition
        /// The "default value" is the value which needs to be returned
        /// If the function is provided with a min-max input it checks to cap the value
        /// to be within al lthe extremities
        /// </summary>
        /// <param name="StrValue"></param>
        /// <param name="MinValue"></param>
        /// <param name="MaxValue"></param>
        /// <param name="DefValue"></param>
        /// <returns></returns>
        public static int GetIntFromString(string StrValue, int MinValue, int MaxValue, int DefValue)
        {
            // A null StrValue converts to 0 and is then clamped. Only text that is not a number,
            // or is out of int range, reaches the catch.
            int returnValue;
            try
            {
                returnValue = Convert.ToInt32(StrValue);
                if (returnValue < MinValue)
                    returnValue = MinValue;
                if (returnValue > MaxValue)
                    returnValue = MaxValue;
                // For example, "150" with range 0..100 and default 50 returns 100, while "abc"
                // returns 50.
                return returnValue;
            }
            catch
            {
                // The default is returned as is and is not clamped to the range.
                return DefValue;
            }
        }

        /// <summary>
        /// Returns the human-readable file size for an arbitrary, 64-bit file size 
        /// The default format is "0.## XB", e.g. "4.2 KB" or "1.43 GB".
        /// Source: https://stackoverflow.com/questions/281640/how-do-i-get-a-human-readable-file-size-in-bytes-abbreviation-using-net
        /// </summary>
        public static string BytesToString(long byteCount)
        {
            // Each step up the suffix array is a factor of 1024.
            string[] suf = { "B", "KB", "MB", "GB", "TB", "PB", "EB" }; //Longs run out around EB
            // Zero is handled separately because the logarithm of 0 is negative infinity and
            // cannot pick a suffix.
            if (byteCount == 0)
                return "0" + suf[0];
            long bytes = Math.Abs(byteCount);
            // The suffix index is the floor of log base 1024. For example, 1536 bytes gives log
            // about 1.06, so index 1, KB.
            int place = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            double num = Math.Round(bytes / Math.Pow(1024, place), 1);
            // The value is rounded to one decimal place and has no space before the suffix. For
            // example, 1536 becomes "1.5KB" and -2048 becomes "-2KB", because the sign is
            // reapplied after working on the absolute value.
            return (Math.Sign(byteCount) * num).ToString() + suf[place];
        }

        /// <summary>
        /// Treats null, a database null and WPF's unset-value marker as missing data. The last two
        /// are compared by reference against their single shared instances.
        /// </summary>
        public static bool DataIsNotNull(object Data)
        {
            if (Data == null)
                return false;
            if (Data == DBNull.Value)
                return false;
            if (Data == DependencyProperty.UnsetValue)
                return false;
            return true;
        }

        /// <summary>
        /// Sets one character and pads the mask just far enough to make CharNum a valid index.
        /// </summary>
        public static string SetMaskChar(string OriMask, int CharNum, char SetChar)
        {
            return SetMaskChar(OriMask, CharNum, SetChar, CharNum + 1);
        }

        public static string SetMaskChar(string OriMask, int CharNum, char SetChar, int MinMaskLength)
        {
            // Short masks are right-padded with '0'. For example, "10" with CharNum 4 pads to
            // "10000" and returns "1000X" for 'X'. A mask already longer than MinMaskLength is
            // left at its length.
            if (OriMask.Length < MinMaskLength)
                OriMask = OriMask.PadRight(MinMaskLength, '0');
            System.Text.StringBuilder sb = new System.Text.StringBuilder(OriMask);
            sb[CharNum] = SetChar;
            return sb.ToString();
        }

        /// <summary>
        /// This function checks the Array so that there are no overruns
        /// </summary>
        /// <param name="ItemCnt"></param>
        /// <param name="StrArray"></param>
        /// <returns></returns>
        public static string GetStrfromArray(int ItemCnt, string[] StrArray)
        {
            // Returns an empty string instead of throwing for a null array or an index past the
            // end. For example, index 3 on a 3-element array returns "".
            if (StrArray == null) return "";
            if (StrArray.Length < ItemCnt + 1) return "";
            return StrArray[ItemCnt];
        }

        /// <summary>
        /// Reloads the static CardReaderList from GARROLIA_CardReader and replaces the previous
        /// list.
        /// </summary>
        public static void InitCardReaderList()
        {
            App.Debug("InitCardReaderList", 8);
            CardReaderList = GARROLIA_CardReader.GetCardreaders();
        }

        public static void GetCardreaderName(int ReaderNum, out string ReaderName, out string ReaderDesc)
        {
            // Loads the reader list on first use. An empty result is reloaded again on every later
            // call.
            if (frmMain.CardReaderList.Count == 0) InitCardReaderList();
            // The first reader whose ID equals ReaderNum is used. Any later readers with the same
            // ID are ignored.
            GARROLIA_CardReader CR = frmMain.CardReaderList.Find(c => c.ID == ReaderNum);
            if (CR != null)
            {
                ReaderName = CR.Name;
                ReaderDesc = CR.Description;
            }
            else
            {
                // For an unknown reader, both outputs still get a value that contains the number.
                // For example, 7 gives "Type: 7" and the localized unknown-reader text followed by
                // ": (7)".
                ReaderName = "Type: " + ReaderNum.ToString();
                ReaderDesc = App.GlbStr.UnknownCardreade + ": (" + ReaderNum.ToString() + ")";
            }
        }

        /// <summary>
        /// False maps to Collapsed, so the element also gives up its layout space.
        /// </summary>
        public static Visibility BoolToVisibility(bool Value)
        {
            if (Value)
                return Visibility.Visible;
            return Visibility.Collapsed;
        }

        /// <summary>
        /// Starts a remote-support executable from a fixed folder. If the file does not exist,
        /// nothing happens.
        /// </summary>
        public static void StartTeamViewer()
        {
            try
            {
                string tPrgLocation = "D:\\GARROLIA\\Team\\";
                string tPrgName = tPrgLocation + "TeamViewer.exe";

                //Check if teamviewer is present on PC.
                if (!System.IO.File.Exists(tPrgName))
                    tPrgName = "";
                // An empty name marks the file as missing and skips the launch.
                if (tPrgName.Length > 0)
                {
                    Process tProc = new Process();
                    ProcessStartInfo tProcStartInfo = new ProcessStartInfo(tPrgName);
                    {
                        // UseShellExecute is false, so the file is started directly rather than
                        // through the shell. The working directory is set to the program's own
                        // folder.
                        tProcStartInfo.UseShellExecute = false;
                        tProcStartInfo.WindowStyle = ProcessWindowStyle.Normal;
                        tProcStartInfo.CreateNoWindow = false;
                        tProcStartInfo.WorkingDirectory = tPrgLocation;
                    }
                    tProc.StartInfo = tProcStartInfo;
                    tProc.Start();
                    // Close releases this Process object's handle only. The started program keeps
                    // running.
                    tProc.Close();
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Error code 2 is raised when TeamViewer is not present.
            }
        }

        /// <summary>
        /// Loads two device defaults, DEF_RELE and DEF_ZLED, from the parameter store for the
        /// current system group. Each is taken from PROP3 of the first matching row. When there is
        /// no row or PROP3 is empty, the current GS value stays unchanged.
        /// </summary>
        public static void LoadOpenParams()
        {
            try
            {
                int SyGID;
                EVLELOR.DataContexts.P_TBL_PRG_PARAMS_GETResult PRMRow;

                SyGID = GS.SYSGID;
                // FirstOrDefault gives null when no parameter row exists, which the following
                // check handles.
                PRMRow = EVLELOR.DAL.P_TBL_PRG_PARAMS_GETALL(SyGID, null, "DEF_RELE", null, null, null, null, null).FirstOrDefault();
                if (PRMRow != null)
                    if (DataIsNotNull(PRMRow.PROP3))
                        GS.DEF_RELE = (int)PRMRow.PROP3;

                // SyGID is read again from GS.SYSGID for the second lookup. The value is the same
                // as for the first lookup.
                SyGID = GS.SYSGID;
                PRMRow = EVLELOR.DAL.P_TBL_PRG_PARAMS_GETALL(SyGID, null, "DEF_ZLED", null, null, null, null, null).FirstOrDefault();
                if (PRMRow != null)
                    if (DataIsNotNull(PRMRow.PROP3))
                        GS.DEF_ZLED = (int)PRMRow.PROP3;
            }
            catch (Exception ex)
            {
                //OK Button as a default One for Rele Led -> 2
                GS.DEF_RELE = 2;
                //To have a correct entered number for On Grid Green Led
                GS.DEF_ZLED = 3;
                // Any failure resets both defaults, including one that was already loaded
                // successfully, and logs the message instead of rethrowing.
                TraceLog.Log.Error("LoadOpenParams! Msg: " + ex.Message);
            }
        }

        /// <summary>
        /// Updates the in-memory flag first and then persists SERVICE_MODE as 1 or 0 with the
        /// current time. There is no catch, so a failing write propagates with GS.ServiceMode
        /// already changed.
        /// </summary>
        public static void SetServiceMode(bool State)
        {
            GS.ServiceMode = State;
            if (State)
                EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 75, "SERVICE_MODE", "", 1, 0, 0, DateTime.Now);
            else
                EVLELOR.DAL.P_TBL_PRG_PARAMS_ADDMOD(GS.SYSGID, 75, "SERVICE_MODE", "", 0, 0, 0, DateTime.Now);
        }

        /// <summary>
        /// Restart a service
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <returns></returns>
        public static bool RestartService(string ServiceName)
        {
            // Uses the helper service when it answers, and otherwise a local ServiceController.
            // Every failure path shows an error dialog, which also logs it, and returns false.
            bool returnStatus = false;
            try
            {
                // IsHelperServiceActive opens its own client to probe the service, so this path
                // creates two clients in sequence.
                if (IsHelperServiceActive())
                {
                    using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                    {
                        returnStatus = client.RestartService(ServiceName);
                        // The helper reports failure by its return value. Its last error message
                        // is shown to the user.
                        if (returnStatus == false)
                            GetConfirmation(client.GetLastError().Message, DialogType.tOk, MessageType.tError);
                    }
                }
                else
                {
                    using (ServiceController s = new ServiceController(ServiceName))
                    if (s != null)
                    {
                        // Only a running service is restarted. Any other state returns false
                        // without a message.
                        if (s.Status == ServiceControllerStatus.Running)
                        {
                            s.Stop();
                            // Waits up to 20 seconds for Stopped. On timeout WaitForStatus throws,
                            // and the catch reports the error. Start is not awaited, so true means
                            // the start was requested, not that the service is running.
                            s.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 20));
                            s.Start();
                            returnStatus = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnStatus = false;
                GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return returnStatus;
        }

        /// <summary>
        /// Stop a service
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <returns></returns>
        public static bool StopService(string ServiceName)
        {
            // Follows the same helper-first path as RestartService, but only stops the service.
            bool returnStatus = false;
            try
            {
                if (IsHelperServiceActive())
                {
                    using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                    {
                        returnStatus = client.StopService(ServiceName);
                        if (returnStatus == false)
                            GetConfirmation(client.GetLastError().Message, DialogType.tOk, MessageType.tError);
                    }
                }
                else
                {
                    using (ServiceController s = new ServiceController(ServiceName))
                    if (s != null)
                    {
                        // A service that is not running returns false silently, so a service that
                        // was already stopped reports false here.
                        if (s.Status == ServiceControllerStatus.Running)
                        {
                            s.Stop();
                            // True is returned only after Stopped is reached within 20 seconds. A
                            // timeout throws into the catch.
                            s.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 20));
                            returnStatus = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnStatus = false;
                GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return returnStatus;
        }

        /// <summary>
        /// Start service
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <returns></returns>
        public static bool StartService(string ServiceName)
        {
            // Follows the same helper-first path as RestartService, but starts or resumes the
            // service.
            bool returnStatus = false;
            try
            {
                if (IsHelperServiceActive())
                {
                    using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                    {
                        returnStatus = client.StartService(ServiceName);
                        if (returnStatus == false)
                            GetConfirmation(client.GetLastError().Message, DialogType.tOk, MessageType.tError);
                    }
                }
                else
                {
                    using (ServiceController s = new ServiceController(ServiceName))
                    if (s != null)
                    {
                        // Only Stopped or Paused services are acted on. Pending states return
                        // false without a message. The single bar evaluates both comparisons.
                        if (s.Status == ServiceControllerStatus.Stopped | s.Status == ServiceControllerStatus.Paused)
                        {
                            // A paused service is resumed with Continue, because Start applies
                            // only to a stopped service.
                            if (s.Status == ServiceControllerStatus.Paused)
                                s.Continue();
                            else
                                s.Start();
                            // Waits up to 20 seconds for Running before reporting success. A
                            // timeout throws into the catch.
                            s.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 20));
                            returnStatus = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                returnStatus = false;
                GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return returnStatus;
        }

        /// <summary>
        /// Check whether a service is running
        /// </summary>
        /// <param name="ServiceName"></param>
        /// <returns></returns>
        public static bool IsServiceRunning(string ServiceName)
        {
            // Always queries the local service control manager and never the helper service. An
            // error such as an unknown service name shows a dialog and returns false.
            bool returnStatus = false;
            try
            {
                using (ServiceController s = new ServiceController(ServiceName))
                if (s != null)
                {
                    TraceLog.Log.Debug("IsServiceRunning " + ServiceName + ": " + s.Status.ToString());
                    if (s.Status == ServiceControllerStatus.Running)
                        returnStatus = true;
                }
            }
            catch (Exception ex)
            {
                returnStatus = false;
                GetConfirmation(ex.Message, DialogType.tOk, MessageType.tError);
            }
            return returnStatus;
        }

        /// <summary>
        /// Probes the helper service by calling GetVersion. Any exception counts as not active and
        /// is logged as an error. The result is written at debug level only when the logging level
        /// is at least 7.
        /// </summary>
        public static bool IsHelperServiceActive()
        {
            bool returnStatus = false;
            try
            {
                using (HelperServiceReference.HelperClient client = new HelperServiceReference.HelperClient())
                {
                    client.GetVersion();
                    returnStatus = true;
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("IsHelperServiceActive Exception:" + ex.Message);
            }
            if (TraceLog.LoggingLevel >= 7)
                TraceLog.Log.Debug("IsHelperServiceActive - Result: " + returnStatus.ToString());
            return returnStatus;
        }

        /// <summary>
        /// Convert the VBA Data to Char
        /// It is used by the Display and for calculations
        /// </summary>
        /// <param name="VBA"></param>
        /// <returns></returns>
        public static string ConvertVBAToChar(int VBA)
        {
            // With at most one VBA configured, no prefix is returned for any number.
            if (GS.AllVBANums <= 1)
                return "";
            string KPVBA = "";
            // Numbers 1 to 4 map to letter prefixes, and any other number gives an empty string.
            // For example, VBA 3 with two or more configured gives "C-".
            switch (VBA)
            {
                case 1:
                    KPVBA = "A-";
                    break;
                case 2:
                    KPVBA = "B-";
                    break;
                case 3:
                    KPVBA = "C-";
                    break;
                case 4:
                    KPVBA = "D-";
                    break;
            }
            return KPVBA;

        }

        /// <summary>
        /// Get the KP depending on its VBA number and on the way the VBAs are numbered (Channel_A through _D_Start_Pos)
        /// This Function takes into consideration that GS.Cont_Numbering is True
        /// </summary>
        public static string GetKP_Str(int VBA, int KP)
        {
            // Delegates entirely to the shared utility, so the numbering rules live there.
            return EVLELOR.Common.GARROLIA_Util.GetKP_Str(VBA, KP);
        }

        #endregion Static Functions

    }
}

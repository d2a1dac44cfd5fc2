using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// The terminal's settings. Connection strings and the server type come from TermSetup.xml (frmMain.LoadSetupXML),
    /// the value-storage flags from the command line; the rest are PRG_PARAMS rows of this system, read by InitFromDB
    /// (numbers from PRG_PARAMS_Enum; flags and numbers in PROP3, texts in PROP2). The values here are the defaults
    /// while a row is missing.
    /// </summary>
    public static partial class GS
    {
        #region From TermSetup.xml and the command line

        public static string ConnectionString = "";
        public static string MasterDBConnectionString = "";
        public static string SQL_Server_Type = "";
        public static string SQL2005_GARROLIA_ConnStr = "";
        public static string SQL2005_Master_ConnStr = "";
        public static string SQL2014_GARROLIA_ConnStr = "";
        public static string SQL2014_Master_ConnStr = "";

        public static bool IsValueStorageSystem = false;
        public static ValueStoreSystemSide VSSSide = ValueStoreSystemSide.Both;
        public static string VSS_OtherSideMachName = "";

        #endregion

        #region Language and formats

        public static string AktLanguage = "EN";
        public static string AktLocalization = "";

        #endregion

        #region Access codes and login

        public static int AccessCodePrefixLength = 0;
        public static int AccessCodeMinLength = 4;
        public static int AccessCodeMaxLength = 8;
        public static int OperLogoutTime = 30;
        public static bool HideMouseCursor = true;
        public static int WrongLoginLimit = 0;
        public static int DEF_RELE = 2;
        public static int DEF_ZLED = 3;
        public static bool ServiceMode = false;
        public static int Login_Def_Filter_Option = (int)LoginFilterOption.All;
        public static bool IsKeyDescriptionEnable = false;
        public static int KeyDescriptionTime = 60;

        #endregion

        #region Timing and screen

        public static int AutoLogoutTime = 60;
        public static int ScreenOffTime = 0;
        public static bool AutoMonitorOffOnMaindoorclose = false;
        public static bool PlaySoundOnError = false;
        public static int ReportStrMaxLength = 30;
        public static string NTP_Server = "";

        #endregion

        #region Cabinet

        public static int Channel_A_KP_Cnt = 0;
        public static int Channel_B_KP_Cnt = 0;
        public static int Channel_C_KP_Cnt = 0;
        public static int Channel_D_KP_Cnt = 0;
        public static int Reserved_weight_limit = 0;

        #endregion

        #region Devices

        public static bool FPrint_Enabled = false;
        public static string FPrint_Comport = "";
        public static bool Del_All_FP_TMPLate_At_Start = false;

        public static bool FaceRecog_Enabled = false;
        public static bool FaceRecog_Inited = false;
        public static string FaceRecog_IP_Address = "";
        public static int FaceRecog_Port = 4370;
        public static int FaceRecog_WaitForRec_Time = 10;

        public static bool Alc_Sensor_Enabled = false;
        public static string Alc_Sensor_COM_Port = "";
        public static double Alc_Limit = 0;
        public static int Alc_Sensor_TimeOut = 30;

        public static bool Camera_Enabled = false;
        public static string Camera_Resolution = "";
        public static int Camera_Min_Res_Width = 320;
        public static int Camera_Min_Res_Height = 240;
        public static int Camera_Max_Res_Width = 1920;
        public static int Camera_Max_Res_Height = 1080;

        #endregion

        #region Voice feedback (folder per language below VoiceFeedBack\LANG\)

        public static bool VFB_Enabled = false;
        public static int VFB_Volume = 32200;
        public static string VFB_EN = "";
        public static string VFB_HU = "";
        public static string VFB_SV = "";
        public static string VFB_PL = "";
        public static string VFB_DE = "";
        public static string VFB_RU = "";
        public static string VFB_RO = "";
        public static string VFB_AR = "";
        public static string VFB_IT = "";
        public static string VFB_FR = "";
        public static string VFB_ES = "";
        public static string VFB_NL = "";
        public static string VFB_FI = "";
        public static string VFB_TR = "";
        public static string VFB_SR = "";
        public static string VFB_HR = "";

        #endregion

        #region GDPR (days after which the GDPR task removes data; 0 = never)

        public static int GDPR_Del_Users = 0;
        public static int GDPR_Del_Log = 0;
        public static int GDPR_Del_Admin_Log = 0;
        public static int GDPR_Del_Backup_Files = 0;

        /// <summary>Reads the GDPR settings (GDPR_DEL_* rows) again.</summary>
        public static void LoadGDPRConfig()
        {
            GDPR_Del_Users = DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.GDPR_DEL_USERS, GDPR_Del_Users);
            GDPR_Del_Log = DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.GDPR_DEL_LOG, GDPR_Del_Log);
            GDPR_Del_Admin_Log = DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.GDPR_DEL_ADMIN_LOG, GDPR_Del_Admin_Log);
            GDPR_Del_Backup_Files = DAL.GetParamPROP3FromDB(PRG_PARAMS_Enum.GDPR_DEL_BACKUP_FILES, GDPR_Del_Backup_Files);
        }

        #endregion

        #region Synchronization user (the local account the sync service runs under)

        public static string SyncUserName = "";
        public static string SyncUserPassword = "";

        /// <summary>Reads the sync user's name (SYNC_USER_NAME) and password (SYNC_USER_PASSWORD, stored encrypted) again.</summary>
        public static void LoadSyncUserConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            SyncUserName = Str(p, PRG_PARAMS_Enum.SYNC_USER_NAME, SyncUserName);
            SyncUserPassword = Secret(p, PRG_PARAMS_Enum.SYNC_USER_PASSWORD, SyncUserPassword);
        }

        #endregion

        #region E-mail

        public static string SMTP_Server = "";
        public static int SMTP_Port = 25;
        public static bool SMTP_UseSSL = false;
        public static int SMTP_Timeout = 100;
        public static string SMTP_Sender_Account = "";
        public static string SMTP_Sender_Psw = "";
        public static string SMTP_Username = "";
        public static string SMTP_Password = "";
        public static bool SMTP_SkipCertError = false;
        public static string Mail_Alarm_Email_Address = "";

        #endregion

        #region Further settings of the terminal's setup pages (PRG_PARAMS of the same names; no row: the default)

        /// <summary>The synchronization role, as the sync setup page last read it (GetSyncMode).</summary>
        public static SyncMode ActSyncMode = SyncMode.Off;
        /// <summary>The cabinet service's XML configuration file the hardware pages read and write ("" = its default).</summary>
        public static string CommConfigXMLPath = "";
        public static bool Access_Code_Can_Never_Expire = false;
        public static int Access_Code_Exp_Alert_Timing = 0;
        public static int Access_Code_Exp_Days = 0;
        public static bool AdminCanCreateFixCode = false;
        public static bool AutoOpenSingleRes = false;
        public static bool Auto_Lockup_Box = false;
        public static bool Auto_Lockup_Key = false;
        public static bool Booking_Del_If_NotPickedUp = false;
        public static bool Booking_Del_On_KeyReturn = false;
        public static int Booking_Del_Timer_If_NotPickedUp = 0;
        public static bool Booking_Multiple = false;
        public static bool Booking_Only_BookingAdmin = false;
        public static int BoxDoorAlarmTMO = 0;
        public static string DefPINCode = "";
        public static bool DisableUserLogin = false;
        public static int Maindoor_Alarm_TMO = 0;
        public static int Door1_Alarm_TMO = 0;
        public static int Door2_Alarm_TMO = 0;
        public static bool Maindoor_Invert = false;
        public static bool Door1_Invert = false;
        public static bool Door2_Invert = false;
        public static bool Sabotage_Invert = false;
        public static int Door1_Max_time = 0;
        public static int Door2_Max_time = 0;
        public static bool DoorLeftOpen_Alert_Enabled = false;
        public static int DoorLeftOpen_Alert_Time = 0;
        public static bool FLT_UserCanCreatePPlace = false;
        public static int FPrint_Img_Min_Quality = 0;
        public static int OwnerListCnt = 10;
        public static int ResourceListCnt = 10;
        public static int GeneralListCnt = 10;
        public static int MemberListCnt = 10;
        public static string ITF_CRC_Add = "";
        public static string ITF_CRC_Type = "";
        public static bool ITF_No_Authentication = false;
        public static bool ITF_No_CRC_Check = false;
        public static bool ITF_RemoteUserLogin_Enabled = false;
        public static int ITF_Session_Exp_Time = 0;
        public static string InfoChar = "i";
        public static int KM_Enter_Logout = 5;
        public static bool KeyManagerOpenAllRes = false;
        public static bool KeyPickup_Alert_Enabled = false;
        public static int KeyPickup_Alert_Time = 0;
        public static string LNL_Username = "";
        public static string LNL_Password = "";
        public static string LNL_Authority = "";
        public static string LNL_Server = "";
        public static bool LNL_Delete_Missing_Owners = false;
        public static bool LNL_Web_Config_Enable = false;
        public static int Lockup_Min_Time = 15;
        public static int Lockup_Max_Time = 1440;
        public static int Lockup_Def_Time = 60;
        public static int Lockup_Time_Step = 15;
        public static bool Lockup_Edit_Only_Admin = false;
        public static bool Log_Unknown_CardID = false;
        public static bool Login_Keygroups_Auto_Show = false;
        public static int Mail_Alarm_Gen_Offset = 0;
        public static int MaxLogNum = 0;
        public static int MaxArchiveLogNum = 0;
        public static int Max_Open_KeyCnt = 1;
        public static int Max_Show_KeyCnt = 10;
        public static bool MultiRightWarn = false;
        public static bool Open_BoxDoor_Warning = false;
        public static int OperLogoutTime_Max = 300;
        public static int PINCodeMinLength = 4;
        public static int PINCodeMaxLength = 8;
        public static bool RandomKeyPickup = false;
        public static int Relay_Open_Time = 5;
        public static int Removable_KeyCnt_Per_Login = 0;
        public static int ResetWrongLoginCntSec = 0;
        public static string ShowMessageOnError = "";
        public static bool Show_CardID = false;
        public static bool ShuffleLoginNumButtons = false;
        public static bool User_Must_Put_Back_Keys_Bef_Pickup = false;
        public static bool User_Psw_Can_Never_Expire = false;
        public static int User_Psw_Exp_Days = 0;
        public static int User_Psw_Min_Len = 4;
        public static int User_Psw_Max_Len = 32;
        public static bool User_Psw_Must_Low_Up_Char = false;
        public static bool User_Psw_Must_Number = false;
        public static bool User_Psw_Must_Spec_Char = false;
        public static bool ValueStorage_Enabled = false;
        public static bool ValueStorage_Accept_Unknown_Card = false;
        public static int WebBlockIPTime = 0;
        public static bool WebCabinetControl = false;
        public static int WebWrongLoginLimit = 0;
        public static bool Web_CR_Enabled = false;
        public static int Web_CR_Conversion = 0;
        public static int Web_CR_ByteOrder = 0;
        public static bool Web_CR_TrimLeftZeros = false;
        public static bool Web_Login_Username_Psw = false;
        public static bool Worktime_Enabled = false;

        #endregion

        /// <summary>
        /// The expiry date a licence carries when it never expires (PRG_PARAMS UNLIMITED_LICENCE_DATETIME, PROP6).
        /// Without that row it is DateTime.MinValue, a date that has passed, so it never counts as unlimited.
        /// </summary>
        public static DateTime Unlimited_Licence_DateTime = DateTime.MinValue;

        /// <summary>Reads this system's PRG_PARAMS rows into the settings; a missing row keeps the value it has.</summary>
        public static void InitFromDB()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();

            AktLanguage = Str(p, PRG_PARAMS_Enum.SYS_LNG, AktLanguage);
            AktLocalization = Str(p, PRG_PARAMS_Enum.LOCALIZATION, AktLocalization);
            DateFormatStr = Str(p, PRG_PARAMS_Enum.DATE_FORMAT, DateFormatStr);
            ShortTimeFormatStr = Str(p, PRG_PARAMS_Enum.SHORT_TIME_FORMAT, ShortTimeFormatStr);
            LongTimeFormatStr = Str(p, PRG_PARAMS_Enum.LONG_TIME_FORMAT, LongTimeFormatStr);
            ShortDateTimeFormatStr = Str(p, PRG_PARAMS_Enum.SHORT_DATETIME_FORMAT, ShortDateTimeFormatStr);
            LongDateTimeFormatStr = Str(p, PRG_PARAMS_Enum.LONG_DATETIME_FORMAT, LongDateTimeFormatStr);

            AccessCodePrefixLength = Int(p, PRG_PARAMS_Enum.AC_PFX_LEN, AccessCodePrefixLength);
            AccessCodeMinLength = Int(p, PRG_PARAMS_Enum.AC_MIN_LEN, AccessCodeMinLength);
            AccessCodeMaxLength = Int(p, PRG_PARAMS_Enum.AC_MAX_LEN, AccessCodeMaxLength);
            OperLogoutTime = Int(p, PRG_PARAMS_Enum.OPERLOGOUTIME, OperLogoutTime);
            HideMouseCursor = Bool(p, PRG_PARAMS_Enum.HIDEMOUSECURSOR, HideMouseCursor);
            AdminOperLog = Bool(p, PRG_PARAMS_Enum.ADMIN_OPER_LOG, AdminOperLog);
            WrongLoginLimit = Int(p, PRG_PARAMS_Enum.WRONG_LOGIN_LIMIT, WrongLoginLimit);
            DEF_RELE = Int(p, PRG_PARAMS_Enum.DEF_RELE, DEF_RELE);
            DEF_ZLED = Int(p, PRG_PARAMS_Enum.DEF_ZLED, DEF_ZLED);
            ServiceMode = Bool(p, PRG_PARAMS_Enum.SERVICE_MODE, ServiceMode);
            Login_Def_Filter_Option = Int(p, PRG_PARAMS_Enum.LOGIN_DEF_FILTER_OPTION, Login_Def_Filter_Option);
            ActSyncMode = GetSyncMode();
            IsKeyDescriptionEnable = Bool(p, PRG_PARAMS_Enum.IS_KEY_DESCRIPTION_ENABLE, IsKeyDescriptionEnable);
            KeyDescriptionTime = Int(p, PRG_PARAMS_Enum.KEY_DESCRIPTION_TIME, KeyDescriptionTime);

            AutoLogoutTime = Int(p, PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO, AutoLogoutTime);
            ScreenOffTime = Int(p, PRG_PARAMS_Enum.CFG_SCREEN_OFF_TMO, ScreenOffTime);
            AutoMonitorOffOnMaindoorclose = Bool(p, PRG_PARAMS_Enum.CFG_AUTO_MONITOR_OFF_MAINDOORCLOSE, AutoMonitorOffOnMaindoorclose);
            PlaySoundOnError = Bool(p, PRG_PARAMS_Enum.CFG_PLAY_SOUND_ON_ERROR, PlaySoundOnError);
            ReportStrMaxLength = Int(p, PRG_PARAMS_Enum.CFG_REPORT_MAX_STR_LENGTH, ReportStrMaxLength);
            NTP_Server = Str(p, PRG_PARAMS_Enum.NTP_SERVER, NTP_Server);
            WeightUnit = (WeightUnitType)Int(p, PRG_PARAMS_Enum.WEIGHT_UNIT, (int)WeightUnit);

            AllVBANums = Int(p, PRG_PARAMS_Enum.SYS_VBA, AllVBANums);
            Cont_Numbering = Bool(p, PRG_PARAMS_Enum.CONT_NUMBERING, Cont_Numbering);
            Channel_A_Start_Pos = Int(p, PRG_PARAMS_Enum.CFG_CAN_A_START_POS, Channel_A_Start_Pos);
            Channel_B_Start_Pos = Int(p, PRG_PARAMS_Enum.CFG_CAN_B_START_POS, Channel_B_Start_Pos);
            Channel_C_Start_Pos = Int(p, PRG_PARAMS_Enum.CFG_CAN_C_START_POS, Channel_C_Start_Pos);
            Channel_D_Start_Pos = Int(p, PRG_PARAMS_Enum.CFG_CAN_D_START_POS, Channel_D_Start_Pos);
            // The key count of channel N is the SYS_KEYNUM row N + 2 (as the cabinet setup writes it).
            Channel_A_KP_Cnt = Int(p, (PRG_PARAMS_Enum)3, Channel_A_KP_Cnt);
            Channel_B_KP_Cnt = Int(p, (PRG_PARAMS_Enum)4, Channel_B_KP_Cnt);
            Channel_C_KP_Cnt = Int(p, (PRG_PARAMS_Enum)5, Channel_C_KP_Cnt);
            Channel_D_KP_Cnt = Int(p, (PRG_PARAMS_Enum)6, Channel_D_KP_Cnt);
            Reserved_weight_limit = Int(p, PRG_PARAMS_Enum.RESERVED_WEIGHT_LIMIT, Reserved_weight_limit);

            Booking_Enabled = Bool(p, PRG_PARAMS_Enum.BOOKING_ENABLED, Booking_Enabled);
            Booking_Alert_Enabled = Bool(p, PRG_PARAMS_Enum.BOOKING_ALERT_ENABLED, Booking_Alert_Enabled);
            Booking_Alert_Time = Int(p, PRG_PARAMS_Enum.BOOKING_ALERT_TIME, Booking_Alert_Time);
            Key_Pickup_Only_With_Booking = Bool(p, PRG_PARAMS_Enum.KEY_PICKUP_ONLY_WITH_BOOKING, Key_Pickup_Only_With_Booking);
            Lockup_Enabled = Bool(p, PRG_PARAMS_Enum.LOCKUP_ENABLED, Lockup_Enabled);
            Lockup_LockerUserCanOpen = Bool(p, PRG_PARAMS_Enum.LOCKUP_LOCKER_USER_CAN_OPEN, Lockup_LockerUserCanOpen);
            TRest_Enabled = Bool(p, PRG_PARAMS_Enum.TREST_ENABLED, TRest_Enabled);
            Username_Min_Len = Int(p, PRG_PARAMS_Enum.USERNAME_MIN_LEN, Username_Min_Len);
            Username_Max_Len = Int(p, PRG_PARAMS_Enum.USERNAME_MAX_LEN, Username_Max_Len);

            FPrint_Enabled = Bool(p, PRG_PARAMS_Enum.FPRINT_ENABLED, FPrint_Enabled);
            FPrint_Comport = Str(p, PRG_PARAMS_Enum.FPRINT_COMPORT, FPrint_Comport);
            Del_All_FP_TMPLate_At_Start = Bool(p, PRG_PARAMS_Enum.DEL_ALL_FP_TMPLATE_AT_START, Del_All_FP_TMPLate_At_Start);
            FaceRecog_Enabled = Bool(p, PRG_PARAMS_Enum.FACERECOG_ENABLED, FaceRecog_Enabled);
            FaceRecog_IP_Address = Str(p, PRG_PARAMS_Enum.FACERECOG_IP_ADDRESS, FaceRecog_IP_Address);
            FaceRecog_Port = Int(p, PRG_PARAMS_Enum.FACERECOG_PORT, FaceRecog_Port);
            FaceRecog_WaitForRec_Time = Int(p, PRG_PARAMS_Enum.FACERECOG_WAITFORREC_TIME, FaceRecog_WaitForRec_Time);
            Alc_Sensor_Enabled = Bool(p, PRG_PARAMS_Enum.ALC_SENSOR_ENABLED, Alc_Sensor_Enabled);
            Alc_Sensor_COM_Port = Str(p, PRG_PARAMS_Enum.ALC_SENSOR_COM_PORT, Alc_Sensor_COM_Port);
            // The alcohol limit is kept in thousandths (PROP3 250 = 0.25).
            Alc_Limit = Milli(p, PRG_PARAMS_Enum.ALC_LIMIT, Alc_Limit);
            Alc_Sensor_TimeOut = Int(p, PRG_PARAMS_Enum.ALC_SENSOR_TIMEOUT, Alc_Sensor_TimeOut);
            Camera_Enabled = Bool(p, PRG_PARAMS_Enum.CAMERA_ENABLED, Camera_Enabled);
            Camera_Resolution = Str(p, PRG_PARAMS_Enum.CAMERA_RESOLUTION, Camera_Resolution);
            Camera_Min_Res_Width = Int(p, PRG_PARAMS_Enum.CAMERA_MIN_RES_WIDTH, Camera_Min_Res_Width);
            Camera_Min_Res_Height = Int(p, PRG_PARAMS_Enum.CAMERA_MIN_RES_HEIGHT, Camera_Min_Res_Height);
            Camera_Max_Res_Width = Int(p, PRG_PARAMS_Enum.CAMERA_MAX_RES_WIDTH, Camera_Max_Res_Width);
            Camera_Max_Res_Height = Int(p, PRG_PARAMS_Enum.CAMERA_MAX_RES_HEIGHT, Camera_Max_Res_Height);

            VFB_Enabled = Bool(p, PRG_PARAMS_Enum.VFB_ENABLED, VFB_Enabled);
            VFB_EN = Str(p, PRG_PARAMS_Enum.VFB_EN, VFB_EN);
            VFB_HU = Str(p, PRG_PARAMS_Enum.VFB_HU, VFB_HU);
            VFB_SV = Str(p, PRG_PARAMS_Enum.VFB_SV, VFB_SV);
            VFB_PL = Str(p, PRG_PARAMS_Enum.VFB_PL, VFB_PL);
            VFB_DE = Str(p, PRG_PARAMS_Enum.VFB_DE, VFB_DE);
            VFB_RU = Str(p, PRG_PARAMS_Enum.VFB_RU, VFB_RU);
            VFB_RO = Str(p, PRG_PARAMS_Enum.VFB_RO, VFB_RO);
            VFB_AR = Str(p, PRG_PARAMS_Enum.VFB_AR, VFB_AR);
            VFB_IT = Str(p, PRG_PARAMS_Enum.VFB_IT, VFB_IT);
            VFB_FR = Str(p, PRG_PARAMS_Enum.VFB_FR, VFB_FR);
            VFB_ES = Str(p, PRG_PARAMS_Enum.VFB_ES, VFB_ES);
            VFB_NL = Str(p, PRG_PARAMS_Enum.VFB_NL, VFB_NL);
            VFB_FI = Str(p, PRG_PARAMS_Enum.VFB_FI, VFB_FI);
            VFB_TR = Str(p, PRG_PARAMS_Enum.VFB_TR, VFB_TR);
            VFB_SR = Str(p, PRG_PARAMS_Enum.VFB_SR, VFB_SR);
            VFB_HR = Str(p, PRG_PARAMS_Enum.VFB_HR, VFB_HR);

            Access_Code_Can_Never_Expire = Bool(p, PRG_PARAMS_Enum.ACCESS_CODE_CAN_NEVER_EXPIRE, Access_Code_Can_Never_Expire);
            Access_Code_Exp_Alert_Timing = Int(p, PRG_PARAMS_Enum.ACCESS_CODE_EXP_ALERT_TIMING, Access_Code_Exp_Alert_Timing);
            Access_Code_Exp_Days = Int(p, PRG_PARAMS_Enum.ACCESS_CODE_EXP_DAYS, Access_Code_Exp_Days);
            AdminCanCreateFixCode = Bool(p, PRG_PARAMS_Enum.CFG_CANCREATE_FIXCODE, AdminCanCreateFixCode);
            AutoOpenSingleRes = Bool(p, PRG_PARAMS_Enum.AUTO_OPEN_SINGLE_RES, AutoOpenSingleRes);
            Auto_Lockup_Box = Bool(p, PRG_PARAMS_Enum.AUTO_LOCKUP_BOX, Auto_Lockup_Box);
            Auto_Lockup_Key = Bool(p, PRG_PARAMS_Enum.AUTO_LOCKUP_KEY, Auto_Lockup_Key);
            Booking_Del_If_NotPickedUp = Bool(p, PRG_PARAMS_Enum.BOOKING_DEL_IF_NOTPICKEDUP, Booking_Del_If_NotPickedUp);
            Booking_Del_On_KeyReturn = Bool(p, PRG_PARAMS_Enum.BOOKING_DEL_ON_KEYRETURN, Booking_Del_On_KeyReturn);
            Booking_Del_Timer_If_NotPickedUp = Int(p, PRG_PARAMS_Enum.BOOKING_DEL_TIMER_IF_NOTPICKEDUP, Booking_Del_Timer_If_NotPickedUp);
            Booking_Multiple = Bool(p, PRG_PARAMS_Enum.BOOKING_MULTIPLE, Booking_Multiple);
            Booking_Only_BookingAdmin = Bool(p, PRG_PARAMS_Enum.BOOKING_ONLY_BOOKING_ADMIN, Booking_Only_BookingAdmin);
            BoxDoorAlarmTMO = Int(p, PRG_PARAMS_Enum.CFG_BOXDOOR_ALARM_TMO, BoxDoorAlarmTMO);
            DefPINCode = Str(p, PRG_PARAMS_Enum.CFG_DEF_PINCODE, DefPINCode);
            DisableUserLogin = Bool(p, PRG_PARAMS_Enum.DISABLE_USER_LOGIN, DisableUserLogin);
            Maindoor_Alarm_TMO = Int(p, PRG_PARAMS_Enum.CFG_DOOR0_ALARM_TMO, Maindoor_Alarm_TMO);
            Door1_Alarm_TMO = Int(p, PRG_PARAMS_Enum.CFG_DOOR1_ALARM_TMO, Door1_Alarm_TMO);
            Door2_Alarm_TMO = Int(p, PRG_PARAMS_Enum.CFG_DOOR2_ALARM_TMO, Door2_Alarm_TMO);
            Maindoor_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOORM_INV, Maindoor_Invert);
            Door1_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOOR1_INV, Door1_Invert);
            Door2_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOOR2_INV, Door2_Invert);
            Sabotage_Invert = Bool(p, PRG_PARAMS_Enum.CFG_TAMPER_INV, Sabotage_Invert);
            Door1_Max_time = Int(p, PRG_PARAMS_Enum.MAX_DOOR1_TIME, Door1_Max_time);
            Door2_Max_time = Int(p, PRG_PARAMS_Enum.MAX_DOOR2_TIME, Door2_Max_time);
            DoorLeftOpen_Alert_Enabled = Bool(p, PRG_PARAMS_Enum.DOORLEFTOPEN_ALERT_ENABLED, DoorLeftOpen_Alert_Enabled);
            DoorLeftOpen_Alert_Time = Int(p, PRG_PARAMS_Enum.DOORLEFTOPEN_ALERT_TIME, DoorLeftOpen_Alert_Time);
            FLT_UserCanCreatePPlace = Bool(p, PRG_PARAMS_Enum.FLT_USERCANCREATEPPLACE, FLT_UserCanCreatePPlace);
            FPrint_Img_Min_Quality = Int(p, PRG_PARAMS_Enum.FPRINT_IMG_MIN_QUALITY, FPrint_Img_Min_Quality);
            OwnerListCnt = Int(p, PRG_PARAMS_Enum.CFG_OWNER_LIST_CNT, OwnerListCnt);
            ResourceListCnt = Int(p, PRG_PARAMS_Enum.CFG_RESOURCE_LIST_CNT, ResourceListCnt);
            ITF_CRC_Add = Str(p, PRG_PARAMS_Enum.ITF_CRC_ADD, ITF_CRC_Add);
            ITF_CRC_Type = Str(p, PRG_PARAMS_Enum.ITF_CRC_TYPE, ITF_CRC_Type);
            ITF_No_Authentication = Bool(p, PRG_PARAMS_Enum.ITF_NO_AUTHENTICATION, ITF_No_Authentication);
            ITF_No_CRC_Check = Bool(p, PRG_PARAMS_Enum.ITF_NO_CRC_CHECK, ITF_No_CRC_Check);
            ITF_RemoteUserLogin_Enabled = Bool(p, PRG_PARAMS_Enum.ITF_REMOTEUSERLOGIN_ENABLED, ITF_RemoteUserLogin_Enabled);
            ITF_Session_Exp_Time = Int(p, PRG_PARAMS_Enum.ITF_SESSION_EXP_TIME, ITF_Session_Exp_Time);
            KM_Enter_Logout = Int(p, PRG_PARAMS_Enum.CFG_KM_ENTER_LOGOUT, KM_Enter_Logout);
            KeyManagerOpenAllRes = Bool(p, PRG_PARAMS_Enum.CFG_KEY_MANAGER_ALL_RESOURCES, KeyManagerOpenAllRes);
            KeyPickup_Alert_Enabled = Bool(p, PRG_PARAMS_Enum.KEYPICKUP_ALERT_ENABLED, KeyPickup_Alert_Enabled);
            KeyPickup_Alert_Time = Int(p, PRG_PARAMS_Enum.KEYPICKUP_ALERT_TIME, KeyPickup_Alert_Time);
            LNL_Username = Str(p, PRG_PARAMS_Enum.LNL_USERNAME, LNL_Username);
            LNL_Password = Secret(p, PRG_PARAMS_Enum.LNL_PASSWORD, LNL_Password);
            LNL_Authority = Str(p, PRG_PARAMS_Enum.LNL_AUTHORITY, LNL_Authority);
            LNL_Server = Str(p, PRG_PARAMS_Enum.LNL_SERVER, LNL_Server);
            LNL_Delete_Missing_Owners = Bool(p, PRG_PARAMS_Enum.LNL_DEL_MIS_OWNERS, LNL_Delete_Missing_Owners);
            LNL_Web_Config_Enable = Bool(p, PRG_PARAMS_Enum.LNL_WEB_CONFIG_ENABLE, LNL_Web_Config_Enable);
            Lockup_Min_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_MIN_TIME, Lockup_Min_Time);
            Lockup_Max_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_MAX_TIME, Lockup_Max_Time);
            Lockup_Def_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_DEF_TIME, Lockup_Def_Time);
            Lockup_Time_Step = Int(p, PRG_PARAMS_Enum.LOCKUP_TIME_STEP, Lockup_Time_Step);
            Lockup_Edit_Only_Admin = Bool(p, PRG_PARAMS_Enum.LOCKUP_EDIT_ONLY_ADMIN, Lockup_Edit_Only_Admin);
            Log_Unknown_CardID = Bool(p, PRG_PARAMS_Enum.LOG_UNKNOWN_CARD_ID, Log_Unknown_CardID);
            Login_Keygroups_Auto_Show = Bool(p, PRG_PARAMS_Enum.LOGIN_KEYGROUPS_AUTO_SHOW, Login_Keygroups_Auto_Show);
            Mail_Alarm_Gen_Offset = Int(p, PRG_PARAMS_Enum.MAIL_ALARM_GEN_OFFSET, Mail_Alarm_Gen_Offset);
            MaxLogNum = Int(p, PRG_PARAMS_Enum.MAX_LOG_NUM, MaxLogNum);
            MaxArchiveLogNum = Int(p, PRG_PARAMS_Enum.MAX_PURGE_NUM, MaxArchiveLogNum);
            Max_Open_KeyCnt = Int(p, PRG_PARAMS_Enum.MAX_OPEN_KEYCNT, Max_Open_KeyCnt);
            Max_Show_KeyCnt = Int(p, PRG_PARAMS_Enum.MAX_SHOW_KEYCNT, Max_Show_KeyCnt);
            MultiRightWarn = Bool(p, PRG_PARAMS_Enum.CFG_MULTIPLE_RIGHTS_WARN, MultiRightWarn);
            Open_BoxDoor_Warning = Bool(p, PRG_PARAMS_Enum.OPEN_BOX_DOOR_WARNING, Open_BoxDoor_Warning);
            OperLogoutTime_Max = Int(p, PRG_PARAMS_Enum.OPERLOGOUTIME_MAX, OperLogoutTime_Max);
            RandomKeyPickup = Bool(p, PRG_PARAMS_Enum.RANDOM_KEY_PICKUP, RandomKeyPickup);
            Relay_Open_Time = Int(p, PRG_PARAMS_Enum.RELAY_OPEN_TIME, Relay_Open_Time);
            Removable_KeyCnt_Per_Login = Int(p, PRG_PARAMS_Enum.REMOVABLE_KEYCNT_PER_LOGIN, Removable_KeyCnt_Per_Login);
            ResetWrongLoginCntSec = Int(p, PRG_PARAMS_Enum.RESET_WRONG_LOGIN_CNT, ResetWrongLoginCntSec);
            ShowMessageOnError = Str(p, PRG_PARAMS_Enum.MESSAGE_ON_ERROR, ShowMessageOnError);
            Show_CardID = Bool(p, PRG_PARAMS_Enum.CFG_SHOW_CARDID, Show_CardID);
            ShuffleLoginNumButtons = Bool(p, PRG_PARAMS_Enum.SHUFFLE_LOGIN_NUM_BUTTONS, ShuffleLoginNumButtons);
            User_Must_Put_Back_Keys_Bef_Pickup = Bool(p, PRG_PARAMS_Enum.USER_MUST_PUT_BACK_KEYS_BEF_PICKUP, User_Must_Put_Back_Keys_Bef_Pickup);
            User_Psw_Can_Never_Expire = Bool(p, PRG_PARAMS_Enum.USER_PSW_CAN_NEVER_EXPIRE, User_Psw_Can_Never_Expire);
            User_Psw_Exp_Days = Int(p, PRG_PARAMS_Enum.USER_PSW_EXP_DAYS, User_Psw_Exp_Days);
            User_Psw_Min_Len = Int(p, PRG_PARAMS_Enum.USER_PSW_MIN_LEN, User_Psw_Min_Len);
            User_Psw_Max_Len = Int(p, PRG_PARAMS_Enum.USER_PSW_MAX_LEN, User_Psw_Max_Len);
            User_Psw_Must_Low_Up_Char = Bool(p, PRG_PARAMS_Enum.USER_PSW_MUST_LOW_UP_CHAR, User_Psw_Must_Low_Up_Char);
            User_Psw_Must_Number = Bool(p, PRG_PARAMS_Enum.USER_PSW_MUST_NUMBER, User_Psw_Must_Number);
            User_Psw_Must_Spec_Char = Bool(p, PRG_PARAMS_Enum.USER_PSW_MUST_SPEC_CHAR, User_Psw_Must_Spec_Char);
            ValueStorage_Enabled = Bool(p, PRG_PARAMS_Enum.VALUE_STORAGE_ENABLED, ValueStorage_Enabled);
            ValueStorage_Accept_Unknown_Card = Bool(p, PRG_PARAMS_Enum.VALUE_STORAGE_ACCEPT_UNKNOWN_CARD, ValueStorage_Accept_Unknown_Card);
            WebBlockIPTime = Int(p, PRG_PARAMS_Enum.WEB_BLOCK_IP_TIME, WebBlockIPTime);
            WebCabinetControl = Bool(p, PRG_PARAMS_Enum.WEB_CABINET_CONTROL, WebCabinetControl);
            WebWrongLoginLimit = Int(p, PRG_PARAMS_Enum.WEB_WRONG_LOGIN_LIMIT, WebWrongLoginLimit);
            Web_CR_Enabled = Bool(p, PRG_PARAMS_Enum.WEB_CARDREADER_ENABLED, Web_CR_Enabled);
            Web_CR_Conversion = Int(p, PRG_PARAMS_Enum.WEB_CARDREADER_CONVERSION, Web_CR_Conversion);
            Web_CR_ByteOrder = Int(p, PRG_PARAMS_Enum.WEB_CARDREADER_BYTE_ORDER, Web_CR_ByteOrder);
            Web_CR_TrimLeftZeros = Bool(p, PRG_PARAMS_Enum.WEB_CARDREADER_TRIM_LEFT_ZEROS, Web_CR_TrimLeftZeros);
            Web_Login_Username_Psw = Bool(p, PRG_PARAMS_Enum.WEB_LOGIN_USERNAME_PSW, Web_Login_Username_Psw);
            Worktime_Enabled = Bool(p, PRG_PARAMS_Enum.WORKTIME_ENABLED, Worktime_Enabled);

            P_TBL_PRG_PARAMS_GETResult unl;
            Unlimited_Licence_DateTime = p.TryGetValue((int)PRG_PARAMS_Enum.UNLIMITED_LICENCE_DATETIME, out unl) && unl.PROP6.HasValue
                ? unl.PROP6.Value : DateTime.MinValue;

            LoadSMTPConfig(p);
        }

        /// <summary>Reads the e-mail settings (SMTP_* rows and the alarm address) again.</summary>
        public static void LoadSMTPConfig()
        {
            LoadSMTPConfig(LoadParams());
        }

        private static void LoadSMTPConfig(Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p)
        {
            SMTP_Server = Str(p, PRG_PARAMS_Enum.SMTP_SERVER, SMTP_Server);
            SMTP_Port = Int(p, PRG_PARAMS_Enum.SMTP_PORT, SMTP_Port);
            SMTP_UseSSL = Bool(p, PRG_PARAMS_Enum.SMTP_USE_SSL, SMTP_UseSSL);
            SMTP_Timeout = Int(p, PRG_PARAMS_Enum.SMTP_TIMEOUT, SMTP_Timeout);
            SMTP_Sender_Account = Str(p, PRG_PARAMS_Enum.SMTP_SENDER_ACCOUNT, SMTP_Sender_Account);
            SMTP_Sender_Psw = Secret(p, PRG_PARAMS_Enum.SMTP_SENDER_PSW, SMTP_Sender_Psw);
            SMTP_Username = Str(p, PRG_PARAMS_Enum.SMTP_USERNAME, SMTP_Username);
            SMTP_Password = Secret(p, PRG_PARAMS_Enum.SMTP_PASSWORD, SMTP_Password);
            SMTP_SkipCertError = Bool(p, PRG_PARAMS_Enum.SMTP_SKIP_CERT_ERROR, SMTP_SkipCertError);
            Mail_Alarm_Email_Address = Str(p, PRG_PARAMS_Enum.MAIL_ALARM_EMAIL_ADDRESS, Mail_Alarm_Email_Address);
        }

        /// <summary>The synchronization role of this database (F_SYS_GET_SYNCMODE: M master, S slave, N off).</summary>
        public static SyncMode GetSyncMode()
        {
            switch (DAL.F_SYS_GET_SYNCMODE())
            {
                case "M": return SyncMode.Master;
                case "S": return SyncMode.Slave;
                case "N": return SyncMode.Off;
                default: return SyncMode.Unknown;
            }
        }

        private static string Str(Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p, PRG_PARAMS_Enum e, string def)
        {
            P_TBL_PRG_PARAMS_GETResult r;
            return p.TryGetValue((int)e, out r) && r.PROP2 != null ? r.PROP2 : def;
        }

        private static int Int(Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p, PRG_PARAMS_Enum e, int def)
        {
            P_TBL_PRG_PARAMS_GETResult r;
            return p.TryGetValue((int)e, out r) && r.PROP3.HasValue ? r.PROP3.Value : def;
        }

        private static bool Bool(Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p, PRG_PARAMS_Enum e, bool def)
        {
            return Int(p, e, def ? 1 : 0) != 0;
        }
    }
}

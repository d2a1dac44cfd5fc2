using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// The setting groups of the terminal's setup pages: each group is read from (Load...Config), written to
    /// (Save...Config) and described for the admin-operation log (Get...Overview) as its PRG_PARAMS rows, under the
    /// numbers and names of PRG_PARAMS_Enum (flags and numbers in PROP3, texts in PROP2, passwords encrypted with
    /// StrUtil as the LENEL service reads them). The operator given to Save is the one the pages log the change for.
    /// </summary>
    public static partial class GS
    {
        public static void LoadAlcSensorConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            Alc_Sensor_Enabled = Bool(p, PRG_PARAMS_Enum.ALC_SENSOR_ENABLED, Alc_Sensor_Enabled);
            Alc_Sensor_COM_Port = Str(p, PRG_PARAMS_Enum.ALC_SENSOR_COM_PORT, Alc_Sensor_COM_Port);
            Alc_Limit = Milli(p, PRG_PARAMS_Enum.ALC_LIMIT, Alc_Limit);
            Alc_Sensor_TimeOut = Int(p, PRG_PARAMS_Enum.ALC_SENSOR_TIMEOUT, Alc_Sensor_TimeOut);
        }

        public static void LoadAlertConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            KeyPickup_Alert_Enabled = Bool(p, PRG_PARAMS_Enum.KEYPICKUP_ALERT_ENABLED, KeyPickup_Alert_Enabled);
            KeyPickup_Alert_Time = Int(p, PRG_PARAMS_Enum.KEYPICKUP_ALERT_TIME, KeyPickup_Alert_Time);
            DoorLeftOpen_Alert_Enabled = Bool(p, PRG_PARAMS_Enum.DOORLEFTOPEN_ALERT_ENABLED, DoorLeftOpen_Alert_Enabled);
            DoorLeftOpen_Alert_Time = Int(p, PRG_PARAMS_Enum.DOORLEFTOPEN_ALERT_TIME, DoorLeftOpen_Alert_Time);
        }

        public static void LoadBookingConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            Booking_Enabled = Bool(p, PRG_PARAMS_Enum.BOOKING_ENABLED, Booking_Enabled);
            Booking_Only_BookingAdmin = Bool(p, PRG_PARAMS_Enum.BOOKING_ONLY_BOOKING_ADMIN, Booking_Only_BookingAdmin);
            Booking_Multiple = Bool(p, PRG_PARAMS_Enum.BOOKING_MULTIPLE, Booking_Multiple);
            Key_Pickup_Only_With_Booking = Bool(p, PRG_PARAMS_Enum.KEY_PICKUP_ONLY_WITH_BOOKING, Key_Pickup_Only_With_Booking);
            Booking_Alert_Enabled = Bool(p, PRG_PARAMS_Enum.BOOKING_ALERT_ENABLED, Booking_Alert_Enabled);
            Booking_Alert_Time = Int(p, PRG_PARAMS_Enum.BOOKING_ALERT_TIME, Booking_Alert_Time);
            Booking_Del_On_KeyReturn = Bool(p, PRG_PARAMS_Enum.BOOKING_DEL_ON_KEYRETURN, Booking_Del_On_KeyReturn);
            Booking_Del_If_NotPickedUp = Bool(p, PRG_PARAMS_Enum.BOOKING_DEL_IF_NOTPICKEDUP, Booking_Del_If_NotPickedUp);
            Booking_Del_Timer_If_NotPickedUp = Int(p, PRG_PARAMS_Enum.BOOKING_DEL_TIMER_IF_NOTPICKEDUP, Booking_Del_Timer_If_NotPickedUp);
        }

        public static void LoadCameraConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            Camera_Enabled = Bool(p, PRG_PARAMS_Enum.CAMERA_ENABLED, Camera_Enabled);
            Camera_Resolution = Str(p, PRG_PARAMS_Enum.CAMERA_RESOLUTION, Camera_Resolution);
        }

        public static void LoadDBConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            MaxLogNum = Int(p, PRG_PARAMS_Enum.MAX_LOG_NUM, MaxLogNum);
            MaxArchiveLogNum = Int(p, PRG_PARAMS_Enum.MAX_PURGE_NUM, MaxArchiveLogNum);
        }

        public static void LoadFPReaderConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            FPrint_Enabled = Bool(p, PRG_PARAMS_Enum.FPRINT_ENABLED, FPrint_Enabled);
            FPrint_Comport = Str(p, PRG_PARAMS_Enum.FPRINT_COMPORT, FPrint_Comport);
            FPrint_Img_Min_Quality = Int(p, PRG_PARAMS_Enum.FPRINT_IMG_MIN_QUALITY, FPrint_Img_Min_Quality);
        }

        public static void LoadFleetConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            FLT_UserCanCreatePPlace = Bool(p, PRG_PARAMS_Enum.FLT_USERCANCREATEPPLACE, FLT_UserCanCreatePPlace);
        }

        public static void LoadInputOutputConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            Maindoor_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOORM_INV, Maindoor_Invert);
            Door1_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOOR1_INV, Door1_Invert);
            Door2_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOOR2_INV, Door2_Invert);
            Sabotage_Invert = Bool(p, PRG_PARAMS_Enum.CFG_TAMPER_INV, Sabotage_Invert);
        }

        public static void LoadLENELConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            LNL_Server = Str(p, PRG_PARAMS_Enum.LNL_SERVER, LNL_Server);
            LNL_Authority = Str(p, PRG_PARAMS_Enum.LNL_AUTHORITY, LNL_Authority);
            LNL_Username = Str(p, PRG_PARAMS_Enum.LNL_USERNAME, LNL_Username);
            LNL_Password = Secret(p, PRG_PARAMS_Enum.LNL_PASSWORD, LNL_Password);
            LNL_Delete_Missing_Owners = Bool(p, PRG_PARAMS_Enum.LNL_DEL_MIS_OWNERS, LNL_Delete_Missing_Owners);
            LNL_Web_Config_Enable = Bool(p, PRG_PARAMS_Enum.LNL_WEB_CONFIG_ENABLE, LNL_Web_Config_Enable);
        }

        public static void LoadLockupConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            Lockup_Enabled = Bool(p, PRG_PARAMS_Enum.LOCKUP_ENABLED, Lockup_Enabled);
            Lockup_Edit_Only_Admin = Bool(p, PRG_PARAMS_Enum.LOCKUP_EDIT_ONLY_ADMIN, Lockup_Edit_Only_Admin);
            Lockup_LockerUserCanOpen = Bool(p, PRG_PARAMS_Enum.LOCKUP_LOCKER_USER_CAN_OPEN, Lockup_LockerUserCanOpen);
            Lockup_Min_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_MIN_TIME, Lockup_Min_Time);
            Lockup_Max_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_MAX_TIME, Lockup_Max_Time);
            Lockup_Def_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_DEF_TIME, Lockup_Def_Time);
            Auto_Lockup_Key = Bool(p, PRG_PARAMS_Enum.AUTO_LOCKUP_KEY, Auto_Lockup_Key);
            Auto_Lockup_Box = Bool(p, PRG_PARAMS_Enum.AUTO_LOCKUP_BOX, Auto_Lockup_Box);
        }

        public static void LoadLoginConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            OperLogoutTime = Int(p, PRG_PARAMS_Enum.OPERLOGOUTIME, OperLogoutTime);
            Relay_Open_Time = Int(p, PRG_PARAMS_Enum.RELAY_OPEN_TIME, Relay_Open_Time);
            Max_Open_KeyCnt = Int(p, PRG_PARAMS_Enum.MAX_OPEN_KEYCNT, Max_Open_KeyCnt);
            Removable_KeyCnt_Per_Login = Int(p, PRG_PARAMS_Enum.REMOVABLE_KEYCNT_PER_LOGIN, Removable_KeyCnt_Per_Login);
            Max_Show_KeyCnt = Int(p, PRG_PARAMS_Enum.MAX_SHOW_KEYCNT, Max_Show_KeyCnt);
            AutoOpenSingleRes = Bool(p, PRG_PARAMS_Enum.AUTO_OPEN_SINGLE_RES, AutoOpenSingleRes);
            RandomKeyPickup = Bool(p, PRG_PARAMS_Enum.RANDOM_KEY_PICKUP, RandomKeyPickup);
            Worktime_Enabled = Bool(p, PRG_PARAMS_Enum.WORKTIME_ENABLED, Worktime_Enabled);
            User_Must_Put_Back_Keys_Bef_Pickup = Bool(p, PRG_PARAMS_Enum.USER_MUST_PUT_BACK_KEYS_BEF_PICKUP, User_Must_Put_Back_Keys_Bef_Pickup);
            Login_Keygroups_Auto_Show = Bool(p, PRG_PARAMS_Enum.LOGIN_KEYGROUPS_AUTO_SHOW, Login_Keygroups_Auto_Show);
            IsKeyDescriptionEnable = Bool(p, PRG_PARAMS_Enum.IS_KEY_DESCRIPTION_ENABLE, IsKeyDescriptionEnable);
        }

        public static void LoadSecurityConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            AccessCodePrefixLength = Int(p, PRG_PARAMS_Enum.AC_PFX_LEN, AccessCodePrefixLength);
            AccessCodeMinLength = Int(p, PRG_PARAMS_Enum.AC_MIN_LEN, AccessCodeMinLength);
            AccessCodeMaxLength = Int(p, PRG_PARAMS_Enum.AC_MAX_LEN, AccessCodeMaxLength);
            AdminCanCreateFixCode = Bool(p, PRG_PARAMS_Enum.CFG_CANCREATE_FIXCODE, AdminCanCreateFixCode);
            ITF_No_Authentication = Bool(p, PRG_PARAMS_Enum.ITF_NO_AUTHENTICATION, ITF_No_Authentication);
            ITF_No_CRC_Check = Bool(p, PRG_PARAMS_Enum.ITF_NO_CRC_CHECK, ITF_No_CRC_Check);
            ITF_Session_Exp_Time = Int(p, PRG_PARAMS_Enum.ITF_SESSION_EXP_TIME, ITF_Session_Exp_Time);
            ITF_CRC_Add = Str(p, PRG_PARAMS_Enum.ITF_CRC_ADD, ITF_CRC_Add);
            ITF_CRC_Type = Str(p, PRG_PARAMS_Enum.ITF_CRC_TYPE, ITF_CRC_Type);
            MaxLogNum = Int(p, PRG_PARAMS_Enum.MAX_LOG_NUM, MaxLogNum);
            MaxArchiveLogNum = Int(p, PRG_PARAMS_Enum.MAX_PURGE_NUM, MaxArchiveLogNum);
            AutoMonitorOffOnMaindoorclose = Bool(p, PRG_PARAMS_Enum.CFG_AUTO_MONITOR_OFF_MAINDOORCLOSE, AutoMonitorOffOnMaindoorclose);
            Show_CardID = Bool(p, PRG_PARAMS_Enum.CFG_SHOW_CARDID, Show_CardID);
            MultiRightWarn = Bool(p, PRG_PARAMS_Enum.CFG_MULTIPLE_RIGHTS_WARN, MultiRightWarn);
            PlaySoundOnError = Bool(p, PRG_PARAMS_Enum.CFG_PLAY_SOUND_ON_ERROR, PlaySoundOnError);
            Booking_Enabled = Bool(p, PRG_PARAMS_Enum.BOOKING_ENABLED, Booking_Enabled);
            Booking_Only_BookingAdmin = Bool(p, PRG_PARAMS_Enum.BOOKING_ONLY_BOOKING_ADMIN, Booking_Only_BookingAdmin);
            Booking_Multiple = Bool(p, PRG_PARAMS_Enum.BOOKING_MULTIPLE, Booking_Multiple);
            Key_Pickup_Only_With_Booking = Bool(p, PRG_PARAMS_Enum.KEY_PICKUP_ONLY_WITH_BOOKING, Key_Pickup_Only_With_Booking);
            KeyManagerOpenAllRes = Bool(p, PRG_PARAMS_Enum.CFG_KEY_MANAGER_ALL_RESOURCES, KeyManagerOpenAllRes);
            DefPINCode = Str(p, PRG_PARAMS_Enum.CFG_DEF_PINCODE, DefPINCode);
            FPrint_Enabled = Bool(p, PRG_PARAMS_Enum.FPRINT_ENABLED, FPrint_Enabled);
            FPrint_Comport = Str(p, PRG_PARAMS_Enum.FPRINT_COMPORT, FPrint_Comport);
            ShowMessageOnError = Str(p, PRG_PARAMS_Enum.MESSAGE_ON_ERROR, ShowMessageOnError);
            Reserved_weight_limit = Int(p, PRG_PARAMS_Enum.RESERVED_WEIGHT_LIMIT, Reserved_weight_limit);
            TRest_Enabled = Bool(p, PRG_PARAMS_Enum.TREST_ENABLED, TRest_Enabled);
            WrongLoginLimit = Int(p, PRG_PARAMS_Enum.WRONG_LOGIN_LIMIT, WrongLoginLimit);
            ResetWrongLoginCntSec = Int(p, PRG_PARAMS_Enum.RESET_WRONG_LOGIN_CNT, ResetWrongLoginCntSec);
            Worktime_Enabled = Bool(p, PRG_PARAMS_Enum.WORKTIME_ENABLED, Worktime_Enabled);
            Lockup_Enabled = Bool(p, PRG_PARAMS_Enum.LOCKUP_ENABLED, Lockup_Enabled);
            Lockup_Edit_Only_Admin = Bool(p, PRG_PARAMS_Enum.LOCKUP_EDIT_ONLY_ADMIN, Lockup_Edit_Only_Admin);
            Lockup_LockerUserCanOpen = Bool(p, PRG_PARAMS_Enum.LOCKUP_LOCKER_USER_CAN_OPEN, Lockup_LockerUserCanOpen);
            Lockup_Min_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_MIN_TIME, Lockup_Min_Time);
            Lockup_Max_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_MAX_TIME, Lockup_Max_Time);
            Lockup_Def_Time = Int(p, PRG_PARAMS_Enum.LOCKUP_DEF_TIME, Lockup_Def_Time);
            Auto_Lockup_Key = Bool(p, PRG_PARAMS_Enum.AUTO_LOCKUP_KEY, Auto_Lockup_Key);
            Auto_Lockup_Box = Bool(p, PRG_PARAMS_Enum.AUTO_LOCKUP_BOX, Auto_Lockup_Box);
            ValueStorage_Enabled = Bool(p, PRG_PARAMS_Enum.VALUE_STORAGE_ENABLED, ValueStorage_Enabled);
            ValueStorage_Accept_Unknown_Card = Bool(p, PRG_PARAMS_Enum.VALUE_STORAGE_ACCEPT_UNKNOWN_CARD, ValueStorage_Accept_Unknown_Card);
            Alc_Sensor_Enabled = Bool(p, PRG_PARAMS_Enum.ALC_SENSOR_ENABLED, Alc_Sensor_Enabled);
            Alc_Sensor_COM_Port = Str(p, PRG_PARAMS_Enum.ALC_SENSOR_COM_PORT, Alc_Sensor_COM_Port);
            Alc_Limit = Milli(p, PRG_PARAMS_Enum.ALC_LIMIT, Alc_Limit);
            Alc_Sensor_TimeOut = Int(p, PRG_PARAMS_Enum.ALC_SENSOR_TIMEOUT, Alc_Sensor_TimeOut);
            WebBlockIPTime = Int(p, PRG_PARAMS_Enum.WEB_BLOCK_IP_TIME, WebBlockIPTime);
            WebWrongLoginLimit = Int(p, PRG_PARAMS_Enum.WEB_WRONG_LOGIN_LIMIT, WebWrongLoginLimit);
            User_Must_Put_Back_Keys_Bef_Pickup = Bool(p, PRG_PARAMS_Enum.USER_MUST_PUT_BACK_KEYS_BEF_PICKUP, User_Must_Put_Back_Keys_Bef_Pickup);
            WebCabinetControl = Bool(p, PRG_PARAMS_Enum.WEB_CABINET_CONTROL, WebCabinetControl);
            Web_Login_Username_Psw = Bool(p, PRG_PARAMS_Enum.WEB_LOGIN_USERNAME_PSW, Web_Login_Username_Psw);
            Username_Min_Len = Int(p, PRG_PARAMS_Enum.USERNAME_MIN_LEN, Username_Min_Len);
            Username_Max_Len = Int(p, PRG_PARAMS_Enum.USERNAME_MAX_LEN, Username_Max_Len);
            User_Psw_Min_Len = Int(p, PRG_PARAMS_Enum.USER_PSW_MIN_LEN, User_Psw_Min_Len);
            User_Psw_Max_Len = Int(p, PRG_PARAMS_Enum.USER_PSW_MAX_LEN, User_Psw_Max_Len);
            User_Psw_Exp_Days = Int(p, PRG_PARAMS_Enum.USER_PSW_EXP_DAYS, User_Psw_Exp_Days);
            User_Psw_Can_Never_Expire = Bool(p, PRG_PARAMS_Enum.USER_PSW_CAN_NEVER_EXPIRE, User_Psw_Can_Never_Expire);
            User_Psw_Must_Low_Up_Char = Bool(p, PRG_PARAMS_Enum.USER_PSW_MUST_LOW_UP_CHAR, User_Psw_Must_Low_Up_Char);
            User_Psw_Must_Number = Bool(p, PRG_PARAMS_Enum.USER_PSW_MUST_NUMBER, User_Psw_Must_Number);
            User_Psw_Must_Spec_Char = Bool(p, PRG_PARAMS_Enum.USER_PSW_MUST_SPEC_CHAR, User_Psw_Must_Spec_Char);
            DisableUserLogin = Bool(p, PRG_PARAMS_Enum.DISABLE_USER_LOGIN, DisableUserLogin);
            Access_Code_Exp_Days = Int(p, PRG_PARAMS_Enum.ACCESS_CODE_EXP_DAYS, Access_Code_Exp_Days);
            Access_Code_Can_Never_Expire = Bool(p, PRG_PARAMS_Enum.ACCESS_CODE_CAN_NEVER_EXPIRE, Access_Code_Can_Never_Expire);
            Access_Code_Exp_Alert_Timing = Int(p, PRG_PARAMS_Enum.ACCESS_CODE_EXP_ALERT_TIMING, Access_Code_Exp_Alert_Timing);
        }

        public static void LoadTimeConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            OperLogoutTime = Int(p, PRG_PARAMS_Enum.OPERLOGOUTIME, OperLogoutTime);
            Relay_Open_Time = Int(p, PRG_PARAMS_Enum.RELAY_OPEN_TIME, Relay_Open_Time);
            Max_Open_KeyCnt = Int(p, PRG_PARAMS_Enum.MAX_OPEN_KEYCNT, Max_Open_KeyCnt);
            Max_Show_KeyCnt = Int(p, PRG_PARAMS_Enum.MAX_SHOW_KEYCNT, Max_Show_KeyCnt);
            AutoOpenSingleRes = Bool(p, PRG_PARAMS_Enum.AUTO_OPEN_SINGLE_RES, AutoOpenSingleRes);
            RandomKeyPickup = Bool(p, PRG_PARAMS_Enum.RANDOM_KEY_PICKUP, RandomKeyPickup);
            Door1_Max_time = Int(p, PRG_PARAMS_Enum.MAX_DOOR1_TIME, Door1_Max_time);
            Door2_Max_time = Int(p, PRG_PARAMS_Enum.MAX_DOOR2_TIME, Door2_Max_time);
            Maindoor_Alarm_TMO = Int(p, PRG_PARAMS_Enum.CFG_DOOR0_ALARM_TMO, Maindoor_Alarm_TMO);
            Door1_Alarm_TMO = Int(p, PRG_PARAMS_Enum.CFG_DOOR1_ALARM_TMO, Door1_Alarm_TMO);
            Door2_Alarm_TMO = Int(p, PRG_PARAMS_Enum.CFG_DOOR2_ALARM_TMO, Door2_Alarm_TMO);
            BoxDoorAlarmTMO = Int(p, PRG_PARAMS_Enum.CFG_BOXDOOR_ALARM_TMO, BoxDoorAlarmTMO);
            AutoLogoutTime = Int(p, PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO, AutoLogoutTime);
            ScreenOffTime = Int(p, PRG_PARAMS_Enum.CFG_SCREEN_OFF_TMO, ScreenOffTime);
            Maindoor_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOORM_INV, Maindoor_Invert);
            Door1_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOOR1_INV, Door1_Invert);
            Door2_Invert = Bool(p, PRG_PARAMS_Enum.CFG_DOOR2_INV, Door2_Invert);
            Sabotage_Invert = Bool(p, PRG_PARAMS_Enum.CFG_TAMPER_INV, Sabotage_Invert);
        }

        public static void LoadVFBConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            VFB_Enabled = Bool(p, PRG_PARAMS_Enum.VFB_ENABLED, VFB_Enabled);
            VFB_Volume = DAL.P_VAR_I_GET("VFB_VOLUME", VFB_Volume);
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
        }

        public static void LoadWEBCardReaderConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            Web_CR_Enabled = Bool(p, PRG_PARAMS_Enum.WEB_CARDREADER_ENABLED, Web_CR_Enabled);
            Web_CR_TrimLeftZeros = Bool(p, PRG_PARAMS_Enum.WEB_CARDREADER_TRIM_LEFT_ZEROS, Web_CR_TrimLeftZeros);
            Web_CR_ByteOrder = Int(p, PRG_PARAMS_Enum.WEB_CARDREADER_BYTE_ORDER, Web_CR_ByteOrder);
            Web_CR_Conversion = Int(p, PRG_PARAMS_Enum.WEB_CARDREADER_CONVERSION, Web_CR_Conversion);
        }

        public static void LoadXMLITFConfig()
        {
            Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p = LoadParams();
            ITF_No_Authentication = Bool(p, PRG_PARAMS_Enum.ITF_NO_AUTHENTICATION, ITF_No_Authentication);
            ITF_No_CRC_Check = Bool(p, PRG_PARAMS_Enum.ITF_NO_CRC_CHECK, ITF_No_CRC_Check);
            ITF_Session_Exp_Time = Int(p, PRG_PARAMS_Enum.ITF_SESSION_EXP_TIME, ITF_Session_Exp_Time);
            ITF_CRC_Add = Str(p, PRG_PARAMS_Enum.ITF_CRC_ADD, ITF_CRC_Add);
            ITF_CRC_Type = Str(p, PRG_PARAMS_Enum.ITF_CRC_TYPE, ITF_CRC_Type);
            ITF_RemoteUserLogin_Enabled = Bool(p, PRG_PARAMS_Enum.ITF_REMOTEUSERLOGIN_ENABLED, ITF_RemoteUserLogin_Enabled);
        }

        public static void SaveAlcSensorConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_SENSOR_ENABLED, "", Alc_Sensor_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_SENSOR_COM_PORT, Alc_Sensor_COM_Port ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_LIMIT, "", (int)Math.Round(Alc_Limit * 1000), 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_SENSOR_TIMEOUT, "", Alc_Sensor_TimeOut, 0, 0);
        }

        public static void SaveAlertConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.KEYPICKUP_ALERT_ENABLED, "", KeyPickup_Alert_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.KEYPICKUP_ALERT_TIME, "", KeyPickup_Alert_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.DOORLEFTOPEN_ALERT_ENABLED, "", DoorLeftOpen_Alert_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.DOORLEFTOPEN_ALERT_TIME, "", DoorLeftOpen_Alert_Time, 0, 0);
        }

        public static void SaveBookingConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_ENABLED, "", Booking_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_ONLY_BOOKING_ADMIN, "", Booking_Only_BookingAdmin ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_MULTIPLE, "", Booking_Multiple ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.KEY_PICKUP_ONLY_WITH_BOOKING, "", Key_Pickup_Only_With_Booking ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_ALERT_ENABLED, "", Booking_Alert_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_ALERT_TIME, "", Booking_Alert_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_DEL_ON_KEYRETURN, "", Booking_Del_On_KeyReturn ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_DEL_IF_NOTPICKEDUP, "", Booking_Del_If_NotPickedUp ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_DEL_TIMER_IF_NOTPICKEDUP, "", Booking_Del_Timer_If_NotPickedUp, 0, 0);
        }

        public static void SaveCameraConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.CAMERA_ENABLED, "", Camera_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CAMERA_RESOLUTION, Camera_Resolution ?? "", 0, 0, 0);
        }

        public static void SaveDBConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_LOG_NUM, "", MaxLogNum, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_PURGE_NUM, "", MaxArchiveLogNum, 0, 0);
        }

        public static void SaveFPReaderConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.FPRINT_ENABLED, "", FPrint_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.FPRINT_COMPORT, FPrint_Comport ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.FPRINT_IMG_MIN_QUALITY, "", FPrint_Img_Min_Quality, 0, 0);
        }

        public static void SaveFleetConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.FLT_USERCANCREATEPPLACE, "", FLT_UserCanCreatePPlace ? 1 : 0, 0, 0);
        }

        public static void SaveGDPRConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.GDPR_DEL_USERS, "", GDPR_Del_Users, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.GDPR_DEL_LOG, "", GDPR_Del_Log, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.GDPR_DEL_ADMIN_LOG, "", GDPR_Del_Admin_Log, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.GDPR_DEL_BACKUP_FILES, "", GDPR_Del_Backup_Files, 0, 0);
        }

        public static void SaveInputOutputConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOORM_INV, "", Maindoor_Invert ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOOR1_INV, "", Door1_Invert ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOOR2_INV, "", Door2_Invert ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_TAMPER_INV, "", Sabotage_Invert ? 1 : 0, 0, 0);
        }

        public static void SaveLENELConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.LNL_SERVER, LNL_Server ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LNL_AUTHORITY, LNL_Authority ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LNL_USERNAME, LNL_Username ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LNL_PASSWORD, string.IsNullOrEmpty(LNL_Password) ? "" : StrUtil.Encrypt(LNL_Password), 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LNL_DEL_MIS_OWNERS, "", LNL_Delete_Missing_Owners ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LNL_WEB_CONFIG_ENABLE, "", LNL_Web_Config_Enable ? 1 : 0, 0, 0);
        }

        public static void SaveLockupConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_ENABLED, "", Lockup_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_EDIT_ONLY_ADMIN, "", Lockup_Edit_Only_Admin ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_LOCKER_USER_CAN_OPEN, "", Lockup_LockerUserCanOpen ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_MIN_TIME, "", Lockup_Min_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_MAX_TIME, "", Lockup_Max_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_DEF_TIME, "", Lockup_Def_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AUTO_LOCKUP_KEY, "", Auto_Lockup_Key ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AUTO_LOCKUP_BOX, "", Auto_Lockup_Box ? 1 : 0, 0, 0);
        }

        public static void SaveLoginConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.OPERLOGOUTIME, "", OperLogoutTime, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.RELAY_OPEN_TIME, "", Relay_Open_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_OPEN_KEYCNT, "", Max_Open_KeyCnt, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.REMOVABLE_KEYCNT_PER_LOGIN, "", Removable_KeyCnt_Per_Login, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_SHOW_KEYCNT, "", Max_Show_KeyCnt, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AUTO_OPEN_SINGLE_RES, "", AutoOpenSingleRes ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.RANDOM_KEY_PICKUP, "", RandomKeyPickup ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WORKTIME_ENABLED, "", Worktime_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_MUST_PUT_BACK_KEYS_BEF_PICKUP, "", User_Must_Put_Back_Keys_Bef_Pickup ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOGIN_KEYGROUPS_AUTO_SHOW, "", Login_Keygroups_Auto_Show ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.IS_KEY_DESCRIPTION_ENABLE, "", IsKeyDescriptionEnable ? 1 : 0, 0, 0);
        }

        public static void SaveSMTPConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_SERVER, SMTP_Server ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_PORT, "", SMTP_Port, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_USE_SSL, "", SMTP_UseSSL ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_TIMEOUT, "", SMTP_Timeout, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_SENDER_ACCOUNT, SMTP_Sender_Account ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_SENDER_PSW, string.IsNullOrEmpty(SMTP_Sender_Psw) ? "" : StrUtil.Encrypt(SMTP_Sender_Psw), 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_USERNAME, SMTP_Username ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SMTP_PASSWORD, string.IsNullOrEmpty(SMTP_Password) ? "" : StrUtil.Encrypt(SMTP_Password), 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAIL_ALARM_EMAIL_ADDRESS, Mail_Alarm_Email_Address ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAIL_ALARM_GEN_OFFSET, "", Mail_Alarm_Gen_Offset, 0, 0);
        }

        public static void SaveSecurityConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.AC_PFX_LEN, "", AccessCodePrefixLength, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AC_MIN_LEN, "", AccessCodeMinLength, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AC_MAX_LEN, "", AccessCodeMaxLength, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_CANCREATE_FIXCODE, "", AdminCanCreateFixCode ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_NO_AUTHENTICATION, "", ITF_No_Authentication ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_NO_CRC_CHECK, "", ITF_No_CRC_Check ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_SESSION_EXP_TIME, "", ITF_Session_Exp_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_CRC_ADD, ITF_CRC_Add ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_CRC_TYPE, ITF_CRC_Type ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_LOG_NUM, "", MaxLogNum, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_PURGE_NUM, "", MaxArchiveLogNum, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_AUTO_MONITOR_OFF_MAINDOORCLOSE, "", AutoMonitorOffOnMaindoorclose ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_SHOW_CARDID, "", Show_CardID ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_MULTIPLE_RIGHTS_WARN, "", MultiRightWarn ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_PLAY_SOUND_ON_ERROR, "", PlaySoundOnError ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_ENABLED, "", Booking_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_ONLY_BOOKING_ADMIN, "", Booking_Only_BookingAdmin ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.BOOKING_MULTIPLE, "", Booking_Multiple ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.KEY_PICKUP_ONLY_WITH_BOOKING, "", Key_Pickup_Only_With_Booking ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_KEY_MANAGER_ALL_RESOURCES, "", KeyManagerOpenAllRes ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DEF_PINCODE, DefPINCode ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.FPRINT_ENABLED, "", FPrint_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.FPRINT_COMPORT, FPrint_Comport ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MESSAGE_ON_ERROR, ShowMessageOnError ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.RESERVED_WEIGHT_LIMIT, "", Reserved_weight_limit, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.TREST_ENABLED, "", TRest_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WRONG_LOGIN_LIMIT, "", WrongLoginLimit, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.RESET_WRONG_LOGIN_CNT, "", ResetWrongLoginCntSec, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WORKTIME_ENABLED, "", Worktime_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_ENABLED, "", Lockup_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_EDIT_ONLY_ADMIN, "", Lockup_Edit_Only_Admin ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_LOCKER_USER_CAN_OPEN, "", Lockup_LockerUserCanOpen ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_MIN_TIME, "", Lockup_Min_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_MAX_TIME, "", Lockup_Max_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.LOCKUP_DEF_TIME, "", Lockup_Def_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AUTO_LOCKUP_KEY, "", Auto_Lockup_Key ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AUTO_LOCKUP_BOX, "", Auto_Lockup_Box ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VALUE_STORAGE_ENABLED, "", ValueStorage_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VALUE_STORAGE_ACCEPT_UNKNOWN_CARD, "", ValueStorage_Accept_Unknown_Card ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_SENSOR_ENABLED, "", Alc_Sensor_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_SENSOR_COM_PORT, Alc_Sensor_COM_Port ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_LIMIT, "", (int)Math.Round(Alc_Limit * 1000), 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ALC_SENSOR_TIMEOUT, "", Alc_Sensor_TimeOut, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_BLOCK_IP_TIME, "", WebBlockIPTime, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_WRONG_LOGIN_LIMIT, "", WebWrongLoginLimit, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_MUST_PUT_BACK_KEYS_BEF_PICKUP, "", User_Must_Put_Back_Keys_Bef_Pickup ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_CABINET_CONTROL, "", WebCabinetControl ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_LOGIN_USERNAME_PSW, "", Web_Login_Username_Psw ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USERNAME_MIN_LEN, "", Username_Min_Len, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USERNAME_MAX_LEN, "", Username_Max_Len, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_PSW_MIN_LEN, "", User_Psw_Min_Len, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_PSW_MAX_LEN, "", User_Psw_Max_Len, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_PSW_EXP_DAYS, "", User_Psw_Exp_Days, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_PSW_CAN_NEVER_EXPIRE, "", User_Psw_Can_Never_Expire ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_PSW_MUST_LOW_UP_CHAR, "", User_Psw_Must_Low_Up_Char ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_PSW_MUST_NUMBER, "", User_Psw_Must_Number ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.USER_PSW_MUST_SPEC_CHAR, "", User_Psw_Must_Spec_Char ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.DISABLE_USER_LOGIN, "", DisableUserLogin ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ACCESS_CODE_EXP_DAYS, "", Access_Code_Exp_Days, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ACCESS_CODE_CAN_NEVER_EXPIRE, "", Access_Code_Can_Never_Expire ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ACCESS_CODE_EXP_ALERT_TIMING, "", Access_Code_Exp_Alert_Timing, 0, 0);
        }

        public static void SaveSyncUserConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.SYNC_USER_NAME, SyncUserName ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.SYNC_USER_PASSWORD, string.IsNullOrEmpty(SyncUserPassword) ? "" : StrUtil.Encrypt(SyncUserPassword), 0, 0, 0);
        }

        public static void SaveTimeConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.OPERLOGOUTIME, "", OperLogoutTime, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.RELAY_OPEN_TIME, "", Relay_Open_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_OPEN_KEYCNT, "", Max_Open_KeyCnt, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_SHOW_KEYCNT, "", Max_Show_KeyCnt, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.AUTO_OPEN_SINGLE_RES, "", AutoOpenSingleRes ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.RANDOM_KEY_PICKUP, "", RandomKeyPickup ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_DOOR1_TIME, "", Door1_Max_time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.MAX_DOOR2_TIME, "", Door2_Max_time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOOR0_ALARM_TMO, "", Maindoor_Alarm_TMO, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOOR1_ALARM_TMO, "", Door1_Alarm_TMO, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOOR2_ALARM_TMO, "", Door2_Alarm_TMO, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_BOXDOOR_ALARM_TMO, "", BoxDoorAlarmTMO, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_AUTO_LOGOUT_TMO, "", AutoLogoutTime, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_SCREEN_OFF_TMO, "", ScreenOffTime, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOORM_INV, "", Maindoor_Invert ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOOR1_INV, "", Door1_Invert ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_DOOR2_INV, "", Door2_Invert ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.CFG_TAMPER_INV, "", Sabotage_Invert ? 1 : 0, 0, 0);
        }

        public static void SaveVFBConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_ENABLED, "", VFB_Enabled ? 1 : 0, 0, 0);
            DAL.P_TBL_PRG_VARS_ADDMOD(SYSGID, "VFB_VOLUME", "", VFB_Volume, 0, DateTime.Now);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_EN, VFB_EN ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_HU, VFB_HU ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_SV, VFB_SV ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_PL, VFB_PL ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_DE, VFB_DE ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_RU, VFB_RU ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_RO, VFB_RO ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_AR, VFB_AR ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_IT, VFB_IT ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_FR, VFB_FR ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_ES, VFB_ES ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_NL, VFB_NL ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_FI, VFB_FI ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_TR, VFB_TR ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_SR, VFB_SR ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.VFB_HR, VFB_HR ?? "", 0, 0, 0);
        }

        public static void SaveWEBCardReaderConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_CARDREADER_ENABLED, "", Web_CR_Enabled ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_CARDREADER_TRIM_LEFT_ZEROS, "", Web_CR_TrimLeftZeros ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_CARDREADER_BYTE_ORDER, "", Web_CR_ByteOrder, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.WEB_CARDREADER_CONVERSION, "", Web_CR_Conversion, 0, 0);
        }

        public static void SaveXMLITFConfig(GARROLIA_User user)
        {
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_NO_AUTHENTICATION, "", ITF_No_Authentication ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_NO_CRC_CHECK, "", ITF_No_CRC_Check ? 1 : 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_SESSION_EXP_TIME, "", ITF_Session_Exp_Time, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_CRC_ADD, ITF_CRC_Add ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_CRC_TYPE, ITF_CRC_Type ?? "", 0, 0, 0);
            DAL.SetPrgParam(PRG_PARAMS_Enum.ITF_REMOTEUSERLOGIN_ENABLED, "", ITF_RemoteUserLogin_Enabled ? 1 : 0, 0, 0);
        }

        public static GARROLIA_Obj_Overview GetAlcSensorOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.AlcSensorSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Sensor_Enabled", Alc_Sensor_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Sensor_COM_Port", Alc_Sensor_COM_Port, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Limit", Alc_Limit.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Sensor_TimeOut", Alc_Sensor_TimeOut.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetAlertOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.AlertSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("KeyPickup_Alert_Enabled", KeyPickup_Alert_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("KeyPickup_Alert_Time", KeyPickup_Alert_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("DoorLeftOpen_Alert_Enabled", DoorLeftOpen_Alert_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("DoorLeftOpen_Alert_Time", DoorLeftOpen_Alert_Time.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetBookingOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.Booking_Setting);
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Enabled", Booking_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Only_BookingAdmin", Booking_Only_BookingAdmin.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Multiple", Booking_Multiple.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Key_Pickup_Only_With_Booking", Key_Pickup_Only_With_Booking.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Alert_Enabled", Booking_Alert_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Alert_Time", Booking_Alert_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Del_On_KeyReturn", Booking_Del_On_KeyReturn.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Del_If_NotPickedUp", Booking_Del_If_NotPickedUp.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Del_Timer_If_NotPickedUp", Booking_Del_Timer_If_NotPickedUp.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetDBConfigOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.DBConfigSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("MaxLogNum", MaxLogNum.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("MaxArchiveLogNum", MaxArchiveLogNum.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetFPReaderOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.FPReaderSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("FPrint_Enabled", FPrint_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("FPrint_Comport", FPrint_Comport, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("FPrint_Img_Min_Quality", FPrint_Img_Min_Quality.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetFleetOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.FleetSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("FLT_UserCanCreatePPlace", FLT_UserCanCreatePPlace.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetGDPROverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.GDPR_Setting);
            ov.Props.Add(new GARROLIA_Prop_Desc("GDPR_Del_Users", GDPR_Del_Users.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("GDPR_Del_Log", GDPR_Del_Log.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("GDPR_Del_Admin_Log", GDPR_Del_Admin_Log.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("GDPR_Del_Backup_Files", GDPR_Del_Backup_Files.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetInputOutputOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.InputOutputSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("Maindoor_Invert", Maindoor_Invert.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door1_Invert", Door1_Invert.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door2_Invert", Door2_Invert.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Sabotage_Invert", Sabotage_Invert.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetLockupOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.Lockup_Setting);
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Enabled", Lockup_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Edit_Only_Admin", Lockup_Edit_Only_Admin.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_LockerUserCanOpen", Lockup_LockerUserCanOpen.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Min_Time", Lockup_Min_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Max_Time", Lockup_Max_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Def_Time", Lockup_Def_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Auto_Lockup_Key", Auto_Lockup_Key.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Auto_Lockup_Box", Auto_Lockup_Box.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetLoginOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.TimingSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("OperLogoutTime", OperLogoutTime.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Relay_Open_Time", Relay_Open_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Max_Open_KeyCnt", Max_Open_KeyCnt.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Removable_KeyCnt_Per_Login", Removable_KeyCnt_Per_Login.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Max_Show_KeyCnt", Max_Show_KeyCnt.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("AutoOpenSingleRes", AutoOpenSingleRes.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("RandomKeyPickup", RandomKeyPickup.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Worktime_Enabled", Worktime_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Must_Put_Back_Keys_Bef_Pickup", User_Must_Put_Back_Keys_Bef_Pickup.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Login_Keygroups_Auto_Show", Login_Keygroups_Auto_Show.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("IsKeyDescriptionEnable", IsKeyDescriptionEnable.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetSMTPOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.SMTPSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_Server", SMTP_Server, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_Port", SMTP_Port.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_UseSSL", SMTP_UseSSL.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_Timeout", SMTP_Timeout.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_Sender_Account", SMTP_Sender_Account, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_Sender_Psw", SMTP_Sender_Psw, "", true));
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_Username", SMTP_Username, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("SMTP_Password", SMTP_Password, "", true));
            ov.Props.Add(new GARROLIA_Prop_Desc("Mail_Alarm_Email_Address", Mail_Alarm_Email_Address, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Mail_Alarm_Gen_Offset", Mail_Alarm_Gen_Offset.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetSecurityOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.SecuritySetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("AccessCodePrefixLength", AccessCodePrefixLength.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("AccessCodeMinLength", AccessCodeMinLength.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("AccessCodeMaxLength", AccessCodeMaxLength.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("AdminCanCreateFixCode", AdminCanCreateFixCode.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_No_Authentication", ITF_No_Authentication.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_No_CRC_Check", ITF_No_CRC_Check.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_Session_Exp_Time", ITF_Session_Exp_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_CRC_Add", ITF_CRC_Add, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_CRC_Type", ITF_CRC_Type, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("MaxLogNum", MaxLogNum.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("MaxArchiveLogNum", MaxArchiveLogNum.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("AutoMonitorOffOnMaindoorclose", AutoMonitorOffOnMaindoorclose.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Show_CardID", Show_CardID.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("MultiRightWarn", MultiRightWarn.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("PlaySoundOnError", PlaySoundOnError.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Enabled", Booking_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Only_BookingAdmin", Booking_Only_BookingAdmin.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Booking_Multiple", Booking_Multiple.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Key_Pickup_Only_With_Booking", Key_Pickup_Only_With_Booking.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("KeyManagerOpenAllRes", KeyManagerOpenAllRes.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("DefPINCode", DefPINCode, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("FPrint_Enabled", FPrint_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("FPrint_Comport", FPrint_Comport, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ShowMessageOnError", ShowMessageOnError, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Reserved_weight_limit", Reserved_weight_limit.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("TRest_Enabled", TRest_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("WrongLoginLimit", WrongLoginLimit.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ResetWrongLoginCntSec", ResetWrongLoginCntSec.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Worktime_Enabled", Worktime_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Enabled", Lockup_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Edit_Only_Admin", Lockup_Edit_Only_Admin.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_LockerUserCanOpen", Lockup_LockerUserCanOpen.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Min_Time", Lockup_Min_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Max_Time", Lockup_Max_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Lockup_Def_Time", Lockup_Def_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Auto_Lockup_Key", Auto_Lockup_Key.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Auto_Lockup_Box", Auto_Lockup_Box.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ValueStorage_Enabled", ValueStorage_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ValueStorage_Accept_Unknown_Card", ValueStorage_Accept_Unknown_Card.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Sensor_Enabled", Alc_Sensor_Enabled.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Sensor_COM_Port", Alc_Sensor_COM_Port, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Limit", Alc_Limit.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Alc_Sensor_TimeOut", Alc_Sensor_TimeOut.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("WebBlockIPTime", WebBlockIPTime.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("WebWrongLoginLimit", WebWrongLoginLimit.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Must_Put_Back_Keys_Bef_Pickup", User_Must_Put_Back_Keys_Bef_Pickup.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("WebCabinetControl", WebCabinetControl.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Web_Login_Username_Psw", Web_Login_Username_Psw.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Username_Min_Len", Username_Min_Len.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Username_Max_Len", Username_Max_Len.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Psw_Min_Len", User_Psw_Min_Len.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Psw_Max_Len", User_Psw_Max_Len.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Psw_Exp_Days", User_Psw_Exp_Days.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Psw_Can_Never_Expire", User_Psw_Can_Never_Expire.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Psw_Must_Low_Up_Char", User_Psw_Must_Low_Up_Char.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Psw_Must_Number", User_Psw_Must_Number.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("User_Psw_Must_Spec_Char", User_Psw_Must_Spec_Char.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("DisableUserLogin", DisableUserLogin.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Access_Code_Exp_Days", Access_Code_Exp_Days.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Access_Code_Can_Never_Expire", Access_Code_Can_Never_Expire.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Access_Code_Exp_Alert_Timing", Access_Code_Exp_Alert_Timing.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetTimingOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.TimingSetting);
            ov.Props.Add(new GARROLIA_Prop_Desc("OperLogoutTime", OperLogoutTime.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Relay_Open_Time", Relay_Open_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Max_Open_KeyCnt", Max_Open_KeyCnt.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Max_Show_KeyCnt", Max_Show_KeyCnt.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("AutoOpenSingleRes", AutoOpenSingleRes.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("RandomKeyPickup", RandomKeyPickup.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door1_Max_time", Door1_Max_time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door2_Max_time", Door2_Max_time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Maindoor_Alarm_TMO", Maindoor_Alarm_TMO.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door1_Alarm_TMO", Door1_Alarm_TMO.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door2_Alarm_TMO", Door2_Alarm_TMO.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("BoxDoorAlarmTMO", BoxDoorAlarmTMO.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("AutoLogoutTime", AutoLogoutTime.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ScreenOffTime", ScreenOffTime.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Maindoor_Invert", Maindoor_Invert.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door1_Invert", Door1_Invert.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Door2_Invert", Door2_Invert.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("Sabotage_Invert", Sabotage_Invert.ToString(), ""));
            return ov;
        }

        public static GARROLIA_Obj_Overview GetXMLITFOverview()
        {
            GARROLIA_Obj_Overview ov = NewSettingOverview(GARROLIA_Object_Type.XMLInterface_Setting);
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_No_Authentication", ITF_No_Authentication.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_No_CRC_Check", ITF_No_CRC_Check.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_Session_Exp_Time", ITF_Session_Exp_Time.ToString(), ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_CRC_Add", ITF_CRC_Add, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_CRC_Type", ITF_CRC_Type, ""));
            ov.Props.Add(new GARROLIA_Prop_Desc("ITF_RemoteUserLogin_Enabled", ITF_RemoteUserLogin_Enabled.ToString(), ""));
            return ov;
        }

        private static Dictionary<int, P_TBL_PRG_PARAMS_GETResult> LoadParams()
        {
            return DAL.P_TBL_PRG_PARAMS_GETALL(SYSGID, null, null, null, null, null, null, null)
                .GroupBy(r => r.PAR_NUM).ToDictionary(g => g.Key, g => g.First());
        }

        private static string Secret(Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p, PRG_PARAMS_Enum e, string def)
        {
            P_TBL_PRG_PARAMS_GETResult r;
            if (!p.TryGetValue((int)e, out r) || r.PROP2 == null) return def;
            return r.PROP2 == "" ? "" : StrUtil.DecryptSafely(r.PROP2);
        }

        /// <summary>A number kept in thousandths (PROP3 250 = 0.25).</summary>
        private static double Milli(Dictionary<int, P_TBL_PRG_PARAMS_GETResult> p, PRG_PARAMS_Enum e, double def)
        {
            return Int(p, e, (int)Math.Round(def * 1000)) / 1000.0;
        }

        private static GARROLIA_Obj_Overview NewSettingOverview(GARROLIA_Object_Type type)
        {
            GARROLIA_Obj_Overview ov = new GARROLIA_Obj_Overview();
            ov.ObjType = type;
            ov.GID = SYSGID;
            ov.ID = 0;
            ov.NAME = type.ToString();
            return ov;
        }
    }
}

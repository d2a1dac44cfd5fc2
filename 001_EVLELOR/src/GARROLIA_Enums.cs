/*
 * Holds the shared enums of the program plus the ISelectable contract. Every enum member carries
 * an explicit number, so the number, not the member's position, is its identity. Adding a member
 * anywhere never shifts existing ones, while renumbering one changes the meaning of any number
 * already held elsewhere. Each of the nine enums has a member at 0, which is what default(T) and
 * an unassigned field yield. A cast from int to any of these enums is not checked, so a number
 * with no named member passes through silently; Enum.IsDefined tells whether it is named.
 */
using System;
using System.Linq;

namespace EVLELOR
{
    /// <summary>
    /// Pairs a settable Selected flag with a settable Name. Because it extends
    /// INotifyPropertyChanged, data-bound views only see a change to either if the implementer
    /// raises PropertyChanged for that property.
    /// </summary>
    public interface ISelectable : System.ComponentModel.INotifyPropertyChanged
    {
        Boolean Selected
        {
            get;
            set;
        }

        string Name
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Off is 0, so an uninitialized SyncMode reads as Off, not Unknown; Unknown is an ordinary
    /// member at 3, between Slave and Window.
    /// </summary>
    public enum SyncMode
    {
        Off = 0,
        Master = 1,
        Slave = 2,
        Unknown = 3,
        /// <summary>Named only by the vehicle log page (it hides its cabinet column then); GS.GetSyncMode never returns it.</summary>
        Window = 4
    }

    /// <summary>
    /// Create, Modify, Delete and Command take 1 to 4; Unknown at 0 is also what an unset value of
    /// this type holds.
    /// </summary>
    public enum AOL_Operation_Type
    {
        /// <summary>
        /// aol_db_prg_params_log.cpp->LogEditedParameter()
        /// </summary>
        Unknown = 0,
        Create = 1,
        Modify = 2,
        Delete = 3,
        Command = 4
    }

    /// <summary>
    /// EParameter comes from //DB//rundb_klic0.sql
    /// </summary>
    public enum PRG_PARAMS_Enum
    {
        //10-NNN: readonly values, generated at applications compile time
        SYS_GID = 0,
        /// <summary>
        /// SYS_GID, just above, is 0 and therefore default(PRG_PARAMS_Enum), so an unset variable
        /// of this type names SYS_GID rather than NOT_DEFINED; test for NOT_DEFINED explicitly
        /// where "no parameter" matters.
        /// </summary>
        ALIAS = 1, /* text */
        SYS_LNG = 2,	 /* srn */

        /// <summary>
        /// Numbers 3 to 9 have no member; this run resumes at 10.
        /// </summary>
        SYS_VBA = 10,
        SYS_DBVER = 11,
        SYS_VER = 12,	 /* samek verzia programu */

        //20-NNN: not editable in admin, set on installation
        DEF_ZLED = 20,
        DEF_PLED = 21,
        DEF_RELE = 22,

        AC_PFX_LEN = 23,
        AC_MIN_LEN = 24,
        AC_MAX_LEN = 25,

        // ONLY LIMITS 30-99 ALSO ON SYSTEM SIDE
        MAX_OPEN_KEYCNT = 26,
        RELAY_OPEN_TIME = 27,
        OPERLOGOUTIME = 28,
        AUTO_OPEN_SINGLE_RES = 29,
        HIDEMOUSECURSOR = 30,
        /// <summary>
        /// OPERLOGOUTIME_MAX jumps to 32, leaving 31 unassigned; 35 to 39 and 42 to 49 below are
        /// likewise unused.
        /// </summary>
        OPERLOGOUTIME_MAX = 32,
        ADMIN_OPER_LOG = 33,
        DISABLE_USER_LOGIN = 34,
        MAX_DOOR1_TIME = 40,
        MAX_DOOR2_TIME = 41,
        CFG_CANCREATE_FIXCODE = 50,
        CFG_AUTO_MONITOR_OFF_MAINDOORCLOSE = 51,
        CFG_SHOW_CARDID = 52,
        CFG_MULTIPLE_RIGHTS_WARN = 53,
        CFG_KM_ENTER_LOGOUT = 54,
        CFG_REPORT_MAX_STR_LENGTH = 55,
        BOOKING_ENABLED = 56,
        BOOKING_MAX_TIME = 57,
        BOOKING_MULTIPLE = 58,

        WEB_CARDREADER_ENABLED = 59,
        CFG_KEY_MANAGER_ALL_RESOURCES = 60,

        CFG_DEF_PINCODE = 61,

        FPRINT_ENABLED = 62,
        FPRINT_COMPORT = 63,

        CONT_NUMBERING = 64,
        TASK_AUTO_BACKUP = 65,
        MESSAGE_ON_ERROR = 66,

        BOOKING_HIDE_LOGIN_SCREEN = 67,
        RESERVED_WEIGHT_LIMIT = 68,

        TREST_ENABLED = 69,
        DEL_ALL_FP_TMPLATE_AT_START = 70,
        BOX_WITH_RFID_NOT_SHOWN_IF_USED = 71,
        WRONG_LOGIN_LIMIT = 72,
        RESET_WRONG_LOGIN_CNT = 73,
        TASK_AUTO_REBOOT = 74,
        SERVICE_MODE = 75,
        BOOKING_ONLY_BOOKING_ADMIN = 76,
        LOGIN_LANGUAGES = 77,
        REBOOT_AFTER_BACKUP = 78,
        /// <summary>
        /// 79 is skipped before LIC_DEVID, and 84 to 89 and 93 to 94 are also unused in this
        /// stretch.
        /// </summary>
        LIC_DEVID = 80,
        LIC_CODE = 81,
        LANG_CODE = 82,
        LOCALIZATION = 83,
        UPD_URL1 = 90,
        UPD_URL2 = 91,
        UPD_ENABLED = 92,

        ITF_ADD_TO_KEYMANAGER = 95,
        ITF_NO_AUTHENTICATION = 96,
        ITF_NO_CRC_CHECK = 97,
        ITF_SESSION_EXP_TIME = 98,
        ITF_CRC_ADD = 99,
        /// <summary>
        /// From here the numbers pass 99 into the hundreds; 108, 109 and 140 have no member.
        /// </summary>
        MAX_LOG_NUM = 100,
        MAX_PURGE_NUM = 101,
        CFG_DOOR0_ALARM_TMO = 102,
        CFG_DOOR1_ALARM_TMO = 103,
        CFG_DOOR2_ALARM_TMO = 104,
        CFG_AUTO_LOGOUT_TMO = 105,
        CFG_SCREEN_OFF_TMO = 106,
        CFG_PLAY_SOUND_ON_ERROR = 107,

        CFG_TAMPER_INV = 110,
        CFG_DOORM_INV = 111,
        CFG_DOOR1_INV = 112,
        CFG_DOOR2_INV = 113,

        SMTP_SERVER = 114,
        SMTP_PORT = 115,
        SMTP_USE_SSL = 116,
        SMTP_TIMEOUT = 117,

        SMTP_SENDER_ACCOUNT = 118,
        SMTP_SENDER_PSW = 119,
        SMTP_USERNAME = 120,
        SMTP_PASSWORD = 121,

        MAIL_ALARM_EMAIL_ADDRESS = 122,
        MAIL_ALARM_GEN_OFFSET = 123,

        MAX_SHOW_KEYCNT = 124,

        LNL_USERNAME = 125,
        LNL_PASSWORD = 126,
        LNL_AUTHORITY = 127,
        LNL_SERVER = 128,
        LNL_DEL_MIS_OWNERS = 129,
        LNL_WEB_CONFIG_ENABLE = 130,

        CFG_OWNER_LIST_CNT = 131,
        CFG_RESOURCE_LIST_CNT = 132,
        CFG_REPORT_LIST_CNT = 133,
        CFG_DEF_WEIGHT_DIFF_LIMIT = 134,  //tolerancia v % default pre Zamok resource
        NTP_SERVER = 135,
        TEMP_UNIT = 136,
        WEIGHT_UNIT = 137,

        SMTP_SKIP_CERT_ERROR = 138,

        SHUFFLE_LOGIN_NUM_BUTTONS = 139,

        /// <summary>
        /// The four CFG_CAN_ start positions take 141 to 144, leaving 145 to 148 unassigned before
        /// CFG_UV_LAMP_TMO.
        /// </summary>
        CFG_CAN_A_START_POS = 141,
        CFG_CAN_B_START_POS = 142,
        CFG_CAN_C_START_POS = 143,
        CFG_CAN_D_START_POS = 144,

        CFG_UV_LAMP_TMO = 149,

        /// <summary>
        /// The trailing numbers on these lines are comments only and differ from the member values;
        /// code sees only the value after the equals sign.
        /// </summary>
        CLR_KEYISINCABINET = 150,               //164
        CLR_KEYISPICKEDUP = 151,                //165
        CLR_KEYISINOTHERCABINET = 152,          //166
        CLR_KEYINDROPSAFE = 153,                //167
        CLR_KEYSTATEISUNKNOWN = 154,            //171

        WORKTIME_ENABLED = 160,     //840
        LOCKUP_ENABLED = 161,      //870
        LOCKUP_MIN_TIME = 162,      //871
        LOCKUP_MAX_TIME = 163,      //872
        LOCKUP_DEF_TIME = 164,      //873
        LOCKUP_TIME_STEP = 165,     //874
        VALUE_STORAGE_ENABLED = 166,    //875
        VALUE_STORAGE_ACCEPT_UNKNOWN_CARD = 167,        //876
        DATE_FORMAT = 168,          //877
        SHORT_TIME_FORMAT = 169,    //878
        LONG_TIME_FORMAT = 170,    //879
        SHORT_DATETIME_FORMAT = 171,    //880
        LONG_DATETIME_FORMAT = 172,     //881
        FACERECOG_ENABLED = 173,        //882
        FACERECOG_IP_ADDRESS = 174,     //883
        FACERECOG_PORT = 175,           //884
        ALC_SENSOR_ENABLED = 176,       //885
        ALC_SENSOR_COM_PORT = 177,      //886
        ALC_LIMIT = 178,                //887
        ALC_SENSOR_TIMEOUT = 179,       //888
        ALC_TEST_ONLY_SELECTED_KEYS_USERS = 180,        //889
        FACERECOG_WAITFORREC_TIME = 181,//890
        WEB_CARDCODE_CONVERT_TO_INT = 182, //891
        WEB_CARDCODE_EDIT_MANUALLY = 183, //892
        WEB_WRONG_LOGIN_LIMIT = 184, //893
        WEB_BLOCK_IP_TIME = 185, //894
        USER_MUST_PUT_BACK_KEYS_BEF_PICKUP = 186, //895
        CFG_BOXDOOR_ALARM_TMO = 187, //896
        WEB_CABINET_CONTROL = 188, //897
        KEY_PICKUP_ONLY_WITH_BOOKING = 189, //898 
        AUTO_LOCKUP_KEY = 190, //899
        AUTO_LOCKUP_BOX = 191, //900
        LOCKUP_EDIT_ONLY_ADMIN = 192, //901
        WEB_LOGIN_USERNAME_PSW = 193, //902
        RANDOM_KEY_PICKUP = 194, //903 //randomly select key for pickup when more than one is avail
        LOG_UNKNOWN_CARD_ID = 195, //904
        LOCKUP_LOCKER_USER_CAN_OPEN = 196, //905
        ITF_CRC_TYPE = 197,         //906
        LOGIN_DEF_FILTER_OPTION = 198, //907

        /// <summary>
        /// OPEN_BOX_DOOR_WARNING at 199 ends this run; 200 to 299 are unused and the VFB_ block
        /// starts at 300.
        /// </summary>
        OPEN_BOX_DOOR_WARNING = 199, //908

        /// <summary>
        /// VFB_ENABLED is followed by sixteen suffixed VFB_ entries at 301 to 316; 317 to 329 are
        /// unused before the 330 block.
        /// </summary>
        VFB_ENABLED = 300,
        VFB_EN = 301,
        VFB_HU = 302,
        VFB_SV = 303,
        VFB_PL = 304,
        VFB_DE = 305,
        VFB_RU = 306,
        VFB_RO = 307,
        VFB_AR = 308,
        VFB_IT = 309,
        VFB_FR = 310,
        VFB_ES = 311,
        VFB_NL = 312,
        VFB_FI = 313,
        VFB_TR = 314,
        VFB_SR = 315,
        VFB_HR = 316,

        //only for web admin or admin app
        USER_PSW_MIN_LEN = 330,
        USER_PSW_MAX_LEN = 331,
        USER_PSW_EXP_DAYS = 332,
        USER_PSW_MUST_LOW_UP_CHAR = 333,
        USER_PSW_MUST_NUMBER = 334,
        USER_PSW_MUST_SPEC_CHAR = 335,
        USER_PSW_CAN_NEVER_EXPIRE = 336,
        USERNAME_MIN_LEN = 337,
        USERNAME_MAX_LEN = 338,
        /// <summary>
        /// The block from 330 through ITF_REMOTEUSERLOGIN_ENABLED at 366 has no gaps; 367 to 399
        /// are unused before the camera entries.
        /// </summary>
        TASK_DAILY_REPORT = 339,
        DAILY_REPORT_TYPE = 340,
        FPRINT_IMG_MIN_QUALITY = 341,  // used only for logging
        TASK_GDPR = 342,                  // GDPR - task enable/disable
        GDPR_DEL_USERS = 343,
        GDPR_DEL_LOG = 344,
        GDPR_DEL_ADMIN_LOG = 345,
        GDPR_DEL_BACKUP_FILES = 346,
        WEB_CARDREADER_CONVERSION = 347,
        WEB_CARDREADER_BYTE_ORDER = 348,
        WEB_CARDREADER_TRIM_LEFT_ZEROS = 349,
        BOOKING_ALERT_ENABLED = 350,
        BOOKING_ALERT_TIME = 351,
        KEYPICKUP_ALERT_ENABLED = 352,
        KEYPICKUP_ALERT_TIME = 353,

        SMTP_SETTINGS_OK = 354,

        FLT_USERCANCREATEPPLACE = 355,
        DOORLEFTOPEN_ALERT_ENABLED = 356,
        DOORLEFTOPEN_ALERT_TIME = 357,

        TASK_LOG_PHOTO_DELETE = 358,

        SYNC_USER_NAME = 359,
        SYNC_USER_PASSWORD = 360,

        LOGIN_KEYGROUPS_AUTO_SHOW = 361,
        REMOVABLE_KEYCNT_PER_LOGIN = 362,

        ACCESS_CODE_EXP_DAYS = 363, //doba expiracie access kodu cielovej skrinky
        ACCESS_CODE_CAN_NEVER_EXPIRE = 364, //bez ohladu na to aka je dlha doba expiracie access kodu davat CAN_NEVER_EXPIRE
        ACCESS_CODE_EXP_ALERT_TIMING = 365, //na koniec kld kedy sa ma zhodnotit ci skrinka prested alebo prevedena do scrap stavu
        ITF_REMOTEUSERLOGIN_ENABLED = 366, //dalkove prihlasenie usera cez GARROLIA_DB

        // Camera

        CAMERA_ENABLED = 400,
        /// <summary>
        /// Camera entries run contiguously from 400 to 423, with the CAMERA_PRM_ settings at 407 to
        /// 423.
        /// </summary>
        CAMERA_DEVICE = 401,
        CAMERA_RESOLUTION = 402,
        CAMERA_MIN_RES_WIDTH = 403,
        CAMERA_MIN_RES_HEIGHT = 404,
        CAMERA_MAX_RES_WIDTH = 405,
        CAMERA_MAX_RES_HEIGHT = 406,
        // Device Parameters
        CAMERA_PRM_PAN = 407,
        CAMERA_PRM_TILT = 408,
        CAMERA_PRM_ROLL = 409,
        CAMERA_PRM_ZOOM = 410,
        CAMERA_PRM_EXPOSURE = 411,
        CAMERA_PRM_IRIS = 412,
        CAMERA_PRM_FOCUS = 413,
        CAMERA_PRM_BRIGHTNESS = 414,
        CAMERA_PRM_CONTRAST = 415,
        CAMERA_PRM_HUE = 416,
        CAMERA_PRM_SATURATION = 417,
        CAMERA_PRM_SHARPNESS = 418,
        CAMERA_PRM_GAMMA = 419,
        CAMERA_PRM_COLORENABLE = 420,
        CAMERA_PRM_WHITEBALANCE = 421,
        CAMERA_PRM_BACKLIGHTCOMPENSATION = 422,
        CAMERA_PRM_GAIN = 423,

        /// <summary>
        /// These entries continue directly after the camera block at 424 to 429, the highest
        /// numbers below NOT_DEFINED.
        /// </summary>
        UNLIMITED_LICENCE_DATETIME = 424,
        IS_KEY_DESCRIPTION_ENABLE = 425,
        KEY_DESCRIPTION_TIME = 426,
        BOOKING_DEL_IF_NOTPICKEDUP = 427,
        BOOKING_DEL_TIMER_IF_NOTPICKEDUP = 428,
        BOOKING_DEL_ON_KEYRETURN = 429,

        /// <summary>
        /// NOT_DEFINED at 9999 sits far above every other member, whose highest value is 429, so it
        /// cannot collide with a real parameter number.
        /// </summary>
        NOT_DEFINED = 9999
    }

    /// <summary>
    /// Both is 0 and so the value of an unset field; In and Out are the two one-sided values.
    /// </summary>
    public enum ValueStoreSystemSide
    {
        Both = 0,
        In = 1,
        Out = 2
    }

    /// <summary>
    /// Celsius is 0, so an unset temperature unit reads as Celsius rather than as "not chosen".
    /// </summary>
    public enum TempUnitType
    {
        Celsius = 0,
        Fahrenheit = 1 
    }

    /// <summary>
    /// Gram is 0, so an unset weight unit reads as Gram; this enum has no member for an unknown
    /// unit.
    /// </summary>
    public enum WeightUnitType
    {
        Gram = 0,
        Pound = 1 
    }

    /// <summary>
    /// NULL here is an ordinary member named NULL with value 0, not a null reference; it is the
    /// default, and VLT_RETURN and VLT_TAKEN are 1 and 2.
    /// </summary>
    public enum VLT
    {
        NULL = 0,
        VLT_RETURN = 1,
        VLT_TAKEN = 2,
    }

    /// <summary>
    /// Members are numbered consecutively from Unknown at 0 to R_SY_HW_Camera at 63. Inserting a
    /// right in the middle would force renumbering every later one, while appending at 64 does not.
    /// </summary>
    public enum GARROLIA_UserRight
    {
        Unknown = 0,
        R_Terminal_Login = 1,
        R_Web_Login = 2,
        R_Log = 3,
        R_Report = 4,
        R_Owners_VIEW = 5,
        R_Owners_EDIT = 6,
        R_Owners_ADD = 7,
        R_Owners_RIGHTS = 8,
        R_Groups_VIEW = 9,
        R_Groups_RIGHTS = 10,
        R_Groups_MEMBERS = 11,
        R_Keys_VIEW = 12,
        R_Keys_EDIT = 13,
        R_Booking = 14,
        R_TRest_VIEW = 15, //J6-218 2014-02-13 
        R_TRest_EDIT = 16, //J6-218
        R_RiGroups_VIEW = 17,
        R_RiGroups_EDIT = 18,
        R_Setup = 19,
        R_ST_Info = 20,
        R_ST_Cabinet = 21,
        R_ST_Network = 22,
        R_ST_Database = 23,
        R_ST_Commands = 24,   //kedze app nema command page tak aj rodic
        //nema pravo na commands, ale aby som nemusel robit pre den a pre web
        //extra premenu to d presne na ekvivalncu
        R_ST_Sync = 25,
        R_ST_Support = 26,
        R_ST_Language = 27,
        R_ST_System = 28,
        R_Sel_Owners_EDT = 29,  //na menu skupiny resourcov je zoznam owner skupin
        R_WEB_CabRemCtrl = 30, //remote cabiner control

        R_ST_CBNT_Status = 31,
        R_ST_CBNT_Keys = 32,
        R_ST_CBNT_Scale = 33,
        R_ST_CBNT_Calib = 34,
        R_ST_CBNT_Addres = 35,
        R_ST_CBNT_Stat = 36,
        R_ST_DB_Backup = 37,
        R_ST_DB_Config = 38,
        R_ST_DB_GDPR = 39,

        R_ST_SY_Computer = 40,
        R_ST_SY_DateTime = 41,
        R_ST_SY_Login = 42,
        R_ST_SY_General = 43,
        R_ST_SY_DailyRep = 44,
        R_ST_SY_Booking = 45,
        R_ST_SY_Lockup = 46,
        R_ST_SY_Hardware = 47,
        /// <summary>
        /// R_SY_HW_ members lack the ST_ infix that R_ST_SY_Hardware above uses, so collecting the
        /// hardware rights by name prefix needs both spellings.
        /// </summary>
        R_SY_HW_Network = 48,
        R_SY_HW_Block = 49,
        R_SY_HW_CReader = 50,
        R_SY_HW_FPrint = 51,
        R_SY_HW_AlcSens = 52,
        R_ST_SY_Security = 53,
        R_ST_SY_Timing = 54,
        R_ST_SY_Email = 55,
        R_Fleet = 56,
        R_PPlace_VIEW = 57,
        R_PPlace_EDIT = 58,
        R_Vehicle_VIEW = 59,
        R_Vehicle_EDIT = 60,
        R_VehLog_VIEW = 61,
        R_VehLog_EDIT = 62,
        R_SY_HW_Camera = 63
    }

    /// <summary>
    /// Unknown at 0 is the default, so a vehicle whose type was never set reads as Unknown rather
    /// than Car.
    /// </summary>
    public enum GARROLIA_Vehicle_Type
    {
        Unknown = 0,
        Car = 1, //auto
        Van = 2, //dodka
        Truck = 3, //kamion
        MotorCycle = 4, //motorka
        Bus = 5, //autobus
        Bicycle = 6 //bicykel
    }
}

/*
 * The terminal's own enums and delegates, which its code uses and no file defined. Members are the
 * ones the code names; where a value crosses a boundary (a native call, the database) it is the value
 * the caller needs.
 */
namespace GARROLIA_Term
{
    /// <summary>The pages frmMain.ChangeFrameSrc shows, plus BackToPrevious for back navigation.</summary>
    public enum GARROLIAFrame
    {
        BackToPrevious = 0,
        AccessCode, AdminOperLog, AlcSensorSetup, AlcoholTest, Booking, BookingSetup, CANBusSetup, CabinetSetup,
        CameraHWConfig, CameraSetup, CardReaderSetup, ChangeTempAccess_code, Collation, DBConfigSetup, DailyReport,
        DatabaseSetup, DateTimeSetup, DoubleAuthentication, EmailAlarmSetup, ErrorWarnStatistics, FPReaderSetup,
        Fleet, FleetSetup, GDPR, GeneralSetup, GroupEdit, GroupKeys, GroupList, GroupMembers, Groups, HardwareMenu,
        InputOutputSetup, InvalidAccess, KeyManager, KeyOptions, Keys, LanguageSetup, Lenel, LockUp, LockupSetup,
        Log, LogSelector, LoginSetup, MainMenu, NetworkSetup, OpenSelKeyBoxStatus, OpenValueStorage, Owner_Property,
        PCSetup, ParkPlaceEdit, ParkPlaceList, Reports, RightGroupEdit, RightGroupEditableUsers, RightGroupList,
        RightGroupMembers, RightGroupRights, RightGroups, SMTPSetup, SecuritySetup, SelectKeyBox, SelectResGroup,
        SendCommands, SetDoubleAuthRes, SetKeyPickupAlarm, SetValueStorageBoxes, SetVehicleKey, SetVehicleParkPlace,
        Setup, ShowPickedUpKeys, SyncMachineEdit, SyncSetup, SyncStatus, SyncUserSetup, SystemInfo, SystemMenu,
        SystemSetup, TimeRestrictions, TimingSetup, TraceView, UserAC, UserAC_Edit, UserAC_Group, UserAC_Resource,
        UserAC_RightGroup, UserAC_Settings, UserEdit, UserFPrint, UserList, UserVehicleLog, ValueStorage, VehicleEdit,
        VehicleList, VehicleLog, VehicleLogEdit, VoiceFeedBack, WEBCardReaderSetup, WorkTime, XMLITFSetup
    }

    /// <summary>Buttons of frmDialogForm: OK alone, or Yes and No.</summary>
    public enum DialogType { tOk, tYesNo }

    public enum MessageType { tInfo, tWarning, tError, tFatal }

    /// <summary>What InputForm accepts for an InputData value.</summary>
    public enum InputDataType { tString, tInteger, tDouble, tDate, tDateTime, tHEX, tIP, tPIN }

    /// <summary>The answer of a dialog. The code spells OK both as tOk and tOK: one value.</summary>
    public enum MyDialogResult { tCancel = 0, tOk = 1, tOK = tOk, tYes = 2, tNo = 3 }

    /// <summary>Letter case InputForm writes in.</summary>
    public enum WriteType { Lower, Upper, FirstIsUpper }

    /// <summary>How many items frmInputItemSelect lets the user select.</summary>
    public enum ItemSelectionMode { One, OneOrNone, Multiple, MultipleOrOne, MinMax }

    public enum SND_Effect_Name { None, Button, Enter, Error }

    /// <summary>Voice feedbacks, one per event of the VFB_EVENT database event (see frmMain.VFB).</summary>
    public enum VFB_Name { None, UserLogin, DoorOpen, DoorClosed, DoorOpenAlarm, PowerFailure, BoxOpen, BoxClosed, KeyPickup, KeyReturn }

    public enum KeyboardLanguage { English }

    /// <summary>Results of the fingerprint module's UF_Enroll / UF_EnrollTemplate; 0 is success as for every UF_ call.</summary>
    public enum EnrollReplyState { Enroll_OK = 0 }

    public enum BaudRateList { i115200 = 115200 }

    /// <summary>Protocol of the fingerprint module (UF_SetProtocol's module ID argument).</summary>
    public enum FPProtocolList { Lanleza = 0 }

    /// <summary>Node addresses of the cabinet's main bus, as the ALLDEVSTS rows carry them (CHN column).</summary>
    public enum MAIN_BUS_NODE_ADDRESS { DEV_MAINDOOR = 1 }

    /// <summary>PRG_PARAMS numbers (PAR_NUM) of the main settings, as 001's PRG_PARAMS_Enum numbers them.</summary>
    public enum PRG_PARAMS_MAIN_Enum { DEFAULT_LANG_ID = (int)EVLELOR.PRG_PARAMS_Enum.SYS_LNG }

    /// <summary>Raised on the UI thread for each database event of its name (CARD_READ, DOOR_TRG, ...).</summary>
    public delegate void delDB_EventHandler();

    /// <summary>Raised once a second by frmMain's timer thread.</summary>
    public delegate void delTimer_Event();
}

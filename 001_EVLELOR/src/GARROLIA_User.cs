/*
 * Holds one owner (user) record in memory, loads it from and saves it to the database through DAL
 * stored-procedure calls, and raises PropertyChanged whenever a stored value really changes.
 * Static lookups (by GID/OID, OID only, username and password, access code, external id) build a
 * fresh instance and call LoadAllData, and return null when no GID and OID above zero were loaded.
 * A terminal login runs Login first, because it sets LoggedAC. CanLogin, LoadBookings,
 * LoadBookingAlerts, LoadLockups and LoadTimeRestrictions all read LoggedAC, and the last four
 * mark flags on the resources returned by LoggedAC.GetResource. Save inserts when OID is not
 * positive and updates otherwise, then writes the external id, the entry counter and, if enabled,
 * an admin operation log entry built from GetOverview snapshots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using EVLELOR.DataContexts;

namespace EVLELOR
{
    /// <summary>
    /// Each stored property setter compares the new value with the field and only writes it and
    /// raises PropertyChanged when they differ, so assigning an equal value is silent; the computed
    /// properties (FULLNAME, CanLogin, Suspended, HasInCompleteVehicleLog, InCompleteVehicleLogNum)
    /// have no field of their own.
    /// </summary>
    [Serializable]
    public class GARROLIA_User:INotifyPropertyChanged
    {
        /// <summary>
        /// Set to true only by the EXT_ID setter and never cleared in this class; Save writes the
        /// external id row only while it is true, so an instance loaded without touching EXT_ID
        /// skips that write.
        /// </summary>
        bool EXTIDChanged = false;
        private String LBR = Environment.NewLine;

        /// <summary>
        /// Group id half of the owner key (GID, OID); LoadUser copies it from the database row, and
        /// GetUser treats a value of 0 or less as "not found".
        /// </summary>
        private int _GID = 0;
        public int GID
        {
            get
            {
                return _GID;
            }
            set
            {
                if (_GID != value)
                {
                    _GID = value;
                    OnPropertyChanged("GID");
                }
            }
        }

        /// <summary>
        /// Owner id half of the key; Save treats 0 or less as a new record and replaces it with the
        /// id returned by the insert, and CreateNew starts it at -1 for that reason.
        /// </summary>
        private int _OID = 0;
        public int OID
        {
            get
            {
                return _OID;
            }
            set
            {
                if (_OID != value)
                {
                    _OID = value;
                    OnPropertyChanged("OID");
                }
            }
        }

        private int _GID_TID = 0;
        public int GID_TID
        {
            get
            {
                return _GID_TID;
            }
            set
            {
                if (_GID_TID != value)
                {
                    _GID_TID = value;
                    OnPropertyChanged("GID_TID");
                }
            }
        }

        private int _TID = 00;
        public int TID
        {
            get
            {
                return _TID;
            }
            set
            {
                if (_TID != value)
                {
                    _TID = value;
                    OnPropertyChanged("TID");
                }
            }
        }

        private int _OWN_TYPE = 0;
        public int OWN_TYPE
        {
            get
            {
                return _OWN_TYPE;
            }
            set
            {
                if (_OWN_TYPE != value)
                {
                    _OWN_TYPE = value;
                    OnPropertyChanged("OWN_TYPE");
                }
            }
        }

        private string _NAME_PREFIX = "";
        public string NAME_PREFIX
        {
            get
            {
                return _NAME_PREFIX;
            }
            set
            {
                if (_NAME_PREFIX != value)
                {
                    _NAME_PREFIX = value;
                    OnPropertyChanged("NAME_PREFIX");
                }
            }
        }

        private string _FIRSTNAME = "";
        public string FIRSTNAME
        {
            get
            {
                return _FIRSTNAME;
            }
            set
            {
                if (_FIRSTNAME != value)
                {
                    _FIRSTNAME = value;
                    OnPropertyChanged("FIRSTNAME");
                }
            }
        }

        private string _MIDNAME = "";
        public string MIDNAME
        {
            get
            {
                return _MIDNAME;
            }
            set
            {
                if (_MIDNAME != value)
                {
                    _MIDNAME = value;
                    OnPropertyChanged("MIDNAME");
                }
            }
        }

        private string _LASTNAME = "";
        public string LASTNAME
        {
            get
            {
                return _LASTNAME;
            }
            set
            {
                if (_LASTNAME != value)
                {
                    _LASTNAME = value;
                    OnPropertyChanged("LASTNAME");
                }
            }
        }

        /// <summary>
        /// Joins the four name parts with single spaces, trims the ends, then squeezes double
        /// spaces twice. Example: prefix "Dr", first "", mid "", last "Kis" gives "Dr   Kis" with
        /// three spaces; the first Replace turns it into "Dr  Kis" and the second into "Dr Kis".
        /// Two passes are needed because Replace scans left to right without overlap and leaves one
        /// pair behind.
        /// </summary>
        public string FULLNAME
        {
            get
            {
                return Convert.ToString(NAME_PREFIX + " " + FIRSTNAME + " " + MIDNAME + " " + LASTNAME).Trim().Replace("  ", " ").Replace("  ", " ");
            }
        }

        /// <summary>
        /// Per-character flag string; position 0 is read and written by the Suspended property, so
        /// editing MASK directly also changes suspension.
        /// </summary>
        private string _MASK = "";
        public string MASK
        {
            get
            {
                return _MASK;
            }
            set
            {
                if (_MASK != value)
                {
                    _MASK = value;
                    OnPropertyChanged("MASK");
                }
            }
        }


        /// <summary>
        /// Record status; CanLogin accepts only "A", and LoadUser stores "A" when the column comes
        /// back without a value.
        /// </summary>
        private string _DEL_STAT = "";
        public string DEL_STAT
        {
            get
            {
                return _DEL_STAT;
            }
            set
            {
                if (_DEL_STAT != value)
                {
                    _DEL_STAT = value;
                    OnPropertyChanged("DEL_STAT");
                }
            }
        }

        private int _Privileg = 0;
        public int Privileg
        {
            get
            {
                return _Privileg;
            }
            set
            {
                if (_Privileg != value)
                {
                    _Privileg = value;
                    OnPropertyChanged("Privileg");
                }
            }
        }

        private int _OWN_GRP_ID = 0;
        public int OWN_GRP_ID
        {
            get
            {
                return _OWN_GRP_ID;
            }
            set
            {
                if (_OWN_GRP_ID != value)
                {
                    _OWN_GRP_ID = value;
                    OnPropertyChanged("OWN_GRP_ID");
                }
            }
        }

        private string _OWN_ADDR = "";
        public string OWN_ADDR
        {
            get
            {
                return _OWN_ADDR;
            }
            set
            {
                if (_OWN_ADDR != value)
                {
                    _OWN_ADDR = value;
                    OnPropertyChanged("OWN_ADDR");
                }
            }
        }

        private string _TEL_NUM1 = "";
        public string TEL_NUM1
        {
            get
            {
                return _TEL_NUM1;
            }
            set
            {
                if (_TEL_NUM1 != value)
                {
                    _TEL_NUM1 = value;
                    OnPropertyChanged("TEL_NUM1");
                }
            }
        }

        private string _TEL_NUM2 = "";
        public string TEL_NUM2
        {
            get
            {
                return _TEL_NUM2;
            }
            set
            {
                if (_TEL_NUM2 != value)
                {
                    _TEL_NUM2 = value;
                    OnPropertyChanged("TEL_NUM2");
                }
            }
        }

        private string _OWN_MASK = "";
        public string OWN_MASK
        {
            get
            {
                return _OWN_MASK;
            }
            set
            {
                if (_OWN_MASK != value)
                {
                    _OWN_MASK = value;
                    OnPropertyChanged("OWN_MASK");
                }
            }
        }

        private string _EXTR_INFO1 = "";
        public string EXTR_INFO1
        {
            get
            {
                return _EXTR_INFO1;
            }
            set
            {
                if (_EXTR_INFO1 != value)
                {
                    _EXTR_INFO1 = value;
                    OnPropertyChanged("EXTR_INFO1");
                }
            }
        }

        private string _EXTR_INFO2 = "";
        public string EXTR_INFO2
        {
            get
            {
                return _EXTR_INFO2;
            }
            set
            {
                if (_EXTR_INFO2 != value)
                {
                    _EXTR_INFO2 = value;
                    OnPropertyChanged("EXTR_INFO2");
                }
            }
        }

        private string _EXTR_INFO3 = "";
        public string EXTR_INFO3
        {
            get
            {
                return _EXTR_INFO3;
            }
            set
            {
                if (_EXTR_INFO3 != value)
                {
                    _EXTR_INFO3 = value;
                    OnPropertyChanged("EXTR_INFO3");
                }
            }
        }

        private string _EXTR_INFO4 = "";
        public string EXTR_INFO4
        {
            get
            {
                return _EXTR_INFO4;
            }
            set
            {
                if (_EXTR_INFO4 != value)
                {
                    _EXTR_INFO4 = value;
                    OnPropertyChanged("EXTR_INFO4");
                }
            }
        }

        private int _EXTINF_ID = 0;
        public int EXTINF_ID
        {
            get
            {
                return _EXTINF_ID;
            }
            set
            {
                if (_EXTINF_ID != value)
                {
                    _EXTINF_ID = value;
                    OnPropertyChanged("EXTINF_ID");
                }
            }
        }

        /// <summary>
        /// Optional validity window start; null means no lower bound in CanLogin, and IsValid
        /// rejects a start later than DATE_EXPIRED.
        /// </summary>
        private DateTime? _DATE_START = null;
        public DateTime? DATE_START
        {
            get
            {
                return _DATE_START;
            }
            set
            {
                if (_DATE_START != value)
                {
                    _DATE_START = value;
                    OnPropertyChanged("DATE_START");
                }
            }
        }

        /// <summary>
        /// Optional validity window end; null means the account never expires in CanLogin.
        /// </summary>
        private DateTime? _DATE_EXPIRED = null;
        public DateTime? DATE_EXPIRED
        {
            get
            {
                return _DATE_EXPIRED;
            }
            set
            {
                if (_DATE_EXPIRED != value)
                {
                    _DATE_EXPIRED = value;
                    OnPropertyChanged("DATE_EXPIRED");
                }
            }
        }

        /// <summary>
        /// Maximum allowed entries; 0 or less switches the limit off both in CanLogin and in
        /// IncLoginCnt.
        /// </summary>
        private int _ENT_MAX_CNT = 0;
        public int ENT_MAX_CNT
        {
            get
            {
                return _ENT_MAX_CNT;
            }
            set
            {
                if (_ENT_MAX_CNT != value)
                {
                    _ENT_MAX_CNT = value;
                    OnPropertyChanged("ENT_MAX_CNT");
                }
            }
        }

        /// <summary>
        /// Current entry count, loaded by LoadUserLimits from the stat table rather than from the
        /// owner row, and written back by IncLoginCnt and Save.
        /// </summary>
        private int _ENT_AKT_CNT = 0;
        public int ENT_AKT_CNT
        {
            get
            {
                return _ENT_AKT_CNT;
            }
            set
            {
                if (_ENT_AKT_CNT != value)
                {
                    _ENT_AKT_CNT = value;
                    OnPropertyChanged("ENT_AKT_CNT");
                }
            }
        }

        private int _MAX_PCK_UP_KEY_CNT = 0;
        public int MAX_PCK_UP_KEY_CNT
        {
            get
            {
                return _MAX_PCK_UP_KEY_CNT;
            }
            set
            {
                if (_MAX_PCK_UP_KEY_CNT != value)
                {
                    _MAX_PCK_UP_KEY_CNT = value;
                    OnPropertyChanged("MAX_PCK_UP_KEY_CNT");
                }
            }
        }

        private string _USERNAME = "";
        public string USERNAME
        {
            get
            {
                return _USERNAME;
            }
            set
            {
                if (_USERNAME != value)
                {
                    _USERNAME = value;
                    OnPropertyChanged("USERNAME");
                }
            }
        }

        /// <summary>
        /// Password, its date and mask are kept together in one object; LoadUser rebuilds it from
        /// the PASSWORD, PSW_DATE and OWN_MASK columns, and Save reads PASSWORD.MASK, Password and
        /// Date from it.
        /// </summary>
        private GARROLIA_Password _PASSWORD = new GARROLIA_Password();
        public GARROLIA_Password PASSWORD
        {
            get
            {
                return _PASSWORD;
            }
            set
            {
                if (_PASSWORD!=value)
                {
                    _PASSWORD = value;
                    OnPropertyChanged("PASSWORD");
                }
            }
        }

        /// <summary>
        /// External import id; LoadUser does not read it, so it is only set by GetUserByEXTID or by
        /// a caller, and any change marks EXTIDChanged.
        /// </summary>
        private string _EXT_ID = "";
        public string EXT_ID
        {
            get
            {
                return _EXT_ID;
            }
            set
            {
                if (_EXT_ID != value)
                {
                    _EXT_ID = value;
                    EXTIDChanged = true;
                    OnPropertyChanged("EXT_ID");
                }
            }
        }

        /// <summary>
        /// Number of resources in PickedUpKeysList, updated at the end of LoadPickedUpKeys.
        /// </summary>
        private int _PickedUpKeyCnt = 0;
        public int PickedUpKeyCnt
        {
            get
            {
                return _PickedUpKeyCnt;
            }
            set
            {
                if (_PickedUpKeyCnt != value)
                {
                    _PickedUpKeyCnt = value;
                    OnPropertyChanged("PickedUpKeyCnt");
                }
            }
        }

        /// <summary>
        /// Nothing in this class sets this flag; it only stores the value and raises the change
        /// event.
        /// </summary>
        private bool _IsLoggedIn = false;
        public bool IsLoggedIn
        {
            get
            {
                return _IsLoggedIn;
            }
            set
            {
                if (_IsLoggedIn != value)
                {
                    _IsLoggedIn = value;
                    OnPropertyChanged("IsLoggedIn");
                }
            }
        }

        /// <summary>
        /// Access codes linked to this owner; LoadACs replaces the whole list, while AddNewAC
        /// appends one entry after writing the link.
        /// </summary>
        public List<GARROLIA_AccessCode> AccessCodes = new List<GARROLIA_AccessCode>();
        
        /// <summary>
        /// Starts from true and lets every failed check turn it false without stopping early, so
        /// all rules are always evaluated. It fails when LoggedAC is null or not "A", when GID or
        /// OID is not positive, when the owner is not "A", when now is before DATE_START or after
        /// DATE_EXPIRED, when the entry limit is reached, or when Suspended is set. Example:
        /// ENT_MAX_CNT 5 and ENT_AKT_CNT 5 fails because 5 &gt;= 5, while ENT_MAX_CNT 0 ignores the
        /// count.
        /// </summary>
        public bool CanLogin
        {
            get
            {
                bool CanLogin = true;
                // LoggedAC is only set by Login, so this property reports false for any instance
                // loaded through the static GetUser lookups.
                if (LoggedAC == null)
                {
                    CanLogin = false;
                }
                else if (LoggedAC.DEL_STAT != "A")
                {
                    CanLogin = false;
                }
                if (GID <= 0)
                {
                    CanLogin = false;
                }
                if (OID <= 0)
                {
                    CanLogin = false;
                }
                if (DEL_STAT != "A")
                {
                    CanLogin = false;
                }
                if (DATE_START != null)
                {
                    if (DATE_START.Value > DateTime.Now)
                    {
                        CanLogin = false;
                    }
                }
                if (DATE_EXPIRED != null)
                {
                    if (DATE_EXPIRED.Value < DateTime.Now)
                    {
                        CanLogin = false;
                    }
                }
                // A positive maximum turns the limit on; the check uses >= so the count may reach
                // the maximum minus one and still log in once more.
                if (ENT_MAX_CNT > 0)
                {
                    if (ENT_AKT_CNT >= ENT_MAX_CNT)
                    {
                        CanLogin = false;
                    }
                }
                if (Suspended)
                {
                    CanLogin = false;
                }
                return CanLogin;
            }
        }

        /// <summary>
        /// Reads character 0 of MASK: '0' means not suspended and any other character means
        /// suspended. The setter returns early when the state already matches, otherwise it writes
        /// '1' or '0' into position 0 through CU.SetMaskChar and raises both MASK (through its
        /// setter) and Suspended.
        /// </summary>
        public bool Suspended
        {
            get
            {
                if (CU.GetCharFromStr(MASK, 0, '0') == '0')
                {
                    return false;
                }
                return true;
            }
            set
            {
                if (Suspended != value)
                {
                    Char mchar = '0';
                    if (value)
                    {
                        mchar = '1';
                    }
                    MASK = CU.SetMaskChar(MASK, 0, mchar);
                    this.OnPropertyChanged("Suspended");
                }
            }
        }

        /// <summary>
        /// Rights of the current session; replaced by GetActUserrightsFromLoggedAC and queried by
        /// LoadLockups for the TERMINAL_ADMIN group.
        /// </summary>
        public GARROLIA_UserRights UserRights = new GARROLIA_UserRights();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Both overloads raise the event only when at least one handler is attached, so with no
        /// subscribers a change is just stored.
        /// </summary>
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Access code used for the current login; set only by Login on success and required
        /// (non-null) by the booking, lockup and time restriction loaders, which call GetResource
        /// on it.
        /// </summary>
        public GARROLIA_AccessCode LoggedAC;

        /// <summary>
        /// Resources currently held by this owner; rebuilt from scratch by LoadPickedUpKeys.
        /// </summary>
        public List<GARROLIA_Resource> PickedUpKeysList = new List<GARROLIA_Resource>();

        /// <summary>
        /// True only when the list exists and has at least one entry; it has no setter, so
        /// LoadInCompleteVehicleLogs raises its change event by hand.
        /// </summary>
        public bool HasInCompleteVehicleLog
        {
            get
            {
                if (InCompleteVehicleLogs != null)
                {
                    if (InCompleteVehicleLogs.Count > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Returns 0 for a null list instead of throwing.
        /// </summary>
        public int InCompleteVehicleLogNum
        {
            get
            {
                if (InCompleteVehicleLogs != null)
                {
                    return InCompleteVehicleLogs.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Filled by LoadInCompleteVehicleLogs with the owner's return-type vehicle logs that are
        /// still editable.
        /// </summary>
        public List<GARROLIA_Vehicle_Log> InCompleteVehicleLogs = new List<GARROLIA_Vehicle_Log>();

        /// <summary>
        /// LoadUser only writes GID and OID when a row is found, so a missing owner keeps both at 0
        /// and this returns null.
        /// </summary>
        public static GARROLIA_User GetUser(int GID, int OID)
        {
            GARROLIA_User user = new GARROLIA_User();
            user.LoadAllData(GID, OID);
            if (user.GID > 0 && user.OID > 0)
            {
                return user;
            }
            return null;
        }

        /// <summary>
        /// Looks up active owner rows by OID alone, because the same OID may appear under more than
        /// one group. The first row's GID is taken if positive; when several rows come back, any
        /// row whose GID equals GS.SYSGID overrides it. Example: rows with GID 7 and GS.SYSGID give
        /// GS.SYSGID; rows with GID 7 and 9 keep 7. With no rows or no positive GID the result is
        /// null.
        /// </summary>
        public static GARROLIA_User GetUserByOID(int OID)
        {
            GARROLIA_User user = null;

            int GID = 0;
            var opList = DAL.P_TBL_OWNER_GETALL_BY_PARAMS(null, OID, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "A");
            if (opList.Count > 0)
            {
                if(opList[0].GID>0)
                {
                    GID = opList[0].GID;
                }
                if (opList.Count>1)
                {
                    //there should not be another user with sysGID but if then we use the SYSGID entry
                    foreach (var item in opList)
                    {
                        if (item.GID == GS.SYSGID)
                        {
                            GID = item.GID;
                        }
                    }
                }
                if (GID > 0)
                {
                    user = new GARROLIA_User();
                    user.LoadAllData(GID, OID);
                    if (user.GID > 0 && user.OID > 0)
                    {
                        return user;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return user;
        }

        /// <summary>
        /// Fetches the active owner by username and password, then also compares the stored
        /// PASSWORD column with the given text exactly before loading; any mismatch leaves the
        /// fresh instance empty, so the GID/OID check returns null.
        /// </summary>
        public static GARROLIA_User GetUser(string Username, string Password)
        {
            GARROLIA_User user = new GARROLIA_User();
            var up = DAL.P_TBL_OWNER_GET_BY_USERNAME_PSW(Username, Password, null, "A");
            if (up != null)
            {
                if (up.PASSWORD == Password)
                {
                    user.LoadAllData(up.GID, up.OID);
                }
            }          
            if (user.GID > 0 && user.OID > 0)
            {
                return user;
            }
            return null;
        }

        /// <summary>
        /// Returns the FULLNAME of the loaded owner, or an empty string when GetUser finds nothing.
        /// </summary>
        public static String GetUserName(int GID, int OID)
        {
            String Username = "";
            GARROLIA_User user = GetUser(GID, OID);
            if (user != null)
            {
                Username = user.FULLNAME;
            }
            return Username;
        }

        /// <summary>
        /// Ez a metódus beolvassa egy csatolójel GID azonosítóját, CID azonosítóját visszaadja a
        /// hozzá rendelt Owner-t. Ha nem talál ilyet, akkor null-al tér vissza.
        /// </summary>
        public static GARROLIA_User GetUserByAccessCode(string Code, GARROLIA_AC_Type CodeType)
        {
            // The code type enum is passed to DAL as its integer value; both nullable ids of the
            // returned link must be set before GetUser is tried, otherwise the result stays null.
            GARROLIA_User user = null;
            var aridEx = DAL.P_TRM_GET_OWNER_OF_ACCESS_CODE(Code, (int)CodeType);
            if (aridEx != null)
            {
                if (aridEx.GID_OID != null)
                {
                    if (aridEx.OID != null)
                    {
                        user = GetUser(aridEx.GID_OID.Value, aridEx.OID.Value);
                    }
                }
            }
            return user;
        }

        /// <summary>
        /// Ez a statikus lekérdezés olvassa ki a csatolójelhez rendelt "tulajdonost" a csatolójel azonosítójának felhasználásával.
        /// Ha nincs ilyen, akkor null értékkel tér vissza.
        /// </summary>
        public static GARROLIA_User GetUserByAccessCode(int GID_CID,int CID)
        {
            // Same pattern as the code-string overload, but the access code is identified by its
            // own GID_CID and CID pair.
            GARROLIA_User user = null;

            var ocol = DAL.P_TRM_GET_OWNER_BY_AC(GID_CID, CID);
            if (ocol != null)
            {
                if (ocol.GID_OID != null)
                {
                    if (ocol.OID != null)
                    {
                        user = GetUser(ocol.GID_OID.Value, ocol.OID.Value);
                    }
                }
            }                    
            return user;
        }

        /// <summary>
        /// Ez a metódus visszaadja a megadott Owner-hez rendelt EXTImport azonosítót.
        /// Ha ilyet nem talál, akkor üres string értékkel fog visszatérni.
        /// </summary>
        public static string GetEXTIDofUser(int GID, int OID)
        {
            // Looks up the "OWNER" external id row for this key and returns an empty string when
            // there is none.
            String EXT_ID = "";
            var xid = DAL.P_TBL_EXTID_GET_BY_GID_ID("OWNER", GID, OID);
            if (xid != null)
            {
                EXT_ID = xid.EXT_ID;
            }
            return EXT_ID;
        }

        /// <summary>
        /// Ez a statikus lekérdezés olvassa ki Owner aktuális adatait az EXTImport azonosító alapján.
        /// </summary>
        public static GARROLIA_User GetUserByEXTID(string EXTID)
        {
            // Resolves the "OWNER" external id row to a GID/ID pair and loads that owner. Setting
            // EXT_ID afterwards also sets EXTIDChanged, so a later Save on this instance rewrites
            // the external id row.
            GARROLIA_User user = null;
            var xidguto = DAL.P_TBL_EXTID_GET("OWNER", EXTID);
            if (xidguto != null)
            {
                user = GetUser(xidguto.GID, xidguto.ID);
                if (user != null)
                {
                    user.EXT_ID = EXTID;
                }
            }
            return user;
        }

        /// <summary>
        /// Passes the four name parts as filters together with the active status "A" and reports
        /// true as soon as any row matches; the caller decides what to do with duplicates.
        /// </summary>
        public static bool CheckUserExistByName(String NamePrefix, String FirstName, String MidName, String LastName)
        {
            bool Exist = false;
            List<P_TBL_OWNER_GETALL_BY_PARAMSResult> olist = DAL.P_TBL_OWNER_GETALL_BY_PARAMS(null, null, null, null, null, NamePrefix, FirstName, MidName, LastName, null, null, null, null, null, null, null, null, null, null, null, null, null, null, "A");
            if (olist.Count > 0)
            {
                Exist = true;
            }
            return Exist;
        }

        /// <summary>
        /// Succeeds only when the code exists and is "A", it is linked to an owner with both ids
        /// set, and that link is "A". Then the owner is loaded and LoggedAC is set; a failed
        /// attempt changes nothing and returns false. Login does not check CanLogin itself, so the
        /// caller reads CanLogin afterwards, which in turn depends on LoggedAC having been set
        /// here.
        /// </summary>
        public bool Login(string Code, GARROLIA_AC_Type CodeType)
        {
            bool log = false;
            GARROLIA_AccessCode ac = GARROLIA_AccessCode.GetByCode(Code,CodeType);
            if (ac != null)
            {
                if (ac.DEL_STAT == "A")
                {
                    var pgtoac = DAL.P_TRM_GET_OWNER_BY_AC(ac.GID, ac.CID);
                    if (pgtoac != null)
                    {
                        if (pgtoac.GID_OID != null)
                        {
                            if (pgtoac.OID != null)
                            {
                                if (pgtoac.DEL_STAT == "A")
                                {
                                    LoadAllData(pgtoac.GID_OID.Value, pgtoac.OID.Value);
                                    LoggedAC = ac;
                                    log = true;
                                }
                            }
                        }
                    }
                }
            }
            return log;
        }

        /// <summary>
        /// The order matters: LoadUserLimits reads this.GID and this.OID rather than its
        /// parameters, so LoadUser must have filled them first.
        /// </summary>
        public void LoadAllData(int GID, int OID)
        {
            LoadUser(GID, OID);
            LoadUserLimits(GID, OID);
        }

        /// <summary>
        /// Copies every owner column through CU.GetValue, giving the numeric columns 0 and the text
        /// columns "" as the second argument, DEL_STAT "A" and ACTION-like defaults as shown. Each
        /// assignment goes through the property setter, so handlers see a change event for each
        /// value that differs. When no row is found, the instance keeps its previous values.
        /// </summary>
        public void LoadUser(int GID, int OID)
        {
            var opr = DAL.P_TBL_OWNER_GET(GID, OID);
            if (opr != null)
            {
                this.GID = opr.GID;
                this.OID = opr.OID;

                GID_TID = CU.GetValue(opr.GID_TID, 0);
                TID = CU.GetValue(opr.TID, 0);

                OWN_TYPE = CU.GetValue(opr.OWN_TYPE, 0);
                NAME_PREFIX = CU.GetValue(opr.NAME_PREFIX, "");
                FIRSTNAME = CU.GetValue(opr.FIRSTNAME, "");
                MIDNAME = CU.GetValue(opr.MIDNAME, "");
                LASTNAME = CU.GetValue(opr.LASTNAME, "");
                MASK = CU.GetValue(opr.MASK, "");

                DEL_STAT = CU.GetValue(opr.DEL_STAT, "A");

                OWN_GRP_ID = CU.GetValue(opr.OWN_GRP_ID, 0);
                OWN_ADDR = CU.GetValue(opr.OWN_ADDR, "");
                TEL_NUM1 = CU.GetValue(opr.TEL_NUM1, "");
                TEL_NUM2 = CU.GetValue(opr.TEL_NUM2, "");
                OWN_MASK = CU.GetValue(opr.OWN_MASK, "");

                EXTR_INFO1 = CU.GetValue(opr.EXTR_INFO1, "");
                EXTR_INFO2 = CU.GetValue(opr.EXTR_INFO2, "");
                EXTR_INFO3 = CU.GetValue(opr.EXTR_INFO3, "");
                EXTR_INFO4 = CU.GetValue(opr.EXTR_INFO4, "");

                EXTINF_ID = CU.GetValue(opr.EXTINF_ID, 0);

                USERNAME = CU.GetValue(opr.USERNAME, "");
                // The password object is built from three columns, with OWN_MASK passed as its
                // mask, which Save reads back through PASSWORD.MASK.
                PASSWORD = new GARROLIA_Password(CU.GetValue(opr.PASSWORD, ""), opr.PSW_DATE, CU.GetValue(opr.OWN_MASK, ""));

                DATE_START = opr.DATE_START;
                DATE_EXPIRED = opr.DATE_EXPIRED;
                ENT_MAX_CNT = CU.GetValue(opr.ENT_MAX_CNT, 0);
                MAX_PCK_UP_KEY_CNT = CU.GetValue(opr.MAX_PCK_UP_KEY_CNT, 0);
            }
        }

        public void LoadUserLimits(int GID, int OID)
        {
            // Reads the ENT_AKT_CNT stat of this owner; if there is no stat row, ENT_AKT_CNT keeps
            // its current value, which is 0 on a fresh instance.
            var stat = DAL.P_TBL_GARROLIA_STAT_GET(GARROLIA_STAT_Obj_Type.OWNER, this.GID, this.OID, GARROLIA_STAT_Val_Type.ENT_AKT_CNT);
            if (stat != null)
            {
                ENT_AKT_CNT = CU.GetValue(stat.VAL_INT, 0);
            }
        }

        /// <summary>
        /// Replaces AccessCodes with a freshly loaded list, dropping any entries added in memory by
        /// AddNewAC.
        /// </summary>
        public void LoadACs()
        {
            AccessCodes = EVLELOR.GARROLIA_AccessCode.GetACsOfUser(GID, OID);
        }

        /// <summary>
        /// Rebuilds the list from the owner's resource state rows, loading each resource with
        /// status "A". Rows whose resource cannot be loaded are skipped, so PickedUpKeyCnt can be
        /// lower than the number of state rows.
        /// </summary>
        public void LoadPickedUpKeys()
        {
            List<P_TBL_OWNER_RES_STATE_GETALLResult> klist = DAL.P_TBL_OWNER_RES_STATE_GETALL(null, null, GID, OID, 0);
            PickedUpKeysList = new List<GARROLIA_Resource>();
            foreach (var k in klist)
            {
                GARROLIA_Resource key = GARROLIA_Resource.Get(k.GID_RID, k.RID, "A");
                if (key != null)
                {
                    PickedUpKeysList.Add(key);
                }
            }
            PickedUpKeyCnt = PickedUpKeysList.Count;
        }

        /// <summary>
        /// Does nothing unless bookings are enabled. It reads the active "BOOK" entries at the
        /// current time and flags the matching resources from LoggedAC, so Login must have run
        /// first.
        /// </summary>
        public void LoadBookings()
        {
            if (GS.Booking_Enabled)
            {
                // In this mode only bookings of this owner are applied: each of their resources
                // gets Booked, BookedForCurrentUser and the booking period.
                if (GS.Key_Pickup_Only_With_Booking)
                {
                    var plist1 = DAL.P_TRM_BOOKING_GETALL_BY_TS(null, null, null, null, System.DateTime.Now, "BOOK", "A");
                    foreach (var i in plist1)
                    {
                        if (i.GID_OID == GID && i.OID == OID)
                        {
                            var res = this.LoggedAC.GetResource(i.GID, i.RID);
                            if (res != null)
                            {
                                res.Booked = true;
                                res.BookedForCurrentUser = true;
                                res.BookingStart = i.DATE_START;
                                res.BookingEnd = i.DATE_END;
                            }
                        }
                    }
                }
                else
                {
                    // Otherwise every current booking marks its resource as Booked with its
                    // period, and BookedForCurrentUser is added only when the booking belongs to
                    // this owner.
                    var plist2 = DAL.P_TRM_BOOKING_GETALL_BY_TS(null, null, null, null, System.DateTime.Now, "BOOK", "A");
                    foreach (var i in plist2)
                    {
                        var res = this.LoggedAC.GetResource(i.GID, i.RID);
                        if (res != null)
                        {
                            res.Booked = true;
                            res.BookingStart = i.DATE_START;
                            res.BookingEnd = i.DATE_END;

                            if (i.GID_OID == GID && i.OID == OID)
                            {
                                res.BookedForCurrentUser = true;
                            }
                        }
                    }
                }
            }        
        }

        /// <summary>
        /// Looks ahead from now by GS.Booking_Alert_Time minutes; with 15, bookings starting within
        /// the next 15 minutes are read. A resource gets BookingAlert together with the booking
        /// owner and period only when it is not already Booked and the booking is not this owner's.
        /// The Booked test depends on LoadBookings having run first.
        /// </summary>
        public void LoadBookingAlerts()
        {
            if (GS.Booking_Enabled && GS.Booking_Alert_Enabled && GS.Booking_Alert_Time > 0)
            {
                var tnow = System.DateTime.Now;
                var tmax = System.DateTime.Now.AddMinutes(GS.Booking_Alert_Time);

                var plist = DAL.P_TBL_BOOKING_GETALL_BY_PARAMS(null, null, null, null, tnow, tmax, "BOOK", "A");

                foreach (var i in plist)
                {
                    var res = this.LoggedAC.GetResource(i.GID, i.RID);
                    if (res != null)
                    {
                        //ha bookolt akkor az nem figyelmeztetos
                        if (!res.Booked)
                        {
                            //ha az enyém akkor az sem figyelmeztetos
                            if (!(i.GID_OID == GID && i.OID == OID))
                            {
                                res.BookingAlert = true;
                                res.Booked_For_GID_OID = i.GID_OID;
                                res.Booked_For_OID = i.OID;

                                res.BookingStart = i.DATE_START;
                                res.BookingEnd = i.DATE_END;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Members of the TERMINAL_ADMIN group skip this entirely, so no resource is marked
        /// LockedUp for them. For everyone else, each active "LOCK" entry at the current time marks
        /// its resource.
        /// </summary>
        public void LoadLockups()
        {
            if (GS.Lockup_Enabled)
            {
                if (!UserRights.IsInGroup("TERMINAL_ADMIN"))
                {
                    var plist1 = DAL.P_TRM_BOOKING_GETALL_BY_TS(null, null, null, null, System.DateTime.Now, "LOCK", "A");
                    foreach (var i in plist1)
                    {
                        // When the locker is allowed to open their own lock, entries owned by this
                        // user are skipped, so only other owners' locks block them; otherwise
                        // every lock entry is applied.
                        if (GS.Lockup_LockerUserCanOpen)
                        {
                            if (i.GID_OID != GID || i.OID != OID)//los a sajátját viszont fel tudja venni
                            {
                                var res = this.LoggedAC.GetResource(i.GID, i.RID);
                                if (res != null)
                                {
                                    res.LockedUp = true;
                                }
                            }
                        }
                        else
                        {
                            var res = this.LoggedAC.GetResource(i.GID, i.RID);
                            if (res != null)
                            {
                                res.LockedUp = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When time restrictions are enabled, copies the action and name of each restriction on
        /// this owner at the current time onto the matching resource from LoggedAC; an ACTION
        /// without a value is stored as 1.
        /// </summary>
        public void LoadTimeRestrictions()
        {
            if (GS.TRest_Enabled)
            {
                var plist = DAL.P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNER(GID, OID, System.DateTime.Now, 1);
                foreach (var i in plist)
                {
                    var res = this.LoggedAC.GetResource(i.GID_RID, i.RID);
                    if (res != null)
                    {
                        res.TRestAction = CU.GetValue(i.ACTION, 1);
                        res.TRestName = i.NAME;
                    }
                }
            }
        }

        /// <summary>
        /// Leaves UserRights unchanged when no access code is logged in.
        /// </summary>
        public void GetActUserrightsFromLoggedAC()
        {
            if (LoggedAC != null)
            {
                UserRights = LoggedAC.UserRights;
            }
        }

        /// <summary>
        /// Requests page 1 with Int32.MaxValue rows, so every matching active resource of this
        /// owner comes back in one call and is wrapped in a GARROLIA_Resource.
        /// </summary>
        public List<GARROLIA_Resource> GetResources(string Types)
        {
            List<GARROLIA_Resource> resources = new List<GARROLIA_Resource>();
            var rlist = DAL.P_WEB_RESOURCES_GETALL(null, null, Int32.MaxValue, 1, "", Types, GID, OID, null, null, null, null, null, "A");
            foreach (var r in rlist)
            {
                resources.Add(new GARROLIA_Resource(r));
            }
            return resources;
        }

        /// <summary>
        /// Counts entries only when a limit is set; the counter is raised in memory and written to
        /// the stat table at once, with DAL.SYSGID and 0 given as the acting ids. Example:
        /// ENT_MAX_CNT 3 and ENT_AKT_CNT 2 become 3, after which CanLogin fails.
        /// </summary>
        public void IncLoginCnt()
        {
            if (ENT_MAX_CNT > 0)
            {
                ENT_AKT_CNT = ENT_AKT_CNT + 1;
                DAL.P_TBL_GARROLIA_STAT_ADDMOD(GARROLIA_STAT_Obj_Type.OWNER, GID, OID, GARROLIA_STAT_Val_Type.ENT_AKT_CNT, ENT_AKT_CNT, null, null, DAL.SYSGID, 0, "A");
            }
        }

        #region Save

        #region RemoveHarmfulChars

        /// <summary>
        /// Runs CU.CleanInput over the name, address, phone, extra info and username text before
        /// they are written; MASK, OWN_MASK, EXT_ID and the password are not passed through it.
        /// </summary>
        private void RemoveHarmfulChars()
        {
            NAME_PREFIX = CU.CleanInput(NAME_PREFIX);
            FIRSTNAME = CU.CleanInput(FIRSTNAME);
            MIDNAME = CU.CleanInput(MIDNAME);
            LASTNAME = CU.CleanInput(LASTNAME);
            OWN_ADDR = CU.CleanInput(OWN_ADDR);
            TEL_NUM1 = CU.CleanInput(TEL_NUM1);
            TEL_NUM2 = CU.CleanInput(TEL_NUM2);
            EXTR_INFO1 = CU.CleanInput(EXTR_INFO1);
            EXTR_INFO2 = CU.CleanInput(EXTR_INFO2);
            EXTR_INFO3 = CU.CleanInput(EXTR_INFO3);
            EXTR_INFO4 = CU.CleanInput(EXTR_INFO4);
            USERNAME = CU.CleanInput(USERNAME);
        }

        #endregion

        /// <summary>
        /// Needs a non-blank FULLNAME and, when both dates are set, a start not later than the
        /// expiry. Example: start on the 10th and expiry on the 5th is invalid. Save does not call
        /// this, so callers check it before saving.
        /// </summary>
        public bool IsValid()
        {
            bool valid = true;
            if (FULLNAME.Trim() == "")
            {
                valid = false;
            }
            if (DATE_START != null)
            {
                if (DATE_EXPIRED != null)
                {
                    if (DATE_START.Value > DATE_EXPIRED.Value)
                    {
                        valid = false;
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// The user argument is the acting user whose GID and OID are stored as the modifier on
        /// every write. The owner row is written first, then the external id (if changed) and the
        /// entry counter, then the admin log; an exception at any step is logged and returns false,
        /// but writes done before it stay in the database.
        /// </summary>
        public bool Save(GARROLIA_User user)
        {
            bool sr = false;
            try
            {
                RemoveHarmfulChars();
                //ha az oid -1 akkor új felvitel lessz máshogyha nem akkor mód
                bool need_add = false;
                if (this.OID <= 0)
                {
                    need_add = true;
                }
                GARROLIA_User old_user = null;
                // The old state is read back before writing so the admin log can compare before
                // and after; for a new record there is nothing to read and old_user stays null.
                if (GS.AdminOperLog)
                {
                    if (!need_add)
                    {
                        old_user = GARROLIA_User.GetUser(GID, OID);
                    }
                }

                // The OWN_MASK property itself is not passed; PASSWORD.MASK is sent at that
                // position, and the status is always "A" regardless of DEL_STAT.
                var NEW_OID = DAL.P_TBL_OWNER_ADDMOD(GID, OID, GID_TID, TID, OWN_TYPE, NAME_PREFIX, FIRSTNAME, MIDNAME, LASTNAME, MASK, OWN_GRP_ID, OWN_ADDR, TEL_NUM1, TEL_NUM2,
                                PASSWORD.MASK, EXTR_INFO1, EXTR_INFO2, EXTR_INFO3, EXTR_INFO4, EXTINF_ID, DATE_START, DATE_EXPIRED, ENT_MAX_CNT, MAX_PCK_UP_KEY_CNT,
                                USERNAME, PASSWORD.Password, PASSWORD.Date, user.GID, user.OID, "A");
                // For an insert the returned id becomes OID, so the later external id and stat
                // writes use the new key.
                if (need_add)
                {
                    OID = NEW_OID;
                }

                if (EXTIDChanged)
                {
                    DAL.P_TBL_EXTID_ADDMOD("OWNER", EXT_ID, GID, OID, user.GID, user.OID, "A");
                }

                // The entry counter row is written on every save, inserts included.
                DAL.P_TBL_GARROLIA_STAT_ADDMOD(GARROLIA_STAT_Obj_Type.OWNER, GID, OID, GARROLIA_STAT_Val_Type.ENT_AKT_CNT, ENT_AKT_CNT, "", null, user.GID, user.OID, "A");

                if (GS.AdminOperLog)
                {
                    GARROLIA_AOL.Add(GARROLIA_User.GetOverview(old_user), GARROLIA_User.GetOverview(this), user);
                }
                sr = true;
            }
            catch (Exception ex)
            {
                GalveLor.TraceLog.Log.Error("Exception in GARROLIA_User Save method: ", ex);
                sr = false;
            }
            return sr;
        }

        public static GARROLIA_User CreateNew(String NamePrefix, String Firstname, String Midname, String Lastname,GARROLIA_User user)
        {
            // Creates and saves at once with GID DAL.SYSGID, OID -1 and owner type 1. The object
            // is returned whatever Save reports; if the insert call throws, OID stays -1.
            GARROLIA_User newowner = new GARROLIA_User() { GID = DAL.SYSGID, OID = -1, OWN_TYPE = 1, NAME_PREFIX = NamePrefix, FIRSTNAME = Firstname, MIDNAME = Midname, LASTNAME = Lastname, DEL_STAT = "A" };
            newowner.Save(user);
            return newowner;
        }
        public static GARROLIA_User CreateNew()
        {
            // Returns an unsaved template with OID -1, so its first Save inserts.
            GARROLIA_User newowner = new GARROLIA_User() { GID = DAL.SYSGID, OID = -1, OWN_TYPE = 1, DEL_STAT = "A" };
            return newowner;
        }
        #endregion

        public static List<P_WEB_OWNER_GETALLResult> GetList(int ROWCNT, int PAGEINDEX, String ORDER_COLUMN, String DIR, String SEARCH_STR, int? GID_CID = null, int? CID = null, String DEL_STAT = "A")
        {
            // Passes the paging, sorting and search arguments straight to the web owner listing;
            // DEL_STAT defaults to active entries only.
            return DAL.P_WEB_OWNER_GETALL(ROWCNT, PAGEINDEX, ORDER_COLUMN, DIR, SEARCH_STR, GID_CID, CID, DEL_STAT);
        }

        /// <summary>
        /// An empty or null DelStat accepts every marker; otherwise only markers with the same
        /// status are loaded. Markers whose owner cannot be loaded are left out.
        /// </summary>
        public static List<GARROLIA_User> GetList(List<GARROLIA_User_Marker> UMList, String DelStat)
        {
            List<GARROLIA_User> outUserList = new List<GARROLIA_User>();
            foreach (GARROLIA_User_Marker UM in UMList)
            {
                if ((String.IsNullOrEmpty(DelStat) || DelStat == UM.DelStat))
                {
                    GARROLIA_User user = GetUser(UM.GID_OID, UM.OID);
                    if (user != null)
                    {
                        outUserList.Add(user);
                    }
                }
            }
            return outUserList;
        }

        #region Delete

        /// <summary>
        /// The admin log entry is built before the delete, while the owner can still be loaded.
        /// Returns true once the delete call returns, since exceptions are not caught here; the
        /// external id row is removed only when EXT_ID is given.
        /// </summary>
        public static bool Delete(int GID, int OID,GARROLIA_User user,String EXT_ID="")
        {
            bool sr = false;
            if (GS.AdminOperLog)
            {
                GARROLIA_User rs = GetUser(GID, OID);
                if (rs != null)
                {
                    GARROLIA_AOL.Add(GARROLIA_User.GetOverview(rs), AOL_Operation_Type.Delete, user);
                }
            }
            DAL.P_TRM_OWNER_DELETE(GID, OID, user.GID, user.OID);
            sr = true;
            if (!string.IsNullOrEmpty(EXT_ID))
            {
                DAL.P_TBL_EXTID_DELETE("OWNER", EXT_ID, user.GID, user.OID);
            }
            return sr;
        }

        #endregion

        /// <summary>
        /// Writes the rights link between the access code and this owner, with the acting user as
        /// modifier, and then appends the code to the in-memory list.
        /// </summary>
        public void AddNewAC(GARROLIA_AccessCode AC, GARROLIA_User user)
        {
            DAL.P_TBL_L_RIGHTS_ADD(AC.GID, AC.CID, GID, OID, null, null, user.GID, user.OID);
            AccessCodes.Add(AC);
        }

        /// <summary>
        /// Ez a metódus kiválasztja az ownerhez tartozó accesscode listából a  webes bejelentkezésre 
        /// javasolt accesscode-ot.
        /// </summary>
        public GARROLIA_AccessCode GetBestACForWebLogin()
        {
            // Reloads AccessCodes and picks in priority order: web admin right with CODE_TYPE 1,
            // web admin with any type, web login right with CODE_TYPE 1, web login with any type,
            // any CODE_TYPE 1, then any CODE_TYPE 2. A single code is returned without checking
            // its rights; with no codes, or none that fits any rule, the result is null.
            GARROLIA_AccessCode bestAC = null;
            this.LoadACs();
            if (AccessCodes.Count > 0)
            {
                if (AccessCodes.Count == 1)
                {
                    bestAC = AccessCodes[0];
                }
                else
                {
                    foreach (var ac in AccessCodes)
                    {
                        // Rights are loaded only in the multi-code path, because the filters below
                        // read UserRights on each code.
                        ac.LoadUserRights();
                    }

                    //ha van rajta a webAdmin jog akkor azt választjuk
                    bestAC = AccessCodes.FirstOrDefault(ac => ac.UserRights.rgtWebAdmin == true && ac.CODE_TYPE == 1);
                    if (bestAC == null)
                    {
                        bestAC = AccessCodes.FirstOrDefault(ac => ac.UserRights.rgtWebAdmin == true);
                    }

                    if (bestAC == null)
                    {
                        bestAC = AccessCodes.FirstOrDefault(ac => ac.UserRights.R_Web_Login == true && ac.CODE_TYPE == 1);
                        if (bestAC == null)
                        {
                            bestAC = AccessCodes.FirstOrDefault(ac => ac.UserRights.R_Web_Login == true);
                            if (bestAC == null)
                            {
                                //ha nem létezik webes accesscode akkor válasszunk egy fizikait
                                bestAC = AccessCodes.FirstOrDefault(ac => ac.CODE_TYPE == 1);
                                if (bestAC == null)
                                {
                                    //ha nincs fizikai hozzárendelve akkor együk azt ami van
                                    bestAC = AccessCodes.FirstOrDefault(ac => ac.CODE_TYPE == 2);
                                }
                            }
                        }
                    }
                }
            }
            return bestAC;
        }

        /// <summary>
        /// Trims the name; an empty name never counts as taken. Any active owner with this username
        /// whose GID or OID differs from the given pair makes it true, so an owner's own row does
        /// not count against it.
        /// </summary>
        public static bool CheckUserNameExists(int GID, int OID, String Username)
        {
            bool UserNameExist = false;
            Username = Username.Trim();
            if (String.IsNullOrEmpty(Username))
            {
                return UserNameExist;
            }
            var olist = DAL.P_TBL_OWNER_GETALL_BY_PARAMS(null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, Username, "A");
            foreach (P_TBL_OWNER_GETALL_BY_PARAMSResult o in olist)
            {
                if ((o.GID != GID) || (o.OID != OID))
                {
                    UserNameExist = true;
                }
            }
            return UserNameExist;
        }

        /// <summary>
        /// An empty string is accepted because it means no username; otherwise the length must lie
        /// within GS.Username_Min_Len and GS.Username_Max_Len, both ends included. Example: with 4
        /// and 20, "abc" fails and "abcd" passes.
        /// </summary>
        public static bool CheckUsernameValid(String Username)
        {
            bool Valid = false;
            if (Username == "")
            {
                Valid = true;
            }
            else
            {
                if ((Username.Length >= GS.Username_Min_Len) && (Username.Length <= GS.Username_Max_Len))
                {
                    Valid = true;
                }
            }
            return Valid;
        }

        /// <summary>
        /// This methot load the users incomplete vehicle logs into the InCompleteVehicleLogs List
        /// </summary>        
        public void LoadInCompleteVehicleLogs()
        {
            // A new list replaces the old one, so logs that are no longer editable drop out on
            // each reload.
            InCompleteVehicleLogs = new List<GARROLIA_Vehicle_Log>();
            foreach(GARROLIA_Vehicle_Log VLog in GARROLIA_Vehicle_Log.GetListByParams(null,null,null,null,null,VLT.VLT_RETURN,null,null,null,null,null,null,this.GID,this.OID,null,null,null,null,null,null,null,null,null,null,null,0,"A"))
            {
                if (VLog.IsEditable())
                {
                    InCompleteVehicleLogs.Add(VLog);
                }
            }
            // These two properties are computed from the list and have no setters, so their change
            // events are raised here by hand.
            this.OnPropertyChanged("HasInCompleteVehicleLog");
            this.OnPropertyChanged("InCompleteVehicleLogNum");
        }

        /// <summary>
        /// Builds a name/value snapshot used by the admin operation log. A null user still yields
        /// an overview with only ObjType set, which Save relies on when logging an insert with no
        /// old state.
        /// </summary>
        public static GARROLIA_Obj_Overview GetOverview(GARROLIA_User user)
        {
            GARROLIA_Obj_Overview ov = new GARROLIA_Obj_Overview();
            ov.ObjType = GARROLIA_Object_Type.User;
            if (user != null)
            {
                ov.GID = user.GID;
                ov.ID = user.OID;
                ov.NAME = user.FULLNAME;
                ov.DEL_STAT = user.DEL_STAT;
                ov.Props.Add(new GARROLIA_Prop_Desc("GID", user.GID.ToString(), "0"));
                ov.Props.Add(new GARROLIA_Prop_Desc("OID", user.OID.ToString(), "0"));
                ov.Props.Add(new GARROLIA_Prop_Desc("Name prefix", user.NAME_PREFIX, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Firstname", user.FIRSTNAME, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Midname", user.MIDNAME, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Lastname", user.LASTNAME, ""));

                ov.Props.Add(new GARROLIA_Prop_Desc("Address", user.OWN_ADDR, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Phone1", user.TEL_NUM1, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Phone2", user.TEL_NUM2, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Mask", user.OWN_MASK, ""));

                ov.Props.Add(new GARROLIA_Prop_Desc("EXTRAINFO1", user.EXTR_INFO1, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("EXTRAINFO2", user.EXTR_INFO2, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("EXTRAINFO3", user.EXTR_INFO3, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("EXTRAINFO4", user.EXTR_INFO4, ""));

                ov.Props.Add(new GARROLIA_Prop_Desc("Date start", CU.GetLongDateTimeStr(user.DATE_START), ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Date exp.", CU.GetLongDateTimeStr(user.DATE_EXPIRED), ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("ENT_MAX_CNT", user.ENT_MAX_CNT.ToString(), "0"));
                ov.Props.Add(new GARROLIA_Prop_Desc("ENT_AKT_CNT", user.ENT_AKT_CNT.ToString(), "0"));
                ov.Props.Add(new GARROLIA_Prop_Desc("Max pickup key cnt", user.MAX_PCK_UP_KEY_CNT.ToString(), "0"));

                ov.Props.Add(new GARROLIA_Prop_Desc("Username", user.USERNAME, ""));
                ov.Props.Add(new GARROLIA_Prop_Desc("Ext.ID", user.EXT_ID, ""));
                // The password entries are added only when a password object exists; the password
                // line is the only property passed with a fourth argument, true.
                if (user.PASSWORD != null)
                {
                    ov.Props.Add(new GARROLIA_Prop_Desc("Password", user.PASSWORD.Password, "", true));
                    ov.Props.Add(new GARROLIA_Prop_Desc("Psw. Exp. date", CU.GetLongDateTimeStr(user.PASSWORD.Date), ""));
                    ov.Props.Add(new GARROLIA_Prop_Desc("Psw. Never exp.", CU.BoolToStr(user.PASSWORD.NeverExpire, CU.BoolToStrType.YES_NO), "No"));
                    ov.Props.Add(new GARROLIA_Prop_Desc("Psw. Change next login", CU.BoolToStr(user.PASSWORD.ChangeNextLogin, CU.BoolToStrType.YES_NO), "No"));
                }
            }
            return ov;
        }
    }
}

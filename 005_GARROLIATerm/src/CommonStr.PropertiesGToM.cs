/*
 * The properties of the string resources whose backing fields are in CommonStr.Defaults.cs: the ones the terminal's
 * code and this piece's dialogs read (App.GlbStr.X). SetLanguage sets them by name from STR_RESOURCE.
 */
using System.ComponentModel;

namespace GARROLIA_Term
{
    public partial class CommonStr : INotifyPropertyChanged
    {
        public string GDPR { get { return gdpr; } set { if (gdpr != value) { gdpr = value; OnPropertyChanged("GDPR"); } } }
        public string GDPR_Admin_Log { get { return gdpr_admin_log; } set { if (gdpr_admin_log != value) { gdpr_admin_log = value; OnPropertyChanged("GDPR_Admin_Log"); } } }
        public string GDPR_Backup { get { return gdpr_backup; } set { if (gdpr_backup != value) { gdpr_backup = value; OnPropertyChanged("GDPR_Backup"); } } }
        public string GDPR_Log { get { return gdpr_log; } set { if (gdpr_log != value) { gdpr_log = value; OnPropertyChanged("GDPR_Log"); } } }
        public string GDPR_User { get { return gdpr_user; } set { if (gdpr_user != value) { gdpr_user = value; OnPropertyChanged("GDPR_User"); } } }
        public string Gateway { get { return gateway; } set { if (gateway != value) { gateway = value; OnPropertyChanged("Gateway"); } } }
        public string General { get { return general; } set { if (general != value) { general = value; OnPropertyChanged("General"); } } }
        public string German { get { return german; } set { if (german != value) { german = value; OnPropertyChanged("German"); } } }
        public string Group { get { return group; } set { if (group != value) { group = value; OnPropertyChanged("Group"); } } }
        public string GroupCantDelete { get { return groupcantdelete; } set { if (groupcantdelete != value) { groupcantdelete = value; OnPropertyChanged("GroupCantDelete"); } } }
        public string GroupWillDeleted { get { return groupwilldeleted; } set { if (groupwilldeleted != value) { groupwilldeleted = value; OnPropertyChanged("GroupWillDeleted"); } } }
        public string Groups { get { return groups; } set { if (groups != value) { groups = value; OnPropertyChanged("Groups"); } } }
        public string HWConfig { get { return hwconfig; } set { if (hwconfig != value) { hwconfig = value; OnPropertyChanged("HWConfig"); } } }
        public string Hardware { get { return hardware; } set { if (hardware != value) { hardware = value; OnPropertyChanged("Hardware"); } } }
        public string HaveToChagePIN { get { return havetochagepin; } set { if (havetochagepin != value) { havetochagepin = value; OnPropertyChanged("HaveToChagePIN"); } } }
        public string Havetocngaccode { get { return havetocngaccode; } set { if (havetocngaccode != value) { havetocngaccode = value; OnPropertyChanged("Havetocngaccode"); } } }
        public string High { get { return high; } set { if (high != value) { high = value; OnPropertyChanged("High"); } } }
        public string HighValue { get { return highvalue; } set { if (highvalue != value) { highvalue = value; OnPropertyChanged("HighValue"); } } }
        public string Hour { get { return hour; } set { if (hour != value) { hour = value; OnPropertyChanged("Hour"); } } }
        public string Hungarian { get { return hungarian; } set { if (hungarian != value) { hungarian = value; OnPropertyChanged("Hungarian"); } } }
        public string IPAddress { get { return ipaddress; } set { if (ipaddress != value) { ipaddress = value; OnPropertyChanged("IPAddress"); } } }
        public string ITF_CRC_ADD { get { return itf_crc_add; } set { if (itf_crc_add != value) { itf_crc_add = value; OnPropertyChanged("ITF_CRC_ADD"); } } }
        public string ITF_CRC_TYPE { get { return itf_crc_type; } set { if (itf_crc_type != value) { itf_crc_type = value; OnPropertyChanged("ITF_CRC_TYPE"); } } }
        public string ITF_SESSION_EXP { get { return itf_session_exp; } set { if (itf_session_exp != value) { itf_session_exp = value; OnPropertyChanged("ITF_SESSION_EXP"); } } }
        public string In_ { get { return in_; } set { if (in_ != value) { in_ = value; OnPropertyChanged("In_"); } } }
        public string InputOutput { get { return inputoutput; } set { if (inputoutput != value) { inputoutput = value; OnPropertyChanged("InputOutput"); } } }
        public string InvalidIPAddress { get { return invalidipaddress; } set { if (invalidipaddress != value) { invalidipaddress = value; OnPropertyChanged("InvalidIPAddress"); } } }
        public string InvalidMailAddr { get { return invalidmailaddr; } set { if (invalidmailaddr != value) { invalidmailaddr = value; OnPropertyChanged("InvalidMailAddr"); } } }
        public string Italian { get { return italian; } set { if (italian != value) { italian = value; OnPropertyChanged("Italian"); } } }
        public string Januar { get { return januar; } set { if (januar != value) { januar = value; OnPropertyChanged("Januar"); } } }
        public string July { get { return july; } set { if (july != value) { july = value; OnPropertyChanged("July"); } } }
        public string June { get { return june; } set { if (june != value) { june = value; OnPropertyChanged("June"); } } }
        public string Key { get { return key; } set { if (key != value) { key = value; OnPropertyChanged("Key"); } } }
        public string KeyBox { get { return keybox; } set { if (keybox != value) { keybox = value; OnPropertyChanged("KeyBox"); } } }
        public string KeyInDropsafe { get { return keyindropsafe; } set { if (keyindropsafe != value) { keyindropsafe = value; OnPropertyChanged("KeyInDropsafe"); } } }
        public string Keyboardlayout { get { return keyboardlayout; } set { if (keyboardlayout != value) { keyboardlayout = value; OnPropertyChanged("Keyboardlayout"); } } }
        public string Keyname { get { return keyname; } set { if (keyname != value) { keyname = value; OnPropertyChanged("Keyname"); } } }
        public string Keynameisexists { get { return keynameisexists; } set { if (keynameisexists != value) { keynameisexists = value; OnPropertyChanged("Keynameisexists"); } } }
        public string Keynamenotvalid { get { return keynamenotvalid; } set { if (keynamenotvalid != value) { keynamenotvalid = value; OnPropertyChanged("Keynamenotvalid"); } } }
        public string Keyopentime { get { return keyopentime; } set { if (keyopentime != value) { keyopentime = value; OnPropertyChanged("Keyopentime"); } } }
        public string Keyperm { get { return keyperm; } set { if (keyperm != value) { keyperm = value; OnPropertyChanged("Keyperm"); } } }
        public string Keyplace { get { return keyplace; } set { if (keyplace != value) { keyplace = value; OnPropertyChanged("Keyplace"); } } }
        public string Keys { get { return keys; } set { if (keys != value) { keys = value; OnPropertyChanged("Keys"); } } }
        public string Keystateunknown { get { return keystateunknown; } set { if (keystateunknown != value) { keystateunknown = value; OnPropertyChanged("Keystateunknown"); } } }
        public string Keyswilldeleted { get { return keyswilldeleted; } set { if (keyswilldeleted != value) { keyswilldeleted = value; OnPropertyChanged("Keyswilldeleted"); } } }
        public string Languagesetup { get { return languagesetup; } set { if (languagesetup != value) { languagesetup = value; OnPropertyChanged("Languagesetup"); } } }
        public string LastServDate { get { return lastservdate; } set { if (lastservdate != value) { lastservdate = value; OnPropertyChanged("LastServDate"); } } }
        public string LastServDist { get { return lastservdist; } set { if (lastservdist != value) { lastservdist = value; OnPropertyChanged("LastServDist"); } } }
        public string Licenceexpired { get { return licenceexpired; } set { if (licenceexpired != value) { licenceexpired = value; OnPropertyChanged("Licenceexpired"); } } }
        public string ListOfBookings { get { return listofbookings; } set { if (listofbookings != value) { listofbookings = value; OnPropertyChanged("ListOfBookings"); } } }
        public string ListOfLockups { get { return listoflockups; } set { if (listoflockups != value) { listoflockups = value; OnPropertyChanged("ListOfLockups"); } } }
        public string LockUp { get { return lockup; } set { if (lockup != value) { lockup = value; OnPropertyChanged("LockUp"); } } }
        public string LockUpDefTime { get { return lockupdeftime; } set { if (lockupdeftime != value) { lockupdeftime = value; OnPropertyChanged("LockUpDefTime"); } } }
        public string LockUpMaxTime { get { return lockupmaxtime; } set { if (lockupmaxtime != value) { lockupmaxtime = value; OnPropertyChanged("LockUpMaxTime"); } } }
        public string LockUpMinTime { get { return lockupmintime; } set { if (lockupmintime != value) { lockupmintime = value; OnPropertyChanged("LockUpMinTime"); } } }
        public string LockupWillDelete { get { return lockupwilldelete; } set { if (lockupwilldelete != value) { lockupwilldelete = value; OnPropertyChanged("LockupWillDelete"); } } }
        public string Login { get { return login; } set { if (login != value) { login = value; OnPropertyChanged("Login"); } } }
        public string LowValue { get { return lowvalue; } set { if (lowvalue != value) { lowvalue = value; OnPropertyChanged("LowValue"); } } }
        public string MOTExpDate { get { return motexpdate; } set { if (motexpdate != value) { motexpdate = value; OnPropertyChanged("MOTExpDate"); } } }
        public string MailingAddress { get { return mailingaddress; } set { if (mailingaddress != value) { mailingaddress = value; OnPropertyChanged("MailingAddress"); } } }
        public string March { get { return march; } set { if (march != value) { march = value; OnPropertyChanged("March"); } } }
        public string Mask { get { return mask; } set { if (mask != value) { mask = value; OnPropertyChanged("Mask"); } } }
        public string Master { get { return master; } set { if (master != value) { master = value; OnPropertyChanged("Master"); } } }
        public string MaxLoginCnt { get { return maxlogincnt; } set { if (maxlogincnt != value) { maxlogincnt = value; OnPropertyChanged("MaxLoginCnt"); } } }
        public string MaxPckUpKeyCnt { get { return maxpckupkeycnt; } set { if (maxpckupkeycnt != value) { maxpckupkeycnt = value; OnPropertyChanged("MaxPckUpKeyCnt"); } } }
        public string Max_log_num { get { return max_log_num; } set { if (max_log_num != value) { max_log_num = value; OnPropertyChanged("Max_log_num"); } } }
        public string Max_purge_num { get { return max_purge_num; } set { if (max_purge_num != value) { max_purge_num = value; OnPropertyChanged("Max_purge_num"); } } }
        public string Maxdoor1time { get { return maxdoor1time; } set { if (maxdoor1time != value) { maxdoor1time = value; OnPropertyChanged("Maxdoor1time"); } } }
        public string Maxdoor2time { get { return maxdoor2time; } set { if (maxdoor2time != value) { maxdoor2time = value; OnPropertyChanged("Maxdoor2time"); } } }
        public string Maxopenkeycnt { get { return maxopenkeycnt; } set { if (maxopenkeycnt != value) { maxopenkeycnt = value; OnPropertyChanged("Maxopenkeycnt"); } } }
        public string Maxshowkeycnt { get { return maxshowkeycnt; } set { if (maxshowkeycnt != value) { maxshowkeycnt = value; OnPropertyChanged("Maxshowkeycnt"); } } }
        public string May { get { return may; } set { if (may != value) { may = value; OnPropertyChanged("May"); } } }
        public string MessageOnError { get { return messageonerror; } set { if (messageonerror != value) { messageonerror = value; OnPropertyChanged("MessageOnError"); } } }
        public string MinImgQuality { get { return minimgquality; } set { if (minimgquality != value) { minimgquality = value; OnPropertyChanged("MinImgQuality"); } } }
        public string Minute { get { return minute; } set { if (minute != value) { minute = value; OnPropertyChanged("Minute"); } } }
        public string MissingKeys { get { return missingkeys; } set { if (missingkeys != value) { missingkeys = value; OnPropertyChanged("MissingKeys"); } } }
        public string Model { get { return model; } set { if (model != value) { model = value; OnPropertyChanged("Model"); } } }
        public string Monday { get { return monday; } set { if (monday != value) { monday = value; OnPropertyChanged("Monday"); } } }
        public string MultiBookNotAllo { get { return multibooknotallo; } set { if (multibooknotallo != value) { multibooknotallo = value; OnPropertyChanged("MultiBookNotAllo"); } } }
        public string Name { get { return name; } set { if (name != value) { name = value; OnPropertyChanged("Name"); } } }
        public string KeyOfCurrCabinet { get { return keyofcurrcabinet; } set { if (keyofcurrcabinet != value) { keyofcurrcabinet = value; OnPropertyChanged("KeyOfCurrCabinet"); } } }
        public string MyBookings { get { return mybookings; } set { if (mybookings != value) { mybookings = value; OnPropertyChanged("MyBookings"); } } }
    }
}

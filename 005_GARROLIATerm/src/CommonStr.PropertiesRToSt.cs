/*
 * Holds string values on CommonStr. Each value sits behind a property whose setter stores the new
 * string and then calls OnPropertyChanged with that property's name, which is the
 * INotifyPropertyChanged contract the class declares. Every property follows one pattern: the
 * getter returns its backing field as it is, and the setter acts only when the incoming string
 * differs from the stored one, so assigning an equal value does nothing and raises nothing. No
 * property checks or transforms its input, so null, empty or any other string is stored exactly as
 * given. Each property reads and writes only its own field, so no property depends on another or
 * on the order of assignment.
 */
using System.ComponentModel;
using System.Resources;

namespace GARROLIA_Term
{
    public partial class CommonStr : INotifyPropertyChanged
    {
        /// <summary>
        /// The != test on strings compares their contents, case-sensitively and without culture
        /// rules, not their references. For example, if the field holds "Network" and a different
        /// string instance with the same text is assigned, no notification is raised. Assigning
        /// "network" does change the field and calls OnPropertyChanged once.
        /// </summary>
        public string R_ST_Network { get { return r_st_network; } set { if (r_st_network != value) { r_st_network = value; OnPropertyChanged("R_ST_Network"); } } }

        /// <summary>
        /// The literal passed to OnPropertyChanged is the only thing that ties this change to the
        /// property's name, so it must match the property's spelling and casing exactly. If
        /// R_ST_Support is renamed and the literal is left unchanged, the notification will name a
        /// property that no longer exists.
        /// </summary>
        public string R_ST_Support { get { return r_st_support; } set { if (r_st_support != value) { r_st_support = value; OnPropertyChanged("R_ST_Support"); } } }

        /// <summary>
        /// This setter and the following R_ST_SY_ setters (eleven in all, through R_ST_SY_Timing)
        /// each pair the property with a field whose name is the property name in lower case, here
        /// r_st_sy_booking. Any new member of the group has to follow that pattern, with its own
        /// field and its own literal.
        /// </summary>
        public string R_ST_SY_Booking { get { return r_st_sy_booking; } set { if (r_st_sy_booking != value) { r_st_sy_booking = value; OnPropertyChanged("R_ST_SY_Booking"); } } }

        /// <summary>
        /// Null is handled by the same != test. Assigning null to a field that already holds null
        /// raises nothing, because two nulls compare equal. Assigning "" to a null field does store
        /// it and notify, because null and the empty string are unequal.
        /// </summary>
        public string R_ST_SY_Computer { get { return r_st_sy_computer; } set { if (r_st_sy_computer != value) { r_st_sy_computer = value; OnPropertyChanged("R_ST_SY_Computer"); } } }

        public string R_ST_SY_DailyRep { get { return r_st_sy_dailyrep; } set { if (r_st_sy_dailyrep != value) { r_st_sy_dailyrep = value; OnPropertyChanged("R_ST_SY_DailyRep"); } } }

        /// <summary>
        /// The field is written before OnPropertyChanged is called, so anything reacting to the
        /// call and reading R_ST_SY_DateTime sees the new value. If the two steps were reversed, a
        /// reader would get the old string during the notification.
        /// </summary>
        public string R_ST_SY_DateTime { get { return r_st_sy_datetime; } set { if (r_st_sy_datetime != value) { r_st_sy_datetime = value; OnPropertyChanged("R_ST_SY_DateTime"); } } }

        public string R_ST_SY_Email { get { return r_st_sy_email; } set { if (r_st_sy_email != value) { r_st_sy_email = value; OnPropertyChanged("R_ST_SY_Email"); } } }

        public string R_ST_SY_General { get { return r_st_sy_general; } set { if (r_st_sy_general != value) { r_st_sy_general = value; OnPropertyChanged("R_ST_SY_General"); } } }

        /// <summary>
        /// The equality guard also limits feedback loops. If code reacting to this notification
        /// assigns the same string back to R_ST_SY_Hardware, the second assignment finds the values
        /// equal and calls nothing, so the chain stops there.
        /// </summary>
        public string R_ST_SY_Hardware { get { return r_st_sy_hardware; } set { if (r_st_sy_hardware != value) { r_st_sy_hardware = value; OnPropertyChanged("R_ST_SY_Hardware"); } } }

        public string R_ST_SY_Lockup { get { return r_st_sy_lockup; } set { if (r_st_sy_lockup != value) { r_st_sy_lockup = value; OnPropertyChanged("R_ST_SY_Lockup"); } } }

        public string R_ST_SY_Login { get { return r_st_sy_login; } set { if (r_st_sy_login != value) { r_st_sy_login = value; OnPropertyChanged("R_ST_SY_Login"); } } }

        public string R_ST_SY_Security { get { return r_st_sy_security; } set { if (r_st_sy_security != value) { r_st_sy_security = value; OnPropertyChanged("R_ST_SY_Security"); } } }

        public string R_ST_SY_Timing { get { return r_st_sy_timing; } set { if (r_st_sy_timing != value) { r_st_sy_timing = value; OnPropertyChanged("R_ST_SY_Timing"); } } }

        /// <summary>
        /// R_ST_Sync and R_ST_System share the R_ST_ prefix with the entries above, but each has
        /// its own field. Changing one never notifies for another.
        /// </summary>
        public string R_ST_Sync { get { return r_st_sync; } set { if (r_st_sync != value) { r_st_sync = value; OnPropertyChanged("R_ST_Sync"); } } }

        public string R_ST_System { get { return r_st_system; } set { if (r_st_system != value) { r_st_system = value; OnPropertyChanged("R_ST_System"); } } }

        /// <summary>
        /// This starts six R_SY_HW_ properties, running through R_SY_HW_Network. They are
        /// independent of the R_ST_SY_ group even though R_SY_HW_Network and R_ST_Network have
        /// similar names; each writes and announces only itself.
        /// </summary>
        public string R_SY_HW_AlcSens { get { return r_sy_hw_alcsens; } set { if (r_sy_hw_alcsens != value) { r_sy_hw_alcsens = value; OnPropertyChanged("R_SY_HW_AlcSens"); } } }

        public string R_SY_HW_Block { get { return r_sy_hw_block; } set { if (r_sy_hw_block != value) { r_sy_hw_block = value; OnPropertyChanged("R_SY_HW_Block"); } } }

        public string R_SY_HW_Camera { get { return r_sy_hw_camera; } set { if (r_sy_hw_camera != value) { r_sy_hw_camera = value; OnPropertyChanged("R_SY_HW_Camera"); } } }

        public string R_SY_HW_CReader { get { return r_sy_hw_creader; } set { if (r_sy_hw_creader != value) { r_sy_hw_creader = value; OnPropertyChanged("R_SY_HW_CReader"); } } }

        public string R_SY_HW_FPrint { get { return r_sy_hw_fprint; } set { if (r_sy_hw_fprint != value) { r_sy_hw_fprint = value; OnPropertyChanged("R_SY_HW_FPrint"); } } }

        public string R_SY_HW_Network { get { return r_sy_hw_network; } set { if (r_sy_hw_network != value) { r_sy_hw_network = value; OnPropertyChanged("R_SY_HW_Network"); } } }

        /// <summary>
        /// R_Terminal_Login and R_Web_Login, which appears further down, are separate strings with
        /// separate notifications. Setting one leaves the other untouched.
        /// </summary>
        public string R_Terminal_Login { get { return r_terminal_login; } set { if (r_terminal_login != value) { r_terminal_login = value; OnPropertyChanged("R_Terminal_Login"); } } }

        /// <summary>
        /// R_TRest, R_Vehicle and R_VehLog each come as an EDIT and VIEW pair. The two members of a
        /// pair have unrelated fields, so assigning R_TRest_EDIT neither changes nor announces
        /// R_TRest_VIEW.
        /// </summary>
        public string R_TRest_EDIT { get { return r_trest_edit; } set { if (r_trest_edit != value) { r_trest_edit = value; OnPropertyChanged("R_TRest_EDIT"); } } }

        public string R_TRest_VIEW { get { return r_trest_view; } set { if (r_trest_view != value) { r_trest_view = value; OnPropertyChanged("R_TRest_VIEW"); } } }

        public string R_Vehicle_EDIT { get { return r_vehicle_edit; } set { if (r_vehicle_edit != value) { r_vehicle_edit = value; OnPropertyChanged("R_Vehicle_EDIT"); } } }

        public string R_Vehicle_VIEW { get { return r_vehicle_view; } set { if (r_vehicle_view != value) { r_vehicle_view = value; OnPropertyChanged("R_Vehicle_VIEW"); } } }

        public string R_VehLog_EDIT { get { return r_vehlog_edit; } set { if (r_vehlog_edit != value) { r_vehlog_edit = value; OnPropertyChanged("R_VehLog_EDIT"); } } }

        public string R_VehLog_VIEW { get { return r_vehlog_view; } set { if (r_vehlog_view != value) { r_vehlog_view = value; OnPropertyChanged("R_VehLog_VIEW"); } } }

        /// <summary>
        /// The prefix here is spelled R_WEB while the next property uses R_Web. Each literal
        /// matches its own property's casing exactly, and that exact match is what the notification
        /// depends on.
        /// </summary>
        public string R_WEB_CabRemCtrl { get { return r_web_cabremctrl; } set { if (r_web_cabremctrl != value) { r_web_cabremctrl = value; OnPropertyChanged("R_WEB_CabRemCtrl"); } } }

        public string R_Web_Login { get { return r_web_login; } set { if (r_web_login != value) { r_web_login = value; OnPropertyChanged("R_Web_Login"); } } }

        /// <summary>
        /// RandomKeyPickup and RndKeyPckMsg, which comes further down, hold different fields, even
        /// though both names mention key pickup. Updating one does not notify for the other.
        /// </summary>
        public string RandomKeyPickup { get { return randomkeypickup; } set { if (randomkeypickup != value) { randomkeypickup = value; OnPropertyChanged("RandomKeyPickup"); } } }

        public string Reader { get { return reader; } set { if (reader != value) { reader = value; OnPropertyChanged("Reader"); } } }

        public string Reboot { get { return reboot; } set { if (reboot != value) { reboot = value; OnPropertyChanged("Reboot"); } } }

        public string Rebootthesystem { get { return rebootthesystem; } set { if (rebootthesystem != value) { rebootthesystem = value; OnPropertyChanged("Rebootthesystem"); } } }

        /// <summary>
        /// RecordCnt holds a string, not a number, so the change check is textual. Going from "5"
        /// to "05" counts as a change and notifies, even though both would read as the same count.
        /// </summary>
        public string RecordCnt { get { return recordcnt; } set { if (recordcnt != value) { recordcnt = value; OnPropertyChanged("RecordCnt"); } } }

        public string Recorddeleted { get { return recorddeleted; } set { if (recorddeleted != value) { recorddeleted = value; OnPropertyChanged("Recorddeleted"); } } }

        public string Refresh { get { return refresh; } set { if (refresh != value) { refresh = value; OnPropertyChanged("Refresh"); } } }

        /// <summary>
        /// Regain and RegainThingsBox are separate properties; the shared start of their names
        /// creates no link between their fields or their notifications.
        /// </summary>
        public string Regain { get { return regain; } set { if (regain != value) { regain = value; OnPropertyChanged("Regain"); } } }

        public string RegainThingsBox { get { return regainthingsbox; } set { if (regainthingsbox != value) { regainthingsbox = value; OnPropertyChanged("RegainThingsBox"); } } }

        public string Remaining { get { return remaining; } set { if (remaining != value) { remaining = value; OnPropertyChanged("Remaining"); } } }

        public string RemoKeysCntLogin { get { return remokeyscntlogin; } set { if (remokeyscntlogin != value) { remokeyscntlogin = value; OnPropertyChanged("RemoKeysCntLogin"); } } }

        public string Renamekey { get { return renamekey; } set { if (renamekey != value) { renamekey = value; OnPropertyChanged("Renamekey"); } } }

        public string Replacekey { get { return replacekey; } set { if (replacekey != value) { replacekey = value; OnPropertyChanged("Replacekey"); } } }

        /// <summary>
        /// Report and Reports differ by one letter but are fully separate. The literal for each
        /// must keep that exact spelling, or the notification would name the neighbouring property.
        /// </summary>
        public string Report { get { return report; } set { if (report != value) { report = value; OnPropertyChanged("Report"); } } }

        public string Reports { get { return reports; } set { if (reports != value) { reports = value; OnPropertyChanged("Reports"); } } }

        /// <summary>
        /// ReportType is stored as free text; the setter accepts any string, including empty, with
        /// no check against known types.
        /// </summary>
        public string ReportType { get { return reporttype; } set { if (reporttype != value) { reporttype = value; OnPropertyChanged("ReportType"); } } }

        public string Reservation { get { return reservation; } set { if (reservation != value) { reservation = value; OnPropertyChanged("Reservation"); } } }

        public string ReservedWeightLi { get { return reservedweightli; } set { if (reservedweightli != value) { reservedweightli = value; OnPropertyChanged("ReservedWeightLi"); } } }

        public string ResetWrLoginCntr { get { return resetwrlogincntr; } set { if (resetwrlogincntr != value) { resetwrlogincntr = value; OnPropertyChanged("ResetWrLoginCntr"); } } }

        public string ResOfCurrCabinet { get { return resofcurrcabinet; } set { if (resofcurrcabinet != value) { resofcurrcabinet = value; OnPropertyChanged("ResOfCurrCabinet"); } } }

        public string Resolution { get { return resolution; } set { if (resolution != value) { resolution = value; OnPropertyChanged("Resolution"); } } }

        public string Restore { get { return restore; } set { if (restore != value) { restore = value; OnPropertyChanged("Restore"); } } }

        /// <summary>
        /// Result follows the same store-then-notify pattern. Its name carries no special meaning
        /// inside this class.
        /// </summary>
        public string Result { get { return result; } set { if (result != value) { result = value; OnPropertyChanged("Result"); } } }

        /// <summary>
        /// ReSync and ResyncAllData are independent, and their casing differs ("ReSync" against
        /// "Resync…"). Each literal reproduces its own casing.
        /// </summary>
        public string ReSync { get { return resync; } set { if (resync != value) { resync = value; OnPropertyChanged("ReSync"); } } }

        public string ResyncAllData { get { return resyncalldata; } set { if (resyncalldata != value) { resyncalldata = value; OnPropertyChanged("ResyncAllData"); } } }

        public string ReturnedKeys { get { return returnedkeys; } set { if (returnedkeys != value) { returnedkeys = value; OnPropertyChanged("ReturnedKeys"); } } }

        public string ReturnFollowKeys { get { return returnfollowkeys; } set { if (returnfollowkeys != value) { returnfollowkeys = value; OnPropertyChanged("ReturnFollowKeys"); } } }

        /// <summary>
        /// RFID is backed by the field rfid. As with the other properties, only the public name, in
        /// its exact casing, goes into the notification.
        /// </summary>
        public string RFID { get { return rfid; } set { if (rfid != value) { rfid = value; OnPropertyChanged("RFID"); } } }

        public string RightGroup { get { return rightgroup; } set { if (rightgroup != value) { rightgroup = value; OnPropertyChanged("RightGroup"); } } }

        public string RightGroups { get { return rightgroups; } set { if (rightgroups != value) { rightgroups = value; OnPropertyChanged("RightGroups"); } } }

        public string Rights { get { return rights; } set { if (rights != value) { rights = value; OnPropertyChanged("Rights"); } } }

        public string RndKeyPckMsg { get { return rndkeypckmsg; } set { if (rndkeypckmsg != value) { rndkeypckmsg = value; OnPropertyChanged("RndKeyPckMsg"); } } }

        /// <summary>
        /// Romanian is one of several properties named for languages in this range, along with
        /// Russian, Serbian, Slovenian and Spanish. Each has its own field and notification, and no
        /// code here links them or chooses between them.
        /// </summary>
        public string Romanian { get { return romanian; } set { if (romanian != value) { romanian = value; OnPropertyChanged("Romanian"); } } }

        public string Rows_CN { get { return rows_cn; } set { if (rows_cn != value) { rows_cn = value; OnPropertyChanged("Rows_CN"); } } }

        /// <summary>
        /// Rowsperpage is a string, so a value such as "20" is stored as text. Nothing here parses
        /// or limits it.
        /// </summary>
        public string Rowsperpage { get { return rowsperpage; } set { if (rowsperpage != value) { rowsperpage = value; OnPropertyChanged("Rowsperpage"); } } }

        public string Russian { get { return russian; } set { if (russian != value) { russian = value; OnPropertyChanged("Russian"); } } }

        /// <summary>
        /// SampleFile stores whatever string is assigned. No path or file check happens in this
        /// setter.
        /// </summary>
        public string SampleFile { get { return samplefile; } set { if (samplefile != value) { samplefile = value; OnPropertyChanged("SampleFile"); } } }

        public string Saturday { get { return saturday; } set { if (saturday != value) { saturday = value; OnPropertyChanged("Saturday"); } } }

        public string Save { get { return save; } set { if (save != value) { save = value; OnPropertyChanged("Save"); } } }

        public string SaveAndBack { get { return saveandback; } set { if (saveandback != value) { saveandback = value; OnPropertyChanged("SaveAndBack"); } } }

        public string SaveCurrAsValid { get { return savecurrasvalid; } set { if (savecurrasvalid != value) { savecurrasvalid = value; OnPropertyChanged("SaveCurrAsValid"); } } }

        public string Saved { get { return saved; } set { if (saved != value) { saved = value; OnPropertyChanged("Saved"); } } }

        /// <summary>
        /// Scale and the four numbered SCALE_ properties are five independent values. Assigning
        /// Scale does not touch SCALE_0 through SCALE_3.
        /// </summary>
        public string Scale { get { return scale; } set { if (scale != value) { scale = value; OnPropertyChanged("Scale"); } } }

        /// <summary>
        /// SCALE_0 through SCALE_3 are four fixed, separately declared properties, not an indexed
        /// collection. Adding another number means adding a new field and a new property with its
        /// own literal.
        /// </summary>
        public string SCALE_0 { get { return scale_0; } set { if (scale_0 != value) { scale_0 = value; OnPropertyChanged("SCALE_0"); } } }

        public string SCALE_1 { get { return scale_1; } set { if (scale_1 != value) { scale_1 = value; OnPropertyChanged("SCALE_1"); } } }

        public string SCALE_2 { get { return scale_2; } set { if (scale_2 != value) { scale_2 = value; OnPropertyChanged("SCALE_2"); } } }

        public string SCALE_3 { get { return scale_3; } set { if (scale_3 != value) { scale_3 = value; OnPropertyChanged("SCALE_3"); } } }

        public string Schedule { get { return schedule; } set { if (schedule != value) { schedule = value; OnPropertyChanged("Schedule"); } } }

        /// <summary>
        /// ScreenOffTime is held as text. No unit or range check happens here, so "0", "-1" or an
        /// empty string are all stored as given.
        /// </summary>
        public string ScreenOffTime { get { return screenofftime; } set { if (screenofftime != value) { screenofftime = value; OnPropertyChanged("ScreenOffTime"); } } }

        /// <summary>
        /// The backing field keyDescTime is written in camelCase, unlike the all-lower-case fields
        /// around it. C# names are case-sensitive, so the field has to be referenced exactly as
        /// spelled.
        /// </summary>
        public string KeyDescTime { get { return keyDescTime; } set { if (keyDescTime != value) { keyDescTime = value; OnPropertyChanged("KeyDescTime"); } } }

        /// <summary>
        /// This opens seven SDN_ properties, one for each weekday name, listed in name order rather
        /// than weekday order. Nothing here relies on that order.
        /// </summary>
        public string SDN_Friday { get { return sdn_friday; } set { if (sdn_friday != value) { sdn_friday = value; OnPropertyChanged("SDN_Friday"); } } }

        public string SDN_Monday { get { return sdn_monday; } set { if (sdn_monday != value) { sdn_monday = value; OnPropertyChanged("SDN_Monday"); } } }

        public string SDN_Saturday { get { return sdn_saturday; } set { if (sdn_saturday != value) { sdn_saturday = value; OnPropertyChanged("SDN_Saturday"); } } }

        public string SDN_Sunday { get { return sdn_sunday; } set { if (sdn_sunday != value) { sdn_sunday = value; OnPropertyChanged("SDN_Sunday"); } } }

        public string SDN_Thursday { get { return sdn_thursday; } set { if (sdn_thursday != value) { sdn_thursday = value; OnPropertyChanged("SDN_Thursday"); } } }

        public string SDN_Tuesday { get { return sdn_tuesday; } set { if (sdn_tuesday != value) { sdn_tuesday = value; OnPropertyChanged("SDN_Tuesday"); } } }

        public string SDN_Wednesday { get { return sdn_wednesday; } set { if (sdn_wednesday != value) { sdn_wednesday = value; OnPropertyChanged("SDN_Wednesday"); } } }

        public string Search { get { return search; } set { if (search != value) { search = value; OnPropertyChanged("Search"); } } }

        public string SeawingMotorola { get { return seawingmotorola; } set { if (seawingmotorola != value) { seawingmotorola = value; OnPropertyChanged("SeawingMotorola"); } } }

        /// <summary>
        /// Sec is as independent as every other property here. Its short name is used as written in
        /// both the property and the literal.
        /// </summary>
        public string Sec { get { return sec; } set { if (sec != value) { sec = value; OnPropertyChanged("Sec"); } } }

        public string Security { get { return security; } set { if (security != value) { security = value; OnPropertyChanged("Security"); } } }

        public string Securitysetup { get { return securitysetup; } set { if (securitysetup != value) { securitysetup = value; OnPropertyChanged("Securitysetup"); } } }

        public string SelectCabinet { get { return selectcabinet; } set { if (selectcabinet != value) { selectcabinet = value; OnPropertyChanged("SelectCabinet"); } } }

        public string SelectedOwners { get { return selectedowners; } set { if (selectedowners != value) { selectedowners = value; OnPropertyChanged("SelectedOwners"); } } }

        public string SelectResource { get { return selectresource; } set { if (selectresource != value) { selectresource = value; OnPropertyChanged("SelectResource"); } } }

        /// <summary>
        /// SelKeyForPckpAle, Selkeytoreplace and SelThatForPickup have inconsistent casing, and
        /// each literal repeats its own property's spelling letter for letter.
        /// </summary>
        public string SelKeyForPckpAle { get { return selkeyforpckpale; } set { if (selkeyforpckpale != value) { selkeyforpckpale = value; OnPropertyChanged("SelKeyForPckpAle"); } } }

        public string Selkeytoreplace { get { return selkeytoreplace; } set { if (selkeytoreplace != value) { selkeytoreplace = value; OnPropertyChanged("Selkeytoreplace"); } } }

        public string SelThatForPickup { get { return selthatforpickup; } set { if (selthatforpickup != value) { selthatforpickup = value; OnPropertyChanged("SelThatForPickup"); } } }

        public string Send { get { return send; } set { if (send != value) { send = value; OnPropertyChanged("Send"); } } }

        public string Sender_Account { get { return sender_account; } set { if (sender_account != value) { sender_account = value; OnPropertyChanged("Sender_Account"); } } }

        public string SendTestMail { get { return sendtestmail; } set { if (sendtestmail != value) { sendtestmail = value; OnPropertyChanged("SendTestMail"); } } }

        /// <summary>
        /// SeparatorChar is typed as string, not char, so a multi-character or empty string is
        /// stored without complaint.
        /// </summary>
        public string SeparatorChar { get { return separatorchar; } set { if (separatorchar != value) { separatorchar = value; OnPropertyChanged("SeparatorChar"); } } }

        public string September { get { return september; } set { if (september != value) { september = value; OnPropertyChanged("September"); } } }

        public string Serbian { get { return serbian; } set { if (serbian != value) { serbian = value; OnPropertyChanged("Serbian"); } } }

        public string Servertime { get { return servertime; } set { if (servertime != value) { servertime = value; OnPropertyChanged("Servertime"); } } }

        /// <summary>
        /// ServiceMode, ServiceModeOFF and ServiceModeON are three separate strings. Setting one
        /// does not change or announce the other two.
        /// </summary>
        public string ServiceMode { get { return servicemode; } set { if (servicemode != value) { servicemode = value; OnPropertyChanged("ServiceMode"); } } }

        public string ServiceModeOFF { get { return servicemodeoff; } set { if (servicemodeoff != value) { servicemodeoff = value; OnPropertyChanged("ServiceModeOFF"); } } }

        public string ServiceModeON { get { return servicemodeon; } set { if (servicemodeon != value) { servicemodeon = value; OnPropertyChanged("ServiceModeON"); } } }

        /// <summary>
        /// ServIntDays and ServIntDist are both text. A change such as "30" to "030" still counts
        /// as different and notifies.
        /// </summary>
        public string ServIntDays { get { return servintdays; } set { if (servintdays != value) { servintdays = value; OnPropertyChanged("ServIntDays"); } } }

        public string ServIntDist { get { return servintdist; } set { if (servintdist != value) { servintdist = value; OnPropertyChanged("ServIntDist"); } } }

        /// <summary>
        /// The field here is named set, and the @ prefix marks that word as a plain identifier
        /// inside the accessor. The notification still carries the property name "Set".
        /// </summary>
        public string Set { get { return @set; } set { if (@set != value) { @set = value; OnPropertyChanged("Set"); } } }

        public string Setaddress { get { return setaddress; } set { if (setaddress != value) { setaddress = value; OnPropertyChanged("Setaddress"); } } }

        public string Setconfig { get { return setconfig; } set { if (setconfig != value) { setconfig = value; OnPropertyChanged("Setconfig"); } } }

        public string Setdate { get { return setdate; } set { if (setdate != value) { setdate = value; OnPropertyChanged("Setdate"); } } }

        public string Setday { get { return setday; } set { if (setday != value) { setday = value; OnPropertyChanged("Setday"); } } }

        public string Setfilter { get { return setfilter; } set { if (setfilter != value) { setfilter = value; OnPropertyChanged("Setfilter"); } } }

        public string Setfixkey { get { return setfixkey; } set { if (setfixkey != value) { setfixkey = value; OnPropertyChanged("Setfixkey"); } } }

        public string Sethour { get { return sethour; } set { if (sethour != value) { sethour = value; OnPropertyChanged("Sethour"); } } }

        public string SetKeys { get { return setkeys; } set { if (setkeys != value) { setkeys = value; OnPropertyChanged("SetKeys"); } } }

        /// <summary>
        /// The literal "SetLockupDuratio" matches the property name exactly as declared, which is
        /// what keeps the notification pointing at this property.
        /// </summary>
        public string SetLockupDuratio { get { return setlockupduratio; } set { if (setlockupduratio != value) { setlockupduratio = value; OnPropertyChanged("SetLockupDuratio"); } } }

        public string Setminute { get { return setminute; } set { if (setminute != value) { setminute = value; OnPropertyChanged("Setminute"); } } }

        public string Setmonth { get { return setmonth; } set { if (setmonth != value) { setmonth = value; OnPropertyChanged("Setmonth"); } } }

        public string Setpage { get { return setpage; } set { if (setpage != value) { setpage = value; OnPropertyChanged("Setpage"); } } }

        /// <summary>
        /// SetPassword stores its string in a field like every other property here; no masking or
        /// transformation happens in this setter.
        /// </summary>
        public string SetPassword { get { return setpassword; } set { if (setpassword != value) { setpassword = value; OnPropertyChanged("SetPassword"); } } }

        public string SetPeriods { get { return setperiods; } set { if (setperiods != value) { setperiods = value; OnPropertyChanged("SetPeriods"); } } }

        public string SetThisKeyPlace { get { return setthiskeyplace; } set { if (setthiskeyplace != value) { setthiskeyplace = value; OnPropertyChanged("SetThisKeyPlace"); } } }

        public string Setup { get { return setup; } set { if (setup != value) { setup = value; OnPropertyChanged("Setup"); } } }

        public string Setups { get { return setups; } set { if (setups != value) { setups = value; OnPropertyChanged("Setups"); } } }

        /// <summary>
        /// "SetWieght" is passed exactly as the property is spelled. Any rename has to update the
        /// property and the literal together.
        /// </summary>
        public string SetWieght { get { return setwieght; } set { if (setwieght != value) { setwieght = value; OnPropertyChanged("SetWieght"); } } }

        public string Setyear { get { return setyear; } set { if (setyear != value) { setyear = value; OnPropertyChanged("Setyear"); } } }

        /// <summary>
        /// ShowCardID and Showcardtoreader are unrelated fields despite the shared prefix, and they
        /// use different casing in their literals.
        /// </summary>
        public string ShowCardID { get { return showcardid; } set { if (showcardid != value) { showcardid = value; OnPropertyChanged("ShowCardID"); } } }

        public string Showcardtoreader { get { return showcardtoreader; } set { if (showcardtoreader != value) { showcardtoreader = value; OnPropertyChanged("Showcardtoreader"); } } }

        public string Skip { get { return skip; } set { if (skip != value) { skip = value; OnPropertyChanged("Skip"); } } }

        public string Slave { get { return slave; } set { if (slave != value) { slave = value; OnPropertyChanged("Slave"); } } }

        public string Slovenian { get { return slovenian; } set { if (slovenian != value) { slovenian = value; OnPropertyChanged("Slovenian"); } } }

        /// <summary>
        /// This opens twelve SMN_ properties, one for each month name, listed in name order rather
        /// than calendar order. Each notifies only for itself.
        /// </summary>
        public string SMN_Apr { get { return smn_apr; } set { if (smn_apr != value) { smn_apr = value; OnPropertyChanged("SMN_Apr"); } } }

        public string SMN_Aug { get { return smn_aug; } set { if (smn_aug != value) { smn_aug = value; OnPropertyChanged("SMN_Aug"); } } }

        public string SMN_Dec { get { return smn_dec; } set { if (smn_dec != value) { smn_dec = value; OnPropertyChanged("SMN_Dec"); } } }

        public string SMN_Feb { get { return smn_feb; } set { if (smn_feb != value) { smn_feb = value; OnPropertyChanged("SMN_Feb"); } } }

        public string SMN_Jan { get { return smn_jan; } set { if (smn_jan != value) { smn_jan = value; OnPropertyChanged("SMN_Jan"); } } }

        public string SMN_Jul { get { return smn_jul; } set { if (smn_jul != value) { smn_jul = value; OnPropertyChanged("SMN_Jul"); } } }

        public string SMN_Jun { get { return smn_jun; } set { if (smn_jun != value) { smn_jun = value; OnPropertyChanged("SMN_Jun"); } } }

        public string SMN_Mar { get { return smn_mar; } set { if (smn_mar != value) { smn_mar = value; OnPropertyChanged("SMN_Mar"); } } }

        public string SMN_May { get { return smn_may; } set { if (smn_may != value) { smn_may = value; OnPropertyChanged("SMN_May"); } } }

        public string SMN_Nov { get { return smn_nov; } set { if (smn_nov != value) { smn_nov = value; OnPropertyChanged("SMN_Nov"); } } }

        public string SMN_Oct { get { return smn_oct; } set { if (smn_oct != value) { smn_oct = value; OnPropertyChanged("SMN_Oct"); } } }

        public string SMN_Sep { get { return smn_sep; } set { if (smn_sep != value) { smn_sep = value; OnPropertyChanged("SMN_Sep"); } } }

        /// <summary>
        /// SMTP_Server accepts any string. No host format check happens in this setter.
        /// </summary>
        public string SMTP_Server { get { return smtp_server; } set { if (smtp_server != value) { smtp_server = value; OnPropertyChanged("SMTP_Server"); } } }

        public string Spanish { get { return spanish; } set { if (spanish != value) { spanish = value; OnPropertyChanged("Spanish"); } } }

        /// <summary>
        /// SpecLogQuest, SpecLogEdit and SelectKeyDialog use camelCase fields such as specLogQuest,
        /// whereas most fields in this class are all lower case. Each must be referenced with that
        /// exact casing.
        /// </summary>
        public string SpecLogQuest { get { return specLogQuest; } set { if (specLogQuest != value) { specLogQuest = value; OnPropertyChanged("SpecLogQuest"); } } }

        public string SpecLogEdit { get { return specLogEdit; } set { if (specLogEdit != value) { specLogEdit = value; OnPropertyChanged("SpecLogEdit"); } } }

        public string SelectKeyDialog { get { return selectKeyDialog; } set { if (selectKeyDialog != value) { selectKeyDialog = value; OnPropertyChanged("SelectKeyDialog"); } } }

        /// <summary>
        /// Startautoaddress follows the same compare, store, then notify sequence as every property
        /// above. Assigning an equal string leaves both the field and any listeners untouched.
        /// </summary>
        public string Startautoaddress { get { return startautoaddress; } set { if (startautoaddress != value) { startautoaddress = value; OnPropertyChanged("Startautoaddress"); } } }
    }
}

/*
 * Holds a set of public string properties on CommonStr, each reading and writing its own private
 * field and telling INotifyPropertyChanged listeners which property changed. Every setter follows
 * one pattern: it compares the incoming value with the stored one using C# string equality, and
 * only when they differ does it store the value and call OnPropertyChanged with the property's
 * name. Nothing is parsed, trimmed or validated, so numeric, flag, date and port settings are kept
 * as whatever text was assigned. No setter reads or updates another property, so the properties
 * can be set in any order and share no state beyond the OnPropertyChanged member.
 */
using System.ComponentModel;
namespace GARROLIA_Term
{
	public partial class CommonStr : INotifyPropertyChanged
	{
		/// <summary>
		/// The setter skips all work when the new string equals the stored one. String != compares
		/// content ordinally, so assigning "8" over "8" raises nothing, while "8" over "08" or
		/// "abc" over "ABC" counts as a change and is announced.
		/// </summary>
		public string CR_CardCodeLeng
		{
			// The getter hands back the field untouched, so callers get exactly the last text
			// assigned, with no default substitution, trimming or formatting applied here.
			get { return cr_cardcodeleng; }
			set
			{
				// Checking first means a two-way binding that writes back the value it just read
				// does not trigger another change notification; only a real difference gets past
				// this test.
				if (cr_cardcodeleng != value)
				{
					// The field is written before the notification below, so a handler that reads
					// CR_CardCodeLeng while handling the event already sees the new value.
					cr_cardcodeleng = value;
					// This string must spell the property name exactly, case included, because
					// PropertyChanged listeners match on that name. A typo here would leave bound
					// targets showing the old value.
					OnPropertyChanged("CR_CardCodeLeng");
				}
			}
		}
		/// <summary>
		/// The text is not checked against any allowed set of values; whatever string arrives is
		/// stored and announced, and any interpretation is left to the code that reads it.
		/// </summary>
		public string CR_CardCodeOrder
		{
			get { return cr_cardcodeorder; }
			set
			{
				if (cr_cardcodeorder != value)
				{
					cr_cardcodeorder = value;
					OnPropertyChanged("CR_CardCodeOrder");
				}
			}
		}
		/// <summary>
		/// The value is kept as a whole string rather than a char, so an empty string, one
		/// character or several characters are all accepted and compared as text.
		/// </summary>
		public string CR_CardTermChar
		{
			get { return cr_cardtermchar; }
			set
			{
				if (cr_cardtermchar != value)
				{
					cr_cardtermchar = value;
					OnPropertyChanged("CR_CardTermChar");
				}
			}
		}
		public string CR_CodeConversio
		{
			get { return cr_codeconversio; }
			set
			{
				if (cr_codeconversio != value)
				{
					cr_codeconversio = value;
					OnPropertyChanged("CR_CodeConversio");
				}
			}
		}
		/// <summary>
		/// CR_CodeConvFrom and CR_CodeConvTo have separate fields and separate notifications.
		/// Setting one never touches or re-announces the other, so any pairing between them has to
		/// be kept by the caller.
		/// </summary>
		public string CR_CodeConvFrom
		{
			get { return cr_codeconvfrom; }
			set
			{
				if (cr_codeconvfrom != value)
				{
					cr_codeconvfrom = value;
					OnPropertyChanged("CR_CodeConvFrom");
				}
			}
		}
		public string CR_CodeConvTo
		{
			get { return cr_codeconvto; }
			set
			{
				if (cr_codeconvto != value)
				{
					cr_codeconvto = value;
					OnPropertyChanged("CR_CodeConvTo");
				}
			}
		}
		/// <summary>
		/// Null and empty are different values here. Changing cr_codeprefix from null to "" passes
		/// the inequality check and raises a notification, even though both look blank on screen.
		/// </summary>
		public string CR_CodePrefix
		{
			get { return cr_codeprefix; }
			set
			{
				if (cr_codeprefix != value)
				{
					cr_codeprefix = value;
					OnPropertyChanged("CR_CodePrefix");
				}
			}
		}
		public string CR_CodeSHR
		{
			get { return cr_codeshr; }
			set
			{
				if (cr_codeshr != value)
				{
					cr_codeshr = value;
					OnPropertyChanged("CR_CodeSHR");
				}
			}
		}
		public string CR_CodeSuffix
		{
			get { return cr_codesuffix; }
			set
			{
				if (cr_codesuffix != value)
				{
					cr_codesuffix = value;
					OnPropertyChanged("CR_CodeSuffix");
				}
			}
		}
		public string CR_FCDIVD
		{
			get { return cr_fcdivd; }
			set
			{
				if (cr_fcdivd != value)
				{
					cr_fcdivd = value;
					OnPropertyChanged("CR_FCDIVD");
				}
			}
		}
		public string CR_FCID
		{
			get { return cr_fcid; }
			set
			{
				if (cr_fcid != value)
				{
					cr_fcid = value;
					OnPropertyChanged("CR_FCID");
				}
			}
		}
		public string CR_LastNChar
		{
			get { return cr_lastnchar; }
			set
			{
				if (cr_lastnchar != value)
				{
					cr_lastnchar = value;
					OnPropertyChanged("CR_LastNChar");
				}
			}
		}
		public string CR_NoConversion
		{
			get { return cr_noconversion; }
			set
			{
				if (cr_noconversion != value)
				{
					cr_noconversion = value;
					OnPropertyChanged("CR_NoConversion");
				}
			}
		}
		/// <summary>
		/// The port name is plain text. Nothing here opens, checks or lists ports, so a value such
		/// as "COM9" is stored and announced whether or not such a port exists.
		/// </summary>
		public string CR_Serial_Port
		{
			get { return cr_serial_port; }
			set
			{
				if (cr_serial_port != value)
				{
					cr_serial_port = value;
					OnPropertyChanged("CR_Serial_Port");
				}
			}
		}
		/// <summary>
		/// The value is a string, not a bool, so "1", "true" and "True" are three different values.
		/// Switching between any two of them raises a notification each time.
		/// </summary>
		public string CR_ToHex
		{
			get { return cr_tohex; }
			set
			{
				if (cr_tohex != value)
				{
					cr_tohex = value;
					OnPropertyChanged("CR_ToHex");
				}
			}
		}
		public string CR_ToInteger
		{
			get { return cr_tointeger; }
			set
			{
				if (cr_tointeger != value)
				{
					cr_tointeger = value;
					OnPropertyChanged("CR_ToInteger");
				}
			}
		}
		public string Croatian
		{
			get { return croatian; }
			set
			{
				if (croatian != value)
				{
					croatian = value;
					OnPropertyChanged("Croatian");
				}
			}
		}
		/// <summary>
		/// Date and time text is stored without parsing, so a string that is not a valid date is
		/// accepted and announced in the same way as a valid one.
		/// </summary>
		public string CurrDateTime
		{
			get { return currdatetime; }
			set
			{
				if (currdatetime != value)
				{
					currdatetime = value;
					OnPropertyChanged("CurrDateTime");
				}
			}
		}
		/// <summary>
		/// The getter returns exactly the string last set, with no transformation. The notification
		/// carries only the property name and not the value itself.
		/// </summary>
		public string CurrentPsw
		{
			get { return currentpsw; }
			set
			{
				if (currentpsw != value)
				{
					currentpsw = value;
					OnPropertyChanged("CurrentPsw");
				}
			}
		}
		public string Czech
		{
			get { return czech; }
			set
			{
				if (czech != value)
				{
					czech = value;
					OnPropertyChanged("Czech");
				}
			}
		}
		public string DailyReport
		{
			get { return dailyreport; }
			set
			{
				if (dailyreport != value)
				{
					dailyreport = value;
					OnPropertyChanged("DailyReport");
				}
			}
		}
		public string Damage
		{
			get { return damage; }
			set
			{
				if (damage != value)
				{
					damage = value;
					OnPropertyChanged("Damage");
				}
			}
		}
		public string Danish
		{
			get { return danish; }
			set
			{
				if (danish != value)
				{
					danish = value;
					OnPropertyChanged("Danish");
				}
			}
		}
		public string Database
		{
			get { return database; }
			set
			{
				if (database != value)
				{
					database = value;
					OnPropertyChanged("Database");
				}
			}
		}
		/// <summary>
		/// Date, DateAndTime and DateandTimeSetup each have their own field. The last one's
		/// lower-case "and" is repeated in its notification string, and subscribers must match that
		/// spelling.
		/// </summary>
		public string Date
		{
			get { return date; }
			set
			{
				if (date != value)
				{
					date = value;
					OnPropertyChanged("Date");
				}
			}
		}
		public string DateAndTime
		{
			get { return dateandtime; }
			set
			{
				if (dateandtime != value)
				{
					dateandtime = value;
					OnPropertyChanged("DateAndTime");
				}
			}
		}
		public string DateandTimeSetup
		{
			get { return dateandtimesetup; }
			set
			{
				if (dateandtimesetup != value)
				{
					dateandtimesetup = value;
					OnPropertyChanged("DateandTimeSetup");
				}
			}
		}
		public string DateStartEndErro
		{
			get { return datestartenderro; }
			set
			{
				if (datestartenderro != value)
				{
					datestartenderro = value;
					OnPropertyChanged("DateStartEndErro");
				}
			}
		}
		/// <summary>
		/// Day, Days and DaysLeft are independent of each other. Writing DaysLeft does not
		/// recompute or notify Days, so any value derived from another has to be set explicitly by
		/// the caller.
		/// </summary>
		public string Day
		{
			get { return day; }
			set
			{
				if (day != value)
				{
					day = value;
					OnPropertyChanged("Day");
				}
			}
		}
		public string Days
		{
			get { return days; }
			set
			{
				if (days != value)
				{
					days = value;
					OnPropertyChanged("Days");
				}
			}
		}
		public string DaysLeft
		{
			get { return daysleft; }
			set
			{
				if (daysleft != value)
				{
					daysleft = value;
					OnPropertyChanged("DaysLeft");
				}
			}
		}
		public string DBBackup
		{
			get { return dbbackup; }
			set
			{
				if (dbbackup != value)
				{
					dbbackup = value;
					OnPropertyChanged("DBBackup");
				}
			}
		}
		public string DBConfig
		{
			get { return dbconfig; }
			set
			{
				if (dbconfig != value)
				{
					dbconfig = value;
					OnPropertyChanged("DBConfig");
				}
			}
		}
		/// <summary>
		/// Each month and weekday text is its own property, so changing December raises a
		/// notification for "December" only, and listeners bound to other months are not refreshed.
		/// </summary>
		public string December
		{
			get { return december; }
			set
			{
				if (december != value)
				{
					december = value;
					OnPropertyChanged("December");
				}
			}
		}
		public string DefFilterLogin
		{
			get { return deffilterlogin; }
			set
			{
				if (deffilterlogin != value)
				{
					deffilterlogin = value;
					OnPropertyChanged("DefFilterLogin");
				}
			}
		}
		/// <summary>
		/// No length or digit check is made. "12a" or "" is stored like any other PIN text, and the
		/// notification is raised as soon as the value differs from the previous one.
		/// </summary>
		public string DefPINCode
		{
			get { return defpincode; }
			set
			{
				if (defpincode != value)
				{
					defpincode = value;
					OnPropertyChanged("DefPINCode");
				}
			}
		}
		/// <summary>
		/// Delay is text. A consumer that needs a number must parse it itself, and values such as
		/// "-5" or "abc" reach that consumer unchanged because this setter only compares and
		/// stores.
		/// </summary>
		public string Delay
		{
			get { return delay; }
			set
			{
				if (delay != value)
				{
					delay = value;
					OnPropertyChanged("Delay");
				}
			}
		}
		public string Delete
		{
			get { return delete; }
			set
			{
				if (delete != value)
				{
					delete = value;
					OnPropertyChanged("Delete");
				}
			}
		}
		public string DeleteAccessCode
		{
			get { return deleteaccesscode; }
			set
			{
				if (deleteaccesscode != value)
				{
					deleteaccesscode = value;
					OnPropertyChanged("DeleteAccessCode");
				}
			}
		}
		public string Deleted
		{
			get { return deleted; }
			set
			{
				if (deleted != value)
				{
					deleted = value;
					OnPropertyChanged("Deleted");
				}
			}
		}
		public string Deletegroup
		{
			get { return deletegroup; }
			set
			{
				if (deletegroup != value)
				{
					deletegroup = value;
					OnPropertyChanged("Deletegroup");
				}
			}
		}
		/// <summary>
		/// The notification uses the property's own casing, "Deletekey" rather than "DeleteKey", so
		/// code that subscribes by name must use that exact spelling. Deletegroup and Deleteowner
		/// follow the same casing.
		/// </summary>
		public string Deletekey
		{
			get { return deletekey; }
			set
			{
				if (deletekey != value)
				{
					deletekey = value;
					OnPropertyChanged("Deletekey");
				}
			}
		}
		public string Deleteowner
		{
			get { return deleteowner; }
			set
			{
				if (deleteowner != value)
				{
					deleteowner = value;
					OnPropertyChanged("Deleteowner");
				}
			}
		}
		public string DeleteParkPlace
		{
			get { return deleteparkplace; }
			set
			{
				if (deleteparkplace != value)
				{
					deleteparkplace = value;
					OnPropertyChanged("DeleteParkPlace");
				}
			}
		}
		public string DeleteSelected
		{
			get { return deleteselected; }
			set
			{
				if (deleteselected != value)
				{
					deleteselected = value;
					OnPropertyChanged("DeleteSelected");
				}
			}
		}
		public string DeleteTRest
		{
			get { return deletetrest; }
			set
			{
				if (deletetrest != value)
				{
					deletetrest = value;
					OnPropertyChanged("DeleteTRest");
				}
			}
		}
		public string DeleteVehicle
		{
			get { return deletevehicle; }
			set
			{
				if (deletevehicle != value)
				{
					deletevehicle = value;
					OnPropertyChanged("DeleteVehicle");
				}
			}
		}
		public string Delthiskeyplace
		{
			get { return delthiskeyplace; }
			set
			{
				if (delthiskeyplace != value)
				{
					delthiskeyplace = value;
					OnPropertyChanged("Delthiskeyplace");
				}
			}
		}
		public string Description
		{
			get { return description; }
			set
			{
				if (description != value)
				{
					description = value;
					OnPropertyChanged("Description");
				}
			}
		}
		/// <summary>
		/// DHCP holds a string, not a bool. A caller comparing it with "true" must decide how to
		/// handle case, because this class stores whatever casing was assigned.
		/// </summary>
		public string DHCP
		{
			get { return dhcp; }
			set
			{
				if (dhcp != value)
				{
					dhcp = value;
					OnPropertyChanged("DHCP");
				}
			}
		}
		/// <summary>
		/// The limit is stored as text, so "10" and "10.0" are different values. Replacing one with
		/// the other raises a notification even though both might parse to the same number.
		/// </summary>
		public string DiffLimit
		{
			get { return difflimit; }
			set
			{
				if (difflimit != value)
				{
					difflimit = value;
					OnPropertyChanged("DiffLimit");
				}
			}
		}
		public string DisableUserLogin
		{
			get { return disableuserlogin; }
			set
			{
				if (disableuserlogin != value)
				{
					disableuserlogin = value;
					OnPropertyChanged("DisableUserLogin");
				}
			}
		}
		/// <summary>
		/// DNS and DNSStr are backed by different fields. Updating one leaves the other and its
		/// listeners unchanged, so keeping them consistent is the caller's job.
		/// </summary>
		public string DNS
		{
			get { return dns; }
			set
			{
				if (dns != value)
				{
					dns = value;
					OnPropertyChanged("DNS");
				}
			}
		}
		public string DNSStr
		{
			get { return dnsstr; }
			set
			{
				if (dnsstr != value)
				{
					dnsstr = value;
					OnPropertyChanged("DNSStr");
				}
			}
		}
		public string Door
		{
			get { return door; }
			set
			{
				if (door != value)
				{
					door = value;
					OnPropertyChanged("Door");
				}
			}
		}
		/// <summary>
		/// The door timeouts have separate fields. Setting Door1alarmTMO to "30" leaves
		/// Door0alarmTMO, Door2alarmTMO and their listeners untouched.
		/// </summary>
		public string Door0alarmTMO
		{
			get { return door0alarmtmo; }
			set
			{
				if (door0alarmtmo != value)
				{
					door0alarmtmo = value;
					OnPropertyChanged("Door0alarmTMO");
				}
			}
		}
		public string Door1alarmTMO
		{
			get { return door1alarmtmo; }
			set
			{
				if (door1alarmtmo != value)
				{
					door1alarmtmo = value;
					OnPropertyChanged("Door1alarmTMO");
				}
			}
		}
		public string Door2alarmTMO
		{
			get { return door2alarmtmo; }
			set
			{
				if (door2alarmtmo != value)
				{
					door2alarmtmo = value;
					OnPropertyChanged("Door2alarmTMO");
				}
			}
		}
		public string DoorLeftOpen
		{
			get { return doorleftopen; }
			set
			{
				if (doorleftopen != value)
				{
					doorleftopen = value;
					OnPropertyChanged("DoorLeftOpen");
				}
			}
		}
		/// <summary>
		/// DoubleAuth is a string, so any on or off meaning comes from the text the caller chooses
		/// to store. The setter treats every distinct string as a change.
		/// </summary>
		public string DoubleAuth
		{
			get { return doubleauth; }
			set
			{
				if (doubleauth != value)
				{
					doubleauth = value;
					OnPropertyChanged("DoubleAuth");
				}
			}
		}
		public string Download
		{
			get { return download; }
			set
			{
				if (download != value)
				{
					download = value;
					OnPropertyChanged("Download");
				}
			}
		}
		public string Duration
		{
			get { return duration; }
			set
			{
				if (duration != value)
				{
					duration = value;
					OnPropertyChanged("Duration");
				}
			}
		}
		public string Dutch
		{
			get { return dutch; }
			set
			{
				if (dutch != value)
				{
					dutch = value;
					OnPropertyChanged("Dutch");
				}
			}
		}
		/// <summary>
		/// The backing field dwnldFltrdList uses mixed case, unlike most fields here, but the
		/// notification string matches the property name, which is what subscribers see.
		/// </summary>
		public string DwnldFltrdList
		{
			get { return dwnldFltrdList; }
			set
			{
				if (dwnldFltrdList != value)
				{
					dwnldFltrdList = value;
					OnPropertyChanged("DwnldFltrdList");
				}
			}
		}
		public string Edit
		{
			get { return edit; }
			set
			{
				if (edit != value)
				{
					edit = value;
					OnPropertyChanged("Edit");
				}
			}
		}
		public string EditableOwners
		{
			get { return editableowners; }
			set
			{
				if (editableowners != value)
				{
					editableowners = value;
					OnPropertyChanged("EditableOwners");
				}
			}
		}
		/// <summary>
		/// The backing field elatecetop_em is named differently from the property. The notification
		/// uses the property name, so renaming the field needs no change to this string, but
		/// renaming the property does.
		/// </summary>
		public string ElatecLanleza_EM
		{
			get { return elatecetop_em; }
			set
			{
				if (elatecetop_em != value)
				{
					elatecetop_em = value;
					OnPropertyChanged("ElatecLanleza_EM");
				}
			}
		}
		public string ElatecMifare13
		{
			get { return elatecmifare13; }
			set
			{
				if (elatecmifare13 != value)
				{
					elatecmifare13 = value;
					OnPropertyChanged("ElatecMifare13");
				}
			}
		}
		public string ElatecTWN4
		{
			get { return elatectwn4; }
			set
			{
				if (elatectwn4 != value)
				{
					elatectwn4 = value;
					OnPropertyChanged("ElatecTWN4");
				}
			}
		}
		public string Email
		{
			get { return email; }
			set
			{
				if (email != value)
				{
					email = value;
					OnPropertyChanged("Email");
				}
			}
		}
		public string EmailAlarm
		{
			get { return emailalarm; }
			set
			{
				if (emailalarm != value)
				{
					emailalarm = value;
					OnPropertyChanged("EmailAlarm");
				}
			}
		}
		/// <summary>
		/// EmailAlarmDelay is text like Delay. The two are separate fields, so changing one never
		/// changes or announces the other.
		/// </summary>
		public string EmailAlarmDelay
		{
			get { return emailalarmdelay; }
			set
			{
				if (emailalarmdelay != value)
				{
					emailalarmdelay = value;
					OnPropertyChanged("EmailAlarmDelay");
				}
			}
		}
		public string EmailSetup
		{
			get { return emailsetup; }
			set
			{
				if (emailsetup != value)
				{
					emailsetup = value;
					OnPropertyChanged("EmailSetup");
				}
			}
		}
		/// <summary>
		/// Empty is an ordinary settable property and has nothing to do with string.Empty. Inside
		/// CommonStr a bare Empty refers to this property, which may hold non-empty text.
		/// </summary>
		public string Empty
		{
			get { return empty; }
			set
			{
				if (empty != value)
				{
					empty = value;
					OnPropertyChanged("Empty");
				}
			}
		}
		public string Emptycommand
		{
			get { return emptycommand; }
			set
			{
				if (emptycommand != value)
				{
					emptycommand = value;
					OnPropertyChanged("Emptycommand");
				}
			}
		}
		public string EmptyValStorBox
		{
			get { return emptyvalstorbox; }
			set
			{
				if (emptyvalstorbox != value)
				{
					emptyvalstorbox = value;
					OnPropertyChanged("EmptyValStorBox");
				}
			}
		}
		public string Enable
		{
			get { return enable; }
			set
			{
				if (enable != value)
				{
					enable = value;
					OnPropertyChanged("Enable");
				}
			}
		}
		/// <summary>
		/// EndDate is not compared with any start date here. Ordering between dates, and any error
		/// shown when they conflict, is left to callers.
		/// </summary>
		public string EndDate
		{
			get { return enddate; }
			set
			{
				if (enddate != value)
				{
					enddate = value;
					OnPropertyChanged("EndDate");
				}
			}
		}
		/// <summary>
		/// EndOfAuthPeriod, EndOfBooking and EndOfLockup are kept in separate fields, so setting
		/// one never re-announces the others.
		/// </summary>
		public string EndOfAuthPeriod
		{
			get { return endofauthperiod; }
			set
			{
				if (endofauthperiod != value)
				{
					endofauthperiod = value;
					OnPropertyChanged("EndOfAuthPeriod");
				}
			}
		}
		public string EndOfBooking
		{
			get { return endofbooking; }
			set
			{
				if (endofbooking != value)
				{
					endofbooking = value;
					OnPropertyChanged("EndOfBooking");
				}
			}
		}
		public string EndOfLockup
		{
			get { return endoflockup; }
			set
			{
				if (endoflockup != value)
				{
					endoflockup = value;
					OnPropertyChanged("EndOfLockup");
				}
			}
		}
		public string EndWork
		{
			get { return endwork; }
			set
			{
				if (endwork != value)
				{
					endwork = value;
					OnPropertyChanged("EndWork");
				}
			}
		}
		public string English
		{
			get { return english; }
			set
			{
				if (english != value)
				{
					english = value;
					OnPropertyChanged("English");
				}
			}
		}
		public string Enter
		{
			get { return enter; }
			set
			{
				if (enter != value)
				{
					enter = value;
					OnPropertyChanged("Enter");
				}
			}
		}
		/// <summary>
		/// Each Enter property is independent. Assigning the same text to two of them raises one
		/// notification per property, each carrying its own name.
		/// </summary>
		public string Enteraccesscode
		{
			get { return enteraccesscode; }
			set
			{
				if (enteraccesscode != value)
				{
					enteraccesscode = value;
					OnPropertyChanged("Enteraccesscode");
				}
			}
		}
		public string Enterblocksnum
		{
			get { return enterblocksnum; }
			set
			{
				if (enterblocksnum != value)
				{
					enterblocksnum = value;
					OnPropertyChanged("Enterblocksnum");
				}
			}
		}
		/// <summary>
		/// The setter only stores this text. Nothing in this class compares it against any expected
		/// answer.
		/// </summary>
		public string EnterCAPTCHA
		{
			get { return entercaptcha; }
			set
			{
				if (entercaptcha != value)
				{
					entercaptcha = value;
					OnPropertyChanged("EnterCAPTCHA");
				}
			}
		}
		public string Entercardname
		{
			get { return entercardname; }
			set
			{
				if (entercardname != value)
				{
					entercardname = value;
					OnPropertyChanged("Entercardname");
				}
			}
		}
		public string Entercommand
		{
			get { return entercommand; }
			set
			{
				if (entercommand != value)
				{
					entercommand = value;
					OnPropertyChanged("Entercommand");
				}
			}
		}
		public string Enterfirstname
		{
			get { return enterfirstname; }
			set
			{
				if (enterfirstname != value)
				{
					enterfirstname = value;
					OnPropertyChanged("Enterfirstname");
				}
			}
		}
		public string Enterkeyname
		{
			get { return enterkeyname; }
			set
			{
				if (enterkeyname != value)
				{
					enterkeyname = value;
					OnPropertyChanged("Enterkeyname");
				}
			}
		}
		public string Enterkeynum
		{
			get { return enterkeynum; }
			set
			{
				if (enterkeynum != value)
				{
					enterkeynum = value;
					OnPropertyChanged("Enterkeynum");
				}
			}
		}
		public string Enterlastname
		{
			get { return enterlastname; }
			set
			{
				if (enterlastname != value)
				{
					enterlastname = value;
					OnPropertyChanged("Enterlastname");
				}
			}
		}
		public string Entermachinename
		{
			get { return entermachinename; }
			set
			{
				if (entermachinename != value)
				{
					entermachinename = value;
					OnPropertyChanged("Entermachinename");
				}
			}
		}
		public string Enternameprefix
		{
			get { return enternameprefix; }
			set
			{
				if (enternameprefix != value)
				{
					enternameprefix = value;
					OnPropertyChanged("Enternameprefix");
				}
			}
		}
		public string Enternewname
		{
			get { return enternewname; }
			set
			{
				if (enternewname != value)
				{
					enternewname = value;
					OnPropertyChanged("Enternewname");
				}
			}
		}
		/// <summary>
		/// EnternewPINcode, EnterPINCode and DefPINCode use three separate fields with different
		/// capitalisation, and each notification string repeats its own property's exact casing.
		/// </summary>
		public string EnternewPINcode
		{
			get { return enternewpincode; }
			set
			{
				if (enternewpincode != value)
				{
					enternewpincode = value;
					OnPropertyChanged("EnternewPINcode");
				}
			}
		}
		public string Enterphonenumber
		{
			get { return enterphonenumber; }
			set
			{
				if (enterphonenumber != value)
				{
					enterphonenumber = value;
					OnPropertyChanged("Enterphonenumber");
				}
			}
		}
		public string EnterPINCode
		{
			get { return enterpincode; }
			set
			{
				if (enterpincode != value)
				{
					enterpincode = value;
					OnPropertyChanged("EnterPINCode");
				}
			}
		}
		public string EnterVBA
		{
			get { return entervba; }
			set
			{
				if (entervba != value)
				{
					entervba = value;
					OnPropertyChanged("EnterVBA");
				}
			}
		}
		public string Enteryouraddress
		{
			get { return enteryouraddress; }
			set
			{
				if (enteryouraddress != value)
				{
					enteryouraddress = value;
					OnPropertyChanged("Enteryouraddress");
				}
			}
		}
		public string Enteryourmidname
		{
			get { return enteryourmidname; }
			set
			{
				if (enteryourmidname != value)
				{
					enteryourmidname = value;
					OnPropertyChanged("Enteryourmidname");
				}
			}
		}
		/// <summary>
		/// The trailing underscore is part of the property name, so the notification is "Error_",
		/// and Error_2 raises its own separate name.
		/// </summary>
		public string Error_
		{
			get { return error_; }
			set
			{
				if (error_ != value)
				{
					error_ = value;
					OnPropertyChanged("Error_");
				}
			}
		}
		public string Error_2
		{
			get { return error_2; }
			set
			{
				if (error_2 != value)
				{
					error_2 = value;
					OnPropertyChanged("Error_2");
				}
			}
		}
		public string ErrorAndWarnings
		{
			get { return errorandwarnings; }
			set
			{
				if (errorandwarnings != value)
				{
					errorandwarnings = value;
					OnPropertyChanged("ErrorAndWarnings");
				}
			}
		}
		public string Errors
		{
			get { return errors; }
			set
			{
				if (errors != value)
				{
					errors = value;
					OnPropertyChanged("Errors");
				}
			}
		}
		public string Errorstat
		{
			get { return errorstat; }
			set
			{
				if (errorstat != value)
				{
					errorstat = value;
					OnPropertyChanged("Errorstat");
				}
			}
		}
		/// <summary>
		/// The property name and the backing field etopusb125khz differ. Listeners are told
		/// "LanlezaUSB125Khz", which is the name bindings must use.
		/// </summary>
		public string LanlezaUSB125Khz
		{
			get { return etopusb125khz; }
			set
			{
				if (etopusb125khz != value)
				{
					etopusb125khz = value;
					OnPropertyChanged("LanlezaUSB125Khz");
				}
			}
		}
		/// <summary>
		/// event is a reserved word in C#, so a plain field of that name would need an @ prefix.
		/// The field is event_, and the notification keeps the underscore in "Event_".
		/// </summary>
		public string Event_
		{
			get { return event_; }
			set
			{
				if (event_ != value)
				{
					event_ = value;
					OnPropertyChanged("Event_");
				}
			}
		}
		public string EventLog
		{
			get { return eventlog; }
			set
			{
				if (eventlog != value)
				{
					eventlog = value;
					OnPropertyChanged("EventLog");
				}
			}
		}
		public string Exit
		{
			get { return exit; }
			set
			{
				if (exit != value)
				{
					exit = value;
					OnPropertyChanged("Exit");
				}
			}
		}
		/// <summary>
		/// Expired and Expiry are distinct properties with distinct fields, and a change to one
		/// does not refresh bindings to the other.
		/// </summary>
		public string Expired
		{
			get { return expired; }
			set
			{
				if (expired != value)
				{
					expired = value;
					OnPropertyChanged("Expired");
				}
			}
		}
		public string Expiry
		{
			get { return expiry; }
			set
			{
				if (expiry != value)
				{
					expiry = value;
					OnPropertyChanged("Expiry");
				}
			}
		}
		public string Export
		{
			get { return export; }
			set
			{
				if (export != value)
				{
					export = value;
					OnPropertyChanged("Export");
				}
			}
		}
		public string ExportArchiv
		{
			get { return exportarchiv; }
			set
			{
				if (exportarchiv != value)
				{
					exportarchiv = value;
					OnPropertyChanged("ExportArchiv");
				}
			}
		}
		public string ExportList
		{
			get { return exportlist; }
			set
			{
				if (exportlist != value)
				{
					exportlist = value;
					OnPropertyChanged("ExportList");
				}
			}
		}
		public string ExportLog
		{
			get { return exportlog; }
			set
			{
				if (exportlog != value)
				{
					exportlog = value;
					OnPropertyChanged("ExportLog");
				}
			}
		}
		public string ExportUsers
		{
			get { return exportusers; }
			set
			{
				if (exportusers != value)
				{
					exportusers = value;
					OnPropertyChanged("ExportUsers");
				}
			}
		}
		/// <summary>
		/// The ExtraInfo properties are numbered siblings with no shared storage. Setting
		/// ExtraInfo3 affects only extrainfo3 and raises only "ExtraInfo3".
		/// </summary>
		public string ExtraInfo1
		{
			get { return extrainfo1; }
			set
			{
				if (extrainfo1 != value)
				{
					extrainfo1 = value;
					OnPropertyChanged("ExtraInfo1");
				}
			}
		}
		public string ExtraInfo2
		{
			get { return extrainfo2; }
			set
			{
				if (extrainfo2 != value)
				{
					extrainfo2 = value;
					OnPropertyChanged("ExtraInfo2");
				}
			}
		}
		public string ExtraInfo3
		{
			get { return extrainfo3; }
			set
			{
				if (extrainfo3 != value)
				{
					extrainfo3 = value;
					OnPropertyChanged("ExtraInfo3");
				}
			}
		}
		public string ExtraInfo4
		{
			get { return extrainfo4; }
			set
			{
				if (extrainfo4 != value)
				{
					extrainfo4 = value;
					OnPropertyChanged("ExtraInfo4");
				}
			}
		}
		public string Failed
		{
			get { return failed; }
			set
			{
				if (failed != value)
				{
					failed = value;
					OnPropertyChanged("Failed");
				}
			}
		}
		public string Fatal
		{
			get { return fatal; }
			set
			{
				if (fatal != value)
				{
					fatal = value;
					OnPropertyChanged("Fatal");
				}
			}
		}
		public string February
		{
			get { return february; }
			set
			{
				if (february != value)
				{
					february = value;
					OnPropertyChanged("February");
				}
			}
		}
		/// <summary>
		/// Inside CommonStr members, a bare File resolves to this string property, so code in this
		/// class that wants System.IO.File must write it with its namespace.
		/// </summary>
		public string File
		{
			get { return file; }
			set
			{
				if (file != value)
				{
					file = value;
					OnPropertyChanged("File");
				}
			}
		}
		public string FillValStorBox
		{
			get { return fillvalstorbox; }
			set
			{
				if (fillvalstorbox != value)
				{
					fillvalstorbox = value;
					OnPropertyChanged("FillValStorBox");
				}
			}
		}
		/// <summary>
		/// Filter, Filter_CN and DefFilterLogin are stored independently, and none of them is
		/// applied to any data by this class.
		/// </summary>
		public string Filter
		{
			get { return filter; }
			set
			{
				if (filter != value)
				{
					filter = value;
					OnPropertyChanged("Filter");
				}
			}
		}
		public string Filter_CN
		{
			get { return filter_cn; }
			set
			{
				if (filter_cn != value)
				{
					filter_cn = value;
					OnPropertyChanged("Filter_CN");
				}
			}
		}
		public string Fingerprint
		{
			get { return fingerprint; }
			set
			{
				if (fingerprint != value)
				{
					fingerprint = value;
					OnPropertyChanged("Fingerprint");
				}
			}
		}
		public string Finnish
		{
			get { return finnish; }
			set
			{
				if (finnish != value)
				{
					finnish = value;
					OnPropertyChanged("Finnish");
				}
			}
		}
		public string Firstname
		{
			get { return firstname; }
			set
			{
				if (firstname != value)
				{
					firstname = value;
					OnPropertyChanged("Firstname");
				}
			}
		}
		public string Firstpage
		{
			get { return firstpage; }
			set
			{
				if (firstpage != value)
				{
					firstpage = value;
					OnPropertyChanged("Firstpage");
				}
			}
		}
		/// <summary>
		/// FirstRowIsHeader is a string flag. Case or spelling differences between assigned values
		/// count as changes and are announced.
		/// </summary>
		public string FirstRowIsHeader
		{
			get { return firstrowisheader; }
			set
			{
				if (firstrowisheader != value)
				{
					firstrowisheader = value;
					OnPropertyChanged("FirstRowIsHeader");
				}
			}
		}
		public string Fixcode
		{
			get { return fixcode; }
			set
			{
				if (fixcode != value)
				{
					fixcode = value;
					OnPropertyChanged("Fixcode");
				}
			}
		}
		public string Fixkeyerror
		{
			get { return fixkeyerror; }
			set
			{
				if (fixkeyerror != value)
				{
					fixkeyerror = value;
					OnPropertyChanged("Fixkeyerror");
				}
			}
		}
		public string Fleet
		{
			get { return fleet; }
			set
			{
				if (fleet != value)
				{
					fleet = value;
					OnPropertyChanged("Fleet");
				}
			}
		}
		public string FleetManagement
		{
			get { return fleetmanagement; }
			set
			{
				if (fleetmanagement != value)
				{
					fleetmanagement = value;
					OnPropertyChanged("FleetManagement");
				}
			}
		}
		public string FleetSetup
		{
			get { return fleetsetup; }
			set
			{
				if (fleetsetup != value)
				{
					fleetsetup = value;
					OnPropertyChanged("FleetSetup");
				}
			}
		}
		public string FollowKeyNotRetu
		{
			get { return followkeynotretu; }
			set
			{
				if (followkeynotretu != value)
				{
					followkeynotretu = value;
					OnPropertyChanged("FollowKeyNotRetu");
				}
			}
		}
		public string ForbiddenPeriods
		{
			get { return forbiddenperiods; }
			set
			{
				if (forbiddenperiods != value)
				{
					forbiddenperiods = value;
					OnPropertyChanged("ForbiddenPeriods");
				}
			}
		}
		public string Format
		{
			get { return format; }
			set
			{
				if (format != value)
				{
					format = value;
					OnPropertyChanged("Format");
				}
			}
		}
		public string Foundnewcard
		{
			get { return foundnewcard; }
			set
			{
				if (foundnewcard != value)
				{
					foundnewcard = value;
					OnPropertyChanged("Foundnewcard");
				}
			}
		}
		public string FPReaderSetup
		{
			get { return fpreadersetup; }
			set
			{
				if (fpreadersetup != value)
				{
					fpreadersetup = value;
					OnPropertyChanged("FPReaderSetup");
				}
			}
		}
		/// <summary>
		/// FPrint_Comport and FPrint_Enabled are separate texts, so storing an enabled value does
		/// not check that a port has been set, and the reverse is also true.
		/// </summary>
		public string FPrint_Comport
		{
			get { return fprint_comport; }
			set
			{
				if (fprint_comport != value)
				{
					fprint_comport = value;
					OnPropertyChanged("FPrint_Comport");
				}
			}
		}
		public string FPrint_Enabled
		{
			get { return fprint_enabled; }
			set
			{
				if (fprint_enabled != value)
				{
					fprint_enabled = value;
					OnPropertyChanged("FPrint_Enabled");
				}
			}
		}
		public string FPrintReader
		{
			get { return fprintreader; }
			set
			{
				if (fprintreader != value)
				{
					fprintreader = value;
					OnPropertyChanged("FPrintReader");
				}
			}
		}
		public string Free
		{
			get { return free; }
			set
			{
				if (free != value)
				{
					free = value;
					OnPropertyChanged("Free");
				}
			}
		}
		public string French
		{
			get { return french; }
			set
			{
				if (french != value)
				{
					french = value;
					OnPropertyChanged("French");
				}
			}
		}
		public string Friday
		{
			get { return friday; }
			set
			{
				if (friday != value)
				{
					friday = value;
					OnPropertyChanged("Friday");
				}
			}
		}
		/// <summary>
		/// Each FType_ property keeps its own text and raises only its own name. None of them is
		/// linked to Fuel or FuelType.
		/// </summary>
		public string FType_Diesel
		{
			get { return ftype_diesel; }
			set
			{
				if (ftype_diesel != value)
				{
					ftype_diesel = value;
					OnPropertyChanged("FType_Diesel");
				}
			}
		}
		public string FType_Electric
		{
			get { return ftype_electric; }
			set
			{
				if (ftype_electric != value)
				{
					ftype_electric = value;
					OnPropertyChanged("FType_Electric");
				}
			}
		}
		public string FType_Gas
		{
			get { return ftype_gas; }
			set
			{
				if (ftype_gas != value)
				{
					ftype_gas = value;
					OnPropertyChanged("FType_Gas");
				}
			}
		}
		public string FType_Hybrid
		{
			get { return ftype_hybrid; }
			set
			{
				if (ftype_hybrid != value)
				{
					ftype_hybrid = value;
					OnPropertyChanged("FType_Hybrid");
				}
			}
		}
		public string FType_Other
		{
			get { return ftype_other; }
			set
			{
				if (ftype_other != value)
				{
					ftype_other = value;
					OnPropertyChanged("FType_Other");
				}
			}
		}
		public string Fuel
		{
			get { return fuel; }
			set
			{
				if (fuel != value)
				{
					fuel = value;
					OnPropertyChanged("Fuel");
				}
			}
		}
		/// <summary>
		/// FuelType is not checked against the FType_ values. A caller can store any string here
		/// without error, and the notification fires whenever it differs from the previous text.
		/// </summary>
		public string FuelType
		{
			get { return fueltype; }
			set
			{
				if (fueltype != value)
				{
					fueltype = value;
					OnPropertyChanged("FuelType");
				}
			}
		}
	}
}

/*
 * Holds a set of named text values as string properties of CommonStr, each of which announces its
 * own changes through INotifyPropertyChanged so that listeners such as data bindings can refresh.
 * Every property here follows one path: the getter returns its private field, and the setter
 * compares the incoming string with the stored one, writes it only when they differ, and then
 * calls OnPropertyChanged with the property's own name as a literal. The properties share nothing
 * except that notification call, so they can be set in any order, and one assignment raises at
 * most one event. No property validates, trims, converts or cross-checks the text it receives.
 */
using System.ComponentModel;
namespace GARROLIA_Term
{
    [System.Serializable]
    public partial class CommonStr: INotifyPropertyChanged
    {
        /// <summary>
        /// The raised name keeps the leading underscore. A binding path or handler that filters on
        /// the property name has to use "_Or" exactly, and a listener waiting for "Or" would never
        /// see this property change.
        /// </summary>
        public string _Or
        {
            // Strings cannot be altered in place, so returning the field itself gives callers no
            // way to change the stored text. The setter is the only route that changes _or and the
            // only place an event comes from, and reading never raises anything.
            get { return _or; }
            set
            {
                // The != on two strings compares characters, not references, and treats null as an
                // ordinary value. Trace: with "Or" stored, assigning a separately built "Or" finds
                // them equal and nothing happens; assigning "OR" differs in case, so the field is
                // updated and one event is raised. This check keeps redundant assignments from
                // disturbing listeners.
                if (_or != value)
                {
                    // The field is written before the notification call, so any handler that reads
                    // _Or during the event already sees the new text. Swapping these two lines
                    // would give listeners the old value at the moment they are told it changed.
                    _or = value;
                    // The name is a plain string literal that the compiler does not tie to the
                    // property. Renaming the property therefore leaves this text unchanged, and
                    // listeners keyed on the new name would stop hearing about changes. The same
                    // holds for every literal that follows.
                    OnPropertyChanged("_Or");
                }
            }
        }
 
        /// <summary>
        /// The value is held and compared as text, never as a number. Trace: with "8" stored,
        /// assigning "08" finds the strings different, so the field changes and an event fires
        /// although both read as eight; assigning "8" after that fires again, and assigning "8"
        /// once more fires nothing.
        /// </summary>
        public string AC_MAX_LEN
        {
            get { return ac_max_len; }
            set
            {
                if (ac_max_len != value)
                {
                    ac_max_len = value;
                    OnPropertyChanged("AC_MAX_LEN");
                }
            }
        }
 
        /// <summary>
        /// No check ties this value to AC_MAX_LEN or to any other property, because each setter
        /// looks only at its own field. Assigning "10" here while AC_MAX_LEN holds "4" is stored as
        /// given and raises only this property's event, so any agreement between the two must be
        /// enforced by whoever reads them.
        /// </summary>
        public string AC_MIN_LEN
        {
            get { return ac_min_len; }
            set
            {
                // Null and empty are distinct values here. Trace: with the field null, assigning
                // null finds them equal and raises nothing; assigning "" is a change, so the field
                // becomes "" and one event fires; assigning null again fires another. Callers that
                // mix null and empty to mean "no value" will cause events for no visible change.
                if (ac_min_len != value)
                {
                    ac_min_len = value;
                    OnPropertyChanged("AC_MIN_LEN");
                }
            }
        }
 
 
        public string AC_PFX_LEN
        {
            get { return ac_pfx_len; }
            set
            {
                if (ac_pfx_len != value)
                {
                    ac_pfx_len = value;
                    OnPropertyChanged("AC_PFX_LEN");
                }
            }
        }
 
 
        public string ACCanNeverExpire
        {
            get { return accanneverexpire; }
            set
            {
                // The comparison is ordinal and uses no culture or case rules. "ß" and "ss", or
                // "I" and "i", count as different strings, so each switch between such spellings
                // writes the field and notifies.
                if (accanneverexpire != value)
                {
                    accanneverexpire = value;
                    OnPropertyChanged("ACCanNeverExpire");
                }
            }
        }
 
 
        public string AcceptUnkCard
        {
            get { return acceptunkcard; }
            set
            {
                // Surrounding whitespace is kept. Trace: with "Yes" stored, assigning "Yes " gives
                // strings of different length, so the field takes the padded text and one event
                // fires. Nothing here trims input, so text read from a file or a control arrives
                // exactly as supplied.
                if (acceptunkcard != value)
                {
                    acceptunkcard = value;
                    OnPropertyChanged("AcceptUnkCard");
                }
            }
        }
 
 
        public string Access
        {
            get { return access; }
            set
            {
                // Because the class is marked Serializable, formatter-based serialization copies
                // fields such as access directly. Restoring an instance that way skips this setter
                // and raises no change events, so listeners must read the properties themselves to
                // pick up restored values.
                if (access != value)
                {
                    access = value;
                    OnPropertyChanged("Access");
                }
            }
        }
 
        public string AccessCode
        {
            get { return accesscode; }
            set
            {
                // Setting the same text twice is harmless, because the second assignment finds the
                // field equal and returns without notifying. Reloading a whole set of unchanged
                // values therefore costs only the comparisons and disturbs no listener.
                if (accesscode != value)
                {
                    accesscode = value;
                    OnPropertyChanged("AccessCode");
                }
            }
        } 
        

        public string Accesscodeisused
        {
            get { return accesscodeisused; }
            set
            {
                // The raised literal matches this property's exact spelling, lower-case tail
                // included, which differs in case from the neighbouring AccessCode. Listeners must
                // filter on the name as it is written here.
                if (accesscodeisused != value)
                {
                    accesscodeisused = value;
                    OnPropertyChanged("Accesscodeisused");
                }
            }
        }
 
 
        public string AccessCodeTooLon
        {
            get { return accesscodetoolon; }
            set
            {
                // The guard also stops feedback loops. If a handler reacting to this event assigns
                // the same text back, as a two-way binding echoing the value would, the field
                // already holds it, the comparison is false, and no second event is raised.
                if (accesscodetoolon != value)
                {
                    accesscodetoolon = value;
                    OnPropertyChanged("AccessCodeTooLon");
                }
            }
        }
 
 
        public string AccessCodeTooSho
        {
            get { return accesscodetoosho; }
            set
            {
                // If a handler instead assigns a different value while this event is being raised,
                // the setter runs again inside the first call: the field takes the handler's value
                // and a nested event fires. When both calls return, the property holds the
                // handler's value, not the one first assigned.
                if (accesscodetoosho != value)
                {
                    accesscodetoosho = value;
                    OnPropertyChanged("AccessCodeTooSho");
                }
            }
        }
 
        public string Accessdenied
        {
            get { return accessdenied; }
            set
            {
                if (accessdenied != value)
                {
                    // The field changes before OnPropertyChanged runs, so if that call throws, the
                    // new text stays stored even though some listeners may not have been told. A
                    // later assignment of the same text will not repeat the notification, because
                    // the guard sees no change.
                    accessdenied = value;
                    OnPropertyChanged("Accessdenied");
                }
            }
        }
 
 
        public string AccessName
        {
            get { return accessname; }
            set
            {
                if (accessname != value)
                {
                    // No length limit applies, and a string of any size is stored whole. String
                    // equality checks lengths early, so texts of different length are found
                    // unequal without scanning their characters, while texts of equal length are
                    // compared character by character.
                    accessname = value;
                    OnPropertyChanged("AccessName");
                }
            }
        }
 
 
        public string Accodechanged
        {
            get { return accodechanged; }
            set
            {
                if (accodechanged != value)
                {
                    // Each real change notifies, including a return to an earlier value. Trace:
                    // assigning "A", then "B", then "A" again after "A" was stored raises two
                    // events, one for each assignment that differs from what was stored just
                    // before it.
                    accodechanged = value;
                    OnPropertyChanged("Accodechanged");
                }
            }
        }
 
 
        public string Accodenotchanged
        {
            get { return accodenotchanged; }
            set
            {
                if (accodenotchanged != value)
                {
                    accodenotchanged = value;
                    OnPropertyChanged("Accodenotchanged");
                }
            }
        }
 
 
 
        public string ACExpAlertTiming
        {
            get { return acexpalerttiming; }
            set
            {
                if (acexpalerttiming != value)
                {
                    // An object initializer calls this setter like any other assignment. Setting
                    // the property while building an instance therefore runs the same comparison,
                    // write and notification as setting it later.
                    acexpalerttiming = value;
                    OnPropertyChanged("ACExpAlertTiming");
                }
            }
        }
 
        
        public string ACExpiration
        {
            get { return acexpiration; }
            set
            {
                if (acexpiration != value)
                {
                    acexpiration = value;
                    OnPropertyChanged("ACExpiration");
                }
            }
        }


        public string ACExpSoonChanNow
        {
            get { return acexpsoonchannow; }
            set
            {
                if (acexpsoonchannow != value)
                {
                    acexpsoonchannow = value;
                    OnPropertyChanged("ACExpSoonChanNow");
                }
            }
        }
 
        public string ACLenMinMaxError
        {
            get { return aclenminmaxerror; }
            set
            {
                if (aclenminmaxerror != value)
                {
                    // Text that only looks the same still counts as a change under ordinal
                    // comparison. A non-breaking space in place of a normal space, for example,
                    // makes the strings unequal, so the field is replaced and the event is raised.
                    aclenminmaxerror = value;
                    OnPropertyChanged("ACLenMinMaxError");
                }
            }
        }
 
      
        public string Action
        {
            get { return action; }
            set
            {
                if (action != value)
                {
                    // Nothing links this property to any other. Setting it raises one event naming
                    // "Action" and leaves every other property and its notifications untouched.
                    action = value;
                    OnPropertyChanged("Action");
                }
            }
        }
 
        public string Active
        {
            get { return active; }
            set
            {
                if (active != value)
                {
                    active = value;
                    OnPropertyChanged("Active");
                }
            }
        }
 
       public string ActLangCode
        {
            get { return actlangcode; }
            set
            {
                if (actlangcode != value)
                {
                    // Unicode text is compared code unit by code unit, without normalization.
                    // Trace: with a precomposed "é" stored, assigning "e" followed by a combining
                    // acute accent gives lengths 1 and 2, so the field is replaced and an event
                    // fires although both render alike.
                    actlangcode = value;
                    OnPropertyChanged("ActLangCode");
                }
            }
        }
 
        
        public string ActLanguages
        {
            get { return actlanguages; }
            set
            {
                if (actlanguages != value)
                {
                    actlanguages = value;
                    // Only the single literal "ActLanguages" is raised here. Listeners that also
                    // depend on ActLangCode are not told when this one changes, and a change to
                    // ActLangCode does not announce this one either.
                    OnPropertyChanged("ActLanguages");
                }
            }
        }
 
       
        public string ActLoginCnt
        {
            get { return actlogincnt; }
            set
            {
                if (actlogincnt != value)
                {
                    // Stored as text, so no arithmetic or range applies: "-1", "" and "abc" are
                    // all accepted and kept. Only a difference from the previous text decides
                    // whether listeners hear about the assignment.
                    actlogincnt = value;
                    OnPropertyChanged("ActLoginCnt");
                }
            }
        }
 
      
 
        public string ActualLicence
        {
            get { return actuallicence; }
            set
            {
                if (actuallicence != value)
                {
                    // Equality does not depend on object identity. Trace: if the stored text was
                    // built with new string('x', 3) and the literal "xxx" is assigned, the two are
                    // different instances with the same characters, so the field is not written
                    // and no event fires.
                    actuallicence = value;
                    OnPropertyChanged("ActualLicence");
                }
            }
        }
 
       
        public string ActualLicenceExp
        {
            get { return actuallicenceexp; }
            set
            {
                if (actuallicenceexp != value)
                {
                    // Bulk updates raise one event for each property that actually changed. Trace:
                    // assigning this property and four others, where only two receive new text,
                    // produces two events and leaves the other three fields and their listeners
                    // untouched.
                    actuallicenceexp = value;
                    OnPropertyChanged("ActualLicenceExp");
                }
            }
        }
 
       
        public string Address
        {
            get { return address; }
            set
            {
                if (address != value)
                {
                    // A binding to Address refreshes only when an event carrying the name
                    // "Address" arrives. Writing the field by any route other than this setter
                    // would leave such bindings showing the old text.
                    address = value;
                    OnPropertyChanged("Address");
                }
            }
        }

        
        public string Addresserror
        {
            get { return addresserror; }
            set
            {
                if (addresserror != value)
                {
                    addresserror = value;
                    OnPropertyChanged("Addresserror");
                }
            }
        }
 
        public string AdminOperLog
        {
            get { return adminoperlog; }
            set
            {
                if (adminoperlog != value)
                {
                    adminoperlog = value;
                    OnPropertyChanged("AdminOperLog");
                }
            }
        }

        public string AlcLimit
        {
            get { return alclimit; }
            set
            {
                if (alclimit != value)
                {
                    // No bounds or format are enforced. Whatever string is assigned, null
                    // included, becomes the stored value as soon as it differs from the current
                    // one.
                    alclimit = value;
                    OnPropertyChanged("AlcLimit");
                }
            }
        }
 
        public string AlcoholTest
        {
            get { return alcoholtest; }
            set
            {
                if (alcoholtest != value)
                {
                    alcoholtest = value;
                    OnPropertyChanged("AlcoholTest");
                }
            }
        }
 
        public string AlcSensComPort
        {
            get { return alcsenscomport; }
            set
            {
                if (alcsenscomport != value)
                {
                    alcsenscomport = value;
                    // The stored value is returned exactly as set, with no case folding or
                    // trimming. Any code that compares it with other text has to choose its own
                    // comparison rules.
                    OnPropertyChanged("AlcSensComPort");
                }
            }
        }
 
        public string AlcSensEnabled
        {
            get { return alcsensenabled; }
            set
            {
                if (alcsensenabled != value)
                {
                    alcsensenabled = value;
                    // The value is plain text, not a bool. "True" and "true" are different
                    // strings, so switching between them writes the field and notifies, and
                    // nothing here parses either form.
                    OnPropertyChanged("AlcSensEnabled");
                }
            }
        }
 
      
        public string AlcSensError
        {
            get { return alcsenserror; }
            set
            {
                if (alcsenserror != value)
                {
                    alcsenserror = value;
                    OnPropertyChanged("AlcSensError");
                }
            }
        }
 
       
        public string AlcSensOK
        {
            get { return alcsensok; }
            set
            {
                if (alcsensok != value)
                {
                    alcsensok = value;
                    OnPropertyChanged("AlcSensOK");
                }
            }
        }
 
      
        public string AlcSensor
        {
            get { return alcsensor; }
            set
            {
                if (alcsensor != value)
                {
                    alcsensor = value;
                    OnPropertyChanged("AlcSensor");
                }
            }
        }
 
       
        public string AlcSensorSetup
        {
            get { return alcsensorsetup; }
            set
            {
                if (alcsensorsetup != value)
                {
                    alcsensorsetup = value;
                    OnPropertyChanged("AlcSensorSetup");
                }
            }
        }
 
       
        public string AlcSensState
        {
            get { return alcsensstate; }
            set
            {
                if (alcsensstate != value)
                {
                    alcsensstate = value;
                    OnPropertyChanged("AlcSensState");
                }
            }
        }
 
    
        public string Alerts
        {
            get { return alerts; }
            set
            {
                if (alerts != value)
                {
                    alerts = value;
                    OnPropertyChanged("Alerts");
                }
            }
        }
 
        
        public string AliasName
        {
            get { return aliasname; }
            set
            {
                if (aliasname != value)
                {
                    aliasname = value;
                    OnPropertyChanged("AliasName");
                }
            }
        }
 
        
        public string All
        {
            get { return all; }
            set
            {
                if (all != value)
                {
                    all = value;
                    // "All" is raised like any other literal and names this one property only.
                    // Listeners receive no signal that every property changed.
                    OnPropertyChanged("All");
                }
            }
        }
 
        public string Allkeysareincab
        {
            get { return allkeysareincab; }
            set
            {
                if (allkeysareincab != value)
                {
                    allkeysareincab = value;
                    OnPropertyChanged("Allkeysareincab");
                }
            }
        }

        public string AllowedPeriods
        {
            get { return allowedperiods; }
            set
            {
                if (allowedperiods != value)
                {
                    allowedperiods = value;
                    OnPropertyChanged("AllowedPeriods");
                }
            }
        }
        public string AllRecRegenSync
        {
            get { return allrecregensync; }
            set
            {
                if (allrecregensync != value)
                {
                    allrecregensync = value;
                    OnPropertyChanged("AllRecRegenSync");
                }
            }
        }

        public string April
        {
            get { return april; }
            set
            {
                if (april != value)
                {
                    // The assignment is compared only with this property's own field. The same
                    // text held in August or in any other property has no bearing on whether this
                    // setter notifies.
                    april = value;
                    OnPropertyChanged("April");
                }
            }
        }

        public string Arabian
        {
            get { return arabian; }
            set
            {
                if (arabian != value)
                {
                    arabian = value;
                    OnPropertyChanged("Arabian");
                }
            }
        }

        public string Areyousure
        {
            get { return areyousure; }
            set
            {
                if (areyousure != value)
                {
                    areyousure = value;
                    OnPropertyChanged("Areyousure");
                }
            }
        }
        public string AssignedKey
        {
            get { return assignedkey; }
            set
            {
                if (assignedkey != value)
                {
                    assignedkey = value;
                    OnPropertyChanged("AssignedKey");
                }
            }
        }

        public string August
        {
            get { return august; }
            set
            {
                if (august != value)
                {
                    august = value;
                    OnPropertyChanged("August");
                }
            }
        }

        public string Auto
        {
            get { return auto; }
            set
            {
                if (auto != value)
                {
                    auto = value;
                    OnPropertyChanged("Auto");
                }
            }
        }

        public string AutoBackup
        {
            get { return autobackup; }
            set
            {
                if (autobackup != value)
                {
                    autobackup = value;
                    OnPropertyChanged("AutoBackup");
                }
            }
        }
        public string AutoBoxLockup
        {
            get { return autoboxlockup; }
            set
            {
                if (autoboxlockup != value)
                {
                    autoboxlockup = value;
                    OnPropertyChanged("AutoBoxLockup");
                }
            }
        }
        public string AutoKeyLockup
        {
            get { return autokeylockup; }
            set
            {
                if (autokeylockup != value)
                {
                    autokeylockup = value;
                    OnPropertyChanged("AutoKeyLockup");
                }
            }
        }
        public string AutoLogoutTime
        {
            get { return autologouttime; }
            set
            {
                if (autologouttime != value)
                {
                    // Comparing against null never throws, because != on strings handles null on
                    // either side. When the field is null, any non-null assignment counts as a
                    // change and raises the event.
                    autologouttime = value;
                    OnPropertyChanged("AutoLogoutTime");
                }
            }
        }
        public string AutoMonOnMaindoo
        {
            get { return automononmaindoo; }
            set
            {
                if (automononmaindoo != value)
                {
                    automononmaindoo = value;
                    OnPropertyChanged("AutoMonOnMaindoo");
                }
            }
        }
        public string AutoOpenSingleRe
        {
            get { return autoopensinglere; }
            set
            {
                if (autoopensinglere != value)
                {
                    autoopensinglere = value;
                    OnPropertyChanged("AutoOpenSingleRe");
                }
            }
        }
        public string Autosetaddress
        {
            get { return autosetaddress; }
            set
            {
                if (autosetaddress != value)
                {
                    autosetaddress = value;
                    OnPropertyChanged("Autosetaddress");
                }
            }
        }
        public string AvailKeysBoxes
        {
            get { return availkeysboxes; }
            set
            {
                if (availkeysboxes != value)
                {
                    availkeysboxes = value;
                    OnPropertyChanged("AvailKeysBoxes");
                }
            }
        }
        public string Back
        {
            get { return back; }
            set
            {
                if (back != value)
                {
                    back = value;
                    OnPropertyChanged("Back");
                }
            }
        }

        public string Backup
        {
            get { return backup; }
            set
            {
                if (backup != value)
                {
                    backup = value;
                    OnPropertyChanged("Backup");
                }
            }
        }
        public string Backupcomplete
        {
            get { return backupcomplete; }
            set
            {
                if (backupcomplete != value)
                {
                    backupcomplete = value;
                    OnPropertyChanged("Backupcomplete");
                }
            }
        }
        public string Backupfile
        {
            get { return backupfile; }
            set
            {
                if (backupfile != value)
                {
                    backupfile = value;
                    OnPropertyChanged("Backupfile");
                }
            }
        }
        public string Bit
        {
            get { return bit; }
            set
            {
                if (bit != value)
                {
                    bit = value;
                    OnPropertyChanged("Bit");
                }
            }
        }
        public string Blank
        {
            get { return blank; }
            set
            {
                if (blank != value)
                {
                    blank = value;
                    OnPropertyChanged("Blank");
                }
            }
        }
        public string Block
        {
            get { return block; }
            set
            {
                if (block != value)
                {
                    block = value;
                    OnPropertyChanged("Block");
                }
            }
        }
        public string Blockkeynumber
        {
            get { return blockkeynumber; }
            set
            {
                if (blockkeynumber != value)
                {
                    blockkeynumber = value;
                    OnPropertyChanged("Blockkeynumber");
                }
            }
        }
        /// <summary>
        /// The digits belong to the property name and so to the raised literal "Blockmust14". They
        /// place no rule on the stored text, which may hold any string.
        /// </summary>
        public string Blockmust14
        {
            get { return blockmust14; }
            set
            {
                if (blockmust14 != value)
                {
                    blockmust14 = value;
                    OnPropertyChanged("Blockmust14");
                }
            }
        }
        public string Blocks
        {
            get { return blocks; }
            set
            {
                if (blocks != value)
                {
                    blocks = value;
                    OnPropertyChanged("Blocks");
                }
            }
        }
        public string Blocksetup
        {
            get { return blocksetup; }
            set
            {
                if (blocksetup != value)
                {
                    blocksetup = value;
                    OnPropertyChanged("Blocksetup");
                }
            }
        }
        public string Blocksnumber
        {
            get { return blocksnumber; }
            set
            {
                if (blocksnumber != value)
                {
                    blocksnumber = value;
                    OnPropertyChanged("Blocksnumber");
                }
            }
        } 
        public string BlowIntoSensor
        {
            get { return blowintosensor; }
            set
            {
                if (blowintosensor != value)
                {
                    blowintosensor = value;
                    OnPropertyChanged("BlowIntoSensor");
                }
            }
        }
        public string Booking
        {
            get { return booking; }
            set
            {
                if (booking != value)
                {
                    booking = value;
                    OnPropertyChanged("Booking");
                }
            }
        }
        public string BookingAlertEnab
        {
            get { return bookingalertenab; }
            set
            {
                if (bookingalertenab != value)
                {
                    bookingalertenab = value;
                    OnPropertyChanged("BookingAlertEnab");
                }
            }
        }
        public string BookingAlertTimi
        {
            get { return bookingalerttimi; }
            set
            {
                if (bookingalerttimi != value)
                {
                    bookingalerttimi = value;
                    OnPropertyChanged("BookingAlertTimi");
                }
            }
        }

        public string BookingTrNtPkdUp
        {
            get { return bookingTrNtPkdUp; }
            // Same guard, write and notify sequence as the other properties, despite the different
            // brace layout. The field name keeps its mixed case, bookingTrNtPkdUp, while the
            // raised literal matches the property's spelling, "BookingTrNtPkdUp".
            set { 
                    if (bookingTrNtPkdUp != value)
                    {
                            bookingTrNtPkdUp = value;
                            OnPropertyChanged("BookingTrNtPkdUp");
                    }
            } 
        }

        public string BookingDlNtPkdUp
        {
            get { return bookingDlNtPkdUp; }
            // This property and BookingTrNtPkdUp have separate fields and separate literals.
            // Assigning one never touches the other or raises the other's event, even when both
            // receive the same text.
            set { 
                    if (bookingDlNtPkdUp != value)
                    {
                            bookingDlNtPkdUp = value;
                            OnPropertyChanged("BookingDlNtPkdUp");
                    }
            }
        }

        public string BookingDelOnKeyR
        {
            get { return bookingdelonkeyr; }
            set
            {
                if (bookingdelonkeyr != value)
                {
                    bookingdelonkeyr = value;
                    OnPropertyChanged("BookingDelOnKeyR");
                }
            }
        }

        /// <summary>
        /// Repeated assignments in a loop write and notify only on the first new text. Trace:
        /// assigning "1" five times after "0" was stored raises one event, and the remaining four
        /// fall through the guard.
        /// </summary>
        public string BookingEnabled
        {
            get { return bookingenabled; }
            set
            {
                if (bookingenabled != value)
                {
                    bookingenabled = value;
                    OnPropertyChanged("BookingEnabled");
                }
            }
        }

        public string BookingList
        {
            get { return bookinglist; }
            set
            {
                if (bookinglist != value)
                {
                    bookinglist = value;
                    OnPropertyChanged("BookingList");
                }
            }
        }
        public string BookingSearch
        {
            get { return bookingsearch; }
            set
            {
                if (bookingsearch != value)
                {
                    bookingsearch = value;
                    OnPropertyChanged("BookingSearch");
                }
            }
        }
        public string BookingSetup
        {
            get { return bookingsetup; }
            set
            {
                if (bookingsetup != value)
                {
                    bookingsetup = value;
                    OnPropertyChanged("BookingSetup");
                }
            }
        }

        public string Bookwilldeleted
        {
            get { return bookwilldeleted; }
            set
            {
                if (bookwilldeleted != value)
                {
                    bookwilldeleted = value;
                    OnPropertyChanged("Bookwilldeleted");
                }
            }
        }
        public string Box
        {
            get { return box; }
            set
            {
                if (box != value)
                {
                    box = value;
                    OnPropertyChanged("Box");
                }
            }
        }
        public string Boxalreadyoccupi
        {
            get { return boxalreadyoccupi; }
            set
            {
                if (boxalreadyoccupi != value)
                {
                    boxalreadyoccupi = value;
                    OnPropertyChanged("Boxalreadyoccupi");
                }
            }
        }
        public string BoxContKeyNoPerm
        {
            get { return boxcontkeynoperm; }
            set
            {
                if (boxcontkeynoperm != value)
                {
                    boxcontkeynoperm = value;
                    OnPropertyChanged("BoxContKeyNoPerm");
                }
            }
        }
        public string BoxDoorAlarmTMO
        {
            get { return boxdooralarmtmo; }
            set
            {
                if (boxdooralarmtmo != value)
                {
                    boxdooralarmtmo = value;
                    OnPropertyChanged("BoxDoorAlarmTMO");
                }
            }
        }
        public string Boxes
        {
            get { return boxes; }
            set
            {
                // The check is the same exact, case-sensitive comparison as everywhere else.
                // "Boxes" and "boxes" stored one after the other would each raise an event.
                if (boxes != value)
                {
                    boxes = value;
                    OnPropertyChanged("Boxes");
                }
            }
        }
        public string Boxescreated
        {
            get { return boxescreated; }
            set
            {
                if (boxescreated != value)
                {
                    boxescreated = value;
                    OnPropertyChanged("Boxescreated");
                }
            }
        }

        public string BoxOfCurrCabinet
        {
            get { return boxofcurrcabinet; }
            set
            {
                if (boxofcurrcabinet != value)
                {
                    boxofcurrcabinet = value;
                    OnPropertyChanged("BoxOfCurrCabinet");
                }
            }
        }
        public string Brand
        {
            get { return brand; }
            set
            {
                if (brand != value)
                {
                    brand = value;
                    OnPropertyChanged("Brand");
                }
            }
        }
        public string BusinessExit
        {
            get { return businessexit; }
            set
            {
                if (businessexit != value)
                {
                    businessexit = value;
                    OnPropertyChanged("BusinessExit");
                }
            }
        }
        public string Cabinet
        {
            get { return cabinet; }
            set
            {
                if (cabinet != value)
                {
                    cabinet = value;
                    OnPropertyChanged("Cabinet");
                }
            }
        }
        public string CabinetState
        {
            get { return cabinetstate; }
            set
            {
                if (cabinetstate != value)
                {
                    cabinetstate = value;
                    OnPropertyChanged("CabinetState");
                }
            }
        }
        /// <summary>
        /// Reading the property straight after assigning it returns the assigned text unchanged,
        /// because nothing between the guard and the getter alters it.
        /// </summary>
        public string Calibration
        {
            get { return calibration; }
            set
            {
                if (calibration != value)
                {
                    calibration = value;
                    OnPropertyChanged("Calibration");
                }
            }
        }
        public string Camera
        {
            get { return camera; }
            set
            {
                if (camera != value)
                {
                    camera = value;
                    OnPropertyChanged("Camera");
                }
            }
        }
        public string CameraEnabled
        {
            get { return cameraenabled; }
            set
            {
                if (cameraenabled != value)
                {
                    cameraenabled = value;
                    OnPropertyChanged("CameraEnabled");
                }
            }
        }
        public string CameraNotFound
        {
            get { return cameranotfound; }
            set
            {
                if (cameranotfound != value)
                {
                    cameranotfound = value;
                    OnPropertyChanged("CameraNotFound");
                }
            }
        }
        public string Cancel
        {
            get { return cancel; }
            set
            {
                if (cancel != value)
                {
                    cancel = value;
                    OnPropertyChanged("Cancel");
                }
            }
        }
        public string Cancreatefixcode
        {
            get { return cancreatefixcode; }
            set
            {
                if (cancreatefixcode != value)
                {
                    cancreatefixcode = value;
                    OnPropertyChanged("Cancreatefixcode");
                }
            }
        }

        public string Cantaccessvolume
        {
            get { return cantaccessvolume; }
            set
            {
                if (cantaccessvolume != value)
                {
                    cantaccessvolume = value;
                    OnPropertyChanged("Cantaccessvolume");
                }
            }
        }
        /// <summary>
        /// Behaves like its neighbours: text in, text stored, and one "CantBeValueStora"
        /// notification for each assignment that differs from the stored value.
        /// </summary>
        public string CantBeValueStora
        {
            get { return cantbevaluestora; }
            set
            {
                if (cantbevaluestora != value)
                {
                    cantbevaluestora = value;
                    OnPropertyChanged("CantBeValueStora");
                }
            }
        }
        public string Cantchangecode
        {
            get { return cantchangecode; }
            set
            {
                if (cantchangecode != value)
                {
                    cantchangecode = value;
                    OnPropertyChanged("Cantchangecode");
                }
            }
        }
        public string Cantdeladmin
        {
            get { return cantdeladmin; }
            set
            {
                if (cantdeladmin != value)
                {
                    cantdeladmin = value;
                    OnPropertyChanged("Cantdeladmin");
                }
            }
        }
        public string CantDelOtherBook
        {
            get { return cantdelotherbook; }
            set
            {
                if (cantdelotherbook != value)
                {
                    cantdelotherbook = value;
                    OnPropertyChanged("CantDelOtherBook");
                }
            }
        }
        public string Cantloadconffile
        {
            get { return cantloadconffile; }
            set
            {
                if (cantloadconffile != value)
                {
                    cantloadconffile = value;
                    OnPropertyChanged("Cantloadconffile");
                }
            }
        }
        
        public string CantPickKeyUntRe
        {
            get { return cantpickkeyuntre; }
            set
            {
                if (cantpickkeyuntre != value)
                {
                    cantpickkeyuntre = value;
                    OnPropertyChanged("CantPickKeyUntRe");
                }
            }
        }
        public string CantTurnOnValSto
        {
            get { return cantturnonvalsto; }
            set
            {
                if (cantturnonvalsto != value)
                {
                    cantturnonvalsto = value;
                    OnPropertyChanged("CantTurnOnValSto");
                }
            }
        }
        public string CantUpkeyTRest
        {
            get { return cantupkeytrest; }
            set
            {
                if (cantupkeytrest != value)
                {
                    cantupkeytrest = value;
                    OnPropertyChanged("CantUpkeyTRest");
                }
            }
        }
 
        public string Card
        {
            get { return card; }
            set
            {
                if (card != value)
                {
                    card = value;
                    OnPropertyChanged("Card");
                }
            }
        }
        public string Cardisalreadused
        {
            get { return cardisalreadused; }
            set
            {
                if (cardisalreadused != value)
                {
                    cardisalreadused = value;
                    OnPropertyChanged("Cardisalreadused");
                }
            }
        }
        public string Cardreader
        {
            get { return cardreader; }
            set
            {
                if (cardreader != value)
                {
                    cardreader = value;
                    OnPropertyChanged("Cardreader");
                }
            }
        }
        public string Cardreadersetup
        {
            get { return cardreadersetup; }
            set
            {
                if (cardreadersetup != value)
                {
                    cardreadersetup = value;
                    OnPropertyChanged("Cardreadersetup");
                }
            }
        }
        /// <summary>
        /// The literal "CbntWebCtrlEnabl" is spelled exactly as the property, so listeners must use
        /// that spelling. A listener using any other spelling of the name would not match.
        /// </summary>
        public string CbntWebCtrlEnabl
        {
            get { return cbntwebctrlenabl; }
            set
            {
                if (cbntwebctrlenabl != value)
                {
                    cbntwebctrlenabl = value;
                    OnPropertyChanged("CbntWebCtrlEnabl");
                }
            }
        }
        public string Change
        {
            get { return change; }
            set
            {
                if (change != value)
                {
                    change = value;
                    OnPropertyChanged("Change");
                }
            }
        }

        /// <summary>
        /// Assigning null after text was stored counts as a change. The field becomes null, one
        /// event is raised, and the getter returns null from then on until new text is assigned.
        /// </summary>
        public string Changenextlogin
        {
            get { return changenextlogin; }
            set
            {
                if (changenextlogin != value)
                {
                    changenextlogin = value;
                    OnPropertyChanged("Changenextlogin");
                }
            }
        }
 
        public string ChangePassword
        {
            get { return changepassword; }
            set
            {
                if (changepassword != value)
                {
                    changepassword = value;
                    OnPropertyChanged("ChangePassword");
                }
            }
        }

        public string Changesyncmodeto
        {
            get { return changesyncmodeto; }
            set
            {
                if (changesyncmodeto != value)
                {
                    changesyncmodeto = value;
                    OnPropertyChanged("Changesyncmodeto");
                }
            }
        }

        public string ChangeTo
        {
            get { return changeto; }
            set
            {
                if (changeto != value)
                {
                    changeto = value;
                    OnPropertyChanged("ChangeTo");
                }
            }
        }
 
        public string Character
        {
            get { return character; }
            set
            {
                if (character != value)
                {
                    character = value;
                    OnPropertyChanged("Character");
                }
            }
        }

        public string ChooseBookdel
        {
            get { return choosebookdel; }
            set
            {
                if (choosebookdel != value)
                {
                    choosebookdel = value;
                    OnPropertyChanged("ChooseBookdel");
                }
            }
        }
        public string ChooseFreeBox
        {
            get { return choosefreebox; }
            set
            {
                if (choosefreebox != value)
                {
                    choosefreebox = value;
                    OnPropertyChanged("ChooseFreeBox");
                }
            }
        }
        public string ChooseGroupToDel
        {
            get { return choosegrouptodel; }
            set
            {
                if (choosegrouptodel != value)
                {
                    choosegrouptodel = value;
                    OnPropertyChanged("ChooseGroupToDel");
                }
            }
        }
        
        public string ChooseKeyGroup
        {
            get { return choosekeygroup; }
            set
            {
                if (choosekeygroup != value)
                {
                    choosekeygroup = value;
                    OnPropertyChanged("ChooseKeyGroup");
                }
            }
        }
 
        public string Choosekeysdel
        {
            get { return choosekeysdel; }
            set
            {
                if (choosekeysdel != value)
                {
                    choosekeysdel = value;
                    OnPropertyChanged("Choosekeysdel");
                }
            }
        }
        public string ChooseLockupDel
        {
            get { return chooselockupdel; }
            set
            {
                if (chooselockupdel != value)
                {
                    chooselockupdel = value;
                    OnPropertyChanged("ChooseLockupDel");
                }
            }
        }
        public string ChooseOption
        {
            // The getter does no work beyond returning the field. Reading the property as often as
            // bindings require costs nothing and triggers no notification.
            get { return chooseoption; }
            set
            {
                if (chooseoption != value)
                {
                    chooseoption = value;
                    OnPropertyChanged("ChooseOption");
                }
            }
        }
        public string Chooseownersdel
        {
            get { return chooseownersdel; }
            set
            {
                if (chooseownersdel != value)
                {
                    chooseownersdel = value;
                    OnPropertyChanged("Chooseownersdel");
                }
            }
        }
        public string ChoosePPlacToDel
        {
            get { return choosepplactodel; }
            set
            {
                if (choosepplactodel != value)
                {
                    choosepplactodel = value;
                    OnPropertyChanged("ChoosePPlacToDel");
                }
            }
        }

        public string ChooseTRestToDel
        {
            get { return choosetresttodel; }
            set
            {
                if (choosetresttodel != value)
                {
                    choosetresttodel = value;
                    OnPropertyChanged("ChooseTRestToDel");
                }
            }
        }
        public string ChooseValStorBox
        {
            get { return choosevalstorbox; }
            set
            {
                if (choosevalstorbox != value)
                {
                    choosevalstorbox = value;
                    OnPropertyChanged("ChooseValStorBox");
                }
            }
        }
        public string ChooseVehToDel
        {
            get { return choosevehtodel; }
            set
            {
                if (choosevehtodel != value)
                {
                    choosevehtodel = value;
                    OnPropertyChanged("ChooseVehToDel");
                }
            }
        }

        public string ChooseYourBox
        {
            get { return chooseyourbox; }
            set
            {
                if (chooseyourbox != value)
                {
                    chooseyourbox = value;
                    OnPropertyChanged("ChooseYourBox");
                }
            }
        }

        public string CleanIsRequired
        {
            get { return cleanisrequired; }
            set
            {
                if (cleanisrequired != value)
                {
                    cleanisrequired = value;
                    OnPropertyChanged("CleanIsRequired");
                }
            }
        }
        public string CleanReq
        {
            get { return cleanreq; }
            set
            {
                if (cleanreq != value)
                {
                    cleanreq = value;
                    OnPropertyChanged("CleanReq");
                }
            }
        }

        /// <summary>
        /// An empty assignment is kept as empty text, not turned into null. After "" is stored,
        /// assigning "" again raises nothing, but assigning null raises an event.
        /// </summary>
        public string Clear
        {
            get { return clear; }
            set
            {
                if (clear != value)
                {
                    clear = value;
                    OnPropertyChanged("Clear");
                }
            }
        }
        public string Clearaddress
        {
            get { return clearaddress; }
            set
            {
                if (clearaddress != value)
                {
                    clearaddress = value;
                    OnPropertyChanged("Clearaddress");
                }
            }
        }

        public string Clearfiltertryag
        {
            get { return clearfiltertryag; }
            set
            {
                if (clearfiltertryag != value)
                {
                    clearfiltertryag = value;
                    OnPropertyChanged("Clearfiltertryag");
                }
            }
        }

        public string ClearVehFrPPlace
        {
            get { return clearvehfrpplace; }
            set
            {
                if (clearvehfrpplace != value)
                {
                    clearvehfrpplace = value;
                    OnPropertyChanged("ClearVehFrPPlace");
                }
            }
        }
 
        public string CloseTheProgram
        {
            get { return closetheprogram; }
            set
            {
                if (closetheprogram != value)
                {
                    closetheprogram = value;
                    OnPropertyChanged("CloseTheProgram");
                }
            }
        }
 
        /// <summary>
        /// Leading and trailing characters take part in the comparison, so " 1234" and "1234" are
        /// different values. Each switch between them writes the field and notifies.
        /// </summary>
        public string Code
        {
            get { return code; }
            set
            {
                if (code != value)
                {
                    code = value;
                    OnPropertyChanged("Code");
                }
            }
        } 

        public string Command
        {
            get { return command; }
            set
            {
                if (command != value)
                {
                    command = value;
                    OnPropertyChanged("Command");
                }
            }
        }
 
        public string Commands
        {
            get { return commands; }
            set
            {
                if (commands != value)
                {
                    commands = value;
                    OnPropertyChanged("Commands");
                }
            }
        }
        public string Commandsent
        {
            get { return commandsent; }
            set
            {
                if (commandsent != value)
                {
                    commandsent = value;
                    OnPropertyChanged("Commandsent");
                }
            }
        }

        public string Computer
        {
            get { return computer; }
            set
            {
                if (computer != value)
                {
                    computer = value;
                    OnPropertyChanged("Computer");
                }
            }
        }
        public string ComputerSetup
        {
            get { return computersetup; }
            set
            {
                if (computersetup != value)
                {
                    computersetup = value;
                    OnPropertyChanged("ComputerSetup");
                }
            }
        }
        public string Configuration
        {
            get { return configuration; }
            set
            {
                if (configuration != value)
                {
                    configuration = value;
                    OnPropertyChanged("Configuration");
                }
            }
        }
 
        /// <summary>
        /// Any text is accepted, and only a change from the stored text decides whether "Connected"
        /// is announced to listeners.
        /// </summary>
        public string Connected
        {
            get { return connected; }
            set
            {
                if (connected != value)
                {
                    connected = value;
                    OnPropertyChanged("Connected");
                }
            }
        }

        /// <summary>
        /// The underscore is part of the raised name "Cont_Numbering", so name-based listeners must
        /// include it.
        /// </summary>
        public string Cont_Numbering
        {
            get { return cont_numbering; }
            set
            {
                if (cont_numbering != value)
                {
                    cont_numbering = value;
                    OnPropertyChanged("Cont_Numbering");
                }
            }
        }

        public string Copy
        {
            get { return copy; }
            set
            {
                if (copy != value)
                {
                    copy = value;
                    OnPropertyChanged("Copy");
                }
            }
        }
        public string CopyanACrights
        {
            get { return copyanacrights; }
            set
            {
                if (copyanacrights != value)
                {
                    copyanacrights = value;
                    OnPropertyChanged("CopyanACrights");
                }
            }
        }
        /// <summary>
        /// Follows the same guarded pattern, with the underscore kept in the literal "CR_BaudRate".
        /// The text is stored unparsed, so "1" and " 1" are separate values, and each switch
        /// between them raises its own event.
        /// </summary>
        public string CR_BaudRate
        {
            get { return cr_baudrate; }
            set
            {
                if (cr_baudrate != value)
                {
                    cr_baudrate = value;
                    OnPropertyChanged("CR_BaudRate");
                }
            }
        }
    }
}

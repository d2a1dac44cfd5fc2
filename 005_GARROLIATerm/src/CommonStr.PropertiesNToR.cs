/*
 * Keeps a set of text values, each behind a String property whose setter stores new text and then
 * calls OnPropertyChanged with that property's own name, for INotifyPropertyChanged change
 * listeners. Every property has the same shape: the getter returns its backing field, and the
 * setter compares the incoming text with the stored text and returns at once when they are equal.
 * Only a real change of content reaches OnPropertyChanged, and the field already holds the new
 * value by then. The properties share no state, so setting one never reports a change for another,
 * and they can be set in any order.
 */
using System;
using System.ComponentModel;

namespace GARROLIA_Term
{
  public partial class CommonStr : INotifyPropertyChanged
  {
    #region props wpf
    /// <summary>
    /// Every property below copies NameRequired exactly: one backing field, one equality guard, one
    /// assignment and one call naming the property. So the notes on this getter and setter hold for
    /// each of them, and a new property needs all of these parts to behave like the rest.
    /// </summary>
    public String NameRequired
    {
      // The getter returns the stored reference with no copy, trimming or fallback, so whatever
      // the last setter stored, including null, comes back unchanged.
      get => namerequired;
      set
      {
        // String != compares contents ordinally and case-sensitively, not references. A separate
        // string instance with the same characters counts as no change, while "Name" against
        // "name" counts as a change. Null against null is equal and skips the block, but null
        // against "" is unequal and goes through.
        if (namerequired != value)
        {
          // The field is written before the notification. A listener that reads NameRequired while
          // handling it therefore sees the new text. With the two lines swapped, it would read the
          // old value and stay stale.
          namerequired = value;
          // The literal must equal the property name character for character, because
          // INotifyPropertyChanged matches a change to a member by its name string. If the
          // property is renamed and this string is not, a listener for the new name is never told
          // of changes.
          OnPropertyChanged("NameRequired");
        }
      }
    }
    public String NeedDblAuthForRe
    {
      // Reading a property never calls OnPropertyChanged, so a getter can be called any number of
      // times without side effects beyond returning the field.
      get => needdblauthforre;
      set
      {
        if (needdblauthforre != value)
        {
          needdblauthforre = value;
          // A listener may set the property again while handling this call. If it sets the same
          // text, the guard finds it equal and returns at once. If it sets different text, the
          // assignment and notification run again, nested inside this one.
          OnPropertyChanged("NeedDblAuthForRe");
        }
      }
    }
    public String Netifacephyname
    {
      get => netifacephyname;
      set
      {
        // Example: with "eth0" stored, setting "eth0" skips both the assignment and the call, but
        // setting "Eth0" stores it and reports a change, because case is part of the comparison.
        if (netifacephyname != value)
        {
          netifacephyname = value;
          OnPropertyChanged("Netifacephyname");
        }
      }
    }
    public String Network
    {
      get => network;
      set
      {
        if (network != value)
        {
          // Spaces count in the comparison, so "abc " replacing "abc" stores the new text and
          // reports a change, even though both look alike on screen.
          network = value;
          OnPropertyChanged("Network");
        }
      }
    }
    public String Networkinterface
    {
      get => networkinterface;
      set
      {
        if (networkinterface != value)
        {
          // The setter does not trim, check length or check for null. Any string, including empty
          // text or null, is stored exactly as passed in.
          networkinterface = value;
          OnPropertyChanged("Networkinterface");
        }
      }
    }
    public String Networksetup
    {
      get => networksetup;
      set
      {
        if (networksetup != value)
        {
          // Because the field is written first, networksetup keeps the new text even if
          // OnPropertyChanged throws. A caller that catches the exception still sees the change
          // applied.
          networksetup = value;
          OnPropertyChanged("Networksetup");
        }
      }
    }
    public String NeverExpire
    {
      get => neverexpire;
      set
      {
        if (neverexpire != value)
        {
          neverexpire = value;
          OnPropertyChanged("NeverExpire");
        }
      }
    }
    /// <summary>
    /// The trailing underscore belongs to the property name, so it appears in the literal passed
    /// below too. Dropping it in one place but not the other breaks the match between the
    /// notification and the member.
    /// </summary>
    public String New_
    {
      get => new_;
      set
      {
        if (new_ != value)
        {
          new_ = value;
          OnPropertyChanged("New_");
        }
      }
    }
    public String NewBooking
    {
      get => newbooking;
      set
      {
        if (newbooking != value)
        {
          // OnPropertyChanged runs synchronously on whichever thread executes this setter, so the
          // assignment does not return until that call has finished.
          newbooking = value;
          OnPropertyChanged("NewBooking");
        }
      }
    }
    public String Newcode
    {
      get => newcode;
      set
      {
        if (newcode != value)
        {
          newcode = value;
          OnPropertyChanged("Newcode");
        }
      }
    }
    public String Newdate
    {
      get => newdate;
      set
      {
        // Newdate holds plain text and nothing here parses it. "1" and "01" are different strings,
        // so replacing one with the other reports a change even if both would mean the same thing
        // once parsed.
        if (newdate != value)
        {
          newdate = value;
          OnPropertyChanged("Newdate");
        }
      }
    }
    public String Newgroup
    {
      get => newgroup;
      set
      {
        // Newgroup keeps its own field, separate from Newowner, Newkey and the rest. Setting it
        // sends a notification that carries only the name "Newgroup".
        if (newgroup != value)
        {
          newgroup = value;
          OnPropertyChanged("Newgroup");
        }
      }
    }
    public String Newkey
    {
      get => newkey;
      set
      {
        if (newkey != value)
        {
          // Trace: with "A" stored, setting "A" does nothing. Setting "a" stores "a" and makes one
          // call. Setting "a" again does nothing, because the stored text now matches.
          newkey = value;
          OnPropertyChanged("Newkey");
        }
      }
    }
    public String NewLangCode
    {
      get => newlangcode;
      set
      {
        if (newlangcode != value)
        {
          // NewLangCode, Programlanguage and R_ST_Language are separate fields. Changing one does
          // not update or report any of the others.
          newlangcode = value;
          OnPropertyChanged("NewLangCode");
        }
      }
    }
    public String NewLanguages
    {
      get => newlanguages;
      set
      {
        if (newlanguages != value)
        {
          newlanguages = value;
          OnPropertyChanged("NewLanguages");
        }
      }
    }
    public String NewLicence
    {
      get => newlicence;
      set
      {
        if (newlicence != value)
        {
          // NewLicence and NewLicenceExp are set and reported separately. Setting both makes two
          // calls, one per name, in the order the setters run.
          newlicence = value;
          OnPropertyChanged("NewLicence");
        }
      }
    }
    public String NewLicenceExp
    {
      get => newlicenceexp;
      set
      {
        if (newlicenceexp != value)
        {
          newlicenceexp = value;
          OnPropertyChanged("NewLicenceExp");
        }
      }
    }
    public String Newowner
    {
      get => newowner;
      set
      {
        if (newowner != value)
        {
          newowner = value;
          OnPropertyChanged("Newowner");
        }
      }
    }
    public String NewParkPlace
    {
      get => newparkplace;
      set
      {
        if (newparkplace != value)
        {
          newparkplace = value;
          OnPropertyChanged("NewParkPlace");
        }
      }
    }
    public String NewPassword
    {
      get => newpassword;
      set
      {
        if (newpassword != value)
        {
          // NewPassword is stored exactly as given. This class does not compare it with
          // NewPasswordAgain or Password, so any such check has to happen outside these
          // properties.
          newpassword = value;
          OnPropertyChanged("NewPassword");
        }
      }
    }
    public String NewPasswordAgain
    {
      get => newpasswordagain;
      set
      {
        if (newpasswordagain != value)
        {
          // Setting NewPasswordAgain reports only its own name, so a listener of NewPassword is
          // not told when this one changes.
          newpasswordagain = value;
          OnPropertyChanged("NewPasswordAgain");
        }
      }
    }
    public String NewtempAC
    {
      get => newtempac;
      set
      {
        if (newtempac != value)
        {
          // NewtempAC and NewtemporfixAC differ only in their middle letters, but they are
          // separate fields with separate literals. Each notification names only one of them.
          newtempac = value;
          OnPropertyChanged("NewtempAC");
        }
      }
    }
    public String NewtemporfixAC
    {
      get => newtemporfixac;
      set
      {
        if (newtemporfixac != value)
        {
          newtemporfixac = value;
          OnPropertyChanged("NewtemporfixAC");
        }
      }
    }
    public String Newtime
    {
      get => newtime;
      set
      {
        if (newtime != value)
        {
          newtime = value;
          OnPropertyChanged("Newtime");
        }
      }
    }
    public String NewTRest
    {
      get => newtrest;
      set
      {
        if (newtrest != value)
        {
          newtrest = value;
          OnPropertyChanged("NewTRest");
        }
      }
    }
    public String NewVehicle
    {
      get => newvehicle;
      set
      {
        if (newvehicle != value)
        {
          newvehicle = value;
          OnPropertyChanged("NewVehicle");
        }
      }
    }
    public String Next
    {
      get => next;
      set
      {
        if (next != value)
        {
          // Like every setter here, Next makes no call when the value is unchanged. Code that
          // reloads the same texts again and again causes no extra work for listeners.
          next = value;
          OnPropertyChanged("Next");
        }
      }
    }
    public String NextBackup
    {
      get => nextbackup;
      set
      {
        if (nextbackup != value)
        {
          nextbackup = value;
          OnPropertyChanged("NextBackup");
        }
      }
    }
    public String Nextpage
    {
      get => nextpage;
      set
      {
        if (nextpage != value)
        {
          // Nextpage and Prevpage are independent. Setting one to the other's text is an ordinary
          // change and reports only the property being set.
          nextpage = value;
          OnPropertyChanged("Nextpage");
        }
      }
    }
    public String NextReport
    {
      get => nextreport;
      set
      {
        if (nextreport != value)
        {
          nextreport = value;
          OnPropertyChanged("NextReport");
        }
      }
    }
    public String No
    {
      get => no;
      set
      {
        if (no != value)
        {
          // The name No is used as it stands. The literal "No" must keep its exact case for
          // listeners to match it.
          no = value;
          OnPropertyChanged("No");
        }
      }
    }
    public String Noaccodeselected
    {
      get => noaccodeselected;
      set
      {
        if (noaccodeselected != value)
        {
          noaccodeselected = value;
          OnPropertyChanged("Noaccodeselected");
        }
      }
    }
    public String NoBattery
    {
      get => nobattery;
      set
      {
        if (nobattery != value)
        {
          nobattery = value;
          OnPropertyChanged("NoBattery");
        }
      }
    }
    public String Nodata
    {
      get => nodata;
      set
      {
        if (nodata != value)
        {
          // Assigning "" while nodata holds null counts as a change, and so does assigning null
          // while it holds "", because != tells null apart from empty text.
          nodata = value;
          OnPropertyChanged("Nodata");
        }
      }
    }
    public String NoEmptyBoxAvail
    {
      get => noemptyboxavail;
      set
      {
        if (noemptyboxavail != value)
        {
          noemptyboxavail = value;
          OnPropertyChanged("NoEmptyBoxAvail");
        }
      }
    }
    public String NoFileSelected
    {
      get => nofileselected;
      set
      {
        if (nofileselected != value)
        {
          nofileselected = value;
          OnPropertyChanged("NoFileSelected");
        }
      }
    }
    public String Nokeyselected
    {
      get => nokeyselected;
      set
      {
        if (nokeyselected != value)
        {
          nokeyselected = value;
          OnPropertyChanged("Nokeyselected");
        }
      }
    }
    public String Nomorekpwoaddres
    {
      get => nomorekpwoaddres;
      set
      {
        if (nomorekpwoaddres != value)
        {
          nomorekpwoaddres = value;
          OnPropertyChanged("Nomorekpwoaddres");
        }
      }
    }
    public String None
    {
      get => none;
      set
      {
        if (none != value)
        {
          // Trace: None holds "x". Setting null stores null and makes one call. Setting null again
          // finds null equal to null and does nothing.
          none = value;
          OnPropertyChanged("None");
        }
      }
    }
    public String Notalive
    {
      get => notalive;
      set
      {
        if (notalive != value)
        {
          notalive = value;
          OnPropertyChanged("Notalive");
        }
      }
    }
    public String Notconnected
    {
      get => notconnected;
      set
      {
        if (notconnected != value)
        {
          notconnected = value;
          OnPropertyChanged("Notconnected");
        }
      }
    }
    public String NotFound
    {
      get => notfound;
      set
      {
        if (notfound != value)
        {
          notfound = value;
          OnPropertyChanged("NotFound");
        }
      }
    }
    public String November
    {
      get => november;
      set
      {
        if (november != value)
        {
          // November and October are unrelated fields. Setting both to the same text still makes
          // two calls, one per property name.
          november = value;
          OnPropertyChanged("November");
        }
      }
    }
    public String NTPServer
    {
      get => ntpserver;
      set
      {
        if (ntpserver != value)
        {
          // NTPServer keeps the text as typed. "host" and "HOST" are different values here even
          // where other parts of a program might treat them as equal.
          ntpserver = value;
          OnPropertyChanged("NTPServer");
        }
      }
    }
    public String Num_DT
    {
      get => num_dt;
      set
      {
        if (num_dt != value)
        {
          // Num_DT mixes an underscore with capitals, and the literal repeats both exactly.
          // "num_dt" or "NumDT" would not match this property.
          num_dt = value;
          OnPropertyChanged("Num_DT");
        }
      }
    }
    public String Number
    {
      get => number;
      set
      {
        if (number != value)
        {
          number = value;
          OnPropertyChanged("Number");
        }
      }
    }
    public String Occupied
    {
      get => occupied;
      set
      {
        if (occupied != value)
        {
          occupied = value;
          OnPropertyChanged("Occupied");
        }
      }
    }
    public String October
    {
      get => october;
      set
      {
        if (october != value)
        {
          october = value;
          OnPropertyChanged("October");
        }
      }
    }
    public String ODO
    {
      get => odo;
      set
      {
        if (odo != value)
        {
          // ODO is all capitals in both the name and the literal. Listeners matching it by name
          // must use that same casing.
          odo = value;
          OnPropertyChanged("ODO");
        }
      }
    }
    public String Off
    {
      get => off;
      set
      {
        if (off != value)
        {
          off = value;
          OnPropertyChanged("Off");
        }
      }
    }
    public String Ok
    {
      get => ok;
      set
      {
        if (ok != value)
        {
          // Changing Ok from "OK" to "Ok" reports a change, because the comparison is
          // case-sensitive even when only capitals differ.
          ok = value;
          OnPropertyChanged("Ok");
        }
      }
    }
    public String OnDoorLeftOpen
    {
      get => ondoorleftopen;
      set
      {
        if (ondoorleftopen != value)
        {
          ondoorleftopen = value;
          OnPropertyChanged("OnDoorLeftOpen");
        }
      }
    }
    public String OnKeyPickup
    {
      get => onkeypickup;
      set
      {
        if (onkeypickup != value)
        {
          onkeypickup = value;
          OnPropertyChanged("OnKeyPickup");
        }
      }
    }
    public String OnlyForAdmin
    {
      get => onlyforadmin;
      set
      {
        if (onlyforadmin != value)
        {
          onlyforadmin = value;
          OnPropertyChanged("OnlyForAdmin");
        }
      }
    }
    public String OnlyForBookAdmin
    {
      get => onlyforbookadmin;
      set
      {
        if (onlyforbookadmin != value)
        {
          onlyforbookadmin = value;
          OnPropertyChanged("OnlyForBookAdmin");
        }
      }
    }
    public String OnlyNumbersAllow
    {
      get => onlynumbersallow;
      set
      {
        if (onlynumbersallow != value)
        {
          onlynumbersallow = value;
          OnPropertyChanged("OnlyNumbersAllow");
        }
      }
    }
    public String Open
    {
      get => open;
      set
      {
        if (open != value)
        {
          // Open and OpenBox are separate properties whose names share a prefix. A listener
          // filtering by name must compare whole names, or a change to OpenBox could be taken for
          // Open.
          open = value;
          OnPropertyChanged("Open");
        }
      }
    }
    public String OpenBox
    {
      get => openbox;
      set
      {
        if (openbox != value)
        {
          openbox = value;
          OnPropertyChanged("OpenBox");
        }
      }
    }
    public String Operation
    {
      get => operation;
      set
      {
        if (operation != value)
        {
          operation = value;
          OnPropertyChanged("Operation");
        }
      }
    }
    public String Options
    {
      get => options;
      set
      {
        if (options != value)
        {
          options = value;
          OnPropertyChanged("Options");
        }
      }
    }
    public String Opto_cont
    {
      get => opto_cont;
      set
      {
        if (opto_cont != value)
        {
          opto_cont = value;
          OnPropertyChanged("Opto_cont");
        }
      }
    }
    public String Optoerror
    {
      get => optoerror;
      set
      {
        if (optoerror != value)
        {
          optoerror = value;
          OnPropertyChanged("Optoerror");
        }
      }
    }
    public String Owner
    {
      get => owner;
      set
      {
        if (owner != value)
        {
          // Owner, OwnerName, Owners and the other Owner properties each hold their own text.
          // Setting one leaves the others and their notifications untouched.
          owner = value;
          OnPropertyChanged("Owner");
        }
      }
    }
    public String Ownerisexists
    {
      get => ownerisexists;
      set
      {
        if (ownerisexists != value)
        {
          ownerisexists = value;
          OnPropertyChanged("Ownerisexists");
        }
      }
    }
    public String OwnerKeyrights
    {
      get => ownerkeyrights;
      set
      {
        if (ownerkeyrights != value)
        {
          ownerkeyrights = value;
          OnPropertyChanged("OwnerKeyrights");
        }
      }
    }
    public String OwnerName
    {
      get => ownername;
      set
      {
        if (ownername != value)
        {
          ownername = value;
          OnPropertyChanged("OwnerName");
        }
      }
    }
    public String Ownernotfound
    {
      get => ownernotfound;
      set
      {
        if (ownernotfound != value)
        {
          ownernotfound = value;
          OnPropertyChanged("Ownernotfound");
        }
      }
    }
    public String Owners
    {
      get => owners;
      set
      {
        if (owners != value)
        {
          owners = value;
          OnPropertyChanged("Owners");
        }
      }
    }
    public String Ownerswilldelete
    {
      get => ownerswilldelete;
      set
      {
        if (ownerswilldelete != value)
        {
          ownerswilldelete = value;
          OnPropertyChanged("Ownerswilldelete");
        }
      }
    }
    public String Page_CN
    {
      get => page_cn;
      set
      {
        if (page_cn != value)
        {
          // The literal "Page_CN" keeps the underscore and capitals of the property name exactly,
          // as every literal in this class does.
          page_cn = value;
          OnPropertyChanged("Page_CN");
        }
      }
    }
    public String Parameters
    {
      get => parameters;
      set
      {
        if (parameters != value)
        {
          parameters = value;
          OnPropertyChanged("Parameters");
        }
      }
    }
    public String ParkPlace
    {
      get => parkplace;
      set
      {
        if (parkplace != value)
        {
          parkplace = value;
          OnPropertyChanged("ParkPlace");
        }
      }
    }
    public String ParkPLaceIsExist
    {
      get => parkplaceisexist;
      set
      {
        if (parkplaceisexist != value)
        {
          // The capital L inside ParkPLaceIsExist appears in both the name and the literal.
          // Property name matching is case-sensitive, so "ParkPlaceIsExist" would not refer to
          // this member.
          parkplaceisexist = value;
          OnPropertyChanged("ParkPLaceIsExist");
        }
      }
    }
    public String ParkPlaces
    {
      get => parkplaces;
      set
      {
        if (parkplaces != value)
        {
          parkplaces = value;
          OnPropertyChanged("ParkPlaces");
        }
      }
    }
    public String Password
    {
      get => password;
      set
      {
        if (password != value)
        {
          // Password stores the text it is given and its getter returns that same text. Any change
          // to the text has to be made before the setter is called.
          password = value;
          OnPropertyChanged("Password");
        }
      }
    }
    public String PasswordMissing
    {
      get => passwordmissing;
      set
      {
        if (passwordmissing != value)
        {
          passwordmissing = value;
          OnPropertyChanged("PasswordMissing");
        }
      }
    }
    public String PermGroups
    {
      get => permgroups;
      set
      {
        if (permgroups != value)
        {
          permgroups = value;
          OnPropertyChanged("PermGroups");
        }
      }
    }
    public String Permissions
    {
      get => permissions;
      set
      {
        if (permissions != value)
        {
          permissions = value;
          OnPropertyChanged("Permissions");
        }
      }
    }
    public String Personaldata
    {
      get => personaldata;
      set
      {
        if (personaldata != value)
        {
          personaldata = value;
          OnPropertyChanged("Personaldata");
        }
      }
    }
    public String Phone1
    {
      get => phone1;
      set
      {
        if (phone1 != value)
        {
          // Phone1 and Phone2 are separate fields. Copying one into the other reports a change
          // only for the property that received the value.
          phone1 = value;
          OnPropertyChanged("Phone1");
        }
      }
    }
    public String Phone2
    {
      get => phone2;
      set
      {
        if (phone2 != value)
        {
          phone2 = value;
          OnPropertyChanged("Phone2");
        }
      }
    }
    public String Photo
    {
      get => photo;
      set
      {
        if (photo != value)
        {
          photo = value;
          OnPropertyChanged("Photo");
        }
      }
    }
    public String Pickedup
    {
      get => pickedup;
      set
      {
        if (pickedup != value)
        {
          pickedup = value;
          OnPropertyChanged("Pickedup");
        }
      }
    }
    public String PickUpDate
    {
      get => pickupdate;
      set
      {
        if (pickupdate != value)
        {
          pickupdate = value;
          OnPropertyChanged("PickUpDate");
        }
      }
    }
    public String PIN
    {
      get => pin;
      set
      {
        if (pin != value)
        {
          // PIN is a String, so leading zeros are kept. "0123" and "123" are distinct values, and
          // replacing one with the other stores the new text and reports a change.
          pin = value;
          OnPropertyChanged("PIN");
        }
      }
    }
    public String PINChanged
    {
      get => pinchanged;
      set
      {
        if (pinchanged != value)
        {
          pinchanged = value;
          OnPropertyChanged("PINChanged");
        }
      }
    }
    public String PINChangeNextLog
    {
      get => pinchangenextlog;
      set
      {
        if (pinchangenextlog != value)
        {
          pinchangenextlog = value;
          OnPropertyChanged("PINChangeNextLog");
        }
      }
    }
    public String Pixel
    {
      get => pixel;
      set
      {
        if (pixel != value)
        {
          // Pixel holds text, not a number. "10" and "10.0" compare unequal, so switching between
          // them makes a call.
          pixel = value;
          OnPropertyChanged("Pixel");
        }
      }
    }
    public String Place
    {
      get => place;
      set
      {
        if (place != value)
        {
          place = value;
          OnPropertyChanged("Place");
        }
      }
    }
    public String PlaceYourFinger
    {
      get => placeyourfinger;
      set
      {
        if (placeyourfinger != value)
        {
          placeyourfinger = value;
          OnPropertyChanged("PlaceYourFinger");
        }
      }
    }
    public String PlateNumber
    {
      get => platenumber;
      set
      {
        if (platenumber != value)
        {
          // PlateNumber is compared with case and spacing intact. "ab 12" replacing "AB 12" stores
          // the new text and reports a change.
          platenumber = value;
          OnPropertyChanged("PlateNumber");
        }
      }
    }
    public String PlaySoundOnError
    {
      get => playsoundonerror;
      set
      {
        if (playsoundonerror != value)
        {
          playsoundonerror = value;
          OnPropertyChanged("PlaySoundOnError");
        }
      }
    }
    public String Pleaseloginagain
    {
      get => pleaseloginagain;
      set
      {
        if (pleaseloginagain != value)
        {
          pleaseloginagain = value;
          OnPropertyChanged("Pleaseloginagain");
        }
      }
    }
    public String PLeasewait
    {
      get => pleasewait;
      set
      {
        if (pleasewait != value)
        {
          // The literal "PLeasewait" repeats the capital L of the property name. Listeners have to
          // use that exact spelling to match this member.
          pleasewait = value;
          OnPropertyChanged("PLeasewait");
        }
      }
    }
    public String PlsCloseBoxDoor
    {
      get => plscloseboxdoor;
      set
      {
        if (plscloseboxdoor != value)
        {
          plscloseboxdoor = value;
          OnPropertyChanged("PlsCloseBoxDoor");
        }
      }
    }
    public String PlsRenewIt
    {
      get => plsrenewit;
      set
      {
        if (plsrenewit != value)
        {
          plsrenewit = value;
          OnPropertyChanged("PlsRenewIt");
        }
      }
    }
    public String PlsReturnKeyUnti
    {
      get => plsreturnkeyunti;
      set
      {
        if (plsreturnkeyunti != value)
        {
          plsreturnkeyunti = value;
          OnPropertyChanged("PlsReturnKeyUnti");
        }
      }
    }
    public String PlsSelOwnersFrst
    {
      get => plsselownersfrst;
      set
      {
        if (plsselownersfrst != value)
        {
          plsselownersfrst = value;
          OnPropertyChanged("PlsSelOwnersFrst");
        }
      }
    }
    public String Polish
    {
      get => polish;
      set
      {
        if (polish != value)
        {
          polish = value;
          OnPropertyChanged("Polish");
        }
      }
    }
    public String Port
    {
      get => port;
      set
      {
        if (port != value)
        {
          // Port is text. "80" replacing "080" counts as a change and reports one, although both
          // could parse to the same number elsewhere.
          port = value;
          OnPropertyChanged("Port");
        }
      }
    }
    public String Pos
    {
      get => pos;
      set
      {
        if (pos != value)
        {
          pos = value;
          OnPropertyChanged("Pos");
        }
      }
    }
    public String PowerFailure
    {
      get => powerfailure;
      set
      {
        if (powerfailure != value)
        {
          // As in every setter here, OnPropertyChanged gets only the name, not the old or new
          // value. A listener that needs the value reads it back through the getter.
          powerfailure = value;
          OnPropertyChanged("PowerFailure");
        }
      }
    }
    public String PPlaceIsOccupied
    {
      get => pplaceisoccupied;
      set
      {
        if (pplaceisoccupied != value)
        {
          pplaceisoccupied = value;
          OnPropertyChanged("PPlaceIsOccupied");
        }
      }
    }
    public String PPlaceWillDelete
    {
      get => pplacewilldelete;
      set
      {
        if (pplacewilldelete != value)
        {
          pplacewilldelete = value;
          OnPropertyChanged("PPlaceWillDelete");
        }
      }
    }
    public String Prevpage
    {
      get => prevpage;
      set
      {
        if (prevpage != value)
        {
          prevpage = value;
          OnPropertyChanged("Prevpage");
        }
      }
    }
    public String PrivateExit
    {
      get => privateexit;
      set
      {
        if (privateexit != value)
        {
          privateexit = value;
          OnPropertyChanged("PrivateExit");
        }
      }
    }
    public String Programlanguage
    {
      get => programlanguage;
      set
      {
        if (programlanguage != value)
        {
          // Programlanguage reports under its own name only. A listener watching NewLangCode or
          // R_ST_Language is not told when it changes.
          programlanguage = value;
          OnPropertyChanged("Programlanguage");
        }
      }
    }
    public String Property
    {
      get => property;
      set
      {
        if (property != value)
        {
          property = value;
          OnPropertyChanged("Property");
        }
      }
    }
    public String PswCanNeverExpir
    {
      get => pswcanneverexpir;
      set
      {
        if (pswcanneverexpir != value)
        {
          pswcanneverexpir = value;
          OnPropertyChanged("PswCanNeverExpir");
        }
      }
    }
    public String PswExpiration
    {
      get => pswexpiration;
      set
      {
        if (pswexpiration != value)
        {
          pswexpiration = value;
          OnPropertyChanged("PswExpiration");
        }
      }
    }
    public String PswInvalid
    {
      get => pswinvalid;
      set
      {
        if (pswinvalid != value)
        {
          pswinvalid = value;
          OnPropertyChanged("PswInvalid");
        }
      }
    }
    public String PswMaxLength
    {
      get => pswmaxlength;
      set
      {
        if (pswmaxlength != value)
        {
          // PswMaxLength is stored as text and is not parsed or compared with PswMinLength. A
          // maximum smaller than the minimum is accepted without complaint.
          pswmaxlength = value;
          OnPropertyChanged("PswMaxLength");
        }
      }
    }
    public String PswMinLength
    {
      get => pswminlength;
      set
      {
        if (pswminlength != value)
        {
          // PswMinLength accepts any string, including non-numeric text or null, because the
          // setter checks nothing but equality with the stored value.
          pswminlength = value;
          OnPropertyChanged("PswMinLength");
        }
      }
    }
    public String PswMustCntLowUpC
    {
      get => pswmustcntlowupc;
      set
      {
        if (pswmustcntlowupc != value)
        {
          pswmustcntlowupc = value;
          OnPropertyChanged("PswMustCntLowUpC");
        }
      }
    }
    public String PswMustCntNumber
    {
      get => pswmustcntnumber;
      set
      {
        if (pswmustcntnumber != value)
        {
          pswmustcntnumber = value;
          OnPropertyChanged("PswMustCntNumber");
        }
      }
    }
    public String PswMustCntSymbol
    {
      get => pswmustcntsymbol;
      set
      {
        if (pswmustcntsymbol != value)
        {
          pswmustcntsymbol = value;
          OnPropertyChanged("PswMustCntSymbol");
        }
      }
    }
    public String PswOldNewCantSam
    {
      get => pswoldnewcantsam;
      set
      {
        if (pswoldnewcantsam != value)
        {
          // The setter has no limit on how often it runs. Each distinct new value makes exactly
          // one call, however quickly values arrive.
          pswoldnewcantsam = value;
          OnPropertyChanged("PswOldNewCantSam");
        }
      }
    }
    public String PswsAreDfifferen
    {
      get => pswsaredfifferen;
      set
      {
        if (pswsaredfifferen != value)
        {
          pswsaredfifferen = value;
          OnPropertyChanged("PswsAreDfifferen");
        }
      }
    }
    public String Putback
    {
      get => putback;
      set
      {
        if (putback != value)
        {
          putback = value;
          OnPropertyChanged("Putback");
        }
      }
    }
    public String PutThingsToBox
    {
      get => putthingstobox;
      set
      {
        if (putthingstobox != value)
        {
          putthingstobox = value;
          OnPropertyChanged("PutThingsToBox");
        }
      }
    }
    public String R_Booking
    {
      get => r_booking;
      set
      {
        if (r_booking != value)
        {
          // The R_ properties follow the same pattern. Their underscores and capitals are part of
          // each name and must stay identical in the matching literal.
          r_booking = value;
          OnPropertyChanged("R_Booking");
        }
      }
    }
    public String R_Fleet
    {
      get => r_fleet;
      set
      {
        if (r_fleet != value)
        {
          r_fleet = value;
          OnPropertyChanged("R_Fleet");
        }
      }
    }
    public String R_Groups_MEMBERS
    {
      get => r_groups_members;
      set
      {
        if (r_groups_members != value)
        {
          // R_Groups_MEMBERS, R_Groups_RIGHTS and R_Groups_VIEW share a prefix but not a field.
          // Each reports only under its own full name.
          r_groups_members = value;
          OnPropertyChanged("R_Groups_MEMBERS");
        }
      }
    }
    public String R_Groups_RIGHTS
    {
      get => r_groups_rights;
      set
      {
        if (r_groups_rights != value)
        {
          r_groups_rights = value;
          OnPropertyChanged("R_Groups_RIGHTS");
        }
      }
    }
    public String R_Groups_VIEW
    {
      get => r_groups_view;
      set
      {
        if (r_groups_view != value)
        {
          r_groups_view = value;
          OnPropertyChanged("R_Groups_VIEW");
        }
      }
    }
    public String R_Keys_EDIT
    {
      get => r_keys_edit;
      set
      {
        if (r_keys_edit != value)
        {
          r_keys_edit = value;
          OnPropertyChanged("R_Keys_EDIT");
        }
      }
    }
    public String R_Keys_VIEW
    {
      get => r_keys_view;
      set
      {
        if (r_keys_view != value)
        {
          r_keys_view = value;
          OnPropertyChanged("R_Keys_VIEW");
        }
      }
    }
    public String R_Log
    {
      get => r_log;
      set
      {
        if (r_log != value)
        {
          r_log = value;
          OnPropertyChanged("R_Log");
        }
      }
    }
    public String R_Owners_ADD
    {
      get => r_owners_add;
      set
      {
        if (r_owners_add != value)
        {
          r_owners_add = value;
          OnPropertyChanged("R_Owners_ADD");
        }
      }
    }
    public String R_Owners_EDIT
    {
      get => r_owners_edit;
      set
      {
        if (r_owners_edit != value)
        {
          // Setting R_Owners_EDIT to the text R_Owners_VIEW already holds is still a change for
          // this property, since each property compares only against its own field.
          r_owners_edit = value;
          OnPropertyChanged("R_Owners_EDIT");
        }
      }
    }
    public String R_Owners_RIGHTS
    {
      get => r_owners_rights;
      set
      {
        if (r_owners_rights != value)
        {
          r_owners_rights = value;
          OnPropertyChanged("R_Owners_RIGHTS");
        }
      }
    }
    public String R_Owners_VIEW
    {
      get => r_owners_view;
      set
      {
        if (r_owners_view != value)
        {
          r_owners_view = value;
          OnPropertyChanged("R_Owners_VIEW");
        }
      }
    }
    public String R_PPlace_EDIT
    {
      get => r_pplace_edit;
      set
      {
        if (r_pplace_edit != value)
        {
          r_pplace_edit = value;
          OnPropertyChanged("R_PPlace_EDIT");
        }
      }
    }
    public String R_PPlace_VIEW
    {
      get => r_pplace_view;
      set
      {
        if (r_pplace_view != value)
        {
          r_pplace_view = value;
          OnPropertyChanged("R_PPlace_VIEW");
        }
      }
    }
    public String R_Report
    {
      get => r_report;
      set
      {
        if (r_report != value)
        {
          r_report = value;
          OnPropertyChanged("R_Report");
        }
      }
    }
    public String R_RiGroups_EDIT
    {
      get => r_rigroups_edit;
      set
      {
        if (r_rigroups_edit != value)
        {
          r_rigroups_edit = value;
          OnPropertyChanged("R_RiGroups_EDIT");
        }
      }
    }
    public String R_RiGroups_VIEW
    {
      get => r_rigroups_view;
      set
      {
        if (r_rigroups_view != value)
        {
          r_rigroups_view = value;
          OnPropertyChanged("R_RiGroups_VIEW");
        }
      }
    }
    public String R_Sel_Owners_EDT
    {
      get => r_sel_owners_edt;
      set
      {
        if (r_sel_owners_edt != value)
        {
          r_sel_owners_edt = value;
          OnPropertyChanged("R_Sel_Owners_EDT");
        }
      }
    }
    public String R_Setup
    {
      get => r_setup;
      set
      {
        if (r_setup != value)
        {
          // R_Setup and the R_ST_ properties after it are independent of each other. No setter
          // here updates any field but its own.
          r_setup = value;
          OnPropertyChanged("R_Setup");
        }
      }
    }
    public String R_ST_Cabinet
    {
      get => r_st_cabinet;
      set
      {
        if (r_st_cabinet != value)
        {
          r_st_cabinet = value;
          OnPropertyChanged("R_ST_Cabinet");
        }
      }
    }
    public String R_ST_CBNT_Addres
    {
      get => r_st_cbnt_addres;
      set
      {
        if (r_st_cbnt_addres != value)
        {
          r_st_cbnt_addres = value;
          OnPropertyChanged("R_ST_CBNT_Addres");
        }
      }
    }
    public String R_ST_CBNT_Calib
    {
      get => r_st_cbnt_calib;
      set
      {
        if (r_st_cbnt_calib != value)
        {
          r_st_cbnt_calib = value;
          OnPropertyChanged("R_ST_CBNT_Calib");
        }
      }
    }
    public String R_ST_CBNT_Keys
    {
      get => r_st_cbnt_keys;
      set
      {
        if (r_st_cbnt_keys != value)
        {
          r_st_cbnt_keys = value;
          OnPropertyChanged("R_ST_CBNT_Keys");
        }
      }
    }
    public String R_ST_CBNT_Scale
    {
      get => r_st_cbnt_scale;
      set
      {
        if (r_st_cbnt_scale != value)
        {
          r_st_cbnt_scale = value;
          OnPropertyChanged("R_ST_CBNT_Scale");
        }
      }
    }
    public String R_ST_CBNT_Stat
    {
      get => r_st_cbnt_stat;
      set
      {
        if (r_st_cbnt_stat != value)
        {
          // R_ST_CBNT_Stat and R_ST_CBNT_Status are different properties with similar names. A
          // change to one makes a call naming only that one.
          r_st_cbnt_stat = value;
          OnPropertyChanged("R_ST_CBNT_Stat");
        }
      }
    }
    public String R_ST_CBNT_Status
    {
      get => r_st_cbnt_status;
      set
      {
        if (r_st_cbnt_status != value)
        {
          // A listener matching on a prefix would receive both R_ST_CBNT_Stat and R_ST_CBNT_Status
          // changes. Matching on the whole name separates them.
          r_st_cbnt_status = value;
          OnPropertyChanged("R_ST_CBNT_Status");
        }
      }
    }
    public String R_ST_Commands
    {
      get => r_st_commands;
      set
      {
        if (r_st_commands != value)
        {
          r_st_commands = value;
          OnPropertyChanged("R_ST_Commands");
        }
      }
    }
    public String R_ST_Database
    {
      get => r_st_database;
      set
      {
        if (r_st_database != value)
        {
          r_st_database = value;
          OnPropertyChanged("R_ST_Database");
        }
      }
    }
    public String R_ST_DB_Backup
    {
      get => r_st_db_backup;
      set
      {
        if (r_st_db_backup != value)
        {
          r_st_db_backup = value;
          OnPropertyChanged("R_ST_DB_Backup");
        }
      }
    }
    public String R_ST_DB_Config
    {
      get => r_st_db_config;
      set
      {
        if (r_st_db_config != value)
        {
          r_st_db_config = value;
          OnPropertyChanged("R_ST_DB_Config");
        }
      }
    }
    public String R_ST_DB_GDPR
    {
      get => r_st_db_gdpr;
      set
      {
        if (r_st_db_gdpr != value)
        {
          r_st_db_gdpr = value;
          OnPropertyChanged("R_ST_DB_GDPR");
        }
      }
    }
    public String R_ST_Info
    {
      get => r_st_info;
      set
      {
        if (r_st_info != value)
        {
          r_st_info = value;
          OnPropertyChanged("R_ST_Info");
        }
      }
    }
    public String R_ST_Language
    {
      get => r_st_language;
      set
      {
        if (r_st_language != value)
        {
          // R_ST_Language is the last property in the region. A property added after it needs its
          // own field, the same equality guard and a literal that matches its name, or its changes
          // will not reach listeners.
          r_st_language = value;
          OnPropertyChanged("R_ST_Language");
        }
      }
    }
    #endregion props wpf
  }
}

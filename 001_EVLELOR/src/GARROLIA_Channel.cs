/*
 * Holds the live state of one cabinet slot and tells bound views when that state changes. Each
 * settable property raises PropertyChanged only when its value actually changes, and RESOURCE_NAME
 * is worked out on demand from FIXKEY, RESOURCE and RFID. Device readings are kept in Props, a
 * list keyed by the (DCT, BIT) pair: RefreshProp loads rows from DAL and merges them in through
 * SetProp. GetChannelInfos and GetChannelInfos2 refresh Props first, then turn chosen entries into
 * label/value pairs, formatting states as On/Off or Yes/No.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EVLELOR.DataContexts;
using System.Linq.Expressions;
using System.ComponentModel;

namespace EVLELOR
{
    public class GARROLIA_Channel : INotifyPropertyChanged
    {
        /// <summary>
        /// gateway item
        /// </summary>
        private int _GID;
        public int GID
        {
            get { return _GID; }
            set {
                if (_GID != value)
                {
                    _GID = value;
                    OnPropertyChanged("GID");
                }
            }
        }
        /// <summary>
        /// virtual box
        /// </summary>
        private int _VBA;
        public int VBA
        {
            get { return _VBA; }
            set {
                if (_VBA != value)
                {
                    _VBA = value;
                    OnPropertyChanged("VBA");
                }
            }
        }
        /// <summary>
        /// channel item
        /// </summary>
        private int _CHN;
        public int CHN
        {
            get { return _CHN; }
            set {
                if (_CHN != value)
                {
                    _CHN = value;
                    OnPropertyChanged("CHN");
                } 
            }
        }
        /// <summary>
        /// opt sensor status
        /// </summary>
        private bool _OPTO;
        public bool OPTO
        {
            get { return _OPTO; }
            set {
                if (_OPTO != value)
                {
                    _OPTO = value;
                    OnPropertyChanged("OPTO");
                } 
            }
        }
        /// <summary>
        /// rfid code
        /// </summary>
        private string _RFID = "";
        public string RFID
        {
            get { return _RFID; }
            set {
                if (_RFID != value)
                {
                    _RFID = value;
                    OnPropertyChanged("RFID");
                }
            }
        }
        /// <summary>
        /// error code
        /// </summary>
        private int _ERR_CODE;
        public int ERR_CODE
        {
            get { return _ERR_CODE; }
            set {
                if (_ERR_CODE != value)
                {
                    _ERR_CODE = value;
                    OnPropertyChanged("ERR_CODE");
                } 
            }
        }
        /// <summary>
        /// status
        /// </summary>
        private string _STATUS = "";
        public string STATUS
        {
            get { return _STATUS; }
            set {
                if (_STATUS != value)
                {
                    _STATUS = value;
                    OnPropertyChanged("STATUS");
                }
            }
        }
        private bool _FIXKEY;
        public bool FIXKEY
        {
            get { return _FIXKEY; }
            set
            {
                if (_FIXKEY != value)
                {
                    _FIXKEY = value;
                    OnPropertyChanged("FIXKEY");
                    // RESOURCE_NAME depends on FIXKEY, so its views are told to read it again as
                    // well.
                    OnPropertyChanged("RESOURCE_NAME");
                }
            }
        }
        private GARROLIA_Resource _RESOURCE;
        public GARROLIA_Resource RESOURCE
        {
            get { return _RESOURCE; }
            set {
                if (_RESOURCE != value)
                {
                    _RESOURCE = value;
                    OnPropertyChanged("RESOURCE");
                    // RESOURCE_NAME is also derived from RESOURCE, so it is notified alongside it.
                    OnPropertyChanged("RESOURCE_NAME");
                } 
            }
        }
        public string RESOURCE_NAME
        {
            get
            {
                // Builds the prefix first and then the name. FIXKEY true with RESOURCE null and
                // RFID "0" gives "[F] ". FIXKEY false with RESOURCE null and RFID "ABC" gives
                // "Unknown". With no resource, and RFID empty or "0", the result is "".
                string Res = "";
                if (FIXKEY) Res = "[F] ";
                if (RESOURCE != null) Res += RESOURCE.NAME;
                else if (RFID != "" && RFID != "0") Res += "Unknown";
                return Res;
            }
        }
        private int _WEIGHT;
        public int WEIGHT
        {
            get { return _WEIGHT; }
            set {
                if (_WEIGHT != value)
                {
                    _WEIGHT = value;
                    OnPropertyChanged("WEIGHT");
                    // A weight change also raises a STATUS notification, although _STATUS itself
                    // is left unchanged.
                    OnPropertyChanged("STATUS");
                }
            }
        }
        private bool _HasScale;
        public bool HasScale
        {
            get { return _HasScale; }
            set {
                if (_HasScale != value)
                {
                    _HasScale = value;
                    OnPropertyChanged("HasScale");
                }
            }
        }
        /// <summary>
        /// Readings keyed by (DCT, BIT). SetProp adds at most one entry per pair, but other code
        /// can also add to this public list. GetProp returns the first match when there are
        /// several.
        /// </summary>
        public List<GARROLIA_Channel_Prop> Props;
        
        public GARROLIA_Channel(int GID, int VBA, int CHN)
        {
            // Assigning through the properties raises no events here, because no handler can be
            // attached before construction ends.
            this.GID = GID;
            this.VBA = VBA;
            this.CHN = CHN;

            // Created here so that SetProp, GetProp and the info builders never see a null list.
            this.Props = new List<GARROLIA_Channel_Prop>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set channel properties value
        /// </summary>
        /// <param name="DCT">device type</param>
        /// <param name="BIT">bit type</param>
        /// <param name="STATE">state</param>
        /// <param name="DATA">data</param>
        public void SetProp(int DCT, int BIT, int STATE, string DATA)
        {
            // Upsert: an existing entry with the same DCT and BIT is changed in place, so its
            // object reference stays the same. Only an unseen pair adds a new entry.
            GARROLIA_Channel_Prop p = Props.Find(delegate(GARROLIA_Channel_Prop p1)
            {
                return p1.DCT == DCT && p1.BIT == BIT;
            });

            if (p != null)
            {
                p.STATE = STATE;
                p.DATA = DATA;
                return;
            }

            p = new GARROLIA_Channel_Prop(DCT, BIT, STATE, DATA);
            Props.Add(p);
        }
        public void SetResource(int GID, int RID)
        {
            // Writes the backing field directly, so unlike SetResourceByRFID it raises no
            // notification for RESOURCE or RESOURCE_NAME.
            _RESOURCE = GARROLIA_Resource.Get(GID, RID, "A");
        }
        public void SetResourceByRFID(string RFID)
        {
            // Both backing fields are set before any notification, so handlers see a consistent
            // RFID and RESOURCE when RESOURCE_NAME is read.
            _RESOURCE = GARROLIA_Resource.GetByRFID(RFID, "A");
            _RFID = RFID;
            // These three notifications are always raised, even when the RFID and resource are
            // unchanged.
            OnPropertyChanged("RFID");
            OnPropertyChanged("RESOURCE");
            OnPropertyChanged("RESOURCE_NAME");
        }
        public void RefreshProp(int? DCT, int? BIT)
        {
            // DCT and BIT are passed on as given, and GetChannelInfos passes null for both. Rows
            // are only merged in. Entries already in Props that are not returned keep their old
            // values and are never removed.
            List<P_TBL_ALLDEVSTS_GETResult> lst = DAL.P_TBL_ALLDEVSTS_GET(GID, VBA, CHN, DCT, BIT);
            foreach (P_TBL_ALLDEVSTS_GETResult p in lst)
            {
                SetProp(p.DCT, p.BIT, p.STATE, p.DATA);
            }
        }
        /// <summary>
        /// Get channel infos
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetChannelInfos()
        {
            Dictionary<string, string> Res = new Dictionary<string, string>();

            // Refreshes Props first so that every entry below reflects the latest rows from DAL.
            this.RefreshProp(null, null);
            // Each call adds a line only when its (DCT, BIT) entry exists, so missing readings are
            // left out rather than shown empty. The labels are distinct, so Dictionary.Add does
            // not hit a duplicate key.
            AddInfoToDict(ref Res, "Is Alive: ", 1, 1, "STATE", "YESNO");
            AddInfoToDict(ref Res, "Address OK: ", 1, 2, "STATE", "YESNO");
            AddInfoToDict(ref Res, "Parameter CRC: ", 1, 10, "DATA", "");
            AddInfoToDict(ref Res, "Flash CRC: ", 1, 22, "DATA", "");
            AddInfoToDict(ref Res, "Fix Key: ", 1, 11, "STATE", "YESNO");
            AddInfoToDict(ref Res, "Relay: ", 3, 1, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "Blue led: ", 3, 2, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "Red led: ", 3, 3, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "Opto sensor: ", 3, 4, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "Opto sensor error: ", 3, 5, "STATE", "YESNO");
            AddInfoToDict(ref Res, "Fix key error: ", 3, 6, "STATE", "YESNO");
            AddInfoToDict(ref Res, "State error: ", 3, 7, "STATE", "YESNO");
            AddInfoToDict(ref Res, "RFID: ", 3, 8, "DATA", "");
            AddInfoToDict(ref Res, "Weight: ", 3, 20, "DATA", "", " g");
            string ver1 = GetDataFromProp(1, 20, "0000");
            string ver2 = GetDataFromProp(1, 21, "0000");
            string ver = ver1.Substring(0, 2) + "." + ver1.Substring(2) + "." + ver2.Substring(0, 2) + "." + ver2.Substring(2);
            Res.Add("Version: ", ver);

            return Res;
        }
        public Dictionary<string, string> GetChannelInfos2()
        {
            // A shorter summary: it leaves out the address, CRC, error flags and version lines of
            // GetChannelInfos.
            Dictionary<string, string> Res = new Dictionary<string, string>();

            this.RefreshProp(null, null);
            AddInfoToDict(ref Res, "Is Alive: ", 1, 1, "STATE", "YESNO");
            AddInfoToDict(ref Res, "Fix Key: ", 1, 11, "STATE", "YESNO");
            AddInfoToDict(ref Res, "Relay: ", 3, 1, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "Blue led: ", 3, 2, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "Red led: ", 3, 3, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "Opto sensor: ", 3, 4, "STATE", "ONOFF");
            AddInfoToDict(ref Res, "RFID: ", 3, 8, "DATA", "");
            AddInfoToDict(ref Res, "Weight: ", 3, 20, "DATA", "", " g");

            return Res;
        }
        /// <summary>
        /// Get props value
        /// </summary>
        /// <param name="DCT"></param>
        /// <param name="BIT"></param>
        /// <returns></returns>
        private GARROLIA_Channel_Prop GetProp(int DCT, int BIT)
        {
            // Returns null when no entry matches; the callers check for that before reading the
            // entry.
            return Props.Where(p => p.DCT == DCT && p.BIT == BIT).FirstOrDefault();
        }
        /// <summary>
        /// Get data from channel props
        /// </summary>
        /// <param name="DCT"></param>
        /// <param name="BIT"></param>
        /// <param name="DefValue"></param>
        /// <returns></returns>
        private string GetDataFromProp(int DCT, int BIT, string DefValue)
        {
            GARROLIA_Channel_Prop prop = GetProp(DCT, BIT);
            if (prop != null)
            {
                // A null or empty DATA counts the same as a missing entry and yields DefValue.
                if (string.IsNullOrEmpty(prop.DATA))
                {
                    return DefValue;
                }
                else
                {
                    return prop.DATA;
                }
            }
            else
            {
                return DefValue;
            }
        }
        /// <summary>
        /// add to channel infos dictionary
        /// </summary>
        /// <param name="Dict"></param>
        /// <param name="PropName"></param>
        /// <param name="DCT"></param>
        /// <param name="BIT"></param>
        /// <param name="PropType"></param>
        /// <param name="StateConvType"></param>
        private void AddInfoToDict(ref Dictionary<string, string> Dict, string PropName, int DCT, int BIT, string PropType, string StateConvType)
        {
            // Passes an empty suffix, so DATA values are shown with nothing appended.
            AddInfoToDict(ref Dict, PropName, DCT, BIT, PropType, StateConvType, "");
        }

        private void AddInfoToDict(ref Dictionary<string, string> Dict, string PropName, int DCT, int BIT, string PropType, string StateConvType, string DataDesc)
        {
            // Nothing is added when the entry is absent, so the dictionary holds only the readings
            // that are present.
            GARROLIA_Channel_Prop prop = GetProp(DCT, BIT);
            if (prop != null)
            {
                string Value = "";
                // Any PropType other than "STATE" is treated as data. For example, DATA "150" with
                // suffix " g" gives "150 g".
                if (PropType == "STATE")
                {
                    Value = GetStateStr(prop.STATE, StateConvType);
                }
                else
                {
                    Value = prop.DATA + DataDesc;
                }
                Dict.Add(PropName, Value);
            }
        }
        /// <summary>
        /// convert state value to string
        /// </summary>
        /// <param name="State"></param>
        /// <param name="StateConvType"></param>
        /// <returns></returns>
        private string GetStateStr(int State, string StateConvType)
        {
            string Res = "";
            if (StateConvType == "ONOFF")
            {
                // Convert.ToBoolean(int) is false only for 0, so a State of 2 still gives "On".
                if (Convert.ToBoolean(State) == false) Res = "Off";
                else Res = "On";
            }
            if (StateConvType == "YESNO")
            {
                if (Convert.ToBoolean(State) == false) Res = "No";
                else Res = "Yes";
            }
            // An unknown conversion type, including the empty string passed for data entries,
            // returns "".
            return Res;
        }
        public void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Does nothing when no handler is attached, which is the case during construction.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                // Builds new event arguments on each call, carrying the given property name.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

/*
 * Holds one LINQ to SQL result row: two identifiers, a key name, an owner name, a state string, a
 * modification time and five integer A_ columns. It renders the row as one semicolon-separated
 * line through IExportableToCSV. GID, RID and the A_ columns are plain ints declared NOT NULL, so
 * they read 0 until a value is assigned. ToCSV mixes direct column text with lookups in
 * GARROLIA_Util and converts MOD_DATE to local time before formatting it.
 */
using System;
using EVLELOR.GARROLIA_Interfaces;
using EVLELOR.Common;
using GalveLor;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVLELOR.DataContexts {
    public class P_WEB_OWNER_KEY_STATE_GETALLResult : IExportableToCSV {
        #region Member attributes
        private System.Nullable<int> _TOTALROWCNT;
        private System.Nullable<long> _ROWNUMBER;
        private int _GID;
        private int _RID;
        private string _KEYNAME;
        private string _OWNER_NAME;
        private string _RES_STATE;
        private System.Nullable<System.DateTime> _MOD_DATE;
        /// <summary>
        /// These five fields are plain ints to match their Int NOT NULL columns, so a
        /// default-constructed row holds 0 in each.
        /// </summary>
        private int _A_GID;
        private int _A_VBA;
        private int _A_CHN;
        private int _A_DCT;
        private int _A_BIT;
        #endregion
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TOTALROWCNT", DbType="Int")]
        public System.Nullable<int> TOTALROWCNT {
            get {
                return this._TOTALROWCNT;
            }
            set {
                if ((this._TOTALROWCNT != value)) {
                    this._TOTALROWCNT = value;
                }
            }
        }

        /// <summary>
        /// ROWNUMBER is a nullable long to match its BigInt column, unlike the nullable int used
        /// for the total row count.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROWNUMBER", DbType="BigInt")]
        public System.Nullable<long> ROWNUMBER {
            get {
                return this._ROWNUMBER;
            }
            set {
                if ((this._ROWNUMBER != value)) {
                    this._ROWNUMBER = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL")]
        public int GID {
            get {
                return this._GID;
            }
            set {
                if ((this._GID != value)) {
                    this._GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RID", DbType="Int NOT NULL")]
        public int RID {
            get {
                return this._RID;
            }
            set {
                if ((this._RID != value)) {
                    this._RID = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull=false tells LINQ to SQL the column never holds null. The setter itself
        /// performs no such check.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEYNAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
        public string KEYNAME {
            get {
                return this._KEYNAME;
            }
            set {
                if ((this._KEYNAME != value)) {
                    this._KEYNAME = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNER_NAME", DbType="NVarChar(250)")]
        public string OWNER_NAME {
            get {
                return this._OWNER_NAME;
            }
            set {
                if ((this._OWNER_NAME != value)) {
                    this._OWNER_NAME = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_STATE", DbType="NVarChar(MAX)")]
        public string RES_STATE {
            get {
                return this._RES_STATE;
            }
            set {
                if ((this._RES_STATE != value)) {
                    this._RES_STATE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOD_DATE", DbType="DateTime")]
        public System.Nullable<System.DateTime> MOD_DATE {
            get {
                return this._MOD_DATE;
            }
            set {
                if ((this._MOD_DATE != value)) {
                    this._MOD_DATE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_GID", DbType="Int NOT NULL")]
        public int A_GID {
            get {
                return this._A_GID;
            }
            set {
                if ((this._A_GID != value)) {
                    this._A_GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_VBA", DbType="Int NOT NULL")]
        public int A_VBA {
            get {
                return this._A_VBA;
            }
            set {
                if ((this._A_VBA != value)) {
                    this._A_VBA = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_CHN", DbType="Int NOT NULL")]
        public int A_CHN {
            get {
                return this._A_CHN;
            }
            set {
                if ((this._A_CHN != value)) {
                    this._A_CHN = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_DCT", DbType="Int NOT NULL")]
        public int A_DCT {
            get {
                return this._A_DCT;
            }
            set {
                if ((this._A_DCT != value)) {
                    this._A_DCT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_BIT", DbType="Int NOT NULL")]
        public int A_BIT {
            get {
                return this._A_BIT;
            }
            set {
                if ((this._A_BIT != value)) {
                    this._A_BIT = value;
                }
            }
        }

        #region Functions
        /// <summary>
        /// Writes six fields in a fixed order: alias text for GID, KEYNAME, OWNER_NAME, RES_STATE,
        /// text from the A_ columns, and MOD_DATE. A separator follows each of the first five
        /// fields even when that field is empty, so every line has exactly five semicolons plus any
        /// inside the values.
        /// </summary>
        public string ToCSV(string Lang) {
            string _Export_Str = "";
            // When the check on GID fails, the first field stays empty and only its separator
            // follows.
            if (CU.DataIsNotNull(this.GID)) _Export_Str = GARROLIA_Util.GetAliasName(Convert.ToInt32(this.GID), false);
            _Export_Str += ";";
            _Export_Str += this.KEYNAME + ";";
            _Export_Str += this.OWNER_NAME + ";";
            _Export_Str += this.RES_STATE + ";";
            if (this.A_CHN.ToString().Length > 0)
            {
                // Any exception from the conversions or from GetKP_Str is swallowed. Because +=
                // runs only after its right side has been fully evaluated, nothing is appended in
                // that case. The fifth field is left empty and the export carries on.
                try
                {
                    if (CU.DataIsNotNull(this.A_VBA))
                    {
                        // When the check on A_VBA passes, A_VBA and A_CHN both go to GetKP_Str.
                        // Otherwise the fifth field is A_CHN written as plain digits, e.g. 12
                        // gives "12".
                        int numBurn = Convert.ToInt32(this.A_VBA);
                        _Export_Str += GARROLIA_Util.GetKP_Str(numBurn, Convert.ToInt32(this.A_CHN));
                    }
                    else 
                    {
                        _Export_Str += this.A_CHN.ToString();
                    }
                } catch {
                }
            }
            
            _Export_Str += ";";
            // ToLocalTime converts to the local time zone of the machine running this code, and it
            // treats a value whose Kind is Unspecified as UTC. With no MOD_DATE the last field is
            // empty, so the line ends with a separator.
            if (MOD_DATE.HasValue) _Export_Str += MOD_DATE.Value.ToLocalTime().ToString(GS.ShortDateTimeFormatStr);
            return _Export_Str;
        }
        #endregion
        #region Constructor decl.
        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create each row before it fills the
        /// fields.
        /// </summary>
        public P_WEB_OWNER_KEY_STATE_GETALLResult()
        {
        }
        #endregion
    }
}

/*
 * Holds one row of a LINQ to SQL query result: owner name parts, contact details, identifiers, a
 * code name and type, and a resources string. Each column is copied into a private backing field
 * named by its ColumnAttribute Storage value. The four name columns are combined into FullName,
 * which is computed on every read and cannot be set. ToCSV builds one semicolon-separated line of
 * four fields for IExportableToCSV: FullName, CODENAME, a text form of CODE_TYPE for the requested
 * language, and RESOURCES. Rows hold nothing beyond their column values, and their members can be
 * called in any order.
 */
using System;
using EVLELOR.GARROLIA_Interfaces;
using EVLELOR.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVLELOR.DataContexts {
    public class P_WEB_OWNER_KEYRIGHTS_GETALLResult : IExportableToCSV {
        #region Properties
        /// <summary>
        /// Built on each read from NAME_PREFIX, FIRSTNAME, MIDNAME and LASTNAME. A null part joins
        /// as an empty string, so a missing part leaves extra spaces that the Replace passes and
        /// Trim then remove. Example: prefix null, first "Ann", middle null, last "Lee" gives " Ann
        /// Lee", then " Ann Lee", then "Ann Lee". All four null gives three spaces, then two, then
        /// one, then the empty string.
        /// </summary>
        public string FullName {
            get {
                // Each Replace pass turns every pair of spaces into one, so a run of up to four
                // spaces ends as one (4 to 2 to 1). A run of five ends as two (5 to 3 to 2). Trim
                // only clears spaces at the two ends.
                return (NAME_PREFIX + " " + FIRSTNAME + " " + MIDNAME + " " + LASTNAME).Replace("  ", " ").Replace("  ", " ").Trim();
            }
            // Assignments are accepted and discarded, so the value always comes from the four name
            // columns.
            set {}
        }
        #endregion

        #region Member attributes
        /// <summary>
        /// Backing fields named by each ColumnAttribute Storage string. LINQ to SQL writes query
        /// values straight into these fields rather than through the property setters, so renaming
        /// a field without changing its Storage string breaks the mapping.
        /// </summary>
        private System.Nullable<int> _TOTALROWCNT;
        private System.Nullable<int> _ROWNUM;
        private System.Nullable<int> _GID;
        private System.Nullable<int> _OID;
        private string _NAME_PREFIX;
        private string _FIRSTNAME;
        private string _MIDNAME;
        private string _LASTNAME;
        private System.Nullable<int> _OWN_TYPE;
        private string _OWN_ADDR;
        private string _TEL_NUM1;
        private string _TEL_NUM2;
        private string _EXTR_INFO1;
        private string _EXTR_INFO2;
        private string _EXTR_INFO3;
        private string _EXTR_INFO4;
        private System.Nullable<int> _GID_CID;
        private System.Nullable<int> _CID;
        private System.Nullable<int> _GID_TID;
        private System.Nullable<int> _TID;
        private System.Nullable<int> _CODE_TYPE;
        private string _CODENAME;
        private string _MASK;
        private string _DEL_STAT;
        private string _RESOURCES;
        #endregion
        /// <summary>
        /// Every column property below follows this pattern: the getter returns the backing field,
        /// and the setter stores a value only when it differs, with no change notification. Integer
        /// columns use Nullable&lt;int&gt; and text columns use string, since no DbType in this
        /// class says NOT NULL and any column may come back null.
        /// </summary>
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROWNUM", DbType="Int")]
        public System.Nullable<int> ROWNUM {
            get {
                return this._ROWNUM;
            }
            set {
                if ((this._ROWNUM != value)) {
                    this._ROWNUM = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int")]
        public System.Nullable<int> GID {
            get {
                return this._GID;
            }
            set {
                if ((this._GID != value)) {
                    this._GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int")]
        public System.Nullable<int> OID {
            get {
                return this._OID;
            }
            set {
                if ((this._OID != value)) {
                    this._OID = value;
                }
            }
        }

        /// <summary>
        /// The NVarChar and VarChar lengths in DbType describe the result columns only. No setter
        /// checks them, so code can assign longer strings than the column allows.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME_PREFIX", DbType="NVarChar(5)")]
        public string NAME_PREFIX {
            get {
                return this._NAME_PREFIX;
            }
            set {
                if ((this._NAME_PREFIX != value)) {
                    this._NAME_PREFIX = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTNAME", DbType="NVarChar(80)")]
        public string FIRSTNAME {
            get {
                return this._FIRSTNAME;
            }
            set {
                if ((this._FIRSTNAME != value)) {
                    this._FIRSTNAME = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MIDNAME", DbType="NVarChar(80)")]
        public string MIDNAME {
            get {
                return this._MIDNAME;
            }
            set {
                if ((this._MIDNAME != value)) {
                    this._MIDNAME = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LASTNAME", DbType="NVarChar(80)")]
        public string LASTNAME {
            get {
                return this._LASTNAME;
            }
            set {
                if ((this._LASTNAME != value)) {
                    this._LASTNAME = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_TYPE", DbType="Int")]
        public System.Nullable<int> OWN_TYPE {
            get {
                return this._OWN_TYPE;
            }
            set {
                if ((this._OWN_TYPE != value)) {
                    this._OWN_TYPE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_ADDR", DbType="NVarChar(100)")]
        public string OWN_ADDR {
            get {
                return this._OWN_ADDR;
            }
            set {
                if ((this._OWN_ADDR != value)) {
                    this._OWN_ADDR = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL_NUM1", DbType="NVarChar(20)")]
        public string TEL_NUM1 {
            get {
                return this._TEL_NUM1;
            }
            set {
                if ((this._TEL_NUM1 != value)) {
                    this._TEL_NUM1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL_NUM2", DbType="NVarChar(20)")]
        public string TEL_NUM2 {
            get {
                return this._TEL_NUM2;
            }
            set {
                if ((this._TEL_NUM2 != value)) {
                    this._TEL_NUM2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO1", DbType="NVarChar(50)")]
        public string EXTR_INFO1 {
            get {
                return this._EXTR_INFO1;
            }
            set {
                if ((this._EXTR_INFO1 != value)) {
                    this._EXTR_INFO1 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO2", DbType="NVarChar(50)")]
        public string EXTR_INFO2 {
            get {
                return this._EXTR_INFO2;
            }
            set {
                if ((this._EXTR_INFO2 != value)) {
                    this._EXTR_INFO2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO3", DbType="NVarChar(50)")]
        public string EXTR_INFO3 {
            get {
                return this._EXTR_INFO3;
            }
            set {
                if ((this._EXTR_INFO3 != value)) {
                    this._EXTR_INFO3 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO4", DbType="NVarChar(50)")]
        public string EXTR_INFO4 {
            get {
                return this._EXTR_INFO4;
            }
            set {
                if ((this._EXTR_INFO4 != value)) {
                    this._EXTR_INFO4 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_CID", DbType="Int")]
        public System.Nullable<int> GID_CID {
            get {
                return this._GID_CID;
            }
            set {
                if ((this._GID_CID != value)) {
                    this._GID_CID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int")]
        public System.Nullable<int> CID {
            get {
                return this._CID;
            }
            set {
                if ((this._CID != value)) {
                    this._CID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int")]
        public System.Nullable<int> GID_TID {
            get {
                return this._GID_TID;
            }
            set {
                if ((this._GID_TID != value)) {
                    this._GID_TID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
        public System.Nullable<int> TID {
            get {
                return this._TID;
            }
            set {
                if ((this._TID != value)) {
                    this._TID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE_TYPE", DbType="Int")]
        public System.Nullable<int> CODE_TYPE {
            get {
                return this._CODE_TYPE;
            }
            set {
                if ((this._CODE_TYPE != value)) {
                    this._CODE_TYPE = value;
                }
            }
        }

        /// <summary>
        /// CODENAME is written as the second export field, directly after FullName.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODENAME", DbType="NVarChar(64)")]
        public string CODENAME {
            get {
                return this._CODENAME;
            }
            set {
                if ((this._CODENAME != value)) {
                    this._CODENAME = value;
                }
            }
        }

        /// <summary>
        /// MASK is mapped but not used by FullName or ToCSV.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20)")]
        public string MASK {
            get {
                return this._MASK;
            }
            set {
                if ((this._MASK != value)) {
                    this._MASK = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1)")]
        public string DEL_STAT {
            get {
                return this._DEL_STAT;
            }
            set {
                if ((this._DEL_STAT != value)) {
                    this._DEL_STAT = value;
                }
            }
        }

        /// <summary>
        /// RESOURCES can hold up to 4000 characters and is written last by ToCSV, so it ends the
        /// exported line with no separator after it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RESOURCES", DbType="NVarChar(4000)")]
        public string RESOURCES {
            get {
                return this._RESOURCES;
            }
            set {
                if ((this._RESOURCES != value)) {
                    this._RESOURCES = value;
                }
            }
        }

        /// <summary>
        /// Joins four fields with semicolons and adds no trailing separator. A null CODENAME or
        /// RESOURCES joins as an empty field, so a row with every value null still gives ";;" plus
        /// whatever GetCodeTypeStr returns for null, e.g. ";x;" if it returns "x". The field
        /// positions stay fixed because no value is quoted or left out.
        /// </summary>
        public string ToCSV(string Lang) {
            string _Export_Str = this.FullName + ";";
            _Export_Str += this.CODENAME + ";";
            // CODE_TYPE is passed still nullable, together with Lang, so GetCodeTypeStr decides
            // what a null code type becomes in the third field.
            _Export_Str += GARROLIA_Util.GetCodeTypeStr(this.CODE_TYPE, Lang) + ";";
            _Export_Str += this.RESOURCES;
            return _Export_Str;
        }

        #region Constructor decl.
        /// <summary>
        /// LINQ to SQL needs a parameterless constructor to create each row before filling its
        /// fields. Every field starts null here.
        /// </summary>
        public P_WEB_OWNER_KEYRIGHTS_GETALLResult()
        {
        }
        #endregion
    }
}

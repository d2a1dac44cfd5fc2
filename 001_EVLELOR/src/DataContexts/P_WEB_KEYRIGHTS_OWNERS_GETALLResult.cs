using System;
using EVLELOR.GARROLIA_Interfaces;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace EVLELOR.DataContexts {
    public class P_WEB_KEYRIGHTS_OWNERS_GETALLResult : IExportableToCSV {
        #region Member attributes
        private System.Nullable<int> _TOTALROWCNT;
        private System.Nullable<int> _ROWNUM;
        private System.Nullable<int> _GID;
        private System.Nullable<int> _RID;
        private System.Nullable<int> _TYPE;
        private string _NAME;
        private string _DESCRIPTION;
        private string _MASK;
        private string _L_CODE;
        private System.Nullable<int> _L_VBA;
        private System.Nullable<int> _L_CHN;
        private string _DEL_STAT;
        private string _OWNERS;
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RID", DbType="Int")]
        public System.Nullable<int> RID {
            get {
                return this._RID;
            }
            set {
                if ((this._RID != value)) {
                    this._RID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="Int")]
        public System.Nullable<int> TYPE {
            get {
                return this._TYPE;
            }
            set {
                if ((this._TYPE != value)) {
                    this._TYPE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(32)")]
        public string NAME {
            get {
                return this._NAME;
            }
            set {
                if ((this._NAME != value)) {
                    this._NAME = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DESCRIPTION", DbType="NVarChar(500)")]
        public string DESCRIPTION {
            get {
                return this._DESCRIPTION;
            }
            set {
                if ((this._DESCRIPTION != value)) {
                    this._DESCRIPTION = value;
                }
            }
        }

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_CODE", DbType="VarChar(128)")]
        public string L_CODE {
            get {
                return this._L_CODE;
            }
            set {
                if ((this._L_CODE != value)) {
                    this._L_CODE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_VBA", DbType="Int")]
        public System.Nullable<int> L_VBA {
            get {
                return this._L_VBA;
            }
            set {
                if ((this._L_VBA != value)) {
                    this._L_VBA = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_CHN", DbType="Int")]
        public System.Nullable<int> L_CHN {
            get {
                return this._L_CHN;
            }
            set {
                if ((this._L_CHN != value)) {
                    this._L_CHN = value;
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNERS", DbType="NVarChar(4000)")]
        public string OWNERS {
            get {
                return this._OWNERS;
            }
            set {
                if ((this._OWNERS != value)) {
                    this._OWNERS = value;
                }
            }
        }

        public string ToCSV(string Lang) {
            string _Export_Str = this.NAME + ";";
            _Export_Str += this.DESCRIPTION + ";";
            _Export_Str += this.OWNERS;
            return _Export_Str;
        }

        #region Constructor decl.
        public P_WEB_KEYRIGHTS_OWNERS_GETALLResult()
        {
        }
        #endregion
    }
}

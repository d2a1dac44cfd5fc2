/*
 * Holds one row of a LINQ to SQL stored-procedure result: nullable integer ids and counters, plus
 * length-limited string columns for the code, its masks and the owner's name parts. LINQ to SQL
 * fills each mapped column through the private field named in its ColumnAttribute Storage, so the
 * public setters run only when other code assigns them. Each mapped setter stores a value only
 * when it differs from the current one, and raises no change notification. Selected is the one
 * unmapped property, and the only one that raises PropertyChanged through OnPropertyChanged.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using GalveLor;

namespace EVLELOR.DataContexts
{
    /// <summary>
    /// The class implements INotifyPropertyChanged, yet only Selected notifies. A view bound to
    /// CODENAME or OWNER_NAME will not refresh when code changes those values after the row is
    /// shown.
    /// </summary>
    public class P_WEB_AC_WITH_OWNERS_GETALLResult : INotifyPropertyChanged
    {
        /// <summary>
        /// This field has no ColumnAttribute, so materialization never touches it. It starts false
        /// on every new row and changes only through the Selected setter.
        /// </summary>
        private bool _Selected;

        private System.Nullable<int> _TOTALROWCNT;

        private System.Nullable<int> _ROWNUM;

        private System.Nullable<int> _GID_CID;

        private System.Nullable<int> _CID;

        private System.Nullable<int> _GID_OID;

        private System.Nullable<int> _OID;

        private string _CODENAME;

        private System.Nullable<int> _CODE_TYPE;

        private string _ACCCESS_MASK;

        private string _NAME_PREFIX;

        private string _FIRSTNAME;

        private string _MIDNAME;

        private string _LASTNAME;

        private System.Nullable<int> _OWN_TYPE;

        private string _OWNER_MASK;

        private string _OWNER_NAME;
        /// <summary>
        /// The value is held only in memory on this row, and it is lost when the rows are queried
        /// again.
        /// </summary>
        public bool Selected
        {
            get
            {
                return this._Selected;
            }
            set
            {
                // Skipping equal values stops a two-way binding from raising PropertyChanged again
                // when it writes back the value it just read. Setting true on a row that is
                // already true raises no event.
                if ((this._Selected != value))
                {
                    this._Selected = value;
                    // The name must match the property exactly, or bound views will ignore the
                    // notification.
                    this.OnPropertyChanged("Selected");
                }
            }
        }

        #region 属性
        /// <summary>
        /// Storage names the private field, and LINQ to SQL assigns that field directly when it
        /// reads result rows. A rename of _TOTALROWCNT must therefore be matched in this string, or
        /// mapping fails at runtime.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TOTALROWCNT", DbType = "Int")]
        public System.Nullable<int> TOTALROWCNT
        {
            get
            {
                return this._TOTALROWCNT;
            }
            set
            {
                // This is a lifted comparison on Nullable<int>. Null != null is false, so nothing
                // is assigned, while null != 5 is true, so 5 is stored.
                if ((this._TOTALROWCNT != value))
                {
                    this._TOTALROWCNT = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUM", DbType = "Int")]
        public System.Nullable<int> ROWNUM
        {
            get
            {
                return this._ROWNUM;
            }
            set
            {
                if ((this._ROWNUM != value))
                {
                    this._ROWNUM = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID_CID", DbType = "Int")]
        public System.Nullable<int> GID_CID
        {
            get
            {
                return this._GID_CID;
            }
            set
            {
                if ((this._GID_CID != value))
                {
                    this._GID_CID = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CID", DbType = "Int")]
        public System.Nullable<int> CID
        {
            get
            {
                return this._CID;
            }
            set
            {
                if ((this._CID != value))
                {
                    this._CID = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID_OID", DbType = "Int")]
        public System.Nullable<int> GID_OID
        {
            get
            {
                return this._GID_OID;
            }
            set
            {
                if ((this._GID_OID != value))
                {
                    this._GID_OID = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OID", DbType = "Int")]
        public System.Nullable<int> OID
        {
            get
            {
                return this._OID;
            }
            set
            {
                if ((this._OID != value))
                {
                    this._OID = value;
                }
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// The NVarChar(64) in DbType only describes the column. The setter accepts a string of any
        /// length, and null as well.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CODENAME", DbType = "NVarChar(64)")]
        public string CODENAME
        {
            get
            {
                return this._CODENAME;
            }
            set
            {
                // The string != operator compares by content, not by reference, so assigning an
                // equal copy of the current text is skipped.
                if ((this._CODENAME != value))
                {
                    this._CODENAME = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CODE_TYPE", DbType = "Int")]
        public System.Nullable<int> CODE_TYPE
        {
            get
            {
                return this._CODE_TYPE;
            }
            set
            {
                if ((this._CODE_TYPE != value))
                {
                    this._CODE_TYPE = value;
                }
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// Every reference to this column, including the Storage string, uses the name ACCCESS_MASK
        /// with this exact spelling. Binding paths and queries must spell it the same way.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ACCCESS_MASK", DbType = "VarChar(20)")]
        public string ACCCESS_MASK
        {
            get
            {
                return this._ACCCESS_MASK;
            }
            set
            {
                if ((this._ACCCESS_MASK != value))
                {
                    this._ACCCESS_MASK = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NAME_PREFIX", DbType = "NVarChar(5)")]
        public string NAME_PREFIX
        {
            get
            {
                return this._NAME_PREFIX;
            }
            set
            {
                if ((this._NAME_PREFIX != value))
                {
                    this._NAME_PREFIX = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_FIRSTNAME", DbType = "NVarChar(80)")]
        public string FIRSTNAME
        {
            get
            {
                return this._FIRSTNAME;
            }
            set
            {
                if ((this._FIRSTNAME != value))
                {
                    this._FIRSTNAME = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MIDNAME", DbType = "NVarChar(80)")]
        public string MIDNAME
        {
            get
            {
                return this._MIDNAME;
            }
            set
            {
                if ((this._MIDNAME != value))
                {
                    this._MIDNAME = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LASTNAME", DbType = "NVarChar(80)")]
        public string LASTNAME
        {
            get
            {
                return this._LASTNAME;
            }
            set
            {
                if ((this._LASTNAME != value))
                {
                    this._LASTNAME = value;
                }
            }
        }
        #endregion
        #region 属性
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWN_TYPE", DbType = "Int")]
        public System.Nullable<int> OWN_TYPE
        {
            get
            {
                return this._OWN_TYPE;
            }
            set
            {
                if ((this._OWN_TYPE != value))
                {
                    this._OWN_TYPE = value;
                }
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// VarChar(20) is a non-Unicode type, unlike the NVarChar name columns.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWNER_MASK", DbType = "VarChar(20)")]
        public string OWNER_MASK
        {
            get
            {
                return this._OWNER_MASK;
            }
            set
            {
                if ((this._OWNER_MASK != value))
                {
                    this._OWNER_MASK = value;
                }
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// OWNER_NAME is a separate column with its own NVarChar(250) value. The class does not
        /// build it from NAME_PREFIX, FIRSTNAME, MIDNAME and LASTNAME, so it can differ from them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWNER_NAME", DbType = "NVarChar(250)")]
        public string OWNER_NAME
        {
            get
            {
                return this._OWNER_NAME;
            }
            set
            {
                if ((this._OWNER_NAME != value))
                {
                    this._OWNER_NAME = value;
                }
            }
        }
        #endregion
        /// <summary>
        /// Rows are usually created by LINQ to SQL, so subscribers are only added after a row
        /// reaches the view or other calling code.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        #region INotifyPropertyChanged成员

        /// <summary>
        /// This method is public, so outside code can raise a notification for any property name,
        /// such as after assigning a mapped column. No check is made that the name exists.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local first keeps the null check and the call on the same
            // reference. If the last subscriber detaches between them, the call still goes to the
            // copied handler rather than failing on null.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }

        }

        #endregion
    }
}

/*
 * Holds one row of a stored-procedure result as a plain object: LINQ to SQL fills each
 * column-mapped property by writing straight into the private field named in its Storage setting.
 * Selected has no column mapping, so it is a client-side flag that every row starts with as false.
 * Only Selected raises PropertyChanged, through OnPropertyChanged, so a view bound to GROUP_NAME
 * or any other column property sees no refresh when code changes that property later. Every setter
 * compares before it assigns, so writing the value a property already holds changes nothing.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;

namespace EVLELOR.DataContexts
{
    /// <summary>
    /// The INotifyPropertyChanged support covers the Selected flag alone; the column properties are
    /// plain get/set pairs around their backing fields.
    /// </summary>
    public class P_TBL_RESOURCE_GRP_GETALLResult : INotifyPropertyChanged
    {

        /// <summary>
        /// No ColumnAttribute refers to this field, so materializing a row never touches it and it
        /// keeps the bool default of false until code or a binding sets Selected.
        /// </summary>
        private bool _Selected;

        private int _GID;

        private int _RGID;

        private int _GID_TID;

        private int _TID;

        private int _TYPE;

        private string _GROUP_NAME;

        private string _GROUP_DESC;

        private string _MASK;

        private int _LM_OPER_GID;

        private int _LM_OPER_ID;

        private System.DateTime _LM_DATE;

        private string _DEL_STAT;

        private int _SYNC_STAT;

        private System.Nullable<int> _CHK;

        public bool Selected
        {
            get
            {
                return this._Selected;
            }
            set
            {
                // Because of this check, repeated writes of the same value raise nothing: setting
                // true on a row that is already true fires no event, while true to false stores
                // the value and fires once.
                if ((this._Selected != value))
                {
                    this._Selected = value;
                    // The string must match the property name exactly, or bindings on Selected
                    // will not refresh.
                    this.OnPropertyChanged("Selected");
                }
            }
        }

        /// <summary>
        /// Storage points LINQ to SQL at _GID, so the column value is written into the field
        /// directly rather than through this setter, and the comparison below runs only when code
        /// assigns GID.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID", DbType = "Int NOT NULL")]
        public int GID
        {
            get
            {
                return this._GID;
            }
            set
            {
                if ((this._GID != value))
                {
                    this._GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RGID", DbType = "Int NOT NULL")]
        public int RGID
        {
            get
            {
                return this._RGID;
            }
            set
            {
                if ((this._RGID != value))
                {
                    this._RGID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID_TID", DbType = "Int NOT NULL")]
        public int GID_TID
        {
            get
            {
                return this._GID_TID;
            }
            set
            {
                if ((this._GID_TID != value))
                {
                    this._GID_TID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TID", DbType = "Int NOT NULL")]
        public int TID
        {
            get
            {
                return this._TID;
            }
            set
            {
                if ((this._TID != value))
                {
                    this._TID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TYPE", DbType = "Int NOT NULL")]
        public int TYPE
        {
            get
            {
                return this._TYPE;
            }
            set
            {
                if ((this._TYPE != value))
                {
                    this._TYPE = value;
                }
            }
        }

        /// <summary>
        /// CanBeNull = false marks the column as never null, matching NOT NULL; the NVarChar(200)
        /// size here differs from the NVarChar(32) declared for the same column in the by-type
        /// result.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GROUP_NAME", DbType = "NVarChar(200) NOT NULL", CanBeNull = false)]
        public string GROUP_NAME
        {
            get
            {
                return this._GROUP_NAME;
            }
            set
            {
                if ((this._GROUP_NAME != value))
                {
                    this._GROUP_NAME = value;
                }
            }
        }

        /// <summary>
        /// Without NOT NULL in its DbType, GROUP_DESC can hold null, and the string != in the
        /// setter treats null and an empty string as different values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GROUP_DESC", DbType = "NVarChar(128)")]
        public string GROUP_DESC
        {
            get
            {
                return this._GROUP_DESC;
            }
            set
            {
                if ((this._GROUP_DESC != value))
                {
                    this._GROUP_DESC = value;
                }
            }
        }

        /// <summary>
        /// MASK is also nullable; string != compares contents, so assigning an equal string
        /// instance is skipped.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MASK", DbType = "VarChar(20)")]
        public string MASK
        {
            get
            {
                return this._MASK;
            }
            set
            {
                if ((this._MASK != value))
                {
                    this._MASK = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_OPER_GID", DbType = "Int NOT NULL")]
        public int LM_OPER_GID
        {
            get
            {
                return this._LM_OPER_GID;
            }
            set
            {
                if ((this._LM_OPER_GID != value))
                {
                    this._LM_OPER_GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_OPER_ID", DbType = "Int NOT NULL")]
        public int LM_OPER_ID
        {
            get
            {
                return this._LM_OPER_ID;
            }
            set
            {
                if ((this._LM_OPER_ID != value))
                {
                    this._LM_OPER_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_DATE", DbType = "DateTime NOT NULL")]
        public System.DateTime LM_DATE
        {
            get
            {
                return this._LM_DATE;
            }
            set
            {
                if ((this._LM_DATE != value))
                {
                    this._LM_DATE = value;
                }
            }
        }

        /// <summary>
        /// VarChar(1) maps to a one-character string rather than a char, so DEL_STAT is compared
        /// and stored as text.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DEL_STAT", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string DEL_STAT
        {
            get
            {
                return this._DEL_STAT;
            }
            set
            {
                if ((this._DEL_STAT != value))
                {
                    this._DEL_STAT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SYNC_STAT", DbType = "Int NOT NULL")]
        public int SYNC_STAT
        {
            get
            {
                return this._SYNC_STAT;
            }
            set
            {
                if ((this._SYNC_STAT != value))
                {
                    this._SYNC_STAT = value;
                }
            }
        }

        /// <summary>
        /// CHK is the only nullable int column; the lifted != below treats null and any number as
        /// different, so null to 0 stores 0, while null to null stores nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CHK", DbType = "Int")]
        public System.Nullable<int> CHK
        {
            get
            {
                return this._CHK;
            }
            set
            {
                if ((this._CHK != value))
                {
                    this._CHK = value;
                }
            }
        }

        /// <summary>
        /// Raised only from the Selected setter or by a direct OnPropertyChanged call.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Public, so outside code can raise a notification for any name; with no subscribers the
        /// null check makes the call do nothing.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

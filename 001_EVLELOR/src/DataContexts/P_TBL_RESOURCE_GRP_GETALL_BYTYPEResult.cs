/*
 * Carries one row from the by-type resource group procedure, with the same fields and behaviour as
 * the unfiltered result type but its own class, so rows from the two procedures are not
 * interchangeable without copying. LINQ to SQL places each mapped column into the field its
 * Storage setting names, skipping the setters. The Selected flag is unmapped and is the only
 * property that notifies bindings, through OnPropertyChanged. Setters assign only when the new
 * value differs.
 */
using System;
using System.Data.Linq;
using System.ComponentModel;

namespace EVLELOR.DataContexts
{
    /// <summary>
    /// Change notification here is limited to Selected; the mapped column properties raise no
    /// events when set.
    /// </summary>
    public class P_TBL_RESOURCE_GRP_GETALL_BYTYPEResult : INotifyPropertyChanged
    {
        /// <summary>
        /// Never filled from the query result because no ColumnAttribute names it, so each new row
        /// begins unselected.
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
                // Skips the event when the value is unchanged, so toggling false to false leaves
                // bound views untouched, while false to true stores the value and raises
                // PropertyChanged once.
                if ((this._Selected != value))
                {
                    this._Selected = value;
                    this.OnPropertyChanged("Selected");
                }
            }
        }

        /// <summary>
        /// Storage makes materialization write _GID directly; the setter body only runs when code
        /// assigns GID, which then changes the field without raising PropertyChanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RGID", DbType="Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="Int NOT NULL")]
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
        /// GROUP_NAME is declared as NVarChar(32) here, against NVarChar(200) in the unfiltered
        /// result; CanBeNull = false marks the column as never null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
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
        /// GROUP_DESC has no NOT NULL, so a row can carry a null description.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_DESC", DbType="NVarChar(128)")]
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
        /// MASK, like GROUP_DESC, may be null; string != compares contents, so an equal string is
        /// not reassigned.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_GID", DbType="Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_ID", DbType="Int NOT NULL")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE", DbType="DateTime NOT NULL")]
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
        /// VarChar(1) NOT NULL comes through as a non-null string of one character, not as a char.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYNC_STAT", DbType="Int NOT NULL")]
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
        /// Nullable int: lifted != counts null and 0 as different, so changing null to 0 stores 0,
        /// while null to null leaves the field as it is.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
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
        /// Fired only by the Selected setter or an outside call to OnPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callable from outside the class; when no handler is attached the null check turns the
        /// call into a no-op.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            if ((this.PropertyChanged != null))
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * Defines four independent row types whose mapped properties each carry a ColumnAttribute naming a
 * DbType and a private Storage field. When LINQ to SQL builds a row it matches result columns to
 * these attributes and writes the named fields directly, so the property setters do not run while
 * a row is being filled. Every setter assigns only when the new value differs from the stored one.
 * The types share no state, but each repeats TOTALROWCNT, ROWNUMBER and GID with the same types.
 * Only the resource row notifies listeners, and only for its three flags that are not mapped to
 * columns.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;


namespace EVLELOR.DataContexts
{
    /// <summary>
    /// Holds one result row of parameter data: two integer keys, two strings, three nullable
    /// integers and a nullable date. It does not implement INotifyPropertyChanged, so data-bound
    /// views are not told when a property is assigned in code.
    /// </summary>
    public class P_WEB_PRG_PARAMS_GETALLResult
    {
        
        /// <summary>
        /// TOTALROWCNT and ROWNUMBER are nullable, so a result that returns NULL or omits these
        /// values leaves them null rather than zero; callers must check HasValue before using them
        /// as numbers.
        /// </summary>
        private System.Nullable<int> _TOTALROWCNT;
        
        private System.Nullable<long> _ROWNUMBER;
        
        /// <summary>
        /// GID and PAR_NUM are plain ints because their columns are declared NOT NULL; a row built
        /// without these columns keeps the default 0.
        /// </summary>
        private int _GID;
        
        private int _PAR_NUM;
        
        /// <summary>
        /// PROP1 and PROP2 are reference strings, and null stands for a database NULL. The declared
        /// lengths of 80 and 250 describe the column only, because the setter accepts a string of
        /// any length.
        /// </summary>
        private string _PROP1;
        
        private string _PROP2;
        
        /// <summary>
        /// PROP3 to PROP5 are nullable ints and PROP6 is a nullable DateTime, so each can be NULL
        /// independently of the others.
        /// </summary>
        private System.Nullable<int> _PROP3;
        
        private System.Nullable<int> _PROP4;
        
        private System.Nullable<int> _PROP5;
        
        private System.Nullable<System.DateTime> _PROP6;

        /// <summary>
        /// Storage names the private field, so LINQ to SQL reads and writes _TOTALROWCNT directly
        /// when it materializes a row, and the guarded setter below is used only by application
        /// code.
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
                // The comparison on Nullable<int> is lifted. Two nulls count as equal and skip the
                // assignment, while null against 5 counts as different and assigns. Here the guard
                // only avoids a redundant write, because nothing else happens in the setter.
                if ((this._TOTALROWCNT != value))
                {
                    this._TOTALROWCNT = value;
                }
            }
        }
        
        /// <summary>
        /// BigInt maps to long because the column can hold values above int.MaxValue. For example,
        /// 3,000,000,000 fits in ROWNUMBER but would overflow an int.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUMBER", DbType = "BigInt")]
        public System.Nullable<long> ROWNUMBER
        {
            get
            {
                return this._ROWNUMBER;
            }
            set
            {
                if ((this._ROWNUMBER != value))
                {
                    this._ROWNUMBER = value;
                }
            }
        }
        
        /// <summary>
        /// The NOT NULL in DbType matches the non-nullable int type. A database NULL has no int
        /// representation, so this column cannot carry one into the row.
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
        
        /// <summary>
        /// PAR_NUM follows the same NOT NULL rule as GID; the value stays 0 until the column or a
        /// caller sets it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PAR_NUM", DbType = "Int NOT NULL")]
        public int PAR_NUM
        {
            get
            {
                return this._PAR_NUM;
            }
            set
            {
                if ((this._PAR_NUM != value))
                {
                    this._PAR_NUM = value;
                }
            }
        }
        
        /// <summary>
        /// NVarChar is a Unicode column type. The 80 limit is metadata for the mapping and is not
        /// checked here, so a longer string assigned in code is kept in full until the database
        /// rejects or truncates it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PROP1", DbType = "NVarChar(80)")]
        public string PROP1
        {
            get
            {
                return this._PROP1;
            }
            set
            {
                // String != compares contents, not references. A new string instance with the same
                // characters is treated as unchanged and skips the assignment.
                if ((this._PROP1 != value))
                {
                    this._PROP1 = value;
                }
            }
        }
        
        /// <summary>
        /// PROP2 allows up to 250 characters in the column and may be null because CanBeNull is not
        /// set to false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PROP2", DbType = "NVarChar(250)")]
        public string PROP2
        {
            get
            {
                return this._PROP2;
            }
            set
            {
                if ((this._PROP2 != value))
                {
                    this._PROP2 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PROP3", DbType = "Int")]
        public System.Nullable<int> PROP3
        {
            get
            {
                return this._PROP3;
            }
            set
            {
                if ((this._PROP3 != value))
                {
                    this._PROP3 = value;
                }
            }
        }
        
        /// <summary>
        /// PROP4 repeats the nullable-int pattern of PROP3; null and a number are always treated as
        /// different values by the guard.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PROP4", DbType = "Int")]
        public System.Nullable<int> PROP4
        {
            get
            {
                return this._PROP4;
            }
            set
            {
                if ((this._PROP4 != value))
                {
                    this._PROP4 = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PROP5", DbType = "Int")]
        public System.Nullable<int> PROP5
        {
            get
            {
                return this._PROP5;
            }
            set
            {
                if ((this._PROP5 != value))
                {
                    this._PROP5 = value;
                }
            }
        }
        
        /// <summary>
        /// PROP6 is nullable, so a NULL date stays null rather than becoming DateTime.MinValue.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PROP6", DbType = "DateTime")]
        public System.Nullable<System.DateTime> PROP6
        {
            get
            {
                return this._PROP6;
            }
            set
            {
                if ((this._PROP6 != value))
                {
                    this._PROP6 = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Holds one result row of variable data. Besides the shared TOTALROWCNT, ROWNUMBER and GID, it
    /// has a required VAR_NAME and four nullable value columns of different types (string, int,
    /// decimal and DateTime). Any of these can be filled or null in a given row. Like the parameter
    /// row, it raises no change notification.
    /// </summary>
    public class P_WEB_PRG_VARS_GETALLResult
    {
        
        private System.Nullable<int> _TOTALROWCNT;
        
        private System.Nullable<long> _ROWNUMBER;
        
        private int _GID;
        
        /// <summary>
        /// _VAR_NAME is the only string field here that the mapping marks as non-nullable; the
        /// value columns below may all be null.
        /// </summary>
        private string _VAR_NAME;
        
        private string _VALS;
        
        private System.Nullable<int> _VALI;
        
        /// <summary>
        /// _VALN uses decimal rather than double, so values from the Decimal(20,6) column keep
        /// their exact base-10 digits.
        /// </summary>
        private System.Nullable<decimal> _VALN;
        
        private System.Nullable<System.DateTime> _VALD;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TOTALROWCNT", DbType = "Int")]
        public System.Nullable<int> TOTALROWCNT
        {
            get
            {
                return this._TOTALROWCNT;
            }
            set
            {
                if ((this._TOTALROWCNT != value))
                {
                    this._TOTALROWCNT = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUMBER", DbType = "BigInt")]
        public System.Nullable<long> ROWNUMBER
        {
            get
            {
                return this._ROWNUMBER;
            }
            set
            {
                if ((this._ROWNUMBER != value))
                {
                    this._ROWNUMBER = value;
                }
            }
        }
        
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
        
        /// <summary>
        /// CanBeNull = false tells LINQ to SQL the column never holds NULL. Without it a string
        /// member would be treated as nullable by default. VarChar(16) is a non-Unicode column
        /// limited to 16 characters, but the setter itself does not check length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VAR_NAME", DbType = "VarChar(16) NOT NULL", CanBeNull = false)]
        public string VAR_NAME
        {
            get
            {
                return this._VAR_NAME;
            }
            set
            {
                if ((this._VAR_NAME != value))
                {
                    this._VAR_NAME = value;
                }
            }
        }
        
        /// <summary>
        /// VALS is VarChar, so it is non-Unicode, unlike the NVarChar strings in the other row
        /// types. Characters outside the column's code page may not survive a round trip through
        /// the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALS", DbType = "VarChar(80)")]
        public string VALS
        {
            get
            {
                return this._VALS;
            }
            set
            {
                if ((this._VALS != value))
                {
                    this._VALS = value;
                }
            }
        }
        
        /// <summary>
        /// VALI is a nullable int; a row whose integer value column is NULL keeps null here, not 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALI", DbType = "Int")]
        public System.Nullable<int> VALI
        {
            get
            {
                return this._VALI;
            }
            set
            {
                if ((this._VALI != value))
                {
                    this._VALI = value;
                }
            }
        }
        
        /// <summary>
        /// Decimal(20,6) allows 20 digits in total, with 6 after the point, which leaves 14 before
        /// it. For example, 12345678901234.123456 is the largest-scale shape that fits. The .NET
        /// decimal holds 28 to 29 significant digits, so every column value fits without rounding.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALN", DbType = "Decimal(20,6)")]
        public System.Nullable<decimal> VALN
        {
            get
            {
                return this._VALN;
            }
            set
            {
                if ((this._VALN != value))
                {
                    this._VALN = value;
                }
            }
        }
        
        /// <summary>
        /// VALD is a nullable DateTime whose guard uses lifted comparison, so two null dates count
        /// as equal.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALD", DbType = "DateTime")]
        public System.Nullable<System.DateTime> VALD
        {
            get
            {
                return this._VALD;
            }
            set
            {
                if ((this._VALD != value))
                {
                    this._VALD = value;
                }
            }
        }
    }
    
    /// <summary>
    /// Holds one result row of resource data together with three UI-side flags, Selected, Changed
    /// and Occupied, that are not database columns. The class implements INotifyPropertyChanged and
    /// IAKCS_RESOURCE. Only the flag setters raise PropertyChanged; the mapped column setters
    /// assign silently like those in the other row types.
    /// </summary>
    public class P_WEB_RESOURCES_GETALLResult : INotifyPropertyChanged, EVLELOR.GARROLIA_DAL.Interfaces.IAKCS_RESOURCE
    {
        /// <summary>
        /// The three flag fields have no ColumnAttribute, so LINQ to SQL never fills them from the
        /// result. Each new row starts with all three set to false, and only application code
        /// changes them.
        /// </summary>
        private bool _Selected;
        
        private bool _Changed;
        
        private bool _Occupied;

        public bool Selected
        {
            get
            {
                return this._Selected;
            }
            set
            {
                // Because of this guard the event fires only on a real change. Setting Selected to
                // true twice raises one PropertyChanged, and setting it to its current value
                // raises none.
                if ((this._Selected != value))
                {
                    this._Selected = value;
                    // The name passed must match the property name exactly, because listeners use
                    // the string to decide which binding to refresh; renaming the property without
                    // updating this literal would leave bound views stale.
                    this.OnPropertyChanged("Selected");
                }
            }
        }
        
        public bool Changed
        {
            get
            {
                return this._Changed;
            }
            set
            {
                if ((this._Changed != value))
                {
                    this._Changed = value;
                    // The field is assigned before the event is raised, so a handler that reads
                    // Changed inside the callback already sees the new value.
                    this.OnPropertyChanged("Changed");
                }
            }
        }
        
        public bool Occupied
        {
            get
            {
                return this._Occupied;
            }
            set
            {
                if ((this._Occupied != value))
                {
                    this._Occupied = value;
                    // Occupied follows the same pattern as the other flags: assign first, then
                    // notify with its own name.
                    this.OnPropertyChanged("Occupied");
                }
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the given name and this row as the sender. Because the
        /// method is public, other code can call it for any name, including mapped columns whose
        /// own setters never notify.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            // The event field stays null until a handler subscribes, so the check avoids a
            // NullReferenceException on rows no one is listening to.
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        
        private System.Nullable<int> _TOTALROWCNT;
        
        private System.Nullable<long> _ROWNUMBER;
        
        private int _GID;
        
        /// <summary>
        /// _RID is a non-nullable int. _GID_TID and _TID below are nullable here, although the
        /// resource group row declares the same-named fields as plain int.
        /// </summary>
        private int _RID;
        
        private System.Nullable<int> _GID_TID;
        
        private System.Nullable<int> _TID;
        
        /// <summary>
        /// _TYPE is required, unlike most neighbouring fields, so a row always has an integer value
        /// here, which defaults to 0 if unset.
        /// </summary>
        private int _TYPE;
        
        private string _NAME;
        
        private string _DESCRIPTION;
        
        /// <summary>
        /// _MASK and _L_CODE are nullable non-Unicode strings of up to 20 and 128 characters in the
        /// column.
        /// </summary>
        private string _MASK;
        
        private string _L_CODE;
        
        /// <summary>
        /// The five L_ fields after _L_CODE are all nullable ints, so each can be absent
        /// independently of the others.
        /// </summary>
        private System.Nullable<int> _L_BID;
        
        private System.Nullable<int> _L_VBA;
        
        private System.Nullable<int> _L_CHN;
        
        private System.Nullable<int> _L_DCT;
        
        private System.Nullable<int> _L_BIT;
        
        /// <summary>
        /// The seven fields from _WEIGHT_VALID to _USB_CHARGER are NOT NULL ints, so each always
        /// has a number. A value of 0 cannot be told apart from an unset field.
        /// </summary>
        private int _WEIGHT_VALID;
        
        private int _WEIGHT_DIFF_LIMIT;
        
        private int _VALUE_STORAGE;
        
        private int _DOUBLE_IDENT;
        
        private int _INSIDE_KEY;
        
        private int _SCALE;
        
        private int _USB_CHARGER;
        
        /// <summary>
        /// _LM_OPER_GID, _LM_OPER_ID and _LM_DATE are all non-nullable, so every resource row
        /// carries values for all three.
        /// </summary>
        private int _LM_OPER_GID;
        
        private int _LM_OPER_ID;
        
        /// <summary>
        /// _LM_DATE is a plain DateTime, so a row never filled from the database holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        private System.DateTime _LM_DATE;
        
        private string _DEL_STAT;
        
        private int _SYNC_STAT;
        
        /// <summary>
        /// _CHK is a nullable int whose column is declared without NOT NULL.
        /// </summary>
        private System.Nullable<int> _CHK;
        
        /// <summary>
        /// The three VEHICLE_ fields are nullable. A resource row whose result has NULL in these
        /// columns keeps null in all three.
        /// </summary>
        private System.Nullable<int> _VEHICLE_GID;
        
        private System.Nullable<int> _VEHICLE_VID;
        
        private string _VEHICLE_NAME;

        /// <summary>
        /// Like every mapped property of this class, this setter does not call OnPropertyChanged,
        /// so listeners bound to it are not refreshed when code assigns it.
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
                if ((this._TOTALROWCNT != value))
                {
                    this._TOTALROWCNT = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUMBER", DbType = "BigInt")]
        public System.Nullable<long> ROWNUMBER
        {
            get
            {
                return this._ROWNUMBER;
            }
            set
            {
                if ((this._ROWNUMBER != value))
                {
                    this._ROWNUMBER = value;
                }
            }
        }
        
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RID", DbType = "Int NOT NULL")]
        public int RID
        {
            get
            {
                return this._RID;
            }
            set
            {
                if ((this._RID != value))
                {
                    this._RID = value;
                }
            }
        }
        
        /// <summary>
        /// GID_TID is int? here. Comparing it with the int GID_TID of a group row lifts the
        /// comparison, and a null value never equals any group value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID_TID", DbType = "Int")]
        public System.Nullable<int> GID_TID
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TID", DbType = "Int")]
        public System.Nullable<int> TID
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
        /// NAME is declared NOT NULL with CanBeNull = false. NVarChar(32) allows 32 Unicode
        /// characters in the column, but the setter does not check length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NAME", DbType = "NVarChar(32) NOT NULL", CanBeNull = false)]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                if ((this._NAME != value))
                {
                    this._NAME = value;
                }
            }
        }
        
        /// <summary>
        /// DESCRIPTION is also required and may hold up to 500 Unicode characters, which is far
        /// more than NAME's 32.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DESCRIPTION", DbType = "NVarChar(500) NOT NULL", CanBeNull = false)]
        public string DESCRIPTION
        {
            get
            {
                return this._DESCRIPTION;
            }
            set
            {
                if ((this._DESCRIPTION != value))
                {
                    this._DESCRIPTION = value;
                }
            }
        }
        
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_L_CODE", DbType = "VarChar(128)")]
        public string L_CODE
        {
            get
            {
                return this._L_CODE;
            }
            set
            {
                if ((this._L_CODE != value))
                {
                    this._L_CODE = value;
                }
            }
        }
        
        /// <summary>
        /// L_BID and the L_ properties below it share the same nullable-int pattern; null and 0 are
        /// distinct values to the guard.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_L_BID", DbType = "Int")]
        public System.Nullable<int> L_BID
        {
            get
            {
                return this._L_BID;
            }
            set
            {
                if ((this._L_BID != value))
                {
                    this._L_BID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_L_VBA", DbType = "Int")]
        public System.Nullable<int> L_VBA
        {
            get
            {
                return this._L_VBA;
            }
            set
            {
                if ((this._L_VBA != value))
                {
                    this._L_VBA = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_L_CHN", DbType = "Int")]
        public System.Nullable<int> L_CHN
        {
            get
            {
                return this._L_CHN;
            }
            set
            {
                if ((this._L_CHN != value))
                {
                    this._L_CHN = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_L_DCT", DbType = "Int")]
        public System.Nullable<int> L_DCT
        {
            get
            {
                return this._L_DCT;
            }
            set
            {
                if ((this._L_DCT != value))
                {
                    this._L_DCT = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_L_BIT", DbType = "Int")]
        public System.Nullable<int> L_BIT
        {
            get
            {
                return this._L_BIT;
            }
            set
            {
                if ((this._L_BIT != value))
                {
                    this._L_BIT = value;
                }
            }
        }
        
        /// <summary>
        /// WEIGHT_VALID is a required int; the setter compares with != and assigns only a different
        /// number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WEIGHT_VALID", DbType = "Int NOT NULL")]
        public int WEIGHT_VALID
        {
            get
            {
                return this._WEIGHT_VALID;
            }
            set
            {
                if ((this._WEIGHT_VALID != value))
                {
                    this._WEIGHT_VALID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WEIGHT_DIFF_LIMIT", DbType = "Int NOT NULL")]
        public int WEIGHT_DIFF_LIMIT
        {
            get
            {
                return this._WEIGHT_DIFF_LIMIT;
            }
            set
            {
                if ((this._WEIGHT_DIFF_LIMIT != value))
                {
                    this._WEIGHT_DIFF_LIMIT = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALUE_STORAGE", DbType = "Int NOT NULL")]
        public int VALUE_STORAGE
        {
            get
            {
                return this._VALUE_STORAGE;
            }
            set
            {
                if ((this._VALUE_STORAGE != value))
                {
                    this._VALUE_STORAGE = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DOUBLE_IDENT", DbType = "Int NOT NULL")]
        public int DOUBLE_IDENT
        {
            get
            {
                return this._DOUBLE_IDENT;
            }
            set
            {
                if ((this._DOUBLE_IDENT != value))
                {
                    this._DOUBLE_IDENT = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_INSIDE_KEY", DbType = "Int NOT NULL")]
        public int INSIDE_KEY
        {
            get
            {
                return this._INSIDE_KEY;
            }
            set
            {
                if ((this._INSIDE_KEY != value))
                {
                    this._INSIDE_KEY = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SCALE", DbType = "Int NOT NULL")]
        public int SCALE
        {
            get
            {
                return this._SCALE;
            }
            set
            {
                if ((this._SCALE != value))
                {
                    this._SCALE = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_USB_CHARGER", DbType = "Int NOT NULL")]
        public int USB_CHARGER
        {
            get
            {
                return this._USB_CHARGER;
            }
            set
            {
                if ((this._USB_CHARGER != value))
                {
                    this._USB_CHARGER = value;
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
        
        /// <summary>
        /// DateTime != compares ticks only and ignores Kind. A local time and a UTC time with the
        /// same ticks count as equal, so the assignment is skipped.
        /// </summary>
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
        /// DEL_STAT is a one-character, non-Unicode, required column. It is exposed as a string
        /// rather than a char, so code should compare it as a string.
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
        
        /// <summary>
        /// SYNC_STAT is a required int with the same guarded setter as the other NOT NULL columns.
        /// </summary>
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
        /// VEHICLE_GID and VEHICLE_VID are nullable, so code reading them must check HasValue
        /// before using .Value.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VEHICLE_GID", DbType = "Int")]
        public System.Nullable<int> VEHICLE_GID
        {
            get
            {
                return this._VEHICLE_GID;
            }
            set
            {
                if ((this._VEHICLE_GID != value))
                {
                    this._VEHICLE_GID = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VEHICLE_VID", DbType = "Int")]
        public System.Nullable<int> VEHICLE_VID
        {
            get
            {
                return this._VEHICLE_VID;
            }
            set
            {
                if ((this._VEHICLE_VID != value))
                {
                    this._VEHICLE_VID = value;
                }
            }
        }
        
        /// <summary>
        /// VEHICLE_NAME is nullable NVarChar(32) and, unlike NAME, has no CanBeNull = false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VEHICLE_NAME", DbType = "NVarChar(32)")]
        public string VEHICLE_NAME
        {
            get
            {
                return this._VEHICLE_NAME;
            }
            set
            {
                if ((this._VEHICLE_NAME != value))
                {
                    this._VEHICLE_NAME = value;
                }
            }
        }

        /// <summary>
        /// This is a field-like event, so it holds the subscribed delegates and is null when there
        /// are none. OnPropertyChanged depends on that null state to skip raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
    
    /// <summary>
    /// Holds one result row of resource group data, with the shared paging-style columns, integer
    /// keys, a required name, an optional description and the same last-change and status columns
    /// as the resource row. It has no change notification or selection flags.
    /// </summary>
    public class P_WEB_RESOURCE_GRP_GETALLResult
    {
        
        private System.Nullable<int> _TOTALROWCNT;
        
        private System.Nullable<long> _ROWNUMBER;
        
        private int _GID;
        
        private int _RGID;
        
        /// <summary>
        /// Here _GID_TID and _TID are plain ints because their columns are NOT NULL, so a group row
        /// always has numbers where a resource row may have null.
        /// </summary>
        private int _GID_TID;
        
        private int _TID;
        
        private int _TYPE;
        
        /// <summary>
        /// _GROUP_NAME is required and _GROUP_DESC is optional, matching the CanBeNull settings on
        /// their properties below.
        /// </summary>
        private string _GROUP_NAME;
        
        private string _GROUP_DESC;
        
        private string _MASK;
        
        private int _LM_OPER_GID;
        
        private int _LM_OPER_ID;
        
        /// <summary>
        /// _LM_DATE is non-nullable, as in the resource row, and holds DateTime.MinValue until it
        /// is set.
        /// </summary>
        private System.DateTime _LM_DATE;
        
        private string _DEL_STAT;
        
        private int _SYNC_STAT;
        
        private System.Nullable<int> _CHK;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TOTALROWCNT", DbType = "Int")]
        public System.Nullable<int> TOTALROWCNT
        {
            get
            {
                return this._TOTALROWCNT;
            }
            set
            {
                if ((this._TOTALROWCNT != value))
                {
                    this._TOTALROWCNT = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUMBER", DbType = "BigInt")]
        public System.Nullable<long> ROWNUMBER
        {
            get
            {
                return this._ROWNUMBER;
            }
            set
            {
                if ((this._ROWNUMBER != value))
                {
                    this._ROWNUMBER = value;
                }
            }
        }
        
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
        
        /// <summary>
        /// GID_TID is NOT NULL, so assigning a resource row's int? GID_TID to it needs an explicit
        /// conversion, which throws when the source is null.
        /// </summary>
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
        /// GROUP_NAME sets CanBeNull = false, so the mapping treats the column as never NULL,
        /// though the setter still accepts null from code.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GROUP_NAME", DbType = "NVarChar(32) NOT NULL", CanBeNull = false)]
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
        /// GROUP_DESC has no NOT NULL and no CanBeNull setting, so a NULL description becomes null
        /// here.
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
        /// DEL_STAT matches the resource row's column: a required one-character string.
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
        /// CHK is the last mapped column, a nullable int compared with the lifted != like every
        /// other nullable property in these types.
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
    }
}
#pragma warning restore 1591

/*
 * Defines plain row classes that LINQ to SQL fills from query result sets. Each class keeps one
 * private field per result column and exposes it through a property. The property's Column
 * attribute names that field as Storage and gives the column's database type and whether it may
 * hold null. Because Storage is set, the mapping writes straight into the fields when it reads
 * rows, so the setters run only when other code assigns a property. Every setter stores the
 * incoming value only when it differs from the current one, and the nullable setters compare
 * presence as well as value so that null and zero stay distinct. The classes have no methods and
 * no shared state, and none refers to another.
 */
namespace EVLELOR.DataContexts
{
    using GalveLor;
    using System;
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;

    /// <summary>
    /// Holds one result row with an identity pair, nullable type and L_* columns, descriptive
    /// strings, NOT NULL int settings, last-modified data and a nullable CHK. None of the Column
    /// attributes sets Name, so LINQ to SQL matches each result column to the property of the same
    /// name; renaming a property changes which column it binds to.
    /// </summary>
    public class P_TRM_RESOURCES_GETALL_FOR_REPLACEResult
    {
        /// <summary>
        /// The backing field names must match the Storage strings in the attributes below exactly,
        /// because the mapping finds the fields by that text; renaming a field without its
        /// attribute breaks the binding.
        /// </summary>
        private int _GID;
        private int _RID;
        /// <summary>
        /// Nullable because the matching column is declared plain Int without NOT NULL; a database
        /// null stays null here instead of turning into 0.
        /// </summary>
        private int? _GID_TID;
        private int? _TID;
        /// <summary>
        /// Plain int, so a new instance holds 0 until the mapping or a caller assigns it.
        /// </summary>
        private int _TYPE;
        /// <summary>
        /// Strings can hold null in memory even where the attribute declares CanBeNull=false; the
        /// non-null rule lives only in the mapping metadata.
        /// </summary>
        private string _NAME;
        private string _DESCRIPTION;
        private string _MASK;
        private string _L_CODE;
        /// <summary>
        /// The L_* group is nullable as a whole in this class, so any of its five values can be
        /// absent independently of the others.
        /// </summary>
        private int? _L_BID;
        private int? _L_VBA;
        private int? _L_CHN;
        private int? _L_DCT;
        private int? _L_BIT;
        /// <summary>
        /// The fields from here to _SYNC_STAT, apart from the strings, are non-nullable value types
        /// matching columns declared NOT NULL, so they cannot represent a missing value.
        /// </summary>
        private int _WEIGHT_VALID;
        private int _WEIGHT_DIFF_LIMIT;
        private int _VALUE_STORAGE;
        private int _DOUBLE_IDENT;
        private int _INSIDE_KEY;
        private int _SCALE;
        private int _USB_CHARGER;
        private int _LM_OPER_GID;
        private int _LM_OPER_ID;
        /// <summary>
        /// A non-nullable DateTime starts at DateTime.MinValue on a new instance until it is
        /// assigned.
        /// </summary>
        private DateTime _LM_DATE;
        private string _DEL_STAT;
        private int _SYNC_STAT;
        /// <summary>
        /// Declared nullable like the L_* fields, matching a plain Int column.
        /// </summary>
        private int? _CHK;

        /// <summary>
        /// Storage points the mapping at _GID directly, bypassing this property; DbType "Int NOT
        /// NULL" matches the non-nullable int type.
        /// </summary>
        [Column(Storage="_GID", DbType="Int NOT NULL")]
        public int GID
        {
            // Returns the stored field with no conversion or check.
            get
            {
                return this._GID;
            }
            set
            {
                // Assigning the current value is a no-op: with _GID at 7, setting 7 skips the
                // write and setting 8 stores 8.
                if (this._GID != value)
                {
                    this._GID = value;
                }
            }
        }

        /// <summary>
        /// Mapped the same way as GID, as a non-nullable int column.
        /// </summary>
        [Column(Storage="_RID", DbType="Int NOT NULL")]
        public int RID
        {
            get
            {
                return this._RID;
            }
            set
            {
                if (this._RID != value)
                {
                    this._RID = value;
                }
            }
        }

        /// <summary>
        /// No NOT NULL in DbType and CanBeNull left at its default, so the mapping treats this
        /// column as nullable, matching int?.
        /// </summary>
        [Column(Storage="_GID_TID", DbType="Int")]
        public int? GID_TID
        {
            get
            {
                return this._GID_TID;
            }
            set
            {
                // The current value and the new value are copied into locals before they are
                // compared.
                int? num = this._GID_TID;
                int? num2 = value;
                // The two count as equal only when both the underlying value (0 when absent) and
                // HasValue match. Old null and new 0 give 0 == 0 but false against true, so 0 is
                // stored. Old 4 and new 4 match on both, so the write is skipped, and null against
                // null is skipped as well.
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    // Reached only when value or presence differs, so clearing a set value to null
                    // does take effect.
                    this._GID_TID = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column handled with the same presence-aware guard as GID_TID.
        /// </summary>
        [Column(Storage="_TID", DbType="Int")]
        public int? TID
        {
            get
            {
                return this._TID;
            }
            set
            {
                int? num = this._TID;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._TID = value;
                }
            }
        }

        /// <summary>
        /// A non-nullable int; a database null could not be represented here.
        /// </summary>
        [Column(Storage="_TYPE", DbType="Int NOT NULL")]
        public int TYPE
        {
            get
            {
                return this._TYPE;
            }
            set
            {
                if (this._TYPE != value)
                {
                    this._TYPE = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(32) declares a Unicode column of at most 32 characters, but the setter does not
        /// check length, so a longer string assigned in code is kept in memory as is.
        /// </summary>
        [Column(Storage="_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                // String != compares contents ordinally rather than references, so an equal but
                // separate string instance is skipped; null against null also counts as equal,
                // while null against "" does not.
                if (this._NAME != value)
                {
                    this._NAME = value;
                }
            }
        }

        /// <summary>
        /// Unicode column of up to 500 characters, declared non-null in the mapping metadata.
        /// </summary>
        [Column(Storage="_DESCRIPTION", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
        public string DESCRIPTION
        {
            get
            {
                return this._DESCRIPTION;
            }
            set
            {
                if (this._DESCRIPTION != value)
                {
                    this._DESCRIPTION = value;
                }
            }
        }

        /// <summary>
        /// VarChar is a non-Unicode type; with no NOT NULL and CanBeNull left at its default of
        /// true, this string column is treated as nullable.
        /// </summary>
        [Column(Storage="_MASK", DbType="VarChar(20)")]
        public string MASK
        {
            get
            {
                return this._MASK;
            }
            set
            {
                // Same content comparison as NAME, so null and a value are always treated as
                // different.
                if (this._MASK != value)
                {
                    this._MASK = value;
                }
            }
        }

        /// <summary>
        /// Nullable non-Unicode text of up to 128 characters.
        /// </summary>
        [Column(Storage="_L_CODE", DbType="VarChar(128)")]
        public string L_CODE
        {
            get
            {
                return this._L_CODE;
            }
            set
            {
                if (this._L_CODE != value)
                {
                    this._L_CODE = value;
                }
            }
        }

        /// <summary>
        /// The first of the nullable L_* int columns; each one compares value and presence before
        /// storing.
        /// </summary>
        [Column(Storage="_L_BID", DbType="Int")]
        public int? L_BID
        {
            get
            {
                return this._L_BID;
            }
            set
            {
                int? num = this._L_BID;
                int? num2 = value;
                // Old 0 and new null differ only in HasValue, so null is stored and the 0 is lost.
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_BID = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column with the same guard as L_BID.
        /// </summary>
        [Column(Storage="_L_VBA", DbType="Int")]
        public int? L_VBA
        {
            get
            {
                return this._L_VBA;
            }
            set
            {
                int? num = this._L_VBA;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_VBA = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column; a database null arrives here as null rather than 0.
        /// </summary>
        [Column(Storage="_L_CHN", DbType="Int")]
        public int? L_CHN
        {
            get
            {
                return this._L_CHN;
            }
            set
            {
                int? num = this._L_CHN;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_CHN = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column, following the same rules as the other L_* properties.
        /// </summary>
        [Column(Storage="_L_DCT", DbType="Int")]
        public int? L_DCT
        {
            get
            {
                return this._L_DCT;
            }
            set
            {
                int? num = this._L_DCT;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_DCT = value;
                }
            }
        }

        /// <summary>
        /// Last of the L_* group, with the same nullable mapping and guard.
        /// </summary>
        [Column(Storage="_L_BIT", DbType="Int")]
        public int? L_BIT
        {
            get
            {
                return this._L_BIT;
            }
            set
            {
                int? num = this._L_BIT;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_BIT = value;
                }
            }
        }

        /// <summary>
        /// Non-nullable int column; a new instance reports 0 until the mapping fills it.
        /// </summary>
        [Column(Storage="_WEIGHT_VALID", DbType="Int NOT NULL")]
        public int WEIGHT_VALID
        {
            get
            {
                return this._WEIGHT_VALID;
            }
            set
            {
                if (this._WEIGHT_VALID != value)
                {
                    this._WEIGHT_VALID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, stored as a plain int with an equality guard.
        /// </summary>
        [Column(Storage="_WEIGHT_DIFF_LIMIT", DbType="Int NOT NULL")]
        public int WEIGHT_DIFF_LIMIT
        {
            get
            {
                return this._WEIGHT_DIFF_LIMIT;
            }
            set
            {
                if (this._WEIGHT_DIFF_LIMIT != value)
                {
                    this._WEIGHT_DIFF_LIMIT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL; a plain value comparison decides whether the write happens.
        /// </summary>
        [Column(Storage="_VALUE_STORAGE", DbType="Int NOT NULL")]
        public int VALUE_STORAGE
        {
            get
            {
                return this._VALUE_STORAGE;
            }
            set
            {
                if (this._VALUE_STORAGE != value)
                {
                    this._VALUE_STORAGE = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, mapped like the other settings columns.
        /// </summary>
        [Column(Storage="_DOUBLE_IDENT", DbType="Int NOT NULL")]
        public int DOUBLE_IDENT
        {
            get
            {
                return this._DOUBLE_IDENT;
            }
            set
            {
                if (this._DOUBLE_IDENT != value)
                {
                    this._DOUBLE_IDENT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, stored as is.
        /// </summary>
        [Column(Storage="_INSIDE_KEY", DbType="Int NOT NULL")]
        public int INSIDE_KEY
        {
            get
            {
                return this._INSIDE_KEY;
            }
            set
            {
                if (this._INSIDE_KEY != value)
                {
                    this._INSIDE_KEY = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, stored as is with the same equality guard.
        /// </summary>
        [Column(Storage="_SCALE", DbType="Int NOT NULL")]
        public int SCALE
        {
            get
            {
                return this._SCALE;
            }
            set
            {
                if (this._SCALE != value)
                {
                    this._SCALE = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column mapped to a plain int.
        /// </summary>
        [Column(Storage="_USB_CHARGER", DbType="Int NOT NULL")]
        public int USB_CHARGER
        {
            get
            {
                return this._USB_CHARGER;
            }
            set
            {
                if (this._USB_CHARGER != value)
                {
                    this._USB_CHARGER = value;
                }
            }
        }

        /// <summary>
        /// LM_OPER_GID and LM_OPER_ID are separate non-nullable ints, and each is compared on its
        /// own.
        /// </summary>
        [Column(Storage="_LM_OPER_GID", DbType="Int NOT NULL")]
        public int LM_OPER_GID
        {
            get
            {
                return this._LM_OPER_GID;
            }
            set
            {
                if (this._LM_OPER_GID != value)
                {
                    this._LM_OPER_GID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, mapped like LM_OPER_GID.
        /// </summary>
        [Column(Storage="_LM_OPER_ID", DbType="Int NOT NULL")]
        public int LM_OPER_ID
        {
            get
            {
                return this._LM_OPER_ID;
            }
            set
            {
                if (this._LM_OPER_ID != value)
                {
                    this._LM_OPER_ID = value;
                }
            }
        }

        /// <summary>
        /// DateTime NOT NULL, so this maps to a non-nullable DateTime.
        /// </summary>
        [Column(Storage="_LM_DATE", DbType="DateTime NOT NULL")]
        public DateTime LM_DATE
        {
            get
            {
                return this._LM_DATE;
            }
            set
            {
                // DateTime != compares ticks only and ignores Kind, so a value with equal ticks
                // but a different Kind is not stored and the old Kind stays.
                if (this._LM_DATE != value)
                {
                    this._LM_DATE = value;
                }
            }
        }

        /// <summary>
        /// VarChar(1) declares a one-character non-Unicode column, held as a string rather than a
        /// char.
        /// </summary>
        [Column(Storage="_DEL_STAT", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
        public string DEL_STAT
        {
            get
            {
                return this._DEL_STAT;
            }
            set
            {
                // Content comparison, so assigning an equal one-character string leaves the field
                // untouched.
                if (this._DEL_STAT != value)
                {
                    this._DEL_STAT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, stored as a plain int.
        /// </summary>
        [Column(Storage="_SYNC_STAT", DbType="Int NOT NULL")]
        public int SYNC_STAT
        {
            get
            {
                return this._SYNC_STAT;
            }
            set
            {
                if (this._SYNC_STAT != value)
                {
                    this._SYNC_STAT = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column, the last member of this row class.
        /// </summary>
        [Column(Storage="_CHK", DbType="Int")]
        public int? CHK
        {
            get
            {
                return this._CHK;
            }
            set
            {
                int? num = this._CHK;
                int? num2 = value;
                // Old 3 and new null: 3 against 0 differs, so null is stored.
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._CHK = value;
                }
            }
        }
    }

    /// <summary>
    /// Shares RID and the nullable L_* columns with the class above but calls its group id R_GID
    /// and its type and name RES_TYPE and RES_NAME. It adds an A_* group whose ints are all
    /// non-nullable, plus two NOT NULL VarChar(128) strings.
    /// </summary>
    public class P_TRM_RESOURCES_STATUS_GETALL_FOR_ACResult
    {
        /// <summary>
        /// Field names follow the result column names, including the R_ and A_ prefixes, and must
        /// stay in step with the Storage strings.
        /// </summary>
        private int _R_GID;
        private int _RID;
        private int _RES_TYPE;
        private string _RES_NAME;
        private string _L_CODE;
        /// <summary>
        /// Nullable like the L_* fields of the previous class.
        /// </summary>
        private int? _L_BID;
        private int? _L_VBA;
        private int? _L_CHN;
        private int? _L_DCT;
        private int? _L_BIT;
        /// <summary>
        /// The A_* ints are non-nullable, unlike the L_* ints above, so these columns must always
        /// carry a value.
        /// </summary>
        private int _A_GID;
        private int _A_VBA;
        private int _A_CHN;
        private int _A_DCT;
        private int _A_BIT;
        /// <summary>
        /// A_DATA and A_VERSION are strings declared non-null in the mapping, yet the fields
        /// themselves can still hold null.
        /// </summary>
        private string _A_DATA;
        private string _A_VERSION;

        /// <summary>
        /// Non-nullable int column.
        /// </summary>
        [Column(Storage="_R_GID", DbType="Int NOT NULL")]
        public int R_GID
        {
            get
            {
                return this._R_GID;
            }
            set
            {
                if (this._R_GID != value)
                {
                    this._R_GID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, mapped like R_GID.
        /// </summary>
        [Column(Storage="_RID", DbType="Int NOT NULL")]
        public int RID
        {
            get
            {
                return this._RID;
            }
            set
            {
                if (this._RID != value)
                {
                    this._RID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL; the mapping binds it by the property name RES_TYPE.
        /// </summary>
        [Column(Storage="_RES_TYPE", DbType="Int NOT NULL")]
        public int RES_TYPE
        {
            get
            {
                return this._RES_TYPE;
            }
            set
            {
                if (this._RES_TYPE != value)
                {
                    this._RES_TYPE = value;
                }
            }
        }

        /// <summary>
        /// Unicode, up to 32 characters, declared non-null in the mapping.
        /// </summary>
        [Column(Storage="_RES_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
        public string RES_NAME
        {
            get
            {
                return this._RES_NAME;
            }
            set
            {
                if (this._RES_NAME != value)
                {
                    this._RES_NAME = value;
                }
            }
        }

        /// <summary>
        /// Nullable non-Unicode text of up to 128 characters.
        /// </summary>
        [Column(Storage="_L_CODE", DbType="VarChar(128)")]
        public string L_CODE
        {
            get
            {
                return this._L_CODE;
            }
            set
            {
                if (this._L_CODE != value)
                {
                    this._L_CODE = value;
                }
            }
        }

        /// <summary>
        /// Nullable int; presence and value are both compared before storing.
        /// </summary>
        [Column(Storage="_L_BID", DbType="Int")]
        public int? L_BID
        {
            get
            {
                return this._L_BID;
            }
            set
            {
                int? num = this._L_BID;
                int? num2 = value;
                // Old null and new 0 are treated as different, so 0 is stored.
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_BID = value;
                }
            }
        }

        /// <summary>
        /// Nullable int with the same presence-aware guard.
        /// </summary>
        [Column(Storage="_L_VBA", DbType="Int")]
        public int? L_VBA
        {
            get
            {
                return this._L_VBA;
            }
            set
            {
                int? num = this._L_VBA;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_VBA = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column.
        /// </summary>
        [Column(Storage="_L_CHN", DbType="Int")]
        public int? L_CHN
        {
            get
            {
                return this._L_CHN;
            }
            set
            {
                int? num = this._L_CHN;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_CHN = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column, same rules as the other L_* members.
        /// </summary>
        [Column(Storage="_L_DCT", DbType="Int")]
        public int? L_DCT
        {
            get
            {
                return this._L_DCT;
            }
            set
            {
                int? num = this._L_DCT;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_DCT = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column ending the L_* group.
        /// </summary>
        [Column(Storage="_L_BIT", DbType="Int")]
        public int? L_BIT
        {
            get
            {
                return this._L_BIT;
            }
            set
            {
                int? num = this._L_BIT;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_BIT = value;
                }
            }
        }

        /// <summary>
        /// Non-nullable int, the first of the A_* group.
        /// </summary>
        [Column(Storage="_A_GID", DbType="Int NOT NULL")]
        public int A_GID
        {
            get
            {
                return this._A_GID;
            }
            set
            {
                if (this._A_GID != value)
                {
                    this._A_GID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL with a plain equality guard.
        /// </summary>
        [Column(Storage="_A_VBA", DbType="Int NOT NULL")]
        public int A_VBA
        {
            get
            {
                return this._A_VBA;
            }
            set
            {
                if (this._A_VBA != value)
                {
                    this._A_VBA = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, stored as is.
        /// </summary>
        [Column(Storage="_A_CHN", DbType="Int NOT NULL")]
        public int A_CHN
        {
            get
            {
                return this._A_CHN;
            }
            set
            {
                if (this._A_CHN != value)
                {
                    this._A_CHN = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, stored as is with the same equality guard.
        /// </summary>
        [Column(Storage="_A_DCT", DbType="Int NOT NULL")]
        public int A_DCT
        {
            get
            {
                return this._A_DCT;
            }
            set
            {
                if (this._A_DCT != value)
                {
                    this._A_DCT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, last of the A_* ints.
        /// </summary>
        [Column(Storage="_A_BIT", DbType="Int NOT NULL")]
        public int A_BIT
        {
            get
            {
                return this._A_BIT;
            }
            set
            {
                if (this._A_BIT != value)
                {
                    this._A_BIT = value;
                }
            }
        }

        /// <summary>
        /// Up to 128 non-Unicode characters, declared non-null in the mapping only.
        /// </summary>
        [Column(Storage="_A_DATA", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
        public string A_DATA
        {
            get
            {
                return this._A_DATA;
            }
            set
            {
                // Compared by content, so null against an empty string counts as a change.
                if (this._A_DATA != value)
                {
                    this._A_DATA = value;
                }
            }
        }

        /// <summary>
        /// Same column type and non-null declaration as A_DATA.
        /// </summary>
        [Column(Storage="_A_VERSION", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
        public string A_VERSION
        {
            get
            {
                return this._A_VERSION;
            }
            set
            {
                if (this._A_VERSION != value)
                {
                    this._A_VERSION = value;
                }
            }
        }
    }

    /// <summary>
    /// Has the same columns as the previous class up to A_BIT, without A_DATA and A_VERSION. The
    /// two are unrelated types, so a row of one cannot be assigned to or cast to the other.
    /// </summary>
    public class P_TRM_RESOURCES_STATUS_GETALL_FOR_KMResult
    {
        /// <summary>
        /// Field names and types repeat those of the previous class for the shared columns.
        /// </summary>
        private int _R_GID;
        private int _RID;
        private int _RES_TYPE;
        private string _RES_NAME;
        private string _L_CODE;
        /// <summary>
        /// Nullable, unlike the A_* fields below.
        /// </summary>
        private int? _L_BID;
        private int? _L_VBA;
        private int? _L_CHN;
        private int? _L_DCT;
        private int? _L_BIT;
        /// <summary>
        /// The A_* ints are non-nullable.
        /// </summary>
        private int _A_GID;
        private int _A_VBA;
        private int _A_CHN;
        private int _A_DCT;
        private int _A_BIT;

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_R_GID", DbType="Int NOT NULL")]
        public int R_GID
        {
            get
            {
                return this._R_GID;
            }
            set
            {
                if (this._R_GID != value)
                {
                    this._R_GID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_RID", DbType="Int NOT NULL")]
        public int RID
        {
            get
            {
                return this._RID;
            }
            set
            {
                if (this._RID != value)
                {
                    this._RID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column, bound by the name RES_TYPE.
        /// </summary>
        [Column(Storage="_RES_TYPE", DbType="Int NOT NULL")]
        public int RES_TYPE
        {
            get
            {
                return this._RES_TYPE;
            }
            set
            {
                if (this._RES_TYPE != value)
                {
                    this._RES_TYPE = value;
                }
            }
        }

        /// <summary>
        /// Unicode, up to 32 characters, declared non-null in the mapping.
        /// </summary>
        [Column(Storage="_RES_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
        public string RES_NAME
        {
            get
            {
                return this._RES_NAME;
            }
            set
            {
                if (this._RES_NAME != value)
                {
                    this._RES_NAME = value;
                }
            }
        }

        /// <summary>
        /// Nullable non-Unicode text of up to 128 characters.
        /// </summary>
        [Column(Storage="_L_CODE", DbType="VarChar(128)")]
        public string L_CODE
        {
            get
            {
                return this._L_CODE;
            }
            set
            {
                if (this._L_CODE != value)
                {
                    this._L_CODE = value;
                }
            }
        }

        /// <summary>
        /// Nullable int; a value and null are always treated as different.
        /// </summary>
        [Column(Storage="_L_BID", DbType="Int")]
        public int? L_BID
        {
            get
            {
                return this._L_BID;
            }
            set
            {
                int? num = this._L_BID;
                int? num2 = value;
                // Old 5 and new 5 match on value and presence, so the write is skipped.
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_BID = value;
                }
            }
        }

        /// <summary>
        /// Nullable int with the same guard.
        /// </summary>
        [Column(Storage="_L_VBA", DbType="Int")]
        public int? L_VBA
        {
            get
            {
                return this._L_VBA;
            }
            set
            {
                int? num = this._L_VBA;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_VBA = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column.
        /// </summary>
        [Column(Storage="_L_CHN", DbType="Int")]
        public int? L_CHN
        {
            get
            {
                return this._L_CHN;
            }
            set
            {
                int? num = this._L_CHN;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_CHN = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column.
        /// </summary>
        [Column(Storage="_L_DCT", DbType="Int")]
        public int? L_DCT
        {
            get
            {
                return this._L_DCT;
            }
            set
            {
                int? num = this._L_DCT;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_DCT = value;
                }
            }
        }

        /// <summary>
        /// Nullable int, last of the L_* group in this class.
        /// </summary>
        [Column(Storage="_L_BIT", DbType="Int")]
        public int? L_BIT
        {
            get
            {
                return this._L_BIT;
            }
            set
            {
                int? num = this._L_BIT;
                int? num2 = value;
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._L_BIT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, first of the A_* group.
        /// </summary>
        [Column(Storage="_A_GID", DbType="Int NOT NULL")]
        public int A_GID
        {
            get
            {
                return this._A_GID;
            }
            set
            {
                if (this._A_GID != value)
                {
                    this._A_GID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL.
        /// </summary>
        [Column(Storage="_A_VBA", DbType="Int NOT NULL")]
        public int A_VBA
        {
            get
            {
                return this._A_VBA;
            }
            set
            {
                if (this._A_VBA != value)
                {
                    this._A_VBA = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL.
        /// </summary>
        [Column(Storage="_A_CHN", DbType="Int NOT NULL")]
        public int A_CHN
        {
            get
            {
                return this._A_CHN;
            }
            set
            {
                if (this._A_CHN != value)
                {
                    this._A_CHN = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL.
        /// </summary>
        [Column(Storage="_A_DCT", DbType="Int NOT NULL")]
        public int A_DCT
        {
            get
            {
                return this._A_DCT;
            }
            set
            {
                if (this._A_DCT != value)
                {
                    this._A_DCT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, the last column of this row class.
        /// </summary>
        [Column(Storage="_A_BIT", DbType="Int NOT NULL")]
        public int A_BIT
        {
            get
            {
                return this._A_BIT;
            }
            set
            {
                if (this._A_BIT != value)
                {
                    this._A_BIT = value;
                }
            }
        }
    }

    /// <summary>
    /// Holds a row with a different column set from the classes above. STATE and MOD_DATE are
    /// nullable, Owner_name is nullable Unicode text, and an ADS_* group of ints is non-nullable.
    /// </summary>
    public class P_TRM_RESOURCE_GET_INFOResult
    {
        private int _GID;
        private int _RID;
        private int _TYPE;
        private string _NAME;
        private string _MASK;
        private string _L_CODE;
        /// <summary>
        /// Nullable because the STATE column is declared plain Int.
        /// </summary>
        private int? _STATE;
        /// <summary>
        /// Nullable DateTime, so a missing date stays null rather than becoming DateTime.MinValue.
        /// </summary>
        private DateTime? _MOD_DATE;
        /// <summary>
        /// The only mixed-case field name in the file; its Storage string and property name repeat
        /// that casing, so the mapping matches on "Owner_name" as written.
        /// </summary>
        private string _Owner_name;
        /// <summary>
        /// The ADS_* ints are all non-nullable.
        /// </summary>
        private int _ADS_GID;
        private int _ADS_VBA;
        private int _ADS_CHN;
        private int _ADS_DCT;
        private int _ADS_BIT;

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_GID", DbType="Int NOT NULL")]
        public int GID
        {
            get
            {
                return this._GID;
            }
            set
            {
                if (this._GID != value)
                {
                    this._GID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_RID", DbType="Int NOT NULL")]
        public int RID
        {
            get
            {
                return this._RID;
            }
            set
            {
                if (this._RID != value)
                {
                    this._RID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_TYPE", DbType="Int NOT NULL")]
        public int TYPE
        {
            get
            {
                return this._TYPE;
            }
            set
            {
                if (this._TYPE != value)
                {
                    this._TYPE = value;
                }
            }
        }

        /// <summary>
        /// Unicode, up to 32 characters, declared non-null in the mapping.
        /// </summary>
        [Column(Storage="_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                if (this._NAME != value)
                {
                    this._NAME = value;
                }
            }
        }

        /// <summary>
        /// Nullable non-Unicode text of up to 20 characters.
        /// </summary>
        [Column(Storage="_MASK", DbType="VarChar(20)")]
        public string MASK
        {
            get
            {
                return this._MASK;
            }
            set
            {
                if (this._MASK != value)
                {
                    this._MASK = value;
                }
            }
        }

        /// <summary>
        /// Nullable non-Unicode text of up to 128 characters.
        /// </summary>
        [Column(Storage="_L_CODE", DbType="VarChar(128)")]
        public string L_CODE
        {
            get
            {
                return this._L_CODE;
            }
            set
            {
                if (this._L_CODE != value)
                {
                    this._L_CODE = value;
                }
            }
        }

        /// <summary>
        /// Nullable int column with the presence-aware guard.
        /// </summary>
        [Column(Storage="_STATE", DbType="Int")]
        public int? STATE
        {
            get
            {
                return this._STATE;
            }
            set
            {
                int? num = this._STATE;
                int? num2 = value;
                // Old null and new 0 differ in HasValue, so 0 is stored.
                if (!((num.GetValueOrDefault() == num2.GetValueOrDefault()) && (num.HasValue == num2.HasValue)))
                {
                    this._STATE = value;
                }
            }
        }

        /// <summary>
        /// DbType "DateTime" without NOT NULL matches the nullable DateTime? type.
        /// </summary>
        [Column(Storage="_MOD_DATE", DbType="DateTime")]
        public DateTime? MOD_DATE
        {
            get
            {
                return this._MOD_DATE;
            }
            set
            {
                DateTime? nullable = this._MOD_DATE;
                DateTime? nullable2 = value;
                // Written differently from the int? setters but with the same result: it stores
                // when exactly one side is null, or when both hold dates that differ in ticks. Old
                // null and new null skip; old null and a new date store; two equal dates skip.
                if ((nullable.HasValue != nullable2.HasValue) || ((nullable.HasValue && nullable2.HasValue) && (nullable.GetValueOrDefault() != nullable2.GetValueOrDefault())))
                {
                    this._MOD_DATE = value;
                }
            }
        }

        /// <summary>
        /// Nullable Unicode text of up to 250 characters.
        /// </summary>
        [Column(Storage="_Owner_name", DbType="NVarChar(250)")]
        public string Owner_name
        {
            get
            {
                return this._Owner_name;
            }
            set
            {
                // Content comparison, with null against null treated as equal.
                if (this._Owner_name != value)
                {
                    this._Owner_name = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, first of the ADS_* group.
        /// </summary>
        [Column(Storage="_ADS_GID", DbType="Int NOT NULL")]
        public int ADS_GID
        {
            get
            {
                return this._ADS_GID;
            }
            set
            {
                if (this._ADS_GID != value)
                {
                    this._ADS_GID = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_ADS_VBA", DbType="Int NOT NULL")]
        public int ADS_VBA
        {
            get
            {
                return this._ADS_VBA;
            }
            set
            {
                if (this._ADS_VBA != value)
                {
                    this._ADS_VBA = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_ADS_CHN", DbType="Int NOT NULL")]
        public int ADS_CHN
        {
            get
            {
                return this._ADS_CHN;
            }
            set
            {
                if (this._ADS_CHN != value)
                {
                    this._ADS_CHN = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL column.
        /// </summary>
        [Column(Storage="_ADS_DCT", DbType="Int NOT NULL")]
        public int ADS_DCT
        {
            get
            {
                return this._ADS_DCT;
            }
            set
            {
                if (this._ADS_DCT != value)
                {
                    this._ADS_DCT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, the last column of the last row class.
        /// </summary>
        [Column(Storage="_ADS_BIT", DbType="Int NOT NULL")]
        public int ADS_BIT
        {
            get
            {
                return this._ADS_BIT;
            }
            set
            {
                // Same guard as the other int setters: an equal value leaves the field as it was.
                if (this._ADS_BIT != value)
                {
                    this._ADS_BIT = value;
                }
            }
        }
    }
}

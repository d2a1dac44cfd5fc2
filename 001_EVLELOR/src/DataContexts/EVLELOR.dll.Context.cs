/*
 * Holds the rows returned by four stored procedures as plain typed records, one class per result
 * shape, which LINQ to SQL fills column by column through the ColumnAttribute mappings. Because
 * each mapping names a Storage field, materialization writes the private fields directly and skips
 * the property setters, so the setters only run when calling code assigns a value. None of the
 * classes carries a TableAttribute, so the DataContext does not track them for changes and editing
 * a record never writes back to the database. The classes share no state and need no call order;
 * each instance is an independent snapshot of one returned row.
 */
namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	#region Additional Entities
	
	/// <summary>
	/// Result row for the access-code lookup; every column is mapped by name, so a procedure column
	/// that is renamed or dropped leaves the matching field at its default instead of failing at
	/// compile time.
	/// </summary>
	public class P_TBL_ACCESS_CODE_GET_BYCODEResult
	{
		
		/// <summary>
		/// Int NOT NULL in the mapping, so a NULL arriving here cannot be materialized into int and
		/// the read fails rather than yielding 0.
		/// </summary>
		private int _GID;
		
		private int _CID;
		
		private int _GID_TID;
		
		private int _TID;
		
		private int _CODE_TYPE;
		
		/// <summary>
		/// VarChar(128) is non-Unicode and the 128 limit is not checked on the client; a longer
		/// string assigned here is only stopped, if at all, by the database.
		/// </summary>
		private string _CODE;
		
		private string _CODENAME;
		
		private string _MASK;
		
		/// <summary>
		/// Same VarChar(128) shape as CODE and, like it, may be null because the mapping has no NOT
		/// NULL.
		/// </summary>
		private string _PINCODE;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		/// <summary>
		/// Nullable here, while the log result maps its CHK as Int NOT NULL, so code that reads
		/// both types cannot treat the two columns alike.
		/// </summary>
		private System.Nullable<int> _CHK;

		/// <summary>
		/// The Storage name must match the private field exactly; LINQ to SQL reads it through
		/// reflection, so renaming _GID without updating this string breaks materialization of the
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL")]
		public int GID
		{
			get
			{
				return this._GID;
			}
			// With no change notification in these classes, the comparison only avoids a redundant
			// write; assigning the current value leaves the record exactly as it was.
			set
			{
				if ((this._GID != value))
				{
					this._GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public int CID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE_TYPE", DbType="Int NOT NULL")]
		public int CODE_TYPE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE", DbType="VarChar(128)")]
		public string CODE
		{
			get
			{
				return this._CODE;
			}
			set
			{
				if ((this._CODE != value))
				{
					this._CODE = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar keeps Unicode text, unlike the VarChar code columns beside it, so names with
		/// non-Latin letters survive the round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODENAME", DbType="NVarChar(64)")]
		public string CODENAME
		{
			get
			{
				return this._CODENAME;
			}
			set
			{
				if ((this._CODENAME != value))
				{
					this._CODENAME = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PINCODE", DbType="VarChar(128)")]
		public string PINCODE
		{
			get
			{
				return this._PINCODE;
			}
			set
			{
				if ((this._PINCODE != value))
				{
					this._PINCODE = value;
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
		
		/// <summary>
		/// DateTime equality compares ticks only, so the setter's check treats two values with the
		/// same ticks but different Kind as equal.
		/// </summary>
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
		/// CanBeNull=false tells LINQ to SQL the string is never null; the value is a one-character
		/// string kept as string, not char, so comparisons must use "x" and not 'x'.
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
	}
	
	/// <summary>
	/// Result row for the operation-log query; it repeats the LM_, DEL_STAT and SYNC_STAT columns
	/// of the other records and adds LM_OPER_NAME and LM_DATE_UTC.
	/// </summary>
	public class P_TBL_ADMIN_OPER_LOG_GETResult
	{
		
		private int _GID;
		
		/// <summary>
		/// BigInt maps to long, so values above int.MaxValue (2,147,483,647), up to
		/// 9,223,372,036,854,775,807, are held without overflow; casting to int would lose them.
		/// </summary>
		private long _LOG_NUM;
		
		private string _OBJ_TYPE;
		
		/// <summary>
		/// OBJ_GID and OBJ_ID are both nullable, so a log row can come back without any object
		/// reference and readers must check HasValue before using .Value.
		/// </summary>
		private System.Nullable<int> _OBJ_GID;
		
		private System.Nullable<int> _OBJ_ID;
		
		private string _OBJ_NAME;
		
		private string _OPER_TYPE;
		
		private string _OPER_DESC;
		
		private string _ORIGIN_TYPE;
		
		private string _ORIGIN_DESC;
		
		private string _LM_OPER_NAME;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		/// <summary>
		/// Stored beside LM_DATE as a second DateTime; the mapping sets no Kind, so materialized
		/// values are not marked as UTC by this type.
		/// </summary>
		private System.DateTime _LM_DATE_UTC;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		/// <summary>
		/// Plain int unlike the nullable CHK of the other records; a NULL from the procedure in
		/// this column makes the read throw.
		/// </summary>
		private int _CHK;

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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_NUM", DbType="BigInt NOT NULL")]
		public long LOG_NUM
		{
			get
			{
				return this._LOG_NUM;
			}
			set
			{
				if ((this._LOG_NUM != value))
				{
					this._LOG_NUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_TYPE", DbType="VarChar(30)")]
		public string OBJ_TYPE
		{
			get
			{
				return this._OBJ_TYPE;
			}
			set
			{
				if ((this._OBJ_TYPE != value))
				{
					this._OBJ_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_GID", DbType="Int")]
		public System.Nullable<int> OBJ_GID
		{
			get
			{
				return this._OBJ_GID;
			}
			set
			{
				if ((this._OBJ_GID != value))
				{
					this._OBJ_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_ID", DbType="Int")]
		public System.Nullable<int> OBJ_ID
		{
			get
			{
				return this._OBJ_ID;
			}
			set
			{
				if ((this._OBJ_ID != value))
				{
					this._OBJ_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_NAME", DbType="NVarChar(100)")]
		public string OBJ_NAME
		{
			get
			{
				return this._OBJ_NAME;
			}
			set
			{
				if ((this._OBJ_NAME != value))
				{
					this._OBJ_NAME = value;
				}
			}
		}
		
		/// <summary>
		/// The only text column in this record mapped as not null; OBJ_TYPE, the descriptions and
		/// LM_OPER_NAME may all be null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPER_TYPE", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string OPER_TYPE
		{
			get
			{
				return this._OPER_TYPE;
			}
			set
			{
				if ((this._OPER_TYPE != value))
				{
					this._OPER_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(MAX) has no length limit in the mapping, so this string can be arbitrarily
		/// long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPER_DESC", DbType="NVarChar(MAX)")]
		public string OPER_DESC
		{
			get
			{
				return this._OPER_DESC;
			}
			set
			{
				if ((this._OPER_DESC != value))
				{
					this._OPER_DESC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGIN_TYPE", DbType="VarChar(20)")]
		public string ORIGIN_TYPE
		{
			get
			{
				return this._ORIGIN_TYPE;
			}
			set
			{
				if ((this._ORIGIN_TYPE != value))
				{
					this._ORIGIN_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGIN_DESC", DbType="VarChar(300)")]
		public string ORIGIN_DESC
		{
			get
			{
				return this._ORIGIN_DESC;
			}
			set
			{
				if ((this._ORIGIN_DESC != value))
				{
					this._ORIGIN_DESC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_NAME", DbType="NVarChar(100)")]
		public string LM_OPER_NAME
		{
			get
			{
				return this._LM_OPER_NAME;
			}
			set
			{
				if ((this._LM_OPER_NAME != value))
				{
					this._LM_OPER_NAME = value;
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
		/// The setter check compares ticks as for LM_DATE: with LM_DATE_UTC holding 100 ticks of
		/// Kind Local, assigning 100 ticks of Kind Utc is skipped and the Local Kind stays.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE_UTC", DbType="DateTime NOT NULL")]
		public System.DateTime LM_DATE_UTC
		{
			get
			{
				return this._LM_DATE_UTC;
			}
			set
			{
				if ((this._LM_DATE_UTC != value))
				{
					this._LM_DATE_UTC = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int NOT NULL")]
		public int CHK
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
	
	/// <summary>
	/// Two-column row for the log type list; both columns are strings and TYPE_NAME alone is mapped
	/// as not null.
	/// </summary>
	public class P_TBL_ADMIN_OPER_LOG_TYPES_GETALLResult
	{
		
		private string _TYPE_NAME;
		
		private string _VALUE;

		/// <summary>
		/// VarChar(11) NOT NULL with CanBeNull=false, so each returned row has a TYPE_NAME of at
		/// most 11 non-Unicode characters from the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE_NAME", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
		public string TYPE_NAME
		{
			get
			{
				return this._TYPE_NAME;
			}
			set
			{
				if ((this._TYPE_NAME != value))
				{
					this._TYPE_NAME = value;
				}
			}
		}
		
		/// <summary>
		/// May be null, so code that indexes rows by VALUE has to handle a null key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALUE", DbType="VarChar(30)")]
		public string VALUE
		{
			get
			{
				return this._VALUE;
			}
			set
			{
				if ((this._VALUE != value))
				{
					this._VALUE = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Result row for the status list; one row keys a value on OBJ_TYPE, GID and ID and carries it
	/// in one of three typed columns.
	/// </summary>
	public class P_TBL_GARROLIA_STAT_GETALLResult
	{
		
		private string _OBJ_TYPE;
		
		private int _GID;
		
		private int _ID;
		
		/// <summary>
		/// Not null and up to 32 characters; the code ties VAL_TYPE to none of the value columns,
		/// so all three may be null at once.
		/// </summary>
		private string _VAL_TYPE;
		
		/// <summary>
		/// Nullable int: null and 0 stay distinct, so a row whose VAL_INT is 0 is not the same as a
		/// row with no integer value.
		/// </summary>
		private System.Nullable<int> _VAL_INT;
		
		private string _VAL_STR;
		
		/// <summary>
		/// Nullable DateTime so a missing date comes back as null rather than DateTime.MinValue;
		/// readers should check HasValue.
		/// </summary>
		private System.Nullable<System.DateTime> _VAL_DATE;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;

		/// <summary>
		/// CanBeNull=false, matching the VarChar(32) NOT NULL column; as with all these mappings,
		/// the 32-character limit is not checked on the client.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_TYPE", DbType="VarChar(32) NOT NULL", CanBeNull=false)]
		public string OBJ_TYPE
		{
			get
			{
				return this._OBJ_TYPE;
			}
			set
			{
				if ((this._OBJ_TYPE != value))
				{
					this._OBJ_TYPE = value;
				}
			}
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="Int NOT NULL")]
		public int ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAL_TYPE", DbType="VarChar(32) NOT NULL", CanBeNull=false)]
		public string VAL_TYPE
		{
			get
			{
				return this._VAL_TYPE;
			}
			set
			{
				if ((this._VAL_TYPE != value))
				{
					this._VAL_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAL_INT", DbType="Int")]
		public System.Nullable<int> VAL_INT
		{
			get
			{
				return this._VAL_INT;
			}
			set
			{
				if ((this._VAL_INT != value))
				{
					this._VAL_INT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAL_STR", DbType="NVarChar(128)")]
		public string VAL_STR
		{
			get
			{
				return this._VAL_STR;
			}
			set
			{
				if ((this._VAL_STR != value))
				{
					this._VAL_STR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAL_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> VAL_DATE
		{
			get
			{
				return this._VAL_DATE;
			}
			set
			{
				if ((this._VAL_DATE != value))
				{
					this._VAL_DATE = value;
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
		/// Nullable like the CHK of the access-code record; a comparison against null in the setter
		/// is false only when both sides are null, so assigning 5 over null stores it.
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
	}
	#endregion
}

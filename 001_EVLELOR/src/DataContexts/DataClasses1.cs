/*
 * Defines row types that LINQ to SQL fills from stored-procedure result sets: one wide resource
 * row, one group row, and three single-column types each carrying one NVarChar(MAX) text value
 * named XMLResult. Each column attribute's Storage names the private field the mapper writes
 * directly, and DbType describes the SQL column without being checked in code. The types hold no
 * shared state and make no database calls. They are plain holders that callers read after a query
 * has materialized them.
 */
namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// One instance per row of the result set. Columns declared NOT NULL map to plain value types,
	/// and nullable integer columns map to Nullable&lt;int&gt;, so callers must test HasValue
	/// before using those.
	/// </summary>
	public class P_TBL_RESOURCE_GET_BY_VBA_CHNResult
	{
		
		/// <summary>
		/// Backing fields are named in each column attribute's Storage, so LINQ to SQL fills them
		/// directly during materialization. Renaming one without updating its Storage string breaks
		/// the mapping.
		/// </summary>
		private int _GID;
		
		private int _RID;
		
		/// <summary>
		/// Nullable here, but the group row type maps its GID_TID as NOT NULL int. Code that copies
		/// between the two types has to decide what a null becomes.
		/// </summary>
		private System.Nullable<int> _GID_TID;
		
		private System.Nullable<int> _TID;
		
		private int _TYPE;
		
		private string _NAME;
		
		private string _DESCRIPTION;
		
		private string _MASK;
		
		private string _L_CODE;
		
		private System.Nullable<int> _L_BID;
		
		private System.Nullable<int> _L_VBA;
		
		private System.Nullable<int> _L_CHN;
		
		private System.Nullable<int> _L_DCT;
		
		private System.Nullable<int> _L_BIT;
		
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
		/// A DateTime field holds DateTime.MinValue until a row or caller assigns it, because the
		/// type is a non-nullable struct.
		/// </summary>
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		/// <summary>
		/// The mapper needs a public parameterless constructor to create each row before filling
		/// its fields, so this must stay even though it is empty.
		/// </summary>
		public P_TBL_RESOURCE_GET_BY_VBA_CHNResult()
		{
		}
		
		/// <summary>
		/// Storage ties the property to _GID, and DbType "Int NOT NULL" matches the non-nullable
		/// int property type. Changing one without the other risks mapping errors on null values.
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
				// The guard only skips a redundant write; nothing else happens on change. For
				// example, if GID is 7, assigning 7 leaves it untouched and assigning 8 stores 8.
				if ((this._GID != value))
				{
					this._GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RID", DbType="Int NOT NULL")]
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
		/// For Nullable&lt;int&gt; the lifted != treats null as a value: null vs null is equal (no
		/// write), and null vs 5 differs (5 is stored).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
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
		/// The NVarChar(32) length is not enforced by the setter. A longer string is accepted in
		/// memory and only the database decides what happens to it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string NAME
		{
			get
			{
				return this._NAME;
			}
			set
			{
				// String != compares contents ordinally, so assigning an equal but distinct string
				// instance does not replace the stored reference.
				if ((this._NAME != value))
				{
					this._NAME = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false tells the mapper this column never yields null. Compare GROUP_DESC in
		/// the group row type, which is nullable at NVarChar(128).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DESCRIPTION", DbType="NVarChar(500) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// No CanBeNull is given, so this VarChar(20) string may be null when the column is null.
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
		
		/// <summary>
		/// Nullable VarChar(128) string, so it may be null. It sits alongside the nullable L_
		/// integer columns that follow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_CODE", DbType="VarChar(128)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_BID", DbType="Int")]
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
		
		/// <summary>
		/// Like its neighbours, this nullable int may be absent for any row, so reading .Value
		/// without checking can throw InvalidOperationException.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_VBA", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_CHN", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_DCT", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_BIT", DbType="Int")]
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
		/// NOT NULL int, so a missing value cannot be represented here. The default 0 is
		/// indistinguishable from a stored 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WEIGHT_VALID", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WEIGHT_DIFF_LIMIT", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALUE_STORAGE", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOUBLE_IDENT", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INSIDE_KEY", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCALE", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USB_CHARGER", DbType="Int NOT NULL")]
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
		/// NOT NULL DateTime. The mapper always supplies a value for materialized rows, so MinValue
		/// appears only on instances built in code.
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
		/// VarChar(1) NOT NULL: a non-null string of at most one character as the column defines
		/// it. The setter does not check the length.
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
		/// Nullable int. Both row types map CHK the same way, unlike GID_TID and TID.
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

	/// <summary>
	/// Result row holding one nullable NVarChar(MAX) string. Callers get the text as-is and must
	/// parse it themselves.
	/// </summary>
	public class P_TBL_RESOURCE_GRP_EXPORTResult
	{
		
		private string _XMLResult;
		
		public P_TBL_RESOURCE_GRP_EXPORTResult()
		{
		}
		
		/// <summary>
		/// No CanBeNull is given, so XMLResult may be null when the column is null, and callers
		/// should check before parsing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}

	/// <summary>
	/// Group row type. It shares the trailing LM_, DEL_STAT, SYNC_STAT and CHK columns with the
	/// resource row type, with identical DbTypes for those.
	/// </summary>
	public class P_TBL_RESOURCE_GRP_GETResult
	{
		
		private int _GID;
		
		private int _RGID;
		
		/// <summary>
		/// Here GID_TID and TID are NOT NULL ints, whereas the resource row type maps the same
		/// names as nullable.
		/// </summary>
		private int _GID_TID;
		
		private int _TID;
		
		private int _TYPE;
		
		/// <summary>
		/// NVarChar(200) NOT NULL with CanBeNull=false, wider than the resource NAME column's 32.
		/// </summary>
		private string _GROUP_NAME;
		
		private string _GROUP_DESC;
		
		private string _MASK;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		/// <summary>
		/// Required by the mapper for materialization, as in the other row types.
		/// </summary>
		public P_TBL_RESOURCE_GRP_GETResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_NAME", DbType="NVarChar(200) NOT NULL", CanBeNull=false)]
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
		/// Nullable NVarChar(128), so unlike DESCRIPTION on resource rows this can be null.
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
	/// Same single-column shape as the resource-group export row: one NVarChar(MAX) XMLResult
	/// string that may be null.
	/// </summary>
	public class P_TBL_SCRIPT_EXPORTResult
	{
		
		private string _XMLResult;
		
		public P_TBL_SCRIPT_EXPORTResult()
		{
		}
		
		/// <summary>
		/// The mapper writes _XMLResult directly through Storage, so the setter's equality guard
		/// runs only for assignments made in code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}

	/// <summary>
	/// A third single-column row type, identical in shape to the other two, so each procedure's
	/// result still maps to its own class name.
	/// </summary>
	public class P_TBL_STR_RESOURCE_EXPORTResult
	{
		
		private string _XMLResult;
		
		public P_TBL_STR_RESOURCE_EXPORTResult()
		{
		}
		
		/// <summary>
		/// May be null, as in the other XMLResult properties, because the attribute omits
		/// CanBeNull.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

/*
 * Carries one row of a LINQ to SQL query result with thirteen columns, each a private field behind
 * a property whose ColumnAttribute names that field as Storage, so materializing a row writes the
 * fields directly. Besides the text columns OBJ_TYPE and VAL_TYPE and the integers GID and ID, a
 * row has three nullable value columns of different types: int, string and date. Nothing in the
 * class ties VAL_TYPE to which of them is filled. The last six columns have the same names and SQL
 * types as the trailing columns of P_TBL_ALLDEVSTS_GETResult.
 */
#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	public partial class P_TBL_GARROLIA_STAT_GETResult
	{
		private string _OBJ_TYPE;

		private int _GID;

		private int _ID;

		private string _VAL_TYPE;

		/// <summary>
		/// VAL_INT, VAL_STR and VAL_DATE are all nullable, so any of them may come back empty for a
		/// given row.
		/// </summary>
		private System.Nullable<int> _VAL_INT;

		private string _VAL_STR;

		private System.Nullable<System.DateTime> _VAL_DATE;

		private int _LM_OPER_GID;

		private int _LM_OPER_ID;

		private System.DateTime _LM_DATE;

		private string _DEL_STAT;

		private int _SYNC_STAT;

		private System.Nullable<int> _CHK;

		/// <summary>
		/// The parameterless constructor lets LINQ to SQL create the row before it assigns the
		/// mapped fields.
		/// </summary>
		public P_TBL_GARROLIA_STAT_GETResult()
		{
		}

		/// <summary>
		/// VarChar(32) NOT NULL with CanBeNull=false means this string must not be null and holds
		/// at most 32 characters.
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
		
		/// <summary>
		/// VAL_TYPE is mapped the same way as OBJ_TYPE: a non-null string of at most 32 characters.
		/// </summary>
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
		
		/// <summary>
		/// NVarChar stores Unicode text, unlike the VarChar columns in this class, and allows up to
		/// 128 characters; with no NOT NULL or CanBeNull=false, null is permitted.
		/// </summary>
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
				// The lifted != on Nullable<DateTime> treats two missing dates as equal and skips
				// the assignment, while a date set against a missing one always assigns.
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
				// String != compares contents, so assigning the same one-character text held in a
				// different string instance changes nothing.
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
		/// CHK is an Int column without NOT NULL, so it maps to Nullable&lt;int&gt;, as the CHK
		/// column of the other result class does.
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
	
}
#pragma warning restore 1591

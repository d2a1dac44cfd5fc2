/*
 * Holds one row of a stored-procedure result set. Each column is bound to a property through LINQ
 * to SQL ColumnAttribute mappings, and the Storage fields are filled directly when rows are
 * materialized. Every column except TYPE is declared NOT NULL, including the three GID/id pairs,
 * the start and end dates, the LM_ columns, DEL_STAT, SYNC_STAT and CHK. Setters assign only a
 * changed value, raise nothing and validate nothing.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVLELOR.DataContexts
{
	public class P_TRM_BOOKING_GETALL_BY_TSResult
	{
		
		private int _GID;
		
		private int _BID;
		
		private int _GID_RID;
		
		private int _RID;
		
		private int _GID_OID;
		
		private int _OID;
		
		/// <summary>
		/// DATE_START and DATE_END are independent required DateTime values. Nothing here checks
		/// that the start is not after the end, and any span calculation is left to the caller.
		/// </summary>
		private System.DateTime _DATE_START;
		
		private System.DateTime _DATE_END;
		
		/// <summary>
		/// TYPE is the single nullable column in this row, so it is the one value that may come
		/// back null.
		/// </summary>
		private string _TYPE;
		
		/// <summary>
		/// LM_OPER_GID, LM_OPER_ID and LM_DATE are stored exactly as returned. This class never
		/// stamps or updates them itself.
		/// </summary>
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		/// <summary>
		/// DEL_STAT is a VarChar(1) column held as a string. Comparisons against it are ordinal
		/// string comparisons, and a longer value set from code is not rejected.
		/// </summary>
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		/// <summary>
		/// CHK is a non-nullable int here, unlike the nullable CHK in the vehicle log row. A
		/// default-constructed instance therefore reports 0, not null.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BID", DbType="Int NOT NULL")]
		public int BID
		{
			get
			{
				return this._BID;
			}
			set
			{
				if ((this._BID != value))
				{
					this._BID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_RID", DbType="Int NOT NULL")]
		public int GID_RID
		{
			get
			{
				return this._GID_RID;
			}
			set
			{
				if ((this._GID_RID != value))
				{
					this._GID_RID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int NOT NULL")]
		public int GID_OID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int NOT NULL")]
		public int OID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_START", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_START
		{
			get
			{
				return this._DATE_START;
			}
			set
			{
				// DateTime inequality compares ticks only. Assigning the same instant with a
				// different DateTimeKind is treated as no change, and the stored Kind stays as it
				// was.
				if ((this._DATE_START != value))
				{
					this._DATE_START = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_END", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_END
		{
			get
			{
				return this._DATE_END;
			}
			set
			{
				if ((this._DATE_END != value))
				{
					this._DATE_END = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="VarChar(16)")]
		public string TYPE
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
}

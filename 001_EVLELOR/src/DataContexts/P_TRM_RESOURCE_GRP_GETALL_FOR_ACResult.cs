/*
 * Holds one row of a query result as a plain object that LINQ to SQL fills through its column
 * mapping. Each public property carries a ColumnAttribute whose Storage names the private field
 * the framework writes to directly, and whose DbType records the column's SQL type. Every column
 * here is nullable, so a NULL in the result becomes null instead of failing the read. The setters
 * matter only to code that edits a row after it is read: each one stores the incoming value only
 * when it differs from the current one, and does nothing else.
 */
namespace EVLELOR.DataContexts	
{
	using System;
	using System.Data.SqlTypes;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public class P_TRM_RESOURCE_GRP_GETALL_FOR_ACResult
	{
		/// <summary>
		/// LINQ to SQL writes these fields directly when a row is read, because each Storage string
		/// below names them. Renaming a field without changing its Storage string breaks that
		/// mapping at run time.
		/// </summary>
		private System.Nullable<Int32> _GID;
		private System.Nullable<Int32> _RGID;
		private System.Nullable<Int32> _GID_TID;
		private System.Nullable<Int32> _TID;
		private System.Nullable<Int32> _TYPE;
		private System.String _GROUP_NAME;
		private System.String _GROUP_DESC;
		private System.String _MASK;
		private System.Nullable<Int32> _LM_OPER_GID;
		private System.Nullable<Int32> _LM_OPER_ID;
		private System.Nullable<DateTime> _LM_DATE;
		private System.String _DEL_STAT;
		private System.Nullable<Int32> _SYNC_STAT;
		private System.Nullable<Int32> _CHK;

		/// <summary>
		/// No Name is given, so the mapped result column is named after the property itself;
		/// renaming GID changes which column feeds this value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int")]
		public System.Nullable<Int32> GID
		{
			get { return this._GID; }
			set
			{
				// This uses lifted comparison on Int32?, so two nulls count as equal and the store
				// is skipped. A field holding 5 that is then assigned null counts as different, so
				// null is stored.
				if (this._GID != value)
				{
					this._GID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RGID", DbType="Int")]
		public System.Nullable<Int32> RGID
		{
			get { return this._RGID; }
			set
			{
				if (this._RGID != value)
				{
					this._RGID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int")]
		public System.Nullable<Int32> GID_TID
		{
			get { return this._GID_TID; }
			set
			{
				if (this._GID_TID != value)
				{
					this._GID_TID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
		public System.Nullable<Int32> TID
		{
			get { return this._TID; }
			set
			{
				if (this._TID != value)
				{
					this._TID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="Int")]
		public System.Nullable<Int32> TYPE
		{
			get { return this._TYPE; }
			set
			{
				if (this._TYPE != value)
				{
					this._TYPE = value;
				}
			}
		}

		/// <summary>
		/// NVarChar(32) only describes the column. The setter checks no length, so a longer string
		/// assigned in code is kept as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_NAME", DbType="NVarChar(32)")]
		public System.String GROUP_NAME
		{
			get { return this._GROUP_NAME; }
			set
			{
				if (this._GROUP_NAME != value)
				{
					this._GROUP_NAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_DESC", DbType="NVarChar(128)")]
		public System.String GROUP_DESC
		{
			get { return this._GROUP_DESC; }
			set
			{
				if (this._GROUP_DESC != value)
				{
					this._GROUP_DESC = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20)")]
		public System.String MASK
		{
			get { return this._MASK; }
			set
			{
				if (this._MASK != value)
				{
					this._MASK = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_GID", DbType="Int")]
		public System.Nullable<Int32> LM_OPER_GID
		{
			get { return this._LM_OPER_GID; }
			set
			{
				if (this._LM_OPER_GID != value)
				{
					this._LM_OPER_GID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_ID", DbType="Int")]
		public System.Nullable<Int32> LM_OPER_ID
		{
			get { return this._LM_OPER_ID; }
			set
			{
				if (this._LM_OPER_ID != value)
				{
					this._LM_OPER_ID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE", DbType="DateTime")]
		public System.Nullable<DateTime> LM_DATE
		{
			get { return this._LM_DATE; }
			set
			{
				// DateTime equality compares ticks only, so a value with the same ticks but a
				// different Kind counts as equal and is not stored.
				if (this._LM_DATE != value)
				{
					this._LM_DATE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1)")]
		public System.String DEL_STAT
		{
			get { return this._DEL_STAT; }
			set
			{
				if (this._DEL_STAT != value)
				{
					this._DEL_STAT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYNC_STAT", DbType="Int")]
		public System.Nullable<Int32> SYNC_STAT
		{
			get { return this._SYNC_STAT; }
			set
			{
				if (this._SYNC_STAT != value)
				{
					this._SYNC_STAT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
		public System.Nullable<Int32> CHK
		{
			get { return this._CHK; }
			set
			{
				if (this._CHK != value)
				{
					this._CHK = value;
				}
			}
		}
	} // P_TRM_RESOURCE_GRP_GETALL_FOR_ACResult
} // EVLELOR.DataContexts

/*
 * Result row type for a LINQ to SQL query: each ColumnAttribute maps a result column to a private
 * backing field through Storage, so LINQ to SQL fills the fields directly when it materializes
 * rows. The setters assign only when the value differs and raise no change notifications.
 */
namespace GARROLIA_LENEL.Database {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class P_TBL_PRG_PARAMS_GETResult
	{
		
		private int _GID;
		
		private int _PAR_NUM;
		
		private string _PROP1;
		
		private string _PROP2;
		
		/// <summary>
		/// Nullable types mirror the Int columns declared without NOT NULL, so a database NULL
		/// arrives as null rather than 0.
		/// </summary>
		private System.Nullable<int> _PROP3;
		
		private System.Nullable<int> _PROP4;
		
		private System.Nullable<int> _PROP5;
		
		private System.Nullable<System.DateTime> _PROP6;
		
		private System.Nullable<int> _CHK;
		
		public P_TBL_PRG_PARAMS_GETResult()
		{
		}
		
		/// <summary>
		/// Int NOT NULL columns map to plain int, so GID and PAR_NUM are never null here.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAR_NUM", DbType="Int NOT NULL")]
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
		/// DbType records the column length, 80 characters here and 250 for PROP2; the setter does
		/// not enforce it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP1", DbType="NVarChar(80)")]
		public string PROP1
		{
			get
			{
				return this._PROP1;
			}
			set
			{
				if ((this._PROP1 != value))
				{
					this._PROP1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP2", DbType="NVarChar(250)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP3", DbType="Int")]
		public System.Nullable<int> PROP3
		{
			get
			{
				return this._PROP3;
			}
			set
			{
				// The != on Nullable<int> is lifted: null versus null counts as equal, and null
				// versus any number as different.
				if ((this._PROP3 != value))
				{
					this._PROP3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP4", DbType="Int")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP5", DbType="Int")]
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
		/// PROP6 is the only date column; a NULL becomes a null DateTime? rather than
		/// DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP6", DbType="DateTime")]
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

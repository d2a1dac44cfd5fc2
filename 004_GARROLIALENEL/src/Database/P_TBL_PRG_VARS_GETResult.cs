/*
 * LINQ to SQL result row with a name column and one nullable value column per type: text in VALS,
 * integer in VALI, decimal in VALN and date in VALD. ColumnAttribute Storage points LINQ to SQL at
 * the private fields, and the setters assign only on a changed value.
 */
namespace GARROLIA_LENEL.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class P_TBL_PRG_VARS_GETResult
	{
		
		private int _GID;
		
		private string _VAR_NAME;
		
		private string _VALS;
		
		private System.Nullable<int> _VALI;
		
		private System.Nullable<decimal> _VALN;
		
		private System.Nullable<System.DateTime> _VALD;
		
		private System.Nullable<int> _CHK;
		
		public P_TBL_PRG_VARS_GETResult()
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
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL the column may not be null, matching VarChar(16) NOT
		/// NULL; the string property itself can still hold null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAR_NAME", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALS", DbType="VarChar(80)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALI", DbType="Int")]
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
		/// Decimal(20,6) allows 14 digits before the point and 6 after, e.g. 12345678901234.123456,
		/// which decimal holds without rounding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALN", DbType="Decimal(20,6)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALD", DbType="DateTime")]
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
		
		/// <summary>
		/// A default-constructed row has every nullable value null and GID 0.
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

namespace DRASABEX
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.PRG_TRIGGER")]
	public class PRG_TRIGGER
	{
		
		private System.Nullable<int> _TRG_EVENT;
		
		private string _TRG_PARAM;
		
		private System.Nullable<System.DateTime> _TRG_DATE;
		
		private System.Nullable<int> _CHK;
		
		public PRG_TRIGGER()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRG_EVENT", DbType="Int")]
		public System.Nullable<int> TRG_EVENT
		{
			get
			{
				return this._TRG_EVENT;
			}
			set
			{
				if ((this._TRG_EVENT != value))
				{
					this._TRG_EVENT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRG_PARAM", DbType="VarChar(64)")]
		public string TRG_PARAM
		{
			get
			{
				return this._TRG_PARAM;
			}
			set
			{
				if ((this._TRG_PARAM != value))
				{
					this._TRG_PARAM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRG_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> TRG_DATE
		{
			get
			{
				return this._TRG_DATE;
			}
			set
			{
				if ((this._TRG_DATE != value))
				{
					this._TRG_DATE = value;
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

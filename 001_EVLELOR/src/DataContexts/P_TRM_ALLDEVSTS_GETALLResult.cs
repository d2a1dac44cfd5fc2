/*
 * Holds one row of a stored-procedure result set that includes three columns whose names begin
 * with a digit. Each property is bound through a LINQ to SQL ColumnAttribute, and the Storage
 * fields are written directly during materialization. Setters store only a changed value and
 * validate nothing.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVLELOR.DataContexts
{
	public class P_TRM_ALLDEVSTS_GETALLResult
	{
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		/// <summary>
		/// A column name starting with a digit is not a valid C# identifier. So the property takes
		/// a leading underscore and its field takes two. The attribute's Name, quoted in square
		/// brackets for SQL Server, gives the real column name. Renaming the property is only safe
		/// while Name still matches the column.
		/// </summary>
		private System.Nullable<int> __3_4;
		
		/// <summary>
		/// _3_20 is a non-null string, while _3_4 and _3_999 are nullable ints. The digit-named
		/// columns do not share one type or nullability.
		/// </summary>
		private string __3_20;
		
		private int _FKEY;
		
		private string _RES_NAME;
		
		private System.Nullable<int> __3_999;
		
		/// <summary>
		/// ERR_MSG is the only nullable text column in this row and is unbounded NVarChar(MAX).
		/// RES_NAME and RFID are declared NOT NULL.
		/// </summary>
		private string _ERR_MSG;
		
		private string _RFID;
		
		/// <summary>
		/// GID_RID and RID are both NOT NULL ints. A row always carries both, defaulting to 0 only
		/// if built in code.
		/// </summary>
		private int _GID_RID;
		
		private int _RID;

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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VBA", DbType="Int NOT NULL")]
		public int VBA
		{
			get
			{
				return this._VBA;
			}
			set
			{
				if ((this._VBA != value))
				{
					this._VBA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHN", DbType="Int NOT NULL")]
		public int CHN
		{
			get
			{
				return this._CHN;
			}
			set
			{
				if ((this._CHN != value))
				{
					this._CHN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3_4]", Storage="__3_4", DbType="Int")]
		public System.Nullable<int> _3_4
		{
			get
			{
				return this.__3_4;
			}
			set
			{
				if ((this.__3_4 != value))
				{
					this.__3_4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3_20]", Storage="__3_20", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string _3_20
		{
			get
			{
				return this.__3_20;
			}
			set
			{
				if ((this.__3_20 != value))
				{
					this.__3_20 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FKEY", DbType="Int NOT NULL")]
		public int FKEY
		{
			get
			{
				return this._FKEY;
			}
			set
			{
				if ((this._FKEY != value))
				{
					this._FKEY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string RES_NAME
		{
			get
			{
				return this._RES_NAME;
			}
			set
			{
				if ((this._RES_NAME != value))
				{
					this._RES_NAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3_999]", Storage="__3_999", DbType="Int")]
		public System.Nullable<int> _3_999
		{
			get
			{
				return this.__3_999;
			}
			set
			{
				if ((this.__3_999 != value))
				{
					this.__3_999 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ERR_MSG", DbType="NVarChar(MAX)")]
		public string ERR_MSG
		{
			get
			{
				return this._ERR_MSG;
			}
			set
			{
				if ((this._ERR_MSG != value))
				{
					this._ERR_MSG = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RFID", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string RFID
		{
			get
			{
				return this._RFID;
			}
			set
			{
				if ((this._RFID != value))
				{
					this._RFID = value;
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
	}
}

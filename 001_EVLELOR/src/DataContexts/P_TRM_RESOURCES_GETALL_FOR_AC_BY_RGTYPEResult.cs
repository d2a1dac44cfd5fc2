/*
 * Holds one row of a query result as plain mapped properties. Each private field backs one public
 * property, and the ColumnAttribute on that property tells LINQ to SQL which column fills it and
 * through which field. Because every attribute names a Storage field, LINQ to SQL writes fetched
 * values straight into the fields, so the setters run only when application code assigns a value.
 * Every column here is nullable, so a SQL NULL arrives as null and readers must check before using
 * a value. Nothing here maps the class to a table or tracks changes, so editing an instance does
 * not write anything back.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;

namespace EVLELOR.DataContexts
{
	public class P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPEResult
	{
		
		/// <summary>
		/// Starts as null and stays null when the R_GID column is NULL in a fetched row.
		/// </summary>
		private System.Nullable<int> _R_GID;
		
		private System.Nullable<int> _RID;
		
		private System.Nullable<int> _RES_TYPE;
		
		private string _RES_NAME;
		
		private string _L_CODE;
		
		private System.Nullable<int> _L_BID;
		
		private System.Nullable<int> _L_VBA;
		
		private System.Nullable<int> _L_CHN;
		
		private System.Nullable<int> _L_DCT;
		
		private System.Nullable<int> _L_BIT;
		
		private System.Nullable<int> _GID_RGID;
		
		private System.Nullable<int> _RGID;
		
		private System.Nullable<int> _RG_TYPE;
		
		private string _RG_NAME;

		/// <summary>
		/// LINQ to SQL creates each result row through this parameterless constructor and then
		/// fills the fields, so it must stay public and take no arguments.
		/// </summary>
		public P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPEResult()
		{
		}
	
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_R_GID", DbType="Int")]
		public System.Nullable<int> R_GID
		{
			get
			{
				return this._R_GID;
			}
			set
			{
				// This uses lifted comparison on int?. With the field at 5, assigning 5 is skipped
				// and assigning null stores null. Null compared with null counts as equal, so that
				// assignment is skipped too. Nothing else happens when the value changes.
				if ((this._R_GID != value))
				{
					this._R_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RID", DbType="Int")]
		public System.Nullable<int> RID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_TYPE", DbType="Int")]
		public System.Nullable<int> RES_TYPE
		{
			get
			{
				return this._RES_TYPE;
			}
			set
			{
				if ((this._RES_TYPE != value))
				{
					this._RES_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(32) is mapping metadata only; the setter stores a string of any length,
		/// including null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_NAME", DbType="NVarChar(32)")]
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
		
		/// <summary>
		/// VarChar is a non-Unicode SQL type, unlike the NVarChar columns here; the property itself
		/// is an ordinary .NET string.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_RGID", DbType="Int")]
		public System.Nullable<int> GID_RGID
		{
			get
			{
				return this._GID_RGID;
			}
			set
			{
				if ((this._GID_RGID != value))
				{
					this._GID_RGID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RGID", DbType="Int")]
		public System.Nullable<int> RGID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RG_TYPE", DbType="Int")]
		public System.Nullable<int> RG_TYPE
		{
			get
			{
				return this._RG_TYPE;
			}
			set
			{
				if ((this._RG_TYPE != value))
				{
					this._RG_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RG_NAME", DbType="NVarChar(32)")]
		public string RG_NAME
		{
			get
			{
				return this._RG_NAME;
			}
			set
			{
				// String inequality compares content, so assigning an equal string held by another
				// instance skips the store.
				if ((this._RG_NAME != value))
				{
					this._RG_NAME = value;
				}
			}
		}
	}
}

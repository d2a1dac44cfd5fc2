#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System;

	/// <summary>A time restriction's owners with the access codes and right groups they hold
	/// (P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TID).</summary>
	public partial class P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TIDResult
	{
		
		private System.Nullable<int> _GID_OID;
		
		private System.Nullable<int> _OID;
		
		private System.Nullable<int> _GID_TID;
		
		private System.Nullable<int> _TID;
		
		private System.Nullable<int> _GID_CID;
		
		private System.Nullable<int> _CID;
		
		private System.Nullable<int> _GID_RGID;
		
		private System.Nullable<int> _RGID;
		
		private string _GROUP_NAME;
		
		private string _OWNER_NAME;
		
		private System.Nullable<int> _LM_OPER_GID;
		
		private System.Nullable<int> _LM_OPER_ID;
		
		private System.Nullable<System.DateTime> _LM_DATE;
		
		private string _DEL_STAT;
		
		private System.Nullable<int> _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		public P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TIDResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int")]
		public System.Nullable<int> GID_OID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int")]
		public System.Nullable<int> OID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_CID", DbType="Int")]
		public System.Nullable<int> GID_CID
		{
			get
			{
				return this._GID_CID;
			}
			set
			{
				if ((this._GID_CID != value))
				{
					this._GID_CID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int")]
		public System.Nullable<int> CID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_NAME", DbType="NVarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNER_NAME", DbType="NVarChar(250)")]
		public string OWNER_NAME
		{
			get
			{
				return this._OWNER_NAME;
			}
			set
			{
				if ((this._OWNER_NAME != value))
				{
					this._OWNER_NAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_GID", DbType="Int")]
		public System.Nullable<int> LM_OPER_GID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_ID", DbType="Int")]
		public System.Nullable<int> LM_OPER_ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> LM_DATE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYNC_STAT", DbType="Int")]
		public System.Nullable<int> SYNC_STAT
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
}

#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System;

	/// <summary>One page of the vehicle log (P_WEB_VEHICLE_LOG_GETALL): the columns of
	/// P_TBL_VEHICLE_LOG_GETALL_PARAMS with the total row count and the row's number.</summary>
	public partial class P_WEB_VEHICLE_LOG_GETALLResult
	{
		
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<long> _ROWNUMBER;
		
		private int _GID;
		
		private long _LOG_NUM;
		
		private System.Nullable<int> _LB_GID;
		
		private System.Nullable<long> _LB_LOG_NUM;
		
		private string _LOG_TYP;
		
		private System.DateTime _DATE_UTC;
		
		private System.DateTime _DATE_LOCAL;
		
		private int _GID_VID;
		
		private int _VID;
		
		private System.Nullable<int> _GID_OID;
		
		private System.Nullable<int> _OID;
		
		private System.Nullable<int> _GID_CID;
		
		private System.Nullable<int> _CID;
		
		private System.Nullable<int> _ODO;
		
		private System.Nullable<int> _FUEL;
		
		private System.Nullable<int> _PPLACE_GID;
		
		private System.Nullable<int> _PPLACE_PID;
		
		private System.Nullable<int> _DAMAGE;
		
		private System.Nullable<int> _CLEAN_REQ;
		
		private string _MASK;
		
		private string _DESCRIPTION;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		private string _VEHICLE_NAME;
		
		private string _OWNER_NAME;
		
		private string _ACCESS_NAME;
		
		private string _PPLACE_NAME;
		
		public P_WEB_VEHICLE_LOG_GETALLResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TOTALROWCNT", DbType="Int")]
		public System.Nullable<int> TOTALROWCNT
		{
			get
			{
				return this._TOTALROWCNT;
			}
			set
			{
				if ((this._TOTALROWCNT != value))
				{
					this._TOTALROWCNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROWNUMBER", DbType="BigInt")]
		public System.Nullable<long> ROWNUMBER
		{
			get
			{
				return this._ROWNUMBER;
			}
			set
			{
				if ((this._ROWNUMBER != value))
				{
					this._ROWNUMBER = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_NUM", DbType="BigInt NOT NULL")]
		public long LOG_NUM
		{
			get
			{
				return this._LOG_NUM;
			}
			set
			{
				if ((this._LOG_NUM != value))
				{
					this._LOG_NUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LB_GID", DbType="Int")]
		public System.Nullable<int> LB_GID
		{
			get
			{
				return this._LB_GID;
			}
			set
			{
				if ((this._LB_GID != value))
				{
					this._LB_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LB_LOG_NUM", DbType="BigInt")]
		public System.Nullable<long> LB_LOG_NUM
		{
			get
			{
				return this._LB_LOG_NUM;
			}
			set
			{
				if ((this._LB_LOG_NUM != value))
				{
					this._LB_LOG_NUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_TYP", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string LOG_TYP
		{
			get
			{
				return this._LOG_TYP;
			}
			set
			{
				if ((this._LOG_TYP != value))
				{
					this._LOG_TYP = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_UTC", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_UTC
		{
			get
			{
				return this._DATE_UTC;
			}
			set
			{
				if ((this._DATE_UTC != value))
				{
					this._DATE_UTC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_LOCAL", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_LOCAL
		{
			get
			{
				return this._DATE_LOCAL;
			}
			set
			{
				if ((this._DATE_LOCAL != value))
				{
					this._DATE_LOCAL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_VID", DbType="Int NOT NULL")]
		public int GID_VID
		{
			get
			{
				return this._GID_VID;
			}
			set
			{
				if ((this._GID_VID != value))
				{
					this._GID_VID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VID", DbType="Int NOT NULL")]
		public int VID
		{
			get
			{
				return this._VID;
			}
			set
			{
				if ((this._VID != value))
				{
					this._VID = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ODO", DbType="Int")]
		public System.Nullable<int> ODO
		{
			get
			{
				return this._ODO;
			}
			set
			{
				if ((this._ODO != value))
				{
					this._ODO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FUEL", DbType="Int")]
		public System.Nullable<int> FUEL
		{
			get
			{
				return this._FUEL;
			}
			set
			{
				if ((this._FUEL != value))
				{
					this._FUEL = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PPLACE_GID", DbType="Int")]
		public System.Nullable<int> PPLACE_GID
		{
			get
			{
				return this._PPLACE_GID;
			}
			set
			{
				if ((this._PPLACE_GID != value))
				{
					this._PPLACE_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PPLACE_PID", DbType="Int")]
		public System.Nullable<int> PPLACE_PID
		{
			get
			{
				return this._PPLACE_PID;
			}
			set
			{
				if ((this._PPLACE_PID != value))
				{
					this._PPLACE_PID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DAMAGE", DbType="Int")]
		public System.Nullable<int> DAMAGE
		{
			get
			{
				return this._DAMAGE;
			}
			set
			{
				if ((this._DAMAGE != value))
				{
					this._DAMAGE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CLEAN_REQ", DbType="Int")]
		public System.Nullable<int> CLEAN_REQ
		{
			get
			{
				return this._CLEAN_REQ;
			}
			set
			{
				if ((this._CLEAN_REQ != value))
				{
					this._CLEAN_REQ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DESCRIPTION", DbType="NVarChar(MAX)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VEHICLE_NAME", DbType="NVarChar(32)")]
		public string VEHICLE_NAME
		{
			get
			{
				return this._VEHICLE_NAME;
			}
			set
			{
				if ((this._VEHICLE_NAME != value))
				{
					this._VEHICLE_NAME = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACCESS_NAME", DbType="NVarChar(250)")]
		public string ACCESS_NAME
		{
			get
			{
				return this._ACCESS_NAME;
			}
			set
			{
				if ((this._ACCESS_NAME != value))
				{
					this._ACCESS_NAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PPLACE_NAME", DbType="NVarChar(40)")]
		public string PPLACE_NAME
		{
			get
			{
				return this._PPLACE_NAME;
			}
			set
			{
				if ((this._PPLACE_NAME != value))
				{
					this._PPLACE_NAME = value;
				}
			}
		}
	}
}

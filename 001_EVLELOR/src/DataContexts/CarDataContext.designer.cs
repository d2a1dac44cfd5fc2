#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class P_TBL_VEHICLE_GETResult
	{
		
		private int _GID;
		
		private int _VID;
		
		private System.Nullable<int> _RES_GID;
		
		private System.Nullable<int> _RES_ID;
		
		private int _TYPE;
		
		private string _NAME;
		
		private string _PLATE_NUMBER;
		
		private string _BRAND;
		
		private string _MODEL;
		
		private string _DESCRIPTION;
		
		private System.Nullable<int> _ODO;
		
		private System.Nullable<int> _FUEL_TYPE;
		
		private System.Nullable<int> _FUEL;
		
		private System.Nullable<int> _PPLACE_GID;
		
		private System.Nullable<int> _PPLACE_PID;
		
		private System.Nullable<System.DateTime> _LAST_USE_DATE;
		
		private System.Nullable<int> _SERV_INT_DAYS;
		
		private System.Nullable<int> _SERV_INT_DIST;
		
		private System.Nullable<System.DateTime> _LAST_SERV_DATE;
		
		private System.Nullable<int> _LAST_SERV_DIST;
		
		private System.Nullable<System.DateTime> _MOT_EXP_DATE;
		
		private System.Nullable<int> _DAMAGE;
		
		private System.Nullable<int> _CLEAN_REQ;
		
		private string _MASK;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		private string _PPLACE_NAME;
		
		public P_TBL_VEHICLE_GETResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_GID", DbType="Int")]
		public System.Nullable<int> RES_GID
		{
			get
			{
				return this._RES_GID;
			}
			set
			{
				if ((this._RES_GID != value))
				{
					this._RES_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_ID", DbType="Int")]
		public System.Nullable<int> RES_ID
		{
			get
			{
				return this._RES_ID;
			}
			set
			{
				if ((this._RES_ID != value))
				{
					this._RES_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="Int NOT NULL")]
		public int TYPE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
		public string NAME
		{
			get
			{
				return this._NAME;
			}
			set
			{
				if ((this._NAME != value))
				{
					this._NAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PLATE_NUMBER", DbType="NVarChar(30)")]
		public string PLATE_NUMBER
		{
			get
			{
				return this._PLATE_NUMBER;
			}
			set
			{
				if ((this._PLATE_NUMBER != value))
				{
					this._PLATE_NUMBER = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BRAND", DbType="NVarChar(30)")]
		public string BRAND
		{
			get
			{
				return this._BRAND;
			}
			set
			{
				if ((this._BRAND != value))
				{
					this._BRAND = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MODEL", DbType="NVarChar(30)")]
		public string MODEL
		{
			get
			{
				return this._MODEL;
			}
			set
			{
				if ((this._MODEL != value))
				{
					this._MODEL = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FUEL_TYPE", DbType="Int")]
		public System.Nullable<int> FUEL_TYPE
		{
			get
			{
				return this._FUEL_TYPE;
			}
			set
			{
				if ((this._FUEL_TYPE != value))
				{
					this._FUEL_TYPE = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LAST_USE_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> LAST_USE_DATE
		{
			get
			{
				return this._LAST_USE_DATE;
			}
			set
			{
				if ((this._LAST_USE_DATE != value))
				{
					this._LAST_USE_DATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERV_INT_DAYS", DbType="Int")]
		public System.Nullable<int> SERV_INT_DAYS
		{
			get
			{
				return this._SERV_INT_DAYS;
			}
			set
			{
				if ((this._SERV_INT_DAYS != value))
				{
					this._SERV_INT_DAYS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERV_INT_DIST", DbType="Int")]
		public System.Nullable<int> SERV_INT_DIST
		{
			get
			{
				return this._SERV_INT_DIST;
			}
			set
			{
				if ((this._SERV_INT_DIST != value))
				{
					this._SERV_INT_DIST = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LAST_SERV_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> LAST_SERV_DATE
		{
			get
			{
				return this._LAST_SERV_DATE;
			}
			set
			{
				if ((this._LAST_SERV_DATE != value))
				{
					this._LAST_SERV_DATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LAST_SERV_DIST", DbType="Int")]
		public System.Nullable<int> LAST_SERV_DIST
		{
			get
			{
				return this._LAST_SERV_DIST;
			}
			set
			{
				if ((this._LAST_SERV_DIST != value))
				{
					this._LAST_SERV_DIST = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOT_EXP_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> MOT_EXP_DATE
		{
			get
			{
				return this._MOT_EXP_DATE;
			}
			set
			{
				if ((this._MOT_EXP_DATE != value))
				{
					this._MOT_EXP_DATE = value;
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
	
	public partial class P_TBL_VEHICLE_LOG_GETALL_PARAMSResult
	{
		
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
		
		public P_TBL_VEHICLE_LOG_GETALL_PARAMSResult()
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
#pragma warning restore 1591

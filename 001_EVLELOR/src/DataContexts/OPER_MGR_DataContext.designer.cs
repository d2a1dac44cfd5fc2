#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public class P_WEB_OWNER_RES_STATE_GETALLResult
	{
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<int> _ROWNUM;
		
		private System.Nullable<int> _GID;
		
		private System.Nullable<int> _RID;
		
		private System.Nullable<int> _TYPE;
		
		private string _NAME;
		
		private string _L_CODE;
		
		private string _RES_TYPE;
		
		private string _OWNER_NAME;
		
		private string _RES_STATE;
		
		private System.Nullable<System.DateTime> _MOD_DATE;
		
		private System.Nullable<int> _STATE;
		
		private int _A_GID;
		
		private int _A_VBA;
		
		private int _A_CHN;
		
		private int _A_DCT;
		
		private int _A_BIT;
		
		public P_WEB_OWNER_RES_STATE_GETALLResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROWNUM", DbType="Int")]
		public System.Nullable<int> ROWNUM
		{
			get
			{
				return this._ROWNUM;
			}
			set
			{
				if ((this._ROWNUM != value))
				{
					this._ROWNUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int")]
		public System.Nullable<int> GID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="Int")]
		public System.Nullable<int> TYPE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(32)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_TYPE", DbType="NVarChar(MAX)")]
		public string RES_TYPE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RES_STATE", DbType="NVarChar(MAX)")]
		public string RES_STATE
		{
			get
			{
				return this._RES_STATE;
			}
			set
			{
				if ((this._RES_STATE != value))
				{
					this._RES_STATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOD_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> MOD_DATE
		{
			get
			{
				return this._MOD_DATE;
			}
			set
			{
				if ((this._MOD_DATE != value))
				{
					this._MOD_DATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="Int")]
		public System.Nullable<int> STATE
		{
			get
			{
				return this._STATE;
			}
			set
			{
				if ((this._STATE != value))
				{
					this._STATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_GID", DbType="Int NOT NULL")]
		public int A_GID
		{
			get
			{
				return this._A_GID;
			}
			set
			{
				if ((this._A_GID != value))
				{
					this._A_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_VBA", DbType="Int NOT NULL")]
		public int A_VBA
		{
			get
			{
				return this._A_VBA;
			}
			set
			{
				if ((this._A_VBA != value))
				{
					this._A_VBA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_CHN", DbType="Int NOT NULL")]
		public int A_CHN
		{
			get
			{
				return this._A_CHN;
			}
			set
			{
				if ((this._A_CHN != value))
				{
					this._A_CHN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_DCT", DbType="Int NOT NULL")]
		public int A_DCT
		{
			get
			{
				return this._A_DCT;
			}
			set
			{
				if ((this._A_DCT != value))
				{
					this._A_DCT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A_BIT", DbType="Int NOT NULL")]
		public int A_BIT
		{
			get
			{
				return this._A_BIT;
			}
			set
			{
				if ((this._A_BIT != value))
				{
					this._A_BIT = value;
				}
			}
		}
	}

	public class P_WEB_PARK_PLACE_GETALLResult
	{
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<long> _ROWNUMBER;
		
		private int _GID;
		
		private int _PID;
		
		private string _NAME;
		
		private string _MASK;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		private System.Nullable<int> _VEHICLE_GID;
		
		private System.Nullable<int> _VEHICLE_VID;
		
		private string _VEHICLE_NAME;
		
		public P_WEB_PARK_PLACE_GETALLResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PID", DbType="Int NOT NULL")]
		public int PID
		{
			get
			{
				return this._PID;
			}
			set
			{
				if ((this._PID != value))
				{
					this._PID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VEHICLE_GID", DbType="Int")]
		public System.Nullable<int> VEHICLE_GID
		{
			get
			{
				return this._VEHICLE_GID;
			}
			set
			{
				if ((this._VEHICLE_GID != value))
				{
					this._VEHICLE_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VEHICLE_VID", DbType="Int")]
		public System.Nullable<int> VEHICLE_VID
		{
			get
			{
				return this._VEHICLE_VID;
			}
			set
			{
				if ((this._VEHICLE_VID != value))
				{
					this._VEHICLE_VID = value;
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
	}
}
#pragma warning restore 1591

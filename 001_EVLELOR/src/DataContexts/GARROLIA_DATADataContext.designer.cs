#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	
	
	public class P_TRM_CHECK_ACCESS_CODE_EXISTSResult
	{
		
		private int _GID;
		
		private int _CID;
		
		private int _GID_TID;
		
		private int _TID;
		
		private int _CODE_TYPE;
		
		private System.Data.Linq.Binary _CODE;
		
		private string _CODENAME;
		
		private string _MASK;
		
		private System.Data.Linq.Binary _PINCODE;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		public P_TRM_CHECK_ACCESS_CODE_EXISTSResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public int CID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int NOT NULL")]
		public int GID_TID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int NOT NULL")]
		public int TID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE_TYPE", DbType="Int NOT NULL")]
		public int CODE_TYPE
		{
			get
			{
				return this._CODE_TYPE;
			}
			set
			{
				if ((this._CODE_TYPE != value))
				{
					this._CODE_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE", DbType="VarBinary(256) NOT NULL", CanBeNull=false)]
		public System.Data.Linq.Binary CODE
		{
			get
			{
				return this._CODE;
			}
			set
			{
				if ((this._CODE != value))
				{
					this._CODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODENAME", DbType="NVarChar(64)")]
		public string CODENAME
		{
			get
			{
				return this._CODENAME;
			}
			set
			{
				if ((this._CODENAME != value))
				{
					this._CODENAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PINCODE", DbType="VarBinary(128)")]
		public System.Data.Linq.Binary PINCODE
		{
			get
			{
				return this._PINCODE;
			}
			set
			{
				if ((this._PINCODE != value))
				{
					this._PINCODE = value;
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
	}
	
	public class P_TRM_DB_EVENT_GETALLResult
	{
		
		private string _NAME;
		
		private string _TYPE;
		
		public P_TRM_DB_EVENT_GETALLResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="VarChar(50)")]
		public string TYPE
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
	}
	
	public class P_TRM_EDITABLE_OWNERS_WITH_AC_GETALLResult
	{
		
		private int _GID_CID;
		
		private int _CID;
		
		private int _GID_OID;
		
		private int _OID;
		
		public P_TRM_EDITABLE_OWNERS_WITH_AC_GETALLResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_CID", DbType="Int NOT NULL")]
		public int GID_CID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public int CID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int NOT NULL")]
		public int GID_OID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int NOT NULL")]
		public int OID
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
	}
	
	public class P_TRM_GET_ACCESS_BY_CODEResult
	{
		
		private int _GID;
		
		private int _CID;
		
		private int _GID_TID;
		
		private int _TID;
		
		private int _CODE_TYPE;
		
		private string _CODE;
		
		private string _CODENAME;
		
		private string _MASK;
		
		private string _PINCODE;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		public P_TRM_GET_ACCESS_BY_CODEResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public int CID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int NOT NULL")]
		public int GID_TID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int NOT NULL")]
		public int TID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE_TYPE", DbType="Int NOT NULL")]
		public int CODE_TYPE
		{
			get
			{
				return this._CODE_TYPE;
			}
			set
			{
				if ((this._CODE_TYPE != value))
				{
					this._CODE_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE", DbType="VarChar(128)")]
		public string CODE
		{
			get
			{
				return this._CODE;
			}
			set
			{
				if ((this._CODE != value))
				{
					this._CODE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODENAME", DbType="NVarChar(64)")]
		public string CODENAME
		{
			get
			{
				return this._CODENAME;
			}
			set
			{
				if ((this._CODENAME != value))
				{
					this._CODENAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PINCODE", DbType="VarChar(128)")]
		public string PINCODE
		{
			get
			{
				return this._PINCODE;
			}
			set
			{
				if ((this._PINCODE != value))
				{
					this._PINCODE = value;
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
	}
	
	public class P_TRM_GET_ACT_OWNER_FOR_RESOURCEResult
	{
		
		private int _GID_RID;
		
		private int _RID;
		
		private int _GID_OID;
		
		private int _OID;
		
		private int _STATE;
		
		private System.DateTime _MOD_DATE;
		
		private string _NAME_PREFIX;
		
		private string _FIRSTNAME;
		
		private string _MIDNAME;
		
		private string _LASTNAME;
		
		public P_TRM_GET_ACT_OWNER_FOR_RESOURCEResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int NOT NULL")]
		public int GID_OID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int NOT NULL")]
		public int OID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="Int NOT NULL")]
		public int STATE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOD_DATE", DbType="DateTime NOT NULL")]
		public System.DateTime MOD_DATE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME_PREFIX", DbType="NVarChar(5)")]
		public string NAME_PREFIX
		{
			get
			{
				return this._NAME_PREFIX;
			}
			set
			{
				if ((this._NAME_PREFIX != value))
				{
					this._NAME_PREFIX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTNAME", DbType="NVarChar(80)")]
		public string FIRSTNAME
		{
			get
			{
				return this._FIRSTNAME;
			}
			set
			{
				if ((this._FIRSTNAME != value))
				{
					this._FIRSTNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MIDNAME", DbType="NVarChar(80)")]
		public string MIDNAME
		{
			get
			{
				return this._MIDNAME;
			}
			set
			{
				if ((this._MIDNAME != value))
				{
					this._MIDNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LASTNAME", DbType="NVarChar(80)")]
		public string LASTNAME
		{
			get
			{
				return this._LASTNAME;
			}
			set
			{
				if ((this._LASTNAME != value))
				{
					this._LASTNAME = value;
				}
			}
		}
	}
	
	public class P_TRM_GET_ERRORSResult
	{
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		private int _DCT;
		
		private int _BIT;
		
		private int _STATE;
		
		private System.DateTime _DATE_K;
		
		private System.DateTime _DATE_E;
		
		private string _DATA;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		private string _ERR_MSG;
		
		public P_TRM_GET_ERRORSResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DCT", DbType="Int NOT NULL")]
		public int DCT
		{
			get
			{
				return this._DCT;
			}
			set
			{
				if ((this._DCT != value))
				{
					this._DCT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIT", DbType="Int NOT NULL")]
		public int BIT
		{
			get
			{
				return this._BIT;
			}
			set
			{
				if ((this._BIT != value))
				{
					this._BIT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="Int NOT NULL")]
		public int STATE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_K", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_K
		{
			get
			{
				return this._DATE_K;
			}
			set
			{
				if ((this._DATE_K != value))
				{
					this._DATE_K = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_E", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_E
		{
			get
			{
				return this._DATE_E;
			}
			set
			{
				if ((this._DATE_E != value))
				{
					this._DATE_E = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATA", DbType="VarChar(128)")]
		public string DATA
		{
			get
			{
				return this._DATA;
			}
			set
			{
				if ((this._DATA != value))
				{
					this._DATA = value;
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
	}
	
	public class P_TRM_GET_LAST_USER_LOGINResult
	{
		
		private int _GID;
		
		private long _LOG_NUM;
		
		private string _LOG_TYP;
		
		private int _VBA;
		
		private int _CHN;
		
		private int _DCT;
		
		private int _BIT;
		
		private System.DateTime _DATE_K;
		
		private System.DateTime _DATE_E;
		
		private System.Nullable<int> _R_GID;

		private System.Nullable<int> _RID;

		private System.Nullable<int> _O_GID;
		
		private System.Nullable<int> _OID;
		
		private System.Nullable<int> _C_GID;
		
		private System.Nullable<int> _CID;

		private System.Nullable<int> _O_GID2;

		private System.Nullable<int> _OID2;

		private System.Nullable<int> _C_GID2;

		private System.Nullable<int> _CID2;
		
		private string _DESC;
		
		private System.Nullable<decimal> _VALUE;
		
		private System.Nullable<long> _EXT_ID;

		private System.Nullable<int> _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		public P_TRM_GET_LAST_USER_LOGINResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DCT", DbType="Int NOT NULL")]
		public int DCT
		{
			get
			{
				return this._DCT;
			}
			set
			{
				if ((this._DCT != value))
				{
					this._DCT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIT", DbType="Int NOT NULL")]
		public int BIT
		{
			get
			{
				return this._BIT;
			}
			set
			{
				if ((this._BIT != value))
				{
					this._BIT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_K", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_K
		{
			get
			{
				return this._DATE_K;
			}
			set
			{
				if ((this._DATE_K != value))
				{
					this._DATE_K = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_E", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_E
		{
			get
			{
				return this._DATE_E;
			}
			set
			{
				if ((this._DATE_E != value))
				{
					this._DATE_E = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_O_GID", DbType="Int")]
		public System.Nullable<int> O_GID
		{
			get
			{
				return this._O_GID;
			}
			set
			{
				if ((this._O_GID != value))
				{
					this._O_GID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_C_GID", DbType="Int")]
		public System.Nullable<int> C_GID
		{
			get
			{
				return this._C_GID;
			}
			set
			{
				if ((this._C_GID != value))
				{
					this._C_GID = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_O_GID2", DbType="Int")]
		public System.Nullable<int> O_GID2
		{
			get
			{
				return this._O_GID2;
			}
			set
			{
				if ((this._O_GID2 != value))
				{
					this._O_GID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID2", DbType="Int")]
		public System.Nullable<int> OID2
		{
			get
			{
				return this._OID2;
			}
			set
			{
				if ((this._OID2 != value))
				{
					this._OID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_C_GID2", DbType="Int")]
		public System.Nullable<int> C_GID2
		{
			get
			{
				return this._C_GID2;
			}
			set
			{
				if ((this._C_GID2 != value))
				{
					this._C_GID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID2", DbType="Int")]
		public System.Nullable<int> CID2
		{
			get
			{
				return this._CID2;
			}
			set
			{
				if ((this._CID2 != value))
				{
					this._CID2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[DESC]", Storage="_DESC", DbType="VarChar(128)")]
		public string DESC
		{
			get
			{
				return this._DESC;
			}
			set
			{
				if ((this._DESC != value))
				{
					this._DESC = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALUE", DbType="Decimal(20,6)")]
		public System.Nullable<decimal> VALUE
		{
			get
			{
				return this._VALUE;
			}
			set
			{
				if ((this._VALUE != value))
				{
					this._VALUE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXT_ID", DbType="BigInt")]
		public System.Nullable<long> EXT_ID
		{
			get
			{
				return this._EXT_ID;
			}
			set
			{
				if ((this._EXT_ID != value))
				{
					this._EXT_ID = value;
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
#pragma warning restore 1591

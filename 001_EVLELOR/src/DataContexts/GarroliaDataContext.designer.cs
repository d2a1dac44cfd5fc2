#pragma warning disable 1591

namespace EVLELOR.DataContexts {
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	public class P_WEB_LOG_BIN_GETALLResult
	{
		
		private System.Nullable<bool> _HasPhoto;
		
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<long> _ROWNUMBER;
		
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
		
		private string _LOG_MSG;
		
		private string _OWNER_NAME;
		
		private string _ACCESS_NAME;
		
		private System.Nullable<int> _R_TYPE;
		
		private string _R_NAME;
		
		public bool HasPhoto
        {
            get
            {
                if (!_HasPhoto.HasValue)
                {
                    _PhotoPath = GARROLIA_Classes.GARROLIA_Log.GetPhotoPath(GID, LOG_NUM, LOG_TYP);
                    if (_PhotoPath == "")
                    {
                        _HasPhoto = false;

                    }
                    else
                    { 
                        _HasPhoto = true;
                    }
                    }
                return _HasPhoto.Value;
            }
            set
            {
            }
        }

        private string _PhotoPath = "";

        public string PhotoPath
        {
            get
            {
                if (!_HasPhoto.HasValue)
                {
                    bool hasPhoto = HasPhoto;
                }
                return _PhotoPath;
            }
            set
            {
            }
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_MSG", DbType="NVarChar(MAX)")]
		public string LOG_MSG
		{
			get
			{
				return this._LOG_MSG;
			}
			set
			{
				if ((this._LOG_MSG != value))
				{
					this._LOG_MSG = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNER_NAME", DbType="NVarChar(252)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_R_TYPE", DbType="Int")]
		public System.Nullable<int> R_TYPE
		{
			get
			{
				return this._R_TYPE;
			}
			set
			{
				if ((this._R_TYPE != value))
				{
					this._R_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_R_NAME", DbType="NVarChar(32)")]
		public string R_NAME
		{
			get
			{
				return this._R_NAME;
			}
			set
			{
				if ((this._R_NAME != value))
				{
					this._R_NAME = value;
				}
			}
		}
	}
	
	public class P_WEB_OWNER_ACCESS_CODES_GETALLResult
	{
		
		private int _GID_CID;
		
		private int _CID;
		
		private int _GID_TID;
		
		private int _TID;
		
		private int _CODE_TYPE;
		
		private string _CODE;
		
		private string _CODENAME;
		
		private string _MASK;
		
		private string _PINCODE;
		
		private string _DEL_STAT;
		
		private int _GID_OID;
		
		private int _OID;
		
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
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	public class P_TBL_L_TREST_OWNER_GET_BY_TIDResult
	{
        public string FullName
        {
            get
            {
                return
                    (
                        this.NAME_PREFIX + " "
                        + this.FIRSTNAME + " "
                        + this.MIDNAME + " "
                        + this.LASTNAME
                    ).Replace("  ", " ").Replace("  ", " ").Trim();
            }
            set
            {
            }
        }

		private int _GID;
		
		private int _OID;
		
		private System.Nullable<int> _GID_TID;
		
		private System.Nullable<int> _TID;
		
		private System.Nullable<int> _OWN_TYPE;
		
		private string _NAME_PREFIX;
		
		private string _FIRSTNAME;
		
		private string _MIDNAME;
		
		private string _LASTNAME;
		
		private string _MASK;
		
		private System.Nullable<int> _OWN_GRP_ID;
		
		private string _OWN_ADDR;
		
		private string _TEL_NUM1;
		
		private string _TEL_NUM2;
		
		private string _OWN_MASK;
		
		private string _EXTR_INFO1;
		
		private string _EXTR_INFO2;
		
		private string _EXTR_INFO3;
		
		private string _EXTR_INFO4;
		
		private System.Nullable<int> _EXTINF_ID;
		
		private System.Nullable<System.DateTime> _DATE_START;
		
		private System.Nullable<System.DateTime> _DATE_EXPIRED;
		
		private System.Nullable<int> _ENT_MAX_CNT;
		
		private System.Nullable<int> _MAX_PCK_UP_KEY_CNT;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;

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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_TYPE", DbType="Int")]
		public System.Nullable<int> OWN_TYPE
		{
			get
			{
				return this._OWN_TYPE;
			}
			set
			{
				if ((this._OWN_TYPE != value))
				{
					this._OWN_TYPE = value;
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MASK", DbType = "VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_GRP_ID", DbType="Int")]
		public System.Nullable<int> OWN_GRP_ID
		{
			get
			{
				return this._OWN_GRP_ID;
			}
			set
			{
				if ((this._OWN_GRP_ID != value))
				{
					this._OWN_GRP_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_ADDR", DbType="NVarChar(100)")]
		public string OWN_ADDR
		{
			get
			{
				return this._OWN_ADDR;
			}
			set
			{
				if ((this._OWN_ADDR != value))
				{
					this._OWN_ADDR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL_NUM1", DbType="NVarChar(20)")]
		public string TEL_NUM1
		{
			get
			{
				return this._TEL_NUM1;
			}
			set
			{
				if ((this._TEL_NUM1 != value))
				{
					this._TEL_NUM1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TEL_NUM2", DbType="NVarChar(20)")]
		public string TEL_NUM2
		{
			get
			{
				return this._TEL_NUM2;
			}
			set
			{
				if ((this._TEL_NUM2 != value))
				{
					this._TEL_NUM2 = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWN_MASK", DbType = "VarChar(20)")]
		public string OWN_MASK
		{
			get
			{
				return this._OWN_MASK;
			}
			set
			{
				if ((this._OWN_MASK != value))
				{
					this._OWN_MASK = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO1", DbType="NVarChar(50)")]
		public string EXTR_INFO1
		{
			get
			{
				return this._EXTR_INFO1;
			}
			set
			{
				if ((this._EXTR_INFO1 != value))
				{
					this._EXTR_INFO1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO2", DbType="NVarChar(50)")]
		public string EXTR_INFO2
		{
			get
			{
				return this._EXTR_INFO2;
			}
			set
			{
				if ((this._EXTR_INFO2 != value))
				{
					this._EXTR_INFO2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO3", DbType="NVarChar(50)")]
		public string EXTR_INFO3
		{
			get
			{
				return this._EXTR_INFO3;
			}
			set
			{
				if ((this._EXTR_INFO3 != value))
				{
					this._EXTR_INFO3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTR_INFO4", DbType="NVarChar(50)")]
		public string EXTR_INFO4
		{
			get
			{
				return this._EXTR_INFO4;
			}
			set
			{
				if ((this._EXTR_INFO4 != value))
				{
					this._EXTR_INFO4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTINF_ID", DbType="Int")]
		public System.Nullable<int> EXTINF_ID
		{
			get
			{
				return this._EXTINF_ID;
			}
			set
			{
				if ((this._EXTINF_ID != value))
				{
					this._EXTINF_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_START", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATE_START
		{
			get
			{
				return this._DATE_START;
			}
			set
			{
				if ((this._DATE_START != value))
				{
					this._DATE_START = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_EXPIRED", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATE_EXPIRED
		{
			get
			{
				return this._DATE_EXPIRED;
			}
			set
			{
				if ((this._DATE_EXPIRED != value))
				{
					this._DATE_EXPIRED = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ENT_MAX_CNT", DbType="Int")]
		public System.Nullable<int> ENT_MAX_CNT
		{
			get
			{
				return this._ENT_MAX_CNT;
			}
			set
			{
				if ((this._ENT_MAX_CNT != value))
				{
					this._ENT_MAX_CNT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAX_PCK_UP_KEY_CNT", DbType="Int")]
		public System.Nullable<int> MAX_PCK_UP_KEY_CNT
		{
			get
			{
				return this._MAX_PCK_UP_KEY_CNT;
			}
			set
			{
				if ((this._MAX_PCK_UP_KEY_CNT != value))
				{
					this._MAX_PCK_UP_KEY_CNT = value;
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
	
	public class P_TBL_L_TREST_RESOURCE_GETResult
	{
		
		private int _GID_RID;
		
		private int _RID;
		
		private int _GID_TID;
		
		private int _TID;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;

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
	
	public class P_TBL_L_TREST_RESOURCE_GRP_GETResult
	{
		
		private int _GID_RGID;
		
		private int _RGID;
		
		private int _GID_TID;
		
		private int _TID;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_RGID", DbType="Int NOT NULL")]
		public int GID_RGID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RGID", DbType="Int NOT NULL")]
		public int RGID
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

	public class P_TBL_MESSAGE_GETALL_BY_PARAMSResult
	{
		
		private int _GID;
		
		private int _MID;
		
		private string _TYPE;
		
		private string _FROM;
		
		private string _TO;
		
		private string _SUBJECT;
		
		private string _BODY;
		
		private string _BODY_TYPE;
		
		private System.DateTime _CREATE_DATE;
		
		private System.Nullable<System.DateTime> _SEND_DATE;
		
		private string _STATUS;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;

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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MID", DbType="Int NOT NULL")]
		public int MID
		{
			get
			{
				return this._MID;
			}
			set
			{
				if ((this._MID != value))
				{
					this._MID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[FROM]", Storage="_FROM", DbType="NVarChar(1000)")]
		public string FROM
		{
			get
			{
				return this._FROM;
			}
			set
			{
				if ((this._FROM != value))
				{
					this._FROM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[TO]", Storage="_TO", DbType="NVarChar(2000)")]
		public string TO
		{
			get
			{
				return this._TO;
			}
			set
			{
				if ((this._TO != value))
				{
					this._TO = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBJECT", DbType="NVarChar(200)")]
		public string SUBJECT
		{
			get
			{
				return this._SUBJECT;
			}
			set
			{
				if ((this._SUBJECT != value))
				{
					this._SUBJECT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BODY", DbType="NVarChar(MAX)")]
		public string BODY
		{
			get
			{
				return this._BODY;
			}
			set
			{
				if ((this._BODY != value))
				{
					this._BODY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BODY_TYPE", DbType="VarChar(10)")]
		public string BODY_TYPE
		{
			get
			{
				return this._BODY_TYPE;
			}
			set
			{
				if ((this._BODY_TYPE != value))
				{
					this._BODY_TYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CREATE_DATE", DbType="DateTime NOT NULL")]
		public System.DateTime CREATE_DATE
		{
			get
			{
				return this._CREATE_DATE;
			}
			set
			{
				if ((this._CREATE_DATE != value))
				{
					this._CREATE_DATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SEND_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> SEND_DATE
		{
			get
			{
				return this._SEND_DATE;
			}
			set
			{
				if ((this._SEND_DATE != value))
				{
					this._SEND_DATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATUS", DbType="VarChar(50)")]
		public string STATUS
		{
			get
			{
				return this._STATUS;
			}
			set
			{
				if ((this._STATUS != value))
				{
					this._STATUS = value;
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
}
#pragma warning restore 1591

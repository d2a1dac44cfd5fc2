namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public class P_ITF_SESSION_GETResult
	{
		
		private int _GID;
		
		private string _VAR_NAME;
		
		private string _VALS;
		
		private System.Nullable<int> _VALI;
		
		private System.Nullable<decimal> _VALN;
		
		private System.Nullable<System.DateTime> _VALD;
		
		private System.Nullable<int> _CHK;
		
		public P_ITF_SESSION_GETResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VAR_NAME", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string VAR_NAME
		{
			get
			{
				return this._VAR_NAME;
			}
			set
			{
				if ((this._VAR_NAME != value))
				{
					this._VAR_NAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALS", DbType="VarChar(80)")]
		public string VALS
		{
			get
			{
				return this._VALS;
			}
			set
			{
				if ((this._VALS != value))
				{
					this._VALS = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALI", DbType="Int")]
		public System.Nullable<int> VALI
		{
			get
			{
				return this._VALI;
			}
			set
			{
				if ((this._VALI != value))
				{
					this._VALI = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALN", DbType="Decimal(20,6)")]
		public System.Nullable<decimal> VALN
		{
			get
			{
				return this._VALN;
			}
			set
			{
				if ((this._VALN != value))
				{
					this._VALN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALD", DbType="DateTime")]
		public System.Nullable<System.DateTime> VALD
		{
			get
			{
				return this._VALD;
			}
			set
			{
				if ((this._VALD != value))
				{
					this._VALD = value;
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
	
	public class P_ITF_SESSION_STARTResult
	{
		
		private string _Session_ID;
		
		public P_ITF_SESSION_STARTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Session_ID", DbType="VarChar(80)")]
		public string Session_ID
		{
			get
			{
				return this._Session_ID;
			}
			set
			{
				if ((this._Session_ID != value))
				{
					this._Session_ID = value;
				}
			}
		}
	}
	
	public class P_ITF_SET_KEY_NAMEResult
	{
		
		private string _XMLResult;
		
		public P_ITF_SET_KEY_NAMEResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX) NOT NULL", CanBeNull=false)]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public class P_SRV_CHECK_BOX_WEIGHTResult
	{
		
		private System.Nullable<int> __weight_min_______;
		
		private System.Nullable<int> __weight_act_______;
		
		private System.Nullable<int> __weight_valid_____;
		
		private System.Nullable<int> __weight_diff_limit;
		
		private System.Nullable<int> __door_state_______;
		
		public P_SRV_CHECK_BOX_WEIGHTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[@weight_min       ]", Storage="__weight_min_______", DbType="Int")]
		public System.Nullable<int> _weight_min_______
		{
			get
			{
				return this.__weight_min_______;
			}
			set
			{
				if ((this.__weight_min_______ != value))
				{
					this.__weight_min_______ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[@weight_act       ]", Storage="__weight_act_______", DbType="Int")]
		public System.Nullable<int> _weight_act_______
		{
			get
			{
				return this.__weight_act_______;
			}
			set
			{
				if ((this.__weight_act_______ != value))
				{
					this.__weight_act_______ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[@weight_valid     ]", Storage="__weight_valid_____", DbType="Int")]
		public System.Nullable<int> _weight_valid_____
		{
			get
			{
				return this.__weight_valid_____;
			}
			set
			{
				if ((this.__weight_valid_____ != value))
				{
					this.__weight_valid_____ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[@weight_diff_limit]", Storage="__weight_diff_limit", DbType="Int")]
		public System.Nullable<int> _weight_diff_limit
		{
			get
			{
				return this.__weight_diff_limit;
			}
			set
			{
				if ((this.__weight_diff_limit != value))
				{
					this.__weight_diff_limit = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[@door_state       ]", Storage="__door_state_______", DbType="Int")]
		public System.Nullable<int> _door_state_______
		{
			get
			{
				return this.__door_state_______;
			}
			set
			{
				if ((this.__door_state_______ != value))
				{
					this.__door_state_______ = value;
				}
			}
		}
	}
	
	public class P_STAT_KP_ERRORResult
	{
		
		private System.Nullable<long> _ROWNUMBER;
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		private System.Nullable<int> _ALLDEVERR_1;

		private System.Nullable<int> _ALLDEVERR_2;

		private System.Nullable<int> _ALLDEVERR_3;

		private System.Nullable<int> _ALLDEVERR_4;

		private System.Nullable<int> _ALLDEVERR_5;

		private System.Nullable<int> _ALLDEVERR_6;
		
		private System.Nullable<int> _KEYEVNT_2;
		
		private System.Nullable<int> _KEYEVNT_5;
		
		public P_STAT_KP_ERRORResult()
		{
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLDEVERR_1", DbType="Int")]
		public System.Nullable<int> ALLDEVERR_1
		{
			get
			{
				return this._ALLDEVERR_1;
			}
			set
			{
				if ((this._ALLDEVERR_1 != value))
				{
					this._ALLDEVERR_1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLDEVERR_2", DbType="Int")]
		public System.Nullable<int> ALLDEVERR_2
		{
			get
			{
				return this._ALLDEVERR_2;
			}
			set
			{
				if ((this._ALLDEVERR_2 != value))
				{
					this._ALLDEVERR_2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLDEVERR_3", DbType="Int")]
		public System.Nullable<int> ALLDEVERR_3
		{
			get
			{
				return this._ALLDEVERR_3;
			}
			set
			{
				if ((this._ALLDEVERR_3 != value))
				{
					this._ALLDEVERR_3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLDEVERR_4", DbType="Int")]
		public System.Nullable<int> ALLDEVERR_4
		{
			get
			{
				return this._ALLDEVERR_4;
			}
			set
			{
				if ((this._ALLDEVERR_4 != value))
				{
					this._ALLDEVERR_4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLDEVERR_5", DbType="Int")]
		public System.Nullable<int> ALLDEVERR_5
		{
			get
			{
				return this._ALLDEVERR_5;
			}
			set
			{
				if ((this._ALLDEVERR_5 != value))
				{
					this._ALLDEVERR_5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALLDEVERR_6", DbType="Int")]
		public System.Nullable<int> ALLDEVERR_6
		{
			get
			{
				return this._ALLDEVERR_6;
			}
			set
			{
				if ((this._ALLDEVERR_6 != value))
				{
					this._ALLDEVERR_6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEYEVNT_2", DbType="Int")]
		public System.Nullable<int> KEYEVNT_2
		{
			get
			{
				return this._KEYEVNT_2;
			}
			set
			{
				if ((this._KEYEVNT_2 != value))
				{
					this._KEYEVNT_2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEYEVNT_5", DbType="Int")]
		public System.Nullable<int> KEYEVNT_5
		{
			get
			{
				return this._KEYEVNT_5;
			}
			set
			{
				if ((this._KEYEVNT_5 != value))
				{
					this._KEYEVNT_5 = value;
				}
			}
		}
	}
	
	public class P_SYS_GET_TABLE_SIZESResult
	{
		
		private string _Schema;
		
		private string _Table;
		
		private System.Nullable<long> _Rows;
		
		private System.Nullable<long> _Total_KB;
		
		private System.Nullable<long> _Used_KB;
		
		private System.Nullable<long> _Unused_KB;
		
		public P_SYS_GET_TABLE_SIZESResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Schema]", Storage="_Schema", DbType="NVarChar(128)")]
		public string Schema
		{
			get
			{
				return this._Schema;
			}
			set
			{
				if ((this._Schema != value))
				{
					this._Schema = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Table]", Storage="_Table", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string Table
		{
			get
			{
				return this._Table;
			}
			set
			{
				if ((this._Table != value))
				{
					this._Table = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rows", DbType="BigInt")]
		public System.Nullable<long> Rows
		{
			get
			{
				return this._Rows;
			}
			set
			{
				if ((this._Rows != value))
				{
					this._Rows = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Total KB]", Storage="_Total_KB", DbType="BigInt")]
		public System.Nullable<long> Total_KB
		{
			get
			{
				return this._Total_KB;
			}
			set
			{
				if ((this._Total_KB != value))
				{
					this._Total_KB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Used KB]", Storage="_Used_KB", DbType="BigInt")]
		public System.Nullable<long> Used_KB
		{
			get
			{
				return this._Used_KB;
			}
			set
			{
				if ((this._Used_KB != value))
				{
					this._Used_KB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[Unused KB]", Storage="_Unused_KB", DbType="BigInt")]
		public System.Nullable<long> Unused_KB
		{
			get
			{
				return this._Unused_KB;
			}
			set
			{
				if ((this._Unused_KB != value))
				{
					this._Unused_KB = value;
				}
			}
		}
	}
	
	public class P_TBL_ACCESS_CODE_EXPORTResult
	{
		
		private string _XMLResult;
		
		public P_TBL_ACCESS_CODE_EXPORTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}

    public class P_TBL_ACCESS_CODE_GETALLResult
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

		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		public P_TBL_ACCESS_CODE_GETALLResult()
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
	
	public class P_TBL_ACCESS_CODE_GETResult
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
		

		private int _LM_OPER_GID;

		private int _LM_OPER_ID;

		private System.DateTime _LM_DATE;

		private string _DEL_STAT;

		private int _SYNC_STAT;

		private System.Nullable<int> _CHK;
		
		public P_TBL_ACCESS_CODE_GETResult()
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
}
#pragma warning restore 1591

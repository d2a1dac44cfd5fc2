#pragma warning disable 1591

namespace DRASABEX
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.DEVICE")]
	public partial class DEVICE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		private int _CHN_TYPE;
		
		private int _CHN_STATUS;
		
		private string _CHN_MASK;
		
		private string _MEGNEVEZES;
		
		private string _CONFIGURATION;
		
		private System.Nullable<int> _PARAM1;
		
		private string _PARAM2;
		
		private System.Nullable<int> _PARENT_VBA;
		
		private System.Nullable<int> _PARENT_CHN;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private char _DEL_STAT;
		
		private int _SYNC_STAT;

		private System.Nullable<int> _CHK;

	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnGIDChanging(int value);
	partial void OnGIDChanged();
	partial void OnVBAChanging(int value);
	partial void OnVBAChanged();
	partial void OnCHNChanging(int value);
	partial void OnCHNChanged();
	partial void OnCHN_TYPEChanging(int value);
	partial void OnCHN_TYPEChanged();
	partial void OnCHN_STATUSChanging(int value);
	partial void OnCHN_STATUSChanged();
	partial void OnCHN_MASKChanging(string value);
	partial void OnCHN_MASKChanged();
	partial void OnMEGNEVEZESChanging(string value);
	partial void OnMEGNEVEZESChanged();
	partial void OnCONFIGURATIONChanging(string value);
	partial void OnCONFIGURATIONChanged();
	partial void OnPARAM1Changing(System.Nullable<int> value);
	partial void OnPARAM1Changed();
	partial void OnPARAM2Changing(string value);
	partial void OnPARAM2Changed();
	partial void OnPARENT_VBAChanging(System.Nullable<int> value);
	partial void OnPARENT_VBAChanged();
	partial void OnPARENT_CHNChanging(System.Nullable<int> value);
	partial void OnPARENT_CHNChanged();
	partial void OnLM_OPER_IDChanging(int value);
	partial void OnLM_OPER_IDChanged();
	partial void OnLM_DATEChanging(System.DateTime value);
	partial void OnLM_DATEChanged();
	partial void OnDEL_STATChanging(char value);
	partial void OnDEL_STATChanged();
	partial void OnSYNC_STATChanging(int value);
	partial void OnSYNC_STATChanged();
	partial void OnCHKChanging(System.Nullable<int> value);
	partial void OnCHKChanged();
	#endregion

		public DEVICE()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnGIDChanging(value);
					this.SendPropertyChanging();
					this._GID = value;
					this.SendPropertyChanged("GID");
					this.OnGIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VBA", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnVBAChanging(value);
					this.SendPropertyChanging();
					this._VBA = value;
					this.SendPropertyChanged("VBA");
					this.OnVBAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHN", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnCHNChanging(value);
					this.SendPropertyChanging();
					this._CHN = value;
					this.SendPropertyChanged("CHN");
					this.OnCHNChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHN_TYPE", DbType="Int NOT NULL")]
		public int CHN_TYPE
		{
			get
			{
				return this._CHN_TYPE;
			}
			set
			{
				if ((this._CHN_TYPE != value))
				{
					this.OnCHN_TYPEChanging(value);
					this.SendPropertyChanging();
					this._CHN_TYPE = value;
					this.SendPropertyChanged("CHN_TYPE");
					this.OnCHN_TYPEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHN_STATUS", DbType="Int NOT NULL")]
		public int CHN_STATUS
		{
			get
			{
				return this._CHN_STATUS;
			}
			set
			{
				if ((this._CHN_STATUS != value))
				{
					this.OnCHN_STATUSChanging(value);
					this.SendPropertyChanging();
					this._CHN_STATUS = value;
					this.SendPropertyChanged("CHN_STATUS");
					this.OnCHN_STATUSChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHN_MASK", DbType="VarChar(20)")]
		public string CHN_MASK
		{
			get
			{
				return this._CHN_MASK;
			}
			set
			{
				if ((this._CHN_MASK != value))
				{
					this.OnCHN_MASKChanging(value);
					this.SendPropertyChanging();
					this._CHN_MASK = value;
					this.SendPropertyChanged("CHN_MASK");
					this.OnCHN_MASKChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MEGNEVEZES", DbType="NVarChar(80)")]
		public string MEGNEVEZES
		{
			get
			{
				return this._MEGNEVEZES;
			}
			set
			{
				if ((this._MEGNEVEZES != value))
				{
					this.OnMEGNEVEZESChanging(value);
					this.SendPropertyChanging();
					this._MEGNEVEZES = value;
					this.SendPropertyChanged("MEGNEVEZES");
					this.OnMEGNEVEZESChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CONFIGURATION", DbType="VarChar(128)")]
		public string CONFIGURATION
		{
			get
			{
				return this._CONFIGURATION;
			}
			set
			{
				if ((this._CONFIGURATION != value))
				{
					this.OnCONFIGURATIONChanging(value);
					this.SendPropertyChanging();
					this._CONFIGURATION = value;
					this.SendPropertyChanged("CONFIGURATION");
					this.OnCONFIGURATIONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PARAM1", DbType="Int")]
		public System.Nullable<int> PARAM1
		{
			get
			{
				return this._PARAM1;
			}
			set
			{
				if ((this._PARAM1 != value))
				{
					this.OnPARAM1Changing(value);
					this.SendPropertyChanging();
					this._PARAM1 = value;
					this.SendPropertyChanged("PARAM1");
					this.OnPARAM1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PARAM2", DbType="VarChar(128)")]
		public string PARAM2
		{
			get
			{
				return this._PARAM2;
			}
			set
			{
				if ((this._PARAM2 != value))
				{
					this.OnPARAM2Changing(value);
					this.SendPropertyChanging();
					this._PARAM2 = value;
					this.SendPropertyChanged("PARAM2");
					this.OnPARAM2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PARENT_VBA", DbType="Int")]
		public System.Nullable<int> PARENT_VBA
		{
			get
			{
				return this._PARENT_VBA;
			}
			set
			{
				if ((this._PARENT_VBA != value))
				{
					this.OnPARENT_VBAChanging(value);
					this.SendPropertyChanging();
					this._PARENT_VBA = value;
					this.SendPropertyChanged("PARENT_VBA");
					this.OnPARENT_VBAChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PARENT_CHN", DbType="Int")]
		public System.Nullable<int> PARENT_CHN
		{
			get
			{
				return this._PARENT_CHN;
			}
			set
			{
				if ((this._PARENT_CHN != value))
				{
					this.OnPARENT_CHNChanging(value);
					this.SendPropertyChanging();
					this._PARENT_CHN = value;
					this.SendPropertyChanged("PARENT_CHN");
					this.OnPARENT_CHNChanged();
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
					this.OnLM_OPER_IDChanging(value);
					this.SendPropertyChanging();
					this._LM_OPER_ID = value;
					this.SendPropertyChanged("LM_OPER_ID");
					this.OnLM_OPER_IDChanged();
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
					this.OnLM_DATEChanging(value);
					this.SendPropertyChanging();
					this._LM_DATE = value;
					this.SendPropertyChanged("LM_DATE");
					this.OnLM_DATEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1) NOT NULL")]
		public char DEL_STAT
		{
			get
			{
				return this._DEL_STAT;
			}
			set
			{
				if ((this._DEL_STAT != value))
				{
					this.OnDEL_STATChanging(value);
					this.SendPropertyChanging();
					this._DEL_STAT = value;
					this.SendPropertyChanged("DEL_STAT");
					this.OnDEL_STATChanged();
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
					this.OnSYNC_STATChanging(value);
					this.SendPropertyChanging();
					this._SYNC_STAT = value;
					this.SendPropertyChanged("SYNC_STAT");
					this.OnSYNC_STATChanged();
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
					this.OnCHKChanging(value);
					this.SendPropertyChanging();
					this._CHK = value;
					this.SendPropertyChanged("CHK");
					this.OnCHKChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.LOGGED_USER")]
	public partial class LOGGED_USER : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _O_GID;
		
		private int _OID;
		
		private int _C_GID;
		
		private int _CID;
		
		private int _R_GID;
		
		private int _RID;
		
		private int _LOGON_TYPE;
		
		private System.DateTime _DATE_LOGON;
		
		private System.Nullable<System.DateTime> _DATE_LAST_OP;
		
		private System.Nullable<System.DateTime> _DATE_EXPIRED;
		
		private char _DEL_STAT;
		
		private int _SYNC_STAT;

		private System.Nullable<int> _CHK;

	#region Extensibility Method Definitions
	partial void OnCreated();
	partial void OnO_GIDChanging(int value);
	partial void OnO_GIDChanged();
	partial void OnOIDChanging(int value);
	partial void OnOIDChanged();
	partial void OnC_GIDChanging(int value);
	partial void OnC_GIDChanged();
	partial void OnCIDChanging(int value);
	partial void OnCIDChanged();
	partial void OnR_GIDChanging(int value);
	partial void OnR_GIDChanged();
	partial void OnRIDChanging(int value);
	partial void OnRIDChanged();
	partial void OnLOGON_TYPEChanging(int value);
	partial void OnLOGON_TYPEChanged();
	partial void OnDATE_LOGONChanging(System.DateTime value);
	partial void OnDATE_LOGONChanged();
	partial void OnDATE_LAST_OPChanging(System.Nullable<System.DateTime> value);
	partial void OnDATE_LAST_OPChanged();
	partial void OnDATE_EXPIREDChanging(System.Nullable<System.DateTime> value);
	partial void OnDATE_EXPIREDChanged();
	partial void OnDEL_STATChanging(char value);
	partial void OnDEL_STATChanged();
	partial void OnSYNC_STATChanging(int value);
	partial void OnSYNC_STATChanged();
	partial void OnCHKChanging(System.Nullable<int> value);
	partial void OnCHKChanged();
	#endregion

		public LOGGED_USER()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_O_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int O_GID
		{
			get
			{
				return this._O_GID;
			}
			set
			{
				if ((this._O_GID != value))
				{
					this.OnO_GIDChanging(value);
					this.SendPropertyChanging();
					this._O_GID = value;
					this.SendPropertyChanged("O_GID");
					this.OnO_GIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnOIDChanging(value);
					this.SendPropertyChanging();
					this._OID = value;
					this.SendPropertyChanged("OID");
					this.OnOIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_C_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int C_GID
		{
			get
			{
				return this._C_GID;
			}
			set
			{
				if ((this._C_GID != value))
				{
					this.OnC_GIDChanging(value);
					this.SendPropertyChanging();
					this._C_GID = value;
					this.SendPropertyChanged("C_GID");
					this.OnC_GIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnCIDChanging(value);
					this.SendPropertyChanging();
					this._CID = value;
					this.SendPropertyChanged("CID");
					this.OnCIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_R_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int R_GID
		{
			get
			{
				return this._R_GID;
			}
			set
			{
				if ((this._R_GID != value))
				{
					this.OnR_GIDChanging(value);
					this.SendPropertyChanging();
					this._R_GID = value;
					this.SendPropertyChanged("R_GID");
					this.OnR_GIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnRIDChanging(value);
					this.SendPropertyChanging();
					this._RID = value;
					this.SendPropertyChanged("RID");
					this.OnRIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOGON_TYPE", DbType="Int NOT NULL")]
		public int LOGON_TYPE
		{
			get
			{
				return this._LOGON_TYPE;
			}
			set
			{
				if ((this._LOGON_TYPE != value))
				{
					this.OnLOGON_TYPEChanging(value);
					this.SendPropertyChanging();
					this._LOGON_TYPE = value;
					this.SendPropertyChanged("LOGON_TYPE");
					this.OnLOGON_TYPEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_LOGON", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_LOGON
		{
			get
			{
				return this._DATE_LOGON;
			}
			set
			{
				if ((this._DATE_LOGON != value))
				{
					this.OnDATE_LOGONChanging(value);
					this.SendPropertyChanging();
					this._DATE_LOGON = value;
					this.SendPropertyChanged("DATE_LOGON");
					this.OnDATE_LOGONChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_LAST_OP", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATE_LAST_OP
		{
			get
			{
				return this._DATE_LAST_OP;
			}
			set
			{
				if ((this._DATE_LAST_OP != value))
				{
					this.OnDATE_LAST_OPChanging(value);
					this.SendPropertyChanging();
					this._DATE_LAST_OP = value;
					this.SendPropertyChanged("DATE_LAST_OP");
					this.OnDATE_LAST_OPChanged();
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
					this.OnDATE_EXPIREDChanging(value);
					this.SendPropertyChanging();
					this._DATE_EXPIRED = value;
					this.SendPropertyChanged("DATE_EXPIRED");
					this.OnDATE_EXPIREDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1) NOT NULL")]
		public char DEL_STAT
		{
			get
			{
				return this._DEL_STAT;
			}
			set
			{
				if ((this._DEL_STAT != value))
				{
					this.OnDEL_STATChanging(value);
					this.SendPropertyChanging();
					this._DEL_STAT = value;
					this.SendPropertyChanged("DEL_STAT");
					this.OnDEL_STATChanged();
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
					this.OnSYNC_STATChanging(value);
					this.SendPropertyChanging();
					this._SYNC_STAT = value;
					this.SendPropertyChanged("SYNC_STAT");
					this.OnSYNC_STATChanged();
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
					this.OnCHKChanging(value);
					this.SendPropertyChanging();
					this._CHK = value;
					this.SendPropertyChanged("CHK");
					this.OnCHKChanged();
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591

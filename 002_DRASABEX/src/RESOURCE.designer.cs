namespace DRASABEX
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RESOURCE")]
	public partial class RESOURCE : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GID;
		
		private int _RID;
		
		private System.Nullable<int> _GID_TID;
		
		private System.Nullable<int> _TID;
		
		private int _TYPE;
		
		private string _NAME;
		
		private string _MASK;
		
		private string _L_CODE;
		
		private System.Nullable<int> _L_BID;
		
		private System.Nullable<int> _L_VBA;
		
		private System.Nullable<int> _L_CHN;
		
		private System.Nullable<int> _L_DCT;
		
		private System.Nullable<int> _L_BIT;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private char _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		#region 可扩展性方法定义
		partial void OnGIDChanging(int value);
		partial void OnGIDChanged();
		partial void OnRIDChanging(int value);
		partial void OnRIDChanged();
		partial void OnGID_TIDChanging(System.Nullable<int> value);
		partial void OnGID_TIDChanged();
		partial void OnTIDChanging(System.Nullable<int> value);
		partial void OnTIDChanged();
		partial void OnTYPEChanging(int value);
		partial void OnTYPEChanged();
		partial void OnNAMEChanging(string value);
		partial void OnNAMEChanged();
		partial void OnMASKChanging(string value);
		partial void OnMASKChanged();
		partial void OnL_CODEChanging(string value);
		partial void OnL_CODEChanged();
		partial void OnL_BIDChanging(System.Nullable<int> value);
		partial void OnL_BIDChanged();
		partial void OnL_VBAChanging(System.Nullable<int> value);
		partial void OnL_VBAChanged();
		partial void OnL_CHNChanging(System.Nullable<int> value);
		partial void OnL_CHNChanged();
		partial void OnL_DCTChanging(System.Nullable<int> value);
		partial void OnL_DCTChanged();
		partial void OnL_BITChanging(System.Nullable<int> value);
		partial void OnL_BITChanged();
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
					this.OnGID_TIDChanging(value);
					this.SendPropertyChanging();
					this._GID_TID = value;
					this.SendPropertyChanged("GID_TID");
					this.OnGID_TIDChanged();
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
					this.OnTIDChanging(value);
					this.SendPropertyChanging();
					this._TID = value;
					this.SendPropertyChanged("TID");
					this.OnTIDChanged();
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
					this.OnTYPEChanging(value);
					this.SendPropertyChanging();
					this._TYPE = value;
					this.SendPropertyChanged("TYPE");
					this.OnTYPEChanged();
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
					this.OnNAMEChanging(value);
					this.SendPropertyChanging();
					this._NAME = value;
					this.SendPropertyChanged("NAME");
					this.OnNAMEChanged();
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
					this.OnMASKChanging(value);
					this.SendPropertyChanging();
					this._MASK = value;
					this.SendPropertyChanged("MASK");
					this.OnMASKChanged();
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
					this.OnL_CODEChanging(value);
					this.SendPropertyChanging();
					this._L_CODE = value;
					this.SendPropertyChanged("L_CODE");
					this.OnL_CODEChanged();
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
					this.OnL_BIDChanging(value);
					this.SendPropertyChanging();
					this._L_BID = value;
					this.SendPropertyChanged("L_BID");
					this.OnL_BIDChanged();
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
					this.OnL_VBAChanging(value);
					this.SendPropertyChanging();
					this._L_VBA = value;
					this.SendPropertyChanged("L_VBA");
					this.OnL_VBAChanged();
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
					this.OnL_CHNChanging(value);
					this.SendPropertyChanging();
					this._L_CHN = value;
					this.SendPropertyChanged("L_CHN");
					this.OnL_CHNChanged();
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
					this.OnL_DCTChanging(value);
					this.SendPropertyChanging();
					this._L_DCT = value;
					this.SendPropertyChanged("L_DCT");
					this.OnL_DCTChanged();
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
					this.OnL_BITChanging(value);
					this.SendPropertyChanging();
					this._L_BIT = value;
					this.SendPropertyChanged("L_BIT");
					this.OnL_BITChanged();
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
}
#pragma warning restore 1591

namespace DRASABEX
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.RESOURCE_GRP")]
	public partial class RESOURCE_GRP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GID;
		
		private int _RGID;
		
		private int _GID_TID;
		
		private int _TID;
		
		private int _TYPE;
		
		private string _GROUP_NAME;
		
		private string _GROUP_DESC;
		
		private string _MASK;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private char _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		#region 可扩展性方法定义
		partial void OnGIDChanging(int value);
		partial void OnGIDChanged();
		partial void OnRGIDChanging(int value);
		partial void OnRGIDChanged();
		partial void OnGID_TIDChanging(int value);
		partial void OnGID_TIDChanged();
		partial void OnTIDChanging(int value);
		partial void OnTIDChanged();
		partial void OnTYPEChanging(int value);
		partial void OnTYPEChanged();
		partial void OnGROUP_NAMEChanging(string value);
		partial void OnGROUP_NAMEChanged();
		partial void OnGROUP_DESCChanging(string value);
		partial void OnGROUP_DESCChanged();
		partial void OnMASKChanging(string value);
		partial void OnMASKChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RGID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnRGIDChanging(value);
					this.SendPropertyChanging();
					this._RGID = value;
					this.SendPropertyChanged("RGID");
					this.OnRGIDChanged();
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
					this.OnGID_TIDChanging(value);
					this.SendPropertyChanging();
					this._GID_TID = value;
					this.SendPropertyChanged("GID_TID");
					this.OnGID_TIDChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_NAME", DbType="NVarChar(32) NOT NULL", CanBeNull=false)]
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
					this.OnGROUP_NAMEChanging(value);
					this.SendPropertyChanging();
					this._GROUP_NAME = value;
					this.SendPropertyChanged("GROUP_NAME");
					this.OnGROUP_NAMEChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GROUP_DESC", DbType="NVarChar(128)")]
		public string GROUP_DESC
		{
			get
			{
				return this._GROUP_DESC;
			}
			set
			{
				if ((this._GROUP_DESC != value))
				{
					this.OnGROUP_DESCChanging(value);
					this.SendPropertyChanging();
					this._GROUP_DESC = value;
					this.SendPropertyChanged("GROUP_DESC");
					this.OnGROUP_DESCChanged();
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

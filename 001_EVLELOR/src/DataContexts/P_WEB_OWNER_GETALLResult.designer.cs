namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	public class P_WEB_OWNER_GETALLResult: INotifyPropertyChanged
	{
		
		private bool _Selected;
		
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<int> _ROWNUM;
		
		private System.Nullable<int> _GID;
		
		private System.Nullable<int> _OID;
		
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
		
		private string _USERNAME;
		
		private System.Nullable<int> _LM_OPER_GID;
		
		private System.Nullable<int> _LM_OPER_ID;
		
		private System.Nullable<System.DateTime> _LM_DATE;
		
		private string _DEL_STAT;

        public event PropertyChangedEventHandler PropertyChanged;
		
		public P_WEB_OWNER_GETALLResult()
		{
		}

        public bool Selected
        {
            get
            {
                return this._Selected;
            }
            set
            {
                if ((this._Selected != value))
                {
                    this._Selected = value;
                    this.OnPropertyChanged("Selected");
                }
            }
        }
        public string FullName
        {
            get
            {
                return (this.NAME_PREFIX + " " + this.FIRSTNAME + " " + this.MIDNAME + " " + this.LASTNAME).Replace("  ", " ").Replace("  ", " ").Trim();    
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_MASK", DbType="VarChar(20)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERNAME", DbType="NVarChar(80)")]
		public string USERNAME
		{
			get
			{
				return this._USERNAME;
			}
			set
			{
				if ((this._USERNAME != value))
				{
					this._USERNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_GID", DbType="Int")]
		public System.Nullable<int> LM_OPER_GID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_ID", DbType="Int")]
		public System.Nullable<int> LM_OPER_ID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> LM_DATE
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
        public void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
	}
}

/*
 * Maps one row of the dbo.ALLDEVSTS table to a LINQ to SQL entity. Each property's getter and
 * setter read and write a private backing field named in its Column attribute. Every setter that
 * receives a different value raises PropertyChanging, stores the value, then raises
 * PropertyChanged, so a DataContext or a bound form can track and show edits.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace DRASABEX
{
	/// <summary>
	/// The table's key is made of five columns together: GID, VBA, CHN, DCT and BIT, each marked
	/// IsPrimaryKey.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.ALLDEVSTS")]
	public class ALLDEVST : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name goes to every PropertyChanging call, so
		/// a handler of that event cannot tell which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		private int _DCT;
		
		private int _BIT;
		
		private int _STATE;
		
		private System.DateTime _DATE_K;
		
		private System.DateTime _DATE_E;
		
		private string _DATA;
		
		private int _LM_OPER_ID;
		
		private int _LM_OPER_GID;
		
		private System.DateTime _LM_DATE;
		
		private char _DEL_STAT;
		
		private int _SYNC_STAT;
		
		/// <summary>
		/// CHK is the only nullable numeric column, mapped to a plain Int without NOT NULL.
		/// </summary>
		private System.Nullable<int> _CHK;

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Leaves every field at its default: ints zero, DEL_STAT the null character, DATA and CHK
		/// null, and the three DateTime fields default(DateTime).
		/// </summary>
		public ALLDEVST()
		{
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
				// Assigning the value already held raises no event, so the object is not marked as
				// changed.
				if ((this._GID != value))
				{
					// Raising PropertyChanging before the field is written lets a listener such as
					// a change tracker read the old value first; raising it afterwards would give
					// it the new one.
					this.SendPropertyChanging();
					this._GID = value;
					this.SendPropertyChanged("GID");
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
					this.SendPropertyChanging();
					this._VBA = value;
					this.SendPropertyChanged("VBA");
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
					this.SendPropertyChanging();
					this._CHN = value;
					this.SendPropertyChanged("CHN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DCT", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._DCT = value;
					this.SendPropertyChanged("DCT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIT", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._BIT = value;
					this.SendPropertyChanged("BIT");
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
					this.SendPropertyChanging();
					this._STATE = value;
					this.SendPropertyChanged("STATE");
				}
			}
		}
		
		/// <summary>
		/// DATE_K and DATE_E are non-nullable columns, so an unset value is still sent as
		/// default(DateTime) rather than as null.
		/// </summary>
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
					this.SendPropertyChanging();
					this._DATE_K = value;
					this.SendPropertyChanged("DATE_K");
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
					this.SendPropertyChanging();
					this._DATE_E = value;
					this.SendPropertyChanged("DATE_E");
				}
			}
		}
		
		/// <summary>
		/// DATA is the only nullable string column. The != test compares string contents, so
		/// setting an equal string or null over null raises no events.
		/// </summary>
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
					this.SendPropertyChanging();
					this._DATA = value;
					this.SendPropertyChanged("DATA");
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
					this.SendPropertyChanging();
					this._LM_OPER_ID = value;
					this.SendPropertyChanged("LM_OPER_ID");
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
					this.SendPropertyChanging();
					this._LM_OPER_GID = value;
					this.SendPropertyChanged("LM_OPER_GID");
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
					this.SendPropertyChanging();
					this._LM_DATE = value;
					this.SendPropertyChanged("LM_DATE");
				}
			}
		}
		
		/// <summary>
		/// The column is VarChar(1) but the property holds one char, so exactly one character is
		/// kept, with no empty value.
		/// </summary>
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
					this.SendPropertyChanging();
					this._DEL_STAT = value;
					this.SendPropertyChanged("DEL_STAT");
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
					this.SendPropertyChanging();
					this._SYNC_STAT = value;
					this.SendPropertyChanged("SYNC_STAT");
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
				// Lifted comparison on Nullable<int>: null against 5 counts as a change, while
				// null against null does not, so clearing an already empty CHK raises nothing.
				if ((this._CHK != value))
				{
					this.SendPropertyChanging();
					this._CHK = value;
					this.SendPropertyChanged("CHK");
				}
			}
		}

		/// <summary>
		/// Virtual so a subclass can change how notice is given. It does nothing when no handler is
		/// attached.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike the changing event, this builds a fresh argument object carrying the property's
		/// name on each call, so a handler can tell which property changed.
		/// </summary>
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

/*
 * Maps three SQL Server tables to LINQ to SQL entity classes, one object per row and one property
 * per column, with Column attributes giving each column's storage field, SQL type, nullability and
 * key role. Every setter runs the same sequence: return if the value is equal, call a partial
 * Changing hook, raise PropertyChanging, store the field, raise PropertyChanged, then call a
 * partial Changed hook. The DataContext listens to PropertyChanging to keep a copy of the entity's
 * original values, and SubmitChanges compares against that copy to build UPDATE statements, so
 * edits must go through the properties rather than the private fields. The three classes share no
 * state; each has its own static event-args instance.
 */
namespace DRASABEX {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="dbo.LOG_BIN")]
	public partial class LOG_BIN : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is reused for every PropertyChanging event of every LOG_BIN, so raising the
		/// event allocates nothing; its property name is empty, so listeners learn that something
		/// is about to change but not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Writing these backing fields directly skips both events, so the change tracker keeps no
		/// original copy and SubmitChanges would not save the edit.
		/// </summary>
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
		#region 可扩展性方法定义
    /// <summary>
    /// LINQ to SQL calls OnLoaded after it fills a LOG_BIN from a query row; every hook in this
    /// region is declared without a body, and C# drops calls to a partial method that is never
    /// given one, so these calls cost nothing until implemented.
    /// </summary>
    partial void OnLoaded();
    /// <summary>
    /// Called with Insert, Update or Delete while SubmitChanges processes this entity, before its
    /// SQL runs; an exception from an implementation stops the submit.
    /// </summary>
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    /// <summary>
    /// Each Changing hook receives the incoming value while the field still holds the old one, so
    /// an implementation can compare both, or throw to reject the change before any event fires.
    /// </summary>
    partial void OnGIDChanging(int value);
    partial void OnGIDChanged();
    partial void OnLOG_NUMChanging(long value);
    partial void OnLOG_NUMChanged();
    partial void OnLOG_TYPChanging(string value);
    partial void OnLOG_TYPChanged();
    partial void OnVBAChanging(int value);
    partial void OnVBAChanged();
    partial void OnCHNChanging(int value);
    partial void OnCHNChanged();
    partial void OnDCTChanging(int value);
    partial void OnDCTChanged();
    partial void OnBITChanging(int value);
    partial void OnBITChanged();
    partial void OnDATE_KChanging(System.DateTime value);
    partial void OnDATE_KChanged();
    partial void OnDATE_EChanging(System.DateTime value);
    partial void OnDATE_EChanged();
    partial void OnR_GIDChanging(System.Nullable<int> value);
    partial void OnR_GIDChanged();
    partial void OnRIDChanging(System.Nullable<int> value);
    partial void OnRIDChanged();
    partial void OnO_GIDChanging(System.Nullable<int> value);
    partial void OnO_GIDChanged();
    partial void OnOIDChanging(System.Nullable<int> value);
    partial void OnOIDChanged();
    partial void OnC_GIDChanging(System.Nullable<int> value);
    partial void OnC_GIDChanged();
    partial void OnCIDChanging(System.Nullable<int> value);
    partial void OnCIDChanged();
    partial void OnO_GID2Changing(System.Nullable<int> value);
    partial void OnO_GID2Changed();
    partial void OnOID2Changing(System.Nullable<int> value);
    partial void OnOID2Changed();
    partial void OnC_GID2Changing(System.Nullable<int> value);
    partial void OnC_GID2Changed();
    partial void OnCID2Changing(System.Nullable<int> value);
    partial void OnCID2Changed();
    partial void OnDESCChanging(string value);
    partial void OnDESCChanged();
    partial void OnVALUEChanging(System.Nullable<decimal> value);
    partial void OnVALUEChanged();
    partial void OnEXT_IDChanging(System.Nullable<long> value);
    partial void OnEXT_IDChanged();
    partial void OnSYNC_STATChanging(System.Nullable<int> value);
    partial void OnSYNC_STATChanged();
    partial void OnCHKChanging(System.Nullable<int> value);
    partial void OnCHKChanged();
    #endregion
		
		
		/// <summary>
		/// OnCreated is the only setup step, so fields keep their CLR defaults: the int columns
		/// start at 0, strings and nullable columns at null, and the dates at the default DateTime.
		/// </summary>
		public LOG_BIN()
		{
			OnCreated();
		}
		
		/// <summary>
		/// GID and LOG_NUM together form the key by which the DataContext identifies a tracked row;
		/// LINQ to SQL rejects a change to a key member of a tracked entity when SubmitChanges
		/// runs.
		/// </summary>
		[Column(Storage="_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				// Equal values return at once with no hooks and no events, so assigning the same
				// GID twice leaves the entity unmodified and produces no UPDATE.
				if ((this._GID != value))
				{
					// The hook runs before SendPropertyChanging, so an exception thrown from it
					// leaves both the field and the tracker's state untouched.
					this.OnGIDChanging(value);
					// Must be raised before the assignment, because the tracker copies the
					// original values at this moment; if it came after, the copy would already
					// hold the new value and no difference would be saved.
					this.SendPropertyChanging();
					this._GID = value;
					// The string must match the property name exactly, since bound listeners use
					// it to decide which member to refresh.
					this.SendPropertyChanged("GID");
					this.OnGIDChanged();
				}
			}
		}
		
		/// <summary>
		/// LOG_NUM is generated by the database and left out of the INSERT; AutoSync.OnInsert makes
		/// LINQ to SQL read the new value back into the Storage field _LOG_NUM afterwards,
		/// bypassing this setter. Before SubmitChanges a new entity therefore shows 0 here, and a
		/// value set by hand is not the one stored.
		/// </summary>
		[Column(Storage="_LOG_NUM", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OnLOG_NUMChanging(value);
					this.SendPropertyChanging();
					this._LOG_NUM = value;
					this.SendPropertyChanged("LOG_NUM");
					this.OnLOG_NUMChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the string as required, so a null here conflicts with the NOT NULL
		/// column; the column holds at most 16 non-Unicode characters, and longer text does not
		/// fit.
		/// </summary>
		[Column(Storage="_LOG_TYP", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string LOG_TYP
		{
			get
			{
				return this._LOG_TYP;
			}
			set
			{
				// String != compares by value, not by reference: changing "abc" to "ABC" counts as
				// a change, while assigning an equal string built elsewhere raises nothing.
				if ((this._LOG_TYP != value))
				{
					this.OnLOG_TYPChanging(value);
					this.SendPropertyChanging();
					this._LOG_TYP = value;
					this.SendPropertyChanged("LOG_TYP");
					this.OnLOG_TYPChanged();
				}
			}
		}
		
		/// <summary>
		/// VBA, CHN, DCT and BIT are required int columns; an int cannot be null, so one that was
		/// never set is stored as 0 rather than rejected.
		/// </summary>
		[Column(Storage="_VBA", DbType="Int NOT NULL")]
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
		
		[Column(Storage="_CHN", DbType="Int NOT NULL")]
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
		
		[Column(Storage="_DCT", DbType="Int NOT NULL")]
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
					this.OnDCTChanging(value);
					this.SendPropertyChanging();
					this._DCT = value;
					this.SendPropertyChanged("DCT");
					this.OnDCTChanged();
				}
			}
		}
		
		[Column(Storage="_BIT", DbType="Int NOT NULL")]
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
					this.OnBITChanging(value);
					this.SendPropertyChanging();
					this._BIT = value;
					this.SendPropertyChanged("BIT");
					this.OnBITChanged();
				}
			}
		}
		
		/// <summary>
		/// The SQL datetime type cannot hold the default DateTime value, so DATE_K must be assigned
		/// before a new row is inserted; stored values are rounded to steps of about 3 ms, so a
		/// reloaded value can differ by a few milliseconds from the one set.
		/// </summary>
		[Column(Storage="_DATE_K", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_K
		{
			get
			{
				return this._DATE_K;
			}
			set
			{
				// DateTime != compares ticks and ignores Kind, so swapping a local time for a UTC
				// time with the same ticks raises no change.
				if ((this._DATE_K != value))
				{
					this.OnDATE_KChanging(value);
					this.SendPropertyChanging();
					this._DATE_K = value;
					this.SendPropertyChanged("DATE_K");
					this.OnDATE_KChanged();
				}
			}
		}
		
		/// <summary>
		/// DATE_E carries the same range and rounding rules as DATE_K; nothing in this class
		/// relates the two values or enforces an order between them.
		/// </summary>
		[Column(Storage="_DATE_E", DbType="DateTime NOT NULL")]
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
					this.OnDATE_EChanging(value);
					this.SendPropertyChanging();
					this._DATE_E = value;
					this.SendPropertyChanged("DATE_E");
					this.OnDATE_EChanged();
				}
			}
		}
		
		/// <summary>
		/// R_GID and the id columns after it are nullable ints, where null maps to SQL NULL.
		/// </summary>
		[Column(Storage="_R_GID", DbType="Int")]
		public System.Nullable<int> R_GID
		{
			get
			{
				return this._R_GID;
			}
			set
			{
				// Lifted != on Nullable<int>: null to null is equal and skipped, while null to 5
				// or 5 to null is a change, so clearing a value is tracked like any other edit.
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
		
		[Column(Storage="_RID", DbType="Int")]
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
					this.OnRIDChanging(value);
					this.SendPropertyChanging();
					this._RID = value;
					this.SendPropertyChanged("RID");
					this.OnRIDChanged();
				}
			}
		}
		
		[Column(Storage="_O_GID", DbType="Int")]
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
					this.OnO_GIDChanging(value);
					this.SendPropertyChanging();
					this._O_GID = value;
					this.SendPropertyChanged("O_GID");
					this.OnO_GIDChanged();
				}
			}
		}
		
		[Column(Storage="_OID", DbType="Int")]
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
					this.OnOIDChanging(value);
					this.SendPropertyChanging();
					this._OID = value;
					this.SendPropertyChanged("OID");
					this.OnOIDChanged();
				}
			}
		}
		
		[Column(Storage="_C_GID", DbType="Int")]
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
					this.OnC_GIDChanging(value);
					this.SendPropertyChanging();
					this._C_GID = value;
					this.SendPropertyChanged("C_GID");
					this.OnC_GIDChanged();
				}
			}
		}
		
		[Column(Storage="_CID", DbType="Int")]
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
					this.OnCIDChanging(value);
					this.SendPropertyChanging();
					this._CID = value;
					this.SendPropertyChanged("CID");
					this.OnCIDChanged();
				}
			}
		}
		
		[Column(Storage="_O_GID2", DbType="Int")]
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
					this.OnO_GID2Changing(value);
					this.SendPropertyChanging();
					this._O_GID2 = value;
					this.SendPropertyChanged("O_GID2");
					this.OnO_GID2Changed();
				}
			}
		}
		
		[Column(Storage="_OID2", DbType="Int")]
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
					this.OnOID2Changing(value);
					this.SendPropertyChanging();
					this._OID2 = value;
					this.SendPropertyChanged("OID2");
					this.OnOID2Changed();
				}
			}
		}
		
		[Column(Storage="_C_GID2", DbType="Int")]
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
					this.OnC_GID2Changing(value);
					this.SendPropertyChanging();
					this._C_GID2 = value;
					this.SendPropertyChanged("C_GID2");
					this.OnC_GID2Changed();
				}
			}
		}
		
		[Column(Storage="_CID2", DbType="Int")]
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
					this.OnCID2Changing(value);
					this.SendPropertyChanging();
					this._CID2 = value;
					this.SendPropertyChanged("CID2");
					this.OnCID2Changed();
				}
			}
		}
		
		/// <summary>
		/// DESC is a reserved word in SQL, as in ORDER BY x DESC, so Name bracket-quotes it for the
		/// generated statements while the property and field keep the bare name.
		/// </summary>
		[Column(Name="[DESC]", Storage="_DESC", DbType="VarChar(128)")]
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
					this.OnDESCChanging(value);
					this.SendPropertyChanging();
					this._DESC = value;
					this.SendPropertyChanged("DESC");
					this.OnDESCChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(20,6) keeps six digits after the point and fourteen before it: a value with more
		/// decimals, such as 12.3456789, comes back with six, and a magnitude of 10^14 or more does
		/// not fit.
		/// </summary>
		[Column(Storage="_VALUE", DbType="Decimal(20,6)")]
		public System.Nullable<decimal> VALUE
		{
			get
			{
				return this._VALUE;
			}
			set
			{
				// Decimal != compares numerically and ignores trailing zeros, so changing 1.5 to
				// 1.50 raises no events and marks nothing modified.
				if ((this._VALUE != value))
				{
					this.OnVALUEChanging(value);
					this.SendPropertyChanging();
					this._VALUE = value;
					this.SendPropertyChanged("VALUE");
					this.OnVALUEChanged();
				}
			}
		}
		
		/// <summary>
		/// EXT_ID is the only nullable 64-bit column here; null and any long map directly to a
		/// nullable BigInt.
		/// </summary>
		[Column(Storage="_EXT_ID", DbType="BigInt")]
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
					this.OnEXT_IDChanging(value);
					this.SendPropertyChanging();
					this._EXT_ID = value;
					this.SendPropertyChanged("EXT_ID");
					this.OnEXT_IDChanged();
				}
			}
		}
		
		[Column(Storage="_SYNC_STAT", DbType="Int")]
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
					this.OnSYNC_STATChanging(value);
					this.SendPropertyChanging();
					this._SYNC_STAT = value;
					this.SendPropertyChanged("SYNC_STAT");
					this.OnSYNC_STATChanged();
				}
			}
		}
		
		/// <summary>
		/// CHK is a nullable int in all three tables; nothing in these classes computes or checks
		/// it.
		/// </summary>
		[Column(Storage="_CHK", DbType="Int")]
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
		
		/// <summary>
		/// Until something subscribes, such as the DataContext's change tracker once the entity is
		/// attached, both Send methods do nothing beyond their null check.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can intercept notifications; an override that skips this base call
		/// stops the change tracker from recording edits.
		/// </summary>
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
				// A new args object is allocated per call because it carries the property name,
				// unlike the shared changing args.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
namespace DRASABEX {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="dbo.PRG_PARAMS")]
	public partial class PRG_PARAM : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// PRG_PARAM keeps its own shared nameless changing args, used exactly as in LOG_BIN.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GID;
		private int _PAR_NUM;
		private string _PROP1;
		private string _PROP2;
		private System.Nullable<int> _PROP3;
		private System.Nullable<int> _PROP4;
		private System.Nullable<int> _PROP5;
		private System.Nullable<System.DateTime> _PROP6;
		private System.Nullable<int> _CHK;
		#region 可扩展性方法定义
    /// <summary>
    /// Same hook set as LOG_BIN: OnLoaded after a query fills the entity, OnValidate during
    /// SubmitChanges, OnCreated from the constructor.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void OnGIDChanging(int value);
    partial void OnGIDChanged();
    partial void OnPAR_NUMChanging(int value);
    partial void OnPAR_NUMChanged();
    partial void OnPROP1Changing(string value);
    partial void OnPROP1Changed();
    partial void OnPROP2Changing(string value);
    partial void OnPROP2Changed();
    partial void OnPROP3Changing(System.Nullable<int> value);
    partial void OnPROP3Changed();
    partial void OnPROP4Changing(System.Nullable<int> value);
    partial void OnPROP4Changed();
    partial void OnPROP5Changing(System.Nullable<int> value);
    partial void OnPROP5Changed();
    partial void OnPROP6Changing(System.Nullable<System.DateTime> value);
    partial void OnPROP6Changed();
    partial void OnCHKChanging(System.Nullable<int> value);
    partial void OnCHKChanged();
    #endregion
		
		
		/// <summary>
		/// A new PRG_PARAM has GID and PAR_NUM at 0 and every PROP column at null.
		/// </summary>
		public PRG_PARAM()
		{
			OnCreated();
		}
		
		/// <summary>
		/// GID with PAR_NUM forms the key; neither is generated by the database, so callers supply
		/// both before insert, and a second new entity with the same pair conflicts with the first.
		/// </summary>
		[Column(Storage="_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// Unlike LOG_NUM, PAR_NUM has no IDENTITY or AutoSync, so the value set here is the value
		/// inserted.
		/// </summary>
		[Column(Storage="_PAR_NUM", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int PAR_NUM
		{
			get
			{
				return this._PAR_NUM;
			}
			set
			{
				if ((this._PAR_NUM != value))
				{
					this.OnPAR_NUMChanging(value);
					this.SendPropertyChanging();
					this._PAR_NUM = value;
					this.SendPropertyChanged("PAR_NUM");
					this.OnPAR_NUMChanged();
				}
			}
		}
		
		/// <summary>
		/// PROP1 and PROP2 are NVarChar, so they keep any Unicode text, up to 80 and 250
		/// characters; CanBeNull is not set to false, so null is allowed.
		/// </summary>
		[Column(Storage="_PROP1", DbType="NVarChar(80)")]
		public string PROP1
		{
			get
			{
				return this._PROP1;
			}
			set
			{
				// The ordinal string comparison means that even a change of case or of trailing
				// spaces raises both events and is saved.
				if ((this._PROP1 != value))
				{
					this.OnPROP1Changing(value);
					this.SendPropertyChanging();
					this._PROP1 = value;
					this.SendPropertyChanged("PROP1");
					this.OnPROP1Changed();
				}
			}
		}
		
		[Column(Storage="_PROP2", DbType="NVarChar(250)")]
		public string PROP2
		{
			get
			{
				return this._PROP2;
			}
			set
			{
				if ((this._PROP2 != value))
				{
					this.OnPROP2Changing(value);
					this.SendPropertyChanging();
					this._PROP2 = value;
					this.SendPropertyChanged("PROP2");
					this.OnPROP2Changed();
				}
			}
		}
		
		/// <summary>
		/// PROP3 to PROP5 are nullable ints and PROP6 a nullable datetime; this class gives them no
		/// meaning or relation beyond their types.
		/// </summary>
		[Column(Storage="_PROP3", DbType="Int")]
		public System.Nullable<int> PROP3
		{
			get
			{
				return this._PROP3;
			}
			set
			{
				if ((this._PROP3 != value))
				{
					this.OnPROP3Changing(value);
					this.SendPropertyChanging();
					this._PROP3 = value;
					this.SendPropertyChanged("PROP3");
					this.OnPROP3Changed();
				}
			}
		}
		
		[Column(Storage="_PROP4", DbType="Int")]
		public System.Nullable<int> PROP4
		{
			get
			{
				return this._PROP4;
			}
			set
			{
				if ((this._PROP4 != value))
				{
					this.OnPROP4Changing(value);
					this.SendPropertyChanging();
					this._PROP4 = value;
					this.SendPropertyChanged("PROP4");
					this.OnPROP4Changed();
				}
			}
		}
		
		[Column(Storage="_PROP5", DbType="Int")]
		public System.Nullable<int> PROP5
		{
			get
			{
				return this._PROP5;
			}
			set
			{
				if ((this._PROP5 != value))
				{
					this.OnPROP5Changing(value);
					this.SendPropertyChanging();
					this._PROP5 = value;
					this.SendPropertyChanged("PROP5");
					this.OnPROP5Changed();
				}
			}
		}
		
		/// <summary>
		/// A null PROP6 is stored as SQL NULL and avoids the range limit that applies to the
		/// required date columns; a non-null value is still rounded to datetime precision.
		/// </summary>
		[Column(Storage="_PROP6", DbType="DateTime")]
		public System.Nullable<System.DateTime> PROP6
		{
			get
			{
				return this._PROP6;
			}
			set
			{
				// Lifted != on Nullable<DateTime> compares ticks when both have values and ignores
				// Kind, and treats null against any value as a change.
				if ((this._PROP6 != value))
				{
					this.OnPROP6Changing(value);
					this.SendPropertyChanging();
					this._PROP6 = value;
					this.SendPropertyChanged("PROP6");
					this.OnPROP6Changed();
				}
			}
		}
		
		[Column(Storage="_CHK", DbType="Int")]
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
		
		/// <summary>
		/// Raised from every setter in PRG_PARAM before the field changes; the shared args carry no
		/// property name.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Listeners get the exact property name, for example "PROP3" when PROP3 moves from null to
		/// 7.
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
namespace DRASABEX {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[Table(Name="dbo.PRG_VARS")]
	public partial class PRG_VAR : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// PRG_VAR keeps its own shared changing args, separate from the other two classes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _GID;
		private string _VAR_NAME;
		private string _VALS;
		private System.Nullable<int> _VALI;
		private System.Nullable<decimal> _VALN;
		private System.Nullable<System.DateTime> _VALD;
		private System.Nullable<int> _CHK;
		#region 可扩展性方法定义
    partial void OnLoaded();
    /// <summary>
    /// OnValidate receives the pending ChangeAction, so an implementation can check the typed value
    /// columns before a PRG_VAR is inserted or updated.
    /// </summary>
    partial void OnValidate(ChangeAction action);
    partial void OnCreated();
    partial void OnGIDChanging(int value);
    partial void OnGIDChanged();
    partial void OnVAR_NAMEChanging(string value);
    partial void OnVAR_NAMEChanged();
    partial void OnVALSChanging(string value);
    partial void OnVALSChanged();
    partial void OnVALIChanging(System.Nullable<int> value);
    partial void OnVALIChanged();
    partial void OnVALNChanging(System.Nullable<decimal> value);
    partial void OnVALNChanged();
    partial void OnVALDChanging(System.Nullable<System.DateTime> value);
    partial void OnVALDChanged();
    partial void OnCHKChanging(System.Nullable<int> value);
    partial void OnCHKChanged();
    #endregion
		
		
		/// <summary>
		/// A new PRG_VAR starts with VAR_NAME null, which its NOT NULL key column rejects, so it
		/// must be set before insert.
		/// </summary>
		public PRG_VAR()
		{
			OnCreated();
		}
		
		/// <summary>
		/// GID with VAR_NAME forms the key, so each GID holds one row per variable name; both must
		/// be set before the entity is attached or inserted, since key members of a tracked entity
		/// cannot change.
		/// </summary>
		[Column(Storage="_GID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
		
		/// <summary>
		/// The key string holds at most 16 non-Unicode characters; the setter compares names
		/// ordinally, while matching in the database follows the column's collation.
		/// </summary>
		[Column(Storage="_VAR_NAME", DbType="VarChar(16) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.OnVAR_NAMEChanging(value);
					this.SendPropertyChanging();
					this._VAR_NAME = value;
					this.SendPropertyChanged("VAR_NAME");
					this.OnVAR_NAMEChanged();
				}
			}
		}
		
		/// <summary>
		/// VALS, VALI, VALN and VALD are independent nullable columns for text, int, decimal and
		/// datetime; nothing here requires exactly one of them to be set.
		/// </summary>
		[Column(Storage="_VALS", DbType="VarChar(80)")]
		public string VALS
		{
			get
			{
				return this._VALS;
			}
			set
			{
				// VALS is VarChar, not NVarChar, so characters outside the database's code page
				// may not survive storage in it.
				if ((this._VALS != value))
				{
					this.OnVALSChanging(value);
					this.SendPropertyChanging();
					this._VALS = value;
					this.SendPropertyChanged("VALS");
					this.OnVALSChanged();
				}
			}
		}
		
		[Column(Storage="_VALI", DbType="Int")]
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
					this.OnVALIChanging(value);
					this.SendPropertyChanging();
					this._VALI = value;
					this.SendPropertyChanged("VALI");
					this.OnVALIChanged();
				}
			}
		}
		
		/// <summary>
		/// VALN shares the Decimal(20,6) limits of LOG_BIN.VALUE: six decimal places, magnitude
		/// below 10^14.
		/// </summary>
		[Column(Storage="_VALN", DbType="Decimal(20,6)")]
		public System.Nullable<decimal> VALN
		{
			get
			{
				return this._VALN;
			}
			set
			{
				// Changing 2.5 to 2.50 raises nothing, because decimal != ignores the difference
				// in scale.
				if ((this._VALN != value))
				{
					this.OnVALNChanging(value);
					this.SendPropertyChanging();
					this._VALN = value;
					this.SendPropertyChanged("VALN");
					this.OnVALNChanged();
				}
			}
		}
		
		/// <summary>
		/// VALD follows the same null and rounding rules as PROP6.
		/// </summary>
		[Column(Storage="_VALD", DbType="DateTime")]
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
					this.OnVALDChanging(value);
					this.SendPropertyChanging();
					this._VALD = value;
					this.SendPropertyChanged("VALD");
					this.OnVALDChanged();
				}
			}
		}
		
		[Column(Storage="_CHK", DbType="Int")]
		public System.Nullable<int> CHK
		{
			get
			{
				return this._CHK;
			}
			set
			{
				// Nullable comparison: setting CHK from null to 0 is a change, because null and 0
				// are not equal.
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
		
		/// <summary>
		/// The shared args carry no property name, so a listener must treat each notification as a
		/// possible change to any property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Listeners receive the exact property name, for example "VALI" when VALI moves from null
		/// to 3.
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

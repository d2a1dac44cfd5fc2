#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	public partial class P_TBL_ALLDEVSTS_GETResult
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
		
		/// <summary>
		/// _CHK is the only nullable value-type field here, matching the one Int column mapped
		/// without NOT NULL; a SQL NULL arrives as a Nullable&lt;int&gt; with no value.
		/// </summary>
		private System.Nullable<int> _CHK;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create an instance before it fills
		/// the mapped fields.
		/// </summary>
		public P_TBL_ALLDEVSTS_GETResult()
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
				// The field is assigned only when the value differs; for an int this is plain
				// equality, so setting the same number again does nothing. Every setter in the
				// class follows this pattern.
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
				// DateTime inequality compares ticks only, so a value with the same ticks but a
				// different Kind counts as equal, and the Kind already stored is kept.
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
		
		/// <summary>
		/// DATA is VarChar(128) with neither NOT NULL nor CanBeNull=false, so this string may be
		/// null; the column holds at most 128 non-Unicode characters.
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
				// String != compares contents ordinally, not references, so assigning an equal but
				// separate string instance leaves the field as it was.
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
		
		/// <summary>
		/// CanBeNull=false tells LINQ to SQL this string must not be null, and VarChar(1) limits
		/// the stored value to one character.
		/// </summary>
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
				// Nullable comparison: null against 5 differs and assigns, while null against null
				// is equal and skips the assignment.
				if ((this._CHK != value))
				{
					this._CHK = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

/*
 * Defines result-row classes that LINQ to SQL fills from query results. Each ColumnAttribute names
 * a private backing field through Storage, so reading rows writes each column straight into that
 * field and skips the property setters. No class has a table mapping, change notification, base
 * type or behaviour beyond field access, and none refers to another, so they share no state and
 * need no call order. Several shapes overlap. The warnings row repeats every open-channels column
 * and adds ERR_MSG. The owner-of-access-code row is a subset of the owner-by-AC row. The
 * used-resources row holds only the GID_RID and RID pair that opens both time-forbidden resource
 * rows.
 */
namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Row shape with fifteen columns. Thirteen are declared NOT NULL and map to non-nullable CLR
	/// types, while DATA and CHK can hold a database null. P_TRM_GET_WARNINGSResult declares the
	/// same fifteen columns with identical DbType text, so the two shapes match column for column
	/// only while both are edited together.
	/// </summary>
	public class P_TRM_GET_OPEN_CHANNELSResult
	{
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		private int _DCT;
		
		private int _BIT;
		
		private int _STATE;
		
		/// <summary>
		/// Non-nullable DateTime, so an instance built with the constructor rather than from a row
		/// holds DateTime.MinValue here, as do _DATE_E and _LM_DATE.
		/// </summary>
		private System.DateTime _DATE_K;
		
		private System.DateTime _DATE_E;
		
		/// <summary>
		/// Besides _DEL_STAT, this is the only reference-typed field in the class; it stays null
		/// when the column is database null, matching the nullable VarChar(128) mapping.
		/// </summary>
		private string _DATA;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		   
		/// <summary>
		/// Nullable&lt;int&gt; because the CHK column is declared plain Int without NOT NULL; null
		/// here means the column was database null, which is distinct from 0.
		/// </summary>
		private System.Nullable<int> _CHK;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create the row before filling the
		/// storage fields; a hand-made instance keeps every field at its default: 0 for int,
		/// DateTime.MinValue for DateTime, null for string and Nullable&lt;int&gt;.
		/// </summary>
		public P_TRM_GET_OPEN_CHANNELSResult()
		{
		}
		
		/// <summary>
		/// Storage points LINQ to SQL at _GID, so rows read from the database bypass this setter;
		/// the setter runs only when code assigns GID directly, and any logic added to it would not
		/// see materialized values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL")]
		public int GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				// The inequality test only skips re-assigning an equal value; no event, flag or
				// other field depends on it, so assigning the same number leaves the object
				// exactly as before either way.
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
				// DateTime != compares only Ticks and ignores Kind. A Utc 10:00 assigned over a
				// stored Local 10:00 with the same ticks is skipped, and the stored Kind stays
				// Local.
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
		/// VarChar(128) is the database width only; this setter accepts longer strings, and nothing
		/// in the class trims or checks length.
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
		/// CanBeNull=false tells the mapping the column is never null, yet the field is still null
		/// on a constructed instance until a value is set or read in; VarChar(1) limits the
		/// database value to one character.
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
		   
		/// <summary>
		/// Lifted != on Nullable&lt;int&gt;: two nulls compare equal and skip the assignment, while
		/// null and 0 compare unequal, so setting 0 over null stores 0.
		/// </summary>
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

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Single-column row whose only value is one NVarChar(MAX) string; the whole payload arrives as
	/// text with no parsing here, and XMLResult is null when the column is database null.
	/// </summary>
	public class P_TRM_GET_OWNERLISTXMLResult
	{
		
		private string _XMLResult;
		
		public P_TRM_GET_OWNERLISTXMLResult()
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
}

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Every column here is nullable: the three Int columns as Nullable&lt;int&gt; and the four
	/// text columns as string, so each value needs a null check before use. MASK is VarChar(20),
	/// the same width as MASK in P_TRM_GET_OWNER_BY_ACResult.
	/// </summary>
	public class P_TRM_GET_OWNER_ACCESS_CODEResult
	{
		
		private System.Nullable<int> _GID;
		
		private System.Nullable<int> _CID;
		
		private System.Nullable<int> _CODE_TYPE;
		
		private string _CODE;
		
		private string _CODENAME;
		
		private string _MASK;
		
		private string _PINCODE;
		
		public P_TRM_GET_OWNER_ACCESS_CODEResult()
		{
		}
		
		/// <summary>
		/// Unlike GID in the open-channels row, this GID is Nullable&lt;int&gt;, so a missing value
		/// reads as null rather than 0.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE_TYPE", DbType="Int")]
		public System.Nullable<int> CODE_TYPE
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
				// String != is an ordinal value comparison: assigning "ab" over "AB" stores the
				// new value, while an equal string with identical characters is skipped.
				if ((this._CODE != value))
				{
					this._CODE = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(64) makes CODENAME the only Unicode text column in this shape; CODE, MASK and
		/// PINCODE are VarChar.
		/// </summary>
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
	}
}

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Thirteen nullable columns. The class repeats every column of
	/// P_TRM_GET_OWNER_OF_ACCESS_CODEResult with the same DbType text and adds GID_TID, TID, MASK,
	/// LM_OPER_ID, LM_DATE and DEL_STAT.
	/// </summary>
	public class P_TRM_GET_OWNER_BY_ACResult
	{
		
		/// <summary>
		/// Ids come in pairs here, GID_OID with OID and GID_TID with TID; each half is stored
		/// separately and nothing in the class ties one to the other or requires both to be set.
		/// </summary>
		private System.Nullable<int> _GID_OID;
		
		private System.Nullable<int> _OID;
		
		private System.Nullable<int> _GID_TID;
		
		private System.Nullable<int> _TID;
		
		private System.Nullable<int> _OWN_TYPE;
		
		private string _NAME_PREFIX;
		
		private string _FIRSTNAME;
		
		private string _MIDNAME;
		
		private string _LASTNAME;
		
		private string _MASK;
		
		private System.Nullable<int> _LM_OPER_ID;
		
		/// <summary>
		/// Nullable here, unlike LM_DATE in the open-channels and warnings rows where the column is
		/// DateTime NOT NULL, so code moving values between these shapes must handle null.
		/// </summary>
		private System.Nullable<System.DateTime> _LM_DATE;
		
		private string _DEL_STAT;
		
		public P_TRM_GET_OWNER_BY_ACResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int")]
		public System.Nullable<int> GID_OID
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
				// Lifted comparison on Nullable<DateTime>: null over null is skipped, a value over
				// null or null over a value is stored, and two values with equal Ticks are skipped
				// even if their Kind differs.
				if ((this._LM_DATE != value))
				{
					this._LM_DATE = value;
				}
			}
		}
		
		/// <summary>
		/// Declared VarChar(1) without NOT NULL or CanBeNull=false, so a null DEL_STAT is a valid
		/// row value in this shape, unlike the open-channels and warnings rows.
		/// </summary>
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
	}
}

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Seven nullable columns forming a subset of P_TRM_GET_OWNER_BY_ACResult; it carries no MASK,
	/// LM_ or DEL_STAT columns, so callers needing those must read the larger shape.
	/// </summary>
	public class P_TRM_GET_OWNER_OF_ACCESS_CODEResult
	{
		
		private System.Nullable<int> _GID_OID;
		
		private System.Nullable<int> _OID;
		
		private System.Nullable<int> _OWN_TYPE;
		
		private string _NAME_PREFIX;
		
		private string _FIRSTNAME;
		
		private string _MIDNAME;
		
		private string _LASTNAME;
		
		public P_TRM_GET_OWNER_OF_ACCESS_CODEResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int")]
		public System.Nullable<int> GID_OID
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
	}
}

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Only GID_RID and RID are NOT NULL. ACTION, DAY, START_TIME and END_TIME are nullable, and
	/// TYPE and NAME may be null. The _FOR_OWNER shape below drops TYPE and DAY, makes ACTION and
	/// both times non-nullable, and maps NAME as VarChar(10) NOT NULL instead of NVarChar(50).
	/// </summary>
	public class P_TRM_GET_TIMEFORB_RESOURCESResult
	{
		
		private int _GID_RID;
		
		private int _RID;
		
		private System.Nullable<int> _ACTION;
		
		private string _TYPE;
		
		/// <summary>
		/// Nullable&lt;int&gt; with no range enforced here; any int, or null, is held exactly as
		/// given.
		/// </summary>
		private System.Nullable<int> _DAY;
		
		/// <summary>
		/// START_TIME and END_TIME are independent nullable DateTime values; nothing here orders
		/// them or checks that both are set, so either may be null while the other has a value.
		/// </summary>
		private System.Nullable<System.DateTime> _START_TIME;
		
		private System.Nullable<System.DateTime> _END_TIME;
		
		private string _NAME;
		
		public P_TRM_GET_TIMEFORB_RESOURCESResult()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTION", DbType="Int")]
		public System.Nullable<int> ACTION
		{
			get
			{
				return this._ACTION;
			}
			set
			{
				if ((this._ACTION != value))
				{
					this._ACTION = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="VarChar(16)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DAY", DbType="Int")]
		public System.Nullable<int> DAY
		{
			get
			{
				return this._DAY;
			}
			set
			{
				if ((this._DAY != value))
				{
					this._DAY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_START_TIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> START_TIME
		{
			get
			{
				return this._START_TIME;
			}
			set
			{
				if ((this._START_TIME != value))
				{
					this._START_TIME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_END_TIME", DbType="DateTime")]
		public System.Nullable<System.DateTime> END_TIME
		{
			get
			{
				return this._END_TIME;
			}
			set
			{
				if ((this._END_TIME != value))
				{
					this._END_TIME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(50)")]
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
					this._NAME = value;
				}
			}
		}
	}
}

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// All six columns are NOT NULL and map to non-nullable CLR types. A constructed instance
	/// therefore reads ACTION as 0 and both times as DateTime.MinValue, and these defaults are not
	/// marked in any way that separates them from values read from a row.
	/// </summary>
	public class P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNERResult
	{
		
		private int _GID_RID;
		
		private int _RID;
		
		private int _ACTION;
		
		private System.DateTime _START_TIME;
		
		private System.DateTime _END_TIME;
		
		private string _NAME;
		
		public P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNERResult()
		{
		}
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTION", DbType="Int NOT NULL")]
		public int ACTION
		{
			get
			{
				return this._ACTION;
			}
			set
			{
				if ((this._ACTION != value))
				{
					this._ACTION = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike the nullable START_TIME of the shape above, this field cannot hold null, and
		/// nothing compares it with END_TIME.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_START_TIME", DbType="DateTime NOT NULL")]
		public System.DateTime START_TIME
		{
			get
			{
				return this._START_TIME;
			}
			set
			{
				if ((this._START_TIME != value))
				{
					this._START_TIME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_END_TIME", DbType="DateTime NOT NULL")]
		public System.DateTime END_TIME
		{
			get
			{
				return this._END_TIME;
			}
			set
			{
				if ((this._END_TIME != value))
				{
					this._END_TIME = value;
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false and VarChar(10) here contrast with the nullable NVarChar(50) NAME of the
		/// shape above, so the same property name carries a different width and non-Unicode text
		/// between the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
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
					this._NAME = value;
				}
			}
		}
	}
}

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Two-column row holding only the GID_RID and RID pair, both Int NOT NULL, with the same
	/// DbType text as the opening columns of the two time-forbidden resource shapes, so values can
	/// be compared across them directly as int.
	/// </summary>
	public class P_TRM_GET_USED_RESOURCESResult
	{
		
		private int _GID_RID;
		
		private int _RID;
		
		public P_TRM_GET_USED_RESOURCESResult()
		{
		}
		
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
	}
}

namespace EVLELOR.DataContexts {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	
	/// <summary>
	/// Same fifteen columns and DbType text as P_TRM_GET_OPEN_CHANNELSResult, plus ERR_MSG as a
	/// sixteenth. The classes share no base type, so code handling both must copy or map the
	/// columns one by one.
	/// </summary>
	public class P_TRM_GET_WARNINGSResult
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
		
		private System.Nullable<int> _CHK;
		
		/// <summary>
		/// The only NVarChar(MAX) column in this shape; it is null when the column is database
		/// null, and the class applies no length bound.
		/// </summary>
		private string _ERR_MSG;
		
		public P_TRM_GET_WARNINGSResult()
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
				// Same DateTime comparison as the open-channels row: equal Ticks with a different
				// Kind is skipped, so only a change of instant replaces the stored value.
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
		
		/// <summary>
		/// Declared like CHK in the open-channels row; it is the only Int column in this shape
		/// without NOT NULL, hence Nullable&lt;int&gt; while every other Int maps to plain int.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ERR_MSG", DbType="NVarChar(MAX)")]
		public string ERR_MSG
		{
			get
			{
				return this._ERR_MSG;
			}
			set
			{
				if ((this._ERR_MSG != value))
				{
					this._ERR_MSG = value;
				}
			}
		}
	}
}

/*
 * Defines plain row classes that receive result-set columns through LINQ to SQL's ColumnAttribute
 * mapping, one class for each result shape. Each class pairs a private field with a public
 * property. The attribute's Storage names that field, so the mapper can fill the field directly.
 * DbType records the SQL type and nullability that decide the C# type: NOT NULL columns become
 * int, DateTime or a non-null string, and the others become Nullable<T> or a plain string. The
 * classes share no state and call nothing, so no call order is required, and no setter raises any
 * change notification.
 */
namespace EVLELOR.DataContexts {
	/// <summary>
	/// Row shape with twelve columns: four int keys, an int STATE, a modification date, then the
	/// bookkeeping columns (LM_OPER_GID, LM_OPER_ID, LM_DATE, DEL_STAT, SYNC_STAT, CHK) that most
	/// classes below repeat.
	/// </summary>
	public class P_TBL_OWNER_RES_STATE_GETALLResult
	{
		/// <summary>
		/// Each private field is the Storage target named in its property's ColumnAttribute, so
		/// renaming a field without changing that string breaks the mapping.
		/// </summary>
		private int _GID_RID;
		
		private int _RID;
		
		private int _GID_OID;
		
		private int _OID;
		
		private int _STATE;
		
		/// <summary>
		/// A DateTime field left unfilled holds DateTime.MinValue (year 1), which lies below the
		/// range of SQL Server's datetime type, whose earliest value is in 1753.
		/// </summary>
		private System.DateTime _MOD_DATE;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		/// <summary>
		/// Starts as null, even though the column is declared NOT NULL, until a row value is stored
		/// here.
		/// </summary>
		private string _DEL_STAT;

		private int _SYNC_STAT;

		/// <summary>
		/// CHK is the only nullable column in this class, because its DbType lacks NOT NULL.
		/// </summary>
		private System.Nullable<int> _CHK;

		/// <summary>
		/// The empty constructor leaves every field at its type default (0, null or
		/// DateTime.MinValue), so the values are only meaningful after the mapper or the caller
		/// fills them.
		/// </summary>
		public P_TBL_OWNER_RES_STATE_GETALLResult()
		{
		}
		
		/// <summary>
		/// Storage="_GID_RID" lets the mapper write the field directly, and DbType "Int NOT NULL"
		/// is why the property is a plain int rather than Nullable&lt;int&gt;.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_RID", DbType="Int NOT NULL")]
		public int GID_RID
		{
			get
			{
				return this._GID_RID;
			}
			set
			{
				// The equality guard only skips a redundant store: with no notification or side
				// effect here, the outcome equals an unconditional assignment.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int NOT NULL")]
		public int GID_OID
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
		
		/// <summary>
		/// A NOT NULL DateTime column maps to a non-nullable DateTime, so a missing value cannot be
		/// told apart from DateTime.MinValue in this object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MOD_DATE", DbType="DateTime NOT NULL")]
		public System.DateTime MOD_DATE
		{
			get
			{
				return this._MOD_DATE;
			}
			set
			{
				if ((this._MOD_DATE != value))
				{
					this._MOD_DATE = value;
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
		/// CanBeNull=false tells the mapper that this one-character VarChar column never holds
		/// NULL, yet the C# string field itself can still be null on an unfilled instance.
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
				// The string != operator compares contents ordinally, so assigning an equal but
				// separate string instance keeps the old reference.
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
		/// Because the DbType is plain "Int", SQL NULL arrives as a Nullable&lt;int&gt; with
		/// HasValue false instead of 0.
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
				// The != here is lifted: null versus null counts as equal and skips the store,
				// while null versus 5 counts as different, so the field becomes 5.
				if ((this._CHK != value))
				{
					this._CHK = value;
				}
			}
		}
	}
}

namespace EVLELOR.DataContexts {
	/// <summary>
	/// Row shape with ten columns: two int keys, a NAME, a MASK and the same bookkeeping columns as
	/// the owner-state class, all NOT NULL except CHK.
	/// </summary>
	public class P_TBL_PARK_PLACE_GETALL_PARAMSResult
	{
		private int _GID;
		
		private int _PID;
		
		private string _NAME;
		
		private string _MASK;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;

		public P_TBL_PARK_PLACE_GETALL_PARAMSResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PID", DbType="Int NOT NULL")]
		public int PID
		{
			get
			{
				return this._PID;
			}
			set
			{
				if ((this._PID != value))
				{
					this._PID = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(40) holds up to 40 Unicode characters, which is shorter than the 50 allowed for
		/// NAME in P_TBL_PARK_PLACE_GETResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(40) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// VarChar(20) is a non-Unicode column of at most 20 characters. Its length and type match
		/// the MASK column in P_TBL_PARK_PLACE_GETResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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

namespace EVLELOR.DataContexts {
	/// <summary>
	/// Same ten columns as P_TBL_PARK_PLACE_GETALL_PARAMSResult apart from the longer NAME, plus
	/// three trailing VEHICLE_ columns that are all nullable.
	/// </summary>
	public class P_TBL_PARK_PLACE_GETResult
	{
		private int _GID;
		
		private int _PID;
		
		private string _NAME;
		
		private string _MASK;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private System.Nullable<int> _CHK;
		
		private System.Nullable<int> _VEHICLE_GID;
		
		private System.Nullable<int> _VEHICLE_VID;
		
		private string _VEHICLE_NAME;

		public P_TBL_PARK_PLACE_GETResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PID", DbType="Int NOT NULL")]
		public int PID
		{
			get
			{
				return this._PID;
			}
			set
			{
				if ((this._PID != value))
				{
					this._PID = value;
				}
			}
		}
		
		/// <summary>
		/// The column is NVarChar(50) here but NVarChar(40) in the GETALL_PARAMS shape, so values
		/// of these two classes are not interchangeable without length checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// All three VEHICLE_ columns allow NULL, so each one can be null on its own. Code reading
		/// them must check HasValue, or null for the name, before use.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VEHICLE_GID", DbType="Int")]
		public System.Nullable<int> VEHICLE_GID
		{
			get
			{
				return this._VEHICLE_GID;
			}
			set
			{
				if ((this._VEHICLE_GID != value))
				{
					this._VEHICLE_GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VEHICLE_VID", DbType="Int")]
		public System.Nullable<int> VEHICLE_VID
		{
			get
			{
				return this._VEHICLE_VID;
			}
			set
			{
				if ((this._VEHICLE_VID != value))
				{
					this._VEHICLE_VID = value;
				}
			}
		}
		
		/// <summary>
		/// No CanBeNull is given, so the mapper treats this NVarChar(32) column as nullable, unlike
		/// NAME and MASK above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VEHICLE_NAME", DbType="NVarChar(32)")]
		public string VEHICLE_NAME
		{
			get
			{
				return this._VEHICLE_NAME;
			}
			set
			{
				if ((this._VEHICLE_NAME != value))
				{
					this._VEHICLE_NAME = value;
				}
			}
		}
	}
}

namespace EVLELOR.DataContexts {
	/// <summary>
	/// Single-column shape holding one NVarChar(MAX) string. The same layout repeats in the three
	/// other EXPORT result classes.
	/// </summary>
	public class P_TBL_PRG_PARAMS_EXPORTResult
	{
		private string _XMLResult;

		public P_TBL_PRG_PARAMS_EXPORTResult()
		{
		}
		
		/// <summary>
		/// NVarChar(MAX) has no fixed length limit, and since NULL is allowed the property can
		/// return null.
		/// </summary>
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
	/// <summary>
	/// Row shape with two NOT NULL int columns followed by seven nullable ones: two strings, three
	/// ints, one DateTime and CHK.
	/// </summary>
	public class P_TBL_PRG_PARAMS_GETResult
	{
		private int _GID;
		
		private int _PAR_NUM;
		
		private string _PROP1;
		
		private string _PROP2;
		
		/// <summary>
		/// PROP3 to PROP5 are nullable ints, PROP6 is a nullable DateTime, and PROP1 and PROP2 are
		/// nullable strings. No rule here ties which of them are filled.
		/// </summary>
		private System.Nullable<int> _PROP3;
		
		private System.Nullable<int> _PROP4;
		
		private System.Nullable<int> _PROP5;
		
		private System.Nullable<System.DateTime> _PROP6;

		private System.Nullable<int> _CHK;

		public P_TBL_PRG_PARAMS_GETResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAR_NUM", DbType="Int NOT NULL")]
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
					this._PAR_NUM = value;
				}
			}
		}
		
		/// <summary>
		/// NVarChar(80) for PROP1, while PROP2 below allows 250 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP1", DbType="NVarChar(80)")]
		public string PROP1
		{
			get
			{
				return this._PROP1;
			}
			set
			{
				if ((this._PROP1 != value))
				{
					this._PROP1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP2", DbType="NVarChar(250)")]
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
					this._PROP2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP3", DbType="Int")]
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
					this._PROP3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP4", DbType="Int")]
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
					this._PROP4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP5", DbType="Int")]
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
					this._PROP5 = value;
				}
			}
		}
		
		/// <summary>
		/// The lifted != on Nullable&lt;DateTime&gt; compares HasValue first and then the dates, so
		/// a change from null to a date, or the reverse, is always stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP6", DbType="DateTime")]
		public System.Nullable<System.DateTime> PROP6
		{
			get
			{
				return this._PROP6;
			}
			set
			{
				if ((this._PROP6 != value))
				{
					this._PROP6 = value;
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

namespace EVLELOR.DataContexts {
	/// <summary>
	/// Same single XMLResult column as P_TBL_PRG_PARAMS_EXPORTResult, but a distinct type, so
	/// neither can be assigned to the other.
	/// </summary>
	public class P_TBL_PRG_TRIGGER_EXPORTResult
	{
		private string _XMLResult;

		public P_TBL_PRG_TRIGGER_EXPORTResult()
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
	/// <summary>
	/// Another single NVarChar(MAX) XMLResult column with the same setter guard as the other EXPORT
	/// shapes.
	/// </summary>
	public class P_TBL_PRG_VARS_EXPORTResult
	{
		private string _XMLResult;

		public P_TBL_PRG_VARS_EXPORTResult()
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
	/// <summary>
	/// Row shape whose columns and types match P_TBL_PRG_VARS_GETResult exactly: an int key, a NOT
	/// NULL name and four nullable value columns (string, int, decimal, DateTime), plus CHK.
	/// </summary>
	public class P_TBL_PRG_VARS_GETALLResult
	{
		private int _GID;
		
		private string _VAR_NAME;
		
		private string _VALS;
		
		private System.Nullable<int> _VALI;
		
		private System.Nullable<decimal> _VALN;
		
		private System.Nullable<System.DateTime> _VALD;

		private System.Nullable<int> _CHK;

		public P_TBL_PRG_VARS_GETALLResult()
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
		
		/// <summary>
		/// VarChar(16) NOT NULL, so names longer than 16 characters do not fit the column.
		/// </summary>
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
		
		/// <summary>
		/// VALS, VALI, VALN and VALD are separate typed slots, and nothing in this class enforces
		/// that only one is set.
		/// </summary>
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
		
		/// <summary>
		/// Decimal(20,6) keeps 20 significant digits with 6 after the point, so the largest value
		/// is 99999999999999.999999 (14 integer digits). It fits in C# decimal.
		/// </summary>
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
}

namespace EVLELOR.DataContexts {
	/// <summary>
	/// Identical column list to P_TBL_PRG_VARS_GETALLResult, but as a separate class there is no
	/// implicit conversion between them, and copying requires assigning each property.
	/// </summary>
	public class P_TBL_PRG_VARS_GETResult
	{
		private int _GID;
		
		private string _VAR_NAME;
		
		private string _VALS;
		
		private System.Nullable<int> _VALI;
		
		private System.Nullable<decimal> _VALN;
		
		private System.Nullable<System.DateTime> _VALD;

		private System.Nullable<int> _CHK;

		public P_TBL_PRG_VARS_GETResult()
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
		
		/// <summary>
		/// Same Decimal(20,6) mapping as in the GETALL shape. A NULL column yields a VALN with
		/// HasValue false, not 0m.
		/// </summary>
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
}

namespace EVLELOR.DataContexts {
	/// <summary>
	/// Single XMLResult column like the other EXPORT shapes. Only a non-equal string replaces the
	/// stored value.
	/// </summary>
	public class P_TBL_RESOURCE_EXPORTResult
	{
		private string _XMLResult;

		public P_TBL_RESOURCE_EXPORTResult()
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

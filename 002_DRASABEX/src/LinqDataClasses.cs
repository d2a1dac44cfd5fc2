/*
 * Maps rows from three database result sets onto plain .NET objects through LINQ to SQL column
 * attributes, one class per result shape. Each ColumnAttribute names a private field as Storage,
 * so LINQ to SQL writes materialized values straight into that field. DbType records the column
 * type: NOT NULL columns are held as plain value types, and nullable ones as Nullable or string.
 * The public setters copy a value into the field only when it differs; they raise no change
 * notification and check neither range nor length.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace DRASABEX {
	/// <summary>
	/// Holds one row of four nullable integers; any of them is null when its column was NULL, so
	/// callers must test HasValue before reading the value.
	/// </summary>
	public class P_SRV_CHECK_RFID_KEY_PLACEResult {
		
		private System.Nullable<int> _RESULT;
		
		private System.Nullable<int> _GID;
		
		private System.Nullable<int> _VBA;
		
		private System.Nullable<int> _CHN;
		
		/// <summary>
		/// Storage points at _RESULT, so LINQ to SQL fills the field without running this setter.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RESULT", DbType="Int")]
		public System.Nullable<int> RESULT {
			get {
				return this._RESULT;
			}
			// Nullable comparison is lifted: if _RESULT is null and value is 5, null != 5 is true
			// and 5 is stored; if both are null they compare equal and nothing is written.
			set {
				if ((this._RESULT != value)) {
					this._RESULT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int")]
		public System.Nullable<int> GID {
			get {
				return this._GID;
			}
			set {
				if ((this._GID != value)) {
					this._GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VBA", DbType="Int")]
		public System.Nullable<int> VBA {
			get {
				return this._VBA;
			}
			set {
				if ((this._VBA != value)) {
					this._VBA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHN", DbType="Int")]
		public System.Nullable<int> CHN {
			get {
				return this._CHN;
			}
			set {
				if ((this._CHN != value)) {
					this._CHN = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Holds one row whose first seven columns are declared NOT NULL. These are plain long and int
	/// fields that read 0 until filled, and only VALUE_S and the two dates can be null.
	/// </summary>
	public class P_SRV_COMMAND_GETResult {
		
		private long _CMD_NUM;
		
		private int _CMD_TYP;
		
		private int _VBA;
		
		private int _CHN;
		
		private int _DCT;
		
		private int _BIT;
		
		private int _VALUE_I;
		
		private string _VALUE_S;
		
		private System.Nullable<System.DateTime> _CMDDATE;
		
		private System.Nullable<System.DateTime> _DATE;
		
		/// <summary>
		/// BigInt maps to long, so CMD_NUM carries the full 64-bit range of the column rather than
		/// an int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMD_NUM", DbType="BigInt NOT NULL")]
		public long CMD_NUM {
			get {
				return this._CMD_NUM;
			}
			set {
				if ((this._CMD_NUM != value)) {
					this._CMD_NUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMD_TYP", DbType="Int NOT NULL")]
		public int CMD_TYP {
			get {
				return this._CMD_TYP;
			}
			set {
				if ((this._CMD_TYP != value)) {
					this._CMD_TYP = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VBA", DbType="Int NOT NULL")]
		public int VBA {
			get {
				return this._VBA;
			}
			set {
				if ((this._VBA != value)) {
					this._VBA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHN", DbType="Int NOT NULL")]
		public int CHN {
			get {
				return this._CHN;
			}
			set {
				if ((this._CHN != value)) {
					this._CHN = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DCT", DbType="Int NOT NULL")]
		public int DCT {
			get {
				return this._DCT;
			}
			set {
				if ((this._DCT != value)) {
					this._DCT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIT", DbType="Int NOT NULL")]
		public int BIT {
			get {
				return this._BIT;
			}
			set {
				if ((this._BIT != value)) {
					this._BIT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALUE_I", DbType="Int NOT NULL")]
		public int VALUE_I {
			get {
				return this._VALUE_I;
			}
			set {
				if ((this._VALUE_I != value)) {
					this._VALUE_I = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(128) describes the column only; this property accepts strings of any length, and
		/// this class neither cuts nor rejects a longer value assigned here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALUE_S", DbType="VarChar(128)")]
		public string VALUE_S {
			get {
				return this._VALUE_S;
			}
			// String != compares contents, so assigning an equal string held in a different object
			// leaves the existing reference in place.
			set {
				if ((this._VALUE_S != value)) {
					this._VALUE_S = value;
				}
			}
		}
		
		/// <summary>
		/// Both date columns are nullable, so CMDDATE and DATE may each be null independently of
		/// the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMDDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> CMDDATE {
			get {
				return this._CMDDATE;
			}
			set {
				if ((this._CMDDATE != value)) {
					this._CMDDATE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> DATE {
			get {
				return this._DATE;
			}
			set {
				if ((this._DATE != value)) {
					this._DATE = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Holds one row with two NOT NULL integer keys, GID and PAR_NUM, followed by PROP1 to PROP6
	/// and CHK, all of which may be null.
	/// </summary>
	public class P_TBL_PRG_PARAMS_GETResult {
		
		private int _GID;
		
		private int _PAR_NUM;
		
		private string _PROP1;
		
		private string _PROP2;
		
		private System.Nullable<int> _PROP3;
		
		private System.Nullable<int> _PROP4;
		
		private System.Nullable<int> _PROP5;
		
		private System.Nullable<System.DateTime> _PROP6;
		
		private System.Nullable<int> _CHK;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL")]
		public int GID {
			get {
				return this._GID;
			}
			set {
				if ((this._GID != value)) {
					this._GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAR_NUM", DbType="Int NOT NULL")]
		public int PAR_NUM {
			get {
				return this._PAR_NUM;
			}
			set {
				if ((this._PAR_NUM != value)) {
					this._PAR_NUM = value;
				}
			}
		}
		
		/// <summary>
		/// PROP1 and PROP2 differ only in declared column width, 50 and 250 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP1", DbType="VarChar(50)")]
		public string PROP1 {
			get {
				return this._PROP1;
			}
			set {
				if ((this._PROP1 != value)) {
					this._PROP1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP2", DbType="VarChar(250)")]
		public string PROP2 {
			get {
				return this._PROP2;
			}
			set {
				if ((this._PROP2 != value)) {
					this._PROP2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP3", DbType="Int")]
		public System.Nullable<int> PROP3 {
			get {
				return this._PROP3;
			}
			set {
				if ((this._PROP3 != value)) {
					this._PROP3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP4", DbType="Int")]
		public System.Nullable<int> PROP4 {
			get {
				return this._PROP4;
			}
			set {
				if ((this._PROP4 != value)) {
					this._PROP4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP5", DbType="Int")]
		public System.Nullable<int> PROP5 {
			get {
				return this._PROP5;
			}
			set {
				if ((this._PROP5 != value)) {
					this._PROP5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP6", DbType="DateTime")]
		public System.Nullable<System.DateTime> PROP6 {
			get {
				return this._PROP6;
			}
			set {
				if ((this._PROP6 != value)) {
					this._PROP6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
		public System.Nullable<int> CHK {
			get {
				return this._CHK;
			}
			set {
				if ((this._CHK != value)) {
					this._CHK = value;
				}
			}
		}
	}
}

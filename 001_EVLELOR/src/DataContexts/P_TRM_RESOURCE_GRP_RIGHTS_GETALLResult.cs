/*
 * Holds one row of a LINQ to SQL result with thirty columns, which the framework reads straight
 * into the private fields named in each ColumnAttribute's Storage string. All integer and date
 * columns are nullable and the strings may be null, so any column can come back as NULL without
 * failing the read. Each setter stores its argument only when it differs from the current value.
 * It uses lifted comparison for the nullable numbers and the date, and content comparison for
 * strings. The two one-character columns, DEL_STAT and DEL_STAT1, are kept apart only by their
 * names.
 */
namespace EVLELOR.DataContexts	
{
	using System;
	using System.Data.SqlTypes;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public class P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult
	{
		/// <summary>
		/// Columns are matched to properties by name, so the order of these fields does not affect
		/// how a row is read.
		/// </summary>
		private System.Nullable<Int32> _GID_RGID;
		private System.Nullable<Int32> _RGID;
		private System.String _DEL_STAT;
		private System.Nullable<Int32> _GID;
		private System.Nullable<Int32> _RID;
		private System.Nullable<Int32> _GID_TID;
		private System.Nullable<Int32> _TID;
		private System.Nullable<Int32> _TYPE;
		private System.String _NAME;
		private System.String _DESCRIPTION;
		private System.String _MASK;
		private System.String _L_CODE;
		private System.Nullable<Int32> _L_BID;
		private System.Nullable<Int32> _L_VBA;
		private System.Nullable<Int32> _L_CHN;
		private System.Nullable<Int32> _L_DCT;
		private System.Nullable<Int32> _L_BIT;
		private System.Nullable<Int32> _WEIGHT_VALID;
		private System.Nullable<Int32> _WEIGHT_DIFF_LIMIT;
		private System.Nullable<Int32> _VALUE_STORAGE;
		private System.Nullable<Int32> _DOUBLE_IDENT;
		private System.Nullable<Int32> _INSIDE_KEY;
		private System.Nullable<Int32> _SCALE;
		private System.Nullable<Int32> _USB_CHARGER;
		/// <summary>
		/// LM_OPER_GID, LM_OPER_ID and LM_DATE have the same names and types as in the other result
		/// rows of this namespace, so values can be copied across without conversion.
		/// </summary>
		private System.Nullable<Int32> _LM_OPER_GID;
		private System.Nullable<Int32> _LM_OPER_ID;
		private System.Nullable<DateTime> _LM_DATE;
		/// <summary>
		/// _DEL_STAT1 backs the DEL_STAT1 column, which is mapped on its own, apart from DEL_STAT,
		/// even though both hold one character.
		/// </summary>
		private System.String _DEL_STAT1;
		private System.Nullable<Int32> _SYNC_STAT;
		private System.Nullable<Int32> _CHK;

		/// <summary>
		/// Without a Name on ColumnAttribute the property name is the column name, so GID_RGID
		/// reads the result column called GID_RGID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_RGID", DbType="Int")]
		public System.Nullable<Int32> GID_RGID
		{
			get { return this._GID_RGID; }
			set
			{
				if (this._GID_RGID != value)
				{
					this._GID_RGID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RGID", DbType="Int")]
		public System.Nullable<Int32> RGID
		{
			get { return this._RGID; }
			set
			{
				if (this._RGID != value)
				{
					this._RGID = value;
				}
			}
		}

		/// <summary>
		/// DEL_STAT here is a VarChar(1) column. The setter enforces no length, so a longer string
		/// set in code stays in the object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT", DbType="VarChar(1)")]
		public System.String DEL_STAT
		{
			get { return this._DEL_STAT; }
			set
			{
				if (this._DEL_STAT != value)
				{
					this._DEL_STAT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int")]
		public System.Nullable<Int32> GID
		{
			get { return this._GID; }
			set
			{
				if (this._GID != value)
				{
					this._GID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RID", DbType="Int")]
		public System.Nullable<Int32> RID
		{
			get { return this._RID; }
			set
			{
				if (this._RID != value)
				{
					this._RID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_TID", DbType="Int")]
		public System.Nullable<Int32> GID_TID
		{
			get { return this._GID_TID; }
			set
			{
				if (this._GID_TID != value)
				{
					this._GID_TID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TID", DbType="Int")]
		public System.Nullable<Int32> TID
		{
			get { return this._TID; }
			set
			{
				if (this._TID != value)
				{
					this._TID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TYPE", DbType="Int")]
		public System.Nullable<Int32> TYPE
		{
			get { return this._TYPE; }
			set
			{
				if (this._TYPE != value)
				{
					this._TYPE = value;
				}
			}
		}

		/// <summary>
		/// NAME is NVarChar(32). Its setter stores null as readily as any string, because null != a
		/// non-null string is true.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="NVarChar(32)")]
		public System.String NAME
		{
			get { return this._NAME; }
			set
			{
				if (this._NAME != value)
				{
					this._NAME = value;
				}
			}
		}

		/// <summary>
		/// DESCRIPTION allows up to 500 characters in its NVarChar declaration, far more than the
		/// 32 of NAME, but neither limit is checked on assignment.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DESCRIPTION", DbType="NVarChar(500)")]
		public System.String DESCRIPTION
		{
			get { return this._DESCRIPTION; }
			set
			{
				if (this._DESCRIPTION != value)
				{
					this._DESCRIPTION = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MASK", DbType="VarChar(20)")]
		public System.String MASK
		{
			get { return this._MASK; }
			set
			{
				if (this._MASK != value)
				{
					this._MASK = value;
				}
			}
		}

		/// <summary>
		/// L_CODE is declared VarChar rather than NVarChar, a non-Unicode column type, unlike NAME
		/// and DESCRIPTION.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_CODE", DbType="VarChar(128)")]
		public System.String L_CODE
		{
			get { return this._L_CODE; }
			set
			{
				if (this._L_CODE != value)
				{
					this._L_CODE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_BID", DbType="Int")]
		public System.Nullable<Int32> L_BID
		{
			get { return this._L_BID; }
			set
			{
				// With _L_BID at 3, assigning 3 skips the store and assigning 4 replaces it.
				// Nothing else follows in either case.
				if (this._L_BID != value)
				{
					this._L_BID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_VBA", DbType="Int")]
		public System.Nullable<Int32> L_VBA
		{
			get { return this._L_VBA; }
			set
			{
				if (this._L_VBA != value)
				{
					this._L_VBA = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_CHN", DbType="Int")]
		public System.Nullable<Int32> L_CHN
		{
			get { return this._L_CHN; }
			set
			{
				if (this._L_CHN != value)
				{
					this._L_CHN = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_DCT", DbType="Int")]
		public System.Nullable<Int32> L_DCT
		{
			get { return this._L_DCT; }
			set
			{
				if (this._L_DCT != value)
				{
					this._L_DCT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_L_BIT", DbType="Int")]
		public System.Nullable<Int32> L_BIT
		{
			get { return this._L_BIT; }
			set
			{
				if (this._L_BIT != value)
				{
					this._L_BIT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WEIGHT_VALID", DbType="Int")]
		public System.Nullable<Int32> WEIGHT_VALID
		{
			get { return this._WEIGHT_VALID; }
			set
			{
				if (this._WEIGHT_VALID != value)
				{
					this._WEIGHT_VALID = value;
				}
			}
		}

		/// <summary>
		/// WEIGHT_DIFF_LIMIT is a plain nullable Int32 with no range check, so negative or zero
		/// values set in code are stored like any other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_WEIGHT_DIFF_LIMIT", DbType="Int")]
		public System.Nullable<Int32> WEIGHT_DIFF_LIMIT
		{
			get { return this._WEIGHT_DIFF_LIMIT; }
			set
			{
				if (this._WEIGHT_DIFF_LIMIT != value)
				{
					this._WEIGHT_DIFF_LIMIT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VALUE_STORAGE", DbType="Int")]
		public System.Nullable<Int32> VALUE_STORAGE
		{
			get { return this._VALUE_STORAGE; }
			set
			{
				if (this._VALUE_STORAGE != value)
				{
					this._VALUE_STORAGE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOUBLE_IDENT", DbType="Int")]
		public System.Nullable<Int32> DOUBLE_IDENT
		{
			get { return this._DOUBLE_IDENT; }
			set
			{
				if (this._DOUBLE_IDENT != value)
				{
					this._DOUBLE_IDENT = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INSIDE_KEY", DbType="Int")]
		public System.Nullable<Int32> INSIDE_KEY
		{
			get { return this._INSIDE_KEY; }
			set
			{
				if (this._INSIDE_KEY != value)
				{
					this._INSIDE_KEY = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SCALE", DbType="Int")]
		public System.Nullable<Int32> SCALE
		{
			get { return this._SCALE; }
			set
			{
				// When the field is null and the new value is also null, the lifted != yields
				// false, so nothing is written.
				if (this._SCALE != value)
				{
					this._SCALE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USB_CHARGER", DbType="Int")]
		public System.Nullable<Int32> USB_CHARGER
		{
			get { return this._USB_CHARGER; }
			set
			{
				if (this._USB_CHARGER != value)
				{
					this._USB_CHARGER = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_GID", DbType="Int")]
		public System.Nullable<Int32> LM_OPER_GID
		{
			get { return this._LM_OPER_GID; }
			set
			{
				if (this._LM_OPER_GID != value)
				{
					this._LM_OPER_GID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_ID", DbType="Int")]
		public System.Nullable<Int32> LM_OPER_ID
		{
			get { return this._LM_OPER_ID; }
			set
			{
				if (this._LM_OPER_ID != value)
				{
					this._LM_OPER_ID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE", DbType="DateTime")]
		public System.Nullable<DateTime> LM_DATE
		{
			get { return this._LM_DATE; }
			set
			{
				// The DateTime? comparison ignores Kind. If _LM_DATE holds a local time and a UTC
				// value with equal ticks arrives, the store is skipped and the old Kind stays.
				if (this._LM_DATE != value)
				{
					this._LM_DATE = value;
				}
			}
		}

		/// <summary>
		/// DEL_STAT1 reads its own column. Setting it leaves DEL_STAT untouched, and the other way
		/// round, because each has its own field.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL_STAT1", DbType="VarChar(1)")]
		public System.String DEL_STAT1
		{
			get { return this._DEL_STAT1; }
			set
			{
				if (this._DEL_STAT1 != value)
				{
					this._DEL_STAT1 = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SYNC_STAT", DbType="Int")]
		public System.Nullable<Int32> SYNC_STAT
		{
			get { return this._SYNC_STAT; }
			set
			{
				if (this._SYNC_STAT != value)
				{
					this._SYNC_STAT = value;
				}
			}
		}

		/// <summary>
		/// CHK is the last column. Like every integer column here it is nullable, so a NULL from
		/// the result leaves it null instead of failing the read.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
		public System.Nullable<Int32> CHK
		{
			get { return this._CHK; }
			set
			{
				if (this._CHK != value)
				{
					this._CHK = value;
				}
			}
		}
	} // P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult
} // EVLELOR.DataContexts

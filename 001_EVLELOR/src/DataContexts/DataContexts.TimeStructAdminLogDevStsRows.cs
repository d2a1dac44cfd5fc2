/*
 * Holds typed rows for three stored-procedure result sets: a time structure listing, an
 * administrator operation log and a device status listing. LINQ to SQL creates each object with
 * the parameterless constructor and fills the private fields named in each ColumnAttribute's
 * Storage, matching result columns to property names. Because of this, the property setters run
 * only when other code assigns values. Nullable members correspond to columns whose DbType allows
 * NULL, and plain value types to NOT NULL columns. The log row can also turn itself into one
 * semicolon-separated line through ToCSV; the other two rows are plain data.
 */
namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;

	/// <summary>
	/// One row of the time structure result. It raises no change notifications, and its setters do
	/// nothing but store the value.
	/// </summary>
	public class P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult
	{

		/// <summary>
		/// These are the backing fields named in Storage. When LINQ to SQL materializes a row it
		/// writes each column value straight into these fields, not through the setters, so logic
		/// added to a setter will not run for rows read from the database.
		/// </summary>
		private int _GID;

		private int _TSID;

		private System.Nullable<int> _GID_TID;

		private System.Nullable<int> _TID;

		private System.Nullable<int> _PRIORITY;

		private System.Nullable<int> _ACTION;

		private string _TYPE;

		private System.Nullable<int> _DAY;

		/// <summary>
		/// A NULL column in the result leaves this field null, which is also its value before any
		/// row is loaded.
		/// </summary>
		private System.Nullable<System.DateTime> _START_TIME;

		private System.Nullable<System.DateTime> _END_TIME;

		private System.Nullable<int> _FREQUENCY;

		private System.Nullable<System.DateTime> _START_DATE;

		private System.Nullable<System.DateTime> _END_DATE;

		private int _LM_OPER_GID;

		private int _LM_OPER_ID;

		/// <summary>
		/// Non-nullable, so it holds DateTime.MinValue until a row is loaded, in line with the NOT
		/// NULL declaration on LM_DATE.
		/// </summary>
		private System.DateTime _LM_DATE;

		private string _DEL_STAT;

		private int _SYNC_STAT;

		private System.Nullable<int> _CHK;

		/// <summary>
		/// LINQ to SQL needs this public parameterless constructor to create rows. It sets nothing,
		/// so ints start at 0, nullables and strings at null and DateTime fields at
		/// DateTime.MinValue until columns are copied in.
		/// </summary>
		public P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult()
		{
		}

		/// <summary>
		/// No Name is given, so the column is matched by the property name; renaming GID or any
		/// other mapped property stops it binding to the procedure column of that name.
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
				// The comparison only skips an assignment that would store the same number. For
				// example, setting GID to 5 when it already holds 5 leaves the field untouched,
				// with the same end result as assigning.
				if ((this._GID != value))
				{
					this._GID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TSID", DbType="Int NOT NULL")]
		public int TSID
		{
			get
			{
				return this._TSID;
			}
			set
			{
				if ((this._TSID != value))
				{
					this._TSID = value;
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
				// Lifted != on Nullable<int>: null against null counts as equal and skips the
				// write, while null against 3 counts as different. Both clearing a value with null
				// and setting it from null therefore reach the assignment.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PRIORITY", DbType="Int")]
		public System.Nullable<int> PRIORITY
		{
			get
			{
				return this._PRIORITY;
			}
			set
			{
				if ((this._PRIORITY != value))
				{
					this._PRIORITY = value;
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

		/// <summary>
		/// The VarChar(16) in DbType is mapping metadata only; nothing in this setter checks
		/// length, so a longer string is stored as given.
		/// </summary>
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
				// DateTime inequality compares ticks only and ignores Kind. Assigning a value with
				// the same ticks but a different Kind is therefore skipped, and the field keeps
				// its old Kind.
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FREQUENCY", DbType="Int")]
		public System.Nullable<int> FREQUENCY
		{
			get
			{
				return this._FREQUENCY;
			}
			set
			{
				if ((this._FREQUENCY != value))
				{
					this._FREQUENCY = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_START_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> START_DATE
		{
			get
			{
				return this._START_DATE;
			}
			set
			{
				if ((this._START_DATE != value))
				{
					this._START_DATE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_END_DATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> END_DATE
		{
			get
			{
				return this._END_DATE;
			}
			set
			{
				if ((this._END_DATE != value))
				{
					this._END_DATE = value;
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
		/// CanBeNull=false declares the mapped column non-nullable even though a string could hold
		/// null; the setter itself still accepts null.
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
				// Here CHK is Nullable<int> with DbType Int, unlike the operation log row, where
				// the same name is a NOT NULL int. Each class must match its own procedure's
				// column type.
				if ((this._CHK != value))
				{
					this._CHK = value;
				}
			}
		}
	}

	/// <summary>
	/// One row of the administrator operation log result, implementing the export interface through
	/// ToCSV. Besides the mapped columns, it carries both a local LM_DATE and a separate
	/// LM_DATE_UTC value.
	/// </summary>
	public class P_WEB_ADMIN_OPER_LOG_GETALLResult : GARROLIA_Interfaces.IExportableToCSV
	{

		/// <summary>
		/// TOTALROWCNT and ROWNUMBER are nullable Int and BigInt columns, so a row with NULL in
		/// either still loads; neither takes part in ToCSV.
		/// </summary>
		private System.Nullable<int> _TOTALROWCNT;

		private System.Nullable<long> _ROWNUMBER;

		private int _GID;

		private long _LOG_NUM;

		private string _OBJ_TYPE;

		private System.Nullable<int> _OBJ_GID;

		private System.Nullable<int> _OBJ_ID;

		private string _OBJ_NAME;

		private string _OPER_TYPE;

		private string _OPER_DESC;

		private string _ORIGIN_TYPE;

		private string _ORIGIN_DESC;

		private string _LM_OPER_NAME;

		private int _LM_OPER_GID;

		private int _LM_OPER_ID;

		private System.DateTime _LM_DATE;

		private System.DateTime _LM_DATE_UTC;

		private string _DEL_STAT;

		private int _SYNC_STAT;

		/// <summary>
		/// Unlike the other two row types, CHK here is a plain int for an Int NOT NULL column, so
		/// it reads 0 rather than null on an object that was never loaded.
		/// </summary>
		private int _CHK;

		public P_WEB_ADMIN_OPER_LOG_GETALLResult()
		{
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROWNUMBER", DbType="BigInt")]
		public System.Nullable<long> ROWNUMBER
		{
			get
			{
				return this._ROWNUMBER;
			}
			set
			{
				if ((this._ROWNUMBER != value))
				{
					this._ROWNUMBER = value;
				}
			}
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
		/// BigInt maps to long; this number becomes the first field of the exported line.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_NUM", DbType="BigInt NOT NULL")]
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
					this._LOG_NUM = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_TYPE", DbType="VarChar(30)")]
		public string OBJ_TYPE
		{
			get
			{
				return this._OBJ_TYPE;
			}
			set
			{
				if ((this._OBJ_TYPE != value))
				{
					this._OBJ_TYPE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_GID", DbType="Int")]
		public System.Nullable<int> OBJ_GID
		{
			get
			{
				return this._OBJ_GID;
			}
			set
			{
				if ((this._OBJ_GID != value))
				{
					this._OBJ_GID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_ID", DbType="Int")]
		public System.Nullable<int> OBJ_ID
		{
			get
			{
				return this._OBJ_ID;
			}
			set
			{
				if ((this._OBJ_ID != value))
				{
					this._OBJ_ID = value;
				}
			}
		}

		/// <summary>
		/// OBJ_NAME is mapped as NVarChar while OBJ_TYPE is VarChar. Both land in an ordinary
		/// string, so the difference matters only in the mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OBJ_NAME", DbType="NVarChar(100)")]
		public string OBJ_NAME
		{
			get
			{
				return this._OBJ_NAME;
			}
			set
			{
				if ((this._OBJ_NAME != value))
				{
					this._OBJ_NAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPER_TYPE", DbType="VarChar(30) NOT NULL", CanBeNull=false)]
		public string OPER_TYPE
		{
			get
			{
				return this._OPER_TYPE;
			}
			set
			{
				if ((this._OPER_TYPE != value))
				{
					this._OPER_TYPE = value;
				}
			}
		}

		/// <summary>
		/// NVarChar(MAX) sets no length bound in the mapping, and the whole text is copied into the
		/// CSV line, quoted when it holds a separator, quote or line break.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OPER_DESC", DbType="NVarChar(MAX)")]
		public string OPER_DESC
		{
			get
			{
				return this._OPER_DESC;
			}
			set
			{
				// String != compares contents ordinally, so "" and null count as different, and an
				// empty description replaces a null one.
				if ((this._OPER_DESC != value))
				{
					this._OPER_DESC = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGIN_TYPE", DbType="VarChar(20)")]
		public string ORIGIN_TYPE
		{
			get
			{
				return this._ORIGIN_TYPE;
			}
			set
			{
				if ((this._ORIGIN_TYPE != value))
				{
					this._ORIGIN_TYPE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGIN_DESC", DbType="VarChar(300)")]
		public string ORIGIN_DESC
		{
			get
			{
				return this._ORIGIN_DESC;
			}
			set
			{
				if ((this._ORIGIN_DESC != value))
				{
					this._ORIGIN_DESC = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_OPER_NAME", DbType="NVarChar(100)")]
		public string LM_OPER_NAME
		{
			get
			{
				return this._LM_OPER_NAME;
			}
			set
			{
				if ((this._LM_OPER_NAME != value))
				{
					this._LM_OPER_NAME = value;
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
		/// LM_DATE_UTC is loaded alongside LM_DATE as a separate column. Nothing here derives one
		/// from the other, and only LM_DATE is written by ToCSV.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LM_DATE_UTC", DbType="DateTime NOT NULL")]
		public System.DateTime LM_DATE_UTC
		{
			get
			{
				return this._LM_DATE_UTC;
			}
			set
			{
				if ((this._LM_DATE_UTC != value))
				{
					this._LM_DATE_UTC = value;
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int NOT NULL")]
		public int CHK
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

		private static string CsvField(string value)
		{
			if (value == null || value.IndexOfAny(new char[] { ';', '"', '\r', '\n' }) < 0)
			{
				return value;
			}
			return "\"" + value.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Builds one export line of eleven fields joined by semicolons, in this order: LOG_NUM,
		/// LM_DATE, OPER_TYPE, OBJ_TYPE, OBJ_GID, OBJ_ID, OBJ_NAME, OPER_DESC, LM_OPER_NAME,
		/// ORIGIN_TYPE, ORIGIN_DESC. GID, LM_DATE_UTC, TOTALROWCNT, ROWNUMBER, the operator ids and
		/// the status columns are left out.
		/// </summary>
		public string ToCSV(string Lang)
		{
			// Concatenation turns a null string, or a null OBJ_GID or OBJ_ID, into an empty field,
			// so the separators stay in place. With LOG_NUM 42, OBJ_GID null and OBJ_ID 7, the
			// line starts with "42;" and shows OBJ_TYPE followed by ";;7;". LM_DATE.ToString()
			// uses the current thread culture's format. A text value holding a semicolon, quote or
			// line break is wrapped in double quotes, with inner quotes doubled.
			return this.LOG_NUM + ";" + this.LM_DATE.ToString() + ";" + CsvField(this.OPER_TYPE) + ";" + CsvField(this.OBJ_TYPE) + ";" + this.OBJ_GID + ";" + this.OBJ_ID + ";" + CsvField(this.OBJ_NAME) + ";" + CsvField(this.OPER_DESC) + ";" + CsvField(this.LM_OPER_NAME) + ";" + CsvField(this.ORIGIN_TYPE) + ";" + CsvField(this.ORIGIN_DESC);
		}
	}
	
	/// <summary>
	/// One row of the device status listing. Like the time structure row it has no export method,
	/// and every numeric column except TOTALROWCNT, ROWNUMBER and CHK is NOT NULL.
	/// </summary>
	public class P_WEB_ALLDEVSTS_GETALLResult
	{

        /// <summary>
        /// TOTALROWCNT and ROWNUMBER have the same nullable Int and BigInt shape as in the
        /// operation log row, so code reading either type handles them alike.
        /// </summary>
        private System.Nullable<int> _TOTALROWCNT;

        private System.Nullable<long> _ROWNUMBER;

        private int _GID;

        private int _VBA;

        private int _CHN;

        private int _DCT;

        private int _BIT;

        private int _STATE;

        /// <summary>
        /// DATE_K and DATE_E are both NOT NULL DateTime columns. Unlike START_DATE and END_DATE in
        /// the time structure row, they cannot carry NULL, and they default to DateTime.MinValue
        /// before loading.
        /// </summary>
        private System.DateTime _DATE_K;

        private System.DateTime _DATE_E;

        /// <summary>
        /// Besides DEL_STAT, DATA is the only string column of the device row, mapped as
        /// VarChar(128); the setter stores whatever string it receives, including null.
        /// </summary>
        private string _DATA;

        private int _LM_OPER_GID;

        private int _LM_OPER_ID;

        private System.DateTime _LM_DATE;

        private string _DEL_STAT;

        private int _SYNC_STAT;

        private System.Nullable<int> _CHK;

        /// <summary>
        /// Same contract as the other row types: LINQ to SQL requires it, and it leaves every field
        /// at its default.
        /// </summary>
        public P_WEB_ALLDEVSTS_GETALLResult()
        {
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ROWNUMBER", DbType="BigInt")]
        public System.Nullable<long> ROWNUMBER
        {
            get
            {
                return this._ROWNUMBER;
            }
            set
            {
                if ((this._ROWNUMBER != value))
                {
                    this._ROWNUMBER = value;
                }
            }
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
                // The mapping allows one character, but the setter accepts a string of any length,
                // as with every string property in this file.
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
        /// Nullable again, matching an Int column without NOT NULL, so a NULL CHK in the result
        /// loads as null rather than 0.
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

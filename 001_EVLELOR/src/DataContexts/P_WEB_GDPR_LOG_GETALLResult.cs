/*
 * Holds one row of a GDPR log query result as LINQ to SQL column-mapped fields and properties,
 * with no logic beyond the get/set pairs. LINQ to SQL writes each row straight into the private
 * fields named by the Storage settings. The setters, with their skip-if-equal check, therefore run
 * only when other code assigns a value.
 */
namespace EVLELOR.DataContexts
{

	public class P_WEB_GDPR_LOG_GETALLResult
	{
		
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<long> _ROWNUMBER;
		
		private int _GID;
		
		/// <summary>
		/// LOG_NUM is BigInt NOT NULL and so a non-nullable long. LM_DATE, SYNC_STAT and CHK are
		/// nullable here, even though the booking result maps SYNC_STAT and CHK as NOT NULL int.
		/// Code shared between the two must handle null before reading .Value.
		/// </summary>
		private long _LOG_NUM;
		
		/// <summary>
		/// LOG_TYPE is the column name here, while the history result reads a column spelled
		/// LOG_TYP. Neither attribute sets Name, so each property has to keep its exact spelling.
		/// </summary>
		private string _LOG_TYPE;
		
        private string _EVENT_DESC;
		
		private System.Nullable<System.DateTime> _LM_DATE;
		
		private System.Nullable<int> _SYNC_STAT;
		
		private System.Nullable<int> _CHK;

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TOTALROWCNT", DbType = "Int")]
        public System.Nullable<int> TOTALROWCNT
        {
            get { return this._TOTALROWCNT; }
            set
            {
                if ((this._TOTALROWCNT != value))
                {
                    this._TOTALROWCNT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ROWNUMBER", DbType = "BigInt")]
        public System.Nullable<long> ROWNUMBER
        {
            get { return this._ROWNUMBER; }
            set
            {
                if ((this._ROWNUMBER != value))
                {
                    this._ROWNUMBER = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID", DbType = "Int NOT NULL")]
        public int GID
        {
            get { return this._GID; }
            set
            {
                if ((this._GID != value))
                {
                    this._GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOG_NUM", DbType = "BigInt NOT NULL")]
        public long LOG_NUM
        {
            get { return this._LOG_NUM; }
            set
            {
                if ((this._LOG_NUM != value))
                {
                    this._LOG_NUM = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOG_TYPE", DbType = "VarChar(32)")]
        public string LOG_TYPE
        {
            get { return this._LOG_TYPE; }
            set
            {
                if ((this._LOG_TYPE != value))
                {
                    this._LOG_TYPE = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(2000) only describes the column; the setter stores a string of any length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EVENT_DESC", DbType = "NVarChar(2000)")]
        public string EVENT_DESC
        {
            get { return this._EVENT_DESC; }
            set
            {
                if ((this._EVENT_DESC != value))
                {
                    this._EVENT_DESC = value;
                }
            }
        }

        /// <summary>
        /// For a nullable DateTime, null != value holds for any non-null value, so the first real
        /// date assigned over null is always stored.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_DATE", DbType = "DateTime")]
        public System.Nullable<System.DateTime> LM_DATE
        {
            get { return this._LM_DATE; }
            set
            {
                if ((this._LM_DATE != value))
                {
                    this._LM_DATE = value;
                }
            }
        }

        /// <summary>
        /// SYNC_STAT and CHK have DbType Int without NOT NULL here, so a row can leave either one
        /// null independently of the other.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SYNC_STAT", DbType = "Int")]
        public System.Nullable<int> SYNC_STAT
        {
            get { return this._SYNC_STAT; }
            set
            {
                if ((this._SYNC_STAT != value))
                {
                    this._SYNC_STAT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CHK", DbType = "Int")]
        public System.Nullable<int> CHK
        {
            get { return this._CHK; }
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

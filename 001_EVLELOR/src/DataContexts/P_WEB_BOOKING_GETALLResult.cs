/*
 * Holds one row of a booking query result as LINQ to SQL column-mapped fields and properties, with
 * no methods of its own. LINQ to SQL creates the object and fills the private field named in each
 * ColumnAttribute Storage setting straight from the matching result column. Because of that, the
 * public setters run only when other code assigns a value. The class keeps no shared state and
 * needs no call order; each property is an independent get/set pair over its backing field.
 */
namespace EVLELOR.DataContexts
{

	/// <summary>
	/// There is no TableAttribute, so the class maps no table and only receives result rows. A
	/// column whose ColumnAttribute sets no Name is matched by the property's own name, so renaming
	/// a property breaks the match unless Name is added.
	/// </summary>
	public class P_WEB_BOOKING_GETALLResult
	{
		
		/// <summary>
		/// This field is nullable because the column's DbType is plain Int without NOT NULL. The
		/// same TOTALROWCNT and ROWNUMBER pair, with the same types, leads every result class in
		/// this namespace.
		/// </summary>
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<long> _ROWNUMBER;
		
		/// <summary>
		/// Fields for NOT NULL columns use non-nullable value types. A NULL arriving in one of them
		/// can't be stored as null, and LINQ to SQL raises an error rather than yielding 0.
		/// </summary>
		private int _GID;
		
		private int _BID;
		
		private int _GID_RID;
		
		private int _RID;
		
		private int _GID_OID;
		
		private int _OID;
		
		/// <summary>
		/// DATE_START and DATE_END are both NOT NULL DateTime values. Nothing in this class relates
		/// one to the other, so any ordering between them comes from the data.
		/// </summary>
		private System.DateTime _DATE_START;
		
		private System.DateTime _DATE_END;
		
		/// <summary>
		/// TYPE is a nullable VarChar(16) string. The length limit belongs to the column and isn't
		/// checked on assignment, so a longer string set in code is kept whole.
		/// </summary>
		private string _TYPE;
		
		private int _LM_OPER_GID;
		
		private int _LM_OPER_ID;
		
		private System.DateTime _LM_DATE;
		
		/// <summary>
		/// DEL_STAT is the only string here marked CanBeNull = false, to match its VarChar(1) NOT
		/// NULL column. The flag describes the mapping only, and the setter still accepts null.
		/// </summary>
		private string _DEL_STAT;
		
		private int _SYNC_STAT;
		
		private int _CHK;
		
		private string _NAME;
		
		private string _RES_MASK;
		
		private string _OWNER_NAME;
		
		private string _OWNER_MASK;

        /// <summary>
        /// Storage names the private field that LINQ to SQL writes to, so reading a row bypasses
        /// this setter. The DbType is Int without NOT NULL, which is why the property is int?.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TOTALROWCNT", DbType = "Int")]
        public System.Nullable<int> TOTALROWCNT
        {
            get { return this._TOTALROWCNT; }
            set
            {
                // The lifted != on int? treats null as a value. Setting null over null, or 5 over
                // 5, skips the store, while setting null over 5 stores it. The class raises no
                // change notification, so the check only saves a redundant write.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BID", DbType = "Int NOT NULL")]
        public int BID
        {
            get { return this._BID; }
            set
            {
                if ((this._BID != value))
                {
                    this._BID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID_RID", DbType = "Int NOT NULL")]
        public int GID_RID
        {
            get { return this._GID_RID; }
            set
            {
                if ((this._GID_RID != value))
                {
                    this._GID_RID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RID", DbType = "Int NOT NULL")]
        public int RID
        {
            get { return this._RID; }
            set
            {
                if ((this._RID != value))
                {
                    this._RID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GID_OID", DbType = "Int NOT NULL")]
        public int GID_OID
        {
            get { return this._GID_OID; }
            set
            {
                if ((this._GID_OID != value))
                {
                    this._GID_OID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OID", DbType = "Int NOT NULL")]
        public int OID
        {
            get { return this._OID; }
            set
            {
                if ((this._OID != value))
                {
                    this._OID = value;
                }
            }
        }

        /// <summary>
        /// DateTime NOT NULL maps to a non-nullable System.DateTime. The setter stores the value
        /// exactly as given, with no conversion of its DateTimeKind.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DATE_START", DbType = "DateTime NOT NULL")]
        public System.DateTime DATE_START
        {
            get { return this._DATE_START; }
            set
            {
                if ((this._DATE_START != value))
                {
                    this._DATE_START = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DATE_END", DbType = "DateTime NOT NULL")]
        public System.DateTime DATE_END
        {
            get { return this._DATE_END; }
            set
            {
                if ((this._DATE_END != value))
                {
                    this._DATE_END = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TYPE", DbType = "VarChar(16)")]
        public string TYPE
        {
            get { return this._TYPE; }
            set
            {
                if ((this._TYPE != value))
                {
                    this._TYPE = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_OPER_GID", DbType = "Int NOT NULL")]
        public int LM_OPER_GID
        {
            get { return this._LM_OPER_GID; }
            set
            {
                if ((this._LM_OPER_GID != value))
                {
                    this._LM_OPER_GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_OPER_ID", DbType = "Int NOT NULL")]
        public int LM_OPER_ID
        {
            get { return this._LM_OPER_ID; }
            set
            {
                if ((this._LM_OPER_ID != value))
                {
                    this._LM_OPER_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LM_DATE", DbType = "DateTime NOT NULL")]
        public System.DateTime LM_DATE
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DEL_STAT", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string DEL_STAT
        {
            get { return this._DEL_STAT; }
            set
            {
                if ((this._DEL_STAT != value))
                {
                    this._DEL_STAT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SYNC_STAT", DbType = "Int NOT NULL")]
        public int SYNC_STAT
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CHK", DbType = "Int NOT NULL")]
        public int CHK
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

        /// <summary>
        /// NAME and OWNER_NAME are NVarChar (Unicode) columns, while RES_MASK and OWNER_MASK are
        /// VarChar. Only the first two are declared to hold characters outside the database code
        /// page.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_NAME", DbType = "NVarChar(32)")]
        public string NAME
        {
            get { return this._NAME; }
            set
            {
                if ((this._NAME != value))
                {
                    this._NAME = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RES_MASK", DbType = "VarChar(20)")]
        public string RES_MASK
        {
            get { return this._RES_MASK; }
            set
            {
                if ((this._RES_MASK != value))
                {
                    this._RES_MASK = value;
                }
            }
        }

        /// <summary>
        /// OWNER_NAME allows 250 characters here and 252 in the history result. Neither class
        /// checks these lengths, so a value copied from one to the other is not cut to fit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWNER_NAME", DbType = "NVarChar(250)")]
        public string OWNER_NAME
        {
            get { return this._OWNER_NAME; }
            set
            {
                if ((this._OWNER_NAME != value))
                {
                    this._OWNER_NAME = value;
                }
            }
        }

        /// <summary>
        /// This is the last mapped column. A column added to the query is only read into this
        /// object once it has a field, a property and a ColumnAttribute here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWNER_MASK", DbType = "VarChar(20)")]
        public string OWNER_MASK
        {
            get { return this._OWNER_MASK; }
            set
            {
                if ((this._OWNER_MASK != value))
                {
                    this._OWNER_MASK = value;
                }
            }
        }
    }
}

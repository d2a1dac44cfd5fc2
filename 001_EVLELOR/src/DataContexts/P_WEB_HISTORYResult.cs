/*
 * Holds one row of a history query result as LINQ to SQL column-mapped fields and properties, with
 * no methods and no state beyond its fields. LINQ to SQL fills the private fields named in each
 * Storage setting directly. A property's setter, which skips the store when the new value equals
 * the old one, runs only when other code assigns. Besides its NOT NULL columns, the row carries
 * nullable int pairs (R_GID/RID, O_GID/OID, C_GID/CID, O_GID2/OID2, C_GID2/CID2) and nullable text
 * and number columns. Callers must test these for null before use.
 */
namespace EVLELOR.DataContexts
{

	/// <summary>
	/// There is no TableAttribute, so rows arrive only as query results. Columns without a Name are
	/// matched by property name, which is why DESC alone needs an explicit Name.
	/// </summary>
	public class P_WEB_HISTORYResult
	{
		
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<long> _ROWNUMBER;
		
		/// <summary>
		/// GID, LOG_NUM, LOG_TYP, VBA, DCT, BIT, DATE_K and DATE_E are the only columns declared
		/// NOT NULL. Every other field, including CHN, may come back null.
		/// </summary>
		private int _GID;
		
		private long _LOG_NUM;
		
		private string _LOG_TYP;
		
		private int _VBA;
		
		/// <summary>
		/// CHN is a VarChar(5) string here but an int in the cabinet status result. A value from
		/// this class therefore has to be parsed before it can go where the status result's CHN
		/// goes. A null CHN is possible because the column has no NOT NULL.
		/// </summary>
		private string _CHN;
		
		private int _DCT;
		
		private int _BIT;
		
		/// <summary>
		/// DATE_K and DATE_E are both NOT NULL, but the class links them in no way, so any order
		/// between them comes from the data.
		/// </summary>
		private System.DateTime _DATE_K;
		
		private System.DateTime _DATE_E;
		
		/// <summary>
		/// The R_GID/RID, O_GID/OID and C_GID/CID fields come in nullable pairs. Each member is
		/// read on its own, so a row can carry a value in one half of a pair and null in the other.
		/// </summary>
		private System.Nullable<int> _R_GID;
		
		private System.Nullable<int> _RID;
		
		private System.Nullable<int> _O_GID;
		
		private System.Nullable<int> _OID;
		
		private System.Nullable<int> _C_GID;
		
		private System.Nullable<int> _CID;
		
		/// <summary>
		/// The 2-suffixed pairs use the same int? type and setter pattern as the first pairs. Null
		/// compares unequal to any number, so assigning 3 over null stores 3, while assigning null
		/// over null does nothing.
		/// </summary>
		private System.Nullable<int> _O_GID2;
		
		private System.Nullable<int> _OID2;
		
		private System.Nullable<int> _C_GID2;
		
		private System.Nullable<int> _CID2;
		
		private string _DESC;
		
		private System.Nullable<decimal> _VALUE;
		
		private System.Nullable<long> _EXT_ID;
		
		private System.Nullable<int> _SYNC_STAT;
		
		private string _LOG_MSG;
		
		private string _OWNER_NAME;
		
		private System.Nullable<int> _R_TYPE;
		
		private string _R_NAME;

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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOG_TYP", DbType = "VarChar(16) NOT NULL", CanBeNull = false)]
        public string LOG_TYP
        {
            get { return this._LOG_TYP; }
            set
            {
                if ((this._LOG_TYP != value))
                {
                    this._LOG_TYP = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VBA", DbType = "Int NOT NULL")]
        public int VBA
        {
            get { return this._VBA; }
            set
            {
                if ((this._VBA != value))
                {
                    this._VBA = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CHN", DbType = "VarChar(5)")]
        public string CHN
        {
            get { return this._CHN; }
            set
            {
                if ((this._CHN != value))
                {
                    this._CHN = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DCT", DbType = "Int NOT NULL")]
        public int DCT
        {
            get { return this._DCT; }
            set
            {
                if ((this._DCT != value))
                {
                    this._DCT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_BIT", DbType = "Int NOT NULL")]
        public int BIT
        {
            get { return this._BIT; }
            set
            {
                if ((this._BIT != value))
                {
                    this._BIT = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DATE_K", DbType = "DateTime NOT NULL")]
        public System.DateTime DATE_K
        {
            get { return this._DATE_K; }
            set
            {
                if ((this._DATE_K != value))
                {
                    this._DATE_K = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DATE_E", DbType = "DateTime NOT NULL")]
        public System.DateTime DATE_E
        {
            get { return this._DATE_E; }
            set
            {
                if ((this._DATE_E != value))
                {
                    this._DATE_E = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_R_GID", DbType = "Int")]
        public System.Nullable<int> R_GID
        {
            get { return this._R_GID; }
            set
            {
                if ((this._R_GID != value))
                {
                    this._R_GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_RID", DbType = "Int")]
        public System.Nullable<int> RID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_O_GID", DbType = "Int")]
        public System.Nullable<int> O_GID
        {
            get { return this._O_GID; }
            set
            {
                if ((this._O_GID != value))
                {
                    this._O_GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OID", DbType = "Int")]
        public System.Nullable<int> OID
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_C_GID", DbType = "Int")]
        public System.Nullable<int> C_GID
        {
            get { return this._C_GID; }
            set
            {
                if ((this._C_GID != value))
                {
                    this._C_GID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CID", DbType = "Int")]
        public System.Nullable<int> CID
        {
            get { return this._CID; }
            set
            {
                if ((this._CID != value))
                {
                    this._CID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_O_GID2", DbType = "Int")]
        public System.Nullable<int> O_GID2
        {
            get { return this._O_GID2; }
            set
            {
                if ((this._O_GID2 != value))
                {
                    this._O_GID2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OID2", DbType = "Int")]
        public System.Nullable<int> OID2
        {
            get { return this._OID2; }
            set
            {
                if ((this._OID2 != value))
                {
                    this._OID2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_C_GID2", DbType = "Int")]
        public System.Nullable<int> C_GID2
        {
            get { return this._C_GID2; }
            set
            {
                if ((this._C_GID2 != value))
                {
                    this._C_GID2 = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CID2", DbType = "Int")]
        public System.Nullable<int> CID2
        {
            get { return this._CID2; }
            set
            {
                if ((this._CID2 != value))
                {
                    this._CID2 = value;
                }
            }
        }

        /// <summary>
        /// DESC is a reserved word in T-SQL (as in ORDER BY ... DESC), so the attribute gives its
        /// Name in brackets.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Name = "[DESC]", Storage = "_DESC", DbType = "VarChar(128)")]
        public string DESC
        {
            get { return this._DESC; }
            set
            {
                if ((this._DESC != value))
                {
                    this._DESC = value;
                }
            }
        }

        /// <summary>
        /// Decimal(20,6) allows 14 digits before the point and 6 after, for example
        /// 12345678901234.123456. System.Decimal holds 28 or more significant digits, so every such
        /// value fits without rounding.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_VALUE", DbType = "Decimal(20,6)")]
        public System.Nullable<decimal> VALUE
        {
            get { return this._VALUE; }
            set
            {
                if ((this._VALUE != value))
                {
                    this._VALUE = value;
                }
            }
        }

        /// <summary>
        /// EXT_ID is a nullable BigInt, read as long? so that it keeps the full 64-bit range.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_EXT_ID", DbType = "BigInt")]
        public System.Nullable<long> EXT_ID
        {
            get { return this._EXT_ID; }
            set
            {
                if ((this._EXT_ID != value))
                {
                    this._EXT_ID = value;
                }
            }
        }

        /// <summary>
        /// SYNC_STAT is nullable here, as in the GDPR log result, unlike the NOT NULL int of the
        /// booking result.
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

        /// <summary>
        /// LOG_MSG is NVarChar(MAX), so neither side of the mapping bounds its length.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_LOG_MSG", DbType = "NVarChar(MAX)")]
        public string LOG_MSG
        {
            get { return this._LOG_MSG; }
            set
            {
                if ((this._LOG_MSG != value))
                {
                    this._LOG_MSG = value;
                }
            }
        }

        /// <summary>
        /// OWNER_NAME is NVarChar(252) here against NVarChar(250) in the booking result. The
        /// lengths describe the columns only, and neither class checks them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_OWNER_NAME", DbType = "NVarChar(252)")]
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
        /// R_TYPE and R_NAME are read separately from R_GID and RID, and each may be null on its
        /// own.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_R_TYPE", DbType = "Int")]
        public System.Nullable<int> R_TYPE
        {
            get { return this._R_TYPE; }
            set
            {
                if ((this._R_TYPE != value))
                {
                    this._R_TYPE = value;
                }
            }
        }

        /// <summary>
        /// R_NAME is NVarChar(32), the same type and size as NAME in the booking result.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_R_NAME", DbType = "NVarChar(32)")]
        public string R_NAME
        {
            get { return this._R_NAME; }
            set
            {
                if ((this._R_NAME != value))
                {
                    this._R_NAME = value;
                }
            }
        }
    }
}

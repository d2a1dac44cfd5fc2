/*
 * Maps one row of a cabinet status query onto LINQ to SQL column fields and turns that row into a
 * single CSV line through ToCSV. LINQ to SQL fills the private fields named in each Storage
 * setting. ToCSV then reads GID, VBA, CHN, KEY, ERR_MSG and _3_20 and formats GID and the VBA/CHN
 * pair through GARROLIA_Util helpers. It also adds localized text from STRES for the language code it
 * is given. ToCSV keeps no state, so it can be called any number of times on a filled row.
 */
using EVLELOR.GARROLIA_Interfaces;
using EVLELOR.Common;

namespace EVLELOR.DataContexts
{

	public class P_WEB_CABINET_STATUS_GETALLResult : IExportableToCSV
	{
		
		private System.Nullable<int> _TOTALROWCNT;
		
		private System.Nullable<long> _ROWNUMBER;
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		private System.Nullable<int> __3_4;
		
		private string __3_20;
		
		private string _KEY;
		
		private System.Nullable<int> __3_999;
		
		private string _ERR_MSG;
		
		private string _RFID;
		
		private int _GID_RID;
		
		private int _RID;
		
		private string _VERSION;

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
		
		/// <summary>
		/// The column names 3_4, 3_20 and 3_999 start with a digit, so the C# properties carry a
		/// leading underscore and their fields carry two. Name gives the real column in brackets so
		/// the SQL identifier stays valid.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3_4]", Storage="__3_4", DbType="Int")]
		public System.Nullable<int> _3_4
		{
			get
			{
				return this.__3_4;
			}
			set
			{
				if ((this.__3_4 != value))
				{
					this.__3_4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3_20]", Storage="__3_20", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string _3_20
		{
			get
			{
				return this.__3_20;
			}
			set
			{
				if ((this.__3_20 != value))
				{
					this.__3_20 = value;
				}
			}
		}
		
		/// <summary>
		/// KEY is a reserved word in T-SQL, hence the bracketed Name. The column is NVarChar(36)
		/// NOT NULL, matched by CanBeNull = false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[KEY]", Storage="_KEY", DbType="NVarChar(36) NOT NULL", CanBeNull=false)]
		public string KEY
		{
			get
			{
				return this._KEY;
			}
			set
			{
				if ((this._KEY != value))
				{
					this._KEY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[3_999]", Storage="__3_999", DbType="Int")]
		public System.Nullable<int> _3_999
		{
			get
			{
				return this.__3_999;
			}
			set
			{
				if ((this.__3_999 != value))
				{
					this.__3_999 = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RFID", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string RFID
		{
			get
			{
				return this._RFID;
			}
			set
			{
				if ((this._RFID != value))
				{
					this._RFID = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VERSION", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string VERSION
		{
			get
			{
				return this._VERSION;
			}
			set
			{
				if ((this._VERSION != value))
				{
					this._VERSION = value;
				}
			}
		}

        /// <summary>
        /// Builds a line of the form alias;GetKP_Str result;KEY;ERR_MSG, with ';' separators and no
        /// line ending, and Lang only selects the STRES text. A null KEY or ERR_MSG adds nothing,
        /// because C# concatenation treats null as an empty string.
        /// </summary>
        public string ToCSV(string Lang)
        {
            var ret = GARROLIA_Util.GetAliasName(GID, false) + ";";
            ret += GARROLIA_Util.GetKP_Str(VBA, CHN) + ";" + KEY + ";" + ERR_MSG;
            // The suffix is joined to the ERR_MSG field rather than added as a new field, so the
            // line keeps four fields. For example, with alias A, GetKP_Str result P, KEY K,
            // ERR_MSG E, _3_20 X and STRES text R, the line is A;P;K;E - (X R).
            if (!string.IsNullOrEmpty(_3_20)) ret += " - (" + _3_20 + " " + STRES.Get(Resid.GramSgin, Lang) + ")";

            return ret;
        }
	}
}

/*
 * Holds one row of a stored-procedure result set that pairs the GID_CID/CID columns with
 * GID_OID/OID columns and name and mask text. Each property is bound to its column by a LINQ to
 * SQL ColumnAttribute, and the backing fields are written directly during materialization. The
 * setters only skip an unchanged value. All four id columns are NOT NULL here, whereas the vehicle
 * log row maps same-named columns as nullable.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVLELOR.DataContexts
{
	public class P_TRM_AC_WITH_OWNERS_GETALLResult
	{
		
		private int _GID_CID;
		
		private int _CID;
		
		private int _GID_OID;
		
		private int _OID;
		
		/// <summary>
		/// CODENAME and every column after it is nullable. Any of them may be null even when the
		/// four ids are present.
		/// </summary>
		private string _CODENAME;
		
		private System.Nullable<int> _CODE_TYPE;
		
		/// <summary>
		/// The field and property are spelled ACCCESS_MASK, and the Storage string in the attribute
		/// repeats that spelling. If either is renamed, the Storage value must follow, or the
		/// mapping will no longer find the field.
		/// </summary>
		private string _ACCCESS_MASK;
		
		/// <summary>
		/// NAME_PREFIX, FIRSTNAME, MIDNAME and LASTNAME are separate nullable columns. OWNER_NAME
		/// is not built from them in this class, so the parts and OWNER_NAME can disagree.
		/// </summary>
		private string _NAME_PREFIX;
		
		private string _FIRSTNAME;
		
		private string _MIDNAME;
		
		private string _LASTNAME;
		
		private System.Nullable<int> _OWN_TYPE;
		
		/// <summary>
		/// OWNER_MASK and ACCCESS_MASK are both nullable VarChar(20). The setters do not check that
		/// length.
		/// </summary>
		private string _OWNER_MASK;
		
		private string _OWNER_NAME;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_CID", DbType="Int NOT NULL")]
		public int GID_CID
		{
			get
			{
				return this._GID_CID;
			}
			set
			{
				if ((this._GID_CID != value))
				{
					this._GID_CID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public int CID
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACCCESS_MASK", DbType="VarChar(20)")]
		public string ACCCESS_MASK
		{
			get
			{
				return this._ACCCESS_MASK;
			}
			set
			{
				if ((this._ACCCESS_MASK != value))
				{
					this._ACCCESS_MASK = value;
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNER_MASK", DbType="VarChar(20)")]
		public string OWNER_MASK
		{
			get
			{
				return this._OWNER_MASK;
			}
			set
			{
				if ((this._OWNER_MASK != value))
				{
					this._OWNER_MASK = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNER_NAME", DbType="NVarChar(250)")]
		public string OWNER_NAME
		{
			get
			{
				return this._OWNER_NAME;
			}
			set
			{
				if ((this._OWNER_NAME != value))
				{
					this._OWNER_NAME = value;
				}
			}
		}
	}
}

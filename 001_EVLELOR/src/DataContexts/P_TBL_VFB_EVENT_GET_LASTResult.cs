/*
 * Holds one row of a stored-procedure result set, with twelve columns bound to properties through
 * LINQ to SQL ColumnAttribute mappings. As in the other row classes, the Storage fields are filled
 * directly during materialization. The setters store a value only when it differs, and they
 * validate nothing. Every column except DATA is declared NOT NULL, so DATA is the only one that
 * can come back null.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System;

namespace EVLELOR.DataContexts
{
	public class P_TBL_VFB_EVENT_GET_LASTResult
	{
		
		private int _EID;
		
		private string _NAME;
		
		private int _GID;
		
		private int _VBA;
		
		private int _CHN;
		
		private int _DCT;
		
		private int _BIT;
		
		private int _STATE;
		
		/// <summary>
		/// DATE_K and DATE_E are both required DateTime values. Nothing here enforces any ordering
		/// between them.
		/// </summary>
		private System.DateTime _DATE_K;
		
		private System.DateTime _DATE_E;
		
		private string _DATA;
		
		private string _DEL_STAT;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EID", DbType="Int NOT NULL")]
		public int EID
		{
			get
			{
				return this._EID;
			}
			set
			{
				if ((this._EID != value))
				{
					this._EID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// BIT is mapped from an Int column, not a bit column. Any int value is accepted, not only
		/// 0 and 1.
		/// </summary>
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
		
		/// <summary>
		/// DATA is a nullable VarChar(128). Code that reads it must handle null, and its length is
		/// not checked when set from code.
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
	}
}

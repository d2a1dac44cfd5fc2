/*
 * Holds one row of a LINQ to SQL result that pairs two non-nullable integer columns with nullable
 * name and type columns. The framework writes each value into the private field named by its
 * Storage string. The setters matter only to code that changes a row afterwards, and they store a
 * value only when it differs from the current one.
 */
namespace EVLELOR.DataContexts	
{
	using System;
	using System.Data.SqlTypes;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public class P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALLResult
	{
		/// <summary>
		/// GID_OID and OID are non-nullable to match their Int NOT NULL columns, so a NULL for
		/// either stops the row from being read. The remaining fields accept null.
		/// </summary>
		private Int32 _GID_OID;
		private Int32 _OID;
		private System.String _NAME_PREFIX;
		private System.String _FIRSTNAME;
		private System.String _MIDNAME;
		private System.String _LASTNAME;
		private System.Nullable<Int32> _OWN_TYPE;
		private System.String _OWNER_MASK;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_OID", DbType="Int NOT NULL")]
		public Int32 GID_OID
		{
			get { return this._GID_OID; }
			set
			{
				if (this._GID_OID != value)
				{
					this._GID_OID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OID", DbType="Int NOT NULL")]
		public Int32 OID
		{
			get { return this._OID; }
			set
			{
				if (this._OID != value)
				{
					this._OID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME_PREFIX", DbType="NVarChar(5)")]
		public System.String NAME_PREFIX
		{
			get { return this._NAME_PREFIX; }
			set
			{
				// String != compares by content, so assigning an equal string held in another
				// instance skips the store. A null compared with any non-null string counts as
				// different and is stored.
				if (this._NAME_PREFIX != value)
				{
					this._NAME_PREFIX = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTNAME", DbType="NVarChar(80)")]
		public System.String FIRSTNAME
		{
			get { return this._FIRSTNAME; }
			set
			{
				if (this._FIRSTNAME != value)
				{
					this._FIRSTNAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MIDNAME", DbType="NVarChar(80)")]
		public System.String MIDNAME
		{
			get { return this._MIDNAME; }
			set
			{
				if (this._MIDNAME != value)
				{
					this._MIDNAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LASTNAME", DbType="NVarChar(80)")]
		public System.String LASTNAME
		{
			get { return this._LASTNAME; }
			set
			{
				if (this._LASTNAME != value)
				{
					this._LASTNAME = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWN_TYPE", DbType="Int")]
		public System.Nullable<Int32> OWN_TYPE
		{
			get { return this._OWN_TYPE; }
			set
			{
				// Setting OWN_TYPE to null when it holds a number stores null, because the lifted
				// != treats null and any number as different.
				if (this._OWN_TYPE != value)
				{
					this._OWN_TYPE = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNER_MASK", DbType="VarChar(20)")]
		public System.String OWNER_MASK
		{
			get { return this._OWNER_MASK; }
			set
			{
				if (this._OWNER_MASK != value)
				{
					this._OWNER_MASK = value;
				}
			}
		}
	} // P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALLResult
} // EVLELOR.DataContexts

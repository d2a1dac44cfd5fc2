/*
 * Holds one row of a LINQ to SQL result with four integer columns, each filled straight into its
 * private field through the Storage name in its ColumnAttribute.
 */
namespace EVLELOR.DataContexts	
{
	using System;
	using System.Data.SqlTypes;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public class P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult
	{
		/// <summary>
		/// These plain Int32 fields match the NOT NULL columns. A NULL arriving for any of them
		/// cannot be stored and makes materialization fail. A row built in code starts with all
		/// four at 0.
		/// </summary>
		private Int32 _GID_CID;
		private Int32 _CID;
		private Int32 _GID_OID;
		private Int32 _OID;

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID_CID", DbType="Int NOT NULL")]
		public Int32 GID_CID
		{
			get { return this._GID_CID; }
			set
			{
				if (this._GID_CID != value)
				{
					this._GID_CID = value;
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CID", DbType="Int NOT NULL")]
		public Int32 CID
		{
			get { return this._CID; }
			set
			{
				if (this._CID != value)
				{
					this._CID = value;
				}
			}
		}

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
	} // P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult
} // EVLELOR.DataContexts

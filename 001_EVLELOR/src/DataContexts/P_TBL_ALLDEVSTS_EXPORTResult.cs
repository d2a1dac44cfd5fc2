/*
 * Holds one result row read through LINQ to SQL: a single text column of unbounded NVarChar(MAX)
 * length named XMLResult, stored in its private field.
 */
#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	public partial class P_TBL_ALLDEVSTS_EXPORTResult
	{
		private string _XMLResult;

		public P_TBL_ALLDEVSTS_EXPORTResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

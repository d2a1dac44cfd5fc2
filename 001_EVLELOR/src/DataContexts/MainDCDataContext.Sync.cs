using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace EVLELOR.DataContexts
{
	/// <summary>The sync machine procedures of 52_procs_setup.sql.</summary>
	public partial class MainDCDataContext
	{
		[Function(Name="dbo.P_SYNC_SLAVE_ADDMOD")]
		public int P_SYNC_SLAVE_ADDMOD([Parameter(DbType="Int")] System.Nullable<int> par_num, [Parameter(DbType="VarChar(250)")] string terminal_name, [Parameter(DbType="VarChar(64)")] string ip, [Parameter(DbType="Int")] System.Nullable<int> sync_suspend, [Parameter(DbType="Int")] System.Nullable<int> lm_oper_gid, [Parameter(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), par_num, terminal_name, ip, sync_suspend, lm_oper_gid, lm_oper_id).ReturnValue));
		}

		[Function(Name="dbo.P_SYNC_SLAVE_GETALL")]
		public ISingleResult<P_SYNC_SLAVE_GETALLResult> P_SYNC_SLAVE_GETALL()
		{
			return ((ISingleResult<P_SYNC_SLAVE_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}

		[Function(Name="dbo.P_SYNC_SLAVE_DELETE")]
		public int P_SYNC_SLAVE_DELETE([Parameter(DbType="VarChar(250)")] string terminal_name)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), terminal_name).ReturnValue));
		}
	}

	public class P_SYNC_SLAVE_GETALLResult
	{
		[Column(DbType="VarChar(250)")] public string TERMINAL_NAME { get; set; }
		[Column(DbType="VarChar(16)")] public string HOST_TYPE { get; set; }
		[Column(DbType="VarChar(64)")] public string IP { get; set; }
		[Column(DbType="Int NOT NULL")] public int SYNC_SUSPEND { get; set; }
		[Column(DbType="Int NOT NULL")] public int PAR_NUM { get; set; }
	}
}

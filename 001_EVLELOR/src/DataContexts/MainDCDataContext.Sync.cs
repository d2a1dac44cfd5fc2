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

		[Function(Name="dbo.P_SYNC_SLAVE_DELETE")]
		public int P_SYNC_SLAVE_DELETE([Parameter(DbType="VarChar(250)")] string terminal_name)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), terminal_name).ReturnValue));
		}
	}
}

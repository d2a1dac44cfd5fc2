#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class MainDCDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Sends paging, sort and search values straight to the procedure. The C# side does no
		/// paging, sorting or filtering of its own, so the SQL routine alone decides the meaning of
		/// rowcnt, pageindex, order_column, dir, search_str and res_types. A null argument for any
		/// nullable parameter is sent as SQL NULL.
		/// </summary>
		[Function(Name="dbo.P_WEB_KEYRIGHTS_OWNERS_GETALL")]
		public ISingleResult<P_WEB_KEYRIGHTS_OWNERS_GETALLResult> P_WEB_KEYRIGHTS_OWNERS_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str, [Parameter(DbType="VarChar(100)")] string res_types)
		{
			// GetCurrentMethod must be called inside the mapped method itself, because
			// ExecuteMethodCall uses that MethodInfo to find the attributes and matches the
			// argument values to the parameters by position. The returned ISingleResult is read
			// lazily and can be enumerated only once. A caller that needs the rows twice has to
			// materialise them first, for example with ToList.
			return ((ISingleResult<P_WEB_KEYRIGHTS_OWNERS_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, res_types).ReturnValue));
		}
		
		/// <summary>
		/// Both date bounds are nullable DateTime values, so either one may be left null and is
		/// then sent as SQL NULL. The procedure decides how an open bound is handled, and
		/// search_archiv is forwarded as a plain int.
		/// </summary>
		[Function(Name="dbo.P_WEB_LOG_BIN_EXPORT")]
		public ISingleResult<P_WEB_LOG_BIN_EXPORTResult> P_WEB_LOG_BIN_EXPORT([Parameter(DbType="DateTime")] System.Nullable<System.DateTime> date_start, [Parameter(DbType="DateTime")] System.Nullable<System.DateTime> date_end, [Parameter(DbType="Int")] System.Nullable<int> search_archiv)
		{
			// The three arguments are forwarded in declaration order, and the rows are mapped onto
			// P_WEB_LOG_BIN_EXPORTResult objects by column name.
			return ((ISingleResult<P_WEB_LOG_BIN_EXPORTResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), date_start, date_end, search_archiv).ReturnValue));
		}
		
		/// <summary>
		/// Takes a gid_oid and oid pair plus enc_passwd, declared VarChar(128). The string is
		/// forwarded exactly as given, and any use of it is left to the procedure.
		/// </summary>
		[Function(Name="dbo.P_WEB_OWNER_ACCESS_CODES_GETALL")]
		public ISingleResult<P_WEB_OWNER_ACCESS_CODES_GETALLResult> P_WEB_OWNER_ACCESS_CODES_GETALL([Parameter(DbType="Int")] System.Nullable<int> gid_oid, [Parameter(DbType="Int")] System.Nullable<int> oid, [Parameter(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_WEB_OWNER_ACCESS_CODES_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, enc_passwd).ReturnValue));
		}
		
		/// <summary>
		/// Uses the same five paging arguments as the keyrights, program parameter, program
		/// variable and user command listings. Here dir is VarChar(4), order_column is VarChar(50)
		/// and search_str is NVarChar(50), so the search text goes over as a Unicode parameter.
		/// </summary>
		[Function(Name="dbo.P_WEB_OWNER_KEY_STATE_GETALL")]
		public ISingleResult<P_WEB_OWNER_KEY_STATE_GETALLResult> P_WEB_OWNER_KEY_STATE_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str)
		{
			return ((ISingleResult<P_WEB_OWNER_KEY_STATE_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str).ReturnValue));
		}
		
		[Function(Name="dbo.P_WEB_OWNER_KEYRIGHTS_GETALL")]
		public ISingleResult<P_WEB_OWNER_KEYRIGHTS_GETALLResult> P_WEB_OWNER_KEYRIGHTS_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str)
		{
			return ((ISingleResult<P_WEB_OWNER_KEYRIGHTS_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str).ReturnValue));
		}
		
		[Function(Name="dbo.P_WEB_PRG_PARAMS_GETALL")]
		public ISingleResult<P_WEB_PRG_PARAMS_GETALLResult> P_WEB_PRG_PARAMS_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str)
		{
			return ((ISingleResult<P_WEB_PRG_PARAMS_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str).ReturnValue));
		}
		
		[Function(Name="dbo.P_WEB_PRG_VARS_GETALL")]
		public ISingleResult<P_WEB_PRG_VARS_GETALLResult> P_WEB_PRG_VARS_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str)
		{
			return ((ISingleResult<P_WEB_PRG_VARS_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str).ReturnValue));
		}
		
		/// <summary>
		/// Adds a leading type argument and a trailing del_stat VarChar(1) to the five paging
		/// arguments. The call below keeps type first, matching the declaration, and
		/// ExecuteMethodCall depends on that order.
		/// </summary>
		[Function(Name="dbo.P_WEB_RESOURCE_GRP_GETALL")]
		public ISingleResult<P_WEB_RESOURCE_GRP_GETALLResult> P_WEB_RESOURCE_GRP_GETALL([Parameter(DbType="Int")] System.Nullable<int> type, [Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str, [Parameter(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_WEB_RESOURCE_GRP_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, rowcnt, pageindex, order_column, dir, search_str, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// Uses the five paging arguments with enc_passwd appended last, in the same position in
		/// both the signature and the forwarded list.
		/// </summary>
		[Function(Name="dbo.P_WEB_TEMP_AC_GETALL")]
		public ISingleResult<P_WEB_TEMP_AC_GETALLResult> P_WEB_TEMP_AC_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str, [Parameter(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_WEB_TEMP_AC_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, enc_passwd).ReturnValue));
		}
		
		/// <summary>
		/// Unlike the other listings, search_str is declared VarChar(50) rather than NVarChar(50)
		/// here, so it is sent as a non-Unicode parameter. A trailing del_stat follows the paging
		/// arguments.
		/// </summary>
		[Function(Name="dbo.P_WEB_TIME_RESTRICTION_GETALL")]
		public ISingleResult<P_WEB_TIME_RESTRICTION_GETALLResult> P_WEB_TIME_RESTRICTION_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="VarChar(50)")] string search_str, [Parameter(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_WEB_TIME_RESTRICTION_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, del_stat).ReturnValue));
		}
		
		[Function(Name="dbo.P_WEB_USER_COMMANDS_GETALL")]
		public ISingleResult<P_WEB_USER_COMMANDS_GETALLResult> P_WEB_USER_COMMANDS_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str)
		{
			return ((ISingleResult<P_WEB_USER_COMMANDS_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str).ReturnValue));
		}
		
		/// <summary>
		/// Procedures that return no rows are mapped to int. ExecuteMethodCall puts the procedure's
		/// return value in ReturnValue, which is unboxed on the next lines.
		/// </summary>
		[Function(Name="dbo.PSYS_CHANGE_COLLATION")]
		public int PSYS_CHANGE_COLLATION([Parameter(DbType="VarChar(50)")] string collation)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), collation);
			// The unboxing cast to int works only because the mapped method's declared return type
			// is int, so ExecuteMethodCall produces an int value in ReturnValue.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// IsComposable marks a scalar function. Calling the method directly runs one SELECT of the
		/// function. Used inside a LINQ query against this context, the same call becomes an inline
		/// function call in the query's SQL instead of running separately. The Nullable&lt;int&gt;
		/// return type lets a SQL NULL result come back as null.
		/// </summary>
		[Function(Name="dbo.F_SYS_GID", IsComposable=true)]
		public System.Nullable<int> F_SYS_GID()
		{
			return ((System.Nullable<int>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// A composable scalar function taking a nullable gid. Its string result is returned
		/// unchanged, and a SQL NULL result arrives as a null string.
		/// </summary>
		[Function(Name="dbo.FSYS_GET_PASSKEY", IsComposable=true)]
		public string FSYS_GET_PASSKEY([Parameter(DbType="Int")] System.Nullable<int> gid)
		{
			return ((string)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid).ReturnValue));
		}
		
		/// <summary>
		/// A procedure with no arguments. Only the context and the MethodInfo go to
		/// ExecuteMethodCall, and the rows are mapped onto P_INFO_PARAMETERS_COLLECTResult.
		/// </summary>
		[Function(Name="dbo.P_INFO_PARAMETERS_COLLECT")]
		public ISingleResult<P_INFO_PARAMETERS_COLLECTResult> P_INFO_PARAMETERS_COLLECT()
		{
			return ((ISingleResult<P_INFO_PARAMETERS_COLLECTResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Forwards terminal_name as VarChar(250) and host_type as VarChar(16), then returns the
		/// procedure's integer return value, as the other int-returning wrappers do.
		/// </summary>
		[Function(Name="dbo.P_SYNC_SLAVE_ADD")]
		public int P_SYNC_SLAVE_ADD([Parameter(DbType="VarChar(250)")] string terminal_name, [Parameter(DbType="VarChar(16)")] string host_type)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), terminal_name, host_type);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// A composable function with no arguments that returns a string. When called directly it
		/// runs as a single-value query.
		/// </summary>
		[Function(Name="dbo.F_SYS_GET_SYNCMODE", IsComposable=true)]
		public string F_SYS_GET_SYNCMODE()
		{
			return ((string)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Forwards the nullable vba and chn values in that order and returns the procedure's rows
		/// typed as P_SRV_CHECK_BOX_WEIGHTResult.
		/// </summary>
		[Function(Name="dbo.P_SRV_CHECK_BOX_WEIGHT")]
		public ISingleResult<P_SRV_CHECK_BOX_WEIGHTResult> P_SRV_CHECK_BOX_WEIGHT([Parameter(DbType="Int")] System.Nullable<int> vba, [Parameter(DbType="Int")] System.Nullable<int> chn)
		{
			return ((ISingleResult<P_SRV_CHECK_BOX_WEIGHTResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), vba, chn).ReturnValue));
		}
		
		/// <summary>
		/// A composable lookup taking resid as NVarChar(16). The variant below adds a lang
		/// argument, and both return the function's string unchanged.
		/// </summary>
		[Function(Name="dbo.F_SYS_GET_RES_STR", IsComposable=true)]
		public string F_SYS_GET_RES_STR([Parameter(DbType="NVarChar(16)")] string resid)
		{
			return ((string)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), resid).ReturnValue));
		}
		
		/// <summary>
		/// Has the same resid parameter as F_SYS_GET_RES_STR, followed by lang declared
		/// NVarChar(250). Both are passed positionally in that order.
		/// </summary>
		[Function(Name="dbo.F_SYS_GET_RES_STR2", IsComposable=true)]
		public string F_SYS_GET_RES_STR2([Parameter(DbType="NVarChar(16)")] string resid, [Parameter(DbType="NVarChar(250)")] string lang)
		{
			return ((string)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), resid, lang).ReturnValue));
		}
		
		/// <summary>
		/// Takes a gid_cid and cid pair and a one-character del_stat, and returns rows typed as
		/// P_TRM_EDITABLE_OWNERS_WITH_AC_GETALLResult.
		/// </summary>
		[Function(Name="dbo.P_TRM_EDITABLE_OWNERS_WITH_AC_GETALL")]
		public ISingleResult<P_TRM_EDITABLE_OWNERS_WITH_AC_GETALLResult> P_TRM_EDITABLE_OWNERS_WITH_AC_GETALL([Parameter(DbType="Int")] System.Nullable<int> gid_cid, [Parameter(DbType="Int")] System.Nullable<int> cid, [Parameter(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TRM_EDITABLE_OWNERS_WITH_AC_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// Combines the five paging arguments with gid_cid, cid and del_stat, eight values in all.
		/// They are forwarded in exactly the declared order, so the two lists must be kept in step.
		/// </summary>
		[Function(Name="dbo.P_WEB_OWNER_GETALL")]
		public ISingleResult<P_WEB_OWNER_GETALLResult> P_WEB_OWNER_GETALL([Parameter(DbType="Int")] System.Nullable<int> rowcnt, [Parameter(DbType="Int")] System.Nullable<int> pageindex, [Parameter(DbType="VarChar(50)")] string order_column, [Parameter(DbType="VarChar(4)")] string dir, [Parameter(DbType="NVarChar(50)")] string search_str, [Parameter(DbType="Int")] System.Nullable<int> gid_cid, [Parameter(DbType="Int")] System.Nullable<int> cid, [Parameter(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_WEB_OWNER_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, gid_cid, cid, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// Takes one loadtype string, declared VarChar(50), and returns the procedure's rows.
		/// </summary>
		[Function(Name="dbo.P_TRM_ALLDEVSTS_GETALL")]
		public ISingleResult<P_TRM_ALLDEVSTS_GETALLResult> P_TRM_ALLDEVSTS_GETALL([Parameter(DbType="VarChar(50)")] string loadtype)
		{
			return ((ISingleResult<P_TRM_ALLDEVSTS_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), loadtype).ReturnValue));
		}
		
		/// <summary>
		/// Takes twelve arguments, from eid through del_stat, and returns the procedure's integer
		/// return value. The nullable DateTime values date_k and date_e may be null and are then
		/// sent as SQL NULL.
		/// </summary>
		[Function(Name="dbo.P_TBL_VFB_EVENT_ADDMOD")]
		public int P_TBL_VFB_EVENT_ADDMOD([Parameter(DbType="Int")] System.Nullable<int> eid, [Parameter(DbType="VarChar(50)")] string name, [Parameter(DbType="Int")] System.Nullable<int> gid, [Parameter(DbType="Int")] System.Nullable<int> vba, [Parameter(DbType="Int")] System.Nullable<int> chn, [Parameter(DbType="Int")] System.Nullable<int> dct, [Parameter(DbType="Int")] System.Nullable<int> bit, [Parameter(DbType="Int")] System.Nullable<int> state, [Parameter(DbType="DateTime")] System.Nullable<System.DateTime> date_k, [Parameter(DbType="DateTime")] System.Nullable<System.DateTime> date_e, [Parameter(DbType="VarChar(128)")] string data, [Parameter(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), eid, name, gid, vba, chn, dct, bit, state, date_k, date_e, data, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// A procedure with no arguments that returns rows typed as P_TBL_VFB_EVENT_GET_LASTResult.
		/// Reading and interpreting those rows is up to the caller.
		/// </summary>
		[Function(Name="dbo.P_TBL_VFB_EVENT_GET_LAST")]
		public ISingleResult<P_TBL_VFB_EVENT_GET_LASTResult> P_TBL_VFB_EVENT_GET_LAST()
		{
			return ((ISingleResult<P_TBL_VFB_EVENT_GET_LASTResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Forwards thirty-one arguments to the procedure and returns its integer return value.
		/// Each nullable int and DateTime may be null and is then sent as SQL NULL.
		/// </summary>
		[Function(Name="dbo.P_TBL_OWNER_ADDMOD")]
		public int P_TBL_OWNER_ADDMOD([Parameter(DbType="Int")] System.Nullable<int> gid, [Parameter(DbType="Int")] System.Nullable<int> oid, [Parameter(DbType="Int")] System.Nullable<int> gid_tid, [Parameter(DbType="Int")] System.Nullable<int> tid, [Parameter(DbType="Int")] System.Nullable<int> own_type, [Parameter(DbType="NVarChar(5)")] string name_prefix, [Parameter(DbType="NVarChar(80)")] string firstname, [Parameter(DbType="NVarChar(80)")] string midname, [Parameter(DbType="NVarChar(80)")] string lastname, [Parameter(DbType="VarChar(20)")] string mask, [Parameter(DbType="Int")] System.Nullable<int> own_grp_id, [Parameter(DbType="NVarChar(100)")] string own_addr, [Parameter(DbType="NVarChar(20)")] string tel_num1, [Parameter(DbType="NVarChar(20)")] string tel_num2, [Parameter(DbType="VarChar(20)")] string own_mask, [Parameter(DbType="NVarChar(50)")] string extr_info1, [Parameter(DbType="NVarChar(50)")] string extr_info2, [Parameter(DbType="NVarChar(50)")] string extr_info3, [Parameter(DbType="NVarChar(50)")] string extr_info4, [Parameter(DbType="Int")] System.Nullable<int> extinf_id, [Parameter(DbType="DateTime")] System.Nullable<System.DateTime> date_start, [Parameter(DbType="DateTime")] System.Nullable<System.DateTime> date_expired, [Parameter(DbType="Int")] System.Nullable<int> ent_max_cnt, [Parameter(DbType="Int")] System.Nullable<int> max_pck_up_key_cnt, [Parameter(DbType="NVarChar(80)")] string username, [Parameter(DbType="NVarChar(128)")] string password, [Parameter(DbType="DateTime")] System.Nullable<System.DateTime> psw_date, [Parameter(DbType="VarChar(128)")] string enc_passwd, [Parameter(DbType="Int")] System.Nullable<int> lm_oper_gid, [Parameter(DbType="Int")] System.Nullable<int> lm_oper_id, [Parameter(DbType="VarChar(1)")] string del_stat)
		{
			// This argument list must mirror the signature one for one. Reordering parameters in
			// the signature without reordering this list binds values to the wrong SQL parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, oid, gid_tid, tid, own_type, name_prefix, firstname, midname, lastname, mask, own_grp_id, own_addr, tel_num1, tel_num2, own_mask, extr_info1, extr_info2, extr_info3, extr_info4, extinf_id, date_start, date_expired, ent_max_cnt, max_pck_up_key_cnt, username, password, psw_date, enc_passwd, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches rows for a gid and oid pair. The enc_passwd value is forwarded last, in the same
		/// position as in the signature.
		/// </summary>
		[Function(Name="dbo.P_TBL_OWNER_GET")]
		public ISingleResult<P_TBL_OWNER_GETResult> P_TBL_OWNER_GET([Parameter(DbType="Int")] System.Nullable<int> gid, [Parameter(DbType="Int")] System.Nullable<int> oid, [Parameter(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_TBL_OWNER_GETResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, oid, enc_passwd).ReturnValue));
		}
		
		/// <summary>
		/// Takes twenty-five arguments. This is the ADDMOD field list without date_start,
		/// date_expired, password, psw_date, lm_oper_gid and lm_oper_id. The remaining values keep
		/// their relative order, ending with username, enc_passwd and del_stat.
		/// </summary>
		[Function(Name="dbo.P_TBL_OWNER_GETALL_BY_PARAMS")]
		public ISingleResult<P_TBL_OWNER_GETALL_BY_PARAMSResult> P_TBL_OWNER_GETALL_BY_PARAMS([Parameter(DbType="Int")] System.Nullable<int> gid, [Parameter(DbType="Int")] System.Nullable<int> oid, [Parameter(DbType="Int")] System.Nullable<int> gid_tid, [Parameter(DbType="Int")] System.Nullable<int> tid, [Parameter(DbType="Int")] System.Nullable<int> own_type, [Parameter(DbType="NVarChar(5)")] string name_prefix, [Parameter(DbType="NVarChar(80)")] string firstname, [Parameter(DbType="NVarChar(80)")] string midname, [Parameter(DbType="NVarChar(80)")] string lastname, [Parameter(DbType="VarChar(20)")] string mask, [Parameter(DbType="Int")] System.Nullable<int> own_grp_id, [Parameter(DbType="NVarChar(100)")] string own_addr, [Parameter(DbType="NVarChar(20)")] string tel_num1, [Parameter(DbType="NVarChar(20)")] string tel_num2, [Parameter(DbType="VarChar(20)")] string own_mask, [Parameter(DbType="NVarChar(50)")] string extr_info1, [Parameter(DbType="NVarChar(50)")] string extr_info2, [Parameter(DbType="NVarChar(50)")] string extr_info3, [Parameter(DbType="NVarChar(50)")] string extr_info4, [Parameter(DbType="Int")] System.Nullable<int> extinf_id, [Parameter(DbType="Int")] System.Nullable<int> ent_max_cnt, [Parameter(DbType="Int")] System.Nullable<int> max_pck_up_key_cnt, [Parameter(DbType="NVarChar(80)")] string username, [Parameter(DbType="VarChar(128)")] string enc_passwd, [Parameter(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TBL_OWNER_GETALL_BY_PARAMSResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, oid, gid_tid, tid, own_type, name_prefix, firstname, midname, lastname, mask, own_grp_id, own_addr, tel_num1, tel_num2, own_mask, extr_info1, extr_info2, extr_info3, extr_info4, extinf_id, ent_max_cnt, max_pck_up_key_cnt, username, enc_passwd, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// The argument order here is username, password, own_type, del_stat, enc_passwd. Unlike
		/// most wrappers in this class, del_stat is not last, so callers passing arguments by
		/// position must follow this order.
		/// </summary>
		[Function(Name="dbo.P_TBL_OWNER_GET_BY_USERNAME_PSW")]
		public ISingleResult<P_TBL_OWNER_GET_BY_USERNAME_PSWResult> P_TBL_OWNER_GET_BY_USERNAME_PSW([Parameter(DbType="NVarChar(80)")] string username, [Parameter(DbType="VarChar(128)")] string password, [Parameter(DbType="Int")] System.Nullable<int> own_type, [Parameter(DbType="VarChar(1)")] string del_stat, [Parameter(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_TBL_OWNER_GET_BY_USERNAME_PSWResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), username, password, own_type, del_stat, enc_passwd).ReturnValue));
		}
	}
}
#pragma warning restore 1591

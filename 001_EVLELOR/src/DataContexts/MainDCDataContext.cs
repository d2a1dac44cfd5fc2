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
		/// No ParameterAttribute sets a Name, so LINQ to SQL uses each C# parameter name as the SQL
		/// parameter name. Renaming gid, rid, name or the lm_oper pair therefore changes what the
		/// procedure receives, and SQL Server rejects the call if it has no parameter by that name.
		/// name travels as NVarChar(32).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_SET_NAME")]
		public int P_TBL_RESOURCE_SET_NAME([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			// GetCurrentMethod returns this very method, which lets ExecuteMethodCall read the
			// attributes above. Moving this line into a helper would hand over the helper's
			// attributes instead. Arguments are paired with the declared parameters by position,
			// and a null Nullable<int> is sent as SQL NULL.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, rid, name, lm_oper_gid, lm_oper_id).ReturnValue));
		}
		
		/// <summary>
		/// Returns rows rather than a status: one result set whose columns are bound by name onto
		/// P_TBL_SCRIPT_EXPORTResult. A null gid is passed through as SQL NULL, and how it is
		/// handled is decided in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SCRIPT_EXPORT")]
		public ISingleResult<P_TBL_SCRIPT_EXPORTResult> P_TBL_SCRIPT_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			// The procedure runs when this line executes, and the rows are read as the caller
			// enumerates them. The sequence can be enumerated only once, so call ToList() first if
			// the rows are needed twice. The procedure's RETURN value is also reachable through
			// the result's ReturnValue property.
			return ((ISingleResult<P_TBL_SCRIPT_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments, so ExecuteMethodCall receives only the context and the method info.
		/// Adding a parameter to the signature means adding it to that call too, in the same
		/// position.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SYNC_CACHE_EXPORT")]
		public ISingleResult<P_TBL_SYNC_CACHE_EXPORTResult> P_TBL_SYNC_CACHE_EXPORT()
		{
			// The cast is checked at run time against the element type in this method's return
			// type. Change the signature and the cast together, or the cast throws
			// InvalidCastException.
			return ((ISingleResult<P_TBL_SYNC_CACHE_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// type, cond_object and cond_state are VarChar(50), sent as non-Unicode, so characters
		/// outside the database code page may not survive the conversion. start_date is sent as
		/// NULL when it has no value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SYS_EVENT_ADDMOD")]
		public int P_TBL_SYS_EVENT_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string cond_object, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cond_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cond_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string cond_state)
		{
			// The int is the procedure's RETURN status, not a row count. With no output parameters
			// declared, any key the procedure creates is not visible through this wrapper.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), type, start_date, cond_object, cond_gid, cond_id, cond_state).ReturnValue));
		}
		
		/// <summary>
		/// Has the same gid-in, rows-out shape as the other export calls, but its own result class,
		/// so its columns bind only to P_TBL_SYS_LOG_EXPORTResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SYS_LOG_EXPORT")]
		public ISingleResult<P_TBL_SYS_LOG_EXPORTResult> P_TBL_SYS_LOG_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			return ((ISingleResult<P_TBL_SYS_LOG_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
		}
		
		/// <summary>
		/// A value goes in one of four typed slots beside var_type: vals as NVarChar(MAX), vali as
		/// Int, valn as Decimal(20,6) and vald as DateTime. The wrapper sends all four as given,
		/// nulls included. Decimal(20,6) allows 14 integer digits and 6 fractional ones, for
		/// example 12345678901234.123456.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SYS_VARS_ADDMOD")]
		public int P_TBL_SYS_VARS_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(200)")] string var_name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string var_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string vals, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vali, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(20,6)")] System.Nullable<decimal> valn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> vald)
		{
			// ExecuteMethodCall takes a params object array, so swapping vali and valn here would
			// still compile. Each value would then reach the other's parameter, so keep this list
			// in exactly the signature's order.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, var_name, var_type, vals, vali, valn, vald).ReturnValue));
		}
		
		/// <summary>
		/// var_type is NVarChar(20), the same declared type as var_type in P_TBL_SYS_VARS_ADDMOD,
		/// so a value that fits one fits the other.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SYS_VARS_DELETE_BY_TYPE")]
		public int P_TBL_SYS_VARS_DELETE_BY_TYPE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string var_type)
		{
			// The result is the RETURN status only; this wrapper does not report how many rows the
			// procedure affected.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, var_type).ReturnValue));
		}
		
		/// <summary>
		/// Besides the record fields, takes the lm_oper_gid and lm_oper_id pair and del_stat.
		/// del_stat is VarChar(1), one character wide, as is every del_stat parameter in this
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_RESTRICTION_ADDMOD")]
		public int P_TBL_TIME_RESTRICTION_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mail_alarm, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// The eight arguments follow the declared order; gid and tid are sent as separate ints
			// and are not combined in C#.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, tid, name, type, mail_alarm, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// Takes the same gid and tid pair as the other time restriction calls, plus the operator
		/// ids, but no del_stat.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_RESTRICTION_DELETE")]
		public int P_TBL_TIME_RESTRICTION_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, tid, lm_oper_gid, lm_oper_id).ReturnValue));
		}
		
		/// <summary>
		/// Same single-argument export shape, bound to P_TBL_TIME_RESTRICTION_EXPORTResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_RESTRICTION_EXPORT")]
		public ISingleResult<P_TBL_TIME_RESTRICTION_EXPORTResult> P_TBL_TIME_RESTRICTION_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			return ((ISingleResult<P_TBL_TIME_RESTRICTION_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
		}
		
		/// <summary>
		/// The result is a sequence even for one gid and tid pair. An empty set enumerates to
		/// nothing, so FirstOrDefault on it gives null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_RESTRICTION_GET")]
		public ISingleResult<P_TBL_TIME_RESTRICTION_GETResult> P_TBL_TIME_RESTRICTION_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid)
		{
			return ((ISingleResult<P_TBL_TIME_RESTRICTION_GETResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, tid).ReturnValue));
		}
		
		/// <summary>
		/// types is a single VarChar(100) string, not a collection. search_str is NVarChar(50) and
		/// del_stat is VarChar(1); all three are strings and may be null, which reaches the
		/// procedure as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_RESTRICTION_GETALL")]
		public ISingleResult<P_TBL_TIME_RESTRICTION_GETALLResult> P_TBL_TIME_RESTRICTION_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string types, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TBL_TIME_RESTRICTION_GETALLResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), types, search_str, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// Same shape as P_TBL_RESOURCE_SET_NAME, with tid in place of rid and a wider name:
		/// NVarChar(50) rather than NVarChar(32).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_RESTRICTION_SET_NAME")]
		public int P_TBL_TIME_RESTRICTION_SET_NAME([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, tid, name, lm_oper_gid, lm_oper_id).ReturnValue));
		}
		
		/// <summary>
		/// Sixteen parameters, the second widest call in this class after P_TBL_USER_COMMAND_ADD.
		/// Four of them are DateTime: start_time, end_time, start_date and end_date. start_time and
		/// end_time are full DateTime values, so their date part is sent as well.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_STRUCT_ADDMOD")]
		public int P_TBL_TIME_STRUCT_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tsid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> priority, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> action, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> day, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start_time, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> end_time, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> frequency, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> start_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> end_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// The argument list must mirror the sixteen parameters one for one. SQL DateTime
			// rejects DateTime.MinValue, which lies before its range, so a missing time should be
			// null rather than MinValue.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, tsid, gid_tid, tid, priority, action, type, day, start_time, end_time, frequency, start_date, end_date, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// Keyed by gid_tid and tid, with no tsid, unlike P_TBL_TIME_STRUCT_ADDMOD. The wrapper
		/// only passes these five values through.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_TIME_STRUCT_SET_DEL_STAT_BY_TID")]
		public int P_TBL_TIME_STRUCT_SET_DEL_STAT_BY_TID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid_tid, tid, del_stat, lm_oper_gid, lm_oper_id).ReturnValue));
		}
		
		/// <summary>
		/// Nineteen parameters, the widest call here. After the command fields come three id pairs
		/// (o_gid/oid, c_gid/cid, r_gid/rid), then date_start, date_expired and date; with cmddate
		/// that makes four DateTime values.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_USER_COMMAND_ADD")]
		public int P_TBL_USER_COMMAND_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cmd_typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> value_i, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string value_s, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> cmddate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> o_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> c_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> r_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_expired, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			// All nineteen values are boxed into one object array, so a misplaced argument
			// compiles silently; keep the order identical to the signature.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), cmd_typ, vba, chn, dct, bit, value_i, value_s, cmddate, o_gid, oid, c_gid, cid, r_gid, rid, date_start, date_expired, date, lm_oper_gid, lm_oper_id).ReturnValue));
		}
		
		/// <summary>
		/// Same gid-in export shape, bound to P_TBL_USER_COMMANDS_EXPORTResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_USER_COMMANDS_EXPORT")]
		public ISingleResult<P_TBL_USER_COMMANDS_EXPORTResult> P_TBL_USER_COMMANDS_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			return ((ISingleResult<P_TBL_USER_COMMANDS_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
		}
		
		/// <summary>
		/// Takes del_stat first and search_str second, the reverse of
		/// P_TBL_TIME_RESTRICTION_GETALL. SQL parameters are bound by name, so this order matters
		/// only to C# callers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_AC_WITH_OWNERS_GETALL")]
		public ISingleResult<P_TRM_AC_WITH_OWNERS_GETALLResult> P_TRM_AC_WITH_OWNERS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str)
		{
			return ((ISingleResult<P_TRM_AC_WITH_OWNERS_GETALLResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), del_stat, search_str).ReturnValue));
		}
		
		/// <summary>
		/// Takes two id pairs (gid_oid/oid and gid_rid/rid), a date, a VarChar(16) type and
		/// del_stat. type has the same declared type as type in P_TBL_TIME_STRUCT_ADDMOD.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_BOOKING_GETALL_BY_TS")]
		public ISingleResult<P_TRM_BOOKING_GETALL_BY_TSResult> P_TRM_BOOKING_GETALL_BY_TS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TRM_BOOKING_GETALL_BY_TSResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid_oid, oid, gid_rid, rid, date, type, del_stat).ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments and returns only the RETURN status, so its effects show only in the
		/// database. It runs on this context's connection, inside any transaction set on the
		/// context.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_CFG_CREATE_BOXES_FROM_ALLDEVSTS")]
		public int P_TRM_CFG_CREATE_BOXES_FROM_ALLDEVSTS()
		{
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Same no-argument, status-only shape; the caller learns nothing beyond the RETURN value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_CFG_CREATE_KEYS_FROM_ALLDEVSTS")]
		public int P_TRM_CFG_CREATE_KEYS_FROM_ALLDEVSTS()
		{
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// code_type is an Int; code and enc_passwd are VarChar(128) and are sent as given, with no
		/// transformation in this method. P_TRM_GET_ACCESS_BY_CODE takes the same three inputs with
		/// code first.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_CHECK_ACCESS_CODE_EXISTS")]
		public ISingleResult<P_TRM_CHECK_ACCESS_CODE_EXISTSResult> P_TRM_CHECK_ACCESS_CODE_EXISTS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> code_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_TRM_CHECK_ACCESS_CODE_EXISTSResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), code_type, code, enc_passwd).ReturnValue));
		}
		
		/// <summary>
		/// Another no-argument call returning only the RETURN status.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_CHECK_BOXES_POS_FROM_ALLDEVSTS")]
		public int P_TRM_CHECK_BOXES_POS_FROM_ALLDEVSTS()
		{
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// No inputs and only a status out; as with the calls above, nothing here checks that
		/// status, so callers must read the returned int themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_CHECK_BOXES_TYPE")]
		public int P_TRM_CHECK_BOXES_TYPE()
		{
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Shares its first eight parameters and its last three with P_TBL_USER_COMMAND_ADD, but
		/// lacks o_gid through rid and date_start and date_expired. cmddate and date are separate
		/// DateTime arguments.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_CMD_ADD")]
		public int P_TRM_CMD_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cmd_typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> value_i, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string value_s, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> cmddate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			// Eleven arguments in signature order; a mismatch would compile, since the array is
			// untyped.
			return ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), cmd_typ, vba, chn, dct, bit, value_i, value_s, cmddate, date, lm_oper_gid, lm_oper_id).ReturnValue));
		}
		
		/// <summary>
		/// Same inputs as P_TRM_CHECK_ACCESS_CODE_EXISTS in a different order, code before
		/// code_type. Because binding is by name, swapping the order here would only break C#
		/// callers, not the database call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_ACCESS_BY_CODE")]
		public ISingleResult<P_TRM_GET_ACCESS_BY_CODEResult> P_TRM_GET_ACCESS_BY_CODE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> code_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_TRM_GET_ACCESS_BY_CODEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), code, code_type, enc_passwd).ReturnValue));
		}
		
		/// <summary>
		/// Looks up by one id pair, gid_rid and rid, both nullable ints sent independently.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_ACT_OWNER_FOR_RESOURCE")]
		public ISingleResult<P_TRM_GET_ACT_OWNER_FOR_RESOURCEResult> P_TRM_GET_ACT_OWNER_FOR_RESOURCE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid)
		{
			return ((ISingleResult<P_TRM_GET_ACT_OWNER_FOR_RESOURCEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid_rid, rid).ReturnValue));
		}
		
		/// <summary>
		/// With no inputs, each call returns whatever the procedure selects at that moment. The
		/// rows must be enumerated before the context is disposed.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_ERRORS")]
		public ISingleResult<P_TRM_GET_ERRORSResult> P_TRM_GET_ERRORS()
		{
			return ((ISingleResult<P_TRM_GET_ERRORSResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Same no-input, rows-out shape, bound to P_TRM_GET_OPEN_CHANNELSResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_OPEN_CHANNELS")]
		public ISingleResult<P_TRM_GET_OPEN_CHANNELSResult> P_TRM_GET_OPEN_CHANNELS()
		{
			return ((ISingleResult<P_TRM_GET_OPEN_CHANNELSResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		/// <summary>
		/// Takes gid, oid and a VarChar(128) enc_passwd; like the other enc_passwd parameters, it
		/// is sent unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_OWNER_ACCESS_CODE")]
		public ISingleResult<P_TRM_GET_OWNER_ACCESS_CODEResult> P_TRM_GET_OWNER_ACCESS_CODE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_TRM_GET_OWNER_ACCESS_CODEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, oid, enc_passwd).ReturnValue));
		}
		
		/// <summary>
		/// Takes the gid_cid and cid pair; an empty result set means the procedure returned no
		/// rows, not an error.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_OWNER_BY_AC")]
		public ISingleResult<P_TRM_GET_OWNER_BY_ACResult> P_TRM_GET_OWNER_BY_AC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid)
		{
			return ((ISingleResult<P_TRM_GET_OWNER_BY_ACResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid_cid, cid).ReturnValue));
		}
		
		/// <summary>
		/// code here is VarChar(256), twice the VarChar(128) used for code in
		/// P_TRM_GET_ACCESS_BY_CODE and P_TRM_CHECK_ACCESS_CODE_EXISTS.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_OWNER_OF_ACCESS_CODE")]
		public ISingleResult<P_TRM_GET_OWNER_OF_ACCESS_CODEResult> P_TRM_GET_OWNER_OF_ACCESS_CODE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(256)")] string code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> code_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd)
		{
			return ((ISingleResult<P_TRM_GET_OWNER_OF_ACCESS_CODEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), code, code_type, enc_passwd).ReturnValue));
		}
		
		/// <summary>
		/// Takes only del_stat; every row the procedure selects is bound column by column onto
		/// P_TRM_GET_OWNERLISTXMLResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_OWNERLISTXML")]
		public ISingleResult<P_TRM_GET_OWNERLISTXMLResult> P_TRM_GET_OWNERLISTXML([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TRM_GET_OWNERLISTXMLResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), del_stat).ReturnValue));
		}
		
		/// <summary>
		/// action is an Int and date a nullable DateTime. A null date is sent as SQL NULL, since
		/// the wrapper supplies no default such as the current time.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_TIMEFORB_RESOURCES")]
		public ISingleResult<P_TRM_GET_TIMEFORB_RESOURCESResult> P_TRM_GET_TIMEFORB_RESOURCES([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> action)
		{
			return ((ISingleResult<P_TRM_GET_TIMEFORB_RESOURCESResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid_rid, rid, date, action).ReturnValue));
		}
		
		/// <summary>
		/// gid_oid and oid follow the same id-pair pattern as in P_TRM_BOOKING_GETALL_BY_TS, each a
		/// nullable int sent on its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_USED_RESOURCES")]
		public ISingleResult<P_TRM_GET_USED_RESOURCESResult> P_TRM_GET_USED_RESOURCES([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid)
		{
			// Nothing in these wrappers catches errors, so a database error raised by the
			// procedure propagates from ExecuteMethodCall to the caller.
			return ((ISingleResult<P_TRM_GET_USED_RESOURCESResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid_oid, oid).ReturnValue));
		}
	}
}
#pragma warning restore 1591

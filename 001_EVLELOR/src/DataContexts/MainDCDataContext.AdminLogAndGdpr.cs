/*
 * Exposes a group of SQL Server stored procedures as typed methods on the LINQ to SQL data
 * context, with compiler warning 1591 for undocumented public members switched off until the
 * matching restore at the end. Each method hands its own MethodInfo and its arguments, in declared
 * order, to ExecuteMethodCall. ExecuteMethodCall reads the FunctionAttribute for the procedure
 * name and each ParameterAttribute for the SQL type. Methods typed int return the procedure's
 * return code, and the others return one typed result set. No method here keeps state of its own,
 * and none of them depends on another having been called first.
 */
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
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ADMIN_OPER_LOG_ADDMOD")]
		public int P_TBL_ADMIN_OPER_LOG_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string obj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> obj_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> obj_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string obj_name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string oper_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string oper_desc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string origin_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(300)")] string origin_desc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string lm_oper_name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> lm_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> lm_date_utc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// ExecuteMethodCall matches arguments to parameters by position, so this list must
			// follow the signature exactly. Swapping obj_gid and obj_id, both int?, would still
			// compile and send each value to the other parameter. ReturnValue holds the
			// procedure's RETURN code boxed as an object, and the cast unboxes it to int.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_num, obj_type, obj_gid, obj_id, obj_name, oper_type, oper_desc, origin_type, origin_desc, lm_oper_name, lm_oper_gid, lm_oper_id, lm_date, lm_date_utc, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_ADMIN_OPER_LOG_GET, keyed by the same gid and log_num pair that the
		/// ADDMOD call above takes first, and maps each returned row onto
		/// P_TBL_ADMIN_OPER_LOG_GETResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ADMIN_OPER_LOG_GET")]
		public ISingleResult<P_TBL_ADMIN_OPER_LOG_GETResult> P_TBL_ADMIN_OPER_LOG_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num)
		{
			// The procedure runs when ExecuteMethodCall is made, but its rows are read as the
			// ISingleResult is enumerated, and that can happen only once. A caller that needs the
			// rows twice, for example to count them and then bind them, should buffer them with
			// ToList first.
			return ((ISingleResult<P_TBL_ADMIN_OPER_LOG_GETResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_num).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_ADMIN_OPER_LOG_TYPES_GETALL with no parameters, so the rows depend only
		/// on what is in the database.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ADMIN_OPER_LOG_TYPES_GETALL")]
		public ISingleResult<P_TBL_ADMIN_OPER_LOG_TYPES_GETALLResult> P_TBL_ADMIN_OPER_LOG_TYPES_GETALL()
		{
			// With no arguments, only the context and the MethodInfo are passed; the MethodInfo is
			// what gives ExecuteMethodCall the procedure name and the row type to build.
			return ((ISingleResult<P_TBL_ADMIN_OPER_LOG_TYPES_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_WEB_ADMIN_OPER_LOG_GETALL with paging (rowcnt, pageindex), several optional
		/// filters and a one-character del_stat. Nothing here checks the values, so a zero or
		/// negative rowcnt, or a date_end before date_start, goes to the procedure as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_ADMIN_OPER_LOG_GETALL")]
		public ISingleResult<P_WEB_ADMIN_OPER_LOG_GETALLResult> P_WEB_ADMIN_OPER_LOG_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string oper_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(30)")] string obj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string origin_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> obj_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> obj_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_end, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// Thirteen arguments are passed in the same order as the parameters. date_start and
			// date_end are DateTime?, so either one can be null without the other.
			return ((ISingleResult<P_WEB_ADMIN_OPER_LOG_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, oper_type, obj_type, origin_type, obj_gid, obj_id, date_start, date_end, lm_oper_gid, lm_oper_id, search_str, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_WEB_OWNER_RES_STATE_GETALL. Sorting is requested through order_column and
		/// dir, which are passed as ordinary parameter values, so the procedure alone decides which
		/// values it accepts. dir is VarChar(4), which holds at most four characters, such as DESC.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_OWNER_RES_STATE_GETALL")]
		public ISingleResult<P_WEB_OWNER_RES_STATE_GETALLResult> P_WEB_OWNER_RES_STATE_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string res_types)
		{
			// res_types is passed as one VarChar(100) string, and the context neither splits nor
			// validates it.
			return ((ISingleResult<P_WEB_OWNER_RES_STATE_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, res_types).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_OWNER_BIO_ID_SET_DEL_STAT, addressing one row by gid, oid, tpl_type and
		/// tpl_num and passing a one-character del_stat. The int result is the procedure's RETURN
		/// value, which this code does not interpret.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_BIO_ID_SET_DEL_STAT")]
		public int P_TBL_OWNER_BIO_ID_SET_DEL_STAT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string tpl_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpl_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, oid, tpl_type, tpl_num, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_SYNC_CACHE_STAT without parameters and returns its rows as
		/// P_TBL_SYNC_CACHE_STATResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SYNC_CACHE_STAT")]
		public ISingleResult<P_TBL_SYNC_CACHE_STATResult> P_TBL_SYNC_CACHE_STAT()
		{
			return ((ISingleResult<P_TBL_SYNC_CACHE_STATResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_SYNC_CACHE_DELETE with an id of up to 128 characters and a machine_name
		/// of up to 250; a null for either is sent as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_SYNC_CACHE_DELETE")]
		public int P_TBL_SYNC_CACHE_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(250)")] string machine_name)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), id, machine_name).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_SYNC_TRIGGER_MACHINE for one terminal_name. sync_stat and log_bin are int?
		/// values passed on unchanged, and the procedure gives them their meaning.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SYNC_TRIGGER_MACHINE")]
		public int P_SYNC_TRIGGER_MACHINE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(250)")] string terminal_name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> sync_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> log_bin)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), terminal_name, sync_stat, log_bin).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPE with the same gid_cid and cid pair as
		/// P_TRM_RESOURCES_GETALL_FOR_AC further down, plus an rg_type. It returns its own row
		/// type, so rows from the two calls are different classes.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPE")]
		public ISingleResult<P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPEResult> P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rg_type)
		{
			return ((ISingleResult<P_TRM_RESOURCES_GETALL_FOR_AC_BY_RGTYPEResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, rg_type).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_GDPR_LOG_ADD with only a log_type and an event_desc. Unlike
		/// P_TBL_GDPR_LOG_ADDMOD below, it passes no gid or log_num, so the caller names no key for
		/// the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_GDPR_LOG_ADD")]
		public int P_TBL_GDPR_LOG_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string log_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] string event_desc)
		{
			// event_desc is NVarChar(4000), the largest fixed NVarChar size SQL Server allows,
			// whereas oper_desc in the admin log call is NVarChar(MAX).
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), log_type, event_desc).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_GDPR_LOG_ADDMOD. Its gid and log_num form the same int-plus-BigInt key
		/// shape as in the admin and vehicle log calls.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_GDPR_LOG_ADDMOD")]
		public int P_TBL_GDPR_LOG_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string log_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] string event_desc)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_num, log_type, event_desc).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_GDPR_ADMIN_LOG_DELETE with one int? day value. P_GDPR_LOG_DELETE and
		/// P_GDPR_USER_DELETE below have the same signature, so passing the value to the wrong one
		/// of the three still compiles.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_GDPR_ADMIN_LOG_DELETE")]
		public int P_GDPR_ADMIN_LOG_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> day)
		{
			// No range check happens here: zero, a negative number or null goes to the procedure
			// unchanged, and its return code comes back as int.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), day).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_GDPR_LOG_DELETE with the same single int? day parameter as the admin log
		/// variant above.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_GDPR_LOG_DELETE")]
		public int P_GDPR_LOG_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> day)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), day).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_GDPR_USER_DELETE, the third procedure in this group that takes only a day
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_GDPR_USER_DELETE")]
		public int P_GDPR_USER_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> day)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), day).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_WEB_GDPR_LOG_GETALL with paging, sorting, a search_str and del_stat. Here
		/// search_str is VarChar(50), while P_WEB_OWNER_RES_STATE_GETALL and P_WEB_LOG_BIN_GETALL
		/// declare it as NVarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_GDPR_LOG_GETALL")]
		public ISingleResult<P_WEB_GDPR_LOG_GETALLResult> P_WEB_GDPR_LOG_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_WEB_GDPR_LOG_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_EXTID_DELETE for one ext_id of a given type, passing lm_oper_gid and
		/// lm_oper_id alongside as the operator pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_EXTID_DELETE")]
		public int P_TBL_EXTID_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(256)")] string ext_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, ext_id, lm_oper_gid, lm_oper_id).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_EXTID_CHANGE_EXTID with the current and the new ext_id, both
		/// NVarChar(256). Because both are strings, passing them in the wrong order compiles and
		/// swaps them.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_EXTID_CHANGE_EXTID")]
		public int P_TBL_EXTID_CHANGE_EXTID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(256)")] string curr_ext_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(256)")] string new_ext_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, curr_ext_id, new_ext_id, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_WEB_LOG_BIN_GETALL. Besides the usual paging and sorting, it passes a lang
		/// value of up to ten characters and takes no del_stat.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_LOG_BIN_GETALL")]
		public ISingleResult<P_WEB_LOG_BIN_GETALLResult> P_WEB_LOG_BIN_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string lang)
		{
			return ((ISingleResult<P_WEB_LOG_BIN_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, lang).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_PARK_PLACE_GET for the row keyed by gid and pid.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PARK_PLACE_GET")]
		public ISingleResult<P_TBL_PARK_PLACE_GETResult> P_TBL_PARK_PLACE_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pid)
		{
			return ((ISingleResult<P_TBL_PARK_PLACE_GETResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, pid).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_WEB_PARK_PLACE_GETALL with paging, sorting, search and an int? free filter,
		/// all passed as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_PARK_PLACE_GETALL")]
		public ISingleResult<P_WEB_PARK_PLACE_GETALLResult> P_WEB_PARK_PLACE_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> free, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_WEB_PARK_PLACE_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, free, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_PARK_PLACE_ADDMOD with name as NVarChar(100) and mask as VarChar(20).
		/// P_TBL_PARK_PLACE_GETALL_PARAMS below declares its name parameter as NVarChar(40)
		/// instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PARK_PLACE_ADDMOD")]
		public int P_TBL_PARK_PLACE_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, pid, name, mask, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_WEB_RESOURCES_GETALL with fourteen arguments: the gid and rid pair, paging,
		/// search_str and res_types, the gid_oid and oid pair, five int? filters, and del_stat.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_RESOURCES_GETALL")]
		public ISingleResult<P_WEB_RESOURCES_GETALLResult> P_WEB_RESOURCES_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string res_types, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> value_storage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> double_ident, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> inside_key, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> scale, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> usb_charger, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// Five int? values sit side by side here, value_storage through usb_charger, so moving
			// one while editing the list would shift the others into the wrong parameters without
			// a compile error.
			return ((ISingleResult<P_WEB_RESOURCES_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, rid, rowcnt, pageindex, search_str, res_types, gid_oid, oid, value_storage, double_ident, inside_key, scale, usb_charger, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_RESOURCE_GETALL. Its filter is named types where P_WEB_RESOURCES_GETALL
		/// uses res_types, both VarChar(100), and the SQL parameter names follow these C# names.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GETALL")]
		public ISingleResult<P_TBL_RESOURCE_GETALLResult> P_TBL_RESOURCE_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string types, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TBL_RESOURCE_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), types, search_str, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TRM_RESOURCES_GETALL_FOR_AC for one gid_cid and cid pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_GETALL_FOR_AC")]
		public ISingleResult<P_TRM_RESOURCES_GETALL_FOR_ACResult> P_TRM_RESOURCES_GETALL_FOR_AC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid)
		{
			return ((ISingleResult<P_TRM_RESOURCES_GETALL_FOR_ACResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TRM_RESOURCES_GETALL_FOR_KM, filtered only by a types string and del_stat.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_GETALL_FOR_KM")]
		public ISingleResult<P_TRM_RESOURCES_GETALL_FOR_KMResult> P_TRM_RESOURCES_GETALL_FOR_KM([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string types, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TRM_RESOURCES_GETALL_FOR_KMResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), types, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_PARK_PLACE_GETALL_PARAMS with the same seven parameter names in the same
		/// order as P_TBL_PARK_PLACE_ADDMOD, yet it returns rows rather than an int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PARK_PLACE_GETALL_PARAMS")]
		public ISingleResult<P_TBL_PARK_PLACE_GETALL_PARAMSResult> P_TBL_PARK_PLACE_GETALL_PARAMS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(40)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TBL_PARK_PLACE_GETALL_PARAMSResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, pid, name, mask, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_DB_EVENT_DELETE without arguments, so the procedure alone chooses what
		/// it removes; the int is its return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_DB_EVENT_DELETE")]
		public int P_TBL_DB_EVENT_DELETE()
		{
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_VEHICLE_LOG_ADDMOD with twenty-four values. They are the gid and log_num
		/// key, a second pair lb_gid and lb_log_num, a log_typ of up to 16 characters, and UTC and
		/// local dates. Then come the gid_vid/vid, gid_oid/oid, gid_cid/cid and
		/// pplace_gid/pplace_pid pairs, the odo, fuel, damage and clean_req ints, mask,
		/// description, the operator pair and del_stat.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_VEHICLE_LOG_ADDMOD")]
		public int P_TBL_VEHICLE_LOG_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lb_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> lb_log_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string log_typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_utc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_local, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_vid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> odo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> fuel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_pid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> damage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> clean_req, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string description, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// date_utc and date_local are passed as two separate arguments, and nothing here
			// derives one from the other. With this many same-typed int? values in a row, the
			// argument order must match the signature exactly.
			return ((int)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_num, lb_gid, lb_log_num, log_typ, date_utc, date_local, gid_vid, vid, gid_oid, oid, gid_cid, cid, odo, fuel, pplace_gid, pplace_pid, damage, clean_req, mask, description, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}

		/// <summary>
		/// Calls dbo.P_TBL_VEHICLE_LOG_GET for one gid and log_num pair, the same key that
		/// P_TBL_VEHICLE_LOG_ADDMOD takes first.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_VEHICLE_LOG_GET")]
		public ISingleResult<P_TBL_VEHICLE_LOG_GETResult> P_TBL_VEHICLE_LOG_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num)
		{
			// As with every ISingleResult returned here, the rows can be enumerated only once, so
			// buffer them if they are needed again.
			return ((ISingleResult<P_TBL_VEHICLE_LOG_GETResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_num).ReturnValue));
		}
	}
}
#pragma warning restore 1591

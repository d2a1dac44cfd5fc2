/*
 * Exposes SQL Server stored procedures as typed methods on the LINQ to SQL data context, one
 * method per procedure named in its FunctionAttribute. Every method follows the same path: its
 * arguments go to ExecuteMethodCall together with the method's own reflected MethodInfo, LINQ to
 * SQL reads the Function and Parameter attributes from that MethodInfo to build the command, and
 * the call's ReturnValue is cast to the declared return type. Row-returning methods yield an
 * ISingleResult over a generated result class, and the rest yield the procedure's integer return
 * value. The methods keep no state of their own and run on the context's connection.
 */
namespace EVLELOR.DataContexts
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Reflection;
    using System.Linq.Expressions;
    using System;
    
    
	public partial class MainDCDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Calls dbo.P_TRM_GET_WARNINGS with no arguments and maps each returned row onto
		/// P_TRM_GET_WARNINGSResult. Rows are read as the result is enumerated, and an
		/// ISingleResult can be enumerated only once, so a caller that needs the rows twice must
		/// first copy them, for example with ToList.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_WARNINGS")]
		public ISingleResult<P_TRM_GET_WARNINGSResult> P_TRM_GET_WARNINGS()
		{
			// GetCurrentMethod has to run inside this method body, because it returns this
			// method's MethodInfo and that is where the FunctionAttribute naming the procedure
			// lives; moving the call into a shared helper would make LINQ to SQL read the helper's
			// attributes instead.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// The cast holds because the declared return type tells LINQ to SQL to map one result
			// set onto the result class; changing the return type without changing the attribute
			// mapping breaks this cast at run time.
			return ((ISingleResult<P_TRM_GET_WARNINGSResult>)(result.ReturnValue));
		}

		/// <summary>
		/// All four arguments are nullable, and a null is sent as a database NULL rather than being
		/// rejected here. The date parameter is typed DateTime on the SQL side, whose range begins
		/// in 1753, so DateTime.MinValue cannot be passed through.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNER")]
		public ISingleResult<P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNERResult> P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNER([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> action)
		{
			// Arguments are matched to the method's parameters by position, so this list must keep
			// the same order as the signature; swapping gid_oid and oid here would silently send
			// each value to the other parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, date, action);
			return ((ISingleResult<P_TRM_GET_TIMEFORB_RESOURCES_FOR_OWNERResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the procedure's integer return value rather than rows. The type argument is
		/// declared VarChar(10), so it is sent as non-Unicode text of at most ten characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_OPERATOR_LOGOUT")]
		public int P_TRM_OPERATOR_LOGOUT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> o_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> c_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> r_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string type)
		{
			// Seven values are passed in signature order; the three pairs of Int parameters are
			// easy to transpose, and since all are int? the compiler cannot catch a swap.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), o_gid, oid, c_gid, cid, r_gid, rid, type);
			// For a function mapped to int, ReturnValue carries the procedure's return value boxed
			// as an int, so it is unboxed directly.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls dbo.P_TRM_OWNER_DELETE with the target pair and the lm_oper pair and returns the
		/// procedure's integer return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_OWNER_DELETE")]
		public int P_TRM_OWNER_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			// The lm_oper values travel last, matching their position in the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, oid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns rows of P_TRM_OWNERS_GETALL_FOR_RESOURCESResult. The filter is NVarChar(150), so
		/// Unicode text is preserved, while del_stat is a single non-Unicode character.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_OWNERS_GETALL_FOR_RESOURCES")]
		public ISingleResult<P_TRM_OWNERS_GETALL_FOR_RESOURCESResult> P_TRM_OWNERS_GETALL_FOR_RESOURCES([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string filter)
		{
			// Five values in signature order; filtering on del_stat and filter takes place in the
			// procedure, not here.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rid, rid, type, del_stat, filter);
			return ((ISingleResult<P_TRM_OWNERS_GETALL_FOR_RESOURCESResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.P_TRM_RECALC_ALL_EVENTS without arguments and returns its integer return value;
		/// nothing on the client side limits how long the call runs beyond the context's command
		/// timeout.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RECALC_ALL_EVENTS")]
		public int P_TRM_RECALC_ALL_EVENTS()
		{
			// With no arguments, only the method's own MethodInfo is passed, which still carries
			// the procedure name.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the rows produced for one gid and rid pair, mapped onto
		/// P_TRM_RESOURCE_GET_INFOResult; the result is still a sequence, so a caller wanting one
		/// record must take it from the enumeration.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCE_GET_INFO")]
		public ISingleResult<P_TRM_RESOURCE_GET_INFOResult> P_TRM_RESOURCE_GET_INFO([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid)
		{
			// Two values, matched by position to gid and rid.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, rid);
			return ((ISingleResult<P_TRM_RESOURCE_GET_INFOResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns rows of P_TRM_RESOURCE_GRP_GETALL_FOR_ACResult for a gid_cid and cid pair,
		/// further narrowed by res_grp_type as the procedure applies it.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCE_GRP_GETALL_FOR_AC")]
		public ISingleResult<P_TRM_RESOURCE_GRP_GETALL_FOR_ACResult> P_TRM_RESOURCE_GRP_GETALL_FOR_AC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> res_grp_type)
		{
			// Three values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, res_grp_type);
			return ((ISingleResult<P_TRM_RESOURCE_GRP_GETALL_FOR_ACResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same argument shape as the owners variant below but mapped onto a different result
		/// class, so the two methods cannot be swapped without changing how callers read the rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALL")]
		public ISingleResult<P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult> P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// gid_rgid, rgid and del_stat are sent in that order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, del_stat);
			return ((ISingleResult<P_TRM_RESOURCE_GRP_MEMBER_CARDS_GETALLResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns rows of P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALLResult for one rgid pair and
		/// del_stat value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALL")]
		public ISingleResult<P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALLResult> P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// Argument order mirrors the member-cards method above.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, del_stat);
			return ((ISingleResult<P_TRM_RESOURCE_GRP_MEMBER_OWNERS_GETALLResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls dbo.P_TRM_RESOURCE_GRP_RIGHTS_DELETE and returns the procedure's integer return
		/// value; any meaning given to that number is defined by the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCE_GRP_RIGHTS_DELETE")]
		public int P_TRM_RESOURCE_GRP_RIGHTS_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			// The rgid pair comes first and the lm_oper pair second, as in the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns rows of P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult; res_type is an Int and del_stat
		/// a single VarChar character.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCE_GRP_RIGHTS_GETALL")]
		public ISingleResult<P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult> P_TRM_RESOURCE_GRP_RIGHTS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> res_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// Four values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, res_type, del_stat);
			return ((ISingleResult<P_TRM_RESOURCE_GRP_RIGHTS_GETALLResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The longest write call here, with nine parameters: four gid and id pairs followed by
		/// key_stat as a single non-Unicode character. It returns the procedure's integer return
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCE_SAVE_FOR_AC")]
		public int P_TRM_RESOURCE_SAVE_FOR_AC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string key_stat)
		{
			// All nine values are passed positionally; with eight consecutive int? arguments, any
			// reordering at the call site compiles and sends values to the wrong parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, gid_cid, cid, gid_rid, rid, lm_oper_gid, lm_oper_id, key_stat);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// l_code is declared VarChar(128), so it is sent as non-Unicode text of up to 128
		/// characters; the method returns the procedure's integer return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_CHANGE_L_CODE")]
		public int P_TRM_RESOURCES_CHANGE_L_CODE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string l_code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			// gid_rid, rid, l_code, then the lm_oper pair, in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rid, rid, l_code, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls dbo.P_TRM_RESOURCES_DELETE_FOR_AC for one gid_cid and cid pair and returns the
		/// procedure's integer return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_DELETE_FOR_AC")]
		public int P_TRM_RESOURCES_DELETE_FOR_AC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			// Four values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// res_types is a VarChar(50) string rather than an int, so several values can travel in
		/// one argument; how it is split is up to the procedure. Rows are mapped onto
		/// P_TRM_RESOURCES_GETALL_FOR_OWNERResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_GETALL_FOR_OWNER")]
		public ISingleResult<P_TRM_RESOURCES_GETALL_FOR_OWNERResult> P_TRM_RESOURCES_GETALL_FOR_OWNER([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string res_types, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// Four values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, res_types, del_stat);
			return ((ISingleResult<P_TRM_RESOURCES_GETALL_FOR_OWNERResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments and returns every row the procedure yields as
		/// P_TRM_RESOURCES_GETALL_FOR_REPLACEResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_GETALL_FOR_REPLACE")]
		public ISingleResult<P_TRM_RESOURCES_GETALL_FOR_REPLACEResult> P_TRM_RESOURCES_GETALL_FOR_REPLACE()
		{
			// Only the MethodInfo is passed, which still identifies the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_TRM_RESOURCES_GETALL_FOR_REPLACEResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns rows of P_TRM_RESOURCES_STATUS_GETALL_FOR_ACResult for one gid_cid and cid pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_STATUS_GETALL_FOR_AC")]
		public ISingleResult<P_TRM_RESOURCES_STATUS_GETALL_FOR_ACResult> P_TRM_RESOURCES_STATUS_GETALL_FOR_AC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid)
		{
			// Two values, gid_cid then cid.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid);
			return ((ISingleResult<P_TRM_RESOURCES_STATUS_GETALL_FOR_ACResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The only selector is del_stat, a single VarChar character; passing null sends NULL and
		/// leaves its handling to the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_RESOURCES_STATUS_GETALL_FOR_KM")]
		public ISingleResult<P_TRM_RESOURCES_STATUS_GETALL_FOR_KMResult> P_TRM_RESOURCES_STATUS_GETALL_FOR_KM([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// One value after the MethodInfo.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), del_stat);
			return ((ISingleResult<P_TRM_RESOURCES_STATUS_GETALL_FOR_KMResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends a gid_rid and rid pair with an Int state and returns the procedure's integer
		/// return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_SET_OWNER_RES_STATE_DS")]
		public int P_TRM_SET_OWNER_RES_STATE_DS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> state)
		{
			// Three values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rid, rid, state);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// struct_type is VarChar(16) and del_stat VarChar(1); rows are mapped onto
		/// P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_TIME_STRUCT_GETALL_FOR_TREST")]
		public ISingleResult<P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult> P_TRM_TIME_STRUCT_GETALL_FOR_TREST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string struct_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// gid_tid, tid, struct_type, del_stat, in that order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_tid, tid, struct_type, del_stat);
			return ((ISingleResult<P_TRM_TIME_STRUCT_GETALL_FOR_TRESTResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.P_TRM_TRUNCATE_LOG without arguments and returns its integer return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_TRUNCATE_LOG")]
		public int P_TRM_TRUNCATE_LOG()
		{
			// Only the MethodInfo is passed.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes three gid and id pairs and an Int logon_type, and returns the procedure's integer
		/// return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_USER_LOGIN")]
		public int P_TRM_USER_LOGIN([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> logon_type)
		{
			// Seven int? values in signature order; as with the other long lists, the compiler
			// cannot detect a transposed pair.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, gid_cid, cid, gid_rid, rid, logon_type);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The P_VAR family below shares a VarChar(16) varname key and differs by value type; this
		/// one stores a DateTime, which must fall inside the SQL datetime range starting in 1753.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_D_SET")]
		public int P_VAR_D_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> vald)
		{
			// varname then vald.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, vald);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends an Int increment for varname. Whether a missing variable is created or an overflow
		/// past the Int limit of 2147483647 is reported is decided by the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_I_INC")]
		public int P_VAR_I_INC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> incvali)
		{
			// varname then incvali.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, incvali);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sets an Int value for varname and returns the procedure's integer return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_I_SET")]
		public int P_VAR_I_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vali)
		{
			// varname then vali.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, vali);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The increment is Decimal(20,6): six digits after the point and at most fourteen before
		/// it, so 12.3456789 carries one more fractional digit than the parameter holds.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_N_INC")]
		public int P_VAR_N_INC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(20,6)")] System.Nullable<decimal> incvaln)
		{
			// varname then incvaln.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, incvaln);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same Decimal(20,6) bounds as the increment above, here for a value that replaces the
		/// stored one.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_N_SET")]
		public int P_VAR_N_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(20,6)")] System.Nullable<decimal> valn)
		{
			// varname then valn.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, valn);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// vals is VarChar(80), so string values are sent as non-Unicode text of up to eighty
		/// characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_S_SET")]
		public int P_VAR_S_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(80)")] string vals)
		{
			// varname then vals.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, vals);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes all four value kinds at once: string, Int, Decimal(20,6) and DateTime, each with
		/// the same declared type as in its single-type counterpart above. Any of them may be null,
		/// and which ones the procedure stores is decided there.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_SET")]
		public int P_VAR_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(80)")] string vals, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vali, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(20,6)")] System.Nullable<decimal> valn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> vald)
		{
			// Five values in signature order; vals, vali, valn and vald have different CLR types,
			// so misordering them here fails at compile time only where the types differ.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, vals, vali, valn, vald);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The paging procedures that follow take rowcnt and pageindex to select a page, an
		/// order_column name, a dir of at most four characters and a search string; all are passed
		/// through unchanged, so sorting, paging and searching happen in the procedure. Here
		/// search_str is NVarChar(50).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_AC_WITH_OWNERS_GETALL")]
		public ISingleResult<P_WEB_AC_WITH_OWNERS_GETALLResult> P_WEB_AC_WITH_OWNERS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str)
		{
			// rowcnt, pageindex, order_column, dir and search_str, in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str);
			return ((ISingleResult<P_WEB_AC_WITH_OWNERS_GETALLResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same paging shape as above, but search_str is declared VarChar(50) instead of
		/// NVarChar(50), so the search text is sent as non-Unicode.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_ALLDEVSTS_GETALL")]
		public ISingleResult<P_WEB_ALLDEVSTS_GETALLResult> P_WEB_ALLDEVSTS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string search_str)
		{
			// Same five values as the other paging calls.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str);
			return ((ISingleResult<P_WEB_ALLDEVSTS_GETALLResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Pages rows by rowcnt and pageindex and narrows them by a gid_rid and rid pair, a gid_oid
		/// and oid pair, a date_start and date_end window, a VarChar(16) type and del_stat. It
		/// takes no order_column, dir or search string.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_BOOKING_GETALL")]
		public ISingleResult<P_WEB_BOOKING_GETALLResult> P_WEB_BOOKING_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_end, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			// Ten values in signature order; the paging pair comes first here, unlike
			// P_WEB_HISTORY where it follows the id pairs.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, gid_rid, rid, gid_oid, oid, date_start, date_end, type, del_stat);
			return ((ISingleResult<P_WEB_BOOKING_GETALLResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same paging shape as P_WEB_AC_WITH_OWNERS_GETALL, with a Unicode search_str, mapped onto
		/// P_WEB_CABINET_STATUS_GETALLResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_CABINET_STATUS_GETALL")]
		public ISingleResult<P_WEB_CABINET_STATUS_GETALLResult> P_WEB_CABINET_STATUS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str)
		{
			// Five values in signature order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str);
			return ((ISingleResult<P_WEB_CABINET_STATUS_GETALLResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Combines two id pairs with the standard paging, ordering and Unicode search arguments,
		/// plus a VarChar(10) lang value. The id pairs come before rowcnt and pageindex, so this
		/// order differs from the other paging methods.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_HISTORY")]
		public ISingleResult<P_WEB_HISTORYResult> P_WEB_HISTORY([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string lang)
		{
			// Ten values in signature order, starting with the gid_oid and oid pair rather than
			// the paging pair.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, gid_rid, rid, rowcnt, pageindex, order_column, dir, search_str, lang);
			return ((ISingleResult<P_WEB_HISTORYResult>)(result.ReturnValue));
		}
	}
}

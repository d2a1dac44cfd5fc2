#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System;

	public partial class MainDCDataContext : System.Data.Linq.DataContext
	{
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RES_GRP_OWNER_DEL_BY_RGROUP")]
		public int P_TBL_L_RES_GRP_OWNER_DEL_BY_RGROUP([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RES_GRP_OWNER_GETALL")]
		public ISingleResult<P_TBL_L_RES_GRP_OWNER_GETALLResult> P_TBL_L_RES_GRP_OWNER_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, gid_oid, oid, del_stat);
			return ((ISingleResult<P_TBL_L_RES_GRP_OWNER_GETALLResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RESOURCE_GRP_ADDMOD")]
		public int P_TBL_L_RESOURCE_GRP_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, gid_rid, rid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RESOURCE_GRP_EXPORT")]
		public ISingleResult<P_TBL_L_RESOURCE_GRP_EXPORTResult> P_TBL_L_RESOURCE_GRP_EXPORT()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_TBL_L_RESOURCE_GRP_EXPORTResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RIGHTS_ADD")]
		public int P_TBL_L_RIGHTS_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, gid_oid, oid, gid_rgid, rgid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RIGHTS_ADD2")]
		public int P_TBL_L_RIGHTS_ADD2([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, gid_oid, oid, gid_rgid, rgid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RIGHTS_DEL")]
		public int P_TBL_L_RIGHTS_DEL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, gid_oid, oid, gid_rgid, rgid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RIGHTS_DEL_BY_RGROUP")]
		public int P_TBL_L_RIGHTS_DEL_BY_RGROUP([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RIGHTS_EXPORT")]
		public ISingleResult<P_TBL_L_RIGHTS_EXPORTResult> P_TBL_L_RIGHTS_EXPORT()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_TBL_L_RIGHTS_EXPORTResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RIGHTS_GET")]
		public ISingleResult<P_TBL_L_RIGHTS_GETResult> P_TBL_L_RIGHTS_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, gid_oid, oid, gid_rgid, rgid);
			return ((ISingleResult<P_TBL_L_RIGHTS_GETResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_OWNER_ADD")]
		public int P_TBL_L_TREST_OWNER_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, gid_tid, tid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_OWNER_GET")]
		public ISingleResult<P_TBL_L_TREST_OWNER_GETResult> P_TBL_L_TREST_OWNER_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_oid, oid, gid_tid, tid, del_stat);
			return ((ISingleResult<P_TBL_L_TREST_OWNER_GETResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_OWNER_GET_BY_TID")]
		public ISingleResult<P_TBL_L_TREST_OWNER_GET_BY_TIDResult> P_TBL_L_TREST_OWNER_GET_BY_TID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_tid, tid, del_stat);
			return ((ISingleResult<P_TBL_L_TREST_OWNER_GET_BY_TIDResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TID")]
		public ISingleResult<P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TIDResult> P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_tid, tid);
			return ((ISingleResult<P_TBL_L_TREST_OWNER_RIGHTS_GET_BY_TIDResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_OWNER_SET_DEL_STAT_BY_TID")]
		public int P_TBL_L_TREST_OWNER_SET_DEL_STAT_BY_TID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_tid, tid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_RESOURCE_ADD")]
		public int P_TBL_L_TREST_RESOURCE_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rid, rid, gid_tid, tid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_RESOURCE_GET")]
		public ISingleResult<P_TBL_L_TREST_RESOURCE_GETResult> P_TBL_L_TREST_RESOURCE_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rid, rid, gid_tid, tid, del_stat);
			return ((ISingleResult<P_TBL_L_TREST_RESOURCE_GETResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_RESOURCE_GRP_ADD")]
		public int P_TBL_L_TREST_RESOURCE_GRP_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, gid_tid, tid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_RESOURCE_GRP_GET")]
		public ISingleResult<P_TBL_L_TREST_RESOURCE_GRP_GETResult> P_TBL_L_TREST_RESOURCE_GRP_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, gid_tid, tid, del_stat);
			return ((ISingleResult<P_TBL_L_TREST_RESOURCE_GRP_GETResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_RESOURCE_GRP_SET_DEL_STAT_BY_TID")]
		public int P_TBL_L_TREST_RESOURCE_GRP_SET_DEL_STAT_BY_TID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_tid, tid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_TREST_RESOURCE_SET_DEL_STAT_BY_TID")]
		public int P_TBL_L_TREST_RESOURCE_SET_DEL_STAT_BY_TID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_tid, tid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_LOG_ADD")]
		public int P_TBL_LOG_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string log_typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_k, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_e, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> r_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> o_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> c_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> o_gid2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> c_gid2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string desc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(20,6)")] System.Nullable<decimal> value, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> ext_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), log_typ, vba, chn, dct, bit, date_k, date_e, r_gid, rid, o_gid, oid, c_gid, cid, o_gid2, oid2, c_gid2, cid2, desc, value, ext_id);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_LOG_BIN_EXPORT")]
		public ISingleResult<P_TBL_LOG_BIN_EXPORTResult> P_TBL_LOG_BIN_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid);
			return ((ISingleResult<P_TBL_LOG_BIN_EXPORTResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_LOGGED_USER_EXPORT")]
		public ISingleResult<P_TBL_LOGGED_USER_EXPORTResult> P_TBL_LOGGED_USER_EXPORT()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_TBL_LOGGED_USER_EXPORTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_MESSAGE_ADDMOD")]
		public int P_TBL_MESSAGE_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(2000)")] string from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] string to, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(400)")] string subject, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string body, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string body_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> create_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> send_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string status, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, mid, type, from, to, subject, body, body_type, create_date, send_date, status, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_MESSAGE_GET")]
		public ISingleResult<P_TBL_MESSAGE_GETResult> P_TBL_MESSAGE_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, mid);
			return ((ISingleResult<P_TBL_MESSAGE_GETResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_MESSAGE_GETALL_BY_PARAMS")]
		public ISingleResult<P_TBL_MESSAGE_GETALL_BY_PARAMSResult> P_TBL_MESSAGE_GETALL_BY_PARAMS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string body_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> create_date_from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> create_date_to, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> send_date_from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> send_date_to, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string status, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, body_type, create_date_from, create_date_to, send_date_from, send_date_to, status, del_stat);
			return ((ISingleResult<P_TBL_MESSAGE_GETALL_BY_PARAMSResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_MESSAGE_SET_STATUS")]
		public int P_TBL_MESSAGE_SET_STATUS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> mid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string status, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, mid, status, del_stat);
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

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
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_BIO_ID_ADDMOD")]
		public int P_TBL_OWNER_BIO_ID_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string tpl_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpl_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary tpl_data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string tpl_desc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, oid, tpl_type, tpl_num, tpl_data, tpl_desc, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_BIO_ID_GETALL")]
		public ISingleResult<P_TBL_OWNER_BIO_ID_GETALLResult> P_TBL_OWNER_BIO_ID_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string tpl_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpl_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_OWNER_BIO_ID_GETALLResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, oid, tpl_type, tpl_num, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_EXPORT")]
		public ISingleResult<P_TBL_OWNER_EXPORTResult> P_TBL_OWNER_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			var result = ((ISingleResult<P_TBL_OWNER_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_GRP_EXPORT")]
		public ISingleResult<P_TBL_OWNER_GRP_EXPORTResult> P_TBL_OWNER_GRP_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			var result = ((ISingleResult<P_TBL_OWNER_GRP_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_PHOTO_EXPORT")]
		public ISingleResult<P_TBL_OWNER_PHOTO_EXPORTResult> P_TBL_OWNER_PHOTO_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			var result = ((ISingleResult<P_TBL_OWNER_PHOTO_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_RES_STATE_ADDMOD")]
		public int P_TBL_OWNER_RES_STATE_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> r_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> o_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> state, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> mod_date)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), r_gid, rid, o_gid, oid, state, mod_date).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_RES_STATE_EXPORT")]
		public ISingleResult<P_TBL_OWNER_RES_STATE_EXPORTResult> P_TBL_OWNER_RES_STATE_EXPORT()
		{
			var result = ((ISingleResult<P_TBL_OWNER_RES_STATE_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_OWNER_RES_STATE_GETALL")]
		public ISingleResult<P_TBL_OWNER_RES_STATE_GETALLResult> P_TBL_OWNER_RES_STATE_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> state)
		{
			var result = ((ISingleResult<P_TBL_OWNER_RES_STATE_GETALLResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid_rid, rid, gid_oid, oid, state).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_ADDMOD")]
		public int P_TBL_PRG_PARAMS_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PAR_NUM", DbType="Int")] System.Nullable<int> pAR_NUM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP1", DbType="NVarChar(50)")] string pROP1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP2", DbType="NVarChar(250)")] string pROP2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP3", DbType="Int")] System.Nullable<int> pROP3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP4", DbType="Int")] System.Nullable<int> pROP4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP5", DbType="Int")] System.Nullable<int> pROP5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP6", DbType="DateTime")] System.Nullable<System.DateTime> pROP6)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gID, pAR_NUM, pROP1, pROP2, pROP3, pROP4, pROP5, pROP6).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_DELETE")]
		public int P_TBL_PRG_PARAMS_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PAR_NUM", DbType="Int")] System.Nullable<int> pAR_NUM)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gID, pAR_NUM).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_EXPORT")]
		public ISingleResult<P_TBL_PRG_PARAMS_EXPORTResult> P_TBL_PRG_PARAMS_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			var result = ((ISingleResult<P_TBL_PRG_PARAMS_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_GET")]
		public ISingleResult<P_TBL_PRG_PARAMS_GETResult> P_TBL_PRG_PARAMS_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> par_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string prop1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(250)")] string prop2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> prop6)
		{
			var result = ((ISingleResult<P_TBL_PRG_PARAMS_GETResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, par_num, prop1, prop2, prop3, prop4, prop5, prop6).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_TRIGGER_EXPORT")]
		public ISingleResult<P_TBL_PRG_TRIGGER_EXPORTResult> P_TBL_PRG_TRIGGER_EXPORT()
		{
			var result = ((ISingleResult<P_TBL_PRG_TRIGGER_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_VARS_ADDMOD")]
		public int P_TBL_PRG_VARS_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAR_NAME", DbType="VarChar(16)")] string vAR_NAME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALS", DbType="VarChar(80)")] string vALS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALI", DbType="Int")] System.Nullable<int> vALI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALN", DbType="Decimal(18,0)")] System.Nullable<decimal> vALN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALD", DbType="DateTime")] System.Nullable<System.DateTime> vALD)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gID, vAR_NAME, vALS, vALI, vALN, vALD).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_VARS_DELETE")]
		public int P_TBL_PRG_VARS_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAR_NAME", DbType="VarChar(16)")] string vAR_NAME)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gID, vAR_NAME).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_VARS_EXPORT")]
		public ISingleResult<P_TBL_PRG_VARS_EXPORTResult> P_TBL_PRG_VARS_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			var result = ((ISingleResult<P_TBL_PRG_VARS_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_VARS_GET")]
		public ISingleResult<P_TBL_PRG_VARS_GETResult> P_TBL_PRG_VARS_GET([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAR_NAME", DbType="VarChar(16)")] string vAR_NAME)
		{
			var result = ((ISingleResult<P_TBL_PRG_VARS_GETResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gID, vAR_NAME).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_VARS_GETALL")]
		public ISingleResult<P_TBL_PRG_VARS_GETALLResult> P_TBL_PRG_VARS_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAR_NAME", DbType="VarChar(16)")] string vAR_NAME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALS", DbType="VarChar(80)")] string vALS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALI", DbType="Int")] System.Nullable<int> vALI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALN", DbType="Decimal(20,6)")] System.Nullable<decimal> vALN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALD", DbType="DateTime")] System.Nullable<System.DateTime> vALD)
		{
			var result = ((ISingleResult<P_TBL_PRG_VARS_GETALLResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gID, vAR_NAME, vALS, vALI, vALN, vALD).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_ADDMOD")]
		public int P_TBL_RESOURCE_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(500)")] string description, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string l_code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> l_bid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> l_vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> l_chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> l_dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> l_bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> weight_valid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> weight_diff_limit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> value_storage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> double_ident, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> inside_key, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> scale, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> usb_charger, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, rid, gid_tid, tid, type, name, description, mask, l_code, l_bid, l_vba, l_chn, l_dct, l_bit, weight_valid, weight_diff_limit, value_storage, double_ident, inside_key, scale, usb_charger, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_EXPORT")]
		public ISingleResult<P_TBL_RESOURCE_EXPORTResult> P_TBL_RESOURCE_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), type, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GET")]
		public ISingleResult<P_TBL_RESOURCE_GETResult> P_TBL_RESOURCE_GET([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RID", DbType="Int")] System.Nullable<int> rID)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GETResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gID, rID).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GET_BY_L_CODE")]
		public ISingleResult<P_TBL_RESOURCE_GET_BY_L_CODEResult> P_TBL_RESOURCE_GET_BY_L_CODE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string l_code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GET_BY_L_CODEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), l_code, type, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GET_BY_VBA_CHN")]
		public ISingleResult<P_TBL_RESOURCE_GET_BY_VBA_CHNResult> P_TBL_RESOURCE_GET_BY_VBA_CHN([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GET_BY_VBA_CHNResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, vba, chn, type, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GET_BYNAME")]
		public ISingleResult<P_TBL_RESOURCE_GET_BYNAMEResult> P_TBL_RESOURCE_GET_BYNAME([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GET_BYNAMEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), name, type, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GETALL_BYTYPE")]
		public ISingleResult<P_TBL_RESOURCE_GETALL_BYTYPEResult> P_TBL_RESOURCE_GETALL_BYTYPE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GETALL_BYTYPEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), type, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GRP_ADDMOD")]
		public int P_TBL_RESOURCE_GRP_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(200)")] string group_name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string group_desc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, rgid, gid_tid, tid, type, group_name, group_desc, mask, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GRP_DELETE")]
		public int P_TBL_RESOURCE_GRP_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, rgid, lm_oper_gid, lm_oper_id).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GRP_EXPORT")]
		public ISingleResult<P_TBL_RESOURCE_GRP_EXPORTResult> P_TBL_RESOURCE_GRP_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GRP_EXPORTResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GRP_GET")]
		public ISingleResult<P_TBL_RESOURCE_GRP_GETResult> P_TBL_RESOURCE_GRP_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GRP_GETResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, rgid).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GRP_GETALL")]
		public ISingleResult<P_TBL_RESOURCE_GRP_GETALLResult> P_TBL_RESOURCE_GRP_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(100)")] string types, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GRP_GETALLResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), types, search_str, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_GRP_GETALL_BYTYPE")]
		public ISingleResult<P_TBL_RESOURCE_GRP_GETALL_BYTYPEResult> P_TBL_RESOURCE_GRP_GETALL_BYTYPE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			var result = ((ISingleResult<P_TBL_RESOURCE_GRP_GETALL_BYTYPEResult>)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), type, del_stat).ReturnValue));
			return result;
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_RESOURCE_SET_DEL_STAT")]
		public int P_TBL_RESOURCE_SET_DEL_STAT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			var result = ((int)(this.ExecuteMethodCall(this, ((System.Reflection.MethodInfo)(System.Reflection.MethodInfo.GetCurrentMethod())), gid, rid, del_stat, lm_oper_gid, lm_oper_id).ReturnValue));
			return result;
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace EVLELOR.DataContexts
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="AKCSDBV10")]
	public partial class MainDCDataContext : System.Data.Linq.DataContext
	{
		
    	public MainDCDataContext() : 
				base(global::EVLELOR.Properties.Settings.Default.AKCSDBV10ConnectionString, mappingSource)
		{
		}
		
		public MainDCDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public MainDCDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public MainDCDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public MainDCDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_INFO_ALIAS")]
		public ISingleResult<P_INFO_ALIASResult> P_INFO_ALIAS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid);
			return ((ISingleResult<P_INFO_ALIASResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_INFO_COUNTS")]
		public ISingleResult<P_INFO_COUNTSResult> P_INFO_COUNTS()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_INFO_COUNTSResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_STAT_KP_ERROR")]
		public ISingleResult<P_STAT_KP_ERRORResult> P_STAT_KP_ERROR([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string dir)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), order_column, dir);
			return ((ISingleResult<P_STAT_KP_ERRORResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_STAT_KP_ERROR_CLEAR")]
		public int P_STAT_KP_ERROR_CLEAR()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SYS_GET_TABLE_SIZES")]
		public ISingleResult<P_SYS_GET_TABLE_SIZESResult> P_SYS_GET_TABLE_SIZES()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_SYS_GET_TABLE_SIZESResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SYS_LOG")]
		public int P_SYS_LOG([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string log_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1024)")] string message, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement data)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), log_type, message, data);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SYS_LOG2")]
		public int P_SYS_LOG2([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string log_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1024)")] string message, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement data)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_type, message, data);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_ADDMOD")]
		public int P_TBL_ACCESS_CODE_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> code_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string codename, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(64)")] string pincode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, cid, gid_tid, tid, code_type, code, enc_passwd, codename, mask, pincode, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_DELETE")]
		public int P_TBL_ACCESS_CODE_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_cid, cid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_EXPORT")]
		public ISingleResult<P_TBL_ACCESS_CODE_EXPORTResult> P_TBL_ACCESS_CODE_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid);
			return ((ISingleResult<P_TBL_ACCESS_CODE_EXPORTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_GET")]
		public ISingleResult<P_TBL_ACCESS_CODE_GETResult> P_TBL_ACCESS_CODE_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, cid, enc_passwd);
			return ((ISingleResult<P_TBL_ACCESS_CODE_GETResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_GET_BYCODE")]
		public ISingleResult<P_TBL_ACCESS_CODE_GET_BYCODEResult> P_TBL_ACCESS_CODE_GET_BYCODE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string code, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> code_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), code, code_type, del_stat, enc_passwd);
			return ((ISingleResult<P_TBL_ACCESS_CODE_GET_BYCODEResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_GETALL")]
		public ISingleResult<P_TBL_ACCESS_CODE_GETALLResult> P_TBL_ACCESS_CODE_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string enc_passwd)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, type, del_stat, enc_passwd);
			return ((ISingleResult<P_TBL_ACCESS_CODE_GETALLResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_SET_DEL_STAT")]
		public int P_TBL_ACCESS_CODE_SET_DEL_STAT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, cid, del_stat, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ACCESS_CODE_SET_NAME")]
		public int P_TBL_ACCESS_CODE_SET_NAME([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string codename, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, cid, codename, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_GARROLIA_STAT_ADDMOD")]
		public int P_TBL_GARROLIA_STAT_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string obj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string val_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> val_int, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string val_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> val_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), obj_type, gid, id, val_type, val_int, val_str, val_date, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_GARROLIA_STAT_GET")]
		public ISingleResult<P_TBL_GARROLIA_STAT_GETResult> P_TBL_GARROLIA_STAT_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string obj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string val_type)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), obj_type, gid, id, val_type);
			return ((ISingleResult<P_TBL_GARROLIA_STAT_GETResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_GARROLIA_STAT_GETALL")]
		public ISingleResult<P_TBL_GARROLIA_STAT_GETALLResult> P_TBL_GARROLIA_STAT_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string obj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string val_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), obj_type, gid, id, val_type, del_stat);
			return ((ISingleResult<P_TBL_GARROLIA_STAT_GETALLResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ALLDEVSTS_ADDMOD")]
		public int P_TBL_ALLDEVSTS_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> state, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string data, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, vba, chn, dct, bit, state, data, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ALLDEVSTS_EXPORT")]
		public ISingleResult<P_TBL_ALLDEVSTS_EXPORTResult> P_TBL_ALLDEVSTS_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid);
			return ((ISingleResult<P_TBL_ALLDEVSTS_EXPORTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_ALLDEVSTS_GET")]
		public ISingleResult<P_TBL_ALLDEVSTS_GETResult> P_TBL_ALLDEVSTS_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, vba, chn, dct, bit);
			return ((ISingleResult<P_TBL_ALLDEVSTS_GETResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_BOOKING_ADDMOD")]
		public int P_TBL_BOOKING_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_end, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, bid, gid_rid, rid, gid_oid, oid, date_start, date_end, type, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_BOOKING_DELETE")]
		public int P_TBL_BOOKING_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, bid, lm_oper_gid, lm_oper_id);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_BOOKING_DELETE_EXPIRED")]
		public int P_TBL_BOOKING_DELETE_EXPIRED()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_BOOKING_DELETE_IF_KEY_NOT_PICKEDUP")]
		public int P_TRM_BOOKING_DELETE_IF_KEY_NOT_PICKEDUP([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> MINUTES)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), MINUTES);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_BOOKING_GET")]
		public ISingleResult<P_TBL_BOOKING_GETResult> P_TBL_BOOKING_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, bid);
			return ((ISingleResult<P_TBL_BOOKING_GETResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_BOOKING_GETALL_BY_PARAMS")]
		public ISingleResult<P_TBL_BOOKING_GETALL_BY_PARAMSResult> P_TBL_BOOKING_GETALL_BY_PARAMS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_start, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_end, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rid, rid, gid_oid, oid, date_start, date_end, type, del_stat);
			return ((ISingleResult<P_TBL_BOOKING_GETALL_BY_PARAMSResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_COMMANDS_EXPORT")]
		public ISingleResult<P_TBL_COMMANDS_EXPORTResult> P_TBL_COMMANDS_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid);
			return ((ISingleResult<P_TBL_COMMANDS_EXPORTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_DEVICE_EXPORT")]
		public ISingleResult<P_TBL_DEVICE_EXPORTResult> P_TBL_DEVICE_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid);
			return ((ISingleResult<P_TBL_DEVICE_EXPORTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_EXTID_ADDMOD")]
		public int P_TBL_EXTID_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(256)")] string ext_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, ext_id, gid, id, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_EXTID_EXPORT")]
		public ISingleResult<P_TBL_EXTID_EXPORTResult> P_TBL_EXTID_EXPORT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid);
			return ((ISingleResult<P_TBL_EXTID_EXPORTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_EXTID_GET")]
		public ISingleResult<P_TBL_EXTID_GETResult> P_TBL_EXTID_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(256)")] string ext_id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, ext_id);
			return ((ISingleResult<P_TBL_EXTID_GETResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_EXTID_GET_BY_GID_ID")]
		public ISingleResult<P_TBL_EXTID_GET_BY_GID_IDResult> P_TBL_EXTID_GET_BY_GID_ID([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, gid, id);
			return ((ISingleResult<P_TBL_EXTID_GET_BY_GID_IDResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_OWNER_GRP_EXPORT")]
		public ISingleResult<P_TBL_L_OWNER_GRP_EXPORTResult> P_TBL_L_OWNER_GRP_EXPORT()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_TBL_L_OWNER_GRP_EXPORTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_L_RES_GRP_OWNER_ADD")]
		public int P_TBL_L_RES_GRP_OWNER_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rgid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid_rgid, rgid, gid_oid, oid, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

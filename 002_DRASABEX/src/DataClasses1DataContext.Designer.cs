using System.Data.Linq;

namespace DRASABEX {
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="AKCSDBV10")]
	public class DataClasses1DataContext : global::System.Data.Linq.DataContext {
		
		private static global::System.Data.Linq.Mapping.MappingSource mappingSource = new global::System.Data.Linq.Mapping.AttributeMappingSource();
		
		public System.Data.Linq.Table<ALLDEVST> ALLDEVSTs {
			get {
				return this.GetTable<ALLDEVST>();
			}
		}

		
		public System.Data.Linq.Table<COMMAND> COMMANDs {
			get {
				return this.GetTable<COMMAND>();
			}
		}

        public System.Data.Linq.Table<DEVICE> DEVICEs
        {
            get {
				return this.GetTable<DEVICE>();
			}
		}

		
		public System.Data.Linq.Table<LOG_BIN> LOG_BINs {
			get {
				return this.GetTable<LOG_BIN>();
			}
		}

		
		public System.Data.Linq.Table<LOGGED_USER> LOGGED_USERs {
			get {
				return this.GetTable<LOGGED_USER>();
			}
		}

		
		public System.Data.Linq.Table<PRG_TRIGGER> PRG_TRIGGERs {
			get {
				return this.GetTable<PRG_TRIGGER>();
			}
		}

		
		public System.Data.Linq.Table<PRG_VAR> PRG_VARs {
			get {
				return this.GetTable<PRG_VAR>();
			}
		}
		
		public System.Data.Linq.Table<RESOURCE> RESOURCEs {
			get {
				return this.GetTable<RESOURCE>();
			}
		}

        public System.Data.Linq.Table<RESOURCE_GRP> RESOURCE_GRPs
        {
            get
            {
                return this.GetTable<RESOURCE_GRP>();
            }
        }

		
		public System.Data.Linq.Table<SCRIPT> SCRIPTs {
			get {
				return this.GetTable<SCRIPT>();
			}
		}

		
		public System.Data.Linq.Table<USER_COMMAND> USER_COMMANDs {
			get {
				return this.GetTable<USER_COMMAND>();
			}
		}

		
		public System.Data.Linq.Table<PRG_PARAM> PRG_PARAMs {
			get {
				return this.GetTable<PRG_PARAM>();
			}
		}

        public DataClasses1DataContext() :
            base(global::DRASABEX.Properties.Settings.Default.AKCSDBV10ConnectionString2, mappingSource)
        {
        }

        public DataClasses1DataContext(string connection) :
            base(connection, mappingSource)
        {
        }

		
		public DataClasses1DataContext(global::System.Data.IDbConnection connection) : 
				base(connection, mappingSource) {
		}

		
		public DataClasses1DataContext(string connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) : 
            base(connection, mappingSource) {
		}

		
		public DataClasses1DataContext(global::System.Data.IDbConnection connection, global::System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource) {
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_INFO_STATISTIC_COLLECT")]
		public global::System.Data.Linq.ISingleResult<P_INFO_STATISTIC_COLLECTResult> P_INFO_STATISTIC_COLLECT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string code) {
			return ((global::System.Data.Linq.ISingleResult<P_INFO_STATISTIC_COLLECTResult>)(this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), code).ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_USER_COMMAND_ARC_MOVE")]
		public int P_SRV_USER_COMMAND_ARC_MOVE() {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_ALLDEVSTS_CLEAR")]
		public int P_SRV_ALLDEVSTS_CLEAR([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), vba);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_ALLDEVSTS_GETALL")]
		public global::System.Data.Linq.ISingleResult<P_SRV_ALLDEVSTS_GETALLResult> P_SRV_ALLDEVSTS_GETALL() {
			return ((global::System.Data.Linq.ISingleResult<P_SRV_ALLDEVSTS_GETALLResult>)(this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_CFG_KEYNYM_GET")]
		public global::System.Data.Linq.ISingleResult<P_SRV_CFG_KEYNYM_GETResult> P_SRV_CFG_KEYNYM_GET() {
			return ((global::System.Data.Linq.ISingleResult<P_SRV_CFG_KEYNYM_GETResult>)(this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_CFG_VBA_GET")]
		public global::System.Data.Linq.ISingleResult<P_SRV_CFG_VBA_GETResult> P_SRV_CFG_VBA_GET() {
			return ((global::System.Data.Linq.ISingleResult<P_SRV_CFG_VBA_GETResult>)(this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_COMM_STATE_CHANGED")]
		public int P_SRV_COMM_STATE_CHANGED([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> state, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_k, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string code) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), vba, chn, dct, bit, state, date_k, code);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_COMM_UPDATE_ERROR_STATE")]
		public int P_SRV_COMM_UPDATE_ERROR_STATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_k) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), vba, chn, date_k);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_COMMAND_GET")]
		public global::System.Data.Linq.ISingleResult<P_SRV_COMMAND_GETResult> P_SRV_COMMAND_GET() {
			return ((global::System.Data.Linq.ISingleResult<P_SRV_COMMAND_GETResult>)(this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_COMMAND_RUNOFF")]
		public int P_SRV_COMMAND_RUNOFF([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> cmd_num) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), cmd_num);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_JOB_RUN")]
		public int P_SRV_JOB_RUN() {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_LOG_ADD")]
		public int P_SRV_LOG_ADD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string log_typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_k) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), log_typ, vba, chn, dct, bit, date_k);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_LOG_ADD2")]
		public int P_SRV_LOG_ADD2([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string log_typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_k, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> r_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> o_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> c_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> o_gid2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> c_gid2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid2) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), log_typ, vba, chn, dct, bit, date_k, r_gid, rid, o_gid, oid, c_gid, cid, o_gid2, oid2, c_gid2, cid2);
			return ((int)(result.ReturnValue));
		}

		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_LOG_ARC_MOVE")]
		public int P_SRV_LOG_ARC_MOVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> maxcnt) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), maxcnt);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_LOGGED_USER_ARC_MOVE")]
		public int P_SRV_LOGGED_USER_ARC_MOVE() {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_D_SET")]
		public int P_VAR_D_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> vald) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), varname, vald);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_SET")]
		public int P_VAR_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(80)")] string vals, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vali, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal")] System.Nullable<decimal> valn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> vald) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), varname, vals, vali, valn, vald);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_I_INC")]
		public int P_VAR_I_INC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> incvali) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), varname, incvali);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_I_SET")]
		public int P_VAR_I_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vali) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), varname, vali);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_S_SET")]
		public int P_VAR_S_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(80)")] string vals) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), varname, vals);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_N_INC")]
		public int P_VAR_N_INC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal")] System.Nullable<decimal> incvaln) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), varname, incvaln);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_CHANGE_SYNC_MODE")]
		public int P_SRV_CHANGE_SYNC_MODE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(250)")] string mode) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), mode);
			return ((int)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_GET")]
		public global::System.Data.Linq.ISingleResult<P_TBL_PRG_PARAMS_GETResult> P_TBL_PRG_PARAMS_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> par_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string prop1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(250)")] string prop2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> prop6) {
			return ((global::System.Data.Linq.ISingleResult<P_TBL_PRG_PARAMS_GETResult>)(this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), gid, par_num, prop1, prop2, prop3, prop4, prop5, prop6).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_ADDMOD")]
		public int P_TBL_PRG_PARAMS_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PAR_NUM", DbType="Int")] System.Nullable<int> pAR_NUM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP1", DbType="VarChar(50)")] string pROP1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP2", DbType="VarChar(250)")] string pROP2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP3", DbType="Int")] System.Nullable<int> pROP3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP4", DbType="Int")] System.Nullable<int> pROP4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP5", DbType="Int")] System.Nullable<int> pROP5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP6", DbType="DateTime")] System.Nullable<System.DateTime> pROP6) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), gID, pAR_NUM, pROP1, pROP2, pROP3, pROP4, pROP5, pROP6);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_DELETE")]
		public int P_TBL_PRG_PARAMS_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PAR_NUM", DbType="Int")] System.Nullable<int> pAR_NUM) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), gID, pAR_NUM);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SYS_LOG")]
		public int P_SYS_LOG([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string log_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1024)")] string message, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement data) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), log_type, message, data);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SYS_LOG2")]
		public int P_SYS_LOG2([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(32)")] string log_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1024)")] string message, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement data) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), gid, log_type, message, data);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_ALLDEVSTS_CHECK")]
		public int P_SRV_ALLDEVSTS_CHECK() {
			IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())));
			return ((int)(result.ReturnValue));
		}

		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_SRV_CHECK_RFID_KEY_PLACE")]
		public global::System.Data.Linq.ISingleResult<P_SRV_CHECK_RFID_KEY_PLACEResult> P_SRV_CHECK_RFID_KEY_PLACE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vba, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> chn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> dct, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> bit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> state, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_k, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(128)")] string code) {
			return ((global::System.Data.Linq.ISingleResult<P_SRV_CHECK_RFID_KEY_PLACEResult>)(this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), vba, chn, dct, bit, state, date_k, code).ReturnValue));
		}
	}
}
#pragma warning restore 1591

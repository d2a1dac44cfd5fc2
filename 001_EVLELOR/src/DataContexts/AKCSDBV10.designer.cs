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
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_VEHICLE_LOG_GETALL")]
		public ISingleResult<P_WEB_VEHICLE_LOG_GETALLResult> P_WEB_VEHICLE_LOG_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_WEB_VEHICLE_LOG_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, del_stat).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_VEHICLE_ADDMOD")]
		public int P_TBL_VEHICLE_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> res_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> res_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(64)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(60)")] string plate_number, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(60)")] string brand, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(60)")] string model, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(1000)")] string description, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> odo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> fuel_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> fuel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_pid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> last_use_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> serv_int_days, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> serv_int_dist, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> last_serv_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> last_serv_dist, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> mot_exp_date, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> damage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> clean_req, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, vid, res_gid, res_id, type, name, plate_number, brand, model, description, odo, fuel_type, fuel, pplace_gid, pplace_pid, last_use_date, serv_int_days, serv_int_dist, last_serv_date, last_serv_dist, mot_exp_date, damage, clean_req, mask, lm_oper_gid, lm_oper_id, del_stat);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_VEHICLE_GET")]
		public ISingleResult<P_TBL_VEHICLE_GETResult> P_TBL_VEHICLE_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vid)
		{
			return ((ISingleResult<P_TBL_VEHICLE_GETResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, vid).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_VEHICLE_GETALL_PARAMS")]
		public ISingleResult<P_TBL_VEHICLE_GETALL_PARAMSResult> P_TBL_VEHICLE_GETALL_PARAMS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> res_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> res_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string name, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string plate_number, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string brand, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string model, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> fuel_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_pid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> damage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> clean_req, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TBL_VEHICLE_GETALL_PARAMSResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, vid, res_gid, res_id, type, name, plate_number, brand, model, fuel_type, pplace_gid, pplace_pid, damage, clean_req, mask, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_WEB_VEHICLE_GETALL")]
		public ISingleResult<P_WEB_VEHICLE_GETALLResult> P_WEB_VEHICLE_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> rowcnt, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pageindex, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string order_column, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(4)")] string dir, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string search_str, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> fuel_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> damage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> clean_req)
		{
			return ((ISingleResult<P_WEB_VEHICLE_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), rowcnt, pageindex, order_column, dir, search_str, del_stat, type, fuel_type, damage, clean_req).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_VEHICLE_LOG_GETALL_PARAMS")]
		public ISingleResult<P_TBL_VEHICLE_LOG_GETALL_PARAMSResult> P_TBL_VEHICLE_LOG_GETALL_PARAMS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num_from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num_to, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lb_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> lb_log_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string log_typ, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_utc_from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_utc_to, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_local_from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_local_to, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_vid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> cid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> odo, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> fuel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pplace_pid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> damage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> clean_req, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(20)")] string mask, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string description, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lm_oper_id, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TBL_VEHICLE_LOG_GETALL_PARAMSResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_num_from, log_num_to, lb_gid, lb_log_num, log_typ, date_utc_from, date_utc_to, date_local_from, date_local_to, gid_vid, vid, gid_oid, oid, gid_cid, cid, odo, fuel, pplace_gid, pplace_pid, damage, clean_req, mask, description, lm_oper_gid, lm_oper_id, del_stat).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_GET_LAST_USER_LOGIN")]
		public ISingleResult<P_TRM_GET_LAST_USER_LOGINResult> P_TRM_GET_LAST_USER_LOGIN([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid_oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> oid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> logon_type)
		{
			return ((ISingleResult<P_TRM_GET_LAST_USER_LOGINResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, gid_oid, oid, logon_type).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TRM_DB_EVENT_GETALL")]
		public ISingleResult<P_TRM_DB_EVENT_GETALLResult> P_TRM_DB_EVENT_GETALL()
		{
			return ((ISingleResult<P_TRM_DB_EVENT_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_LOG_BIN_GET")]
		public ISingleResult<P_TBL_LOG_BIN_GETResult> P_TBL_LOG_BIN_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string lang)
		{
			return ((ISingleResult<P_TBL_LOG_BIN_GETResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, log_num, lang).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_LOGGED_USER_GETALL")]
		public ISingleResult<P_TBL_LOGGED_USER_GETALLResult> P_TBL_LOGGED_USER_GETALL([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> logon_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(1)")] string del_stat)
		{
			return ((ISingleResult<P_TBL_LOGGED_USER_GETALLResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), logon_type, del_stat).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_STR_RESOURCE_EXPORT")]
		public ISingleResult<P_TBL_STR_RESOURCE_EXPORTResult> P_TBL_STR_RESOURCE_EXPORT()
		{
			return ((ISingleResult<P_TBL_STR_RESOURCE_EXPORTResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod()))).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_STR_RESOURCE_GETALL_BYTYPE")]
		public ISingleResult<P_TBL_STR_RESOURCE_GETALL_BYTYPEResult> P_TBL_STR_RESOURCE_GETALL_BYTYPE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(10)")] string type)
		{
			return ((ISingleResult<P_TBL_STR_RESOURCE_GETALL_BYTYPEResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type).ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_STR_RESOURCE_GET")]
		public ISingleResult<P_TBL_STR_RESOURCE_GETResult> P_TBL_STR_RESOURCE_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string resid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(6)")] string restype)
		{
			return ((ISingleResult<P_TBL_STR_RESOURCE_GETResult>)(this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), resid, restype).ReturnValue));
		}
	}
	
	public partial class P_INFO_ALIASResult
	{
		
		private int _GID;
		
		private int _PAR_NUM;
		
		private string _PROP1;
		
		private string _PROP2;
		
		private System.Nullable<int> _PROP3;
		
		private System.Nullable<int> _PROP4;
		
		private System.Nullable<int> _PROP5;
		
		private System.Nullable<System.DateTime> _PROP6;
		
		private System.Nullable<int> _CHK;
		
		public P_INFO_ALIASResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL")]
		public int GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				if ((this._GID != value))
				{
					this._GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAR_NUM", DbType="Int NOT NULL")]
		public int PAR_NUM
		{
			get
			{
				return this._PAR_NUM;
			}
			set
			{
				if ((this._PAR_NUM != value))
				{
					this._PAR_NUM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP1", DbType="NVarChar(80)")]
		public string PROP1
		{
			get
			{
				return this._PROP1;
			}
			set
			{
				if ((this._PROP1 != value))
				{
					this._PROP1 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP2", DbType="NVarChar(250)")]
		public string PROP2
		{
			get
			{
				return this._PROP2;
			}
			set
			{
				if ((this._PROP2 != value))
				{
					this._PROP2 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP3", DbType="Int")]
		public System.Nullable<int> PROP3
		{
			get
			{
				return this._PROP3;
			}
			set
			{
				if ((this._PROP3 != value))
				{
					this._PROP3 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP4", DbType="Int")]
		public System.Nullable<int> PROP4
		{
			get
			{
				return this._PROP4;
			}
			set
			{
				if ((this._PROP4 != value))
				{
					this._PROP4 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP5", DbType="Int")]
		public System.Nullable<int> PROP5
		{
			get
			{
				return this._PROP5;
			}
			set
			{
				if ((this._PROP5 != value))
				{
					this._PROP5 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PROP6", DbType="DateTime")]
		public System.Nullable<System.DateTime> PROP6
		{
			get
			{
				return this._PROP6;
			}
			set
			{
				if ((this._PROP6 != value))
				{
					this._PROP6 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CHK", DbType="Int")]
		public System.Nullable<int> CHK
		{
			get
			{
				return this._CHK;
			}
			set
			{
				if ((this._CHK != value))
				{
					this._CHK = value;
				}
			}
		}
	}
	
	public partial class P_INFO_COUNTSResult
	{
		
		private string _TBL_NAME;
		
		private System.Nullable<int> _ACT;
		
		private System.Nullable<int> _DEL;
		
		public P_INFO_COUNTSResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TBL_NAME", DbType="VarChar(17) NOT NULL", CanBeNull=false)]
		public string TBL_NAME
		{
			get
			{
				return this._TBL_NAME;
			}
			set
			{
				if ((this._TBL_NAME != value))
				{
					this._TBL_NAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACT", DbType="Int")]
		public System.Nullable<int> ACT
		{
			get
			{
				return this._ACT;
			}
			set
			{
				if ((this._ACT != value))
				{
					this._ACT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEL", DbType="Int")]
		public System.Nullable<int> DEL
		{
			get
			{
				return this._DEL;
			}
			set
			{
				if ((this._DEL != value))
				{
					this._DEL = value;
				}
			}
		}
	}
	
	public partial class P_INFO_PARAMETERS_COLLECTResult
	{
		
		private int _GID;
		
		private int _DCT;
		
		private int _BIT;
		
		private string _MIN_DATA;
		
		private string _MAX_DATA;
		
		private string _STATE;
		
		public P_INFO_PARAMETERS_COLLECTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GID", DbType="Int NOT NULL")]
		public int GID
		{
			get
			{
				return this._GID;
			}
			set
			{
				if ((this._GID != value))
				{
					this._GID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DCT", DbType="Int NOT NULL")]
		public int DCT
		{
			get
			{
				return this._DCT;
			}
			set
			{
				if ((this._DCT != value))
				{
					this._DCT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BIT", DbType="Int NOT NULL")]
		public int BIT
		{
			get
			{
				return this._BIT;
			}
			set
			{
				if ((this._BIT != value))
				{
					this._BIT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MIN_DATA", DbType="VarChar(128)")]
		public string MIN_DATA
		{
			get
			{
				return this._MIN_DATA;
			}
			set
			{
				if ((this._MIN_DATA != value))
				{
					this._MIN_DATA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MAX_DATA", DbType="VarChar(128)")]
		public string MAX_DATA
		{
			get
			{
				return this._MAX_DATA;
			}
			set
			{
				if ((this._MAX_DATA != value))
				{
					this._MAX_DATA = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="VarChar(9) NOT NULL", CanBeNull=false)]
		public string STATE
		{
			get
			{
				return this._STATE;
			}
			set
			{
				if ((this._STATE != value))
				{
					this._STATE = value;
				}
			}
		}
	}
	
	public partial class P_ITF_ADD_BOOKINGResult
	{
		
		private string _XMLResult;
		
		public P_ITF_ADD_BOOKINGResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_ADD_OWNERResult
	{
		
		private string _XMLResult;
		
		public P_ITF_ADD_OWNERResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(4000) NOT NULL", CanBeNull=false)]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_BOOKING_DELETEResult
	{
		
		private string _XMLResult;
		
		public P_ITF_BOOKING_DELETEResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_ALL_OWNER_LISTResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_ALL_OWNER_LISTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_BOOKINGResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_BOOKINGResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_BOOKING_PPResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_BOOKING_PPResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="NVarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_GROUP_LISTResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_GROUP_LISTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_KEYPLACESTATUS_PPResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_KEYPLACESTATUS_PPResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_KEYPLACE_STATUS_LISTResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_KEYPLACE_STATUS_LISTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_KEYSTATUSResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_KEYSTATUSResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_KEYSTATUS_LISTResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_KEYSTATUS_LISTResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_KEYSTATUS_PPResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_KEYSTATUS_PPResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_KEY_HISTORYResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_KEY_HISTORYResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(MAX)")]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

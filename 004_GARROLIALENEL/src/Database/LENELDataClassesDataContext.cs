/*
 * Gives typed access, through LINQ to SQL, to one SQL Server database. Three tables are exposed as
 * queryable sets, a group of stored procedures as ordinary methods, and plain classes receive the
 * rows some of those procedures return. Each constructor hands a connection and a mapping source
 * to the base DataContext and then calls the OnCreated hook. Each procedure wrapper passes its own
 * MethodInfo and arguments to ExecuteMethodCall, which reads the Function and Parameter attributes
 * to build the call and the result class's Column attributes to fill one object per returned row.
 * Procedures that return only a status give back an int, and row-returning ones give back a
 * single-pass ISingleResult.
 */
namespace GARROLIA_LENEL.Database
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="AKCSDBV10")]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Linq.Designer.CodeGenerator", "16.0.0.0")]
	public partial class LENELDataClassesDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One AttributeMappingSource is shared by every context built through the first three
		/// constructors. The mapping model read from the attributes is therefore built once and
		/// reused, rather than rebuilt for each new context instance.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Partial hook that every constructor calls last, after the base class has received its
		/// connection. If no other part of the class implements it, the language removes the call
		/// entirely, so it costs nothing.
		/// </summary>
		partial void OnCreated();
		
		/// <summary>
		/// Reads its connection string from the application's settings, so the target database is
		/// chosen by configuration rather than by code.
		/// </summary>
		public LENELDataClassesDataContext() : 
				base(global::GARROLIA_LENEL.Properties.Settings.Default.AKCSDBV10ConnectionString2, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The string is passed to DataContext unchanged, and DataContext accepts either a full
		/// connection string or a database file path in this position.
		/// </summary>
		public LENELDataClassesDataContext(string connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// Reuses a connection object the caller has already created instead of building one from a
		/// string, so the caller keeps control of that object.
		/// </summary>
		public LENELDataClassesDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		/// <summary>
		/// The mappingSource parameter shadows the static field, so this overload and the next one
		/// use the caller's mapping instead of the shared one. That mapping must still describe the
		/// same table, procedure and result types.
		/// </summary>
		public LENELDataClassesDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}
		
		public LENELDataClassesDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
			OnCreated();
		}

		/// <summary>
		/// Each read returns the context's Table for the entity type. Nothing is fetched until a
		/// query over it is enumerated, at which point the LINQ expression is translated to SQL.
		/// </summary>
		public System.Data.Linq.Table<ALLDEVSTS> ALLDEVSTS
		{
			get
			{
				return this.GetTable<ALLDEVSTS>();
			}
		}

		/// <summary>
		/// Same pattern as ALLDEVSTS: a lazily queried table of PRG_PARAM rows.
		/// </summary>
		public System.Data.Linq.Table<PRG_PARAM> PRG_PARAMs
		{
			get
			{
				return this.GetTable<PRG_PARAM>();
			}
		}
		
		/// <summary>
		/// Same pattern again, for PRG_VAR rows.
		/// </summary>
		public System.Data.Linq.Table<PRG_VAR> PRG_VARs
		{
			get
			{
				return this.GetTable<PRG_VAR>();
			}
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_N_INC")]
		public int P_VAR_N_INC([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal")] System.Nullable<decimal> incvaln)
		{
			// GetCurrentMethod yields this wrapper's MethodInfo, whose attributes name the
			// procedure and give each parameter's SQL type. The arguments are matched to the
			// declared parameters by position, so they must follow the same order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, incvaln);
			// For a procedure mapped to an int result, ReturnValue holds the integer return
			// status, and the cast unboxes it.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends a name of up to 16 characters and a date, which may be null, to dbo.P_VAR_D_SET.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_D_SET")]
		public int P_VAR_D_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> vald)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, vald);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes one value slot per type: a string of up to 80 characters, an int, a decimal and a
		/// date. Any slot may be null and is then passed as SQL NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_VAR_SET")]
		public int P_VAR_SET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(16)")] string varname, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(80)")] string vals, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> vali, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal")] System.Nullable<decimal> valn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> vald)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), varname, vals, vali, valn, vald);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_ADDMOD")]
		public int P_TBL_PRG_PARAMS_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PAR_NUM", DbType="Int")] System.Nullable<int> pAR_NUM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP1", DbType="NVarChar(50)")] string pROP1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP2", DbType="NVarChar(250)")] string pROP2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP3", DbType="Int")] System.Nullable<int> pROP3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP4", DbType="Int")] System.Nullable<int> pROP4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP5", DbType="Int")] System.Nullable<int> pROP5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP6", DbType="DateTime")] System.Nullable<System.DateTime> pROP6)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gID, pAR_NUM, pROP1, pROP2, pROP3, pROP4, pROP5, pROP6);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends the same eight values as lower-case named parameters and reads each returned row
		/// into a P_TBL_PRG_PARAMS_GETResult. The sequence can be enumerated only once, so copy it,
		/// for example with ToList, if it is needed twice.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_GET")]
		public ISingleResult<P_TBL_PRG_PARAMS_GETResult> P_TBL_PRG_PARAMS_GET([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> par_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string prop1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(250)")] string prop2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> prop6)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, par_num, prop1, prop2, prop3, prop4, prop5, prop6);
			// For a row-returning call, ReturnValue is the lazily read row sequence. Casting it to
			// ISingleResult gives the caller the rows, and its own ReturnValue property exposes
			// the procedure's return status.
			return ((ISingleResult<P_TBL_PRG_PARAMS_GETResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Filters by a range of bigint log numbers and a date range, and each of the four bounds
		/// may be null. Rows come back as P_LNL_GET_LOG_LISTResult objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_LNL_GET_LOG_LIST")]
		public ISingleResult<P_LNL_GET_LOG_LISTResult> P_LNL_GET_LOG_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num_from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="BigInt")] System.Nullable<long> log_num_to, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_from, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> date_to)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), log_num_from, log_num_to, date_from, date_to);
			return ((ISingleResult<P_LNL_GET_LOG_LISTResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_VARS_GET")]
		public ISingleResult<P_TBL_PRG_VARS_GETResult> P_TBL_PRG_VARS_GET([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAR_NAME", DbType="VarChar(16)")] string vAR_NAME)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gID, vAR_NAME);
			return ((ISingleResult<P_TBL_PRG_VARS_GETResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// VALN is declared Decimal(18,0), which has a scale of zero, unlike the plain Decimal used
		/// for the value slots of P_VAR_SET and P_VAR_N_INC.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_VARS_ADDMOD")]
		public int P_TBL_PRG_VARS_ADDMOD([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VAR_NAME", DbType="VarChar(16)")] string vAR_NAME, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALS", DbType="VarChar(80)")] string vALS, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALI", DbType="Int")] System.Nullable<int> vALI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALN", DbType="Decimal(18,0)")] System.Nullable<decimal> vALN, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="VALD", DbType="DateTime")] System.Nullable<System.DateTime> vALD)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gID, vAR_NAME, vALS, vALI, vALN, vALD);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls the same procedure, dbo.P_TBL_PRG_PARAMS_ADDMOD, with the same parameters as
		/// P_TBL_PRG_PARAMS_ADDMOD. The two C# methods differ only in name.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_ADDMOD")]
		public int P_TBL_PRG_PARAMS_ADDMOD1([global::System.Data.Linq.Mapping.ParameterAttribute(Name="GID", DbType="Int")] System.Nullable<int> gID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PAR_NUM", DbType="Int")] System.Nullable<int> pAR_NUM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP1", DbType="NVarChar(50)")] string pROP1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP2", DbType="NVarChar(250)")] string pROP2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP3", DbType="Int")] System.Nullable<int> pROP3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP4", DbType="Int")] System.Nullable<int> pROP4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP5", DbType="Int")] System.Nullable<int> pROP5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="PROP6", DbType="DateTime")] System.Nullable<System.DateTime> pROP6)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gID, pAR_NUM, pROP1, pROP2, pROP3, pROP4, pROP5, pROP6);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Calls the same procedure with the same arguments as P_TBL_PRG_PARAMS_GET. The only
		/// difference is that rows are read into P_TBL_PRG_PARAMS_GETResult1 objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_TBL_PRG_PARAMS_GET")]
		public ISingleResult<P_TBL_PRG_PARAMS_GETResult1> P_TBL_PRG_PARAMS_GET1([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> gid, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> par_num, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(50)")] string prop1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarChar(250)")] string prop2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop3, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop4, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> prop5, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> prop6)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), gid, par_num, prop1, prop2, prop3, prop4, prop5, prop6);
			return ((ISingleResult<P_TBL_PRG_PARAMS_GETResult1>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends one XML document as a single NVarChar(MAX) string. The rows that come back carry
		/// the procedure's reply text in their only column, XMLResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_ITF_ADD_OWNER")]
		public ISingleResult<P_ITF_ADD_OWNERResult> P_ITF_ADD_OWNER([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string xmlstr)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), xmlstr);
			return ((ISingleResult<P_ITF_ADD_OWNERResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as P_ITF_ADD_OWNER: XML text goes in, and rows carrying an XMLResult string
		/// come out.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_ITF_OWNER_DELETE")]
		public ISingleResult<P_ITF_OWNER_DELETEResult> P_ITF_OWNER_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string xmlstr)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), xmlstr);
			return ((ISingleResult<P_ITF_OWNER_DELETEResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no arguments, so only the procedure name is sent. The reply rows hold XML text in
		/// XMLResult.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.P_ITF_GET_OWNER_LIST")]
		public ISingleResult<P_ITF_GET_OWNER_LISTResult> P_ITF_GET_OWNER_LIST()
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			return ((ISingleResult<P_ITF_GET_OWNER_LISTResult>)(result.ReturnValue));
		}
	}
	
	public partial class P_ITF_ADD_OWNERResult
	{
		
		private string _XMLResult;
		
		public P_ITF_ADD_OWNERResult()
		{
		}
		
		/// <summary>
		/// Storage names the field that LINQ to SQL writes directly when it fills a row, bypassing
		/// the setter. The column is NOT NULL and capped at 4000 characters, which is why CanBeNull
		/// is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XMLResult", DbType="VarChar(4000) NOT NULL", CanBeNull=false)]
		public string XMLResult
		{
			get
			{
				return this._XMLResult;
			}
			set
			{
				// The setter assigns only when the value differs and raises no change
				// notification. Edits to a result object are never sent back to the database.
				if ((this._XMLResult != value))
				{
					this._XMLResult = value;
				}
			}
		}
	}
	
	public partial class P_ITF_GET_OWNER_LISTResult
	{
		
		private string _XMLResult;
		
		public P_ITF_GET_OWNER_LISTResult()
		{
		}
		
		/// <summary>
		/// Unlike the add-owner reply, this column is VarChar(MAX) and nullable, so XMLResult may
		/// be null.
		/// </summary>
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
	
	public partial class P_ITF_OWNER_DELETEResult
	{
		
		private string _XMLResult;
		
		public P_ITF_OWNER_DELETEResult()
		{
		}
		
		/// <summary>
		/// Also VarChar(MAX) and nullable, so a delete reply may carry a null XMLResult.
		/// </summary>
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
	
	public partial class P_LNL_GET_LOG_LISTResult
	{
		
		/// <summary>
		/// Holds one row returned by P_LNL_GET_LOG_LIST, each field filled from the column named in
		/// its property's Column attribute. Fields for NOT NULL columns use non-nullable value
		/// types, so a NULL arriving in GID, LOG_NUM, BLOCK, KEYPLACE, DATE_K, DATE_E or
		/// ACCESS_TYPE cannot be stored.
		/// </summary>
		private int _GID;
		
		private long _LOG_NUM;
		
		private string _LOG_TYP;
		
		private string _LOG_MSG;
		
		private int _BLOCK;
		
		private int _KEYPLACE;
		
		private System.DateTime _DATE_K;
		
		private System.DateTime _DATE_E;
		
		private string _DESC;
		
		private string _KEY_ID;
		
		private string _KEY_NAME;
		
		private string _OWNER_ID;
		
		private string _NAME_PREFIX;
		
		private string _FIRSTNAME;
		
		private string _MIDNAME;
		
		private string _LASTNAME;
		
		private string _ACCESS_ID;
		
		private string _ACCESS_NAME;
		
		private int _ACCESS_TYPE;
		
		private string _CODE;
		
		public P_LNL_GET_LOG_LISTResult()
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
		
		/// <summary>
		/// LOG_NUM is a long to match BigInt, the same type as the log_num_from and log_num_to
		/// bounds passed to the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_NUM", DbType="BigInt NOT NULL")]
		public long LOG_NUM
		{
			get
			{
				return this._LOG_NUM;
			}
			set
			{
				if ((this._LOG_NUM != value))
				{
					this._LOG_NUM = value;
				}
			}
		}
		
		/// <summary>
		/// LOG_TYP is NOT NULL and limited to 16 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_TYP", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string LOG_TYP
		{
			get
			{
				return this._LOG_TYP;
			}
			set
			{
				if ((this._LOG_TYP != value))
				{
					this._LOG_TYP = value;
				}
			}
		}
		
		/// <summary>
		/// LOG_MSG is Unicode, unbounded and nullable, so it may be null even when the other log
		/// fields are set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LOG_MSG", DbType="NVarChar(MAX)")]
		public string LOG_MSG
		{
			get
			{
				return this._LOG_MSG;
			}
			set
			{
				if ((this._LOG_MSG != value))
				{
					this._LOG_MSG = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BLOCK", DbType="Int NOT NULL")]
		public int BLOCK
		{
			get
			{
				return this._BLOCK;
			}
			set
			{
				if ((this._BLOCK != value))
				{
					this._BLOCK = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEYPLACE", DbType="Int NOT NULL")]
		public int KEYPLACE
		{
			get
			{
				return this._KEYPLACE;
			}
			set
			{
				if ((this._KEYPLACE != value))
				{
					this._KEYPLACE = value;
				}
			}
		}
		
		/// <summary>
		/// DATE_K and DATE_E are both non-nullable DateTime values, so every returned row must
		/// supply both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_K", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_K
		{
			get
			{
				return this._DATE_K;
			}
			set
			{
				if ((this._DATE_K != value))
				{
					this._DATE_K = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE_E", DbType="DateTime NOT NULL")]
		public System.DateTime DATE_E
		{
			get
			{
				return this._DATE_E;
			}
			set
			{
				if ((this._DATE_E != value))
				{
					this._DATE_E = value;
				}
			}
		}
		
		/// <summary>
		/// DESC is a reserved word in T-SQL, as in ORDER BY ... DESC, so the column name is written
		/// as [DESC] to be read as an identifier.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Name="[DESC]", Storage="_DESC", DbType="VarChar(128)")]
		public string DESC
		{
			get
			{
				return this._DESC;
			}
			set
			{
				if ((this._DESC != value))
				{
					this._DESC = value;
				}
			}
		}
		
		/// <summary>
		/// KEY_ID and KEY_NAME are the first nullable strings in this row, and either may be null
		/// when no key is attached.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEY_ID", DbType="VarChar(21)")]
		public string KEY_ID
		{
			get
			{
				return this._KEY_ID;
			}
			set
			{
				if ((this._KEY_ID != value))
				{
					this._KEY_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEY_NAME", DbType="NVarChar(32)")]
		public string KEY_NAME
		{
			get
			{
				return this._KEY_NAME;
			}
			set
			{
				if ((this._KEY_NAME != value))
				{
					this._KEY_NAME = value;
				}
			}
		}
		
		/// <summary>
		/// The owner fields, from OWNER_ID through LASTNAME, are all NOT NULL Unicode columns. A
		/// row with no middle name therefore still carries a string in MIDNAME rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OWNER_ID", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string OWNER_ID
		{
			get
			{
				return this._OWNER_ID;
			}
			set
			{
				if ((this._OWNER_ID != value))
				{
					this._OWNER_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAME_PREFIX", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string NAME_PREFIX
		{
			get
			{
				return this._NAME_PREFIX;
			}
			set
			{
				if ((this._NAME_PREFIX != value))
				{
					this._NAME_PREFIX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIRSTNAME", DbType="NVarChar(80) NOT NULL", CanBeNull=false)]
		public string FIRSTNAME
		{
			get
			{
				return this._FIRSTNAME;
			}
			set
			{
				if ((this._FIRSTNAME != value))
				{
					this._FIRSTNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MIDNAME", DbType="NVarChar(80) NOT NULL", CanBeNull=false)]
		public string MIDNAME
		{
			get
			{
				return this._MIDNAME;
			}
			set
			{
				if ((this._MIDNAME != value))
				{
					this._MIDNAME = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LASTNAME", DbType="NVarChar(80) NOT NULL", CanBeNull=false)]
		public string LASTNAME
		{
			get
			{
				return this._LASTNAME;
			}
			set
			{
				if ((this._LASTNAME != value))
				{
					this._LASTNAME = value;
				}
			}
		}
		
		/// <summary>
		/// ACCESS_ID and ACCESS_NAME are NOT NULL, with lengths of up to 128 and 64 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACCESS_ID", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string ACCESS_ID
		{
			get
			{
				return this._ACCESS_ID;
			}
			set
			{
				if ((this._ACCESS_ID != value))
				{
					this._ACCESS_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACCESS_NAME", DbType="NVarChar(64) NOT NULL", CanBeNull=false)]
		public string ACCESS_NAME
		{
			get
			{
				return this._ACCESS_NAME;
			}
			set
			{
				if ((this._ACCESS_NAME != value))
				{
					this._ACCESS_NAME = value;
				}
			}
		}
		
		/// <summary>
		/// ACCESS_TYPE is a plain int taken as returned, with no range checks applied here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACCESS_TYPE", DbType="Int NOT NULL")]
		public int ACCESS_TYPE
		{
			get
			{
				return this._ACCESS_TYPE;
			}
			set
			{
				if ((this._ACCESS_TYPE != value))
				{
					this._ACCESS_TYPE = value;
				}
			}
		}
		
		/// <summary>
		/// CODE is a nullable VarChar(128) and the last column read into each row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CODE", DbType="VarChar(128)")]
		public string CODE
		{
			get
			{
				return this._CODE;
			}
			set
			{
				if ((this._CODE != value))
				{
					this._CODE = value;
				}
			}
		}
	}
}
#pragma warning restore 1591

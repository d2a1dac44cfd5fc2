/*
 * Wraps access to one SQL Server database behind a stored connection string. A caller sets the
 * string, through the constructor or ConnectionString, and then calls TestConnection to mark it
 * valid; until then the stored-procedure, ad hoc SQL and metadata methods each return -1 without
 * touching the database. Every query method opens its own SqlConnection, fills a DataSet or
 * executes a non-query, and closes the connection in a finally block, so no connection is shared
 * between calls. Select-type methods hand back the first result table through a ref DataTable, and
 * SQL errors reach the caller as exceptions. The metadata methods read the system catalog and
 * format column and parameter types through ConcatTypeToString, and CalcDBObjectSizeMB builds on
 * DBOpenSQL to turn sp_spaceused output into megabytes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Security.Permissions;

using System.Data.OleDb;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

/// <summary>
/// Module class for connecting and doing database related operations
/// </summary>
/// 
namespace GARROLIA
{
    public class DataModule
    {
        /// <summary>
        /// Starts empty rather than null so TestConnection can Trim it on a fresh instance; the
        /// setter can still store null, which makes that Trim throw and TestConnection report
        /// false.
        /// </summary>
        private string m_ConnectionString = "";
        /// <summary>
        /// Gate for every database method: false until TestConnection succeeds, and reset to false
        /// whenever the connection string is assigned.
        /// </summary>
        private bool m_DBConnIsValid;
        /// <summary>
        /// Unrestricted SqlClient permission; only the string constructor asserts it and sets
        /// AllowBlankPassword, while the parameterless constructor leaves it untouched.
        /// </summary>
        private SqlClientPermission PSql = new SqlClientPermission(PermissionState.Unrestricted);
        //Collect SQL info messages
        private string SQLMessage = "";

        public string ConnectionString
        {
            set
            {
                m_ConnectionString = value;
                // Any assignment, even of the same string, clears the validity flag, so
                // TestConnection must run again before the query methods do anything but return
                // -1.
                m_DBConnIsValid = false;
            }
            get
            {
                return m_ConnectionString;
            }
        }

        /// <summary>
        /// Read-only view of the flag; the only place that sets it true is a successful
        /// TestConnection.
        /// </summary>
        public bool ConnectionIsValid
        {
            //readonly 
            get
            {
                return m_DBConnIsValid;
            }
        }


        /// <summary>
        /// Leaves the connection string empty and PSql not asserted; set ConnectionString and call
        /// TestConnection before use.
        /// </summary>
        public DataModule()
        {
        }
        /// <summary>
        /// Does not test the connection, so m_DBConnIsValid stays false until TestConnection is
        /// called.
        /// </summary>
        public DataModule(string ConnectionString)
        {
            m_ConnectionString = ConnectionString;
            PSql.Assert();
            PSql.AllowBlankPassword = true;
        }

        #region Connection handling

        /// <summary>
        /// Test Database connection - and DOT NOT report error (exception) if connection is unavialable
        /// </summary>
        /// <returns></returns>
        public bool TestConnection()
        {
            // Failures, including an unreachable server, come back as false here rather than as an
            // exception.
            return TestConnection(false);
        }

        /// <summary>
        /// Test database connection
        /// </summary>
        /// <returns> return true if connection is available</returns>
        public bool TestConnection(bool DoException)
        {
            // Opens and closes a throwaway connection; the flag is cleared first so that a failed
            // test also cancels an earlier success.
            try
            {
                m_DBConnIsValid = false;
                // A blank or whitespace-only string returns false without an exception even when
                // DoException is true; a null string makes Trim throw, and the catch below handles
                // that like a connection failure.
                if (!String.IsNullOrEmpty(m_ConnectionString.Trim()))
                {
                    using (SqlConnection DBTestConnection = new SqlConnection(m_ConnectionString))
                    {
                        DBTestConnection.Open();
                        DBTestConnection.Close();
                        // Raised only after Open has succeeded, inside the using block.
                        m_DBConnIsValid = true;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                // With DoException the error is rethrown as a plain Exception carrying only the
                // message, so callers must catch Exception rather than SqlException; both branches
                // produce the same kind of exception.
                if (DoException)
                {
                    if (e is SqlException)
                    {
                        throw new Exception((e as SqlException).Message);
                    }
                    else
                    {
                        throw new Exception(e.Message);
                    }
                }

                return false;
            }
        }
        #endregion


        #region Call StoredProcedure

        /// <summary>
        /// Run select type StoredProcedure
        /// </summary>
        /// <param name="SPName">Name of StoredProcedure</param>
        /// <param name="DTable">Dest. table</param>
        /// <param name="DBParameters">Parameters for SP as hashtable</param>
        /// <returns>int is the result of SP - if all goes well return 0</returns>
        public int DBOpenSP(string SPName, ref DataTable DTable, Hashtable DBParameters)
        {
            // Returns -1 and leaves DTable untouched when the connection was not validated;
            // otherwise it returns the procedure's RETURN value, and SQL errors reach the caller
            // because the try has no catch.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    // DBParameters must not be null since it is enumerated directly; the
                    // two-argument overload supplies an empty Hashtable instead.
                    SqlCommand MainSQLCommand = new SqlCommand(SPName, MainSQLConnection);

                    //Fill parameters
                    foreach (DictionaryEntry de in DBParameters)
                    {
                        // Parameter names are the Hashtable keys as given, and null values are
                        // sent as DBNull.Value so the procedure receives SQL NULL; Hashtable order
                        // is unspecified, but stored-procedure parameters bind by name.
                        if (de.Value == null)
                        {
                            MainSQLCommand.Parameters.Add(new SqlParameter(de.Key.ToString(), DBNull.Value));
                        }
                        else
                        {
                            MainSQLCommand.Parameters.Add(new SqlParameter(de.Key.ToString(), de.Value));
                        }
                    }
                    //add result parameter
                    MainSQLCommand.Parameters.Add("@result", SqlDbType.Int);
                    // This ReturnValue parameter receives the integer from the procedure's RETURN
                    // statement and is read only after Fill has consumed the results.
                    MainSQLCommand.Parameters["@result"].Direction = ParameterDirection.ReturnValue;
                    //run the command
                    MainSQLCommand.CommandType = CommandType.StoredProcedure;
                    SqlDataAdapter MainSQLAdapter = new SqlDataAdapter();
                    MainSQLAdapter.SelectCommand = MainSQLCommand;
                    DataSet MainSQLDataSet = new DataSet();
                    // Fill would open and close a closed connection by itself; opening it here
                    // keeps it under this method's control, and the finally block closes it if
                    // Fill throws.
                    MainSQLConnection.Open();
                    MainSQLAdapter.Fill(MainSQLDataSet);
                    MainSQLConnection.Close();

                    // Only the first result set is kept, and DTable is replaced rather than
                    // filled, so the caller's previous table object is not modified; a procedure
                    // that returns no result set leaves Tables empty and this index throws.
                    DTable = MainSQLDataSet.Tables[0];

                    return Convert.ToInt32(MainSQLCommand.Parameters["@result"].Value);
                }
                finally
                {
                    // Runs after an exception as well as after the explicit Close; the state check
                    // avoids a second Close.
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }

        public int DBOpenSP(string SPName, ref DataTable DTable)
        {
            Hashtable DBParameters = new Hashtable();
            return DBOpenSP(SPName, ref DTable, DBParameters);
        }

        /// <summary>
        /// Run not select type StoredProcedure
        /// </summary>
        /// <param name="SPName">Name of StoredProcedure</param>
        /// <param name="DBParameters">Parameters for SP as hashtable</param>
        /// <returns>int is the result of SP - if all goes well return 0</returns>
        public int DBExecSP(string SPName, Hashtable DBParameters)
        {
            // Same gate and error rules as DBOpenSP, but runs ExecuteNonQuery, so any result sets
            // are discarded and only the RETURN value comes back.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand(SPName, MainSQLConnection);
                    //Fill parameters
                    foreach (DictionaryEntry de in DBParameters)
                    {
                        if (de.Value == null)
                        {
                            MainSQLCommand.Parameters.Add(new SqlParameter(de.Key.ToString(), DBNull.Value));
                        }
                        else if (de.Value is Stream)
                        {
                            // Stream values are sent as binary: the whole stream is read into a
                            // byte array of its Length and bound as an Image parameter.
                            Stream Param_Buffer = (Stream)de.Value;
                            // Length is cast to Int32, so a stream must stay below int.MaxValue
                            // bytes for this buffer size to be right.
                            Int32 Param_Buffer_Size = (Int32)Param_Buffer.Length;
                            byte[] Param_Buffer_Data = new byte[Param_Buffer_Size];
                            // Rewinding to 0 sends the full content even if the caller left the
                            // stream positioned at its end after writing it.
                            Param_Buffer.Position = 0;
                            Param_Buffer.Read(Param_Buffer_Data, 0, Param_Buffer_Size);
                            SqlParameter BinaryParam = new SqlParameter(de.Key.ToString(), SqlDbType.Image);
                            BinaryParam.Value = Param_Buffer_Data;
                            MainSQLCommand.Parameters.Add(BinaryParam);
                        }
                        else
                        {
                            MainSQLCommand.Parameters.Add(new SqlParameter(de.Key.ToString(), de.Value));
                        }
                    }
                    //add result parameter
                    MainSQLCommand.Parameters.Add("@result", SqlDbType.Int);
                    MainSQLCommand.Parameters["@result"].Direction = ParameterDirection.ReturnValue;
                    //run the command
                    MainSQLCommand.CommandType = CommandType.StoredProcedure;
                    MainSQLConnection.Open();
                    // The affected-row count from ExecuteNonQuery is not used; the method result
                    // comes from @result once execution has finished.
                    MainSQLCommand.ExecuteNonQuery();
                    MainSQLConnection.Close();

                    return Convert.ToInt32(MainSQLCommand.Parameters["@result"].Value);
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }
        /// <summary>
        /// Run not select type StoredProcedure
        /// </summary>
        /// <param name="SPName">Name of StoredProcedure</param>
        /// <returns>int is the result of SP - if all goes well return 0</returns>
        public int DBExecSP(string SPName)
        {
            // Parameterless variant of DBExecSP with the same -1 gate; only @result is bound.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand(SPName, MainSQLConnection);
                    MainSQLCommand.Parameters.Add("@result", SqlDbType.Int);

                    //add result parameter
                    MainSQLCommand.Parameters["@result"].Direction = ParameterDirection.ReturnValue;
                    //run the command
                    MainSQLCommand.CommandType = CommandType.StoredProcedure;
                    MainSQLConnection.Open();
                    MainSQLCommand.ExecuteNonQuery();
                    MainSQLConnection.Close();

                    return Convert.ToInt32(MainSQLCommand.Parameters["@result"].Value);
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }
        #endregion

        #region Call SQL

        /// <summary>
        /// Run select type SQL instruction
        /// </summary>
        /// <param name="SQL">SQL instruction</param>
        /// <param name="DTable">Dest. Table</param>
        /// <returns>int is the result of SQL - if all goes well return 0</returns>
        public int DBOpenSQL(string SQL, ref DataTable DTable)
        {
            // Runs the SQL text as given and returns 0 on success or -1 if the connection was not
            // validated; SQL errors propagate. Only the first result set is kept, and a statement
            // that yields none makes Tables[0] throw.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand(SQL, MainSQLConnection);
                    //run the command
                    MainSQLCommand.CommandType = CommandType.Text;
                    SqlDataAdapter MainSQLAdapter = new SqlDataAdapter();
                    MainSQLAdapter.SelectCommand = MainSQLCommand;
                    DataSet MainSQLDataSet = new DataSet();
                    MainSQLConnection.Open();
                    MainSQLAdapter.Fill(MainSQLDataSet);
                    MainSQLConnection.Close();

                    DTable = MainSQLDataSet.Tables[0];

                    return 0;
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Run not select type SQL instruction
        /// </summary>
        /// <param name="SQL">SQL instruction</param>
        /// <returns>int is the result of SQL - if all goes well return 0</returns>
        public int DBExecSQL(string SQL)
        {
            // Returns 0 whether the statement changed zero rows or many, since the ExecuteNonQuery
            // count is discarded; -1 means only that the connection was never validated.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand(SQL, MainSQLConnection);
                    //run the command
                    MainSQLCommand.CommandType = CommandType.Text;
                    MainSQLConnection.Open();
                    MainSQLCommand.ExecuteNonQuery();
                    MainSQLConnection.Close();

                    return 0;
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }


        /// <summary>
        /// Run not select type SQL instruction
        /// </summary>
        /// <param name="SQL">SQL instruction</param>
        /// <param name="Msg">returned InfoMessage from SQL</param>
        /// <returns>int is the result of SQL - if all goes well return 0</returns>
        public int DBExecSQLwMessage(string SQL, ref string Msg)
        {
            // Collects the server's informational messages, such as PRINT output, while the SQL
            // runs and returns them through Msg; Msg is left unchanged when the gate returns -1 or
            // the SQL throws.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand(SQL, MainSQLConnection);
                    // SQLMessage is instance state that the handler appends to, so it is cleared
                    // for each call, and calls on one instance must not overlap.
                    SQLMessage = "";
                    // The handler is attached to this call's own new connection, so handlers do
                    // not pile up across calls.
                    MainSQLConnection.InfoMessage += new SqlInfoMessageEventHandler(MainSQLConnection_InfoMessage);

                    //run the command
                    MainSQLCommand.CommandType = CommandType.Text;
                    MainSQLConnection.Open();
                    MainSQLCommand.ExecuteNonQuery();
                    MainSQLConnection.Close();

                    // Messages raised during ExecuteNonQuery have already been appended by the
                    // handler at this point.
                    Msg = SQLMessage;
                    return 0;
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }

        //SQL Info Message event handler
        void MainSQLConnection_InfoMessage(object sender, SqlInfoMessageEventArgs e)
        {
            // Each message becomes its own CRLF-terminated line, so PRINT 'a' followed by PRINT
            // 'b' yields a, CRLF, b, CRLF.
            SQLMessage += e.Message + "\r\n";
        }

        #endregion

        #region Special Metadata requests


        /// <summary>
        /// Get all table names from database
        /// </summary>
        /// <param name="DTable">Datatable</param>
        /// <returns>int is the result of SQL - if all goes well return 0</returns>
        public int GetTableNames(ref DataTable DTable)
        {
            // Lists user tables (sysobjects type 'U') sorted by name into a one-column DataTable,
            // and returns -1 without querying when the connection was not validated.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand("" +
                        "  select so.name " +
                        "    from sysobjects so " +
                        "   where so.type = 'U' " +
                        "order by name          " +
                        "", MainSQLConnection);
                    //run the command
                    MainSQLCommand.CommandType = CommandType.Text;
                    // The method's result is this parameter's value after Fill, not a row count.
                    MainSQLCommand.Parameters.Add("@result", SqlDbType.Int);
                    MainSQLCommand.Parameters["@result"].Direction = ParameterDirection.ReturnValue;
                    SqlDataAdapter MainSQLAdapter = new SqlDataAdapter();
                    MainSQLAdapter.SelectCommand = MainSQLCommand;
                    DataSet MainSQLDataSet = new DataSet();
                    MainSQLConnection.Open();
                    MainSQLAdapter.Fill(MainSQLDataSet);
                    MainSQLConnection.Close();

                    DTable = MainSQLDataSet.Tables[0];

                    return Convert.ToInt32(MainSQLCommand.Parameters["@result"].Value);
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Flattens the name column into a list. The return code is ignored, so an unvalidated
        /// connection yields an empty list, because TablesDT stays a new table with no rows.
        /// </summary>
        public List<string> GetTableNames()
        {
            List<string> TablesList = new List<string>();
            DataTable TablesDT = new DataTable();

            this.GetTableNames(ref TablesDT);

            foreach (DataRow TabelRow in TablesDT.Rows)
            {
                TablesList.Add(TabelRow["name"].ToString());
            }

            return TablesList;
        }


        /// <summary>
        /// Get tableproperties for given table name
        /// </summary>
        /// <param name="TableName">Name of table to request </param>
        /// <param name="DTable">Datatable</param>
        /// <returns>int is the result of SQL - if all goes well return 0</returns>
        public int GetTableProperties(string TableName, ref DataTable DTable)
        {
            // Describes the columns of a table as Name and Type rows appended to the caller's
            // DTable, ordered by column_id; returns 0 on success or -1 when the connection was not
            // validated.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    // Only tables in the dbo schema are matched, so a same-named table in another
                    // schema is not reported; the aliases length, prec and scale are the column
                    // names read in the loop below.
                    SqlCommand MainSQLCommand = new SqlCommand("" +
                        "   SELECT c.name, c.column_id AS colid, t.name AS typename,                   " +
                        "c.max_length AS length, c.precision AS prec,                        " +
                        "c.scale                                                        " +
                        "FROM sys.columns c                                                       " +
                        "INNER JOIN sys.objects tb ON tb.object_id = c.object_id             " +
                        "INNER JOIN sys.schemas u ON u.schema_id = tb.schema_id              " +
                        "INNER JOIN sys.types t ON c.user_type_id = t.user_type_id     " +
                        "WHERE tb.name = @TableName                                  " +
                        "AND u.name = N'dbo'                                            " +
                        "ORDER BY c.column_id                                               " +
                        "", MainSQLConnection);
                    // The table name is passed as a parameter, and null becomes an empty string so
                    // the parameter always carries a value.
                    MainSQLCommand.Parameters.AddWithValue("@TableName", TableName ?? "");
                    //run the command
                    MainSQLCommand.CommandType = CommandType.Text;
                    SqlDataAdapter MainSQLAdapter = new SqlDataAdapter();
                    MainSQLAdapter.SelectCommand = MainSQLCommand;
                    DataSet MainSQLDataSet = new DataSet();
                    MainSQLConnection.Open();
                    MainSQLAdapter.Fill(MainSQLDataSet);
                    MainSQLConnection.Close();

                    DataTable OriginalResultTable = new DataTable(); ;
                    OriginalResultTable = MainSQLDataSet.Tables[0];

                    // DTable must be non-null and must not already have Name or Type columns,
                    // because Columns.Add throws on a duplicate name; rows are appended after any
                    // rows already present.
                    DTable.Columns.Add("Name");
                    DTable.Columns.Add("Type");

                    foreach (DataRow DR in OriginalResultTable.Rows)
                    {
                        DataRow NewDR = DTable.NewRow();
                        NewDR["Name"] = DR["name"];
                        // Example: varchar with length 50 becomes varchar (50), numeric with
                        // precision 18 and scale 2 becomes numeric (18,2), and int stays int.
                        NewDR["Type"] = ConcatTypeToString(
                            DR["typename"].ToString(),
                            Convert.ToInt32(DR["length"]),
                            Convert.ToInt32(DR["prec"]),
                            Convert.ToInt32(DR["scale"])
                            );
                        DTable.Rows.Add(NewDR);
                    }

                    return 0;
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Get all SP names from database
        /// </summary>
        /// <param name="DTable">Datatable</param>
        /// <returns>int is the result of SQL - if all goes well return 0</returns>
        public int GetSPNames(ref DataTable DTable)
        {
            // Lists stored procedures ('P'), scalar functions ('FN') and table-valued functions
            // ('TF') from sysobjects, sorted by name, into a one-column table.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand("" +
                        "  select so.name " +
                        "    from sysobjects so " +
                        "   where ((so.type = 'P') or " +
                        "   (so.type = 'FN') or " +
                        "   (so.type = 'TF')) " +
                        "order by so.name   " +
                        "", MainSQLConnection);

                    //run the command
                    MainSQLCommand.CommandType = CommandType.Text;
                    MainSQLCommand.Parameters.Add("@result", SqlDbType.Int);
                    MainSQLCommand.Parameters["@result"].Direction = ParameterDirection.ReturnValue;
                    SqlDataAdapter MainSQLAdapter = new SqlDataAdapter();
                    MainSQLAdapter.SelectCommand = MainSQLCommand;
                    DataSet MainSQLDataSet = new DataSet();
                    MainSQLConnection.Open();
                    MainSQLAdapter.Fill(MainSQLDataSet);
                    MainSQLConnection.Close();

                    DTable = MainSQLDataSet.Tables[0];

                    return Convert.ToInt32(MainSQLCommand.Parameters["@result"].Value);
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Get stored procedure properties from database
        /// </summary>
        /// <param name="DTable">Datatable</param>
        /// <returns>int is the result of SQL - if all goes well return 0</returns>
        public int GetSPProperties(string SPName, ref DataTable DTable)
        {
            // Same shape as GetTableProperties but for the parameters of a dbo stored procedure,
            // ordered by parameter_id; because of the join to sys.procedures, a function name from
            // GetSPNames returns no rows.
            int Result = -1;
            if (!m_DBConnIsValid) { return Result; }

            using (SqlConnection MainSQLConnection = new SqlConnection(m_ConnectionString))
            {
                try
                {
                    SqlCommand MainSQLCommand = new SqlCommand("" +
                        "  SELECT c.name, c.parameter_id AS colid, 1 AS number, t.name AS typename,    " +
                        "c.max_length AS length, c.precision AS prec, c.scale, c.is_output " +
                        "FROM sys.parameters c                                " +
                        "INNER JOIN sys.types t ON c.user_type_id = t.user_type_id          " +
                        "INNER JOIN sys.procedures sp ON c.object_id = sp.object_id         " +
                        "INNER JOIN sys.schemas u ON sp.schema_id = u.schema_id             " +
                        "LEFT OUTER JOIN sys.extended_properties p ON p.major_id = c.object_id   " +
                        "AND p.minor_id = c.parameter_id AND p.class = 2 " +
                        "AND p.name = 'MS_Description'                " +
                        "WHERE sp.name = @SPName                     " +
                        "AND u.name = N'dbo'                                " +
                        "ORDER BY c.parameter_id                            " +
                        "", MainSQLConnection);
                    // Null becomes an empty string so the @SPName parameter always carries a
                    // value.
                    MainSQLCommand.Parameters.AddWithValue("@SPName", SPName ?? "");
                    //run the command
                    MainSQLCommand.CommandType = CommandType.Text;
                    SqlDataAdapter MainSQLAdapter = new SqlDataAdapter();
                    MainSQLAdapter.SelectCommand = MainSQLCommand;
                    DataSet MainSQLDataSet = new DataSet();
                    MainSQLConnection.Open();
                    MainSQLAdapter.Fill(MainSQLDataSet);
                    MainSQLConnection.Close();

                    DataTable OriginalResultTable = new DataTable(); ;
                    OriginalResultTable = MainSQLDataSet.Tables[0];

                    // Same precondition as GetTableProperties: DTable must be non-null and must
                    // not already have Name or Type columns.
                    DTable.Columns.Add("Name");
                    DTable.Columns.Add("Type");

                    foreach (DataRow DR in OriginalResultTable.Rows)
                    {
                        DataRow NewDR = DTable.NewRow();
                        NewDR["Name"] = DR["name"];
                        NewDR["Type"] = ConcatTypeToString(
                            DR["typename"].ToString(),
                            Convert.ToInt32(DR["length"]),
                            Convert.ToInt32(DR["prec"]),
                            Convert.ToInt32(DR["scale"])
                            );
                        DTable.Rows.Add(NewDR);
                    }

                    return 0;
                }
                finally
                {
                    if (MainSQLConnection.State == ConnectionState.Open) { MainSQLConnection.Close(); }
                }
            }
        }




        #endregion

        #region Special query
        /// <summary>
        /// Database size calculator
        /// </summary>
        /// <param name="DBName">Database name</param>
        /// <returns>decimal is the MB size - if all goes well return 0</returns>
        public decimal CalcDBObjectSizeMB(string DBName)
        {
            // Returns used space in MB, computed as database_size minus unallocated space from
            // sp_spaceused, or -1 when DBName is not found, the connection was not validated, or
            // any step throws.
            decimal Result = -1;

            try
            {
                //SQL instruction
                string SQL = @"EXEC sp_spaceused @updateusage = N'TRUE'";

                //Get the informations
                DataTable ResultDT = new DataTable();
                // sp_spaceused reports on the database the connection is attached to, so DBName
                // has to equal that database's name exactly under an ordinal string comparison;
                // DBOpenSQL keeps the first result set, which holds the name and both size
                // columns.
                this.DBOpenSQL(SQL, ref ResultDT);

                //parsing result
                string szDatabase_Size = "";
                string szUnalocated_Space = "";
                decimal dcDatabase_Size = 0;
                decimal dcUnalocated_Space = 0;
                // An empty ResultDT, as left by an unvalidated connection, skips the loop, so the
                // strings stay empty and Result stays -1.
                foreach (DataRow RS in ResultDT.Rows)
                {
                    if (RS["database_name"].ToString() == DBName)
                    {
                        szDatabase_Size = RS["database_size"].ToString();
                        szUnalocated_Space = RS["unallocated space"].ToString();
                    }
                }

                //cleaning result and convert to decimal
                if ((!String.IsNullOrEmpty(szDatabase_Size)) && (!String.IsNullOrEmpty(szUnalocated_Space)))
                {
                    // Strips the unit, then maps both '.' and ',' to the current culture's decimal
                    // separator so that Convert.ToDecimal, which parses with the current culture,
                    // reads either form: 125.50 MB becomes 125.50.
                    dcDatabase_Size =
                    Convert.ToDecimal(
                        szDatabase_Size.
                        Replace("MB", "").Replace("KB", "").Replace("GB", "").Trim().
                        Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).
                        Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                    // Example: a database_size of 125.50 MB and an unallocated space of 10.25 MB
                    // give a result of 115.25.
                    dcUnalocated_Space =
                    Convert.ToDecimal(
                        szUnalocated_Space.
                        Replace("MB", "").Replace("KB", "").Replace("GB", "").Trim().
                        Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator).
                        Replace(",", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                    // The unit still present in the unparsed string decides the scaling to MB:
                    // 2048 KB gives 2, and 1.5 GB gives 1536.
                    if (szDatabase_Size.Contains("KB"))
                    {
                        dcDatabase_Size /= 1024;
                    }
                    else if (szDatabase_Size.Contains("GB"))
                    {
                        dcDatabase_Size *= 1024;
                    }
                    if (szUnalocated_Space.Contains("KB"))
                    {
                        dcUnalocated_Space /= 1024;
                    }
                    else if (szUnalocated_Space.Contains("GB"))
                    {
                        dcUnalocated_Space *= 1024;
                    }

                    //calculate result
                    Result = dcDatabase_Size - dcUnalocated_Space;
                }

            }
            catch (Exception)
            {
                // Parse failures, missing columns and SQL errors from DBOpenSQL all end here as
                // -1.
                Result = -1;
            }

            return Result;
        }


        #endregion


        #region "Misc functions for special result queries"
        //Full object type handling
        private string ConcatTypeToString(string Typename, int Length, int Precision, int Scale)
        {
            // Only varchar and numeric get a size suffix; any other type name, including nvarchar
            // and decimal, is returned bare.
            if (Typename == "varchar")
            {
                //Stringify the result
                return Typename + " (" + Length.ToString() + ")";
            }
            else if (Typename == "numeric")
            {
                //Stringify the result
                return Typename + " (" + Precision.ToString() + "," + Scale.ToString() + ")";
            }
            else
            {
                //short return for all other type
                return Typename;
            }
        }

        #endregion


    }
}

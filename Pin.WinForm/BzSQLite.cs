/*
 * Static helpers for running SQL against SQLite through System.Data.SQLite. Each call opens its
 * own SQLiteConnection inside a using block and disposes it before returning. Nothing is shared
 * between calls except the static connectionString, which the overloads without a
 * connection-string argument read. The three builder methods turn a SQL string and a parameter
 * array into a command, skipping null parameters and binding null input values as DBNull. The
 * GetParameter overloads produce those arrays from a JObject, a Hashtable or single typed values,
 * and results come back as row counts, DataSets, DataTables or a single scalar.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;

namespace Pin.WinForm
{
    public static class BzSQLite
    {
        /// <summary>
        /// Default connection string for every overload that takes no _connectionString argument;
        /// it must be assigned before those overloads are called.
        /// </summary>
        public static string connectionString { get; set; }

        /// <summary>
        /// Wraps a command with CommandType.Text, the only type SQLite runs: the "procedure" is its
        /// SQL text. Null entries in the parameter array
        /// are skipped, and a null array gives a command with no parameters.
        /// </summary>
        public static SQLiteCommand BuildProcCommand(SQLiteConnection connection, string storedProcName, SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(storedProcName, connection);
            cmd.CommandType = CommandType.Text;
            if (parameters != null)
                foreach (SQLiteParameter parameter in parameters)
                {
                    if (parameter != null)
                    {
                        // 检查未分配值的输出参数,将其分配以DBNull.Value. 
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                            (parameter.Value == null))
                        {
                            // Setting DBNull.Value on the caller's own parameter object makes the
                            // statement bind SQL NULL, and the change stays on that object after
                            // the call.
                            parameter.Value = DBNull.Value;
                        }

                        cmd.Parameters.Add(parameter);
                    }
                }

            return cmd;
        }

        /// <summary>
        /// Reuses a command the caller already owns. It replaces only CommandText and appends the
        /// parameters to any already present, leaving connection and CommandType untouched, so
        /// calling it twice on one command adds the parameters twice.
        /// </summary>
        public static void BuildQueryCommand(ref SQLiteCommand comm, string strSQL, SQLiteParameter[] parameters)
        {
            comm.CommandText = strSQL;
            if (parameters != null)
                foreach (SQLiteParameter parameter in parameters)
                {
                    if (parameter != null)
                    {
                        // 检查未分配值的输出参数,将其分配以DBNull.Value. 
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) && (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }
                        comm.Parameters.Add(parameter);
                    }
                }
        }

        /// <summary>
        /// Same steps as BuildProcCommand; both give CommandType.Text, so the two differ only in
        /// name.
        /// </summary>
        public static SQLiteCommand BuildTextCommand(SQLiteConnection connection, string strSQL, SQLiteParameter[] parameters)
        {
            SQLiteCommand cmd = new SQLiteCommand(strSQL, connection);
            cmd.CommandType = CommandType.Text;
            if (parameters != null)
                foreach (SQLiteParameter parameter in parameters)
                {
                    if (parameter != null)
                    {
                        // 检查未分配值的输出参数,将其分配以DBNull.Value. 
                        if ((parameter.Direction == ParameterDirection.InputOutput || parameter.Direction == ParameterDirection.Input) &&
                            (parameter.Value == null))
                        {
                            parameter.Value = DBNull.Value;
                        }

                        cmd.Parameters.Add(parameter);
                    }
                }

            return cmd;
        }

        public static int ExecuteProc(string storedProcName)
        {
            return ExecuteProc(storedProcName, connectionString);
        }

        public static int ExecuteProc(string storedProcName, string _connectionString)
        {
            // Runs the text with no parameters and returns ExecuteNonQuery's count of affected
            // rows.
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                connection.Open();
                using (SQLiteCommand Cmd = new SQLiteCommand(storedProcName, connection))
                {
                    Cmd.CommandType = CommandType.Text;
                    int rows = Cmd.ExecuteNonQuery();
                    connection.Close();
                    return rows;
                }
            }
        }

        public static int ExecuteProc(string storedProcName, SQLiteParameter[] parameters)
        {
            return ExecuteProc(storedProcName, parameters, connectionString);
        }

        /// <summary>
        /// The parameter array goes through BuildProcCommand, so null entries are skipped and null
        /// input values become DBNull.
        /// </summary>
        public static int ExecuteProc(string storedProcName, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                // Open happens before the command is built and there is no catch, so any exception
                // propagates while the using block still disposes the connection.
                connection.Open();
                SQLiteCommand Cmd = BuildProcCommand(connection, storedProcName, parameters);
                int rows = Cmd.ExecuteNonQuery();
                connection.Close();
                return rows;
            }
        }

        public static int ExecuteSql(string strSQL)
        {
            return ExecuteSql(strSQL, connectionString);
        }

        public static int ExecuteSql(string strSQL, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                // The command is created before Open so the finally block can dispose it whatever
                // happens; Open sits inside the try, so a connection failure that raises
                // SQLiteException also passes through the catch.
                SQLiteCommand Cmd = new SQLiteCommand(strSQL, connection);
                try
                {
                    connection.Open();
                    int rows = Cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (SQLiteException E)
                {
                    // A SQLiteException is rethrown after closing; other exceptions skip the
                    // catch, and in either case the using block still disposes the connection.
                    connection.Close();
                    throw E;
                }
                finally
                {
                    if (Cmd != null)
                        Cmd.Dispose();
                }
            }
        }

        public static int ExecuteSql(string strSQL, SQLiteParameter[] parameters)
        {
            return ExecuteSql(strSQL, parameters, connectionString);
        }

        public static int ExecuteSql(string strSQL, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                SQLiteCommand Cmd = BuildTextCommand(connection, strSQL, parameters);
                try
                {
                    connection.Open();
                    // Returns the affected-row count; SQLiteException handling matches the
                    // overload without parameters.
                    int rows = Cmd.ExecuteNonQuery();
                    return rows;
                }
                catch (SQLiteException E)
                {
                    connection.Close();
                    throw E;
                }
                finally
                {
                    if (Cmd != null)
                        Cmd.Dispose();
                }
            }
        }


        public static DataSet GetDataSet(string strSQL)
        {
            return GetDataSet(strSQL, connectionString);
        }

        public static DataSet GetDataSet(string strSQL, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    SQLiteDataAdapter command = new SQLiteDataAdapter(strSQL, connection);
                    // The adapter fills a table named "ds" inside the new DataSet, so callers read
                    // ds.Tables["ds"] or Tables[0].
                    command.Fill(ds, "ds");
                }
                catch (SQLiteException ex)
                {
                    // A SQLiteException is turned into a plain Exception carrying only its
                    // message, so callers that catch SQLiteException will not see it from this
                    // overload; other exceptions pass unchanged.
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }

        public static DataSet GetDataSet(string strSQL, SQLiteParameter[] parameters)
        {
            return GetDataSet(strSQL, parameters, connectionString);
        }

        public static DataSet GetDataSet(string strSQL, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                DataSet ds = new DataSet();
                // Open is outside any try, so exceptions here reach the caller unchanged.
                connection.Open();
                SQLiteDataAdapter Command = new SQLiteDataAdapter();
                Command.SelectCommand = BuildTextCommand(connection, strSQL, parameters);
                // Unlike GetDataSet(strSQL, _connectionString), Fill(ds) here names the first
                // table "Table", and SQLiteException is not rewrapped.
                Command.Fill(ds);
                connection.Close();
                return ds;
            }
        }

        public static DataTable GetDataTable(string strSQL)
        {
            return GetDataTable(strSQL, connectionString);
        }

        /// <summary>
        /// Fills one DataTable directly; SQLiteException is rewrapped in the same way as in
        /// GetDataSet.
        /// </summary>
        public static DataTable GetDataTable(string strSQL, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                DataTable ds = new DataTable();
                try
                {
                    connection.Open();
                    SQLiteDataAdapter command = new SQLiteDataAdapter(strSQL, connection);
                    command.Fill(ds);
                }
                catch (SQLiteException ex)
                {
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }

        public static DataTable GetDataTable(string strSQL, SQLiteParameter[] parameters)
        {
            return GetDataTable(strSQL, parameters, connectionString);
        }

        /// <summary>
        /// Same as GetDataTable(strSQL, _connectionString) but with parameters, and without
        /// rewrapping SQLiteException.
        /// </summary>
        public static DataTable GetDataTable(string strSQL, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                DataTable ds = new DataTable();
                connection.Open();
                SQLiteDataAdapter Command = new SQLiteDataAdapter();
                Command.SelectCommand = BuildTextCommand(connection, strSQL, parameters);
                Command.Fill(ds);
                connection.Close();
                return ds;
            }
        }
        public static SQLiteParameter[] GetParameter(JObject args)
        {
            if (args == null || args.Count == 0)
                return new SQLiteParameter[] { };
            // The array is sized from args.Count and filled in property order, so every slot is
            // set.
            SQLiteParameter[] parameters = new SQLiteParameter[args.Count];
            int i = 0;
            foreach (var item in args)
            {
                // Every value is bound as its JSON text: {"id":5,"tags":[1]} gives @id = "5" and
                // @tags = the array's JSON text, and a JSON null gives an empty string rather than
                // DBNull.
                object value = item.Value.ToString();
                if (value != null && string.IsNullOrEmpty(value + ""))
                    value = "";
                parameters[i] = new SQLiteParameter("@" + item.Key.ToString(), value);
                i++;
            }
            return parameters;
        }

        /// <summary>
        /// Keys become "@" plus key.ToString(); the array follows Hashtable enumeration order,
        /// which is not insertion order.
        /// </summary>
        public static SQLiteParameter[] GetParameter(Hashtable args)
        {
            if (args == null || args.Count == 0)
                return new SQLiteParameter[] { };
            SQLiteParameter[] parameters = new SQLiteParameter[args.Count];
            int i = 0;
            foreach (DictionaryEntry item in args)
            {
                object value = item.Value;
                // A null value is kept null, and the builders later bind it as DBNull; any
                // non-null value whose string form is empty, such as DBNull.Value or "", is
                // replaced by an empty string.
                if (value != null && string.IsNullOrEmpty(value + ""))
                    value = "";
                parameters[i] = new SQLiteParameter("@" + item.Key.ToString(), value);
                i++;
            }
            return parameters;
        }

        /// <summary>
        /// The name is used exactly as given, with no "@" added, and the DbType fixes the bound
        /// type instead of it being inferred from the value.
        /// </summary>
        public static SQLiteParameter GetParameter(string name, object value, DbType type)
        {
            SQLiteParameter parameter = new SQLiteParameter(name, type);
            parameter.Value = value;
            return parameter;
        }

        public static SQLiteParameter GetParameter(string name, object value, DbType type, int size)
        {
            SQLiteParameter parameter = new SQLiteParameter(name, type, size);
            parameter.Value = value;
            return parameter;
        }

        public static DataSet GetProcDataSet(string storedProcName, SQLiteParameter[] parameters)
        {
            return GetProcDataSet(storedProcName, parameters, connectionString);
        }

        /// <summary>
        /// Identical to GetDataSet with parameters except that the command comes from
        /// BuildProcCommand; the first table is named "Table".
        /// </summary>
        public static DataSet GetProcDataSet(string storedProcName, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                DataSet ds = new DataSet();
                connection.Open();
                SQLiteDataAdapter Command = new SQLiteDataAdapter();
                Command.SelectCommand = BuildProcCommand(connection, storedProcName, parameters);
                Command.Fill(ds);
                connection.Close();
                return ds;
            }
        }

        public static DataTable GetProcDataTable(string storedProcName, SQLiteParameter[] parameters)
        {
            return GetProcDataTable(storedProcName, parameters, connectionString);
        }

        public static DataTable GetProcDataTable(string storedProcName, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                // Rows of the query go straight into one DataTable instead of a DataSet.
                DataTable ds = new DataTable();
                connection.Open();
                SQLiteDataAdapter Command = new SQLiteDataAdapter();
                Command.SelectCommand = BuildProcCommand(connection, storedProcName, parameters);
                Command.Fill(ds);
                connection.Close();
                return ds;
            }
        }

        public static object GetProcSingle(string storedProcName, SQLiteParameter[] parameters)
        {
            return GetProcSingle(storedProcName, parameters, connectionString);
        }

        public static object GetProcSingle(string storedProcName, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                // The command is built before Open so the finally block can dispose it.
                SQLiteCommand Cmd = BuildProcCommand(connection, storedProcName, parameters);
                try
                {
                    connection.Open();
                    object obj = Cmd.ExecuteScalar();
                    // ExecuteScalar gives the first column of the first row; both no row and a SQL
                    // NULL in that cell come back as null, so callers cannot tell them apart.
                    if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                    {
                        return null;
                    }
                    else
                    {
                        return obj;
                    }
                }
                catch (SQLiteException e)
                {
                    connection.Close();
                    throw e;
                }
                finally
                {
                    if (Cmd != null)
                        Cmd.Dispose();
                }
            }
        }

        public static object GetSingle(string strSQL)
        {
            return GetSingle(strSQL, connectionString);
        }

        /// <summary>
        /// Takes no parameters: strSQL runs exactly as given, so any values must already be part of
        /// the text.
        /// </summary>
        public static object GetSingle(string strSQL, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                SQLiteCommand Cmd = new SQLiteCommand(strSQL, connection);
                try
                {
                    connection.Open();
                    object obj = Cmd.ExecuteScalar();
                    if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                    {
                        return null;
                    }
                    else
                    {
                        return obj;
                    }
                }
                catch (SQLiteException e)
                {
                    // The connection is closed before rethrowing, and the using block disposes it
                    // afterwards as well.
                    connection.Close();
                    throw e;
                }
                finally
                {
                    if (Cmd != null)
                        Cmd.Dispose();
                }
            }
        }

        public static object GetSingle(string strSQL, SQLiteParameter[] parameters)
        {
            return GetSingle(strSQL, parameters, connectionString);
        }

        /// <summary>
        /// GetSingle with parameters; they pass through BuildTextCommand before Open, and the
        /// result is handled as in GetSingle(strSQL).
        /// </summary>
        public static object GetSingle(string strSQL, SQLiteParameter[] parameters, string _connectionString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(_connectionString))
            {
                SQLiteCommand Cmd = BuildTextCommand(connection, strSQL, parameters);
                try
                {
                    connection.Open();
                    object obj = Cmd.ExecuteScalar();
                    if (object.Equals(obj, null) || object.Equals(obj, DBNull.Value))
                    {
                        return null;
                    }
                    else
                    {
                        return obj;
                    }
                }
                catch (SQLiteException e)
                {
                    connection.Close();
                    throw e;
                }
                finally
                {
                    if (Cmd != null)
                        Cmd.Dispose();
                }
            }
        }
    }
}

namespace FenviTec.Publisher.Data.DataInterfaces
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Data.SqlClient;
    using System.Text;
    using FenviTec.Publisher.Common.App;

    /// <summary>
    /// Database base functionality for Mssql data Manager.
    /// </summary>
    public class DmDbBase : DmBase
    {
        /// <summary>
        /// Used for ToString output
        /// </summary>
        public const string DateToStringFormat = "yyyy-MMM-dd HH:mm:ss";

        /// <summary>
        /// Used for sql statements.
        /// </summary>
        public const string DateTimeSqlType = "datetime";

        /// <summary>
        /// Used for sql statements.
        /// </summary>
        public const int DateTimeSqlFormat = 113;

        /// <summary>
        /// Used for sql statements.
        /// </summary>
        public const string SqlDateDiffDatePart = "ss";

        /// <summary>
        /// All Tables prefix
        /// </summary>
        protected const string TablePrefix = "tbl";

        /// <summary>
        /// Db NULL
        /// </summary>
        protected const string DbNull = "null";

        /// <summary>
        /// Database Connection
        /// </summary>
        protected SqlConnection DbConn;

        /// <summary>
        /// Database connection string settings
        /// </summary>
        protected ConnectionStringSettings DbConStr;

        /// <summary>
        /// Initializes a new instance of the <see cref="DmDbBase"/> class.
        /// </summary>
        public DmDbBase()
        {
            // The "ConnectionName" app setting names the connection string to use. A missing or
            // empty entry stops construction here.
            DbConStr = ConfigurationManager.ConnectionStrings[ConfigurationManager.AppSettings["ConnectionName"]];
            if (DbConStr != null && !string.IsNullOrEmpty(DbConStr.ConnectionString))
            {
                DbConn = new SqlConnection(DbConStr.ConnectionString);
            }
            else
            {
                throw new Exception(string.Format("DB connection '{0}' is not defined.", "ConnectionName"));
            }

            // Construction opens and closes a connection once, so building a manager fails
            // straight away when the server cannot be reached; the failure text from MessageSb is
            // included.
            if (DataStoreExists() == false)
            {
                throw new Exception(string.Format("Data store '{0}' does not appear to exist or access deined. {1}", ConfigurationManager.AppSettings["DataStoreName"], MessageSb));
            }
        }

        /// <summary>
        /// Converts a sytem type into a db-type:
        /// </summary>
        /// <link>http://support.microsoft.com/default.aspx?scid=%2Fsupport%2Fdotnet%2FAssistance%2FTechnicalFAQ%2Ffaqdataaccess.aspx#_010</link>
        /// <param name="theType">System Type</param>
        /// <returns>Database Type.</returns>
        protected SqlDbType GetDbType(Type theType) 
        { 
            if (theType == null) 
            { 
                throw new Exception("Type cannot be null."); 
            } 

            var param = new SqlParameter(); 
            var tc = System.ComponentModel.TypeDescriptor.GetConverter(param.DbType); 

            // Both branches attempt the same conversion from the type's name. A type with no
            // matching DbType falls back to Variant and records the error instead of throwing.
            if (tc.CanConvertFrom(theType)) 
            { 
                param.DbType = (DbType)tc.ConvertFrom(theType.Name); 
            } 
            else 
            { 
                // Try brute force. 
                try 
                { 
                    // Last ditch attempt. 
                    param.DbType = (DbType)tc.ConvertFrom(theType.Name); 
                } 
                catch (Exception error) when (error is NotSupportedException || error is FormatException) 
                { 
                    param.SqlDbType = SqlDbType.Variant; 
                    MessageSb.Append(error.Message); 
                } 
            } 

            return param.SqlDbType; 
        }

        /// <summary>
        /// Converts a db-type into a system type;
        /// </summary>
        /// <param name="theType">Db Type</param>
        /// <returns>System Type</returns>
        /// <link>http://support.microsoft.com/default.aspx?scid=%2Fsupport%2Fdotnet%2FAssistance%2FTechnicalFAQ%2Ffaqdataaccess.aspx#_010</link>
        protected Type GetSysType(SqlDbType theType)
        {
            switch (theType)
            {
                // Only DateTime has a mapping; every other SqlDbType throws.
                case SqlDbType.DateTime:
                    return typeof(DateTime);
            }

            throw new Exception(string.Format("No System.Type match for SqlDbType {0}.", theType));
        }

        /// <summary>
        /// Gets the default column length for a given type.
        /// </summary>
        /// <param name="type">column type</param>
        /// <returns>string length</returns>
        protected int GetDbTypeDefaultLength(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.Decimal:
                    return 18;
                case SqlDbType.NVarChar:
                    return 500;
            }

            return 0;
        }

        /// <summary>
        /// Gets the default column precision for a given type.
        /// </summary>
        /// <param name="type">Decimal type has a precision</param>
        /// <returns>Default Precision</returns>
        protected int GetDbTypeDefaultPrecision(SqlDbType type)
        {
            return (type == SqlDbType.Decimal) ? 2 : 0;
        }

        /// <summary>
        /// Gets the deafult value to use for an empty field.
        /// </summary>
        /// <param name="type">Column Type</param>
        /// <returns>Default value for a type</returns>
        protected object GetDbTypeDefaultValue(SqlDbType type)
        {
            switch (type)
            {
                case SqlDbType.DateTime:
                case SqlDbType.NVarChar:
                    // Date and string columns default to null; every other type defaults to the
                    // number 0.
                    return null; 
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Converts Argument list into SqlParameters.
        /// </summary>
        /// <param name="sqlArguments">SqlArguments</param>
        /// <returns>List of SqlParams.</returns>
        public List<SqlParameter> GetSqlParams(List<Argument> sqlArguments)
        {
            var parameters = new List<SqlParameter>();
            if (sqlArguments != null)
            {
                foreach (Argument prop in sqlArguments)
                {
                    // A null argument value would throw here because its type is read.
                    var newparam = new SqlParameter(prop.ParamName, GetDbType(prop.Value.GetType()))
                               {
                                   // DateTime values are sent as text in "yyyy-MMM-dd HH:mm:ss"
                                   // form, and the SQL text converts them back with CONVERT style
                                   // 113. The two formats must stay compatible.
                                   Value = prop.Value.GetType() != typeof(DateTime)
                                              ? prop.Value
                                              : ((DateTime)prop.Value).ToString(DateToStringFormat)
                               };
                    parameters.Add(newparam);
                }
            }

            return parameters;
        }

        /// <summary>
        ///  Creates a valid matching list of parameters.
        /// </summary>
        /// <param name="sqlArguments">List of Sql Arguments.</param>
        /// <param name="defaultArgOperator">Override for an argument operator.</param>
        /// <param name="whereClause">true is it's a where type else false.</param>
        /// <returns>String containing all sql parameters.</returns>
        public string GetSqlParamArgs(List<Argument> sqlArguments, string defaultArgOperator, bool whereClause)
        {
            if (sqlArguments == null)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();

            int count = 0;
            foreach (Argument arg in sqlArguments)
            {
                if (count > 0)
                {
                    // An explicit operator, such as "AND" from WhereClause, overrides every
                    // argument's own operator.
                    sb.AppendFormat(" {0} ", defaultArgOperator ?? arg.ArgumentOperator);
                }

                // Names without a dot are bracketed; dotted names such as "t.Col" are used as
                // given.
                var expression = arg.Expression.IndexOf('.') < 0 ? string.Format("[{0}]", arg.Expression) : arg.Expression;

                // In a where clause, DateTime conditions do not use "column operator param"; they
                // are written as a DATEDIFF comparison below. Outside a where clause the plain
                // form is always written first.
                if ((arg.Value != null && arg.Value.GetType() != typeof(DateTime)) | !whereClause)
                {
                    sb.Append(expression).Append(arg.ExpressionOperator);
                }

                if (arg.Value != null && arg.Value.GetType() != typeof(DateTime))
                {
                        sb.Append(arg.ParamName);
                }
                else if (!whereClause)
                {
                    sb.AppendFormat("CONVERT({0}, {1}, {2})", DateTimeSqlType, arg.ParamName, DateTimeSqlFormat);
                }
                else
                {
                    string sqlDatediffcol = string.Format("CONVERT({0}, {1}, {2})", DateTimeSqlType, expression, DateTimeSqlFormat);
                    string sqlDatediffvalue = string.Format("CONVERT({0}, {1}, {2})", DateTimeSqlType, arg.ParamName, DateTimeSqlFormat);
                    // The difference is taken in seconds from the parameter to the column and
                    // compared with 0. For example, "Created > @X" becomes "DATEDIFF(ss,
                    // CONVERT(datetime, @X, 113), CONVERT(datetime, [Created], 113)) > 0".
                    sb.AppendFormat("DATEDIFF({0}, {1}, {2}) {3} 0", SqlDateDiffDatePart, sqlDatediffvalue, sqlDatediffcol, arg.ExpressionOperator);
                }

                count++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Converts list of SqlParameters Command to appendable sql text
        /// </summary>
        /// <param name="sqlArguments">List of Sql Parameters</param>
        /// <returns>string</returns>
        public string WhereClause(List<Argument> sqlArguments)
        {
            // Empty or null arguments give null, so callers can append the result without adding a
            // bare WHERE.
            if (sqlArguments == null || sqlArguments.Count == 0)
            {
                return null;
            }

            var sb = new StringBuilder();
            sb.Append(" WHERE ").Append(GetSqlParamArgs(sqlArguments, "AND", true));
            return sb.ToString();
        }

        /// <summary>
        /// Executes a delete or insert.
        /// </summary>
        /// <param name="cmdText">CommandText</param>
        /// <param name="paramList">SqlParams list</param>
        /// <param name="cmdType">CommandType</param>
        /// <returns>Affected rows, 0 if it fails or an error occurs</returns>
        public int ExecuteNonQueryCmd(string cmdText, List<SqlParameter> paramList, CommandType cmdType)
        {
            int result = 0;
            if (!string.IsNullOrEmpty(cmdText))
            {
                try
                {
                    var cmd = new SqlCommand(cmdText, DbConn) { CommandType = cmdType };

                    cmd = AddParamsToCmd(cmd, paramList);

                    DbConn.Open();
                    // The database is switched to the configured data store after opening, because
                    // the connection string's own database may differ.
                    ChangeDataStore();
                    result = cmd.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                   // Errors are recorded in MessageSb and 0 is returned, so a failure looks the
                   // same as zero rows affected.
                   MessageSb.AppendLine(error.Message);
                }
                finally
                {
                    DbConn.Close();
                }
            }

            return result;
        }

        /// <summary>
        ///  Execute a scalar (a select that returns a single value)
        /// </summary>
        /// <param name="sql">SQL</param>
        /// <param name="paramList">SqlParams list</param>
        /// <param name="cmdType">CommandType</param>
        /// <returns>Single Object</returns>
        public object ExecuteScalarCmd(string sql, List<SqlParameter> paramList, CommandType cmdType)
        {
            object result = null;
            if (!string.IsNullOrEmpty(sql))
            {
                try
                {
                    var cmd = new SqlCommand(sql, DbConn) { CommandType = cmdType };
                    cmd = AddParamsToCmd(cmd, paramList);

                    DbConn.Open();
                    ChangeDataStore();
                    result = cmd.ExecuteScalar();
                }
                catch (Exception error)
                {
                    MessageSb.AppendLine(error.Message);
               }
                finally
                {
                    DbConn.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// Executes a select given the supplied sql and command type.
        /// </summary>
        /// <param name="sql">Sql</param>
        /// <param name="paramList">SqlParams list</param>
        /// <param name="cmdType">CommandType</param>
        /// <returns>Data Reader</returns>
        public SqlDataReader ExecuteReaderCmd(string sql, List<SqlParameter> paramList, CommandType cmdType)
        {
            SqlDataReader result = null;

            try
            {
                var cmd = new SqlCommand(sql, DbConn) { CommandType = cmdType };
                cmd = AddParamsToCmd(cmd, paramList);

                DbConn.Open();
                ChangeDataStore();
                // CloseConnection hands closing of the connection to the reader, so callers must
                // dispose the reader. On error the result is null and the connection is closed
                // here.
                result = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (Exception error)
            {
                MessageSb.AppendLine(error.Message);
                DbConn.Close();
            }

            return result;
        }

        /// <summary>
        /// Adds Params to a Sql command
        /// </summary>
        /// <param name="sqlCmd">SqlCommand</param>
        /// <param name="paramList">A List containing SqlParameters</param>
        /// <returns>SqlCommand</returns>
        private static SqlCommand AddParamsToCmd(SqlCommand sqlCmd, ICollection<SqlParameter> paramList)
        {
            if (paramList != null && paramList.Count > 0)
            {
                foreach (SqlParameter sqlParam in paramList)
                {
                    // Parameters with a null Value are left off the command, so SQL text that
                    // refers to them will fail. DBNull.Value is not null and is still added.
                    if (sqlParam != null && sqlParam.Value != null)
                    {
                        sqlCmd.Parameters.Add(sqlParam);
                    }
                }
            }

            return sqlCmd;
        }

        /// <summary>
        /// Changes the database name to the data store name..
        /// </summary>
        public void ChangeDataStore()
        {
            if (DbConn.State != ConnectionState.Open)
            {
                return;
            }

            var dataStoreName = ConfigurationManager.AppSettings["DataStoreName"];
            if (string.Equals(DbConn.Database, dataStoreName))
            {
                return;
            }

            try
            {
                // A failed switch throws instead of being recorded, and the calling Execute
                // methods catch it into MessageSb.
                DbConn.ChangeDatabase(ConfigurationManager.AppSettings["DataStoreName"]);
            }
           catch (Exception ex)
           {
               throw new Exception(string.Format(
                "Data store '{0}' does not appear to exist \r\n        or access deined. Current database is {1}. {2}", dataStoreName, DbConn.Database, ex.Message));
           }
        }

        /// <summary>
        /// tests that a database exists and not locked.
        /// </summary>
        /// <returns>true or false</returns>
        public bool DataStoreExists()
        {
            var exists = false;
            try
            {
                DbConn.Open();
                // Open throws on failure, so reaching this check means the connection opened; the
                // null check comes after DbConn has already been used.
                if (DbConn != null && DbConn.State.Equals(ConnectionState.Open))
                {
                    exists = true;
                }
            }
            catch (Exception error)
            {
                MessageSb.Append(error.Message);
            }
            finally
            {
                if (DbConn != null)
                {
                    DbConn.Close();
                }
            }

            return exists;
        }

        /// <summary>
        /// Gets Data Store Name.
        /// </summary>
        public string DataStoreName
        {
            get
            {
                if (DbConn != null)
                {
                    return DbConn.Database;
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the entity data store name.
        /// </summary>
        /// <param name="parentName">Parent Name.</param>
        /// <param name="childName">Child Name.</param>
        /// <returns>Child Name</returns>
        public static string GetEntityDataStoreName(string parentName, string childName)
        {
            var name = childName ?? AppUtils.GetChildName(parentName);           
            // The table name is "tbl" plus the child name, either given or derived from the parent
            // name.
            return TablePrefix + name;
        }
    }
}

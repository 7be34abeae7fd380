// STAND-IN: the SQL side of the SQL Server stand-in. It runs the T-SQL that FenviTec.Publisher.Data
// sends on SQLite (Mono.Data.Sqlite), translating what SQLite lacks, and types each result column
// as SQL Server would. It is no part of the library.
namespace SqlServerStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using Mono.Data.Sqlite;

    /// <summary>
    /// The SQL Server types the stand-in answers with.
    /// </summary>
    public enum ColumnType
    {
        Int,
        BigInt,
        Decimal,
        Bit,
        DateTime,
        NVarChar,
        Float
    }

    /// <summary>
    /// A result column.
    /// </summary>
    public sealed class Column
    {
        public string Name { get; set; }

        public ColumnType Type { get; set; }

        public byte Scale { get; set; }
    }

    /// <summary>
    /// What one statement gave: rows, a row count or an error.
    /// </summary>
    public sealed class StatementResult
    {
        public const byte SelectCommand = 0xC1;

        public List<Column> Columns { get; set; }

        public List<object[]> Rows { get; set; }

        public long? RowCount { get; set; }

        public byte Command { get; set; }

        public int ErrorNumber { get; set; }

        public string Error { get; set; }
    }

    /// <summary>
    /// An error with a SQL Server error number.
    /// </summary>
    public sealed class SqlStandInException : Exception
    {
        public SqlStandInException(int number, string message)
            : base(message)
        {
            Number = number;
        }

        public int Number { get; private set; }
    }

    /// <summary>
    /// One in-memory SQLite database that stands for the SQL Server database of the given name.
    /// </summary>
    public sealed class SqlEngine : IDisposable
    {
        private const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        private static readonly Regex ParameterPattern = new Regex(@"@\w+");

        private readonly SqliteConnection _connection;

        private readonly Dictionary<string, Procedure> _procedures = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);

        static SqlEngine()
        {
            SqliteFunction.RegisterFunction(typeof(ConcatFunction));
            SqliteFunction.RegisterFunction(typeof(QuoteNameFunction));
        }

        /// <summary>
        /// Creates the database and runs the schema script in it, batch by batch (batches are
        /// separated by GO lines).
        /// </summary>
        public SqlEngine(string databaseName, string schemaScript)
        {
            DatabaseName = databaseName;
            _connection = new SqliteConnection("Data Source=:memory:");
            _connection.Open();
            foreach (var batch in Regex.Split(schemaScript, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                var failed = Execute(batch, null).FirstOrDefault(r => r.Error != null);
                if (failed != null)
                {
                    throw new InvalidOperationException("The schema script failed: " + failed.Error);
                }
            }
        }

        public string DatabaseName { get; private set; }

        /// <summary>
        /// Runs a batch of statements; an error ends the batch and is the last result.
        /// </summary>
        public List<StatementResult> Execute(string batch, IDictionary<string, object> parameters)
        {
            return Run(results => ExecuteBatch(results, batch, Variables(parameters)));
        }

        /// <summary>
        /// Runs a stored procedure.
        /// </summary>
        public List<StatementResult> ExecuteProcedure(string name, IDictionary<string, object> parameters)
        {
            return Run(results => ExecuteProcedure(results, name, Variables(parameters)));
        }

        public void Dispose()
        {
            _connection.Dispose();
        }

        private List<StatementResult> Run(Action<List<StatementResult>> action)
        {
            var results = new List<StatementResult>();
            lock (_connection)
            {
                try
                {
                    // Any error caught here ends the whole batch or procedure, so later statements
                    // never run; SQL Server goes on after statement-level errors such as a key
                    // violation.
                    action(results);
                }
                catch (SqlStandInException exception)
                {
                    results.Add(new StatementResult { ErrorNumber = exception.Number, Error = exception.Message });
                }
                catch (SqliteException exception)
                {
                    // Every SQLite error is reported as number 50000, where SQL Server would give
                    // its own number, such as 2627 for a duplicate primary key.
                    results.Add(new StatementResult { ErrorNumber = 50000, Error = exception.Message });
                }
            }

            return results;
        }

        private static Dictionary<string, object> Variables(IDictionary<string, object> parameters)
        {
            return parameters == null
                ? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, object>(parameters, StringComparer.OrdinalIgnoreCase);
        }

        private void ExecuteBatch(List<StatementResult> results, string batch, Dictionary<string, object> variables)
        {
            batch = Normalize(batch).Trim();
            if (Regex.IsMatch(batch, @"^CREATE\s+PROC(EDURE)?\b", RegexOptions.IgnoreCase))
            {
                var procedure = Procedure.Parse(batch);
                // A second CREATE PROCEDURE with the same name replaces the first here; SQL Server
                // refuses it with error 2714 unless the procedure is altered or dropped first.
                _procedures[procedure.Name] = procedure;
                results.Add(new StatementResult());
                return;
            }

            foreach (var statement in Split(batch, ';'))
            {
                ExecuteStatement(results, statement, variables);
            }
        }

        private void ExecuteStatement(List<StatementResult> results, string statement, Dictionary<string, object> variables)
        {
            // SET NOCOUNT ON is ignored as well, so row counts still come back for INSERT, UPDATE
            // and DELETE, which SQL Server would leave out.
            if (Regex.IsMatch(statement, @"^SET\s+(IDENTITY_INSERT|NOCOUNT|ANSI_\w+|QUOTED_IDENTIFIER)\b", RegexOptions.IgnoreCase))
            {
                // SQLite takes any key value, so there is nothing to switch.
                results.Add(new StatementResult());
                return;
            }

            var sql = Rewrite(statement);
            var verb = Regex.Match(sql, @"^\w+").Value.ToUpperInvariant();
            using (var command = new SqliteCommand(sql, _connection))
            {
                Bind(command, sql, variables);
                if (verb == "SELECT" || verb == "WITH")
                {
                    results.Add(Query(command));
                    return;
                }

                var count = command.ExecuteNonQuery();
                var code = verb == "INSERT" ? (byte)0xC3 : verb == "DELETE" ? (byte)0xC4 : verb == "UPDATE" ? (byte)0xC5 : (byte)0;
                results.Add(new StatementResult { Command = code, RowCount = code != 0 ? count : (long?)null });
            }
        }

        private static StatementResult Query(SqliteCommand command)
        {
            using (var reader = command.ExecuteReader())
            {
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    for (var i = 0; i < row.Length; i++)
                    {
                        row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    }

                    rows.Add(row);
                }

                var columns = new List<Column>();
                for (var i = 0; i < reader.FieldCount; i++)
                {
                    var index = i;
                    var column = ColumnFromDeclaration(reader.GetDataTypeName(i)) ?? ColumnFromValues(rows.Select(r => r[index]));
                    column.Name = reader.GetName(i);
                    columns.Add(column);
                }

                foreach (var row in rows)
                {
                    for (var i = 0; i < row.Length; i++)
                    {
                        row[i] = ToColumnValue(row[i], columns[i]);
                    }
                }

                return new StatementResult { Columns = columns, Rows = rows, RowCount = rows.Count, Command = StatementResult.SelectCommand };
            }
        }

        /// <summary>
        /// The type of a table column, from its declared type; null for an expression.
        /// </summary>
        private static Column ColumnFromDeclaration(string declaration)
        {
            var type = (declaration ?? string.Empty).Trim().ToLowerInvariant();
            if (type.StartsWith("bigint"))
            {
                return new Column { Type = ColumnType.BigInt };
            }

            if (type.StartsWith("int") || type.StartsWith("smallint") || type.StartsWith("tinyint"))
            {
                return new Column { Type = ColumnType.Int };
            }

            if (type.StartsWith("decimal") || type.StartsWith("numeric") || type.StartsWith("money"))
            {
                var scale = Regex.Match(type, @",\s*(\d+)\s*\)");
                return new Column { Type = ColumnType.Decimal, Scale = scale.Success ? byte.Parse(scale.Groups[1].Value) : (byte)0 };
            }

            if (type == "bit")
            {
                return new Column { Type = ColumnType.Bit };
            }

            if (type.StartsWith("date"))
            {
                return new Column { Type = ColumnType.DateTime };
            }

            if (type.Contains("char") || type.Contains("text"))
            {
                return new Column { Type = ColumnType.NVarChar };
            }

            if (type.StartsWith("float") || type.StartsWith("real"))
            {
                return new Column { Type = ColumnType.Float };
            }

            return null;
        }

        /// <summary>
        /// The type of an expression column, from its values: a whole number is an int (as
        /// COUNT is) unless a value needs a bigint.
        /// </summary>
        private static Column ColumnFromValues(IEnumerable<object> values)
        {
            var present = values.Where(v => v != null).ToList();
            if (present.Count > 0 && present.All(v => v is long || v is int))
            {
                var fits = present.All(v => Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue);
                return new Column { Type = fits ? ColumnType.Int : ColumnType.BigInt };
            }

            if (present.Count > 0 && present.All(v => v is double || v is long || v is int))
            {
                return new Column { Type = ColumnType.Float };
            }

            return new Column { Type = ColumnType.NVarChar };
        }

        private static object ToColumnValue(object value, Column column)
        {
            if (value == null)
            {
                return null;
            }

            switch (column.Type)
            {
                case ColumnType.Int: return Convert.ToInt32(value, CultureInfo.InvariantCulture);
                case ColumnType.BigInt: return Convert.ToInt64(value, CultureInfo.InvariantCulture);
                case ColumnType.Decimal: return Math.Round(Convert.ToDecimal(value, CultureInfo.InvariantCulture), column.Scale);
                case ColumnType.Bit: return Convert.ToBoolean(value is string ? (object)long.Parse((string)value) : value, CultureInfo.InvariantCulture);
                case ColumnType.Float: return Convert.ToDouble(value, CultureInfo.InvariantCulture);
                case ColumnType.DateTime:
                    return value is DateTime ? value : DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                default:
                    return value is DateTime ? ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Binds each @name in the SQL to its value, or to NULL when there is none.
        /// </summary>
        private static void Bind(SqliteCommand command, string sql, Dictionary<string, object> variables)
        {
            foreach (Match match in ParameterPattern.Matches(Blank(sql)))
            {
                if (!command.Parameters.Contains(match.Value))
                {
                    object value;
                    variables.TryGetValue(match.Value, out value);
                    command.Parameters.AddWithValue(match.Value, ToSqliteValue(value));
                }
            }
        }

        private static object ToSqliteValue(object value)
        {
            if (value == null)
            {
                return DBNull.Value;
            }

            if (value is DateTime)
            {
                return ((DateTime)value).ToString(DateFormat, CultureInfo.InvariantCulture);
            }

            if (value is bool)
            {
                return (bool)value ? 1L : 0L;
            }

            // Decimals go to SQLite as doubles, so values past about 15 significant digits lose
            // precision that a SQL Server decimal would keep.
            return value is decimal ? (object)(double)(decimal)value : value;
        }

        private void ExecuteProcedure(List<StatementResult> results, string name, Dictionary<string, object> arguments)
        {
            Procedure procedure;
            if (!_procedures.TryGetValue(Unquote(name), out procedure))
            {
                throw new SqlStandInException(2812, string.Format("Could not find stored procedure '{0}'.", name));
            }

            var variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var parameter in procedure.Parameters)
            {
                object value;
                if (!arguments.TryGetValue(parameter.Key, out value))
                {
                    if (parameter.Value == null)
                    {
                        throw new SqlStandInException(201, string.Format("Procedure or function '{0}' expects parameter '{1}', which was not supplied.", procedure.Name, parameter.Key));
                    }

                    value = Evaluate(parameter.Value, variables);
                }

                variables[parameter.Key] = value;
            }

            foreach (var statement in Split(procedure.Body, ';'))
            {
                RunProcedureStatement(results, statement, variables);
            }
        }

        /// <summary>
        /// The T-SQL a procedure body may hold: DECLARE, SET, IF, EXEC sp_executesql, EXEC (@sql)
        /// and plain statements.
        /// </summary>
        private void RunProcedureStatement(List<StatementResult> results, string statement, Dictionary<string, object> variables)
        {
            Match match;
            if ((match = Regex.Match(statement, @"^DECLARE\s+(@\w+)\s+[\w\s\(\),]+?(\s*=\s*(?<value>.+))?$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                variables[match.Groups[1].Value] = match.Groups["value"].Success ? Evaluate(match.Groups["value"].Value, variables) : null;
            }
            else if ((match = Regex.Match(statement, @"^SET\s+(@\w+)\s*=\s*(.+)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                variables[match.Groups[1].Value] = Evaluate(match.Groups[2].Value, variables);
            }
            else if ((match = Regex.Match(statement, @"^IF\s+(.+?)\s+((SET|EXEC|EXECUTE|SELECT|DECLARE)\b.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                // IF takes only one following SET, EXEC, SELECT or DECLARE statement; ELSE and
                // BEGIN…END blocks, which SQL Server accepts, are not handled.
                if (Convert.ToInt64(Evaluate("CASE WHEN " + match.Groups[1].Value + " THEN 1 ELSE 0 END", variables)) == 1)
                {
                    RunProcedureStatement(results, match.Groups[2].Value, variables);
                }
            }
            else if ((match = Regex.Match(statement, @"^EXEC(UTE)?\s+sp_executesql\s+(.+)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                var arguments = Split(match.Groups[2].Value, ',');
                var sql = Convert.ToString(Evaluate(arguments[0], variables));
                var names = arguments.Count > 1 ? ParameterPattern.Matches(Convert.ToString(Evaluate(arguments[1], variables))) : null;
                var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                for (var i = 2; i < arguments.Count; i++)
                {
                    parameters[names[i - 2].Value] = Evaluate(arguments[i], variables);
                }

                ExecuteBatch(results, sql, parameters);
            }
            else if ((match = Regex.Match(statement, @"^EXEC(UTE)?\s*\((.+)\)$", RegexOptions.Singleline | RegexOptions.IgnoreCase)).Success)
            {
                ExecuteBatch(results, Convert.ToString(Evaluate(match.Groups[2].Value, variables)), null);
            }
            else
            {
                ExecuteStatement(results, statement, variables);
            }
        }

        private object Evaluate(string expression, Dictionary<string, object> variables)
        {
            var sql = "SELECT " + Rewrite(expression.Trim());
            using (var command = new SqliteCommand(sql, _connection))
            {
                Bind(command, sql, variables);
                var value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// Drops comments and the N of N'…' literals, and turns [names] into "names".
        /// </summary>
        private static string Normalize(string sql)
        {
            var output = new StringBuilder();
            for (var i = 0; i < sql.Length; i++)
            {
                var c = sql[i];
                if (c == '\'')
                {
                    var end = EndOfQuoted(sql, i, '\'');
                    output.Append(sql, i, end - i + 1);
                    i = end;
                }
                else if ((c == 'N' || c == 'n') && i + 1 < sql.Length && sql[i + 1] == '\'' && (i == 0 || !char.IsLetterOrDigit(sql[i - 1])))
                {
                    continue;
                }
                else if (c == '[')
                {
                    var end = EndOfQuoted(sql, i, ']');
                    output.Append('"').Append(sql.Substring(i + 1, end - i - 1).Replace("]]", "]").Replace("\"", "\"\"")).Append('"');
                    i = end;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n')
                    {
                        i++;
                    }

                    output.Append('\n');
                }
                else
                {
                    output.Append(c);
                }
            }

            return output.ToString();
        }

        /// <summary>
        /// Rewrites the T-SQL functions SQLite lacks: CONVERT, DATEDIFF and ISNULL.
        /// </summary>
        private static string Rewrite(string sql)
        {
            // A CONVERT to a date type returns its expression unchanged, and any style argument is
            // dropped, whereas SQL Server converts the value to a datetime and applies the style.
            sql = RewriteFunction(sql, "CONVERT", args => Regex.IsMatch(args[0], @"^\s*(small)?date", RegexOptions.IgnoreCase)
                ? "(" + args[1] + ")"
                : string.Format("CAST({0} AS {1})", args[1], args[0]));
            // DATEDIFF here rounds the elapsed time, so two times one minute apart across midnight
            // give 0 days, where SQL Server counts boundaries crossed and gives 1. Only second,
            // minute, hour and day parts are known; month or year raise error 155 here, though SQL
            // Server accepts them.
            sql = RewriteFunction(sql, "DATEDIFF", args => string.Format(
                "CAST(ROUND((julianday({2}) - julianday({1})) * {0}) AS INTEGER)", DateDiffFactor(args[0].Trim()), args[1], args[2]));
            // IFNULL keeps the type of whichever value it returns; SQL Server's ISNULL gives the
            // type of its first argument, cutting a longer replacement text to that length.
            return RewriteFunction(sql, "ISNULL", args => string.Format("IFNULL({0}, {1})", args[0], args[1]));
        }

        private static int DateDiffFactor(string datePart)
        {
            switch (datePart.ToLowerInvariant())
            {
                case "ss": case "s": case "second": return 86400;
                case "mi": case "n": case "minute": return 1440;
                case "hh": case "hour": return 24;
                case "dd": case "d": case "day": return 1;
                default: throw new SqlStandInException(155, string.Format("'{0}' is not a recognized datediff option.", datePart));
            }
        }

        private static string RewriteFunction(string sql, string name, Func<List<string>, string> rewrite)
        {
            var pattern = new Regex(@"\b" + name + @"\s*\(", RegexOptions.IgnoreCase);
            Match match;
            while ((match = pattern.Match(Blank(sql))).Success)
            {
                var open = match.Index + match.Length - 1;
                var close = open;
                for (var depth = 0; ; close++)
                {
                    close = sql[close] == '\'' ? EndOfQuoted(sql, close, '\'') : close;
                    depth += sql[close] == '(' ? 1 : sql[close] == ')' ? -1 : 0;
                    if (depth == 0)
                    {
                        break;
                    }
                }

                var arguments = Split(sql.Substring(open + 1, close - open - 1), ',');
                sql = sql.Substring(0, match.Index) + rewrite(arguments) + sql.Substring(close + 1);
            }

            return sql;
        }

        /// <summary>
        /// Splits on a separator that stands outside literals, quoted names and parentheses,
        /// dropping empty parts.
        /// </summary>
        private static List<string> Split(string sql, char separator)
        {
            var parts = new List<string>();
            var blank = Blank(sql);
            var depth = 0;
            var start = 0;
            for (var i = 0; i <= blank.Length; i++)
            {
                if (i == blank.Length || (blank[i] == separator && depth == 0))
                {
                    var part = sql.Substring(start, i - start).Trim();
                    if (part.Length > 0)
                    {
                        parts.Add(part);
                    }

                    start = i + 1;
                }
                else
                {
                    depth += blank[i] == '(' ? 1 : blank[i] == ')' ? -1 : 0;
                }
            }

            return parts;
        }

        /// <summary>
        /// The SQL with the insides of literals and quoted names blanked out, same length.
        /// </summary>
        private static string Blank(string sql)
        {
            var output = sql.ToCharArray();
            for (var i = 0; i < sql.Length; i++)
            {
                if (sql[i] == '\'' || sql[i] == '"')
                {
                    var end = EndOfQuoted(sql, i, sql[i]);
                    for (var j = i + 1; j < end; j++)
                    {
                        output[j] = ' ';
                    }

                    i = end;
                }
            }

            return new string(output);
        }

        private static int EndOfQuoted(string sql, int start, char close)
        {
            for (var i = start + 1; i < sql.Length; i++)
            {
                if (sql[i] == close)
                {
                    if (i + 1 < sql.Length && sql[i + 1] == close)
                    {
                        i++;
                        continue;
                    }

                    return i;
                }
            }

            throw new SqlStandInException(105, "Unclosed quotation mark after the character string '" + sql.Substring(start) + "'.");
        }

        private static string Unquote(string name)
        {
            return Normalize(name).Trim().Trim('"');
        }

        /// <summary>
        /// A stored procedure: its parameters (name, default or null) and body.
        /// </summary>
        private sealed class Procedure
        {
            public string Name { get; private set; }

            public List<KeyValuePair<string, string>> Parameters { get; private set; }

            public string Body { get; private set; }

            public static Procedure Parse(string batch)
            {
                var match = Regex.Match(batch, @"^CREATE\s+PROC(EDURE)?\s+(?<name>""[^""]+""|\S+)(?<parameters>.*?)\bAS\b(?<body>.*)$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                var body = Regex.Replace(match.Groups["body"].Value.Trim(), @"^BEGIN\b(.*)\bEND;?$", "$1", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                return new Procedure
                {
                    Name = Unquote(match.Groups["name"].Value),
                    Parameters = Split(match.Groups["parameters"].Value, ',')
                        .Select(p => Regex.Match(p, @"^(@\w+)[^=]*(=\s*(?<default>.+))?$", RegexOptions.Singleline))
                        .Select(p => new KeyValuePair<string, string>(p.Groups[1].Value, p.Groups["default"].Success ? p.Groups["default"].Value.Trim() : null))
                        .ToList(),
                    Body = body
                };
            }
        }

        /// <summary>
        /// CONCAT(a, b, …): the values as text, NULL as empty text.
        /// </summary>
        [SqliteFunction(Name = "CONCAT", Arguments = -1, FuncType = FunctionType.Scalar)]
        private sealed class ConcatFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return string.Concat(args.Select(a => Convert.ToString(a, CultureInfo.InvariantCulture)));
            }
        }

        /// <summary>
        /// QUOTENAME(name): the name in square brackets.
        /// </summary>
        [SqliteFunction(Name = "QUOTENAME", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class QuoteNameFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                // Only the one-argument form exists here and any length is bracketed; SQL Server
                // also takes a quote character and returns NULL for input longer than 128
                // characters.
                return args[0] is DBNull ? (object)DBNull.Value : "[" + Convert.ToString(args[0]).Replace("]", "]]") + "]";
            }
        }
    }
}

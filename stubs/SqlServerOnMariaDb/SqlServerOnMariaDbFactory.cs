// Stands in for SQL Server's ADO.NET provider: hands CWBB's SQL Server text to MariaDB (MySqlConnector),
// in sql_mode MSSQL, after rewriting the few forms MariaDB lacks.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace SqlServerOnMariaDb
{
    public sealed class SqlServerOnMariaDbFactory : DbProviderFactory
    {
        public static readonly SqlServerOnMariaDbFactory Instance = new SqlServerOnMariaDbFactory();
        public override DbConnection CreateConnection() { return new Connection(); }
    }

    sealed class Connection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();
        public override string ConnectionString
        {
            get { return Inner.ConnectionString; }
            set { Inner.ConnectionString = new MySqlConnectionStringBuilder(value) { AllowUserVariables = true, NoBackslashEscapes = true }.ConnectionString; }
        }
        public override string Database => Inner.Database;
        public override string DataSource => Inner.DataSource;
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string name) => Inner.ChangeDatabase(name);
        public override void Close() => Inner.Close();
        public override void Open()
        {
            Inner.Open();
            new MySqlCommand("SET sql_mode='MSSQL,NO_BACKSLASH_ESCAPES'", Inner).ExecuteNonQuery();
        }
        protected override DbTransaction BeginDbTransaction(IsolationLevel level) => Inner.BeginTransaction(level);
        protected override DbCommand CreateDbCommand() => new Command { Connection = this };
        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    sealed class Command : DbCommand
    {
        readonly MySqlCommand inner = new MySqlCommand();
        Connection conn;
        public override string CommandText { get; set; }
        public override int CommandTimeout { get => inner.CommandTimeout; set => inner.CommandTimeout = value; }
        public override CommandType CommandType { get => inner.CommandType; set => inner.CommandType = value; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get => conn; set { conn = (Connection)value; inner.Connection = conn?.Inner; } }
        protected override DbParameterCollection DbParameterCollection => inner.Parameters;
        protected override DbTransaction DbTransaction { get => inner.Transaction; set => inner.Transaction = (MySqlTransaction)value; }
        public override void Cancel() => inner.Cancel();
        /// <summary>
        /// SqlCommand.Prepare prepares the command on the server; here it does nothing.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => inner.CreateParameter();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { Rewrite(); return inner.ExecuteReader(behavior); }
        public override int ExecuteNonQuery() { Rewrite(); return inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { Rewrite(); return inner.ExecuteScalar(); }

        const string Str = "'(?:[^']|'')*'";

        // Replaces pattern outside string literals.
        static string Sub(string sql, string pattern, string replacement) =>
            Regex.Replace(sql, Str + "|" + pattern, m => m.Value.StartsWith("'") ? m.Value : m.Result(replacement), RegexOptions.IgnoreCase);

        void Rewrite()
        {
            // SqlClient sends CommandText as it is, but here each execute first rewrites it
            // outside string literals: a + beside a literal becomes ||, isnull becomes ifnull,
            // cast(x as bit) becomes to_bit(x), and dbo. is dropped. A where clause such as a=1and
            // b=2 also gets a space before and.
            string sql = Sub(CommandText, @"(?<=')\s*\+|\+(?=\s*')", " ||");
            sql = Sub(sql, @"\bisnull(?=\s*\()", "ifnull");
            sql = Sub(sql, @"\bcast\s*\(([^()]*?)\s+as\s+bit\s*\)", "to_bit($1)");
            sql = Sub(sql, @"\bdbo\.YCH_fn_Split\s*\(\s*(" + Str + @")\s*,\s*(" + Str + @")\s*\)",
                "JSON_TABLE(CONCAT('[\"', REPLACE($1, $2, '\",\"'), '\"]'), '$$[*]' COLUMNS([SubString] VARCHAR(200) PATH '$$')) AS YCH_fn_Split");
            sql = Sub(sql, @"\bdbo\.", "");
            sql = Sub(sql, @"(?<=[=<>]\s*\d+)(?=(and|or)\b)", " ");
            // A batch like begin declare @r int exec p 'x', @r out select @r end becomes CALL
            // p('x', @r); SELECT @r, which uses a MariaDB user variable.
            var m = Regex.Match(sql, @"^\s*begin\s+declare\s+@(\w+)\s+\S+\s+exec\s+(\w+)\s+(" + Str + @")\s*,\s*@\1\s+out\s+select\s+@\1\s+end\s*$", RegexOptions.IgnoreCase);
            if (m.Success) sql = m.Result("CALL $2($3, @$1); SELECT @$1");
            m = Regex.Match(sql, @"^\s*(\w+)\s+(@\w+\s*=[\s\S]*)$", RegexOptions.IgnoreCase);
            if (m.Success) sql = Call(m.Groups[1].Value, m.Groups[2].Value);
            inner.CommandText = sql;
        }

        // PROC @p_a=1, @p_b='x' as CALL PROC(...) in the procedure's own order, NULL for the arguments left out.
        string Call(string proc, string args)
        {
            var given = Regex.Matches(args, @"@(\w+)\s*=\s*(" + Str + "|[^,]*)").Cast<Match>()
                .ToDictionary(a => a.Groups[1].Value.ToLower(), a => Regex.Replace(a.Groups[2].Value.Trim(), @"^(?!null$)[a-z_]\w*$", "'$0'", RegexOptions.IgnoreCase));
            var q = new MySqlCommand("select PARAMETER_NAME from information_schema.PARAMETERS where SPECIFIC_SCHEMA=database() and SPECIFIC_NAME=@n and ROUTINE_TYPE='PROCEDURE' order by ORDINAL_POSITION", inner.Connection, inner.Transaction);
            q.Parameters.AddWithValue("@n", proc);
            var list = new List<string>();
            string v;
            using (var r = q.ExecuteReader())
                while (r.Read()) list.Add(given.TryGetValue(r.GetString(0).ToLower(), out v) ? v : "NULL");
            return "CALL " + proc + "(" + string.Join(", ", list) + ")";
        }
    }
}

// Replaces SQL Server's client (Microsoft.Data.SqlClient): SqlCommand runs the T-SQL it is given on MariaDB
// through MySqlConnector, after TSql rewrites it; EXEC of a procedure becomes a CALL with INOUT parameters.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Takes T-SQL, runs its MariaDB form: text through TSql.Rewrite, EXEC of a procedure as a CALL.</summary>
    public sealed class SqlCommand : DbCommand
    {
        static readonly ConcurrentDictionary<string, List<KeyValuePair<string, string>>> procParams = new ConcurrentDictionary<string, List<KeyValuePair<string, string>>>(StringComparer.OrdinalIgnoreCase);
        static readonly Regex execRe = new Regex(@"^\s*EXEC(?:UTE)?\s+(?:@(\w+)\s*=\s*)?([\w\.\[\]`]+)(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        readonly SqlParameterCollection parameters = new SqlParameterCollection();
        SqlConnection connection;
        SqlTransaction transaction;
        List<KeyValuePair<MySqlParameter, SqlParameter>> outputs;

        public SqlCommand(string cmdText, SqlConnection connection) { CommandText = cmdText; this.connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlParameterCollection Parameters => parameters;
        public new SqlConnection Connection { get { return connection; } set { connection = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlConnection)value; } }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (SqlTransaction)value; } }
        /// <summary>
        /// Does nothing here, while the real SqlCommand.Cancel asks the server to stop the command
        /// that is running.
        /// </summary>
        public override void Cancel() { }
        /// <summary>
        /// Does nothing here, while the real Prepare creates a prepared form of the command on the
        /// server.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new SqlParameter();

        public new SqlDataReader ExecuteReader() => (SqlDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var c = Build();
            return new SqlDataReader(c.ExecuteReader(behavior), CopyOutputs);
        }
        public override int ExecuteNonQuery()
        {
            var c = Build();
            int n = c.ExecuteNonQuery();
            CopyOutputs();
            return n;
        }
        public override object ExecuteScalar()
        {
            using (var r = ExecuteReader())
                return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        MySqlCommand Build()
        {
            var c = connection.Inner.CreateCommand();
            c.CommandTimeout = CommandTimeout;
            if (transaction != null) c.Transaction = transaction.Inner;
            outputs = new List<KeyValuePair<MySqlParameter, SqlParameter>>();
            Match m;
            if (CommandType == CommandType.StoredProcedure)
                BuildCall(c, null, CommandText, parameters.All.Select(p => new Arg { Name = p.Key, Param = p, Out = p.Direction != ParameterDirection.Input }).ToList());
            else if ((m = execRe.Match(TSql.Protect(CommandText, out var literals))).Success)
                BuildCall(c, m.Groups[1].Success ? m.Groups[1].Value : null, m.Groups[2].Value, ParseArgs(m.Groups[3].Value, literals));
            else
            {
                // Output parameters of a text command are bound only as input values and are never
                // copied back, because only BuildCall adds to outputs; the real client fills them
                // after a text batch as well.
                c.CommandText = TSql.Rewrite(CommandText, parameters);
                foreach (var p in parameters.All)
                    c.Parameters.Add(new MySqlParameter("@" + p.Key, Value(p.Value)));
            }
            return c;
        }

        class Arg { public string Name; public SqlParameter Param; public object Literal; public bool Out; }

        List<Arg> ParseArgs(string text, List<string> literals)
        {
            var args = new List<Arg>();
            foreach (string part in TSql.SplitTop(text.Trim().TrimEnd(';')))
            {
                var m = Regex.Match(part.Trim(), @"^(?:@(\w+)\s*=\s*)?(.*?)(\s+OUT(?:PUT)?)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (!m.Success || part.Trim().Length == 0) continue;
                var a = new Arg { Name = m.Groups[1].Success ? m.Groups[1].Value : null, Out = m.Groups[3].Success };
                string v = m.Groups[2].Value.Trim();
                if (v.StartsWith("@")) a.Param = parameters.Find(v);
                else a.Literal = TSql.Literal(v, literals);
                args.Add(a);
            }
            return args;
        }

        void BuildCall(MySqlCommand c, string returnParam, string proc, List<Arg> args)
        {
            string name = proc.Replace("[", "").Replace("]", "").Replace("`", "");
            if (!name.Contains(".")) name = "dbo." + name;
            // Parameter names and modes are read from information_schema once per procedure name
            // and then kept for the life of the process; the real client sends only the parameters
            // it is given.
            var meta = procParams.GetOrAdd(name, n => LoadParams(n));
            c.CommandType = CommandType.StoredProcedure;
            c.CommandText = name;
            for (int i = 0; i < meta.Count; i++)
            {
                string pn = meta[i].Key, mode = meta[i].Value;
                Arg a = args.FirstOrDefault(x => string.Equals(x.Name, pn, StringComparison.OrdinalIgnoreCase));
                if (a == null && i < args.Count && args[i].Name == null) a = args[i];
                SqlParameter target = a?.Param;
                // A ReturnValue parameter is filled only when the procedure declares a parameter
                // named RETURN_VALUE, whereas SQL Server fills it from the procedure's RETURN
                // status.
                if (pn.Equals("RETURN_VALUE", StringComparison.OrdinalIgnoreCase) && a == null)
                    target = returnParam != null ? parameters.Find(returnParam) : parameters.All.FirstOrDefault(p => p.Direction == ParameterDirection.ReturnValue);
                // A declared parameter with no matching argument is passed as NULL, where SQL
                // Server would apply that parameter's default. The direction comes from the
                // procedure's declared mode, not from the caller's Direction.
                var mp = new MySqlParameter(pn, a == null ? DBNull.Value : a.Param != null ? Value(a.Param.Value) : (a.Literal ?? DBNull.Value));
                mp.Direction = mode == "OUT" ? ParameterDirection.Output : mode == "INOUT" ? ParameterDirection.InputOutput : ParameterDirection.Input;
                c.Parameters.Add(mp);
                if (mp.Direction != ParameterDirection.Input && target != null) outputs.Add(new KeyValuePair<MySqlParameter, SqlParameter>(mp, target));
            }
        }

        List<KeyValuePair<string, string>> LoadParams(string name)
        {
            var list = new List<KeyValuePair<string, string>>();
            string[] parts = name.Split('.');
            using (var c = connection.Inner.CreateCommand())
            {
                if (transaction != null) c.Transaction = transaction.Inner;
                c.CommandText = "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = @s AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION";
                c.Parameters.AddWithValue("@s", parts[0]);
                c.Parameters.AddWithValue("@n", parts[1]);
                using (var r = c.ExecuteReader())
                    while (r.Read()) list.Add(new KeyValuePair<string, string>(r.GetString(0), r.GetString(1)));
            }
            return list;
        }

        void CopyOutputs()
        {
            if (outputs == null) return;
            foreach (var kv in outputs)
            {
                var p = kv.Value;
                Type t = p.Value != null && !(p.Value is DBNull) ? p.Value.GetType() : ClrType(p.SqlDbType);
                p.Value = kv.Key.Value == null || kv.Key.Value is DBNull ? DBNull.Value : SqlDataReader.Convert(kv.Key.Value, t);
            }
            outputs = null;
        }

        static Type ClrType(SqlDbType t)
        {
            switch (t)
            {
                case SqlDbType.UniqueIdentifier: return typeof(Guid);
                case SqlDbType.Int: return typeof(int);
                case SqlDbType.SmallInt: return typeof(short);
                case SqlDbType.BigInt: return typeof(long);
                case SqlDbType.TinyInt: return typeof(byte);
                case SqlDbType.Bit: return typeof(bool);
                case SqlDbType.Decimal: case SqlDbType.Money: return typeof(decimal);
                case SqlDbType.Float: return typeof(double);
                case SqlDbType.DateTime: case SqlDbType.DateTime2: case SqlDbType.Date: case SqlDbType.SmallDateTime: return typeof(DateTime);
                case SqlDbType.NVarChar: case SqlDbType.VarChar: case SqlDbType.NChar: case SqlDbType.Char: case SqlDbType.NText: return typeof(string);
                default: return typeof(object);
            }
        }

        // Milliseconds only, as DATETIME(3) keeps them.
        static object Value(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is DateTime d) return new DateTime(d.Ticks - d.Ticks % TimeSpan.TicksPerMillisecond, d.Kind);
            return v;
        }
    }
}

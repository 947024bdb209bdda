// Replaces SQL Server's client (Microsoft.Data.SqlClient): SqlConnection, SqlTransaction, SqlConnectionStringBuilder
// and SqlDataAdapter over a MariaDB connection (MySqlConnector); the SQL Server connection string is translated.
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Data.Common;
using MySqlConnector;

namespace Microsoft.Data.SqlClient
{
    /// <summary>Stands in for SQL Server's connection: the work goes to MariaDB through MySqlConnector.</summary>
    public sealed class SqlConnection : DbConnection
    {
        internal readonly MySqlConnection Inner;
        string connectionString;

        public SqlConnection(string connectionString)
        {
            Inner = new MySqlConnection();
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value;
                // SQL Server's form is taken too: Data Source=host,port; keys MariaDB lacks are dropped
                var b = new MySqlConnectionStringBuilder();
                var given = new DbConnectionStringBuilder { ConnectionString = value ?? "" };
                foreach (string k in given.Keys)
                {
                    string v = Convert.ToString(given[k]);
                    var m = Regex.Match(v, @"^(?:tcp:)?([^,]+),(\d+)$");
                    if (Regex.IsMatch(k, "^(data source|server)$", RegexOptions.IgnoreCase) && m.Success) { b.Server = m.Groups[1].Value; b.Port = uint.Parse(m.Groups[2].Value); continue; }
                    // Keys the MariaDB builder rejects are skipped silently, unlike the real
                    // SqlConnection, which throws ArgumentException for a keyword it does not
                    // support.
                    try { b[k] = v; } catch (ArgumentException) { }
                }
                b.AllowUserVariables = true;
                b.GuidFormat = MySqlGuidFormat.Char36;
                b.IgnoreCommandTransaction = true;
                b.ConvertZeroDateTime = true;
                b.NoBackslashEscapes = true; // as the server runs (db/start.sh): else a backslash or a 0 byte is stored escaped
                // A connect timeout above 60 seconds is cut to 60, while the real client keeps the
                // value it is given.
                if (b.ConnectionTimeout > 60) b.ConnectionTimeout = 60;
                Inner.ConnectionString = b.ConnectionString;
            }
        }

        public override string Database => new MySqlConnectionStringBuilder(Inner.ConnectionString).Database;
        public override string DataSource => Inner.DataSource;
        // LINQ to SQL picks its SQL dialect from this: "10." is SQL Server 2008.
        public override string ServerVersion => "10.00.1600";
        public override ConnectionState State => Inner.State;
        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);
        public override void Open() => Inner.Open();
        public override void Close() => Inner.Close();
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => new SqlTransaction(this, Inner.BeginTransaction(isolationLevel));
        protected override DbCommand CreateDbCommand() => new SqlCommand(null, this);
        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlTransaction : DbTransaction
    {
        readonly SqlConnection connection;
        internal readonly MySqlTransaction Inner;
        internal SqlTransaction(SqlConnection connection, MySqlTransaction inner) { this.connection = connection; Inner = inner; }
        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() => Inner.Commit();
        public override void Rollback() => Inner.Rollback();
        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }
        public int ConnectTimeout
        {
            // Only the key Connect Timeout is read, in any letter case, whereas the real builder
            // also maps synonyms such as Connection Timeout and Timeout to this property.
            get { return TryGetValue("Connect Timeout", out object v) ? System.Convert.ToInt32(v) : 15; }
            set { this["Connect Timeout"] = value; }
        }
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
    }
}

// Replaces SQL Server's client (Microsoft.Data.SqlClient): SqlDataReader over MySqlConnector's reader, converting
// values for the typed getters as SQL Server's would give them.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using MySqlConnector;

namespace Microsoft.Data.SqlClient
{
    /// <summary>MariaDB's reader, with the typed getters converting what MariaDB hands back.</summary>
    public sealed class SqlDataReader : DbDataReader
    {
        readonly MySqlDataReader inner;
        readonly Action onClose;
        bool closed;

        internal SqlDataReader(MySqlDataReader inner, Action onClose) { this.inner = inner; this.onClose = onClose; }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            inner.Close();
            onClose?.Invoke();
        }
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }

        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int Depth => inner.Depth;
        public override int FieldCount => inner.FieldCount;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => closed;
        public override int RecordsAffected => inner.RecordsAffected;
        public override bool NextResult() => inner.NextResult();
        public override bool Read() => inner.Read();
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override Type GetFieldType(int ordinal) => inner.GetFieldType(ordinal);
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override DataTable GetSchemaTable() => inner.GetSchemaTable();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this, false);
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override object GetValue(int ordinal) => inner.GetValue(ordinal);
        public override int GetValues(object[] values) => inner.GetValues(values);

        /// <summary>
        /// A NULL column reaches the cast as DBNull and throws InvalidCastException, where the real
        /// typed getters throw SqlNullValueException.
        /// </summary>
        T Get<T>(int ordinal) => (T)Convert(GetValue(ordinal), typeof(T));
        public override bool GetBoolean(int ordinal) => Get<bool>(ordinal);
        public override byte GetByte(int ordinal) => Get<byte>(ordinal);
        public override char GetChar(int ordinal) => Get<char>(ordinal);
        public override DateTime GetDateTime(int ordinal) => Get<DateTime>(ordinal);
        public override decimal GetDecimal(int ordinal) => Get<decimal>(ordinal);
        public override double GetDouble(int ordinal) => Get<double>(ordinal);
        public override float GetFloat(int ordinal) => Get<float>(ordinal);
        public override Guid GetGuid(int ordinal) => Get<Guid>(ordinal);
        public override short GetInt16(int ordinal) => Get<short>(ordinal);
        public override int GetInt32(int ordinal) => Get<int>(ordinal);
        public override long GetInt64(int ordinal) => Get<long>(ordinal);
        public override string GetString(int ordinal) => Get<string>(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        /// <summary>
        /// Typed getters convert here, so GetInt32 on a BIGINT column, or on a text column that
        /// holds a number, succeeds through Convert.ChangeType with the invariant culture. The real
        /// SqlDataReader throws InvalidCastException when the column type differs.
        /// </summary>
        internal static object Convert(object v, Type t)
        {
            if (v == null || v is DBNull || t == typeof(object) || t.IsInstanceOfType(v)) return v;
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t == typeof(Guid)) return v is byte[] b ? new Guid(b) : new Guid(v.ToString());
            if (t == typeof(string)) return v is Guid g ? g.ToString() : System.Convert.ToString(v, CultureInfo.InvariantCulture);
            // Text gives false for "0", for "false" in any case and for the empty string, and true
            // for anything else; a number gives true when it is nonzero.
            if (t == typeof(bool)) return v is string s ? s != "0" && !s.Equals("false", StringComparison.OrdinalIgnoreCase) && s != "" : System.Convert.ToDecimal(v) != 0;
            if (t == typeof(char)) return v.ToString()[0];
            if (v is bool f) v = f ? 1 : 0;
            if (t.IsEnum) return Enum.ToObject(t, System.Convert.ToInt64(v));
            return System.Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }
    }
}

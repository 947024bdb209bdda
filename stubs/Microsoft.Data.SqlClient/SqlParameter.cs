// Replaces SQL Server's client (Microsoft.Data.SqlClient): SqlParameter with its SqlDbType, and the parameter collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Microsoft.Data.SqlClient
{
    public sealed class SqlParameter : DbParameter
    {
        public SqlParameter() { }
        public SqlParameter(string parameterName, object value) { ParameterName = parameterName; Value = value; }

        /// <summary>
        /// DbType and SqlDbType are kept apart here, and neither is inferred from Value. In the
        /// real SqlParameter, setting one sets the other, and a type left unset follows the value.
        /// </summary>
        public override DbType DbType { get; set; } = DbType.String;
        // LINQ to SQL sets this by reflection.
        public SqlDbType SqlDbType { get; set; } = SqlDbType.Variant;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
        internal string Key => (ParameterName ?? "").TrimStart('@', '?');
    }

    public sealed class SqlParameterCollection : DbParameterCollection
    {
        readonly List<SqlParameter> items = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter value) { items.Add(value); return value; }
        public SqlParameter AddWithValue(string parameterName, object value) => Add(new SqlParameter(parameterName, value));
        public new SqlParameter this[string parameterName]
        {
            // An unknown name makes IndexOf return -1, so the list throws
            // ArgumentOutOfRangeException, where the real collection throws
            // IndexOutOfRangeException.
            get { return items[IndexOf(parameterName)]; }
            set { items[IndexOf(parameterName)] = value; }
        }
        internal SqlParameter Find(string name)
        {
            int i = IndexOf(name);
            return i < 0 ? null : items[i];
        }

        public override int Count => items.Count;
        public override object SyncRoot => ((ICollection)items).SyncRoot;
        public override int Add(object value) { items.Add((SqlParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value as SqlParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf(value as SqlParameter);
        public override int IndexOf(string parameterName)
        {
            string key = (parameterName ?? "").TrimStart('@', '?');
            return items.FindIndex(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
        }
        public override void Insert(int index, object value) => items.Insert(index, (SqlParameter)value);
        public override void Remove(object value) => items.Remove(value as SqlParameter);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => this[parameterName];
        protected override void SetParameter(int index, DbParameter value) => items[index] = (SqlParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => this[parameterName] = (SqlParameter)value;
        internal IEnumerable<SqlParameter> All => items;
    }
}

using System;
using System.Collections.Generic;
using Microsoft.Data.SqlClient;

namespace bravator.Models
{
    /// <summary>
    /// The audit log of one record (Table, RowKey "nXxxUID=guid[,...]") and the writer of the
    /// reason and application name on the audit log rows that a save left behind.
    /// </summary>
    public class AuditModel
    {
        public string Table { get; set; }

        public string RowKey { get; set; }

        public IEnumerable<string> Tables { get { return TablesAndRowKeys().Keys; } }

        public IEnumerable<string> RowKeys { get { return (RowKey ?? String.Empty).Split(','); } }

        public Dictionary<string, string> TablesAndRowKeys()
        {
            return new Dictionary<string, string> { { Table ?? String.Empty, RowKey ?? String.Empty } };
        }

        public static string GetConnectionString()
        {
            return CymeToDataContext.ConnectionString;
        }

        public static void UpdateReason(string reason, Guid userUID, string table, string app = "MET/TEAM")
        {
            using (var connection = new SqlConnection(GetConnectionString()))
            {
                connection.Open();
                UpdateReason(reason, userUID, table, connection, app);
            }
        }

        /// <summary>
        /// Rows not yet stamped with an application are the ones this user's last saves wrote.
        /// </summary>
        public static void UpdateReason(string reason, Guid userUID, string table, SqlConnection connection, string app)
        {
            using (var command = new SqlCommand("UPDATE AuditLog SET Reason = @reason, AppName = @app WHERE AppName IS NULL AND nUpdateUserUID = @user AND TableID IN (SELECT TableID FROM AuditTables WHERE TableName = @table)", connection))
            {
                command.Parameters.AddWithValue("@reason", (object)reason ?? DBNull.Value);
                command.Parameters.AddWithValue("@app", (object)app ?? DBNull.Value);
                command.Parameters.AddWithValue("@user", userUID);
                command.Parameters.AddWithValue("@table", (object)table ?? DBNull.Value);
                command.ExecuteNonQuery();
            }
        }
    }
}

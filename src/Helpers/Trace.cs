/*
 * Writes traceability chains for one user into dbo.TraceResults. EnsureTraceTable must run first,
 * creating the table when missing and clearing that user's earlier rows. TraceForward or
 * TraceReverse then walk calibration links depth-first and write each hop through AddRow with its
 * level and parent barcode. Lookups use a data context that lives for the whole walk, while each
 * row is written by its own command on the connection string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using bravator.Helpers;
using bravator.Models;
using Microsoft.Data.SqlClient;

namespace Trace
{
    /// <summary>
    /// The traceability rows of each user in dbo.TraceResults, which the trace report reads by
    /// @nUserUID and @cTraceDirection.
    /// </summary>
    public static class SqlDb
    {
        /// <summary>
        /// Creates the table when missing and clears the user's rows of an earlier trace.
        /// </summary>
        public static void EnsureTraceTable(Guid nUserUID, string connStr)
        {
            // LOWER makes the name check case-insensitive, and a table of that name in any schema
            // counts as present.
            if (Convert.ToInt32(SqlHelper.ExecuteScalar(connStr, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE LOWER(TABLE_NAME) = 'traceresults'")) == 0)
                SqlHelper.ExecuteNonQuery(connStr, "CREATE TABLE dbo.TraceResults (nUserUID nvarchar(36) NOT NULL, cTraceDirection nvarchar(10) NOT NULL, nLevel int NOT NULL, cParentBarcode nvarchar(50) NULL, nAssetUID nvarchar(36) NOT NULL, cBarcode nvarchar(50) NULL, nCallSheetUID nvarchar(36) NULL, cCallSheetNumber nvarchar(50) NULL, tMaintDate datetime NULL, tMaintNextDate datetime NULL)");
            // Runs even right after creation; only this user's rows are removed, matched as the
            // same Guid text that AddRow writes.
            SqlHelper.ExecuteNonQuery(connStr, "DELETE FROM dbo.TraceResults WHERE nUserUID = @nUserUID", new SqlParameter("@nUserUID", nUserUID.ToString()));
        }

        /// <summary>
        /// The asset must not be null because its UID is read directly; a null parent barcode, call
        /// sheet or date is stored as NULL.
        /// </summary>
        internal static void AddRow(string connStr, Guid nUserUID, string direction, int level, string parentBarcode, Asset asset, CallSheet callSheet, DateTime? tMaintDate, DateTime? tMaintNextDate)
        {
            SqlHelper.ExecuteNonQuery(connStr,
                "INSERT INTO dbo.TraceResults (nUserUID, cTraceDirection, nLevel, cParentBarcode, nAssetUID, cBarcode, nCallSheetUID, cCallSheetNumber, tMaintDate, tMaintNextDate) " +
                "VALUES (@nUserUID, @cTraceDirection, @nLevel, @cParentBarcode, @nAssetUID, @cBarcode, @nCallSheetUID, @cCallSheetNumber, @tMaintDate, @tMaintNextDate)",
                new SqlParameter("@nUserUID", nUserUID.ToString()),
                new SqlParameter("@cTraceDirection", direction),
                new SqlParameter("@nLevel", level),
                new SqlParameter("@cParentBarcode", (object)parentBarcode ?? DBNull.Value),
                new SqlParameter("@nAssetUID", asset.nAssetUID.ToString()),
                new SqlParameter("@cBarcode", (object)asset.cBarcode ?? DBNull.Value),
                new SqlParameter("@nCallSheetUID", (object)callSheet?.nCallSheetUID.ToString() ?? DBNull.Value),
                new SqlParameter("@cCallSheetNumber", (object)callSheet?.cCallSheetNumber ?? DBNull.Value),
                new SqlParameter("@tMaintDate", (object)tMaintDate ?? DBNull.Value),
                new SqlParameter("@tMaintNextDate", (object)tMaintNextDate ?? DBNull.Value));
        }
    }

    /// <summary>
    /// Forward traceability: the work orders on which an asset served as a standard, and further
    /// down those on which the assets so calibrated served in turn.
    /// </summary>
    public class TraceForward
    {
        public int MaxTraceDepth { get; set; } = 10;

        /// <summary>
        /// Starts with the uses of the asset from tDate on; with checkDupes each asset is followed once.
        /// </summary>
        public void StartForward(int depth, string cBarcode, DateTime tDate, Guid nUserUID, bool checkDupes, string connStr)
        {
            // One context serves the whole recursive walk.
            using (var db = new CymeToDataContext())
            {
                Asset asset = db.Assets.FirstOrDefault(a => a.cBarcode == cBarcode && a.lDeleted == 0);
                // An unknown or deleted barcode writes nothing; the duplicate set is new for each
                // trace.
                if (asset != null) Forward(db, asset, tDate, 1, depth, nUserUID, checkDupes, new HashSet<Guid>(), connStr);
            }
        }

        private void Forward(CymeToDataContext db, Asset standard, DateTime tDate, int level, int depth, Guid nUserUID, bool checkDupes, HashSet<Guid> followed, string connStr)
        {
            // Levels 1 to depth are written: with depth 3, the call made for level 4 returns at
            // once.
            if (level > depth) return;
            // Active, undeleted links naming this asset as a standard, on undeleted work orders
            // dated from tDate on, in date order.
            var uses = (from l in db.CallSheetStandardLink
                        join c in db.CallSheets on l.nCallSheetUID equals (Guid?)c.nCallSheetUID
                        join a in db.Assets on c.nAssetUID equals a.nAssetUID
                        where l.nAssetUID == standard.nAssetUID && l.lDeleted == 0 && l.lActive != 0 && c.lDeleted == 0 && c.tMaintDate >= tDate
                        orderby c.tMaintDate
                        select new { c, a }).ToList();
            foreach (var use in uses)
            {
                // The set spans all branches, so an asset met earlier anywhere in the walk gets no
                // row and no descent; without checkDupes only the depth bound ends repeats.
                if (checkDupes && !followed.Add(use.a.nAssetUID)) continue;
                SqlDb.AddRow(connStr, nUserUID, "Forward", level, standard.cBarcode, use.a, use.c, use.c.tMaintDate, use.c.tMaintNextDate);
                // The calibrated asset becomes the next standard, and its uses count only from
                // this work order's date on.
                Forward(db, use.a, use.c.tMaintDate ?? tDate, level + 1, depth, nUserUID, checkDupes, followed, connStr);
            }
        }
    }

    /// <summary>
    /// Reverse traceability: the standards used on an asset's work orders, and further up the
    /// standards used on those standards' last calibrations.
    /// </summary>
    public class TraceReverse
    {
        /// <summary>
        /// Starts with the asset's work orders serviced from tStart to tEnd.
        /// </summary>
        public void StartReverse(int depth, string cBarcode, DateTime tEnd, DateTime tStart, Guid nUserUID, string connStr)
        {
            using (var db = new CymeToDataContext())
            {
                Asset asset = db.Assets.FirstOrDefault(a => a.cBarcode == cBarcode && a.lDeleted == 0);
                if (asset == null) return;
                // Both bounds are inclusive; tEnd comes before tStart in the parameter list.
                var callSheets = db.CallSheets.Where(c => c.nAssetUID == asset.nAssetUID && c.lDeleted == 0 && c.tMaintDate >= tStart && c.tMaintDate <= tEnd).Select(c => c.nCallSheetUID).ToList();
                // The asset's barcode is the parent of each level-1 row.
                Reverse(db, cBarcode, callSheets, 1, depth, nUserUID, connStr);
            }
        }

        private void Reverse(CymeToDataContext db, string cBarcode, List<Guid> callSheetUIDs, int level, int depth, Guid nUserUID, string connStr)
        {
            if (level > depth) return;
            foreach (Guid uid in callSheetUIDs)
            {
                // The inner joins drop links whose standard asset is missing.
                var standards = (from l in db.CallSheetStandardLink
                                 join a in db.Assets on l.nAssetUID equals (Guid?)a.nAssetUID
                                 where l.nCallSheetUID == uid && l.lDeleted == 0 && l.lActive != 0
                                 select new { l, a }).ToList();
                foreach (var s in standards)
                {
                    // The link names the standard's last calibration; if that UID is absent or no
                    // work order matches, the row's work-order columns are NULL.
                    CallSheet last = s.l.nLastStandardCallSheetUID == null ? null : db.CallSheets.FirstOrDefault(c => c.nCallSheetUID == s.l.nLastStandardCallSheetUID.Value);
                    // Dates come from the link, so a row may carry dates with no work order.
                    SqlDb.AddRow(connStr, nUserUID, "Reverse", level, cBarcode, s.a, last, s.l.tMaintDate, s.l.tMaintNextDate);
                    // A standard with no last calibration ends its branch; with no duplicate
                    // check, a standard reached on several paths is written on each.
                    if (last != null) Reverse(db, s.a.cBarcode, new List<Guid> { last.nCallSheetUID }, level + 1, depth, nUserUID, connStr);
                }
            }
        }
    }
}

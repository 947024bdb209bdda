/*
 * Reads a Cubyt result file from inside the configured import directory and turns it into one new
 * work-order result, with a point, its limits and empty companion rows for each table line. Import
 * drives the whole run: it parses through Read, writes the result, standard links and points
 * through one data context, and after every point publishes the shared ImportState into the
 * application under the work order's key so a poller can show progress. CancelImport sets a flag
 * that Import checks after each point. ValidateImportFile parses the same file beforehand and
 * builds an HTML comparison of its identification with the work order's asset.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using bravator.Models;
using Fluke.Calibration.MigrationFunctions;

namespace bravator.Helpers
{
    /// <summary>
    /// Imports a Cubyt result file from the import data directory into one "As Found" result of a
    /// work order. The file is comma or tab separated: "Key,Value" lines (Identification,
    /// SerialNumber, Model, Manufacturer, Technician, Date, Description, and one Standard line per
    /// standard's barcode), then a point table whose header is the first line of three or more
    /// cells, with the columns Reference, UUT, Unit, LowerLimit, UpperLimit and Status (any order;
    /// all but Reference and UUT optional).
    /// </summary>
    public class CubytHelper
    {
        /// <summary>
        /// Used as the application name in every audit reason and as the source given to the unit
        /// lookup.
        /// </summary>
        private const string HistoryAppName = "Cubyt Import";
        private bool userCanceled = false;
        /// <summary>
        /// One state object per helper, updated in place and republished; it starts at 0% and not
        /// failed.
        /// </summary>
        private readonly CallSheetResultImportState importState = new CallSheetResultImportState(L.__("READING_COMPASS_DATA_FILE"), 0, false);

        public CubytHelper(double utcOffsetInHours)
        {
            // Sets the offset on the shared UtcOffset instance, not on this helper.
            UtcOffset.Instance.Offset = utcOffsetInHours;
        }

        public bool IsImportCanceled { get { return userCanceled; } }

        public CallSheetResultImportState ImportState { get { return importState; } }

        public void CancelImport() => userCanceled = true;

        /// <returns>True when complete or canceled, false when the file cannot be read.</returns>
        public bool Import(string cFileName, Guid nCallSheetUID, object session)
        {
            // session must be the HttpContext; the initial state is published before reading so
            // progress is visible at once.
            CallSheetResultImportHelper.SetImportState(nCallSheetUID, ImportState, (HttpContext)session);
            CubytFile file = Read(cFileName);
            if (file == null)
            {
                ImportState.Failed = true;
                ImportState.Message = L.__("UNABLE_TO_READ_COMPASS_DATA_FILE");
                CallSheetResultImportHelper.SetImportState(nCallSheetUID, ImportState, (HttpContext)session);
                return false;
            }

            using (var db = new CymeToDataContext())
            {
                CallSheet cs = CallSheet.Retrieve(nCallSheetUID, db);
                string technician = file.Get("Technician");
                User user = db.Users.FirstOrDefault(u => u.cUsername == technician && u.lActive != 0 && u.lDeleted == 0);
                // The date is parsed with the server's culture; a missing or unparseable date
                // leaves every point's time null.
                DateTime? tDate = DateTime.TryParse(file.Get("Date"), out DateTime d) ? d : (DateTime?)null;
                // The result starts as Pass and becomes Fail when any point fails; its ordinal
                // follows the active results, so with two already present it is 3.
                var csr = new CallSheetResult
                {
                    nCallSheetUID = nCallSheetUID,
                    lRun = -1,
                    cDescription = file.Get("Description") ?? "Cubyt Data",
                    cWorkstationName = string.Empty,
                    cDataOrigin = "Import",
                    cStatus = "Pass",
                    cCallSheetResultType = "As Found",
                    nTechnicianUID = user?.nUserUID,
                    nCallSheetResultOrdinal = db.CallSheetResults.Count(r => r.nCallSheetUID == nCallSheetUID && r.lActive != 0 && r.lDeleted == 0) + 1
                };
                // Inserted first because the standard links and the points need its
                // nCallSheetResultUID.
                csr.Insert(db);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);

                // A blank or unknown barcode, or the work order's own asset, gives a null link,
                // which the outer call then skips.
                foreach (string standard in file.Standards)
                    CallSheetResultHelper.InsertCallSheetResultStandardLink(db, csr.nCallSheetResultUID, CallSheetResultHelper.InsertCallSheetStandardLink(db, nCallSheetUID, standard));
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", HistoryAppName);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResultStandardLink", HistoryAppName);

                for (int i = 0; i < file.Rows.Count; i++)
                {
                    string[] row = file.Rows[i];
                    // A missing Unit cell is looked up as an empty name; the one unit is used for
                    // reference, UUT and both limits.
                    Guid unitUID = UnitHelper.FindUnitUID(file.Cell(row, "Unit") ?? string.Empty, HistoryAppName);
                    string reference = file.Cell(row, "Reference"), uut = file.Cell(row, "UUT");
                    // The raw Reference text is kept as the description; a cell that is not an
                    // invariant number leaves its numeric value null.
                    var point = new Point
                    {
                        nCallSheetResultUID = csr.nCallSheetResultUID,
                        nPointOrdinal = i + 1,
                        tPointDateTime = tDate,
                        cPointLabel = "Numeric",
                        cPointDescription = reference,
                        nReference = CallSheetResultImportHelper.SetVal(reference),
                        nReferenceUnitUID = unitUID,
                        nReferenceFormatUID = FormatUID(reference, db),
                        nUUT = CallSheetResultImportHelper.SetVal(uut),
                        nUUTUnitUID = unitUID,
                        nUUTFormatUID = FormatUID(uut, db)
                    };
                    // Limits reuse the UUT's format.
                    var limits = new PointUncertainty
                    {
                        nLowerLimit = CallSheetResultImportHelper.SetVal(file.Cell(row, "LowerLimit")),
                        nLowerLimitUnitUID = unitUID,
                        nLowerLimitFormatUID = point.nUUTFormatUID,
                        nUpperLimit = CallSheetResultImportHelper.SetVal(file.Cell(row, "UpperLimit")),
                        nUpperLimitUnitUID = unitUID,
                        nUpperLimitFormatUID = point.nUUTFormatUID
                    };
                    string status = file.Cell(row, "Status");
                    // A Status cell decides alone, and only "Fail" fails; without one the UUT is
                    // compared with the limits, where a null on either side compares false and
                    // cannot fail. E.g. UUT 10.2 with limits 9.9 and 10.1 fails, as 10.2 > 10.1.
                    bool fail = status != null ? status.Trim().Equals("Fail", StringComparison.OrdinalIgnoreCase) : point.nUUT < limits.nLowerLimit || point.nUUT > limits.nUpperLimit;
                    point.cPointPassFailStatus = fail ? "Fail" : "Pass";
                    if (fail) csr.cStatus = "Fail";
                    // The point is inserted before its limits and companion rows because they take
                    // its nPointUID.
                    point.Insert(db);

                    limits.nPointUID = point.nPointUID;
                    limits.Insert(db);
                    // Each point gets an empty ambient, string, tolerance, statistic, numeric and
                    // logical row.
                    new PointAmbient { nPointUID = point.nPointUID }.Insert(db);
                    new PointExString { nPointUID = point.nPointUID }.Insert(db);
                    new PointTolerance { nPointUID = point.nPointUID }.Insert(db);
                    new PointStatistic { nPointUID = point.nPointUID }.Insert(db);
                    new PointExNumeric { nPointUID = point.nPointUID }.Insert(db);
                    new PointExLogical { nPointUID = point.nPointUID }.Insert(db);
                    // Saved after each point, so a Fail status already reached survives a cancel.
                    csr.Update(db);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);

                    // Integer percentage: point 3 of 8 gives 300 / 8 = 37; Rows.Count is at least
                    // 1 inside the loop.
                    ImportState.Percentage = (short)((i + 1) * 100 / file.Rows.Count);
                    ImportState.Message = string.Format(L.__("PROCESS_TEST_POINT"), i + 1, file.Rows.Count);
                    CallSheetResultImportHelper.SetImportState(nCallSheetUID, ImportState, (HttpContext)session);
                    // A cancel returns after the current point, leaving the work order's pass/fail
                    // unrecomputed and the state below 100%.
                    if (userCanceled) return true;
                }

                // Recomputed by CallSheetHelper for the whole work order, now including the new
                // result.
                cs.cWorkOrderResults = CallSheetHelper.DeterminePassFail(nCallSheetUID, db);
                cs.Update(db);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", HistoryAppName);
            }
            // Also reached when there are no point rows, which leaves a Pass result without
            // points.
            ImportState.Percentage = 100;
            CallSheetResultImportHelper.SetImportState(nCallSheetUID, ImportState, (HttpContext)session);
            return true;
        }

        /// <summary>
        /// Reads the file; the message lists where its identification differs from the work order's asset.
        /// </summary>
        public static bool ValidateImportFile(string cFileName, Guid nCallSheetUID, out string message)
        {
            CubytFile file;
            try
            {
                // Exceptions from reading become the message; an out-of-directory, missing or
                // table-less file gives null instead.
                file = Read(cFileName);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
            if (file == null)
            {
                message = L.__("UNABLE_TO_READ_COMPASS_DATA_FILE");
                return false;
            }

            Asset asset = Asset.Retrieve(CallSheet.Retrieve(nCallSheetUID).nAssetUID);
            // A missing manufacturer or facility compares as empty.
            string manufacturer = asset.nManufacturerUID.HasValue ? Facility.Retrieve(asset.nManufacturerUID.Value)?.cFacilityName ?? string.Empty : string.Empty;
            var rows = new[]
            {
                new[] { L.__("Barcode"), file.Get("Identification"), asset.cBarcode },
                new[] { L.__("Model Number"), file.Get("Model"), asset.cModelNumber },
                new[] { L.__("Serial Number"), file.Get("SerialNumber"), asset.cSerialNumber },
                new[] { L.__("MANUFACTURER"), file.Get("Manufacturer"), manufacturer }
            };
            var sb = new StringBuilder();
            // Values compare exactly, with null and empty treated as equal; when all four match
            // the message stays empty, and the method returns true either way.
            if (rows.Any(r => (r[1] ?? string.Empty) != (r[2] ?? string.Empty)))
            {
                sb.AppendLine(L.__("COMPASS_DATA_FILE_DISCREPANCY_CONFIRMATION")).AppendLine("<br />").AppendLine("<br />");
                sb.Append("<table style=\"width:500px\">");
                sb.AppendFormat("<tr><td><b>{0}</b></td><td></td><td><b>{1}</b></td><td></td></tr>", L.__("FILE"), L.__("ASSET"));
                foreach (var r in rows)
                    sb.AppendFormat("<tr><td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td></tr>", HttpUtility.HtmlEncode(r[0]), HttpUtility.HtmlEncode(r[1]), HttpUtility.HtmlEncode(r[2]));
                sb.AppendLine("</table>");
            }
            message = sb.ToString();
            return true;
        }

        private static Guid? FormatUID(string value, CymeToDataContext db)
        {
            // No cell means no format; otherwise the format for the scale derived from the text.
            return value == null ? (Guid?)null : CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(value, true), db).nFormatUID;
        }

        /// <summary>
        /// The parsed file, or null when it is outside the import directory, missing or has no point table.
        /// </summary>
        private static CubytFile Read(string cFileName)
        {
            string importDir = SystemDefaultHelper.GetValue("Import - Data Directory", null) ?? string.Empty;
            // A blank setting means the current directory; the trailing separator makes the prefix
            // test match whole folder names, so with base C:\Import\ neither ..\x nor C:\Import2\x
            // passes.
            string baseDir = System.IO.Path.GetFullPath(importDir.Length == 0 ? "." : importDir).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string path = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, cFileName));
            if (!path.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) || !System.IO.File.Exists(path)) return null;

            var file = new CubytFile();
            foreach (string line in System.IO.File.ReadAllLines(path))
            {
                if (line.Trim().Length == 0) continue;
                // A line containing any tab splits on tabs, otherwise on commas; cells are trimmed
                // and outer quotes stripped.
                string[] cells = line.Split(line.IndexOf('\t') >= 0 ? '\t' : ',').Select(c => c.Trim().Trim('"')).ToArray();
                // Once the first line of three or more cells becomes the header, every later
                // non-blank line is a row whatever its width; before that, Standard lines collect
                // barcodes and other lines become key/value pairs, a repeated key keeping its last
                // value.
                if (file.Columns != null) file.Rows.Add(cells);
                else if (cells.Length > 2) file.Columns = cells;
                else if (cells[0].Equals("Standard", StringComparison.OrdinalIgnoreCase)) file.Standards.Add(cells.ElementAtOrDefault(1));
                else file.Header[cells[0]] = cells.ElementAtOrDefault(1);
            }
            return file.Columns == null ? null : file;
        }

        private class CubytFile
        {
            /// <summary>
            /// Keys match ignoring case, so "serialnumber" finds SerialNumber.
            /// </summary>
            public readonly Dictionary<string, string> Header = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly List<string> Standards = new List<string>();
            public readonly List<string[]> Rows = new List<string[]>();
            public string[] Columns;

            public string Get(string key) { return Header.TryGetValue(key, out string value) ? value : null; }

            /// <summary>
            /// The row's cell of the named column; null when there is no such column or the cell is blank.
            /// </summary>
            public string Cell(string[] row, string column)
            {
                // Takes the first header cell that matches ignoring case; a row shorter than the
                // header yields null for the missing cells.
                int i = Array.FindIndex(Columns, c => c.Equals(column, StringComparison.OrdinalIgnoreCase));
                return i < 0 || i >= row.Length || row[i].Length == 0 ? null : row[i];
            }
        }
    }
}

/*
 * Turns one grid cell edit into a T-SQL batch of UPDATE statements that the caller executes.
 * GetUpdateStatement parses the column description through GridHelper and sends null input to
 * GridHelper.SetNull. Otherwise it takes one of two paths. A single mapped column gets a checked
 * literal plus update-time and update-user statements. Several mapped columns are treated as a
 * reading split into value, format and unit. Table and column names pass through BracketIdentifier
 * before they are spliced into the text, and ResequencePoints renumbers the active points of a
 * call sheet result from 1 without gaps.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using Microsoft.Data.SqlClient;
using System.Data;
using bravator.Models;
using System.Text;

namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// Loads only active, non-deleted points of the call sheet result in their current order
        /// and renumbers them consecutively, so ordinals 2, 5, 9 become 1, 2, 3 while keeping their
        /// relative order.
        /// </summary>
        private static void ResequencePoints(CymeToDataContext db, Guid nCallSheetResultUID)
        {
            int ordinal = 1;
            var pts = db.Points.Where(p => p.nCallSheetResultUID == nCallSheetResultUID && p.lDeleted == 0 && p.lActive != 0).OrderBy(p => p.nPointOrdinal).ToList();
            foreach (Point pt in pts)
            {
                pt.nPointOrdinal = ordinal++;
                pt.Update(db);
            }
        }

        private static string BracketIdentifier(string name)
        {
            // Quotes a name as a T-SQL identifier by trimming it and doubling every closing
            // bracket, so "a]b" becomes "[a]]b]" and cannot end the bracketed name early.
            return "[" + name.Trim().Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Returns the statement batch, or an empty string when nothing should run; callers treat
        /// an empty result as failure and read errorMessage, while a record key that IsNewRecord
        /// flags raises an ApplicationException instead.
        /// </summary>
        public static string GetUpdateStatement(SqlConnection con, string columnInfo, string newVal, Guid nPointReadingUID, Guid nPointUID, Guid nCallSheetResultUID, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (string.IsNullOrEmpty(columnInfo))
                return string.Empty;

            string currentDecimalSeparator = GridHelper.GetCurrentDecimalSeparator();

            List<string> fields = GridHelper.GetUnaliasedFields(columnInfo);
            List<GridHelper.TableColumn> parsedFields = GridHelper.ParseFields(fields, out errorMessage);
            // A null list means the column description could not be parsed; ParseFields has
            // already filled errorMessage through the out parameter.
            if (parsedFields == null)
                return string.Empty;

            // Use null instead of an empty string in MET/TEAM to handle instances where we don't want to overwrite existing data
            // on purpose. The actual function will still allow you to set null for a field if asked to explicitly
            if (newVal == null) return GridHelper.SetNull(parsedFields, nPointReadingUID, nPointUID, nCallSheetResultUID);

            // Normal scenarios
            StringBuilder sb = new StringBuilder();

            // One mapped column means a plain cell such as a status or text field, written with
            // its own key column.
            if (parsedFields.Count == 1)
            {
                GridHelper.TableColumn thisField = parsedFields[0];

                if (thisField.Table.Trim().Length == 0 || thisField.Column.Trim().Length == 0)
                    return string.Empty;

                // Localize
                if (thisField.Table.ToLower() == "points" && thisField.Column.ToLower() == "cpointpassfailstatus" || 
                    thisField.Table.ToLower() == "callsheetresults" && thisField.Column.ToLower() == "cstatus" || 
                    thisField.Table.ToLower() == "callsheetresults" && thisField.Column.ToLower() == "ccallsheetresulttype") {
                    // Let us convert localized, translated values back to the original one.
                    // This helps us in the cases when a user types a value in a language other than en-US
                    // This will also help in the files that come from other users.
                    newVal = LocaleHelper.GetLocaleKey(newVal);
                    // After mapping back to the locale key, the comparison ignores case, so
                    // "failed" or "Failed" are stored as the FAIL value too.
                    if (newVal.ToUpper() == "FAILED")
                        newVal = FAIL;
                }
                // Columns that allow a percent sign have it removed, so "85 %" is stored as "85".
                if (GridHelper.AllowsPercentageSign(thisField.Column))
                    newVal = newVal.Replace("%", string.Empty).Trim();

                // Assumes only a single field is of concern, we assume that a pointreading column is never updated with a call sheet update
                string datatype = GridHelper.GetDatabaseFieldType(con, thisField.Table, thisField.Column);

                // Floating-point columns get the user's text unquoted once it parses as an
                // invariant-culture number, for example "12,5" under a comma separator becomes
                // 12.5; every other type is wrapped as an N'...' literal with apostrophes doubled,
                // so O'Neil becomes N'O''Neil'.
                if (GridHelper.IsFloatingPointNumberDataType(datatype))
                {
                    // a Use Of 100% is not the same as a Use Of 100.00%
                    if (newVal.Contains(currentDecimalSeparator))
                        newVal = newVal.Replace(currentDecimalSeparator, ".");

                    double checkedNum;
                    if (!double.TryParse(newVal, NumberStyles.Float, CultureInfo.InvariantCulture, out checkedNum))
                    {
                        errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                        return string.Empty;
                    }
                }
                else
                    newVal = "N'" + newVal.Replace("'", "''") + "'";

                // The key follows the table: pointreadings uses the reading UID, callsheetresults
                // uses the call sheet result UID, and any other table is keyed by the point UID.
                string thisKeyColumn = "nPointUID";
                Guid thisKeyValue = nPointUID;
                if (thisField.Table.ToLower() == "pointreadings")
                {
                    thisKeyColumn = "nPointReadingUID";
                    thisKeyValue = nPointReadingUID;
                }
                else if (thisField.Table.ToLower() == "callsheetresults")
                {
                    thisKeyColumn = "nCallSheetResultUID";
                    thisKeyValue = nCallSheetResultUID;
                }

                // Updating a row that IsNewRecord flags would match nothing, so this is raised as
                // an unexpected error rather than returning an empty batch.
                if (GuidHelper.GuidHandler.IsNewRecord(thisKeyValue))
                    throw new ApplicationException(L.__("UNEXPECTED_ERROR"));

                // Three separate statements set the value, stamp the UTC update time and record
                // the current user, all filtered by the same key.
                sb.AppendLine(String.Format("UPDATE dbo.{0} SET {1} = {2} WHERE {3} = '{4}'; ", BracketIdentifier(thisField.Table), BracketIdentifier(thisField.Column), newVal, thisKeyColumn, thisKeyValue));
                sb.AppendLine(String.Format("UPDATE dbo.{0} SET tUpdateTime = GETUTCDATE() WHERE {1} = '{2}'; ", BracketIdentifier(thisField.Table), thisKeyColumn, thisKeyValue));
                sb.AppendLine(String.Format("UPDATE dbo.{0} SET nUpdateUserUID = '{1}' WHERE {2} = '{3}'; ", BracketIdentifier(thisField.Table), NorbetraUser.CurrentUser.nUserUID, thisKeyColumn, thisKeyValue));

                return sb.ToString();
            }

            // When we are here, the function assumes that the field is just nReading

            double newNum = -9999;
            Guid nFormatUID = GuidHelper.KnownGuids.GuidFormatsBlank;
            Guid nUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;


            // With several mapped columns the text is read as a number optionally followed by a
            // unit, for example "12.50 V" splits into "12.50" and "V"; only spaces separate the
            // pieces.
            string[] pieces = newVal.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (pieces.Length == 0)
            {
                errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                return string.Empty;
            }
            // A comma in the number is taken as a hint of a localized decimal separator, so under
            // a comma culture "12,5" becomes "12.5"; under a dot culture the replace changes
            // nothing and AllowThousands accepts "1,000.5".
            if (pieces[0].Contains(","))
                pieces[0] = pieces[0].Replace(currentDecimalSeparator, ".");
            if (!double.TryParse(pieces[0], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out newNum))
            {
                errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                return string.Empty;
            }

            // The scale computed from the number text as typed picks the format UID, so "12.50"
            // and "12.5" can map to different formats.
            int nScale = Fluke.Calibration.MigrationFunctions.MetTeam.GetScaleFromNumberString(pieces[0], ".", true);
            nFormatUID = GridHelper.GetFormatUID(con, nScale);

            // Only exactly two pieces set a unit; a bare number, or three or more pieces, keep the
            // blank unit UID.
            if (pieces.GetUpperBound(0) == 1)
                nUnitUID = GridHelper.GetUnitUID(con, pieces[1]);

            if (parsedFields[0].Table.ToLower() == "pointreadings")
            {
                if (GuidHelper.GuidHandler.IsNewRecord(nPointReadingUID))
                    throw new ApplicationException(L.__("UNEXPECTED_ERROR"));

                // The parsed double is formatted with the invariant culture so the batch always
                // uses a dot as decimal point whatever the thread culture.
                sb.AppendLine(String.Format(CultureInfo.InvariantCulture, "UPDATE dbo.PointReadings SET nReading = {0} WHERE nPointReadingUID = '{1}'; ", newNum, nPointReadingUID));
                sb.AppendLine(String.Format("UPDATE dbo.PointReadings SET nReadingFormatUID = '{0}' WHERE nPointReadingUID = '{1}'; ", nFormatUID, nPointReadingUID));
                sb.AppendLine(String.Format("UPDATE dbo.PointReadings SET nReadingUnitUID = '{0}' WHERE nPointReadingUID = '{1}'; ", nUnitUID, nPointReadingUID));
                sb.AppendLine(String.Format("UPDATE dbo.PointReadings SET tUpdateTime = GETUTCDATE() WHERE nPointReadingUID = '{0}'; ", nPointReadingUID));
                sb.AppendLine(String.Format("UPDATE dbo.PointReadings SET nUpdateUserUID = '{0}' WHERE nPointReadingUID = '{1}'; ", NorbetraUser.CurrentUser.nUserUID, nPointReadingUID));
            }
            else // only point is expected, because it is the only one that overrides nReading
            {
                if (GuidHelper.GuidHandler.IsNewRecord(nPointUID))
                    throw new ApplicationException(L.__("UNEXPECTED_ERROR"));

                // Columns are told apart by name: the one without "unituid" or "formatuid" holds
                // the value, and SingleOrDefault expects at most one match for each role.
                var nReadingField = parsedFields.SingleOrDefault(x => !x.Column.ToLower().Contains("unituid") && !x.Column.ToLower().Contains("formatuid"));
                var nReadingFormatField = parsedFields.SingleOrDefault(x => x.Column.ToLower().Contains("formatuid"));
                var nReadingUnitField = parsedFields.SingleOrDefault(x => x.Column.ToLower().Contains("unituid"));

                sb.AppendLine(String.Format(CultureInfo.InvariantCulture, "UPDATE dbo.{0} SET {1} = {2} WHERE nPointUID = '{3}'; ", BracketIdentifier(nReadingField.Table), BracketIdentifier(nReadingField.Column), newNum, nPointUID));
                sb.AppendLine(String.Format("UPDATE dbo.{0} SET {1} = '{2}' WHERE nPointUID = '{3}'; ", BracketIdentifier(nReadingFormatField.Table), BracketIdentifier(nReadingFormatField.Column), nFormatUID, nPointUID));
                sb.AppendLine(String.Format("UPDATE dbo.{0} SET {1} = '{2}' WHERE nPointUID = '{3}'; ", BracketIdentifier(nReadingUnitField.Table), BracketIdentifier(nReadingUnitField.Column), nUnitUID, nPointUID));

                // Update time and user are stamped on the table of the value column only.
                sb.AppendLine(String.Format("UPDATE dbo.{0} SET tUpdateTime = GETUTCDATE() WHERE nPointUID = '{1}'; ", BracketIdentifier(nReadingField.Table), nPointUID));
                sb.AppendLine(String.Format("UPDATE dbo.{0} SET nUpdateUserUID = '{1}' WHERE nPointUID = '{2}'; ", BracketIdentifier(nReadingField.Table), NorbetraUser.CurrentUser.nUserUID, nPointUID));
            }

            return sb.ToString();
        }
    }
}

/*
 * Supports data imports in several ways. It writes an import definition's active fields out as a
 * ".def" text, and joins the same fields into a pipe-separated positional list. It renames deleted
 * assets and units that came from a given import, and checks that every mapped table has the
 * tables it depends on. It validates mapped fields against blacklists and the known table fields,
 * records import progress in HttpContext application state, and parses date text with fallback
 * formats before shifting it by the configured time zone offset.
 */
using GuidHelper;
using bravator.Localization;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Web;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        #region public members

        /// <summary>
        /// Returns empty contents and an empty file name when no definition is found. Otherwise the
        /// name is the description plus ".def", with every invalid file-name or path character
        /// replaced by '_'; for example "A/B" becomes "A_B.def".
        /// </summary>
        public static string MakeDefFileContents(Guid nImportDefinitionUID, out string fileName)
        {
            var importDefinition = ImportDefinition.Retrieve(nImportDefinitionUID);
            if (importDefinition == null)
            {
                fileName = string.Empty;
                return string.Empty;
            }

            fileName = $"{importDefinition.cDescription}.def";
            // The two character sets overlap and Concat keeps the duplicates; a second Replace for
            // the same character simply finds nothing left to change.
            var invalids = Path.GetInvalidFileNameChars().Concat(Path.GetInvalidPathChars());
            foreach (var c in invalids)
            {
                fileName = fileName.Replace(c, '_');
            }

            var contents = new StringBuilder();
            using (var db = new CymeToDataContext())
            {
                // Only non-deleted, active fields are written, with no OrderBy, so lines come out
                // in whatever order the query returns them rather than by nOrder.
                var fields = db.ImportDefinitionFields.Where(x => x.nImportDefinitionUID == nImportDefinitionUID && x.lDeleted == 0 && x.lActive != 0).ToList();
                if (fields.Count > 0)
                {
                    // The header is written only when at least one field exists, so a definition
                    // with no active fields yields an empty string and not a lone header line.
                    contents.AppendLine("MET/TEAM");
                    foreach (var field in fields)
                    {
                        // Blank table or field names are left out here, whereas
                        // MakePipedDefinitions writes "SKIP" for them. This file can
                        // therefore have fewer lines than there are fields. A null cTable or
                        // cField is left out as well.
                        if (!string.IsNullOrWhiteSpace(field.cTable) && !string.IsNullOrWhiteSpace(field.cField))
                            contents.AppendLine($"{field.cTable}.{field.cField}");
                    }
                }
            }

            return contents.ToString();
        }

        /// <summary>
        /// Targets assets flagged deleted (lDeleted != 0) from the given import. A null nImportUID
        /// is compared as KnownGuids.GuidNewRecord, so passing that value also selects deleted
        /// assets that have no import at all.
        /// </summary>
        public static void VoidBarcodes(Guid nImportUID)
        {
            using (var db = new CymeToDataContext())
            {
                var assets = db.Assets.Where(a => a.lDeleted != 0 && (a.nImportUID ?? KnownGuids.GuidNewRecord) == nImportUID).ToList();
                if (assets.Count > 0)
                {
                    foreach (var asset in assets)
                    {
                        // Prefixing a fresh GUID (36 characters in its default format, plus '_'
                        // makes 37) gives every voided barcode a distinct value. Only 13
                        // characters of the old barcode fit under the 50-character cut: "ABC"
                        // gives 40 characters kept whole, while a 20-character barcode gives 57,
                        // cut to 50, losing its last 7 characters.
                        var newBarcode = $"{Guid.NewGuid()}_{asset.cBarcode}";
                        if (newBarcode.Length > 50)
                            asset.cBarcode = newBarcode.Substring(0, 50);
                        else
                            asset.cBarcode = newBarcode;

                        // Each asset is persisted through its own Update call; db.SubmitChanges is
                        // never called on this context.
                        asset.Update();
                    }
                }
            }
        }
        /// <summary>
        /// Same procedure as VoidBarcodes, applied to deleted units of the import and their
        /// cUnitSymbol. It uses the same GUID prefix and the same 50-character cut, so at most 13
        /// characters of the old symbol survive.
        /// </summary>
        public static void VoidUnits(Guid nImportUID)
        {
            using (var db = new CymeToDataContext())
            {
                var units = db.Units.Where(u => u.lDeleted != 0 && (u.nImportUID ?? KnownGuids.GuidNewRecord) == nImportUID).ToList();
                if (units.Count > 0)
                {
                    foreach (var unit in units)
                    {
                        var newMake = $"{Guid.NewGuid()}_{unit.cUnitSymbol}";
                        if (newMake.Length > 50)
                            unit.cUnitSymbol = newMake.Substring(0, 50);
                        else
                            unit.cUnitSymbol = newMake;

                        unit.Update();
                    }
                }
            }
        }

        #endregion

        #region private members

        /// <summary>
        /// Runs the rules in fixed order and returns false at the first broken one, with cTableUID
        /// naming the missing table's key column as "Table.nXUID". When all rules pass it returns
        /// true with an empty string. Presence is decided only by HasTable on the given text, and
        /// rules are not chained: Points alone reports CallSheetResults, and nothing further is
        /// checked. Example: Labor and CallSheets without Users gives false with "Users.nUserUID".
        /// </summary>
        private static bool ValidateTableDependencies(string importDefinitions, out string cTableUID)
        {
            // 1) Users requires Facilities
            if (HasTable("Users", importDefinitions))
            {
                if (!HasTable("Facilities", importDefinitions))
                {
                    cTableUID = "Facilities.nFacilityUID";
                    return false;
                }
            }

            // 2) FacilityEx requires Facilities
            if (HasTable("FacilityEX", importDefinitions))
            {
                if (!HasTable("Facilities", importDefinitions))
                {
                    cTableUID = "Facilities.nFacilityUID";
                    return false;
                }
            }

            // 3) FacilityUserLink requires both
            if (HasTable("FacilityUserLink", importDefinitions))
            {
                // Users is tested before Facilities, so when both are missing only
                // "Users.nUserUID" is reported. Note that rule 1 already reports Facilities first
                // if Users is also mapped.
                if (!HasTable("Users", importDefinitions))
                {
                    cTableUID = "Users.nUserUID";
                    return false;
                }

                if (!HasTable("Facilities", importDefinitions))
                {
                    cTableUID = "Facilities.nFacilityUID";
                    return false;
                }
            }

            // 4) TypeProcedureDefaults requires Types & Procedures
            if (HasTable("TypeProcedureDefaults", importDefinitions))
            {
                // With both Types and Procedures absent, "Types.nTypeUID" is the one reported.
                if (!HasTable("Types", importDefinitions))
                {
                    cTableUID = "Types.nTypeUID";
                    return false;
                }

                if (!HasTable("Procedures", importDefinitions))
                {
                    cTableUID = "Procedures.nProcedureUID";
                    return false;
                }
            }

            // 5) Assets requires Types
            if (HasTable("Assets", importDefinitions))
            {
                if (!HasTable("Types", importDefinitions))
                {
                    cTableUID = "Types.nTypeUID";
                    return false;
                }
            }

            // 6) AssetEx requires Assets
            if (HasTable("AssetEx", importDefinitions))
            {
                if (!HasTable("Assets", importDefinitions))
                {
                    cTableUID = "Assets.nAssetUID";
                    return false;
                }
            }

            // 7) CallSheets requires Assets
            if (HasTable("CallSheets", importDefinitions))
            {
                if (!HasTable("Assets", importDefinitions))
                {
                    cTableUID = "Assets.nAssetUID";
                    return false;
                }
            }

            // 8) CallSheetEx requires CallSheets
            if (HasTable("CallSheetEx", importDefinitions))
            {
                if (!HasTable("CallSheets", importDefinitions))
                {
                    cTableUID = "CallSheets.nCallSheetUID";
                    return false;
                }
            }

            // 9) AssetServices requires Assets
            if (HasTable("AssetServices", importDefinitions))
            {
                if (!HasTable("Assets", importDefinitions))
                {
                    cTableUID = "Assets.nAssetUID";
                    return false;
                }
            }

            // 10) CallSheetStandardLink requires both
            if (HasTable("CallSheetStandardLink", importDefinitions))
            {
                // Assets is tested before CallSheets here. If CallSheets is mapped without Assets,
                // rule 7 above has already returned false.
                if (!HasTable("Assets", importDefinitions))                {
                    cTableUID = "Assets.nAssetUID";
                    return false;
                }

                if (!HasTable("CallSheets", importDefinitions))
                {
                    cTableUID = "CallSheets.nCallSheetUID";
                    return false;
                }
            }

            // 11) Labor requires Users + CallSheets
            if (HasTable("Labor", importDefinitions))
            {
                // Users comes first for Labor, so a definition missing both Users and CallSheets
                // reports "Users.nUserUID".
                if (!HasTable("Users", importDefinitions))
                {
                    cTableUID = "Users.nUserUID";
                    return false;
                }

                if (!HasTable("CallSheets", importDefinitions))
                {
                    cTableUID = "CallSheets.nCallSheetUID";
                    return false;
                }
            }

            // 12) ManualTemplates requires Files
            if (HasTable("ManualTemplates", importDefinitions))
            {
                if (!HasTable("Files", importDefinitions))
                {
                    cTableUID = "Files.nFileUID";
                    return false;
                }
            }

            // 13) ManualTemplateRows requires ManualTemplates
            if (HasTable("ManualTemplateRows", importDefinitions))
            {
                if (!HasTable("ManualTemplates", importDefinitions))
                {
                    cTableUID = "ManualTemplates.nManualTemplateUID";
                    return false;
                }
            }

            // 14) CallSheetPartsLink requires CallSheets + Parts
            if (HasTable("CallSheetPartsLink", importDefinitions))
            {
                if (!HasTable("CallSheets", importDefinitions))
                {
                    cTableUID = "CallSheets.nCallSheetUID";
                    return false;
                }
                if (!HasTable("Parts", importDefinitions))
                {
                    cTableUID = "Parts.nPartUID";
                    return false;
                }
            }

            // 15) CallSheetResults requires CallSheets
            if (HasTable("CallSheetResults", importDefinitions))
            {
                if (!HasTable("CallSheets", importDefinitions))
                {
                    cTableUID = "CallSheets.nCallSheetUID";
                    return false;
                }
            }

            // 16) Points requires CallSheetResults
            if (HasTable("Points", importDefinitions))
            {
                // The five following Point* rules all name "Points.nPointUID". Rule 16, checked
                // earlier, reports CallSheetResults when Points itself is present without it.
                if (!HasTable("CallSheetResults", importDefinitions))
                {
                    cTableUID = "CallSheetResults.nCallSheetResultUID";
                    return false;
                }
            }

            // 17) PointAmbients requires Points
            if (HasTable("PointAmbients", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 18) PointStatistics requires Points
            if (HasTable("PointStatistics", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 19) PointTolerances requires Points
            if (HasTable("PointTolerances", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 20) PointUncertainties requires Points
            if (HasTable("PointUncertainties", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 21) PointExLogicals requires Points
            if (HasTable("PointExLogicals", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 22) PointExNumerics requires Points
            if (HasTable("PointExNumerics", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 23) PointExStrings requires Points
            if (HasTable("PointExStrings", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 24) PointReadings requires Points
            if (HasTable("PointReadings", importDefinitions))
            {
                if (!HasTable("Points", importDefinitions))
                {
                    cTableUID = "Points.nPointUID";
                    return false;
                }
            }

            // 25) ToolAssignments requires Assets
            if (HasTable("ToolAssignments", importDefinitions))
            {
                if (!HasTable("Assets", importDefinitions))
                {
                    cTableUID = "Assets.nAssetUID";
                    return false;
                }
            }

            // 26) ToolAssignmentEx requires ToolAssignments
            if (HasTable("ToolAssignmentEx", importDefinitions))
            {
                if (!HasTable("ToolAssignments", importDefinitions))
                {
                    cTableUID = "ToolAssignments.nToolAssignmentUID";
                    return false;
                }
            }

            // 27) TypesEx requires Types
            if (HasTable("TypesEx", importDefinitions))
            {
                if (!HasTable("Types", importDefinitions))
                {
                    cTableUID = "Types.nTypeUID";
                    return false;
                }
            }

            // Reached only when no rule failed; the out value is still assigned so callers always
            // get a non-null string.
            cTableUID = string.Empty;
            return true;
        }

        /// <summary>
        /// Builds "Table.Field" entries ordered by nOrder, each followed by '|', so every entry
        /// keeps its column position. Example: Assets.cBarcode, a blank field and Types.cName give
        /// "Assets.cBarcode|SKIP|Types.cName". The query runs on the caller's context during the
        /// foreach, so that context must still be open.
        /// </summary>
        private static string MakePipedDefinitions(CymeToDataContext db, Guid nImportDefinitionUID)
                {
            var positionalFields = db.ImportDefinitionFields
                .Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportDefinitionUID == nImportDefinitionUID)
                .OrderBy(x => x.nOrder);
            var sb = new StringBuilder();
            foreach (var field in positionalFields)
            {
                // A field with a blank table or field name (stored as '') still takes its place as "SKIP",
                // so the positions of later columns stay aligned with the import file.
                if (string.IsNullOrWhiteSpace(field.cTable) || string.IsNullOrWhiteSpace(field.cField))
                    sb.Append("SKIP");
                else
                {
                    sb.Append(field.cTable);
                    sb.Append(".");
                    sb.Append(field.cField);
                }
                sb.Append("|");
            }

            var result = sb.ToString();
            // Every field adds at least "SKIP|", so the text is empty only when there are no
            // fields, and then null is returned. Otherwise the Substring drops the trailing pipe.
            return result.Trim().Length > 0 ? result.Substring(0, result.Length - 1) : null;
        }

        /// <summary>
        /// Does nothing for the new-record GUID. Otherwise it stores the state under the key
        /// "nImportUID_{guid}", overwriting an existing non-null entry or adding one. The
        /// application argument must be an HttpContext, or the cast throws InvalidCastException.
        /// </summary>
        private static void SetState(Guid nImportUID, ImportState state, object application)
        {
            if (GuidHandler.IsNewRecord(nImportUID))
                return;
            if (((HttpContext)application).Application[$"nImportUID_{nImportUID}"] != null)
                ((HttpContext)application).Application[$"nImportUID_{nImportUID}"] = state;
            else
                ((HttpContext)application).Application.Add($"nImportUID_{nImportUID}", state);
        }

        /// <summary>
        /// Returns the next maintenance date of the asset's next service, or null when
        /// GetNextService returns null.
        /// </summary>
        private static DateTime? GetStandardDueDate(Asset std)
        {
            var ns = std.GetNextService();
            return ns?.tNextMaintDate;
        }

        /// <summary>
        /// Checks the definition's assigned fields and, on the first problem, returns false with
        /// err localized through L.__ and err_E in English through L.GetEN. Both outputs start
        /// empty, so a true result leaves them empty. All per-field checks run before the
        /// Files/ManualTemplates rules, so a field error is reported ahead of those.
        /// </summary>
        private static bool EnsureValidFields(Guid nImportDefinitionUID, out string err, out string err_E)
        {
            err = string.Empty;
            err_E = string.Empty;
            var fields = GetAssignedFields(nImportDefinitionUID);
            // The known tables come from the comma-separated MappingTables text, and
            // GetTableFields supplies the allowed field names for each table.
            var tableNames = new List<string>(MappingTables.Split(','));
            var tableFields = GetTableFields(tableNames);

            using (var d = fields.GetEnumerator())
            {
                while (d.MoveNext())
                {
                    var tableField = d.Current;

                    // Blank columns (MakePipedDefinitions' "SKIP") and "SKIP" placeholders, matched
                    // case-insensitively, are not validated as fields.
                    if (string.IsNullOrWhiteSpace(tableField.cTable) || string.IsNullOrWhiteSpace(tableField.cField) || tableField.cField.ToUpper() == "SKIP")
                        continue;

                    // A name in BlacklistFields is rejected whatever its table;
                    // BlacklistTableSpecificFields below is matched on the combined "Table.Field"
                    // text.
                    if (BlacklistFields.Contains(tableField.cField))
                    {
                        err = string.Format(L.__("CANNOT_IMPORT_TABLE_FIELD"), tableField.cTable, tableField.cField);
                        err_E = string.Format(L.GetEN("CANNOT_IMPORT_TABLE_FIELD"), tableField.cTable, tableField.cField);
                        return false;
                    }

                    if (BlacklistTableSpecificFields.Contains(tableField.cTable + "." + tableField.cField))
                    {
                        err = string.Format(L.__("CANNOT_IMPORT_TABLE_FIELD"), tableField.cTable, tableField.cField);
                        err_E = string.Format(L.GetEN("CANNOT_IMPORT_TABLE_FIELD"), tableField.cTable, tableField.cField);
                        return false;
                    }


                    // Entries are matched on Key with ordinary string equality, so table names
                    // must match in case. Only the first matching entry's field list is consulted.
                    var matching = tableFields.Where(x => x.Key == tableField.cTable);
                    if (!matching.Any())
                    {
                        err = string.Format(L.__("TABLE_FIELD_NOT_RECOGNIZED"), tableField.cTable, tableField.cField);
                        err_E = string.Format(L.GetEN("TABLE_FIELD_NOT_RECOGNIZED"), tableField.cTable, tableField.cField);
                        return false;
                    }

                    var fieldsList = matching.First().Value;
                    if (!fieldsList.Contains(tableField.cField))
                    {
                        err = string.Format(L.__("TABLE_FIELD_NOT_RECOGNIZED"), tableField.cTable, tableField.cField);
                        err_E = string.Format(L.GetEN("TABLE_FIELD_NOT_RECOGNIZED"), tableField.cTable, tableField.cField);
                        return false;
                    }
                }
            }

            // The cFileType test looks for that field name on any mapped table, not only Files.
            // With ManualTemplates mapped, having Files together with a cFileType field is an
            // error; without ManualTemplates, Files needs some cFileType field.
            if (fields.Any(x => x.cTable == "ManualTemplates"))
            {
                if (fields.Any(x => x.cTable == "Files") && fields.Any(x => x.cField == "cFileType"))
                {
                    err = L.__("NO_FILE_TYPE_WHEN_MT");
                    err_E = L.GetEN("NO_FILE_TYPE_WHEN_MT");
                    return false;
                }
            }
            else if (fields.Any(x => x.cTable == "Files") && !fields.Any(x => x.cField == "cFileType"))
            {
                err = L.__("FILE_TYPE_MISSING_IN_DEFINITION_ERROR_MSG");
                err_E = L.GetEN("FILE_TYPE_MISSING_IN_DEFINITION_ERROR_MSG");
                return false;
            }
            return true;
        }


        /// <summary>
        /// Null or whitespace input yields null. Otherwise it first tries Convert.ToDateTime with
        /// the user's culture; if that throws, it tries each configured exact format with
        /// InvariantCulture. Either way the result passes through AdjustToUtc before it is
        /// returned.
        /// </summary>
        private static DateTime? GetDateTime(string data, ImportSetup impSetup)
        {
            if (data == null)
                return null;
            if (data.Trim().Length == 0)
                return null;

            DateTime value;
            try
            {
                value = Convert.ToDateTime(data, LocalizationService.GetUserCulture()); 
            }
            catch
            {
                // Convert failed — try all configured formats with common time-of-day suffixes
                value = default(DateTime);
                // The HashSet drops duplicate formats; null entries from unset optional formats
                // are filtered out below.
                var formats = new HashSet<string>
                {
                    impSetup.cDateFormat1.Trim(),
                    impSetup.cDateFormat2?.Trim(),
                    impSetup.cDateFormat3?.Trim(),
                    impSetup.cDateFormat4?.Trim()
                };

                // Also try each format with common time-of-day suffixes
                var allFormats = new HashSet<string>();
                // Each format yields three candidates. For example "dd.MM.yyyy" also tries
                // "dd.MM.yyyy HH:mm:ss" and "dd.MM.yyyy HH:mm:ss.fff", so a value with a time part
                // after the date matches the second one.
                foreach (var format in formats)
                {
                    if (format != null)
                    {
                        allFormats.Add(format);
                        allFormats.Add($"{format} HH:mm:ss");
                        allFormats.Add($"{format} HH:mm:ss.fff");
                    }
                }

                foreach (var fmt in allFormats)
                {
                    // Parsing stops at the first format that matches, so when several formats
                    // could read the same text, the set's enumeration order decides which one is
                    // used.
                    if (DateTime.TryParseExact(data, fmt, CultureInfo.InvariantCulture, DateTimeStyles.None, out var result))
                    {
                        value = result;
                        break;
                    }
                }

                // DateTime's default value is used to mean "no format matched", and the message
                // then lists all four configured formats; unset ones appear as empty text.
                if (value == default(DateTime))
                    throw new ApplicationException("Unable to parse " + (data.Trim().Length == 0 ? "<blank>" : data) + " with date format " + impSetup.cDateFormat1.Trim() + " or " + impSetup.cDateFormat2?.Trim() + " or " + impSetup.cDateFormat3?.Trim() + " or " + impSetup.cDateFormat4?.Trim() + ".");
            }
            
            return AdjustToUtc(value);
        }

        /// <summary>
        /// Subtracts the configured zone's base UTC offset, plus the daylight delta when dt falls
        /// in daylight time. Example: base +60 minutes with a 60-minute delta in effect subtracts
        /// 120 minutes, so 14:00 becomes 12:00. With no zone configured, dt is returned unchanged.
        /// The DateTime Kind is not changed.
        /// </summary>
        private static DateTime AdjustToUtc(DateTime dt)
        {
            try
            {
                if (DataTimeZoneInfo.Instance.Tzi == null)
                    return dt;
                var adjustmentRules = DataTimeZoneInfo.Instance.Tzi.GetAdjustmentRules();
                // Only the first adjustment rule's delta is used. With no rules, FirstOrDefault
                // gives TimeSpan.Zero, which the condition below treats as no daylight shift.
                var daylightOffset = adjustmentRules.Select(x => x.DaylightDelta).FirstOrDefault();
                var tziOffset = DataTimeZoneInfo.Instance.Tzi.BaseUtcOffset;
                var baseOffsetMinutes = tziOffset.TotalMinutes;
                if (DataTimeZoneInfo.Instance.Tzi.SupportsDaylightSavingTime &&
                    DataTimeZoneInfo.Instance.Tzi.IsDaylightSavingTime(dt) &&
                    daylightOffset != TimeSpan.Zero)
                    baseOffsetMinutes += daylightOffset.TotalMinutes;

                // dt is reassigned only here, at the end of the try. Any exception before this
                // point, or from AddMinutes near DateTime.MinValue, returns the value as it came
                // in.
                dt = dt.AddMinutes(baseOffsetMinutes * -1);
            }
            catch
            {
                // ignore
            }
            return dt;
        }

        #endregion
    }
}

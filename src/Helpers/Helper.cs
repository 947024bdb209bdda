/*
 * Static helpers used across the application: cached version values, formatting under a fixed
 * culture, conversions to and from JavaScript epoch milliseconds, counter-number generation, and
 * lookups from table names to key and model names. Several members query the database through
 * CymeToDataContext or SqlHelper.ConnectionString, opening a new context or connection on each
 * call. The culture helpers switch the thread's CurrentCulture to LocalizationService's default
 * culture and restore the caller's culture before returning. AppVersion and AppVersionUID keep
 * their results in static fields after the first successful lookup.
 */
using System;
using System.Data;
using System.Linq;
using System.Globalization;
using System.Threading;
using Microsoft.Data.SqlClient;
using System.Text;
using bravator.Models;
using bravator.Json;
using bravator.Localization;
using Fluke.Calibration.Logger;

namespace bravator.Helpers
{
    public static class Helper
    {
        /// <summary>
        /// Cached assembly version string, filled on the first read of AppVersion.
        /// </summary>
        private static string appVersion;
        public static string AppVersion
        {
            get
            {
                // Recomputes whenever the cache is null or only whitespace. The version comes from
                // the assembly that defines MvcApplication and has four parts, such as 1.2.3.4.
                if (appVersion == null || appVersion.Trim().Length == 0)
                    appVersion = System.Reflection.Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version.ToString();
                return appVersion;
            }
        }

        /// <summary>
        /// Cached UID of the database's active Version row; it stays null until a lookup parses
        /// successfully.
        /// </summary>
        private static Guid? appVersionUID;
        public static Guid? AppVersionUID
        {
            get
            {
                if (appVersionUID == null)
                {
                    using (new CymeToDataContext())
                    {
                        var sql = "SELECT nVersionUID FROM [dbo].Version WHERE lActive = -1";
                        var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sql);
                        Guid result = Guid.NewGuid();
                        // Reads the first column of the first returned row. Only a successful Guid
                        // parse is cached, so after a failed parse the property returns null and
                        // the query runs again on the next read.
                        if(Guid.TryParse(ds.Tables[0]?.Rows[0]?.ItemArray[0].ToString(), out result))
                            appVersionUID = result;
                    }
                }
                return appVersionUID;
            }   
        }

        /// <summary>
        /// Returns the number after 'MSIE ' in a user-agent string, or -1 when the string is null
        /// or blank.
        /// </summary>
        public static float IEVersion(string userAgent)
        {
            float version = -1;
            if (!string.IsNullOrWhiteSpace(userAgent))
            {
                var regex = new System.Text.RegularExpressions.Regex("MSIE ([0-9]{1,}[\\.0-9]{0,})");
                var match = regex.Match(userAgent);
                if (match != null)
                {
                    var matchValue = match.Value;
                    if (matchValue.IndexOf("MSIE ") >= 0)
                        matchValue = matchValue.Substring(5);

                    // TryParse writes 0 when parsing fails, so a non-blank agent with no MSIE
                    // token yields 0 rather than -1. Example: 'compatible; MSIE 8.0; Windows'
                    // matches 'MSIE 8.0', the prefix is cut to leave '8.0', and the result is 8.
                    Single.TryParse(matchValue, out version);
                }
            }
            return version;
        }

        public static string GetVersionName()
        {
            // The display name depends on ApplicationMode.Current; only the default branch also
            // checks for a mobile instance.
            switch (ApplicationMode.Current)
            {
                case ModuleType.METTeamExpress:
                    return "Contoso Labs MET/TEAM® Express Software";
                case ModuleType.METTeamCustomerPortal:
                    return "Contoso Labs MET/TEAM® Customer Portal";
                default:
                    if (MetMobile.IsMobileInstance())
                        return "Contoso Labs MET/TEAM® Mobile";
                    return "Contoso Labs MET/TEAM® Software";
            }
        }

        public static string GetDatabaseVersion()
        {
            using (SqlConnection dndConn = new SqlConnection(SqlHelper.ConnectionString))
            {
                dndConn.Open();
                // Takes the most recently updated row among those whose lActive equals -1.
                using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 cVersion FROM [Version] WHERE lActive=-1 ORDER BY tUpdateTime DESC", dndConn))
                {
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader != null)
                        {
                            while (reader.Read())
                            {
                                // Returns on the first row whose value reads as a string. A failed
                                // read, such as a NULL cVersion, is swallowed and reading
                                // continues.
                                try
                                {
                                    var version = reader.GetString(0);
                                    return version;  //we are done, return the version number
                                }
                                catch
                                {
                                }
                            }
                        }
                        // Reached when no row comes back or no row could be read as a string.
                        return "1.0.0";  //default value
                    } // reader
                }
            }
        }

        /// <summary>
        /// Maps a delete's integer result to a success flag and a localized message. 0 succeeds, 1
        /// means the record is still referenced (the caller chooses the message key), 2 means the
        /// record was not found, and any other value gives a generic error.
        /// </summary>
        public static SimpleAjaxResult ProcessDeleteResult(int returnValue, string recordInUseKey = "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG")
        {
            switch (returnValue)
            {
                case (0): return new SimpleAjaxResult(true, L.__("RECORD_SUCCESSFULLY_DELETED_MSG"));
                case (1): return new SimpleAjaxResult(false, L.__(recordInUseKey));
                case (2): return new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG"));
                default: return new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG"));
            }
        }

        /// <summary>
        /// Converts JavaScript milliseconds since the Unix epoch to a local DateTime; null or NaN
        /// gives DateTime.MinValue.
        /// </summary>
        public static DateTime ParseTicks(double? ticks)
        {
            if (ticks == null)
                return DateTime.MinValue;

            if (ticks == null || double.IsNaN(ticks.Value))
                return DateTime.MinValue;

            var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Example: 86400000 adds exactly one day to the UTC origin, and the result is then
            // shifted into the server's local time zone.
            var date = origin.AddMilliseconds(ticks.Value).ToLocalTime();
            return date;
        }

        /// <summary>
        /// Same conversion as ParseTicks, but the result stays in UTC. SetProperties uses it when a
        /// DateTime property receives an all-digit value.
        /// </summary>
        public static DateTime ParseTicksUTC(double? ticks)
        {
            if (ticks == null)
                return DateTime.MinValue;

            if (ticks == null || double.IsNaN(ticks.Value))
                return DateTime.MinValue;

            var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return origin.AddMilliseconds(ticks.Value).ToUniversalTime();
        }

        public static double GetJavaScriptTicks(DateTime? date)
        {
            // Null dates map to -1 instead of throwing.
            if (date.HasValue) return GetJavaScriptTicks(date.Value);
            else return -1;
        }

        public static double GetJavaScriptTicks(DateTime date)
        {
            // Only Local values are shifted; Utc and Unspecified values are measured as they are.
            if (date.Kind == DateTimeKind.Local)
                date = date.ToUniversalTime();

            var origin = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Example: one second after the origin returns 1000, and dates before the origin give
            // negative values.
            return date.Subtract(origin).TotalMilliseconds;
        }

        /// <summary>
        /// One page of a query: recordCount records from the zero-based recordStart.
        /// </summary>
        public static IQueryable<T> Paginate<T>(this IQueryable<T> source, int recordStart, int recordCount)
        {
            // Skip runs before Take, so recordStart 20 with recordCount 10 yields items 20 through
            // 29 in the source's order.
            return source.Skip(recordStart).Take(recordCount);
        }

        /// <summary>
        /// Formats a value under LocalizationService's default culture and puts the caller's
        /// culture back afterwards.
        /// </summary>
        public static string ToEnString(this object obj)
        {
            string sResult = string.Empty;
            System.Globalization.CultureInfo currCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
            // Decimals use the custom format '0', which rounds away the fraction, so 12.6m becomes
            // '13'. Any other value uses its own ToString under the default culture.
            if (obj.GetType() == typeof(decimal) || obj.GetType() == typeof(decimal?))
                sResult = string.Format("{0:0}", obj);
            else
                sResult = obj.ToString();
            Thread.CurrentThread.CurrentCulture = currCulture;
            return sResult;
        }
        
        /// <summary>
        /// Short date text under the default culture; the thread culture is restored before
        /// returning.
        /// </summary>
        public static string ToEnShortDateString(DateTime date)
        {
            string sResult = string.Empty;
            System.Globalization.CultureInfo currCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
            sResult = date.ToShortDateString();
            Thread.CurrentThread.CurrentCulture = currCulture;
            return sResult;
        }

        /// <summary>
        /// Joins the default culture's short date and long time patterns with a single space.
        /// </summary>
        public static string ToEnShortDateTimeString(DateTime date)
        {
            string sResult = string.Empty;
            System.Globalization.CultureInfo currCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = LocalizationService.GetDefaultCulture();
            sResult = string.Format("{0} {1}", date.ToShortDateString(), date.ToLongTimeString());
            Thread.CurrentThread.CurrentCulture = currCulture;
            return sResult;
        }

        /// <summary>
        /// Looks up the column's precision through GetTableColumnInfo, comparing key to column with
        /// null treated as empty. Int32.MaxValue is returned when the column is not found or has no
        /// precision.
        /// </summary>
        public static int GetFieldMaxLength(string table, string column)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                GetTableColumnInfoResult columnInfo = db.GetTableColumnInfo(table).Where(w => (w.key ?? string.Empty) == (column ?? string.Empty)).FirstOrDefault();
                if (columnInfo != null)
                    return columnInfo.prec ?? Int32.MaxValue;
            }
            return Int32.MaxValue;
        }

        /// <summary>
        /// Walks backwards one day at a time while the Calendar table holds an active, non-deleted
        /// entry on that day flagged as a nonworking day. The time of day is kept.
        /// </summary>
        public static DateTime NextWorkingDay(DateTime due)
        {
            MTLogger.Log("NextWorkingDay");
            MTLogger.Log(string.Format("  Date: {0}", due));
            using (CymeToDataContext db = new CymeToDataContext())
            {
                bool bNonWorkday = true;
                while(bNonWorkday)
                {
                    // Keep going back until we find an actual workday...
                    bNonWorkday = db.Calendar.Where(rec => rec.lActive != 0 && rec.lDeleted == 0 && rec.tTaskDueDate.HasValue && rec.tTaskDueDate.Value.Date == due.Date && rec.lNonWorkday != 0).Count() > 0;
                    if (bNonWorkday)
                        due = due.AddDays(-1);
                }
            }
            MTLogger.Log($"Calculated next working date: {due}");
            return due;
        }

        /// <summary>
        /// Generates a counter based on some input
        /// </summary>
        /// <param name="prefix">Prefix (appended before the numbers)</param>
        /// <param name="suffix">Suffix (appended after the numbers)</param>
        /// <param name="counterName">The counter name specified in SystemCounter.cTableName</param>
        /// <param name="length">Max length of count (excluding suffix and prefix)</param>
        /// <returns></returns>
        public static string GenerateCountNumber(string prefix, string suffix, string counterName, int length = 10)
        {
            // The counter name is required because it is passed to spl_NextUID and, for annual
            // prefixes, matched against cTableName.
            if (string.IsNullOrEmpty(counterName))
                throw new Exception(L.__("MUST_SPECIFY_A_COUNTER_NAME"));

            using (CymeToDataContext db = new CymeToDataContext())
            {
                 MTLogger.Log("GenerateCountNumber() - Getting server cLocationID...");
                // The first active, non-deleted server's number serves as the location ID, both
                // for the counter lookup and for spl_NextUID.
                decimal locationId = db.Servers.Where(srv => srv.lActive != 0 && srv.lDeleted == 0).FirstOrDefault().nServerNumber;
                MTLogger.Log(String.Format("GenerateCountNumber() - Server cLocationID: {0}", locationId));

                // If the prefix is 'annual', we will add the current year and for that check/reset the system counter...
                if (string.Compare(prefix, "annual", true) == 0)
                {
                    // An 'annual' prefix, matched case-insensitively, is replaced by the current
                    // UTC year before the length calculation below.
                    prefix = DateTime.UtcNow.Year.ToString();
                    var counter = db.SystemCounters.Where(sc => (sc.cLocationID ?? string.Empty) == locationId.ToString() && (sc.cTableName ?? string.Empty) == (counterName ?? string.Empty).ToUpper()).FirstOrDefault();
                    if (counter != null)
                    {
                        // A counter last updated in an earlier year is reset to '0' and saved
                        // before spl_NextUID runs, so numbering restarts each year. The row is
                        // matched on the location ID and the upper-cased counter name.
                        if(counter.tUpdateTime.Year < DateTime.UtcNow.Year)
                        {
                            counter.cCurrentCount = "0";
                            counter.Update();
                        }
                    }
                }

                // Prefix and suffix lengths count toward the total width, so the padded result is
                // exactly length characters whenever the digits fit.
                var minLength = prefix.Length + suffix.Length;
                MTLogger.Log(String.Format("GenerateCountNumber() - Getting next UID for counter {0} with cLocationID {1}...", counterName.ToUpper(), locationId));
                string uid = String.Empty;
                // spl_NextUID hands back the next value through the ref parameter uid.
                db.spl_NextUID(counterName, locationId.ToString(), false, ref uid);
                MTLogger.Log("GenerateCountNumber() - spl_NextUID() returned " + uid);

                //uid will have more digits than we need, whittle it down to the last 9
                uid = uid.Substring(uid.Length - 9);

                //as a bonus strip out everything up until the first non-zero digit (presuming there is one)
                var strCountNumber = new StringBuilder(prefix);
                // After the loop, firstIndex is the position of the first nonzero digit, or 9 when
                // all nine characters are zeros. In that case uid becomes empty and the number
                // consists of padding only.
                var firstIndex = 0;
                for (; firstIndex < uid.Length; firstIndex++)
                {
                    if (uid[firstIndex] > '0')
                        break;
                }

                //whittle away
                uid = uid.Substring(firstIndex < 0 ? 0 : firstIndex);
                // Example: prefix 'INV', suffix '', length 10 and a uid ending in '000000042' keep
                // '42' and add 10 - 3 - 2 = 5 zeros, giving 'INV0000042'. When the digits are too
                // long, Replicate adds nothing and the result exceeds length.
                strCountNumber.Append(Replicate('0', (length - minLength) - uid.Length));
                strCountNumber.Append(uid);
                strCountNumber.Append(suffix);

                return strCountNumber.ToString();
            }
        }

        /// <summary>
        /// Returns the key column name for an exact, case-sensitive table name, or an empty string
        /// for any table not listed.
        /// </summary>
        public static string GetPrimaryKey(string table)
        {
            // Most keys follow n plus the singular name plus UID, but the audit tables,
            // ComboDataLink and a few others do not, and AuditLogNText shares AuditLogID with
            // AuditLog.
            switch (table)
            {
                case "Accounts": return "nAccountUID";
                case "Accreditations": return "nAccreditationUID";
                case "Addresses": return "nAddressUID";
                case "AlertEvents": return "nAlertEventUID";
                case "AlertParameters": return "nAlertParameterUID";
                case "AlertParameterSheet": return "nAlertParameterSheetUID";
                case "AlertRecipients": return "nAlertRecipientUID";
                case "Alerts": return "nAlertUID";
                case "AssetEx": return "nAssetExUID";
                case "AssetFiles": return "nAssetFileUID";
                case "AssetLog": return "nAssetLogUID";
                case "Assets": return "nAssetUID";
                case "AssetServices": return "nAssetServiceUID";
                case "AuditColumns": return "AuditColumnID";
                case "AuditLink": return "nAuditLinkUID";
                case "AuditLog": return "AuditLogID";
                case "AuditLogDetail": return "AuditLogDetailID";
                case "AuditLogNText": return "AuditLogID";
                case "AvailableComboData": return "nAvailableComboDataUID";
                case "AvailableConfigTableColumns": return "nAvailableConfigTableColumnUID";
                case "Calendar": return "nCalendarUID";
                case "CallSheetAccreditationLink": return "nCallSheetAccreditationLinkUID";
                case "CallSheetAttributes": return "nCallSheetAttributeUID";
                case "CallSheetEx": return "nCallSheetExUID";
                case "CallSheetFiles": return "nCallSheetFileUID";
                case "CallSheetLog": return "nCallSheetLogUID";
                case "CallSheetPartsLink": return "nCallSheetPartLinkUID";
                case "CallSheetReadings": return "nCallSheetReadingUID";
                case "CallSheetResultEx": return "nCallSheetResultExUID";
                case "CallSheetResults": return "nCallSheetResultUID";
                case "CallSheetResultStandardLink": return "nCallSheetResultStandardLinkUID";
                case "CallSheets": return "nCallSheetUID";
                case "CallSheetStandardLink": return "nCallSheetStandardLinkUID";
                case "Category": return "nCategoryUID";
                case "ComboData": return "nComboDataUID";
                case "ComboDataLink": return "nLinkUID";
                case "ConfigFiles": return "nConfigFileUID";
                case "ConfigTableColumns": return "nConfigTableColumnUID";
                case "ConfigTables": return "nConfigTableUID";
                case "ConfiguredInstrumentsWip": return "nConfiguredInstrumentsWipUID";
                case "Contacts": return "nContactUID";
                case "Context": return "nContextUID";
                case "ContextElementLink": return "nContextElementLinkUID";
                case "ContextElements": return "nContextElementUID";
                case "DataCheckSQL": return "nDataCheckSQLUID";
                case "DataToolLogs": return "nDataToolLogUID";
                case "DataToolLogWip": return "nDataToolLogUID";
                case "EstimateItems": return "nEstimateItemUID";
                case "Estimates": return "nEstimateUID";
                case "ExDef": return "nExDefUID";
                case "Facilities": return "nFacilityUID";
                case "FacilityContactLink": return "nFacilityContactLinkUID";
                case "FacilityEX": return "nFacilityEXUID";
                case "FacilityFiles": return "nFacilityFileUID";
                case "FacilityJobLink": return "nFacilityJobLinkUID";
                case "FacilityUserLink": return "nFacilityUserLinkUID";
                case "Files": return "nFileUID";
                case "Formats": return "nFormatUID";
                case "Help": return "nHelpUID";
                case "HelpNode": return "nHelpNodeUID";
                case "ImportDefaults": return "nImportDefaultUID";
                case "ImportDefinitionFields": return "nImportDefinitionFieldUID";
                case "ImportDefinitions": return "nImportDefinitionUID";
                case "ImportLogs": return "nImportLogUID";
                case "Imports": return "nImportUID";
                case "ImportSetups": return "nImportSetupUID";
                case "InvoiceItemDetails": return "nInvoiceItemDetailUID";
                case "InvoiceItems": return "nInvoiceItemUID";
                case "Invoices": return "nInvoiceUID";
                case "JobNumberFiles": return "nJobNumberFileUID";
                case "JobNumbers": return "nJobNumberUID";
                case "Labor": return "nLaborUID";
                case "Licenses": return "nLicenseUID";
                case "ManualTemplateRows": return "nManualTemplateRowUID";
                case "ManualTemplateRowTolerances": return "nManualTemplateRowToleranceUID";
                case "ManualTemplates": return "nManualTemplateUID";
                case "PackageFields": return "nPackageFieldsUID";
                case "PackageHistory": return "nPackageHistoryUID";
                case "PackageTables": return "nPackageTableUID";
                case "PartEx": return "nPartExUID";
                case "PartFiles": return "nPartFileUID";
                case "Parts": return "nPartUID";
                case "PointAmbients": return "nPointAmbientUID";
                case "PointExLogicals": return "nPointExLogicalUID";
                case "PointExNumerics": return "nPointExNumericUID";
                case "PointExStrings": return "nPointExStringUID";
                case "PointReadings": return "nPointReadingUID";
                case "Points": return "nPointUID";
                case "PointStandardReadings": return "nPointStandardReadingUID";
                case "PointStandards": return "nPointStandardUID";
                case "PointStatistics": return "nPointStatisticUID";
                case "PointTolerances": return "nPointToleranceUID";
                case "PointUncertainties": return "nPointUncertaintyUID";
                case "Pricing": return "nPricingUID";
                case "ProblemReportEx": return "nProblemReportExUID";
                case "ProblemReportFiles": return "nProblemReportFileUID";
                case "ProblemReports": return "nProblemReportsUID";
                case "ProcedureEx": return "nProcedureExUID";
                case "ProcedureFiles": return "nProcedureFileUID";
                case "ProcedurePartDefaults": return "nProcedurePartDefaultUID";
                case "Procedures": return "nProcedureUID";
                case "ProcedureStandards": return "nProcedureStandardUID";
                case "PromptColumns": return "nPromptColumnUID";
                case "PromptFields": return "nPromptFieldUID";
                case "Prompts": return "nPromptUID";
                case "PromptTables": return "nPromptTableUID";
                case "PromptTypes": return "nPromptTypeUID";
                case "QuickNotes": return "nQuickNoteUID";
                case "Security": return "nSecurityUID";
                case "SecurityGroupFieldLinks": return "nSecurityGroupFieldLinkUID";
                case "SecurityGroupMembers": return "nSecurityGroupMemberUID";
                case "SecurityGroups": return "nSecurityGroupUID";
                case "Servers": return "nServerUID";
                case "ServiceTypes": return "nServiceTypeUID";
                case "ShipmentItems": return "nShipmentItemUID";
                case "Shipments": return "nShipmentUID";
                case "SubCategory": return "nSubCategoryUID";
                case "SystemCounters": return "nSystemCounterUID";
                case "SystemDefaults": return "nSystemDefaultUID";
                case "TemplateItems": return "nTemplateItemUID";
                case "ToolAssignmentEx": return "nToolAssignmentExUID";
                case "ToolAssignmentFiles": return "nToolAssignmentFileUID";
                case "ToolAssignments": return "nToolAssignmentUID";
                case "Translations": return "nTranslationUID";
                case "TypeFiles": return "nTypeFileUID";
                case "TypePartsLink": return "nTypePartLinkUID";
                case "TypeProcedureDefaults": return "nTypeProcedureDefaultUID";
                case "Types": return "nTypeUID";
                case "TypesEx": return "nTypeExUID";
                case "UCIData": return "nUCIDataUID";
                case "Units": return "nUnitUID";
                case "UserPreferences": return "nUserPreferenceUID";
                case "Users": return "nUserUID";
                case "Validations": return "nValidationUID";
                case "Version": return "nVersionUID";
                case "Workstations": return "nWorkstationUID";
                default: return string.Empty;
            }
        }

        public static string GetModel(string table)
        {
            // Exceptional cases here...
            if (table.ToLower() == "addresses") return "Address";
            // These two names are compared case-insensitively, while the suffix rules below are
            // case-sensitive.
            if (table.ToLower() == "pricing") return "Pricing";

            // All tables are pluralized (i.e. Account - Accounts, Category - Catagories, Calendar - Calendars, etc)

            // Remove any 'ies' and replace it with 'y' if any. Ex. Catagories to Category
            if (table.EndsWith("ies"))
                table = table.Substring(0, table.Length - 3) + "y";
            // Remove trailing 's'
            else if (table.EndsWith("s"))
                table = table.Substring(0, table.Length - 1);
            // Examples: 'Categories' becomes 'Category', 'Accounts' becomes 'Account', and
            // 'Calendar' is returned unchanged because it has no trailing s.
            return table;
        }

        /// <summary>
        /// Returns n copies of c. A negative n, which GenerateCountNumber produces when the digits
        /// exceed the width, gives an empty string instead of reaching the string constructor,
        /// which throws on negative counts.
        /// </summary>
        private static string Replicate(char c, int n)
        {
            if (n < 0)
                return string.Empty;

            return new string(c, n);
        }
    }
}

/*
 * Decides how a table column is edited in the user interface and supplies the choices for combo
 * boxes. StandardizeTableAndColumn first normalizes the table and column names, and
 * UpdateReference then redirects them through any active ComboDataLink row; the classification and
 * lookup methods all start from that result. GetComboItems picks its item source in a fixed order:
 * service-type fields, a few hard-coded lists, boolean columns, report names, and finally the
 * spl_GetComboDataValues procedure. IsComboField says whether a column is shown as a combo, using
 * the same known cases and otherwise the UCIData settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Linq;

using bravator.Controllers;
using bravator.Models;

namespace bravator.Helpers
{
    public class UCIHelper
    {
        /// <summary>
        /// Columns whose combo items come from the ServiceTypes table, whatever table they belong
        /// to; lookups in this array are case-sensitive.
        /// </summary>
        static readonly string[] known_serviceTypeFields = { "cServiceType", "cServiceName", "cCallSheetType", "cNextMaintType", "cProcedureType", "cMaintenanceType", "cCsTpdMaintenanceType" };

        /// <summary>
        /// Asset-related table or view names that are all read from Assets when their combo values
        /// come from spl_GetComboDataValues.
        /// </summary>
        static readonly string[] known_assetReferences = { "AllAssets", "Assets", "AssetsWithEx", "AssetsWithServices", "AssetWithOpenCallsheets", "CustomerAssets", "OpenCallSheets" };

        /// <summary>
        /// Returns list of combobox data dependent on table or view with extra handling when required for:
        /// - serviceType tables and views
        /// - file type options
        /// - boolean
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        internal static List<ComboItem> GetComboItems(string table, string column)
        {
            List<ComboItem> returnList = new List<ComboItem>();

            // Without a table name no lookup can be made, so a warning naming the column is logged
            // and an empty list is returned.
            if (String.IsNullOrWhiteSpace(table))
            {
                MTLogger.Log($"GetComboItems() - WARNING: Table name is missing from ContextElement query for {column} column. Column may require an alias prefix.", Fluke.Calibration.Logger.LogMessageVerbosity.High);
                return returnList;
            }

            // From here on table and column hold the redirected names, so every branch below tests
            // the linked target, not what the caller passed.
            UpdateReference(ref table, ref column);

            using (CymeToDataContext edc = new CymeToDataContext())
            {
                // This check looks at the column alone and runs first, so a service-type column in
                // any table never reaches the table-specific branches below.
                if (known_serviceTypeFields.Contains(column))
                {
                    // Only ServiceTypes.cServiceType lists service types, newest update first.
                    // Every other service-type field lists service names in nOrder order.
                    if (table.Equals("ServiceTypes", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cServiceType", StringComparison.CurrentCultureIgnoreCase))
                    {
#pragma warning disable CS0472
                        var fromService = edc.ServiceTypes.Where(st => st.lDeleted == 0 && st.lActive != 0).OrderByDescending(st => st.tUpdateTime).Select(st => st.cServiceType).ToList();
#pragma warning restore CS0472

                        // Duplicate texts are skipped, keeping the first occurrence in query
                        // order.
                        foreach (var item in fromService)
                            if (!returnList.Any(w => w.cText == item))
                                returnList.Add(new ComboItem { cText = item, cTextLocalized = L.__(item) });
                    }
                    else
                    {
                        var allservices = edc.ServiceTypes.Where(st => st.lDeleted == 0 && st.lActive != 0).OrderBy(st => st.nOrder).Select(st => st.cServiceName).ToList();

                        foreach (var item in allservices)
                            if (!returnList.Any(w => w.cText == item)) returnList.Add(new ComboItem { cText = item, cTextLocalized = L.__(item) });
                    }
                }
                else if (table.Equals("Files", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cFileType", StringComparison.CurrentCultureIgnoreCase))
                {
                    returnList.Add(new ComboItem { cText = "Accreditation", cTextLocalized = L.__("Accreditation") });
                    returnList.Add(new ComboItem { cText = "Asset", cTextLocalized = L.__("Asset") });
                    returnList.Add(new ComboItem { cText = "Checklist", cTextLocalized = L.__("Checklist") });
                    returnList.Add(new ComboItem { cText = "Facility", cTextLocalized = L.__("Facility") });
                    returnList.Add(new ComboItem { cText = "Image", cTextLocalized = L.__("Image") });
                    returnList.Add(new ComboItem { cText = "Job Number", cTextLocalized = L.__("Job Number") });
                    returnList.Add(new ComboItem { cText = "Manual Template", cTextLocalized = L.__("Manual Template") });
                    returnList.Add(new ComboItem { cText = "Part", cTextLocalized = L.__("Part") });
                    returnList.Add(new ComboItem { cText = "Problem Report", cTextLocalized = L.__("Problem Report") });
                    returnList.Add(new ComboItem { cText = "Procedure", cTextLocalized = L.__("Procedure") });
                    returnList.Add(new ComboItem { cText = "Project", cTextLocalized = L.__("Project") });
                    returnList.Add(new ComboItem { cText = "Tool Assignment", cTextLocalized = L.__("Tool Assignment") });
                    returnList.Add(new ComboItem { cText = "Type", cTextLocalized = L.__("Type") });
                    returnList.Add(new ComboItem { cText = "Work Order", cTextLocalized = L.__("Work Order") });
                }
                else if (table.Equals("Prompts", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cPromptTypeDisplay", StringComparison.CurrentCultureIgnoreCase))
                {
                    returnList.Add(new ComboItem { cText = "PRE_PROMPT", cTextLocalized = L.__("PRE_PROMPT") });
                    returnList.Add(new ComboItem { cText = "PASS_PROMPT", cTextLocalized = L.__("PASS_PROMPT") });
                    returnList.Add(new ComboItem { cText = "FAIL_PROMPT", cTextLocalized = L.__("FAIL_PROMPT") });
                }
                else if (IsBooleanField(table, column))
                {
                    // Reached by any column starting with "l". IsBooleanField runs UpdateReference
                    // again on the already redirected names.
                    returnList.Add(new ComboItem { cText = "Yes", cTextLocalized = L.__("Yes") });
                    returnList.Add(new ComboItem { cText = "No", cTextLocalized = L.__("No") });
                }
                else if (table.Equals("ProblemReports", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cProblemType", StringComparison.CurrentCultureIgnoreCase))
                {
                    returnList.Add(new ComboItem { cText = "Procedure", cTextLocalized = L.__("Procedure") });
                    returnList.Add(new ComboItem { cText = "Type", cTextLocalized = L.__("Type") });
                    returnList.Add(new ComboItem { cText = "Work Order", cTextLocalized = L.__("Work Order") });
                    returnList.Add(new ComboItem { cText = "Customer", cTextLocalized = L.__("Customer") });
                    returnList.Add(new ComboItem { cText = "OOT", cTextLocalized = L.__("OOT") });
                }
                else if (table.Equals("Facilities", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cDistrict", StringComparison.CurrentCultureIgnoreCase))
                {
                    // The stored text and the translation key differ here: cText holds the display
                    // value, and cTextLocalized uses an upper-case key such as "END_OF_MONTH".
                    returnList.Add(new ComboItem { cText = "Standard", cTextLocalized = L.__("STANDARD") });
                    returnList.Add(new ComboItem { cText = "Standard/No Print", cTextLocalized = L.__("STANDARD_NO_PRINT") });
                    returnList.Add(new ComboItem { cText = "End of Month", cTextLocalized = L.__("END_OF_MONTH") });
                    returnList.Add(new ComboItem { cText = "Beginning of Month", cTextLocalized = L.__("BEGINNING_OF_MONTH") });
                    returnList.Add(new ComboItem { cText = "Previous Sunday", cTextLocalized = L.__("PREVIOUS_SUNDAY") });

                }
                else if(table.Equals("Alerts", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cReportName", StringComparison.CurrentCultureIgnoreCase))
                {
                    // Report names are used as they are, for both the stored and the displayed
                    // text, and are not passed through translation.
                    List<SimpleComboValue> availableReports = ReportController.GetComboReportList(true, "");
                    if (availableReports.Any())
                    {
                        foreach (SimpleComboValue simpleCombo in availableReports)
                            returnList.Add(new ComboItem { cText = simpleCombo.value, cTextLocalized = simpleCombo.value });
                    }
                }
                else
                {
                    // A table such as "CustomerAssets" or "AssetsWithServices" is looked up as
                    // "Assets".
                    if (known_assetReferences.Contains(table))
                        table = "Assets";
               
                    // Any other table and column pair gets its values from the stored procedure,
                    // and each text is also translated for display.
                    var attempt = edc.spl_GetComboDataValues(table, column, null);

                    foreach (var item in attempt)
                        returnList.Add(new ComboItem { cText = item.cText, cTextLocalized = L.__(item.cText) });
                }
            }

            return returnList;
        }

        internal static bool IsComboField(string table, string column)
        {
            // The caller's names are kept so the UCIData lookup below can use them instead of the
            // ComboDataLink target.
            var oldTable = table;
            var oldColumn = column;

            UpdateReference(ref table, ref column);

            // The hard-coded cases that GetComboItems handles by itself count as combos without
            // consulting UCIData.
            if (known_serviceTypeFields.Contains(column)) return true;
            if (table.Equals("Files", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cFileType", StringComparison.CurrentCultureIgnoreCase)) return true;
            if (table.Equals("Prompts", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cPromptTypeDisplay", StringComparison.CurrentCultureIgnoreCase)) return true;
            if (table.Equals("Alerts", StringComparison.CurrentCultureIgnoreCase) && column.Equals("cReportName", StringComparison.CurrentCultureIgnoreCase)) return true;
            

            // If UpdateReference changed anything, the names are rebuilt from the originals with
            // StandardizeTableAndColumn alone, which drops any ComboDataLink redirect. If nothing
            // changed, they are already in that form.
            if (!table.Equals(oldTable) || !column.Equals(oldColumn))
            {
                table = oldTable;
                column = oldColumn;
                StandardizeTableAndColumn(ref table, ref column);
            }


            // A column is a combo when an active, non-deleted UCIData row for it has ControlType
            // set to "combo". Model and field are matched ignoring case; property and value are
            // matched exactly.
            using (CymeToDataContext edc = new CymeToDataContext())
                return edc.UCIData.Any(cmb => cmb.cModel.ToLower() == table.ToLower() && cmb.cField.ToLower() == column.ToLower() && cmb.cProperty == "ControlType" && cmb.cValue == "combo" && cmb.lDeleted == 0 && cmb.lActive != 0);
        }

        internal static bool IsBooleanField(string table, string column)
        {
            UpdateReference(ref table, ref column);
            // The type is read from the column's prefix after redirection: "lActive" counts as
            // boolean, and IsDateTimeField treats a "t" prefix such as "tUpdateTime" as a date.
            return column.Trim().StartsWith("l");
        }

        internal static bool IsDateTimeField(string table, string column)
        {
            UpdateReference(ref table, ref column);
            return column.Trim().StartsWith("t");
        }

        /// <summary>
        /// Updates the passed strings to point to the main CymeTo model referenced by the passed string (_or_ to view references that are 1:1)
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        static internal void StandardizeTableAndColumn(ref string table, ref string column)
        {
            // Both markers are removed wherever they appear, so "vw_AssetsWithEx" becomes
            // "Assets".
            table = table.Replace("vw_", string.Empty).Replace("WithEx", string.Empty);

            // Contacts keep their column names unchanged.
            if (table.Equals("Contacts", StringComparison.CurrentCultureIgnoreCase)) return;

            // A "cTy" prefix marks a column of the Types table: "cTyModel" on any other table
            // becomes "cModel" on "Types".
            if (column.StartsWith("cTy"))
            {
                column = "c" + column.Substring(3);
                table = "Types";
            }
        }

        /// <summary>
        /// Updates the passed references to look up table/column matches from the ComboDataLink table and return whatever was found.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="column"></param>
        static internal void UpdateReference(ref string table, ref string column)
        {
            // Normalizing first means the ComboDataLink lookup uses the normalized names, such as
            // "Types", instead of view names.
            StandardizeTableAndColumn(ref table, ref column);

            using (CymeToDataContext edc = new CymeToDataContext())
            {
                // Copies are needed because a ref parameter cannot be used inside the lambda of
                // the query.
                string theTable = table;
                string theColumn = column;

                var uciCheck = edc.ComboDataLink.Where(cdl => cdl.cModel == theTable && cdl.cField == theColumn && cdl.lDeleted == 0 && cdl.lActive != 0).FirstOrDefault();
                // Without an active, non-deleted link the normalized names are left as they are;
                // with one, table and column are both replaced by its cLinkModel and cLinkField.
                if (uciCheck == null) return;
                
                table = uciCheck.cLinkModel;
                column = uciCheck.cLinkField;
            }
        }

        internal static bool IsKnownField(string field)
        {
            // Unlike the other checks, this one takes no table and does no normalization.
            // Service-type names must match exactly, while the other two ignore case.
            if (known_serviceTypeFields.Contains(field)) return true;
            if (field.Equals("cFileType", StringComparison.CurrentCultureIgnoreCase)) return true;
            if (field.Equals("nPromptTypeUID", StringComparison.CurrentCultureIgnoreCase)) return true;

            return false;
        }
    }

}

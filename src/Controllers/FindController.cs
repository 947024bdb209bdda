/*
 * Serves the Find screen's AJAX calls. It lists the searchable grid fields, reads and saves a
 * user's find settings and search preferences, and builds the search criteria rows from saved
 * preferences or from facility-specific defaults. It also answers type-ahead lookups by filtering
 * rows in memory. The first lookup for a table and field pair runs SQL and keeps the unfiltered
 * rows in static fields shared by every request and user. Later keystrokes for the same pair only
 * filter those rows, until a different pair arrives or ClearLookUpQuery resets the cache.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Mvc;
using System.Xml.Linq;
using GuidHelper;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using Newtonsoft.Json;
using Environment = System.Environment;
using Trace;

namespace bravator.Controllers
{
    /// <summary>
    /// Controller for the Find screen's endpoints. Most actions return JSON, except ListFields,
    /// which renders a view, and GetFindCustomization, which returns a partial view.
    /// </summary>
    [AllowedModes(ModuleType.ALL)]
    public class FindController : ControllerBase
    {
        /// <summary>
        /// Holds the unfiltered rows from the most recent lookup query. Because the field is
        /// static, every request and user shares it, and it is replaced whenever the table or field
        /// key changes.
        /// </summary>
        private static DataSet lookupDataSet = new DataSet();
        /// <summary>
        /// Forms the cache key together with lookupFieldId. It holds the table string exactly as
        /// the client sent it, before any "Files-Accreditations" remapping.
        /// </summary>
        private static string lookupTable = string.Empty;
        /// <summary>
        /// Field name half of the lookup cache key. A different field on the same table forces a
        /// fresh query, because several tables pick their SQL by field.
        /// </summary>
        private static string lookupFieldId = string.Empty;
        /// <summary>
        /// Serialises every read and write of the three lookup cache fields, so that one request
        /// cannot swap the cached rows while another is filtering them.
        /// </summary>
        private static readonly object lookupLock = new object();
        
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetFindGridSearchCriteria(string cContext)
        {
            // Calls the private overload with defaultList false, so saved user criteria are
            // preferred and defaults are used only when none exist.
            return Json(GetFindGridSearchCriteria(cContext, false));
        }

        public ActionResult ListFields(string context)
        {
            // The view reads the context from ViewBag to know which grid's fields to request from
            // GetFields.
            ViewBag.cContext = context;
            return View();
        }

        public string GetFields(string context)
        {
            // The body is the string returned below and is labelled as JSON for the client grid.
            Response.ContentType = "text/json";

            var fields = new List<object>();

            // Walks the grid definition for the context and keeps only the elements that can be
            // offered as search fields.
            foreach (var ded in GridHelper.GetUCIGridByContext(context))
            {
                // Elements with no property have nothing to bind a search to, so they are left
                // out.
                if (ded.cProperty == null) continue;
                // A value of -1 is this code's "true" convention (compare lActive = -1 //Yes), so
                // elements flagged hidden are skipped.
                if (ded.lHidden == -1) continue;
                // An extended-attribute field is kept only when its ExDef definition is visible,
                // active and not deleted. See FieldVisible.
                if (!FieldVisible(ded.cCeDefaultLabel)) continue;
                
                fields.Add(new { 
                    fieldname = ded.cValue,
                    fieldlabel = ded.cDefaultLabel.__(),
                    nContextElementUID = ded.nContextElementUID
                });
            }

            // The sort name is matched by reflection against the anonymous row properties
            // (fieldname, fieldlabel, nContextElementUID). The default "field" matches none of
            // them, so GetProperty returns null and every sort key is null. The stable OrderBy
            // then keeps the grid's own order.
            String sortField = Request.Params["sort"] ?? "field";
            string dir = Request.Params["dir"] ?? "ASC";

            // With an unknown sort name the null-conditional makes every key null, so both
            // branches leave the list in source order. Only "DESC", compared case-insensitively,
            // selects descending.
            var sorted = dir.Equals("DESC", StringComparison.InvariantCultureIgnoreCase) ? (from obj in fields orderby obj.GetType().GetProperty(sortField)?.GetValue(obj, null) descending select obj).ToList()
                : (from obj in fields orderby obj.GetType().GetProperty(sortField)?.GetValue(obj, null) ascending select obj).ToList();

            // Wraps the rows in a rows property, which is the shape the grid reads.
            return new { rows = sorted }.ToJSON();
        }

        /// <summary>
        /// Expects a "type.name" string. Empty input, or input without a dot, counts as visible.
        /// Otherwise the field is visible only if at least one matching ExDef row exists with
        /// lVisible and lActive nonzero and lDeleted zero. For example, "X.Y" is matched against
        /// cExType X and cExName Y, ignoring case and surrounding spaces, and no matching row gives
        /// false.
        /// </summary>
        private bool FieldVisible(string fullField)
        {
            if (string.IsNullOrWhiteSpace(fullField)) return true;
            // Only the first two parts are used. "A.B.C" is looked up as type A and name B.
            var exControl = fullField.Split('.');
            if (exControl.Length < 2) return true;
            using (var db = new CymeToDataContext())
            {
                var list = db.ExDef.Where(ex => ex.cExType.Trim().ToLower() == exControl[0].Trim().ToLower() && ex.cExName.Trim().ToLower() == exControl[1].Trim().ToLower()).ToList();
                if (list is null) return true;
                // Any matching definition that passes all three flags is enough, even if other
                // rows with the same type and name are deleted or inactive.
                return list.Any(x => x.lVisible != 0 && x.lActive != 0 && x.lDeleted == 0);
            }
        }

        /// <summary>
        /// Reads the user's checkbox settings for this find context through a stored procedure and
        /// reduces them to three booleans.
        /// </summary>
        public JsonResult GetFindSettings(string context)
        {
            Response.ContentType = "text/json";
            using (var db = new CymeToDataContext())
            {
                var search = new List<object>();
                List<spl_GetFindScreenSettingsResult> defaults = db.spl_GetFindScreenSettings(NorbetraUser.CurrentUser.nUserUID, context).ToList();
                bool chkBarcode = false;
                bool chkRemember = false;
                bool chkShowInactive = false;

                // Each row is keyed by its control name. Any value other than "0" turns the box
                // on. A control with no row stays false, and a later duplicate row overrides an
                // earlier one.
                for (int i = 0; i < defaults.Count; i++)
                {
                    switch (defaults[i].cControl)
                    {
                        case "ID_Barcode":
                            chkBarcode = defaults[i].cValue != "0";
                            break;
                        case "ID_Remember":
                            chkRemember = defaults[i].cValue != "0";
                            break;
                        case "ID_ShowInactive":
                            chkShowInactive = defaults[i].cValue != "0";
                            break;
                        
                    }
                }

                // Always returns all three flags, so the client never has to handle a missing key.
                return Json(new
                {
                    Barcode = chkBarcode,
                    Remember = chkRemember,
                    ShowInactive = chkShowInactive,
                });
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateUserPreferences(string context, string preferencesJson)
        {
            // Expects a JSON array of UserPreference objects covering the full set of criteria
            // currently on screen for this context.
            var preferences = JsonConvert.DeserializeObject<List<UserPreference>>(preferencesJson);

            // Saves the whole list as a sync. Stored rows that match an incoming preference are
            // updated. Stored rows that match none are deactivated. Incoming preferences left
            // unmatched are inserted as new rows. Any exception is logged and returned as a failed
            // SimpleAjaxResult.
            try
            {
                foreach (var pref in preferences.Where(x => x.cValue != null))
                {
                    // Values flagged by DataFilter are HTML-encoded before storage. Other values
                    // are stored as sent.
                    if (DataFilter.EntryLooksSuspicious(pref.cValue))
                    {
                        pref.cValue = Server.HtmlEncode(pref.cValue);
                    }
                }
                Guid userUID = NorbetraUser.CurrentUser.nUserUID;

                using (var db = new CymeToDataContext())
                {
                    // Only non-deleted "frmFind" rows for this user and context take part. Rows
                    // for other contexts or users are never touched.
                    var existingPreferences = db.UserPreferences.Where(pref => pref.cForm == "frmFind" && pref.nUserUID == userUID && pref.cContext == context && pref.lDeleted == 0).ToList();

                    foreach (var preference in existingPreferences)
                    {
                        // An incoming preference matches a stored one when their context element
                        // UIDs are equal or their cControl values are equal. A null UID on either
                        // side is compared as GuidNewRecord, and a GuidNewRecord UID matches only
                        // by cControl.
                        var matchedPref = preferences.Where(pref => ((pref.nContextElementUID ?? GuidHelper.KnownGuids.GuidNewRecord) != GuidHelper.KnownGuids.GuidNewRecord && (pref.nContextElementUID ?? GuidHelper.KnownGuids.GuidNewRecord) == (preference.nContextElementUID ?? GuidHelper.KnownGuids.GuidNewRecord)) || pref.cControl == preference.cControl).FirstOrDefault();
                        // A stored criterion the client no longer sent is kept but deactivated
                        // (lActive 0), not deleted.
                        if (matchedPref is null)
                        {
                            preference.lActive = 0;
                        }
                        else
                        {
                            preference.cValue = matchedPref.cValue ?? string.Empty;
                            // The second value is always a copy of the first, so the blank test on
                            // cValue2 below gives the same answer as the one on cValue.
                            preference.cValue2 = preference.cValue;
                            // Bit 2 of lBitMask marks a Between search. When the value is blank or
                            // contains "NaN", the bit is cleared and both values are emptied. For
                            // example, a mask of 3 becomes 3 & ~2 = 1.
                            if ((matchedPref.lBitMask & 2) == 2) // "Between"
                            {
                                if (preference.cValue.Contains("NaN") || string.IsNullOrWhiteSpace(preference.cValue) || string.IsNullOrWhiteSpace(preference.cValue2))
                                {
                                    matchedPref.lBitMask = matchedPref.lBitMask & ~2;
                                    preference.cValue = string.Empty;
                                    preference.cValue2 = string.Empty;
                                }
                            }
                            // The possibly adjusted bitmask is stored in nValue1, which is how the
                            // search mode is persisted.
                            preference.nValue1 = matchedPref.lBitMask;
                            preference.nValue2 = 0;
                            preference.cContext = context;
                            preference.lActive = -1; //Yes
                            preference.nOrder = matchedPref.nOrder;
                            preference.nContextElementUID = matchedPref.nContextElementUID;
                            // Removing the matched entry means it cannot match a second stored
                            // row. It also means that whatever remains in preferences after this
                            // loop is exactly the set of new rows to insert.
                            preferences.Remove(matchedPref);
                        }
                        // Every stored row is written back, whether it was deactivated or updated.
                        preference.Update(db);
                    }

                    if (preferences is not null)
                    {
                        foreach (var pref in preferences)
                        {
                            if (pref is not null)
                            {
                                // New rows take the context and current user from the server, not
                                // from the posted JSON. A null value is stored as an empty string.
                                pref.cContext = context;
                                pref.nUserUID = userUID;
                                pref.cValue ??= string.Empty;
                                pref.Insert(db);
                            }
                        }
                    }
                }

                return Json(new SimpleAjaxResult(true, string.Empty));
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult UpdateSingleUserPreference(string context, string preferenceJson)
        {
            // Handles a single criterion. It updates the first stored row matching by context
            // element UID or by cControl, or inserts a new row when none exists.
            var preference = JsonConvert.DeserializeObject<UserPreference>(preferenceJson);

            try
            {
                // Applies the same HTML-encoding rule for suspicious values as the bulk save.
                if (DataFilter.EntryLooksSuspicious(preference.cValue))
                {
                    preference.cValue = Server.HtmlEncode(preference.cValue);
                }
                Guid userUID = NorbetraUser.CurrentUser.nUserUID;

                using (var db = new CymeToDataContext())
                {
                    // Unlike the bulk save, the UID comparison here has no GuidNewRecord
                    // exclusion, so two null UIDs, or two equal UIDs of any kind, count as a
                    // match.
                    var existingPreference = db.UserPreferences.Where(pref => pref.cForm == "frmFind" && pref.nUserUID == userUID && pref.cContext == context && pref.lDeleted == 0
                    && (pref.nContextElementUID == preference.nContextElementUID || pref.cControl == preference.cControl)).FirstOrDefault();
                    if (existingPreference is null)
                    {
                        // A new row is always given the current user.
                        preference.nUserUID = userUID;
                        preference.cContext = context;
                        preference.cValue ??= string.Empty;
                        // The second value mirrors the first here too, so only cValue decides the
                        // Between check.
                        preference.cValue2 = preference.cValue;
                        if ((preference.lBitMask & 2) == 2) // "Between"
                        {
                            // if somehow to-from is missing remove the betwwen state
                            if (preference.cValue.Contains("NaN") || string.IsNullOrWhiteSpace(preference.cValue) || string.IsNullOrWhiteSpace(preference.cValue2))
                            {
                                preference.lBitMask = preference.lBitMask & ~2;
                                preference.cValue = string.Empty;
                                preference.cValue2 = string.Empty;
                            }
                        }
                        // Mode bits go into nValue1 and nValue2 is reset. The row is inserted as
                        // active.
                        preference.nValue1 = preference.lBitMask;
                        preference.nValue2 = 0;
                        preference.lActive = -1; // Yes
                        preference.Insert(db);
                    }
                    else
                    {
                        // A null incoming value clears the stored value to an empty string rather
                        // than leaving the old one.
                        existingPreference.cValue = preference.cValue ?? string.Empty;
                        existingPreference.cValue2 = existingPreference.cValue;
                        if ((preference.lBitMask & 2) == 2) // "Between"
                        {
                            if (existingPreference.cValue.Contains("NaN") || string.IsNullOrWhiteSpace(existingPreference.cValue) || string.IsNullOrWhiteSpace(existingPreference.cValue2))
                            {
                                // The cleared Between bit is applied to the incoming object, whose
                                // mask is then copied into the stored row just below.
                                preference.lBitMask = preference.lBitMask & ~2;
                                existingPreference.cValue = string.Empty;
                                existingPreference.cValue2 = string.Empty;
                            }
                        }
                        existingPreference.nValue1 = preference.lBitMask;
                        existingPreference.nValue2 = 0;
                        existingPreference.cContext = context;
                        existingPreference.lActive = -1; //Yes
                        // The display order always follows the client. The stored context element
                        // UID is left as it was.
                        existingPreference.nOrder = preference.nOrder;
                        existingPreference.Update(db);
                    }
                }

                return Json(new SimpleAjaxResult(true, string.Empty));
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
                return Json(new SimpleAjaxResult(false, ex.Message));
            }
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult GetDefaultRows(string context)
        {
            // Passes defaultList true, which skips saved preferences and always returns the
            // facility or mode defaults, for example to reset the screen.
            return Json(GetFindGridSearchCriteria(context, true));
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public PartialViewResult GetFindCustomization(string context)
        {
            // The context names an optional .ascx under FindCustomization. When no such file
            // exists the action returns null, which MVC sends as an empty response.
            if (System.IO.File.Exists(Request.MapPath($"~/Views/Shared/FindCustomization/{context}.ascx"))) return PartialView($"~/Views/Shared/FindCustomization/{context}.ascx");
            else return null;
        }

        public JsonResult ClearLookUpQuery()
        {
            lock (lookupLock)
            {
                // Clear removes rows but keeps the tables, so Tables.Count stays above zero.
                // Resetting the key strings is what makes the next GetLookUpQuery run its SQL
                // again, unless it is called with an empty table and field.
                lookupDataSet.Clear();
                lookupTable = string.Empty;
                lookupFieldId = string.Empty;
            }
            return Json(new { success = true });
        }

        /// <summary>
        /// Type-ahead lookup that returns display names and UIDs whose text starts with the input.
        /// The whole body holds lookupLock, because it may replace the shared cache and then reads
        /// it.
        /// </summary>
        public JsonResult GetLookUpQuery(string input, string table, string fieldId)
        {
            lock (lookupLock)
            {
            string contextualCategory = string.Empty;

            var sb = new StringBuilder();
            // Set only by the Types case, which collects extra result sets here to be merged into
            // the cache after the main query.
            DataSet dataSet = null;

            // For each new table and field context we make a new table to store the original unfiltered results.
            if (lookupDataSet.Tables.Count <= 0 || lookupTable != table || lookupFieldId != fieldId)
            {
                lookupTable = table;
                lookupFieldId = fieldId;
                // "Files-Accreditations" is a compound key. The part after the first '-' becomes
                // contextualCategory, and the query itself runs against Files. The cache key keeps
                // the original string, so repeat calls still hit the cache.
                if (table.Contains("Files-Accreditations")) // This is a catch for lookup upload on Files.Accreditations
                {
                    contextualCategory = table.Split('-')[1];
                    table = "Files";
                }

                switch (table)
                {
                    // Facilities has three variants chosen by field name. Manufacturer fields get
                    // rows flagged lManufacturer, subcontractor and storage lab fields get rows
                    // flagged lSubContractor, and every other field gets all active facilities.
                    case "Facilities":
                        if (fieldId.Equals("nManufacturerUID", StringComparison.CurrentCultureIgnoreCase))
                        {
                            sb.Append(@"SELECT fac.cFacilityName AS [cFacilityName], fac.nFacilityUID AS [UID]");
                            sb.Append(@" FROM [dbo].[Facilities] fac LEFT JOIN [dbo].[Category] AS cat ON fac.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON fac.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN [dbo].[Facilities] AS parent ON fac.nParentFacilityUID = parent.nFacilityUID");
                            sb.Append(@" WHERE fac.lDeleted = 0 AND fac.lActive <> 0 AND fac.lManufacturer=-1");
                        }
                        else if (fieldId.IndexOf("nSubContractorUID", StringComparison.CurrentCultureIgnoreCase) > -1 || fieldId.IndexOf("nStorageLabUID", StringComparison.CurrentCultureIgnoreCase) > -1)
                        {
                            sb.Append(@"SELECT fac.cFacilityName AS [cFacilityName], fac.nFacilityUID AS [UID]");
                            sb.Append(@" FROM [dbo].[Facilities] fac LEFT JOIN[dbo].[Category] AS cat ON fac.nCategoryUID = cat.nCategoryUID LEFT JOIN[dbo].[SubCategory] AS scat ON fac.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN[dbo].[Facilities] AS parent ON fac.nParentFacilityUID = parent.nFacilityUID");
                            sb.Append(@" WHERE fac.lDeleted = 0 AND fac.lActive <> 0 AND fac.lSubContractor = -1");
                        }
                        else
                        {
                            sb.Append(@"SELECT fac.cFacilityName AS [cFacilityName], fac.nFacilityUID AS [UID]");
                            sb.Append(@" FROM [dbo].[Facilities] fac LEFT JOIN [dbo].[Category] AS cat ON fac.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON fac.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN [dbo].[Facilities] AS parent ON fac.nParentFacilityUID = parent.nFacilityUID");
                            sb.Append(@" WHERE fac.lDeleted = 0 AND fac.lActive <> 0");
                        }
                        break;
                    case "ImportDefinitions":
                        sb.Append(@"SELECT cDescription, nImportDefinitionUID AS [UID]");
                        sb.Append(@" FROM ImportDefinitions");
                        sb.Append(@" WHERE lActive<> 0 AND lDeleted = 0");
                        break;
                    case "ImportSetups":
                        sb.Append(@"SELECT cDescription, nImportSetupUID AS [UID]");
                        sb.Append(@" FROM ImportSetups");
                        sb.Append(@" WHERE lActive <> 0 AND lDeleted = 0");
                        break;
                    case "Facilities_customer":
                        sb.Append(@"SELECT fac.cFacilityName AS [cFacilityName], fac.nFacilityUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Facilities] fac LEFT JOIN [dbo].[Category] AS cat ON fac.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON fac.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN [dbo].[Facilities] AS parent ON fac.nParentFacilityUID = parent.nFacilityUID");
                        sb.Append(@" WHERE fac.lDeleted = 0 AND  fac.lActive <> 0 AND fac.lCustomer=-1");
                        break;
                    case "Facilities_Lab":
                        sb.Append(@"SELECT fac.cFacilityName AS [cFacilityName], fac.nFacilityUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Facilities] fac LEFT JOIN [dbo].[Category] AS cat ON fac.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON fac.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN [dbo].[Facilities] AS parent ON fac.nParentFacilityUID = parent.nFacilityUID");
                        sb.Append(@" WHERE fac.lDeleted = 0 AND fac.lActive <> 0 AND fac.lLab=-1");
                        break;
                    case "Assets":
                        sb.Append(@"SELECT a.cBarcode AS [cBarcode], a.nAssetUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Assets] a JOIN [dbo].[Facilities] fac ON a.nFacilityUID = fac.nFacilityUID JOIN [dbo].[Types] ty ON a.nTypeUID = ty.nTypeUID LEFT JOIN [dbo].[Facilities] man ON a.nManufacturerUID = man.nFacilityUID LEFT JOIN [dbo].[Category] cat ON a.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] scat ON a.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN [dbo].[Users] usr ON a.nInventoryByUID = usr.nUserUID LEFT JOIN [dbo].[Assets] par ON a.nParentUID = par.nAssetUID LEFT JOIN [dbo].[Facilities] mfac ON a.nMaintenanceFacUID = mfac.nFacilityUID LEFT JOIN [dbo].[Facilities] asfac ON a.nAssignedFacUID = asfac.nFacilityUID LEFT JOIN [dbo].[Facilities] aufac ON a.nAuthorizedFacUID = aufac.nFacilityUID LEFT JOIN [dbo].[Facilities] dep ON a.nDepartmentUID = dep.nFacilityUID LEFT JOIN [dbo].[Category] catt ON ty.nCategoryUID = catt.nCategoryUID LEFT JOIN [dbo].[SubCategory] scatt ON ty.nSubCategoryUID = scatt.nSubCategoryUID LEFT JOIN [dbo].[Facilities] fact ON ty.nManufacturerUID = fact.nFacilityUID");
                        sb.Append(@" WHERE a.lDeleted = 0 AND a.lActive <> 0");
                        break;
                    case "Users":
                        // Users are shown as first name, space, last name. The filter switch below
                        // matches on this combined cUserName column.
                        sb.Append(@"SELECT usr.cFirstName + N' ' + usr.cLastName AS [cUserName], usr.nUserUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Users] usr LEFT OUTER JOIN [dbo].[Users] AS managers ON usr.nManagerUID = managers.nUserUID");
                        sb.Append(@" WHERE usr.lDeleted = 0 AND usr.lActive <> 0");
                        break;
                    // Types are built from four queries. The first three cover the cases of model
                    // only, manufacturer only, and neither, each with its own label format, and
                    // they are merged into dataSet. The fourth, labelled with manufacturer and
                    // model, becomes the main result.
                    case "Types":
                        sb.Append(@"SELECT ty.cDescription + N' (' + ty.cModelNumber + N')' AS [cDescription], ty.nTypeUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Types] ty LEFT JOIN [dbo].[Category] AS cat ON ty.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON ty.nSubCategoryUID = scat.nSubCategoryUID");
                        sb.Append(@" WHERE ty.lDeleted = 0 AND ty.lActive <> 0 AND ty.nManufacturerUID IS NULL AND (ty.cModelNumber IS NOT NULL AND ty.cModelNumber <> N'')");
                        // The first query's DataSet becomes the base that the next two results are
                        // merged into.
                        dataSet = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sb.ToString());
                        sb.Clear();

                        sb.Append(@"SELECT ty.cDescription + N' (' + fac.cFacilityName + N')' AS [cDescription], ty.nTypeUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Types] ty LEFT JOIN [dbo].[Category] AS cat ON ty.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON ty.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN [dbo].[Facilities] AS fac ON ty.nManufacturerUID = fac.nFacilityUID");
                        sb.Append(@" WHERE ty.lDeleted = 0 AND ty.lActive <> 0 AND ty.nManufacturerUID IS NOT NULL AND (ty.cModelNumber IS NULL OR ty.cModelNumber = N'')");
                        var manufacturerResults = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sb.ToString());
                        // Merge runs only when a result set came back, so a query returning no
                        // table adds nothing.
                        if (manufacturerResults.Tables.Count > 0) dataSet.Merge(manufacturerResults);
                        sb.Clear();

                        sb.Append(@"SELECT ty.cDescription AS [cDescription], ty.nTypeUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Types] ty LEFT JOIN [dbo].[Category] AS cat ON ty.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON ty.nSubCategoryUID = scat.nSubCategoryUID");
                        sb.Append(@" WHERE ty.lDeleted = 0 AND ty.lActive <> 0 AND ty.nManufacturerUID IS NULL AND (ty.cModelNumber IS NULL OR ty.cModelNumber = N'')");
                        var noManufacturerAndModelResults = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sb.ToString());
                        if (noManufacturerAndModelResults.Tables.Count > 0) dataSet.Merge(noManufacturerAndModelResults);
                        sb.Clear();

                        sb.Append(@"SELECT ty.cDescription + N' (' + fac.cFacilityName + N' ' + ty.cModelNumber + N')' AS [cDescription], ty.nTypeUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Types] ty LEFT JOIN [dbo].[Category] AS cat ON ty.nCategoryUID = cat.nCategoryUID LEFT JOIN [dbo].[SubCategory] AS scat ON ty.nSubCategoryUID = scat.nSubCategoryUID LEFT JOIN [dbo].[Facilities] AS fac ON ty.nManufacturerUID = fac.nFacilityUID");
                        sb.Append(@" WHERE ty.lDeleted = 0 AND ty.lActive <> 0");
                        break;
                    case "Files":
                        // Files also depend on the field. Image fields get image files, template
                        // fields get procedure, checklist and manual template files, procedure
                        // fields get procedure files, and the accreditation key gets accreditation
                        // files. TagMap files are always excluded.
                        if (fieldId.Equals("nImageUID", StringComparison.CurrentCultureIgnoreCase))
                        {
                            sb.Append(@"SELECT fil.cFileName AS [cFileName], fil.nFileUID AS [UID]");
                            sb.Append(@"FROM [dbo].[Files] fil");
                            sb.Append(@" WHERE fil.lDeleted = 0 AND lActive <> 0 AND cFileType LIKE N'%Image%' AND cFileType <> N'TagMap'");
                        }
                        else if (fieldId.Equals("nAttTemplateUID", StringComparison.CurrentCultureIgnoreCase))
                        {
                            sb.Append(@"SELECT fil.cFileName + N' (' + fil.cFileType + N')' AS [cFileName], fil.nFileUID AS [UID]");
                            sb.Append(@" FROM [dbo].[Files] fil");
                            sb.Append(@" WHERE fil.lDeleted = 0 AND lActive <> 0");
                            sb.Append(@" AND ( cFileType = N'Procedure' OR cFileType = N'Checklist' OR cFileType = N'Manual Template' )");
                        }
                        else if (fieldId.Equals("nProcedureFileUID", StringComparison.CurrentCultureIgnoreCase))
                        {
                            sb.Append(@"SELECT fil.cFileName AS [cFileName], fil.nFileUID AS [UID]");
                            sb.Append(@" FROM [dbo].[Files] fil");
                            sb.Append(@" WHERE fil.lDeleted = 0 AND lActive <> 0 AND cFileType LIKE N'%Procedure%' AND cFileType <> N'TagMap'");
                        }
                        else if(!string.IsNullOrEmpty(contextualCategory))
                        {
                            sb.Append(@"SELECT fil.cFileName AS [cFileName], fil.nFileUID AS [UID]");
                            sb.Append(@" FROM [dbo].[Files] fil");
                            sb.Append(@" WHERE fil.lDeleted = 0 AND lActive <> 0 AND cFileType LIKE N'%Accreditation%' AND cFileType <> N'TagMap'");
                        }
                        break;
                    case "Contacts":
                        sb.Append(@"SELECT LTRIM(RTRIM(ct.cFirstName + ' ' + ct.cLastName)) AS [cFullName], ct.nContactUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Contacts] ct LEFT JOIN [dbo].[Contacts] ctmgr ON ct.nManagerUID = ctmgr.nContactUID LEFT JOIN [dbo].[Users] usr ON ct.nUserUID = usr.nUserUID");
                        sb.Append(@" WHERE ct.lDeleted = 0 AND ct.lActive <> 0");
                        break;
                    case "Validations":
                        sb.Append(@"SELECT val.cFunctionName AS [cFunctionName], val.nValidationUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Validations] val");
                        sb.Append(@" WHERE val.lDeleted = 0 AND val.lActive <> 0");
                        break;
                    case "Validations_Runnable":
                        sb.Append(@"SELECT val.cFunctionName AS [cFunctionName], val.nValidationUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Validations] val");
                        sb.Append(@" WHERE val.lDeleted = 0 AND val.lActive <> 0 AND val.cFormName = 'Runnable'");
                        break;
                    case "Procedures":
                        sb.Append(@"SELECT pro.cProcedureName AS [cProcedureName], pro.nProcedureUID AS [UID]");
                        sb.Append(@" FROM [dbo].[Procedures] pro LEFT JOIN [dbo].[Category] cat ON pro.nCategoryUID = cat.nCategoryUID");
                        sb.Append(@" WHERE pro.lDeleted = 0 AND pro.lActive <> 0");
                        break;
                }

                // The unfiltered result replaces the cache. Any rows gathered in dataSet (Types
                // only) are merged on top.
                lookupDataSet = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, sb.ToString());
                if (dataSet != null) lookupDataSet.Merge(dataSet);
            }
            else
            {
                // On a cache hit the remapping must still happen, so that the filter switch below
                // sees "Files".
                if (table.Contains("Files-Accreditations")) table = "Files";
            }

            sb.Clear();

            // The user's text is escaped for DataTable.Select's LIKE syntax before it is placed
            // inside the quoted filter.
            input = EscapeLikeValue(input);

            // Builds an in-memory filter on the column aliased in the cached SELECT. Each case is
            // a prefix match, and DataTable comparisons ignore case by default. A table with no
            // case leaves the filter empty, and Select then returns every cached row.
            switch (table)
            {
                case "Facilities":
                    sb.Append("cFacilityName LIKE '" + input + "%'");
                    break;
                case "ImportDefinitions":
                    sb.Append(" cDescription LIKE '" + input + "%'");
                    break;
                case "ImportSetups":
                    sb.Append(" cDescription LIKE '" + input + "%'");
                    break;
                case "Facilities_customer":
                    sb.Append(" cFacilityName LIKE '" + input + "%'");
                    break;
                case "Facilities_Lab":
                    sb.Append(" cFacilityName LIKE '" + input + "%'");
                    break;
                case "Assets":
                    sb.Append(" cBarcode LIKE '" + input + "%'");
                    break;
                case "Users":
                    sb.Append(" cUserName LIKE '" + input + "%'");
                    // Users and Contacts also match at the start of any later word. For example,
                    // "smi" finds "John Smith" through '% smi%'.
                    sb.Append(" OR cUserName LIKE '% " + input + "%'");
                    break;
                case "Types":
                    sb.Append(" cDescription LIKE '" + input + "%'");
                    break;
                case "Files":
                    sb.Append(" cFileName LIKE '" + input + "%'");
                    break;
                case "Contacts":
                    sb.Append(" cFullName LIKE '" + input + "%'");
                    sb.Append(" OR cFullName LIKE '% " + input + "%'");
                    break;
                case "Validations":
                case "Validations_Runnable":
                    sb.Append(" cFunctionName LIKE '" + input + "%'");
                    break;
                case "Procedures":
                    sb.Append(" cProcedureName LIKE '" + input + "%'");
                    break;
            }

            // Only the first table of the cache is searched, so merged results must have landed in
            // that table to be found.
            DataTable dt = lookupDataSet.Tables[0];

            System.Data.DataRow[] foundRows;
            foundRows = dt.Select(sb.ToString());

            var lookUpValueses = new List<lookUpValues>();

            // Column 0 is the first selected column, the display text, and UID is the aliased key
            // every query selects.
            foreach (DataRow row in foundRows) lookUpValueses.Add(new lookUpValues() {displayNames = row[0].ToString(), UIDs = row["UID"].ToString()});
            return Json(new { success = true, strs = lookUpValueses });
            }
        }

        /// <summary>
        /// Escapes text for a DataTable filter LIKE pattern. Wildcards and brackets are wrapped in
        /// brackets, and single quotes are doubled. For example, "50%" becomes "50[%]" and "O'Neil"
        /// becomes "O''Neil". Null and empty input give an empty string, so the filter becomes a
        /// bare '%' and matches every row.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (string.IsNullOrEmpty(value)) return string.Empty;
            var escaped = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']') escaped.Append('[').Append(ch).Append(']');
                else if (ch == '\'') escaped.Append("''");
                else escaped.Append(ch);
            }
            return escaped.ToString();
        }

        /// <summary>
        /// Builds the criteria rows for the Find grid. Saved user criteria are used when
        /// defaultList is false and some exist. Otherwise the context's default elements are used.
        /// Each row is then tagged with its base table and its combo, boolean and date types.
        /// </summary>
        private List<Criteria> GetFindGridSearchCriteria(string context, bool defaultList)
        {
            Guid userUID = NorbetraUser.CurrentUser.nUserUID;
            Response.ContentType = "text/json";

            var crits = new List<Criteria>();
            
            if (!defaultList)
            {
                foreach (var g in FindGridSearchCriteria.Load(context, userUID))
                {
                    crits.Add(new Criteria()
                    {
                        aliased = g.SQLValue,
                        field = g.Label.__(),
                        starts = g.StartsWith,
                        exact = g.Exact,
                        between = g.Between,
                        contextElementUID = g.ContextElementUID,
                        value = g.Value,
                        displayValue = g.Value.__()
                    });
                }
            }

            // The fallback also runs when defaultList is false but the user has nothing saved for
            // this context.
            if (!crits.Any())
            {
                var defaultRows = ListDefaultRows(context);

                foreach (var cExtendedAttributeControl in defaultRows)
                {
                    // Default rows start empty, with no starts-with or exact mode and no value.
                    crits.Add(new Criteria()
                    {
                        aliased = cExtendedAttributeControl.cValue,
                        field = cExtendedAttributeControl.cDefaultLabel.__(),
                        starts = false,
                        exact = false,
                        contextElementUID = cExtendedAttributeControl.nContextElementUID,
                        value = string.Empty,
                        displayValue = string.Empty,
                    });
                }
            }

            //Get alias of Table so we can get the type of all columns in this context
            var alias = SqlHelper.GetAliases(GridHelper.GetContextQuery(context));

            foreach (var criteria in crits)
            {
                // The empty alias key holds the query's unaliased main table. A field with an
                // "alias.column" form overrides it with its prefix, and IndexOf > 0 means a
                // leading dot does not count as a prefix.
                string table = alias.ContainsKey(string.Empty) ? alias[string.Empty] : string.Empty;
                if (!string.IsNullOrEmpty(criteria.aliased))
                {
                    if (criteria.aliased.IndexOf('.') > 0) table = criteria.aliased.Substring(0, criteria.aliased.IndexOf('.'));
                }

                // The alias is resolved to the real table or view name. A prefix that is not in
                // the map is used as it stands.
                if (alias.ContainsKey(table)) table = alias[table];

                string matchTable = table;
                // When nothing is resolved and the query uses exactly one table, that table is
                // assumed.
                if (string.IsNullOrWhiteSpace(matchTable) && alias.Count == 1) matchTable = alias.Values.ElementAt(0);
                // View names are reduced to their base table so the type lookups below can find
                // them. For example, alias "a" for "vw_AssetsWithEx" with field "a.cBarcode" gives
                // table "Assets" and column "cBarcode".
                matchTable = matchTable.Replace("vw_", string.Empty).Replace("WithEx", string.Empty);
                // Any table whose name starts with WorkOrder is looked up as CallSheets.
                if (matchTable.StartsWith("WorkOrder")) matchTable = "CallSheets";

                string column = criteria.aliased.IndexOf('.') > 0 ? criteria.aliased.Substring(criteria.aliased.IndexOf('.') + 1) : criteria.aliased;
                criteria.isCombo = UCIHelper.IsComboField(matchTable, column);
                criteria.isBoolean = UCIHelper.IsBooleanField(matchTable, column);
                criteria.isDateTime = UCIHelper.IsDateTimeField(matchTable, column);
                criteria.isExCombo = ExtendedData.IsComboField(matchTable, column);
                criteria.table = matchTable;
                // Date fields are forced to exact matching unless they are searched as a range.
                criteria.exact = criteria.isDateTime && !criteria.between ? true : criteria.exact;
            }

            return crits;
        }

        /// <summary>
        /// Returns the default search elements for the context. The stored procedure is given the
        /// active facility, the facility type and the current application mode.
        /// </summary>
        private List<ContextElement> ListDefaultRows(string context)
        {
            var lst = new List<ContextElement>();

            using (var db = new CymeToDataContext())
            {
                var currentFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
                // The facility type is read only when the active facility is an existing record.
                // Otherwise an empty type is passed.
                string cFacilityType = currentFacilityUID.IsExistingRecord() ? NorbetraUser.CurrentUser.GetActiveFacility().cFacilityType : string.Empty;
                
                var defaults = db.spl_FindScreens_GetDefaultSearchCriteria(context,null, currentFacilityUID,cFacilityType,ApplicationMode.Current.ToString()).ToList();
                if (defaults.Count > 0) lst.AddRange(defaults);
                return lst;
            }
        }
    }
}

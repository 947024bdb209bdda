/*
 * Serves the bulk change screen, which copies chosen field values from a master asset onto a set
 * of child assets. The child list is built in session by AddChildAsset, cleared by
 * CreateChildrenAssetStore, and read by the GET Manage action when no list is posted. The POST
 * Manage action reads the selected fields from the master Asset or its active AssetEx row, writes
 * differing values to each child, and prepends an audit text to the child's notes.
 * LoadAssetBulkFields and RetrieveAssetExFields build the list of fields the user can pick from.
 */
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using Newtonsoft.Json;
using System.Data.Linq.Mapping;
using Fluke.Calibration.Logger;
using System.Web;
using System.Data.Linq;
using GuidHelper;
using System.Text;

namespace bravator.Controllers
{
    [Table(Name = "BulkChange")]
    public class BulkChangeController : ControllerBase
    {
        /// <summary>
        /// Renders the Bulk Change page
        /// </summary>
        /// <param name="masterAssetUID"></param>
        /// <param name="childrenAssets"></param>
        /// <returns></returns>

        public ActionResult Manage(Guid masterAssetUID, List<Guid> childrenAssets)
        {
            // With no posted list, the session list filled by AddChildAsset is used instead.
            if (childrenAssets == null)
                childrenAssets = (List<Guid>)Session["ChildrenAssets"];
                
            if (childrenAssets != null)
            {
                if (childrenAssets.Count > 0)
                {
                    // The master is dropped from the children so it is not listed as a target of
                    // its own values.
                    if (childrenAssets.Contains(masterAssetUID)) childrenAssets.Remove(masterAssetUID);

                    using (var database = new CymeToDataContext())
                    {
                        // Loads the view rows for the child uids; uids with no row in vw_Assets
                        // simply do not appear.
                        var children = database.vw_Assets.Where(c => childrenAssets.Contains(c.nAssetUID)).ToList();
                        BulkChangeModel BulkChange = new BulkChangeModel { MasterAssetUID = masterAssetUID, ChildrenAssets = children.ToList() };
                        
                        return View(BulkChange);
                    }
                }
            }
            // Reached when neither the request nor the session has any child uids, or the list is
            // empty.
            return null;
        }

        /// <summary>
        /// Initiates bulk change 
        /// </summary>
        /// <param name="submitted"></param>
        /// <returns></returns>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public JsonResult Manage(FormCollection submitted, string contextElements, string additionalNote, List<Guid> assets, Guid masterAssetUID)
        {
            MTLogger.Log("BulkChange/Manage()", LogMessageVerbosity.Info);
            MTLogger.Log("  contextElements: " + contextElements, LogMessageVerbosity.Info);

            // contextElements is a JSON array of BulkChangeFields, and each entry names a Form,
            // Field, Label and whether to Copy it.
            if (string.IsNullOrWhiteSpace(contextElements))
            {
                MTLogger.Log("contextElements parameter is null.", LogMessageVerbosity.Error);
                return Json(new SimpleAjaxResult(false, L.__("NO_ASSET_FIELDS_SELECTED_MSG")));
            }

            List<BulkChangeFields> ccbfs = null;
            try
            {
                // On a parse failure the exception is logged and ccbfs stays null, so the check
                // below returns the same "no fields selected" message.
                ccbfs = JsonConvert.DeserializeObject<List<BulkChangeFields>>(contextElements);
            }
            catch (Exception ex)
            {
                MTLogger.Log("Unable to read elements.", LogMessageVerbosity.Info);
                MTLogger.Log(ex, System.Web.HttpContext.Current, null);
            }

            if (ccbfs == null)
                return Json(new SimpleAjaxResult(false, L.__("NO_ASSET_FIELDS_SELECTED_MSG")));

            using (var database = new CymeToDataContext())
            {
                // create a mock collection to simplify the code
                FormCollection fc = new FormCollection();

                // copy from master asset record
                Asset asset = Asset.Retrieve(masterAssetUID, database);
                // FirstOrDefault yields Guid.Empty when the master has no active, undeleted
                // AssetEx row.
                var nAssetExUID = database.AssetEx.Where(ex => ex.nAssetUID == masterAssetUID && ex.lDeleted == 0 && ex.lActive != 0).Select(ex => ex.nAssetExUID).FirstOrDefault();
                AssetEx masterAssetEx = AssetEx.Retrieve(nAssetExUID, database);

                // Builds a form collection of master values keyed by field name; the child loop
                // compares against it and writes from it.
                foreach (BulkChangeFields f in ccbfs)
                {
                    if (f.Copy)
                    {
                        // Fields whose Form is "AssetEx" are read from the master's AssetEx record
                        // and all others from the Asset record; a null property value becomes "".
                        string sValue = (f.Form.Equals("AssetEx", StringComparison.InvariantCultureIgnoreCase) ? (ConfigHelper.GetPropertyValueByName<object>(masterAssetEx, f.Field, "") ?? "").ToString() : (ConfigHelper.GetPropertyValueByName<object>(asset, f.Field, "") ?? "").ToString());

                        fc.Add(f.Field, sValue);
                    }
                }

                User user = Models.User.Retrieve(NorbetraUser.CurrentUser.nUserUID, database);

                List<Asset> childAssets = new List<Asset>();
                // AsEnumerable makes the Contains filter run in memory rather than being
                // translated to SQL.
                childAssets = database.Assets.AsEnumerable().Where(c => assets.Contains(c.nAssetUID)).ToList();

                foreach (var childAsset in childAssets)
                {
                    if (childAsset == null) continue;

                    // record the bulk change action on the child asset
                    StringBuilder sbAssetAudit = new StringBuilder();
                    sbAssetAudit.Append(string.Format(L.__("USER_TEXT_HAS_PERFORMED_BULK_CHANGE_OPERATION_TEXT"), user.FullName, DateTime.Now.ToString()) + Environment.NewLine + Environment.NewLine);
                    var nChildAssetExUID = database.AssetEx.Where(ex => ex.nAssetUID == childAsset.nAssetUID && ex.lDeleted == 0 && ex.lActive != 0).Select(ex => ex.nAssetExUID).FirstOrDefault();
                    AssetEx childAssetEx = AssetEx.Retrieve(nChildAssetExUID, database);

                    foreach (var f in ccbfs)
                    {
                        if (f.Copy)
                        {
                            // An AssetEx field is written only when the child has its own AssetEx
                            // record; otherwise the next line skips that field for this child.
                            bool useAssetEx = (f.Form.Equals("AssetEx", StringComparison.InvariantCultureIgnoreCase) && childAssetEx != null);
                            if (!useAssetEx && f.Form.Equals("AssetEx", StringComparison.InvariantCultureIgnoreCase)) continue;
                            string oldValue = (useAssetEx ? (ConfigHelper.GetPropertyValueByName<object>(childAssetEx, f.Field, "") ?? "").ToString() : (ConfigHelper.GetPropertyValueByName<object>(childAsset, f.Field, "") ?? "").ToString());

                            // Only fields whose text differs are written and audited; for example,
                            // a master value "5" against a child value "5" is skipped.
                            if (fc[f.Field] != oldValue)
                            {
                                string newValue = fc[f.Field];

                                var propType = (useAssetEx ? childAssetEx?.GetType().GetProperty(f.Field).PropertyType : childAsset.GetType().GetProperty(f.Field).PropertyType);

                                // An empty master value on a nullable int, nullable decimal or
                                // string property is stored as null rather than as "", so a
                                // cleared value stays empty instead of becoming an empty string.
                                if (newValue == "" && (propType == typeof(int?) || propType == typeof(decimal?) || propType == typeof(string)))
                                {
                                    if (useAssetEx)
                                        ConfigHelper.SetPropertyByName(childAssetEx, f.Field, null);
                                    else
                                        ConfigHelper.SetPropertyByName(childAsset, f.Field, null);
                                }
                                else
                                {
                                    if (useAssetEx)
                                        ConfigHelper.SetPropertyByName(childAssetEx, f.Field, newValue);
                                    else
                                        ConfigHelper.SetPropertyByName(childAsset, f.Field, newValue);
                                }

                                // Done after the property is set, so "[blank]" appears only in the
                                // audit text and is never written to the record.
                                if (newValue.Trim().Length == 0) newValue = "[blank]";

                                // auditing
                                string fieldName = f.Label;
                                string from = oldValue;
                                string to = newValue;

                                Guid fromUid = KnownGuids.GuidNewRecord;
                                Guid toUid = KnownGuids.GuidNewRecord;

                                // Values that parse as Guids are replaced by the display text from
                                // udf_GET_AuditDisplay, so the audit shows readable names instead
                                // of keys.
                                if (Guid.TryParse(from, out fromUid)) from = database.udf_GET_AuditDisplay(fromUid);
                                if (Guid.TryParse(to, out toUid)) to = database.udf_GET_AuditDisplay(toUid);

                                sbAssetAudit.Append("Updated ");
                                sbAssetAudit.Append(fieldName);
                                sbAssetAudit.Append(" from ");
                                sbAssetAudit.Append(from);
                                sbAssetAudit.Append(" to ");
                                sbAssetAudit.Append(to);
                                sbAssetAudit.Append(Environment.NewLine);
                            }
                        }
                    }

                    // The optional note from the user follows the list of changed fields in each
                    // child's audit text.
                    if ((additionalNote != null) && (additionalNote.Length > 0))
                    {
                        sbAssetAudit.Append(additionalNote);
                        sbAssetAudit.Append(Environment.NewLine);
                    }

                    // old note(s), pre-pended with user name, date and changes
                    string newNote = $"{sbAssetAudit}{Environment.NewLine}{childAsset.mNotes}";

                    // explicitly cast into bool int or nothing is true
                    bool isStandardNote = Convert.ToBoolean(Convert.ToInt32(submitted["lStandardNote"] ?? "1")); 

                    // The audit text goes into mNotes only for a standard note. A missing
                    // lStandardNote counts as "1" and thus true, "0" counts as false, and
                    // non-numeric text makes Convert.ToInt32 throw.
                    if (isStandardNote)
                        childAsset.mNotes = newNote;

                    // Each child is saved even when no field differed, so its notes still get the
                    // bulk change header.
                    childAsset.Update(database);

                    if (childAssetEx != null)
                        childAssetEx.Update(database);

                    // A change reason is recorded once per child asset.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");
                }
                // Success is reported after every child has been processed.
                return Json(new SimpleAjaxResult(true, L.__("SUCCESSFULLY_UPDATED_ALL_ASSETS_MSG")));
            }
        }


        /// <summary>
        /// Returns the first vw_Assets row for the uid, serialized as JSON.
        /// </summary>
        public JsonResult RetrieveAssetDetails(Guid nAssetUID)
        {
            using (CymeToDataContext database = new CymeToDataContext())
            {
                var assetQuery = database.vw_Assets.Where(asset => asset.nAssetUID == nAssetUID);
                return Json(assetQuery.FirstOrDefault());
            }
        }

        #region Retrieve Fields Used for Generic Filters
        /// <summary>
        /// Renders the grid for the given context, then replaces its records with those rows plus
        /// the active AssetEx fields, sorted by label and all marked visible.
        /// </summary>
        public string LoadAssetBulkFields(string context, string filter = "", object config = null, string[] strReplace = null, bool rotateResults = false, Guid? nCustomerUID = null, string sortField = null)
        {
            ExtGridPanel grid = HtmlGridHelper.RenderGrid(context, filter, config, strReplace, rotateResults, nCustomerUID, sortField);


            List<Dictionary<string, object>> gridData = new List<Dictionary<string, object>>();

            List<(string cForm, string cControl, string cValue, string cDefaultLabel)> allFieldDefinition =
            new List<(string cForm, string cControl, string cValue, string cDefaultLabel)>();

            // Each grid record must be a dictionary with cForm, cControl, cValue and cDefaultLabel
            // keys, or the cast or the key lookups fail.
            var recordsCast = ((GridPageData)grid.Store.Data).records.Cast<Dictionary<string, object>>();
            foreach (var record in recordsCast)
                allFieldDefinition.Add((record["cForm"].ToString(), record["cControl"].ToString(), record["cValue"].ToString(), record["cDefaultLabel"].ToString()));

            var assetExFields = RetrieveAssetExFields();
            allFieldDefinition.AddRange(assetExFields);

            // Sorting by label interleaves the grid fields and the AssetEx fields into one
            // alphabetical list.
            var allFieldDefinitionList = allFieldDefinition.OrderBy(x => x.cDefaultLabel).ToList();

            foreach (var fieldDefinition in allFieldDefinitionList)
            {
                gridData.Add(new Dictionary<string, object>() { { "cForm", fieldDefinition.cForm }, { "cControl", fieldDefinition.cControl }, { "cValue", fieldDefinition.cValue }, { "cDefaultLabel", fieldDefinition.cDefaultLabel }, { "lHidden", 0 }, });
            }

            var pageData = new GridPageData();
            // totalCount is set from the merged list, so it includes the added AssetEx fields.
            pageData.totalCount = gridData.Count;
            pageData.records = gridData;

            grid.Store.Data = pageData;

            var gridResult = grid.ToString();
            return gridResult;
        }
        /// <summary>
        /// Lists the active, undeleted extension fields of type "AssetEx". Each gets Form
        /// "AssetEx", which matches the form checks in Manage, and a control name of "fra" plus the
        /// field name without spaces; for example, "Serial No" gives "fraSerialNo".
        /// </summary>
        public List<(string cForm, string cControl, string cValue, string cDefaultLabel)> RetrieveAssetExFields()
        {
            using (var database = new CymeToDataContext())
            {
                var fields = database.ExDef.Where(ex => ex.cExType == "AssetEx" && ex.lDeleted == 0 && ex.lActive != 0).OrderBy(ex => ex.cDisplayName);
                var headResult = fields.Select(ex => new { ex.cDisplayName, ex.cExName }).ToList();

                List<(string cForm, string cControl, string cValue, string cDefaultLabel)> fieldDefinition = new List<(string cForm, string cControl, string cValue, string cDefaultLabel)>();

                foreach (var f in headResult)
                {
                    fieldDefinition.Add(("AssetEx", "fra" + f.cExName.Replace(" ", ""), f.cExName, f.cDisplayName));
                }

                return fieldDefinition;
            }
        }
        #endregion

        #region Child Assets
        /// <summary>
        /// Appends a uid to the session list that the GET Manage action reads; the same uid can be
        /// added more than once.
        /// </summary>
        public void AddChildAsset(Guid nAssetUID)
        {
            List<Guid> childrenAssets = (List<Guid>)Session["ChildrenAssets"];

            if (childrenAssets == null)
                childrenAssets = new List<Guid>();
            childrenAssets.Add(nAssetUID);

            Session["ChildrenAssets"] = childrenAssets;
        }

        /// <summary>
        /// Clears the session list so a new selection starts empty.
        /// </summary>
        public void CreateChildrenAssetStore()
        {
            Session["ChildrenAssets"] = null;
        }
        #endregion
    }
}

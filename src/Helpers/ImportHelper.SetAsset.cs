/*
 * Builds or updates one Asset from a single import row, where importDefinitions says which column
 * of data feeds each Assets field. SetAsset first finds or creates the asset by barcode, then
 * copies every mapped column onto it, resolving facility, category, user and parent references
 * through the FindOrMake helpers. Columns that are not mapped leave the asset's values alone,
 * except that a new asset takes some defaults from the Type t. The asset is then inserted if new,
 * updated if existing and impSetup allows updates, or only logged, and progress goes to sbLog
 * through LogMessage.
 */
using System;
using System.Data.Linq.SqlClient;
using System.Text;
using System.Web;
using bravator.Models;
using Fluke.Calibration.Logger;
using System.Data.Linq;
using System.IO.Compression;
using System.Web.Mvc;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns the asset it built or found, or null when data is null. Every GetDataIndex call
        /// overwrites lastFieldProcessed, so if a conversion throws partway through, the caller
        /// still holds the value from the most recent lookup.
        /// </summary>
        private static Asset SetAsset(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, Int16 percentComplete, ref StringBuilder sbLog, Object session, ImportSetup impSetup, bravator.Models.Type t, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            // A null row returns before any lookup, so both out parameters stay empty and nothing
            // is created.
            if (data == null) return null;
            else {
                // GetDataIndex returns -1 when the field has no column in importDefinitions; the
                // same pattern guards every field below.
                int i = GetDataIndex("Assets.cBarcode", importDefinitions, out lastFieldProcessed);
                string cBarcode;
                // With no barcode column, Asset.GetNextBarcode supplies one, so FindOrMakeAsset
                // gets a barcode that belongs to no existing asset.
                if (i == -1) cBarcode = Asset.GetNextBarcode();
                else cBarcode = data[i];
                Asset a = FindOrMakeAsset (t.nTypeUID, cBarcode, db, nImportUID, ref sbLog, false);
                // A null result stops the whole row with a localized ApplicationException instead
                // of a null reference later on.
                if (a == null) throw new ApplicationException(L.__("ASSET_NOT_DEFINED_ERROR_MSG", context));

                // Facility and department are captured before any column can overwrite them, so
                // the change test near the end compares old values with new ones.
                Guid oldFacility = a.nFacilityUID;
                Guid? oldDepartment = a.nDepartmentUID;

                i = GetDataIndex("Assets.nFacilityUID", importDefinitions, out lastFieldProcessed);
                if(i > -1) a.nFacilityUID = FindOrMakeFacility(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, false, true, false, true).nFacilityUID;
                i = GetDataIndex("Assets.nDepartmentUID", importDefinitions, out lastFieldProcessed);
                // Department is resolved through FindOrMakeFacility like the facility, with the
                // same flag values; a blank cell clears it to null rather than creating an entry.
                if (i > -1) a.nDepartmentUID = string.IsNullOrWhiteSpace(data[i]) ? null : (Guid?)FindOrMakeFacility(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, false, true, false, true).nFacilityUID;
                i = GetDataIndex("Assets.nManufacturerUID", importDefinitions, out lastFieldProcessed);
                // Manufacturer is also resolved through FindOrMakeFacility, but with different
                // flag values. A blank cell gives null.
                if (i > -1) a.nManufacturerUID = string.IsNullOrWhiteSpace(data[i]) ? null : (Guid?)FindOrMakeFacility(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, true, false, false, false, true).nFacilityUID;
                else {
                    // A tAddTime of zero ticks is what the code treats as a new asset, since that
                    // is the case it later inserts. Only such an asset takes the manufacturer from
                    // the type, and existing assets keep theirs.
                    if (a.tAddTime.Ticks == 0) a.nManufacturerUID = t.nManufacturerUID;
                }
                i = GetDataIndex("Assets.nCategoryUID", importDefinitions, out lastFieldProcessed);
                Category c;
                if (i > -1)
                {
                    // A blank or whitespace category skips both the category and the subcategory,
                    // so the subcategory column is read only when there is a category to hang it
                    // under.
                    if (data[i] != null && data[i].Trim().Length > 0)
                    {
                        // c is passed to FindOrMakeSubCategory below, which ties the subcategory
                        // lookup to this category.
                        c = FindOrMakeCategory(data[i], "Assets", db, nImportUID, ref sbLog, true);
                        a.nCategoryUID = c.nCategoryUID;

                        i = GetDataIndex("Assets.nSubCategoryUID", importDefinitions, out lastFieldProcessed);
                        if (i > -1)
                            if (data[i] != null && data[i].Trim().Length > 0)
                                a.nSubCategoryUID = FindOrMakeSubCategory(data[i], db, nImportUID, ref sbLog, c, true).nSubCategoryUID;
                    }
                }
                i = GetDataIndex("Assets.nInventoryByUID", importDefinitions, out lastFieldProcessed);
                // A blank inventory-by cell clears the field. Otherwise FindOrMakeUser resolves
                // the text to a user and its nUserUID is stored.
                if (i > -1) a.nInventoryByUID = (string.IsNullOrWhiteSpace(data[i]) ? (Guid?)null : FindOrMakeUser(data[i], db, nImportUID, ref sbLog, true).nUserUID);
                // The parent type is looked up for every row, even when no parent column is
                // mapped.
                Guid parentTypeUID = FindDefaultImportTypeUID(db, nImportUID);
                i = GetDataIndex("Assets.nParentUID", importDefinitions, out lastFieldProcessed);
                // The parent is found or made by its barcode under the default import type rather
                // than under t, and the final argument is true, unlike the false passed when the
                // row's own asset was found at the top.
                if (i > -1) a.nParentUID = (string.IsNullOrWhiteSpace(data[i]) ? (Guid?)null : FindOrMakeAsset(parentTypeUID, data[i], db, nImportUID, ref sbLog, true).nAssetUID);
                i = GetDataIndex("Assets.nMaintenanceFacUID", importDefinitions, out lastFieldProcessed);
                // Maintenance, assigned and authorized facilities all use the same
                // FindOrMakeFacility flag values, and each is cleared to null on a blank cell.
                if (i > -1) a.nMaintenanceFacUID = (string.IsNullOrWhiteSpace(data[i]) ? (Guid?)null : FindOrMakeFacility(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, true, false, false, true).nFacilityUID);
                i = GetDataIndex("Assets.nAssignedFacUID", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.nAssignedFacUID = string.IsNullOrWhiteSpace(data[i]) ? (Guid?)null : FindOrMakeFacility(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, true, false, false, true).nFacilityUID;
                i = GetDataIndex("Assets.nAuthorizedFacUID", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.nAuthorizedFacUID = string.IsNullOrWhiteSpace(data[i]) ? (Guid?)null : (Guid?)FindOrMakeFacility(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, true, false, false, true).nFacilityUID;
                i = GetDataIndex("Assets.cID", importDefinitions, out lastFieldProcessed);
                // Plain text fields are copied as they stand, so a blank cell overwrites an
                // existing value with an empty string rather than leaving it.
                if (i > -1) a.cID = data[i];
                i = GetDataIndex("Assets.cSerialNumber", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cSerialNumber = data[i];
                i = GetDataIndex("Assets.cModelNumber", importDefinitions, out lastFieldProcessed);
                if (i > -1)  a.cModelNumber = data[i];
                else {
                    // As with manufacturer, only a new asset falls back to the type's model number
                    // when no column is mapped.
                    if (a.tAddTime.Ticks == 0) a.cModelNumber = t.cModelNumber;
                }
                i = GetDataIndex("Assets.cPartNumber", importDefinitions, out lastFieldProcessed);
                if (i > -1)  a.cPartNumber = data[i];
                i = GetDataIndex("Assets.cStockNumber", importDefinitions, out lastFieldProcessed);
                if (i > -1)  a.cStockNumber = data[i];
                i = GetDataIndex("Assets.cStatus", importDefinitions, out lastFieldProcessed);
                if (i > -1)  a.cStatus = data[i];
                i = GetDataIndex("Assets.cDisposition", importDefinitions, out lastFieldProcessed);
                // cDisposition is not copied raw. It goes through GetEnglishLookupValueOrDefault
                // with the table and column names.
                if (i > -1) a.cDisposition = GetEnglishLookupValueOrDefault(db, context, "Assets", "cDisposition", data[i]);
                i = GetDataIndex("Assets.cAssignedGroup", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cAssignedGroup = data[i];
                i = GetDataIndex("Assets.cClass", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cClass = data[i];
                i = GetDataIndex("Assets.cGroup", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cGroup = data[i];
                i = GetDataIndex("Assets.cFamily", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cFamily = data[i];
                i = GetDataIndex("Assets.cStandardType", importDefinitions, out lastFieldProcessed);
                // cStandardType is stored through the same lookup helper as cDisposition.
                if (i > -1) a.cStandardType = GetEnglishLookupValueOrDefault(db, context, "Assets", "cStandardType", data[i]);
                i = GetDataIndex("Assets.cDescription", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                    a.cDescription = data[i];
                else {
                    // Description falls back to the type's description only for a new asset.
                    if (a.tAddTime.Ticks == 0) a.cDescription = t.cDescription;
                }
                i = GetDataIndex("Assets.cPhysicalLocation", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cPhysicalLocation = data[i];
                i = GetDataIndex("Assets.cWeightUOM", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cWeightUOM = data[i];
                i = GetDataIndex("Assets.cWeight", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cWeight = data[i];
                i = GetDataIndex("Assets.cDimension", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cDimension = data[i];
                i = GetDataIndex("Assets.cAssignedContact", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cAssignedContact = data[i];
                i = GetDataIndex("Assets.cOptional1", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.cOptional1 = data[i];
                i = GetDataIndex("Assets.nReplacementCost", importDefinitions, out lastFieldProcessed);
                // Convert.ToDecimal parses with the current culture, so "12.50" gives 12.50m,
                // blank gives null, and text such as "n/a" throws a FormatException that fails the
                // row.
                if (i > -1) a.nReplacementCost = (string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]));
                i = GetDataIndex("Assets.nItemCost", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.nItemCost = (string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]));
                i = GetDataIndex("Assets.tInventoryDate", importDefinitions, out lastFieldProcessed);
                // All six dates are parsed by GetDateTime, which is given impSetup along with the
                // cell text.
                if (i > -1) a.tInventoryDate = GetDateTime(data[i], impSetup);
                i = GetDataIndex("Assets.tInServiceDate", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.tInServiceDate = GetDateTime(data[i], impSetup);
                i = GetDataIndex("Assets.tStatusDate", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.tStatusDate = GetDateTime(data[i], impSetup);
                i = GetDataIndex("Assets.tPurchaseDate", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.tPurchaseDate = GetDateTime(data[i], impSetup);
                i = GetDataIndex("Assets.tAssignedGroupDate", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.tAssignedGroupDate = GetDateTime(data[i], impSetup);
                i = GetDataIndex("Assets.tWarrantyDate", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.tWarrantyDate = GetDateTime(data[i], impSetup);
                i = GetDataIndex("Assets.mWarrantyInfo", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.mWarrantyInfo = data[i];
                i = GetDataIndex("Assets.mAccuracy", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.mAccuracy = data[i];
                i = GetDataIndex("Assets.mUncertaintyNotes", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.mUncertaintyNotes = data[i];
                i = GetDataIndex("Assets.mNotes", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.mNotes = data[i];
                i = GetDataIndex("Assets.lStandard", importDefinitions, out lastFieldProcessed);
                // Flag fields map blank to 0 and otherwise need an integer string. "1" gives 1 and
                // "yes" throws.
                if (i > -1) a.lStandard = (string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.lRecallMaintenanceType", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.lRecallMaintenanceType = (string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.lInAbeyance", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.lInAbeyance = (string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.nAbeyanceInterval", importDefinitions, out lastFieldProcessed);
                // The nullable counts differ from the flags: a blank cell stores null, not 0.
                if (i > -1)
                    a.nAbeyanceInterval = (string.IsNullOrWhiteSpace(data[i]) ? (int?)null : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.nUseCount", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.nUseCount = (string.IsNullOrWhiteSpace(data[i]) ? (int?)null : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.nQuantity", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                    a.nQuantity = (string.IsNullOrWhiteSpace(data[i]) ? (int?)null : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.lOnSite", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.lOnSite = (string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.lNonTracked", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.lNonTracked = (string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]));
                i = GetDataIndex("Assets.lOptional", importDefinitions, out lastFieldProcessed);
                if (i > -1) a.lOptional = string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]);
                // A new asset is the only case that calls Insert. Only new assets are stamped with
                // this import's nImportUID, so an existing asset keeps the import id it already
                // had.
                if (a.tAddTime.Ticks == 0)
                {
                    a.nImportUID = nImportUID;
                    i = GetDataIndex("Assets.lActive", importDefinitions, out lastFieldProcessed);
                    // Without an lActive column, the value used is 0, but in that case it is never
                    // assigned, because the update below runs only when the column exists.
                    int lActive = i > -1 ? System.Convert.ToInt32(data[i]) : 0;

                    // need to insert unchanged record then update the active field if needed.  This is to get the proper value in tActiveTime.
                    a.Insert(db); 
                    // Each LogMessage call takes the message twice: once through L.__ for the
                    // current language and once through L.GetEN in English.
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_ASSET_CREATED_MSG"), a.cID), string.Format(L.GetEN("NEW_ASSET_CREATED_MSG"), a.cID), nImportUID, percentComplete, session, "");

                    i = GetDataIndex("Assets.lActive", importDefinitions, out lastFieldProcessed);
                    if (i > -1)
                    {
                        // Convert.ToInt32 throws on a blank or non-numeric lActive, and a null
                        // string gives 0. The value is converted before the insert, so a bad
                        // value fails the row before anything is saved.
                        a.lActive = lActive;
                        // This second save after Insert is what applies lActive.
                        a.Update(db);
                        if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("ASSET_UPDATED_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("ASSET_UPDATED_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
                    }
                }
                else if (impSetup.lUpdateExistingData != 0)
                {
                    // Updating an existing asset also moves it to the row's type t, replacing its
                    // previous nTypeUID.
                    a.nTypeUID = t.nTypeUID;
                    if (a.lDeleted != 0)
                    {
                        // A deleted asset that appears in the import is restored by clearing
                        // lDeleted, and this is logged.
                        a.lDeleted = 0;

                        if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("ASSET_UNDELETED_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("ASSET_UNDELETED_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
                    }

                    i = GetDataIndex("Assets.lActive", importDefinitions, out lastFieldProcessed);
                    // Unlike the new-asset path, a blank lActive here throws straight from
                    // Convert.ToInt32, after the other fields were already set on the object.
                    if (i > -1) a.lActive = System.Convert.ToInt32(data[i]);

                    a.Update(db);

                    // Work orders are refreshed only when the facility or the department differs
                    // from the values captured at the start. Update runs first, so the change is
                    // already saved.
                    if (oldFacility != a.nFacilityUID || oldDepartment != a.nDepartmentUID)
                        AssetHelper.UpdateFacilitiesOnWorkOrders(a.nAssetUID);
                    // The same facility or department change also records an audit reason under
                    // the current user.
                    if ((oldFacility != a.nFacilityUID || oldDepartment != a.nDepartmentUID))
                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM Import");
                    if (sbLog != null) LogMessage (ref sbLog, String.Format(L.__("ASSET_UPDATED_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("ASSET_UPDATED_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
                }
                else
                {
                    // With updates turned off, an existing asset is only logged as found. This
                    // branch calls neither Insert nor Update.
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("ASSET_FOUND_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("ASSET_FOUND_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
                }
                // The asset is returned on all three paths, so the caller gets the same object
                // whether it was inserted, updated or only found.
                return a;
            }
        }
    }
}

/*
 * Maps one row of import data onto a part record and onto four kinds of link records: call sheet
 * to part, type to part, asset to file and call sheet to file. Each method asks GetDataIndex where
 * a target field sits in the row, and -1 means the field is not mapped and is skipped. It then
 * fetches or creates the record through a FindOrMake helper, copies the mapped values onto it, and
 * uses tAddTime.Ticks == 0 to choose between Insert and Update. Existing records are saved only
 * when impSetup.lUpdateExistingData is non-zero. The link methods take records that are already
 * resolved, so the part, call sheet, type, asset or file must exist first.
 */
namespace bravator.Helpers
{
   using System;
   using System.IO;
   using System.Text;
   using System.Web;
   using bravator.Models;
   using Part = bravator.Models.Part;
   using System.Web.Script.Serialization;
   using Microsoft.Data.SqlClient;

   public partial class ImportHelper
   {

        #region supporting methods

        /// <summary>
        /// Builds or refreshes one Part from a row and returns it, or returns null when data is
        /// null. The out parameter lastFieldProcessed is overwritten by every GetDataIndex call, so
        /// if a conversion below throws, it names the field being read. The missingTableField
        /// parameter is set only when the part number mapping is absent.
        /// </summary>
        private static Part SetPart(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Cleared first so that callers see an empty value on every path except the missing
            // part number case.
            missingTableField = string.Empty;

            // The part number column is the lookup key and is required. The index check comes
            // before the null data check, so a definition without this column throws even when no
            // row is supplied.
            int i = GetDataIndex("Parts.cPartNumber", importDefinitions, out lastFieldProcessed);
            if (i == -1)
            {
                missingTableField = "Parts.cPartNumber";
                throw new ApplicationException(L.__("PART_MISSING_IN_DEFINITION_MSG", context));
            }

            // Reached only after the definitions have passed the part number check above.
            if (data == null) return null;

            // The part is found or created from the part number cell. The returned object may be
            // new and not yet persisted, which is detected later through tAddTime.
            Part p = FindOrMakePart(data[i], db, nImportUID, ref sbLog, false);
            if (p == null)
                throw new ApplicationException(L.__("PART_NOT_DEFINED_ERROR_MSG", context));

            // Manufacturer
            i = GetDataIndex("Parts.nManufacturerUID", importDefinitions, out lastFieldProcessed);
            // The manufacturer cell is resolved to a facility, and the update flag comes from
            // impSetup. Its nFacilityUID is read straight from the result.
            if (i > -1)
                p.nManufacturerUID = FindOrMakeFacility(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, true, false, false, false, true).nFacilityUID;

            // Category
            i = GetDataIndex("Parts.nCategoryUID", importDefinitions, out lastFieldProcessed);
            // The category is resolved within the "Parts" scope, and only its UID is stored on the
            // part.
            if (i > -1)
                p.nCategoryUID = FindOrMakeCategory(data[i], "Parts", db, nImportUID, ref sbLog).nCategoryUID;

            // Inventory By
            i = GetDataIndex("Parts.nInventoryByUID", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nInventoryByUID = string.IsNullOrWhiteSpace(data[i]) ? (Guid?)null : FindOrMakeUser(data[i], db, nImportUID, ref sbLog).nUserUID;

            // Description
            i = GetDataIndex("Parts.cDescription", importDefinitions, out lastFieldProcessed);
            // Text fields are copied as they stand. An empty cell in a mapped column overwrites
            // the existing value with an empty string.
            if (i > -1)
                p.cDescription = data[i];

            // PhysicalLocation
            i = GetDataIndex("Parts.cPhysicalLocation", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cPhysicalLocation = data[i];

            // Supplier
            i = GetDataIndex("Parts.cSupplier", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cSupplier = data[i];

            // StockNumber
            i = GetDataIndex("Parts.cStockNumber", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cStockNumber = data[i];

            // LastPurchaseAmount
            i = GetDataIndex("Parts.cLastPurchaseAmount", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cLastPurchaseAmount = data[i];

            // PartNumber
            i = GetDataIndex("Parts.cPartNumber", importDefinitions, out lastFieldProcessed);
            // Re-reads the same column used for the lookup above, so cPartNumber is set to the key
            // text from the row.
            if (i > -1)
                p.cPartNumber = data[i];

            // LeadTime
            i = GetDataIndex("Parts.cLeadTime", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cLeadTime = data[i];

            // PartClass
            i = GetDataIndex("Parts.cClass", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cClass = data[i];

            // PartGroup
            i = GetDataIndex("Parts.cGroup", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cGroup = data[i];

            // PartFamily
            i = GetDataIndex("Parts.cFamily", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cFamily = data[i];

            // UOM
            i = GetDataIndex("Parts.cUOM", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cUOM = data[i];

            // CostMethod
            i = GetDataIndex("Parts.cCostmethod", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cCostmethod = data[i];

            // Weight
            i = GetDataIndex("Parts.cWeight", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cWeight = data[i];

            // ShippingCode
            i = GetDataIndex("Parts.cShippingCode", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.cShippingCode = data[i];

            // QuantityOnHand
            i = GetDataIndex("Parts.nQuantityonhand", importDefinitions, out lastFieldProcessed);
            // Numeric fields treat a blank or whitespace cell as null. Any other text goes through
            // Convert.ToDecimal under the current culture, so "12.5" gives 12.5 where "." is the
            // decimal separator, and text that does not parse throws.
            if (i > -1)
                p.nQuantityonhand = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            // ItemCost
            i = GetDataIndex("Parts.nItemCost", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nItemCost = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            // ForeignItemCost
            i = GetDataIndex("Parts.nForeignItemCost", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nForeignItemCost = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            // QuantityReOrder
            i = GetDataIndex("Parts.nQuantityReOrder", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nQuantityReOrder = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            // OrderLevel
            i = GetDataIndex("Parts.nOrderLevel", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nOrderLevel = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            // ItemPrice
            i = GetDataIndex("Parts.nItemPrice", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nItemPrice = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);
            
            // SoldToDate
            i = GetDataIndex("Parts.nSoldToDate", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nSoldToDate = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);
            
            // SoldFromDate
            i = GetDataIndex("Parts.nSoldFromDate", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nSoldFromDate = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);
            
            // SoldLastYear
            i = GetDataIndex("Parts.nSoldLastYear", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.nSoldLastYear = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            // LastDatePurchased
            i = GetDataIndex("Parts.tLastDatePurchased", importDefinitions, out lastFieldProcessed);
            // Date cells are converted by GetDateTime using the import setup. Whatever it returns,
            // including null, is assigned directly.
            if (i > -1)
                p.tLastDatePurchased = GetDateTime(data[i], impSetup);

            // SellFromDate
            i = GetDataIndex("Parts.tSellFromDate", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.tSellFromDate = GetDateTime(data[i], impSetup);
            
            // ActiveDate
            i = GetDataIndex("Parts.tActiveDate", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.tActiveDate = GetDateTime(data[i], impSetup);
            
            // InventoryDate
            i = GetDataIndex("Parts.tInventoryDate", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.tInventoryDate = GetDateTime(data[i], impSetup);

            // Taxable
            i = GetDataIndex("Parts.lTaxable", importDefinitions, out lastFieldProcessed);
            // Unlike NonTracked and Discontinued below, a blank cell here is not defaulted, so
            // Convert.ToInt32 must parse it. For example, "1" gives 1 and "0" gives 0.
            if (i > -1)
                p.lTaxable = Convert.ToInt32(data[i]);

            // Shippable
            i = GetDataIndex("Parts.lShippable", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.lShippable = Convert.ToInt32(data[i]);

            // NonTracked
            i = GetDataIndex("Parts.lNonTracked", importDefinitions, out lastFieldProcessed);
            // A blank or whitespace cell becomes 0. Otherwise the text is parsed as an integer.
            if (i > -1)
                p.lNonTracked = string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]);
            
            // Discontinued
            i = GetDataIndex("Parts.lDiscontinued", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.lDiscontinued = string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]);

            // Notes
            i = GetDataIndex("Parts.mNotes", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                p.mNotes = data[i];

            // Storage Lab
            i = GetDataIndex("Parts.nStorageLabUID", importDefinitions, out lastFieldProcessed);

            // The null-conditional operator leaves nStorageLabUID null when the storage lab lookup
            // returns null. The next line turns that case into an error.
            if (i > -1)
                p.nStorageLabUID = FindOrMakePartStorageLab(data[i], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, true)?.nFacilityUID;

            // Applies only when the storage lab column is mapped. An unmapped column leaves the
            // part's storage lab as it was, even if that is null.
            if (i > -1 && !p.nStorageLabUID.HasValue) throw new ApplicationException(L.__("INVALID_STORAGE_LAB", context));
             
            // A default tAddTime, with zero ticks, marks a part that was created by FindOrMakePart
            // and has not been inserted yet.
            if (p.tAddTime.Ticks == 0)
            {
                // New records are stamped with the current import UID. Existing records keep the
                // value they already have.
                p.nImportUID = nImportUID;
                i = GetDataIndex("Parts.lActive", importDefinitions, out lastFieldProcessed);
                // The active flag is read before Insert and applied afterwards. It falls back to 0
                // when the column is unmapped, but in that case it is never applied, because the
                // block below is skipped.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                p.Insert(db);
                // Logging happens only when a log builder is supplied. Each message is passed both
                // localized and in English.
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_PART_CREATED_MSG"), p.cPartNumber), string.Format(L.GetEN("NEW_PART_CREATED_MSG"), p.cPartNumber), nImportUID, percentComplete, session);

                // When lActive is mapped, a new part gets a second round trip: Insert, then Update
                // with the captured flag. With the cell "1", the part is inserted, set to lActive
                // = 1, updated, and two log lines are written.
                i = GetDataIndex("Parts.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    p.lActive = lActive;
                    p.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("PART_UPDATED_MSG"), p.cPartNumber), string.Format(L.GetEN("PART_UPDATED_MSG"), p.cPartNumber), nImportUID, percentComplete, session);
                }
            }
            else
            {
                // An existing part is saved only when the setup allows updating existing data. In
                // both cases the field values above have already been changed on the in-memory
                // object.
                if (impSetup.lUpdateExistingData != 0)
                {
                    i = GetDataIndex("Parts.lActive", importDefinitions, out lastFieldProcessed);
                    // Unlike the insert path, the active flag here is assigned directly before the
                    // single Update.
                    if (i > -1)
                        p.lActive = Convert.ToInt32(data[i]);
 
                    p.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("PART_UPDATED_MSG"), p.cPartNumber), string.Format(L.GetEN("PART_UPDATED_MSG"), p.cPartNumber), nImportUID, percentComplete, session);
                }
                else
                {
                    // With updates disabled, nothing is saved and only a "found" message is
                    // logged.
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("PART_FOUND_MSG"), p.cPartNumber), string.Format(L.GetEN("PART_FOUND_MSG"), p.cPartNumber), nImportUID, percentComplete, session);
                }
            }

            return p;
        }

        /// <summary>
        /// Creates or refreshes the link between a call sheet and a part, keyed by their two UIDs,
        /// and fills it from the row. It returns null when data is null.
        /// </summary>
        private static CallSheetPartsLink SetCallSheetPartsLink(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, CallSheet cs, Part p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            // Cleared here because no required-field lookup runs before the possible early return
            // below.
            lastFieldProcessed = string.Empty;

            if (data == null) return null;

            // The link is looked up or created by the call sheet UID and part UID pair. Any value
            // assigned below lands on that single record.
            CallSheetPartsLink csl = FindOrMakeCallSheetPartsLink(cs.nCallSheetUID, p.nPartUID, db, nImportUID, ref sbLog, false);
            if (csl == null)
                throw new ApplicationException(L.__("PART_NOT_DEFINED_ERROR_MSG", context));

            // Job Number
            int i = GetDataIndex("CallSheetPartsLink.nJobNumberUID", importDefinitions, out lastFieldProcessed);
            // The job number cell is resolved to a job number record, and only its UID is kept on
            // the link.
            if (i > -1)
                csl.nJobNumberUID = FindOrMakeJobNumber(data[i], db, nImportUID, ref sbLog).nJobNumberUID;

            // UsedDate
            i = GetDataIndex("CallSheetPartsLink.tUsedDate", importDefinitions, out lastFieldProcessed);
            if (i > -1)
            {
                // Unlike the date fields in SetPart, a date that yields null leaves the existing
                // tUsedDate unchanged instead of clearing it.
                DateTime? tUsedDate = GetDateTime(data[i], impSetup);
                if (tUsedDate != null) csl.tUsedDate = (DateTime)tUsedDate;
            }

            // Quantity
            i = GetDataIndex("CallSheetPartsLink.nQuantity", importDefinitions, out lastFieldProcessed);
            // Quantity and cost have no blank guard, so a mapped column must hold text that
            // Convert can parse.
            if (i > -1)
                csl.nQuantity = Convert.ToInt32(data[i]);

            // Cost
            i = GetDataIndex("CallSheetPartsLink.nCost", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                csl.nCost = Convert.ToDecimal(data[i]);

            // Zero ticks marks a link that has not been inserted yet, following the same insert
            // then optional Update pattern as SetPart.
            if (csl.tAddTime.Ticks == 0)
            {
                csl.nImportUID = nImportUID;
                i = GetDataIndex("CallSheetPartsLink.lActive", importDefinitions, out lastFieldProcessed);
                // The captured active flag is applied after Insert only when the column is mapped.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                csl.Insert(db);
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_WORK_ORDER_PART_LINK_CREATED_MSG"), cs.nCallSheetUID, p.nPartUID), string.Format(L.GetEN("NEW_WORK_ORDER_PART_LINK_CREATED_MSG"), cs.nCallSheetUID, p.nPartUID), nImportUID, percentComplete, session);

                i = GetDataIndex("CallSheetPartsLink.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    csl.lActive = lActive;
                    csl.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_PART_LINK_UPDATED_MSG"), cs.nCallSheetUID, p.nPartUID), string.Format(L.GetEN("WORK_ORDER_PART_LINK_UPDATED_MSG"), cs.nCallSheetUID, p.nPartUID), nImportUID, percentComplete, session);
                }
            }
            else
            {
                // An existing link is saved only when lUpdateExistingData is non-zero.
                if (impSetup.lUpdateExistingData != 0)
                {
                    i = GetDataIndex("CallSheetPartsLink.lActive", importDefinitions, out lastFieldProcessed);
                    if (i > -1)
                        csl.lActive = Convert.ToInt32(data[i]);
 
                    csl.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_PART_LINK_UPDATED_MSG"), cs.nCallSheetUID, p.nPartUID), string.Format(L.GetEN("WORK_ORDER_PART_LINK_UPDATED_MSG"), cs.nCallSheetUID, p.nPartUID), nImportUID, percentComplete, session);
                }
                else
                {
                    // The "found" message identifies the link as "callSheetUID<>partUID", with
                    // both GUIDs joined by "<>".
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_PART_LINK_FOUND_FOR_MSG"), string.Format("{0}<>{1}", cs.nCallSheetUID, p.nPartUID)), string.Format(L.GetEN("WORK_ORDER_PART_LINK_FOUND_FOR_MSG"), string.Format("{0}<>{1}", cs.nCallSheetUID, p.nPartUID)), nImportUID, percentComplete, session);
                }
            }

            return csl;
        }

        /// <summary>
        /// Creates or refreshes the link between a type and a part from the row and returns it, or
        /// returns null when data is null. Only quantity and the active flag are read from the row.
        /// </summary>
        private static TypePartsLink SetTypePartsLink(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, bravator.Models.Type t, Part p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            if (data == null) return null;

            // The link is keyed by the type UID and part UID. A null result is reported with the
            // part-not-defined message.
            TypePartsLink tpl = FindOrMakeTypePartsLink(t.nTypeUID, p.nPartUID, db, nImportUID, ref sbLog, false);
            if (tpl == null)
                throw new ApplicationException(L.__("PART_NOT_DEFINED_ERROR_MSG", context));

            // Quantity
            int i = GetDataIndex("TypePartsLink.nQuantity", importDefinitions, out lastFieldProcessed);
            // Quantity must parse as an integer when mapped. For example, "3" gives 3, and a blank
            // cell throws.
            if (i > -1)
                tpl.nQuantity = Convert.ToInt32(data[i]);

            // The same new-record test is used here: default tAddTime means the link still needs
            // to be inserted.
            if (tpl.tAddTime.Ticks == 0)
            {
                tpl.nImportUID = nImportUID;
                i = GetDataIndex("TypePartsLink.lActive", importDefinitions, out lastFieldProcessed);
                // The active flag is read before Insert and written back with a separate Update,
                // but only if the column is mapped.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                tpl.Insert(db);
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_TYPE_PART_LINK_CREATED_MSG"), t.nTypeUID, p.nPartUID), string.Format(L.GetEN("NEW_TYPE_PART_LINK_CREATED_MSG"), t.nTypeUID, p.nPartUID), nImportUID, percentComplete, session);

                i = GetDataIndex("TypePartsLink.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    tpl.lActive = lActive;
                    tpl.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("TYPE_PART_LINK_UPDATED_MSG"), t.nTypeUID, p.nPartUID), string.Format(L.GetEN("TYPE_PART_LINK_UPDATED_MSG"), t.nTypeUID, p.nPartUID), nImportUID, percentComplete, session);
                }
            }
            else
            {
                // Without the update setting, an existing link is left unsaved and only logged as
                // found.
                if (impSetup.lUpdateExistingData != 0)
                {
                    i = GetDataIndex("TypePartsLink.lActive", importDefinitions, out lastFieldProcessed);
                    if (i > -1)
                        tpl.lActive = Convert.ToInt32(data[i]);

                    tpl.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("TYPE_PART_LINK_UPDATED_MSG"), t.nTypeUID, p.nPartUID), string.Format(L.GetEN("TYPE_PART_LINK_UPDATED_MSG"), t.nTypeUID, p.nPartUID), nImportUID, percentComplete, session);
                }
                else
                {
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("TYPE_PART_LINK_FOUND_FOR_MSG"), string.Format("{0}<>{1}", t.nTypeUID, p.nPartUID)), string.Format(L.GetEN("TYPE_PART_LINK_FOUND_FOR_MSG"), string.Format("{0}<>{1}", t.nTypeUID, p.nPartUID)), nImportUID, percentComplete, session);
                }
            }

            return tpl;
        }

        /// <summary>
        /// Creates or refreshes the link between an asset and a file from the row, reading the
        /// private and active flags. It returns null when data is null. This method takes no
        /// HttpContext.
        /// </summary>
        private static AssetFile SetAssetFile(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Asset a, bravator.Models.File f, out string missingTableField, out string lastFieldProcessed)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            if (data == null) return null;

            // The link is keyed by the asset UID and file UID, and the result is used directly by
            // the assignments below.
            AssetFile af = FindOrMakeAssetFile(a.nAssetUID, f.nFileUID, db, nImportUID, ref sbLog, false);

            // Private
            int i = GetDataIndex("AssetFiles.lPrivate", importDefinitions, out lastFieldProcessed);
            // The private flag is parsed as an integer whenever the column is mapped.
            if (i > -1)
                af.lPrivate = Convert.ToInt32(data[i]);

            // A link not yet inserted gets the import UID, an Insert, and then an Update when
            // lActive is mapped.
            if (af.tAddTime.Ticks == 0)
            {
                af.nImportUID = nImportUID;
                i = GetDataIndex("AssetFiles.lActive", importDefinitions, out lastFieldProcessed);
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                af.Insert(db);
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_ASSET_FILE_CREATED_MSG"), a.nAssetUID, f.nFileUID), string.Format(L.GetEN("NEW_ASSET_FILE_CREATED_MSG"), a.nAssetUID, f.nFileUID), nImportUID, percentComplete, session);

                i = GetDataIndex("AssetFiles.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    af.lActive = lActive;
                    af.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("ASSET_FILE_UPDATED_MSG"), a.nAssetUID, f.nFileUID), string.Format(L.GetEN("ASSET_FILE_UPDATED_MSG"), a.nAssetUID, f.nFileUID), nImportUID, percentComplete, session);
                }
            }
            else
            {
                // Existing links are updated only when the setup allows it. Otherwise only a
                // "found" entry naming "assetUID<>fileUID" is logged.
                if (impSetup.lUpdateExistingData != 0)
                {
                    i = GetDataIndex("AssetFiles.lActive", importDefinitions, out lastFieldProcessed);
                    if (i > -1)
                        af.lActive = Convert.ToInt32(data[i]);

                    af.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("ASSET_FILE_UPDATED_MSG"), a.nAssetUID, f.nFileUID), string.Format(L.GetEN("ASSET_FILE_UPDATED_MSG"), a.nAssetUID, f.nFileUID), nImportUID, percentComplete, session);
                }
                else
                {
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("ASSET_FILE_FOUND_FOR_MSG"), string.Format("{0}<>{1}", a.nAssetUID, f.nFileUID)), string.Format(L.GetEN("ASSET_FILE_FOUND_FOR_MSG"), string.Format("{0}<>{1}", a.nAssetUID, f.nFileUID)), nImportUID, percentComplete, session);
                }
            }

            return af;
        }

        /// <summary>
        /// Creates or refreshes the link between a call sheet and a file from the row, reading the
        /// private, certificate, current certificate, certificate export and active flags. It
        /// returns null when data is null.
        /// </summary>
        private static CallSheetFile SetCallSheetFile(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, CallSheet cs, bravator.Models.File f, out string missingTableField, out string lastFieldProcessed)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            if (data == null) return null;

            // The link is keyed by the call sheet UID and file UID.
            CallSheetFile csf = FindOrMakeCallSheetFile(cs.nCallSheetUID, f.nFileUID, db, nImportUID, ref sbLog, false);

            // Private
            int i = GetDataIndex("CallSheetFiles.lPrivate", importDefinitions, out lastFieldProcessed);
            // Each flag below is parsed with Convert.ToInt32 when its column is mapped, and a
            // column that is not mapped leaves the existing value in place.
            if (i > -1)
                csf.lPrivate = Convert.ToInt32(data[i]);

            // Certificate
            i = GetDataIndex("CallSheetFiles.lCert", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                csf.lCert = Convert.ToInt32(data[i]);

            // Current Certificate
            i = GetDataIndex("CallSheetFiles.lCertCurrent", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                csf.lCertCurrent = Convert.ToInt32(data[i]);

            // Certificate Export
            i = GetDataIndex("CallSheetFiles.lCertExport", importDefinitions, out lastFieldProcessed);
            if (i > -1)
                csf.lCertExport = Convert.ToInt32(data[i]);

            // New links take the import UID and are inserted. The active flag captured before
            // Insert is then applied by an extra Update when mapped.
            if (csf.tAddTime.Ticks == 0)
            {
                csf.nImportUID = nImportUID;
                i = GetDataIndex("CallSheetFiles.lActive", importDefinitions, out lastFieldProcessed);
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                csf.Insert(db);
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_CALLSHEET_FILE_CREATED_MSG"), cs.nCallSheetUID, f.nFileUID), string.Format(L.GetEN("NEW_CALLSHEET_FILE_CREATED_MSG"), cs.nCallSheetUID, f.nFileUID), nImportUID, percentComplete, session);

                i = GetDataIndex("CallSheetFiles.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    csf.lActive = lActive;
                    csf.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("CALLSHEET_FILE_UPDATED_MSG"), cs.nCallSheetUID, f.nFileUID), string.Format(L.GetEN("CALLSHEET_FILE_UPDATED_MSG"), cs.nCallSheetUID, f.nFileUID), nImportUID, percentComplete, session);
                }
            }
            else
            {
                // An existing link is saved only when lUpdateExistingData is non-zero. Otherwise a
                // "found" message naming "callSheetUID<>fileUID" is logged and nothing is written.
                if (impSetup.lUpdateExistingData != 0)
                {
                    i = GetDataIndex("CallSheetFiles.lActive", importDefinitions, out lastFieldProcessed);
                    if (i > -1)
                        csf.lActive = Convert.ToInt32(data[i]);

                    csf.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("CALLSHEET_FILE_UPDATED_MSG"), cs.nCallSheetUID, f.nFileUID), string.Format(L.GetEN("CALLSHEET_FILE_UPDATED_MSG"), cs.nCallSheetUID, f.nFileUID), nImportUID, percentComplete, session);
                }
                else
                {
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("CALLSHEET_FILE_FOUND_FOR_MSG"), string.Format("{0}<>{1}", cs.nCallSheetUID, f.nFileUID)), string.Format(L.GetEN("CALLSHEET_FILE_FOUND_FOR_MSG"), string.Format("{0}<>{1}", cs.nCallSheetUID, f.nFileUID)), nImportUID, percentComplete, session);
                }
            }

            return csf;
        }

        #endregion

    }

}

/*
 * Applies one parsed import row to three kinds of record: an asset's extension record, an address
 * tied to a facility, and an asset log entry. Each method follows the same steps. It asks
 * GetDataIndex which row column feeds each "Table.Field" key and skips any key that resolves to
 * -1. It then finds or creates the record, copies and converts the mapped cells onto it, and
 * inserts it if new, updates it if the import setup allows updating existing data, or only logs
 * that it was found. Because the out parameter lastFieldProcessed is overwritten by every lookup,
 * a conversion exception leaves it holding the lookup that was current when it was thrown.
 */
using System;
using System.Data.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using bravator.Models;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Fills the extension record of asset a from the row and saves it. No column is required
        /// here, so missingTableField is always empty on return. A definition with no AssetEx
        /// mappings at all still finds or creates the record and goes through the save branch
        /// below.
        /// </summary>
        private static AssetEx SetAssetEx(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Asset a, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Both out values are assigned before the early return, because C# requires out
            // parameters to be set on every path, including the null-data one.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            // Null data returns before the record is looked up. Unlike the other two methods,
            // nothing about the definition is checked in that case.
            if (data == null) return null;

            // The record is found or made from the parent asset. A null result aborts the row with
            // a localized exception instead of returning null, so the caller can tell a failed
            // lookup from the null-data return.
            AssetEx ret = FindOrMakeAssetEx(a, db, nImportUID, ref sbLog, false);
            if (ret == null) throw new ApplicationException(L.__("ASSET_EX_NOT_DEFINED_ERROR_MSG", context));

            int idx;
            // When HasFieldGroup reports no cField mapping, all thirty-five lookups are skipped.
            // Inside the block each field is still resolved on its own and left untouched when
            // unmapped, so a definition can map any subset of the text columns.
            if (HasFieldGroup("AssetEx.cField", importDefinitions))
            {
                // Text cells are copied as they are, without trimming. An empty cell overwrites
                // the stored value with an empty string rather than leaving it alone.
                idx = GetDataIndex("AssetEx.cField1", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField1 = data[idx];
                idx = GetDataIndex("AssetEx.cField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField2 = data[idx];
                idx = GetDataIndex("AssetEx.cField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField3 = data[idx];
                idx = GetDataIndex("AssetEx.cField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField4 = data[idx];
                idx = GetDataIndex("AssetEx.cField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField5 = data[idx];
                idx = GetDataIndex("AssetEx.cField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField6 = data[idx];
                idx = GetDataIndex("AssetEx.cField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField7 = data[idx];
                idx = GetDataIndex("AssetEx.cField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField8 = data[idx];
                idx = GetDataIndex("AssetEx.cField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField9 = data[idx];
                idx = GetDataIndex("AssetEx.cField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField10 = data[idx];
                idx = GetDataIndex("AssetEx.cField11", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField11 = data[idx];
                idx = GetDataIndex("AssetEx.cField12", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField12 = data[idx];
                idx = GetDataIndex("AssetEx.cField13", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField13 = data[idx];
                idx = GetDataIndex("AssetEx.cField14", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField14 = data[idx];
                idx = GetDataIndex("AssetEx.cField15", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField15 = data[idx];
                idx = GetDataIndex("AssetEx.cField16", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField16 = data[idx];
                idx = GetDataIndex("AssetEx.cField17", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField17 = data[idx];
                idx = GetDataIndex("AssetEx.cField18", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField18 = data[idx];
                idx = GetDataIndex("AssetEx.cField19", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField19 = data[idx];
                idx = GetDataIndex("AssetEx.cField20", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField20 = data[idx];
                idx = GetDataIndex("AssetEx.cField21", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField21 = data[idx];
                idx = GetDataIndex("AssetEx.cField22", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField22 = data[idx];
                idx = GetDataIndex("AssetEx.cField23", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField23 = data[idx];
                idx = GetDataIndex("AssetEx.cField24", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField24 = data[idx];
                idx = GetDataIndex("AssetEx.cField25", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField25 = data[idx];
                idx = GetDataIndex("AssetEx.cField26", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField26 = data[idx];
                idx = GetDataIndex("AssetEx.cField27", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField27 = data[idx];
                idx = GetDataIndex("AssetEx.cField28", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField28 = data[idx];
                idx = GetDataIndex("AssetEx.cField29", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField29 = data[idx];
                idx = GetDataIndex("AssetEx.cField30", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField30 = data[idx];
                idx = GetDataIndex("AssetEx.cField31", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField31 = data[idx];
                idx = GetDataIndex("AssetEx.cField32", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField32 = data[idx];
                idx = GetDataIndex("AssetEx.cField33", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField33 = data[idx];
                idx = GetDataIndex("AssetEx.cField34", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField34 = data[idx];
                idx = GetDataIndex("AssetEx.cField35", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.cField35 = data[idx];
            }

            // Date columns follow the same group gate as the text columns. Each mapped cell is
            // passed with impSetup to GetDateTime, and its result replaces the stored value.
            if (HasFieldGroup("AssetEx.tField", importDefinitions))
            {
                idx = GetDataIndex("AssetEx.tField1", importDefinitions, out lastFieldProcessed);
                // Whatever GetDateTime returns, null included, is assigned directly. This differs
                // from AssetLog.tLogDate further down, which keeps its old value when the result
                // is null.
                if (idx > -1) ret.tField1 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField2 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField3 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField4 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField5 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField6 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField7 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField8 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField9 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("AssetEx.tField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.tField10 = GetDateTime(data[idx], impSetup);
            }

            // Decimal columns are gated the same way. Each mapped cell is either turned into null
            // or parsed, as described for the first field.
            if (HasFieldGroup("AssetEx.nField", importDefinitions))
            {
                idx = GetDataIndex("AssetEx.nField1", importDefinitions, out lastFieldProcessed);
                // Empty or whitespace-only cells become null, not zero. Any other text goes
                // through Convert.ToDecimal, which parses with the current culture. For example, "
                // " stores null and "12.50" stores 12.50 where the culture uses a dot separator.
                // Text such as "n/a" throws FormatException, ending the row with
                // lastFieldProcessed still set by this field's lookup.
                if (idx > -1) ret.nField1 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField2 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField3 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField4 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField5 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField6 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField7 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField8 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField9 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
                idx = GetDataIndex("AssetEx.nField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.nField10 = string.IsNullOrWhiteSpace(data[idx]) ? (decimal?)null : Convert.ToDecimal(data[idx]);
            }

            // Integer columns use the same null-on-blank rule as the decimal columns.
            if (HasFieldGroup("AssetEx.lField", importDefinitions))
            {
                idx = GetDataIndex("AssetEx.lField1", importDefinitions, out lastFieldProcessed);
                // Convert.ToInt32 rejects more than the decimal parse does. "7" stores 7, "7.0"
                // throws FormatException, and "3000000000" throws OverflowException because it
                // exceeds the int range.
                if (idx > -1) ret.lField1 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField2 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField3 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField4 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField5 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField6 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField7 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField8 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField9 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
                idx = GetDataIndex("AssetEx.lField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lField10 = string.IsNullOrWhiteSpace(data[idx]) ? (int?)null : Convert.ToInt32(data[idx]);
            }

            // The two m fields are not behind a HasFieldGroup check, so their lookups run for
            // every row. They are copied verbatim like the text columns.
            idx = GetDataIndex("AssetEx.mField1", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.mField1 = data[idx];
            idx = GetDataIndex("AssetEx.mField2", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.mField2 = data[idx];

            // The code treats a zero tAddTime as a record not yet stored and inserts it. Only this
            // branch stamps nImportUID, so an existing record that is updated keeps the import id
            // it already had.
            if (ret.tAddTime.Ticks == 0)
            {
                ret.nImportUID = nImportUID;
                idx = GetDataIndex("AssetEx.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is converted before Insert, so a value such as "yes" throws while
                // nothing has been written. An empty cell throws too, since there is no blank
                // check here. An unmapped column gives 0, but that 0 is never applied, because the
                // assignment below runs only when the column is mapped.
                int lActive = idx > -1 ? Convert.ToInt32(data[idx]) : 0;
                // Insert runs before the imported lActive is applied, so the new row is first
                // written with whatever lActive the record already held.
                ret.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_ASSET_EX_CREATED_FOR_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("NEW_ASSET_EX_CREATED_FOR_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
                idx = GetDataIndex("AssetEx.lActive", importDefinitions, out lastFieldProcessed);
                // The lActive column is resolved again. When it is mapped, the imported value is
                // written by a second Update. A new record with a mapped lActive therefore costs
                // an insert and an update, and logs both a created and an updated message.
                if (idx > -1)
                {
                    ret.lActive = lActive;
                    ret.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ASSET_EX_UPDATED_FOR_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("ASSET_EX_UPDATED_FOR_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // For an existing record, lActive is converted and set just before the single
                // Update. An empty cell throws FormatException here, as in the insert branch.
                idx = GetDataIndex("AssetEx.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lActive = Convert.ToInt32(data[idx]);
                ret.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ASSET_EX_UPDATED_FOR_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("ASSET_EX_UPDATED_FOR_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
            }
            else
            {
                // Found but not updatable: this method calls neither Insert nor Update and only
                // logs a found message. The object, with the row's values already copied onto it,
                // is still returned.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ASSET_EX_FOUND_MSG"), a.cID, a.cBarcode), string.Format(L.GetEN("ASSET_EX_FOUND_MSG"), a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
            }

            return ret;
        }

        /// <summary>
        /// Finds or creates an address for a facility and fills it from the row. The facility, type
        /// and first address line columns are required. Each check sets missingTableField to the
        /// missing key before throwing, so the caller can report which mapping is absent.
        /// </summary>
        private static Address SetAddress(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            // All three required mappings are checked before the null-data return. Calling with
            // null data therefore only validates the definition, returning null when all three are
            // present and throwing otherwise.
            int idx = GetDataIndex("Addresses.nFacilityUID", importDefinitions, out lastFieldProcessed);
            if (idx == -1)
            {
                missingTableField = "Addresses.nFacilityUID";
                throw new ApplicationException(L.__("ADDRESS_FACILITY_MISSING_IN_DEFINITION_MSG", context));
            }
            // The type and first-line indexes are held in their own variables, because idx is
            // reused for the facility column and later for every optional field.
            int idxType = GetDataIndex("Addresses.cType", importDefinitions, out lastFieldProcessed);
            if (idxType == -1)
            {
                missingTableField = "Addresses.cType";
                throw new ApplicationException(L.__("ADDRESS_TYPE_MISSING_DEFINITION_ERROR_MSG", context));
            }
            // This is the last required check, so lastFieldProcessed reflects it if the definition
            // is valid and data is null.
            int idxAddress1 = GetDataIndex("Addresses.cAddress1", importDefinitions, out lastFieldProcessed);
            if (idxAddress1 == -1)
            {
                missingTableField = "Addresses.cAddress1";
                throw new ApplicationException(L.__("ADDRESS_MISSING_DEFINITION_ERROR_MSG", context));
            }

            // The null-data return comes only after the definition checks.
            if (data == null) return null;

            // The facility is found or made from the cell's text, with the update-existing setting
            // passed as a flag. Only its nFacilityUID is used after that, and the remaining flags
            // are passed as fixed values.
            Guid facilityUID = FindOrMakeFacility(data[idx], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, false, false, false, true).nFacilityUID;
            // The address is matched by facility, the type and the first address line.
            // The type is translated to its English lookup value first, so the lookup uses the
            // same text that is stored.
            Address ret = FindOrMakeAddress(facilityUID, GetEnglishLookupValueOrDefault(db, context, "Addresses", "cType", data[idxType]), data[idxAddress1], db, nImportUID, ref sbLog, false);
            // A null address aborts the row with a localized exception.
            if (ret == null) throw new ApplicationException(L.__("ADDRESS_NOT_DEFINED_ERROR_MSG", context));

            // cType is set again through the same translation used for the lookup, so the stored
            // type matches the key the address was found by. cAddress1 is not copied, since the
            // record was matched on it.
            idx = GetDataIndex("Addresses.cType", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cType = GetEnglishLookupValueOrDefault(db, context, "Addresses", "cType", data[idx]);
            // Optional columns are copied verbatim when mapped, so an empty cell blanks the stored
            // value.
            idx = GetDataIndex("Addresses.cAddress2", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cAddress2 = data[idx];
            idx = GetDataIndex("Addresses.cAddress3", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cAddress3 = data[idx];
            idx = GetDataIndex("Addresses.cAddress4", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cAddress4 = data[idx];
            idx = GetDataIndex("Addresses.cCity", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cCity = data[idx];
            idx = GetDataIndex("Addresses.cState", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cState = data[idx];
            idx = GetDataIndex("Addresses.cZip", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cZip = data[idx];
            idx = GetDataIndex("Addresses.cCountry", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cCountry = data[idx];
            idx = GetDataIndex("Addresses.cPhone1", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cPhone1 = data[idx];
            idx = GetDataIndex("Addresses.cPhone2", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cPhone2 = data[idx];
            idx = GetDataIndex("Addresses.cFax", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cFax = data[idx];
            idx = GetDataIndex("Addresses.cEmail", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cEmail = data[idx];
            idx = GetDataIndex("Addresses.mNotes", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.mNotes = data[idx];

            // Same save rule as the extension record. A new address is stamped with the import id
            // and inserted; an existing one is updated only when lUpdateExistingData is nonzero.
            if (ret.tAddTime.Ticks == 0)
            {
                ret.nImportUID = nImportUID;
                idx = GetDataIndex("Addresses.lActive", importDefinitions, out lastFieldProcessed);
                // Converted before the insert, so a non-numeric or empty lActive cell throws
                // before the address is written.
                int lActive = idx > -1 ? Convert.ToInt32(data[idx]) : 0;
                ret.Insert(db);
                // Log lines identify the address by its first line only, not by facility.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_ADDRESS_CREATED_MSG"), ret.cAddress1), string.Format(L.GetEN("NEW_ADDRESS_CREATED_MSG"), ret.cAddress1), nImportUID, percentComplete, session, "");
                idx = GetDataIndex("Addresses.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1)
                {
                    ret.lActive = lActive;
                    ret.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ADDRESS_UPDATED_MSG"), ret.cAddress1), string.Format(L.GetEN("ADDRESS_UPDATED_MSG"), ret.cAddress1), nImportUID, percentComplete, session, "");
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // On an existing address, lActive is applied directly before the single Update.
                idx = GetDataIndex("Addresses.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lActive = Convert.ToInt32(data[idx]);
                ret.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ADDRESS_UPDATED_MSG"), ret.cAddress1), string.Format(L.GetEN("ADDRESS_UPDATED_MSG"), ret.cAddress1), nImportUID, percentComplete, session, "");
            }
            else
            {
                // With updating turned off, only a found message is logged and the object is
                // returned as modified in memory.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ADDRESS_FOUND_MSG"), ret.cAddress1), string.Format(L.GetEN("ADDRESS_FOUND_MSG"), ret.cAddress1), nImportUID, percentComplete, session, "");
            }

            return ret;
        }

        /// <summary>
        /// Finds or creates an asset log entry keyed by barcode and fills it from the row. The log
        /// date, changed-by and barcode mappings are required, and as with addresses they are
        /// checked before the null-data return.
        /// </summary>
        private static AssetLog SetAssetLog(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            // Each failed check names its key in missingTableField and throws a localized
            // exception.
            int idx = GetDataIndex("AssetLog.tLogDate", importDefinitions, out lastFieldProcessed);
            if (idx == -1)
            {
                missingTableField = "AssetLog.tLogDate";
                throw new ApplicationException(L.__("ASSETLOG_LOG_DATE_MISSING_IN_DEFINITION_MSG", context));
            }
            idx = GetDataIndex("AssetLog.cChangedBy", importDefinitions, out lastFieldProcessed);
            if (idx == -1)
            {
                missingTableField = "AssetLog.cChangedBy";
                throw new ApplicationException(L.__("ASSETLOG_CHANGED_BY_MISSING_IN_DEFINITION_MSG", context));
            }
            // The barcode check must stay last. Its index is left in idx, and both
            // FindOrMakeAssetLog and the error message below read it. Reordering these checks
            // would key the entry on the wrong column.
            idx = GetDataIndex("AssetLog.cBarcode", importDefinitions, out lastFieldProcessed);
            if (idx == -1)
            {
                missingTableField = "AssetLog.cBarcode";
                throw new ApplicationException(L.__("ASSETLOG_BARCODE_MISSING_IN_DEFINITION_MSG", context));
            }

            // Null data returns null only after all three required mappings are confirmed.
            if (data == null) return null;

            // The entry is found or made from the barcode cell alone.
            AssetLog ret = FindOrMakeAssetLog(data[idx], db, nImportUID, ref sbLog, false);
            // The barcode cell is placed into the message so the failing row can be identified.
            if (ret == null) throw new ApplicationException(string.Format(L.__("ASSET_LOG_NOT_DEFINED_ERORR_MSG"), data[idx]));

            idx = GetDataIndex("AssetLog.cPhysicalLocation", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cPhysicalLocation = data[idx];
            idx = GetDataIndex("AssetLog.cDisposition", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cDisposition = data[idx];
            idx = GetDataIndex("AssetLog.cChangedBy", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cChangedBy = data[idx];
            idx = GetDataIndex("AssetLog.cChangeNotes", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cChangeNotes = data[idx];
            idx = GetDataIndex("AssetLog.cID", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.cID = data[idx];
            // tNextMaintDate takes GetDateTime's result directly, so a null result clears it.
            idx = GetDataIndex("AssetLog.tNextMaintDate", importDefinitions, out lastFieldProcessed);
            if (idx > -1) ret.tNextMaintDate = GetDateTime(data[idx], impSetup);
            // tLogDate is overwritten only when GetDateTime returns a value. On a null result the
            // entry keeps its previous log date, or whatever FindOrMakeAssetLog set for a new
            // entry.
            idx = GetDataIndex("AssetLog.tLogDate", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
            {
                DateTime? dt = GetDateTime(data[idx], impSetup);
                if (dt.HasValue) ret.tLogDate = dt.Value;
            }
            idx = GetDataIndex("AssetLog.lAssetActive", importDefinitions, out lastFieldProcessed);
            // A blank lAssetActive cell stores 0 instead of throwing, unlike lActive. A
            // non-numeric cell such as "Y" still throws FormatException.
            if (idx > -1) ret.lAssetActive = string.IsNullOrWhiteSpace(data[idx]) ? 0 : Convert.ToInt32(data[idx]);

            // Same insert, update or found branches as the other two methods. Here the log text
            // uses the entry's own cID and cBarcode, so cID reflects any value just copied from
            // the row.
            if (ret.tAddTime.Ticks == 0)
            {
                ret.nImportUID = nImportUID;
                idx = GetDataIndex("AssetLog.lActive", importDefinitions, out lastFieldProcessed);
                // Converted before Insert, so an invalid lActive cell stops the row before the
                // entry is written.
                int lActive = idx > -1 ? Convert.ToInt32(data[idx]) : 0;
                ret.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_ASSET_LOG_CREATED_FOR_MSG"), ret.cID, ret.cBarcode), string.Format(L.GetEN("NEW_ASSET_LOG_CREATED_FOR_MSG"), ret.cID, ret.cBarcode), nImportUID, percentComplete, session, "");
                idx = GetDataIndex("AssetLog.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1)
                {
                    ret.lActive = lActive;
                    ret.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ASSET_LOG_UPDATED_FOR_MSG"), ret.cID, ret.cBarcode), string.Format(L.GetEN("ASSET_LOG_UPDATED_FOR_MSG"), ret.cID, ret.cBarcode), nImportUID, percentComplete, session, "");
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // For an existing entry, lActive is set directly before the single Update, and the
                // updated message follows.
                idx = GetDataIndex("AssetLog.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1) ret.lActive = Convert.ToInt32(data[idx]);
                ret.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ASSET_LOG_UPDATED_FOR_MSG"), ret.cID, ret.cBarcode), string.Format(L.GetEN("ASSET_LOG_UPDATED_FOR_MSG"), ret.cID, ret.cBarcode), nImportUID, percentComplete, session, "");
            }
            else
            {
                // With updating turned off, only the found message is logged for this barcode.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ASSET_LOG_FOUND_MSG"), ret.cID, ret.cBarcode), string.Format(L.GetEN("ASSET_LOG_FOUND_MSG"), ret.cID, ret.cBarcode), nImportUID, percentComplete, session, "");
            }

            // The returned entry is the found or created one in every branch.
            return ret;
        }
    }
}

/*
 * Imported text values are matched to existing database records, or new records are built from
 * them, and each record is tagged with the import's UID. Most find-or-make methods look for a
 * trimmed, lower-cased name among rows with lDeleted == 0 and lActive != 0. When nothing matches,
 * they build a new object, insert it only when saveToDb is true, and log a "found" or "created"
 * message through LogMessage in both localized (L.__) and English (L.GetEN) text.
 * SetManualTemplateRow works differently: it reads one delimited row by column indexes from
 * GetDataIndex, and takes its row and units from FindOrMakeManualTemplateRow and FindOrMakeUnit.
 * It then inserts, updates or only logs that row, depending on whether the row is new and on
 * impSetup.lUpdateExistingData. Callers pass the same CymeToDataContext and log StringBuilder
 * through every call of one import.
 */
using bravator.Helpers;
using bravator.Models;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Mvc;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        #region readers

        /// <summary>
        /// Applies one delimited data row to a manual template row. importDefinitions maps
        /// "Table.field" names to column indexes in data. A column missing from the definition
        /// leaves that property as it was, except the reference unit, ordinal, row type and
        /// resolution, which get defaults on a new row. Returns null when data is null, but only
        /// after the ordinal column is confirmed to be defined.
        /// </summary>
        private static ManualTemplateRow SetManualTemplateRow(string importDefinitions, string[] data, CymeToDataContext db,
            Guid nImportUID, short percentComplete, ref StringBuilder sbLog, Object session, ImportSetup impSetup, ManualTemplate mt, out String missingTableField, out String lastFieldProcessed, HttpContext context)
        {
            ManualTemplateRow manualTemplateRow = null;
            int idx = -1;
            // Both out values are set before any return. Each later GetDataIndex call must assign
            // lastFieldProcessed, so after an exception it holds the last "Table.field" name that
            // was looked up.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            // The ordinal is the key that selects the row inside template mt. It is checked before
            // the null-data test, so a definition without it fails even when there is no data.
            idx = GetDataIndex("ManualTemplateRows.nOrdinal", importDefinitions, out lastFieldProcessed);
            if (idx == -1)
                throw new ApplicationException(L.__("MANUAL_TEMPLATE_ROW_ORDINAL_MISSING_IN_DEFINITION_ERROR_MSG", context));

            if (data == null)
                return null;

            // Convert.ToInt32 throws on non-numeric text and returns 0 for a null cell. In the
            // null case the lookup uses ordinal 0.
            manualTemplateRow = FindOrMakeManualTemplateRow(mt, Convert.ToInt32(data[idx]), db, nImportUID, ref sbLog, false);
            if (manualTemplateRow == null)
                throw new ApplicationException(L.__("MANUAL_TEMPLATE_ROW_NOT_DEFINED_ERROR_MSG", context));


            idx = GetDataIndex("ManualTemplateRows.nNominalUnitUID", importDefinitions, out lastFieldProcessed);
            // A present unit column always replaces the stored unit. Whatever text the cell holds
            // goes to FindOrMakeUnit.
            if (idx > -1)
                manualTemplateRow.nNominalUnitUID = FindOrMakeUnit(data[idx], db, nImportUID, ref sbLog, true).nUnitUID;
            idx = GetDataIndex("ManualTemplateRows.nRefUnitUID", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.nRefUnitUID = FindOrMakeUnit(data[idx], db, nImportUID, ref sbLog, true).nUnitUID;
            else if (manualTemplateRow.tAddTime.Ticks == 0)
                manualTemplateRow.nRefUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;

            idx = GetDataIndex("ManualTemplateRows.cDescription", importDefinitions, out lastFieldProcessed);
            // Text columns are copied exactly as read, including empty strings. An empty cell
            // therefore clears the stored text.
            if (idx > -1)
                manualTemplateRow.cDescription = data[idx];
            idx = GetDataIndex("ManualTemplateRows.cLabel", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.cLabel = data[idx];
            idx = GetDataIndex("ManualTemplateRows.cNominal", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.cNominal = data[idx];
            idx = GetDataIndex("ManualTemplateRows.cRefNominal", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.cRefNominal = data[idx];
            idx = GetDataIndex("ManualTemplateRows.cStep", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.cStep = data[idx];
            idx = GetDataIndex("ManualTemplateRows.cUncertaintyNotes", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.cUncertaintyNotes = data[idx];
            idx = GetDataIndex("ManualTemplateRows.nLowerLimit", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.nLowerLimit = (string.IsNullOrWhiteSpace(data[idx]) ? (double?)null : Convert.ToDouble(data[idx]));
            int integerValue = 0;
            // The ordinal is read again here to store it. A parsable cell is saved as is.
            // Otherwise, for example when the cell is null and the lookup above used 0, the
            // ordinal becomes the count of the template's active, undeleted rows. With three such
            // rows the new ordinal is 3.
            idx = GetDataIndex("ManualTemplateRows.nOrdinal", importDefinitions, out lastFieldProcessed);
            if (idx > -1 && int.TryParse(data[idx], out integerValue))
                manualTemplateRow.nOrdinal = Convert.ToInt32(data[idx]);
            else
            {
                int ord = db.ManualTemplateRows.Where(r => r.nManualTemplateUID == mt.nManualTemplateUID && r.lDeleted == 0 && r.lActive != 0).Count();
                manualTemplateRow.nOrdinal = ord++;
            }
            idx = GetDataIndex("ManualTemplateRows.nRowType", importDefinitions, out lastFieldProcessed);
            // A parsed cell sets the row type. If the column is present but unparsable, or the row
            // is new and the column absent, the type becomes Blank. An existing row without the
            // column keeps its type.
            if (idx > -1 && int.TryParse(data[idx], out integerValue))
                manualTemplateRow.nRowType = Convert.ToInt32(data[idx]);
            else if (idx > -1 || manualTemplateRow.tAddTime.Ticks == 0)
                manualTemplateRow.nRowType = (int)t_RowType.Blank;
            idx = GetDataIndex("ManualTemplateRows.nResolution", importDefinitions, out lastFieldProcessed);
            if (idx > -1 && int.TryParse(data[idx], out integerValue))
                manualTemplateRow.nResolution = Convert.ToInt32(data[idx]);
            else if (idx > -1 || manualTemplateRow.tAddTime.Ticks == 0)
            {
                // The resolution default depends on nRowType, so the row type must be settled
                // first. Types 1, 2, 3, 10, 11 and 12 get 2; every other type gets 0. This default
                // is used only under the same present-but-unparsable or new-row conditions as the
                // row type.
                if (new int[] { 1, 2, 3, 10, 11, 12 }.Contains(manualTemplateRow.nRowType))
                    manualTemplateRow.nResolution = 2;
                else
                    manualTemplateRow.nResolution = 0;
            }
            idx = GetDataIndex("ManualTemplateRows.nTur", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.nTur = string.IsNullOrWhiteSpace(data[idx]) ? (double?)null : Convert.ToDouble(data[idx]);
            idx = GetDataIndex("ManualTemplateRows.nUncertainty", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.nUncertainty = string.IsNullOrWhiteSpace(data[idx]) ? (double?)null : Convert.ToDouble(data[idx]);
            idx = GetDataIndex("ManualTemplateRows.nUpperLimit", importDefinitions, out lastFieldProcessed);
            if (idx > -1)
                manualTemplateRow.nUpperLimit = (string.IsNullOrWhiteSpace(data[idx]) ? (double?)null : Convert.ToDouble(data[idx]));
            idx = GetDataIndex("ManualTemplateRows.lUUTIsSource", importDefinitions, out lastFieldProcessed);
            // This value has no blank check. Convert.ToInt32 gives 0 for a null cell and throws
            // for empty or non-numeric text.
            if (idx > -1)
                manualTemplateRow.lUUTIsSource = Convert.ToInt32(data[idx]);
            // A zero-tick tAddTime is the case that calls Insert, so this branch handles rows that
            // are not yet in the database.
            if (manualTemplateRow.tAddTime.Ticks == 0)
            {
                manualTemplateRow.nImportUID = nImportUID;
                idx = GetDataIndex("ManualTemplates.lActive", importDefinitions, out lastFieldProcessed);
                // The active flag is read before the insert but applied only after it, by a
                // separate Update. When the column is absent, the row is inserted with whatever
                // lActive it already carries.
                int lActive = idx > -1 ? Convert.ToInt32(data[idx]) : 0;
                manualTemplateRow.Insert(db);
                // Unlike the find-or-make methods below, this method writes log entries only when
                // sbLog is not null.
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), nImportUID, percentComplete, session);

                idx = GetDataIndex("ManualTemplates.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1)
                {
                    manualTemplateRow.lActive = lActive;
                    manualTemplateRow.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), nImportUID, percentComplete, session);
                }


            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                idx = GetDataIndex("ManualTemplates.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1)
                    manualTemplateRow.lActive = Convert.ToInt32(data[idx]);
                manualTemplateRow.Update(db);
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), nImportUID, percentComplete, session);
            }
            else if (sbLog != null)
                LogMessage(ref sbLog, string.Format(L.__("ITEM_FOUND_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), string.Format(L.GetEN("ITEM_FOUND_MSG"), "ManualTemplateRows", manualTemplateRow.nOrdinal), nImportUID, percentComplete, session);

            return manualTemplateRow;
        }
        #endregion

        #region finds or makes

        /// <summary>
        /// Returns the first active, undeleted log for this import. If there is none, it returns a
        /// new log with an empty cLog, inserted only when saveToDb is true. No message is logged
        /// here.
        /// </summary>
        private static ImportLog FindOrMakeImportLog(CymeToDataContext db, Guid nImportUID, bool saveToDb = true)
        {
            ImportLog rv = db.ImportLogs.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportUID == nImportUID).FirstOrDefault();
            if (rv == null)
            {
                rv = new ImportLog() { nImportUID = nImportUID, cLog = String.Empty };
                if (saveToDb)
                    rv.Insert(db);
            }
            return rv;
        }

        private static Facility FindOrMakeFacility(string cFacilityName, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool doUpdates, bool forceManufacturer = false, bool forceLab = false, bool forceCustomer = false, bool forceSubContractor = false, bool saveToDb = true)
        {
            // The name match trims and lower-cases both sides. The caller's cFacilityName must
            // therefore not be null, or the Trim call throws.
            Facility rv = db.Facilities.Where(x => x.cFacilityName != null && x.lDeleted == 0 && x.lActive != 0 &&
                x.cFacilityName.Trim().ToLower() == cFacilityName.Trim().ToLower()).FirstOrDefault();
            if (rv == null)
            {
                // All role flags start at 0, and each force flag then sets its role to -1. With
                // forceLab true, for example, the new facility has lLab = -1 and every other role
                // 0.
                rv = new Facility() { nFacilityUID = GuidHelper.KnownGuids.GuidNewRecord, cFacilityName = cFacilityName, nImportUID = nImportUID, lManufacturer = 0, lCustomer = 0, lSubContractor = 0, lLab = 0, lHandHeldUse = 0, lNoRecall = 0, lNoTax = 0, lInspectionRate = 0 };
                if (forceManufacturer)
                    rv.lManufacturer = -1;
                if (forceLab)
                    rv.lLab = -1;
                if (forceCustomer)
                    rv.lCustomer = -1;
                if (forceSubContractor)
                    rv.lSubContractor = -1;
                if (saveToDb)
                {
                    rv.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_FACILITY_CREATED_MSG"), rv.cFacilityName), string.Format(L.GetEN("NEW_FACILITY_CREATED_MSG"), rv.cFacilityName), nImportUID);
                }
            }
            // Nothing below runs for unsaved facilities. With doUpdates, the force flags are
            // applied again to a matched or new facility and saved. Only the manufacturer, lab and
            // customer flags trigger this; forceSubContractor is applied only together with one of
            // them.
            if (saveToDb)
            {
                if (doUpdates)
                {
                    if (forceManufacturer | forceLab | forceCustomer)
                    {
                        if (forceManufacturer)
                            rv.lManufacturer = -1;
                        if (forceLab)
                            rv.lLab = -1;
                        if (forceCustomer)
                            rv.lCustomer = -1;
                        if (forceSubContractor)
                            rv.lSubContractor = -1;
                        rv.Update(db);
                        LogMessage(ref sbLogVerbose, string.Format(L.__("FACILITY_FLAGS_UPDATED_MSG"), rv.cFacilityName), string.Format(L.GetEN("FACILITY_FLAGS_UPDATED_MSG"), rv.cFacilityName), nImportUID);
                    }
                }
                else
                    LogMessage(ref sbLogVerbose, string.Format(L.__("FACILITY_FOUND_MSG"), rv.cFacilityName), string.Format(L.GetEN("FACILITY_FOUND_MSG"), rv.cFacilityName), nImportUID);
            }
            return rv;
        }

        private static Facility FindOrMakePartStorageLab(string cFacilityName, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool doUpdates, bool saveToDb = true)
        {
            Facility rv = null;
            // A blank name falls back to the current user's ActiveFacility. That lookup is by UID
            // only, without the deleted and active filters used for named lookups.
            if (string.IsNullOrWhiteSpace(cFacilityName))
                rv = db.Facilities.Where(x => x.nFacilityUID == NorbetraUser.CurrentUser.ActiveFacility).FirstOrDefault();
            else
            {
                rv = db.Facilities.Where(x => x.cFacilityName != null && x.lDeleted == 0 && x.lActive != 0 &&
                    x.cFacilityName.Trim().ToLower() == cFacilityName.Trim().ToLower()).FirstOrDefault();
                if (rv == null)
                {
                    // A facility created here is marked as a lab (lLab = -1), so it passes the lab
                    // check below.
                    rv = new Facility() { nFacilityUID = GuidHelper.KnownGuids.GuidNewRecord, cFacilityName = cFacilityName, nImportUID = nImportUID, lManufacturer = 0, lCustomer = 0, lSubContractor = 0, lLab = -1, lHandHeldUse = 0, lNoRecall = 0, lNoTax = 0, lInspectionRate = 0 };
                    if (saveToDb)
                    {
                        rv.Insert(db);
                        LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_FACILITY_CREATED_MSG"), rv.cFacilityName), string.Format(L.GetEN("NEW_FACILITY_CREATED_MSG"), rv.cFacilityName), nImportUID);
                    }
                }
            }
            // A matched or fallback facility that is not a lab is rejected: the method logs
            // INVALID_STORAGE_LAB and returns null, which callers have to handle.
            if (rv.lLab == 0)
            {
                LogMessage(ref sbLogVerbose, string.Format(L.__("INVALID_STORAGE_LAB"), rv.cFacilityName), string.Format(L.GetEN("INVALID_STORAGE_LAB"), rv.cFacilityName), nImportUID);
                return null;
            }
            if (saveToDb)
            {
                if (doUpdates)
                {
                    // With doUpdates, the facility is saved as it stands; this method changes none
                    // of its fields before the Update.
                    rv.Update(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("FACILITY_FLAGS_UPDATED_MSG"), rv.cFacilityName), string.Format(L.GetEN("FACILITY_FLAGS_UPDATED_MSG"), rv.cFacilityName), nImportUID);
                }
                else
                    LogMessage(ref sbLogVerbose, string.Format(L.__("FACILITY_FOUND_MSG"), rv.cFacilityName), string.Format(L.GetEN("FACILITY_FOUND_MSG"), rv.cFacilityName), nImportUID);
            }
            return rv;
        }

        private static User FindOrMakeUser(string cUserName, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // The username match trims and lower-cases both sides, among active, undeleted users
            // only.
            User rv = db.Users.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.cUsername.Trim().ToLower() == cUserName.Trim().ToLower()).FirstOrDefault();
            if (rv == null)
            {
                rv = new User() { nUserUID = GuidHelper.KnownGuids.GuidNewRecord, cUsername = cUserName };
                // A new user gets a random password. MkPwd receives the nUserUID assigned on the
                // line above.
                rv.cPassword = MkPwd(rv.cUsername, rv.nUserUID);
                rv.nImportUID = nImportUID;
                if (saveToDb)
                {
                    rv.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_USER_CREATED_MSG"), rv.cUsername), string.Format(L.GetEN("NEW_USER_CREATED_MSG"), rv.cUsername), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("USER_FOUND_MSG"), rv.cUsername), string.Format(L.GetEN("USER_FOUND_MSG"), rv.cUsername), nImportUID);
            return rv;
        }

        /// <summary>
        /// Fills 32 bytes from RNGCryptoServiceProvider and Base64-encodes them into 44 characters.
        /// Only the result of User.HashPassword for those characters and nUserUID is returned, so
        /// the plain password leaves no trace outside this method. cUserName plays no part in the
        /// result.
        /// </summary>
        private static String MkPwd(String cUserName, Guid nUserUID)
        {
            byte[] bytes = new byte[32];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
                rng.GetBytes(bytes);
            String pwd = Convert.ToBase64String(bytes);
            return User.HashPassword(pwd, nUserUID);
        }

        private static Address FindOrMakeAddress(Guid nFacilityUID, string cType, string cAddress1, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // An address matches on facility, trimmed lower-case cAddress1 and lower-case cType.
            // The type is lower-cased but not trimmed, so "Billing " and "Billing" count as
            // different types.
            Address rv = db.Addresses.Where(x =>
                x.cAddress1 != null &&
                x.cType != null && x.lDeleted == 0 && x.lActive != 0 && x.nFacilityUID == nFacilityUID &&
                x.cAddress1.Trim().ToLower() == cAddress1.Trim().ToLower() && x.cType.ToLower() == cType.ToLower()).FirstOrDefault();
            if (rv == null)
            {
                rv = new Address() { nAddressUID = GuidHelper.KnownGuids.GuidNewRecord, nFacilityUID = nFacilityUID, cType = cType, cAddress1 = cAddress1, nImportUID = nImportUID };
                if (saveToDb)
                {
                    rv.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_ADDRESS_CREATED_MSG"), rv.cAddress1), string.Format(L.GetEN("NEW_ADDRESS_CREATED_MSG"), rv.cAddress1), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("ADDRESS_FOUND_MSG"), rv.cAddress1), string.Format(L.GetEN("ADDRESS_FOUND_MSG"), rv.cAddress1), nImportUID);
            return rv;
        }

        private static Asset FindOrMakeAsset(Guid nTypeUID, string cBarcode, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // The asset lookup has no deleted or active filter, so any asset with the same
            // trimmed, lower-cased barcode is returned.
            Asset rv = db.Assets.Where(x => x.cBarcode != null && x.cBarcode.Trim().ToLower() == cBarcode.Trim().ToLower()).FirstOrDefault();
            if (rv == null)
            {
                // A new asset uses the barcode as both cID and cBarcode. Its facility comes from
                // FindDefaultImportFacilityUID for this import, and all its flag fields start at
                // 0.
                rv = new Asset() { nAssetUID = GuidHelper.KnownGuids.GuidNewRecord, cID = cBarcode, cBarcode = cBarcode, nImportUID = nImportUID, nTypeUID = nTypeUID, lStandard = 0, lRecallMaintenanceType = 0, lInAbeyance = 0, lOnSite = 0, lNonTracked = 0, nFacilityUID = FindDefaultImportFacilityUID(db, nImportUID) };
                if (saveToDb)
                {
                    rv.Insert(db);
                    // The created message gets " ({1})" appended, so the barcode is shown after
                    // the ID.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_ASSET_CREATED_MSG") + " ({1})", rv.cID, rv.cBarcode), string.Format(L.GetEN("NEW_ASSET_CREATED_MSG") + " ({1})", rv.cID, rv.cBarcode), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("ASSET_FOUND_MSG"), rv.cID, rv.cBarcode), string.Format(L.GetEN("ASSET_FOUND_MSG"), rv.cID, rv.cBarcode), nImportUID);
            return rv;
        }

        private static Models.Type FindOrMakeType(Facility f, string cModel, string cDescription, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // A type matches only when model number, description and manufacturer all match; the
            // manufacturer is facility f. f must not be null because its UID is used in the query.
            Models.Type rv = db.Types.Where(x => x.cModelNumber != null && x.nManufacturerUID != null && x.cDescription != null && x.lDeleted == 0 && x.lActive != 0 &&
                 x.cModelNumber.Trim().ToLower() == cModel.Trim().ToLower() && x.nManufacturerUID == f.nFacilityUID &&
                 x.cDescription.Trim().ToLower() == cDescription.Trim().ToLower()).FirstOrDefault();
            if (rv == null)
            {
                rv = new Models.Type { nTypeUID = GuidHelper.KnownGuids.GuidNewRecord, cModelNumber = cModel, nManufacturerUID = f.nFacilityUID, cDescription = cDescription, nImportUID = nImportUID };
                if (saveToDb)
                {
                    rv.Insert(db);
                    // The log text joins manufacturer name, model number and description with " -
                    // ".
                    string cDesc = f.cFacilityName + " - " + rv.cModelNumber + " - " + rv.cDescription;
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_TYPE_CREATED_MSG"), cDesc), string.Format(L.GetEN("NEW_TYPE_CREATED_MSG"), cDesc), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("TYPE_FOUND_MSG"), f.cFacilityName + " - " + rv.cModelNumber + " - " + rv.cDescription), string.Format(L.GetEN("TYPE_FOUND_MSG"), f.cFacilityName + " - " + rv.cModelNumber + " - " + rv.cDescription), nImportUID);
            return rv;
        }

        private static TypesEx FindOrMakeTypesEx(Models.Type t, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Extended type data is looked up by type UID alone, giving at most one active record
            // per type in practice. Log messages show the display text returned by
            // db.udf_GET_AuditDisplay for that type.
            TypesEx rv = db.TypesEx.Where(x => x.lDeleted == 0 && x.lActive != 0 &&
                x.nTypeUID == t.nTypeUID).FirstOrDefault();
            if (rv == null)
            {
                rv = new TypesEx { nTypeExUID = GuidHelper.KnownGuids.GuidNewRecord, nTypeUID = t.nTypeUID, nImportUID = nImportUID };
                if (saveToDb)
                {
                    rv.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_TYPES_EX_CREATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), string.Format(L.GetEN("NEW_TYPES_EX_CREATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("TYPES_EX_FOUND_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), string.Format(L.GetEN("TYPES_EX_FOUND_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), nImportUID);
            return rv;
        }

        private static Category FindOrMakeCategory(string cDescription, string cTypeEN, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // A category matches on description alone, so an existing category is returned
            // whatever its cType is.
            Category rv = db.Category.Where(x => x.cDescription != null && x.lDeleted == 0 && x.lActive != 0 &&
                x.cDescription.Trim().ToLower() == cDescription.Trim().ToLower()).FirstOrDefault();
            if (rv == null)
            {
                // cType stores the result of L.__(cTypeEN), not the cTypeEN key itself.
                rv = new Category { nCategoryUID = GuidHelper.KnownGuids.GuidNewRecord, cDescription = cDescription, cType = L.__(cTypeEN) };
                if (saveToDb)
                {
                    rv.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_CATEGORY_CREATED_MSG"), rv.cDescription), string.Format(L.GetEN("NEW_CATEGORY_CREATED_MSG"), rv.cDescription), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("CATEGORY_FOUND_MSG"), rv.cDescription), string.Format(L.GetEN("CATEGORY_FOUND_MSG"), rv.cDescription), nImportUID);
            return rv;
        }

        private static ServiceType FindOrMakeServiceType(string cData, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Blank input yields null without touching the database, so callers must handle null.
            if (string.IsNullOrWhiteSpace(cData))
                return null;
            if (cData.Contains("::"))
            {
                // "Name::Type" text is split on the first two parts: "Repair::Maintenance" gives
                // name "Repair" and type "Maintenance". Any third part is ignored. Text without
                // "::" is looked up with type "Calibration".
                string[] data = cData.Split(new string[] { "::" }, StringSplitOptions.None);
                return FindOrMakeServiceType(data[0], data[1], db, nImportUID, ref sbLogVerbose, saveToDb);

            }
            return FindOrMakeServiceType(cData, "Calibration", db, nImportUID, ref sbLogVerbose, saveToDb);
        }

        private static ServiceType FindOrMakeServiceType(string cName, string cType, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            // Name and type are compared as given, without the Trim and ToLower used by the other
            // lookups.
            ServiceType rv = db.ServiceTypes.Where(x => x.cServiceName == cName && x.lDeleted == 0 && x.lActive != 0 &&
                x.cServiceType == cType).FirstOrDefault();
            if (rv == null)
            {
                rv = new ServiceType { nServiceTypeUID = GuidHelper.KnownGuids.GuidNewRecord, cServiceName = cName, cServiceType = cType, nImportUID = nImportUID };
                if (saveToDb)
                {
                    rv.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_SERVICE_TYPE_CREATED_MSG"), rv.cServiceName, rv.cServiceType), string.Format(L.GetEN("NEW_SERVICE_TYPE_CREATED_MSG"), rv.cServiceName, rv.cServiceType), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("SERVICE_TYPE_FOUND_MSG"), rv.cServiceName, rv.cServiceType), string.Format(L.GetEN("SERVICE_TYPE_FOUND_MSG"), rv.cServiceName, rv.cServiceType), nImportUID);
            return rv;
        }
        private static SubCategory FindOrMakeSubCategory(string cDescription, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, Category c, bool saveToDb = true)
        {
            // A subcategory matches on description alone. Category c is used only when creating,
            // so a found subcategory may belong to a different category than c.
            SubCategory rv = db.SubCategory.Where(x => x.cDescription != null && x.lDeleted == 0 && x.lActive != 0 &&
                x.cDescription.Trim().ToLower() == cDescription.Trim().ToLower()).FirstOrDefault();
            if (rv == null)
            {
                // c must not be null when no match exists, because its UID becomes the new
                // subcategory's parent. Unlike the other new records, no import UID is set here.
                rv = new SubCategory { nSubCategoryUID = GuidHelper.KnownGuids.GuidNewRecord, nCategoryUID = c.nCategoryUID, cDescription = cDescription };
                if (saveToDb)
                {
                    rv.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_SUB_CATEGORY_CREATED_MSG"), rv.cDescription), string.Format(L.GetEN("NEW_SUB_CATEGORY_CREATED_MSG"), rv.cDescription), nImportUID);
                }
            }
            else if (saveToDb)
                LogMessage(ref sbLogVerbose, string.Format(L.__("SUB_CATEGORY_FOUND_MSG"), rv.cDescription), string.Format(L.GetEN("SUB_CATEGORY_FOUND_MSG"), rv.cDescription), nImportUID);
            return rv;
        }
        #endregion
    }
}

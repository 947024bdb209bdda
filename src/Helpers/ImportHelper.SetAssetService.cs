/*
 * Turns one imported data row into a service record for a given asset. The column map in
 * importDefinitions is searched by GetDataIndex to find each field's position in data. That finds
 * or creates the service type, then finds or creates the asset's service for it, and copies the
 * dates, interval and interval unit onto it. A new record is inserted. An existing one is updated
 * only when the import setup allows it. Each outcome is written to sbLog in both the localized
 * text and English.
 */
using System;
using System.Text;
using System.Web;
using System.Data.Linq;
using bravator.Models;
using Fluke.Calibration.Encryption;
using System.Web.Caching;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace bravator.Helpers {
    public partial class ImportHelper {
        /// <summary>
        /// Throws when a required column is undefined, with missingTableField naming it.
        /// lastFieldProcessed always holds the field of the latest lookup, so after an exception it
        /// shows how far the row got.
        /// </summary>
        private static AssetService SetAssetService(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Asset a, out string missingTableField, out string lastFieldProcessed, HttpContext context) {
            missingTableField = string.Empty;
            int index = GetDataIndex("AssetServices.nServiceTypeUID", importDefinitions, out lastFieldProcessed);
            if (index == -1) {
                missingTableField = "AssetServices.nServiceTypeUID";
                throw new ApplicationException(L.__("ASSET_SERVICE_SERVICE_TYPE_MISSING_DEFINITION_MSG", context));
            }
            int maintIndex = GetDataIndex("AssetServices.tMaintDate", importDefinitions, out lastFieldProcessed);
            if (maintIndex == -1) {
                missingTableField = "AssetServices.tMaintDate";
                throw new ApplicationException(L.__("ASSET_SERVICE_MAINTENANCE_DATE_MISSING_DEFINITION_MSG", context));
            }
            // Both required definitions are checked first, so a missing definition throws even
            // when data is null.
            if (data == null) return null;
            ServiceType st = FindOrMakeServiceType(data[index], db, nImportUID, ref sbLog, true);
            if (st == null) return null;
            AssetService asv = FindOrMakeAssetService(a, st, db, nImportUID, ref sbLog, false);
            // A null service type returns quietly, but a missing asset service throws and stops
            // the row.
            if (asv == null) throw new ApplicationException(L.__("ASSET_SERVICE_NOT_DEFINED_ERROR_MSG", context));
            String cServiceStr = String.Empty;
            // For example, a name "Calibration" and type "Annual" give "Calibration::Annual"; a
            // null name gives "::Annual".
            if (st != null) cServiceStr = (st.cServiceName ?? String.Empty) + "::" + (st.cServiceType ?? String.Empty);
            index = GetDataIndex("AssetServices.tMaintDate", importDefinitions, out lastFieldProcessed);
            if (index > -1) asv.tMaintDate = GetDateTime(data[index], impSetup);
            index = GetDataIndex("AssetServices.tNextMaintDate", importDefinitions, out lastFieldProcessed);
            if (index > -1) asv.tNextMaintDate = GetDateTime(data[index], impSetup);
            index = GetDataIndex("AssetServices.cInterval", importDefinitions, out lastFieldProcessed);
            if (index > -1) asv.cInterval = data[index];
            index = GetDataIndex("AssetServices.cIntervalUOM", importDefinitions, out lastFieldProcessed);
            if (index > -1) asv.cIntervalUOM = GetEnglishLookupValueOrDefault(db, context, "AssetServices", "cIntervalUOM", data[index]);
            // A tAddTime of zero ticks, the default DateTime, is treated as a record not yet
            // inserted.
            if (asv.tAddTime.Ticks == 0) {
                asv.nImportUID = nImportUID;
                index = GetDataIndex("AssetServices.lActive", importDefinitions, out lastFieldProcessed);
                // If the lActive column is absent, the value defaults to 0.
                int lActive = index > -1 ? Convert.ToInt32(data[index]) : 0;
                asv.Insert(db);

                if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("NEW_ASSET_SERVICE_CREATED_FOR_MSG"), cServiceStr, a.cID, a.cBarcode), String.Format(L.GetEN("NEW_ASSET_SERVICE_CREATED_FOR_MSG"), cServiceStr, a.cID, a.cBarcode), nImportUID, percentComplete, session, "");

                // The insert above stores the record before lActive is set here, so every new
                // record gets a second write through Update, in both branches.
                index = GetDataIndex("AssetServices.lActive", importDefinitions, out lastFieldProcessed);
                if (index > -1) {
                    // Convert.ToInt32 throws on a non-numeric lActive value. It is converted before
                    // the insert, so a bad cell aborts this row before anything is saved.
                    asv.lActive = lActive;
                    asv.Update(db);

                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("ASSET_SERVICE_UPDATED_MSG"), cServiceStr, a.cID, a.cBarcode),
                                String.Format(L.GetEN("ASSET_SERVICE_UPDATED_MSG"), cServiceStr, a.cID, a.cBarcode), nImportUID, percentComplete, session, "");

                }
                else {
                    asv.lActive = 0;
                    asv.Update(db);
                }
            }
            else if (impSetup.lUpdateExistingData != 0) {
                index = GetDataIndex("AssetServices.lActive", importDefinitions, out lastFieldProcessed);
                // Here the conversion happens after the other fields were assigned. A non-numeric
                // cell throws before Update runs.
                if (index > -1) asv.lActive = Convert.ToInt32(data[index]);
                asv.Update(db);

                if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("ASSET_SERVICE_UPDATED_MSG"), cServiceStr, a.cID, a.cBarcode),
                    String.Format(L.GetEN("ASSET_SERVICE_UPDATED_MSG"), cServiceStr, a.cID, a.cBarcode), nImportUID, percentComplete, session, "");

            }
            else {
                if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("ASSET_SERVICE_FOUND_FOR_MSG"), cServiceStr, a.cID, a.cBarcode),
                    String.Format(L.GetEN("ASSET_SERVICE_FOUND_FOR_MSG"), cServiceStr, a.cID, a.cBarcode), nImportUID, percentComplete, session, "");
            }
            return asv;
        }
    }

}

/*
 * Reads two on/off settings from the SystemDefaults table and rebuilds a per-record audit display
 * cache. Each of the two checks runs a single existence query for one named property. A row counts
 * only if its name matches exactly, lDeleted is 0 and lActive is nonzero. UpdateAuditDisplayCache
 * opens its own data context and works through a fixed list of tables one after another. For each
 * table it loads every primary key into memory, then calls spl_CacheAuditDisplay2 once per key
 * along with that table's name. The methods share no state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace bravator.Helpers
{
    /// <summary>
    /// Provides reusable audit and change-tracking configuration checks.
    /// </summary>
    public class AuditHelper
    {
        /// <summary>
        /// Determines whether change tracking is enabled by reading the Change Tracking system default.
        /// </summary>
        /// <param name="db">
        /// The data context used to look up <see cref="bravator.Models.SystemDefault"/>
        /// records for the <c>Change Tracking</c> property, ensuring record is not deleted (<c>lDeleted == 0</c>)
        /// and is active (<c>lActive != 0</c>).
        /// </param>
        /// <returns>
        /// Returns <c>true</c> when an active, non-deleted <see cref="bravator.Models.SystemDefault"/> exists for the
        /// <c>Change Tracking</c> property; otherwise, returns <c>false</c>.
        /// </returns>
        public static Boolean ChangeTrackingEnabled(Models.CymeToDataContext db)
        {
            // Declared as IQueryable so the filter and Any compose into one deferred query;
            // nothing runs against the data source until Any is called.
            IQueryable<Models.SystemDefault> results;
            // The property name is compared as an exact literal, so whether case or surrounding
            // spaces matter depends on how the data source compares strings; any nonzero lActive,
            // such as 1 or -1, counts as active.
            results = from x in db.SystemDefaults.AsQueryable() where x.cProperty != null && x.cProperty == "Change Tracking" && x.lDeleted == 0 && x.lActive != 0 select x;
            // Any is true for one or more matches, so several duplicate active rows give the same
            // answer as one, and no rows gives false.
            return results.Any();
        }

        /// <summary>
        /// Determines whether auditing is enabled by reading the Auditing system default.
        /// </summary>
        /// <param name="db">
        /// The data context used to look up <see cref="bravator.Models.SystemDefault"/>
        /// records for the <c>Auditing</c> property, ensuring record is not deleted (<c>lDeleted == 0</c>)
        /// and is active (<c>lActive != 0</c>).
        /// </param>
        /// <returns>
        /// Returns <c>true</c> when an active, non-deleted <see cref="bravator.Models.SystemDefault"/> exists for the
        /// <c>Auditing</c> property; otherwise, returns <c>false</c>.
        /// </returns>
        public static Boolean AuditingEnabled(Models.CymeToDataContext db)
        {
            IQueryable<Models.SystemDefault> results;
            // Same filter as ChangeTrackingEnabled but for a separate "Auditing" row, so auditing
            // and change tracking can be switched on and off independently of each other.
            results = from x in db.SystemDefaults.AsQueryable() where x.cProperty != null && x.cProperty == "Auditing" && x.lDeleted == 0 && x.lActive != 0 select x;
            return results.Any(); //avoiding .FirstorDefault because it triggers a new query
        }

        /// <summary>
        /// Updates the audit display cache for all auditable records in the system.
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> once the audit display cache has been updated for all record types.
        /// </returns>
        public static Boolean UpdateAuditDisplayCache()
        {
            // The context is created and disposed inside this method, so it is separate from any
            // context passed to the two checks above and callers need not supply one.
            using (var db = new Models.CymeToDataContext())
            {
                // Reused for every table; each assignment below replaces the previous table's list
                // rather than adding to it.
                List<Guid> ids;

                // ToList loads all keys first, so the key query has finished before any
                // stored-procedure call goes out on the same context; each table is finished
                // completely before the next begins.
                ids = db.Accounts.Select(u => u.nAccountUID).ToList();
                // One procedure call per record: a table with 500 rows means 500 separate calls,
                // while an empty table just skips the loop.
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Accounts");

                ids = db.Accreditations.Select(u => u.nAccreditationUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Accreditations");

                ids = db.AlertParameterSheet.Select(u => u.nAlertParameterSheetUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "AlertParameterSheet");

                ids = db.AlertRecipients.Select(u => u.nAlertRecipientUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "AlertRecipients");

                ids = db.AlertParameters.Select(u => u.nAlertParameterUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "AlertParameters");

                ids = db.Alerts.Select(u => u.nAlertUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Alerts");

                ids = db.AssetFiles.Select(u => u.nAssetFileUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "AssetFiles");

                ids = db.CallSheetAttributes.Select(u => u.nCallSheetAttributeUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "CallSheetAttributes");

                // Assets is handled after CallSheetAttributes rather than in strict alphabetical
                // order; each block depends only on its own table's keys.
                ids = db.Assets.Select(u => u.nAssetUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Assets");

                ids = db.CallSheetFiles.Select(u => u.nCallSheetFileUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "CallSheetFiles");

                // Link tables are refreshed per link row, using each link row's own key, in the
                // same way as the main tables.
                ids = db.CallSheetPartsLink.Select(u => u.nCallSheetPartLinkUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "CallSheetPartsLink");

                ids = db.CallSheets.Select(u => u.nCallSheetUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "CallSheets");

                ids = db.Category.Select(u => u.nCategoryUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Category");

                ids = db.Contacts.Select(u => u.nContactUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Contacts");

                ids = db.DataCheckSQL.Select(u => u.nDataCheckSQLUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "DataCheckSQL");

                ids = db.Estimates.Select(u => u.nEstimateUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Estimates");

                ids = db.Facilities.Select(u => u.nFacilityUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Facilities");

                ids = db.FacilityFiles.Select(u => u.nFacilityFileUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "FacilityFiles");

                ids = db.FacilityUserLink.Select(u => u.nFacilityUserLinkUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "FacilityUserLink");

                ids = db.Files.Select(u => u.nFileUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Files");

                ids = db.Formats.Select(u => u.nFormatUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Formats");

                ids = db.Imports.Select(u => u.nImportUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Imports");

                // The string passed must stay in step with the property used for the keys; here
                // both refer to Invoices.
                ids = db.Invoices.Select(u => u.nInvoiceUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Invoices");
                    
                ids = db.JobNumbers.Select(u => u.nJobNumberUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "JobNumbers");

                ids = db.Labor.Select(u => u.nLaborUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Labor");

                ids = db.ManualTemplateRows.Select(u => u.nManualTemplateRowUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "ManualTemplateRows");

                ids = db.ManualTemplates.Select(u => u.nManualTemplateUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "ManualTemplates");

                ids = db.Parts.Select(u => u.nPartUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Parts");

                // The key column here is named nProblemReportsUID, with a plural, unlike the
                // singular key names used by the other tables.
                ids = db.ProblemReports.Select(u => u.nProblemReportsUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "ProblemReports");

                ids = db.Procedures.Select(u => u.nProcedureUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Procedures");

                ids = db.PromptColumns.Select(u => u.nPromptColumnUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "PromptColumns");

                ids = db.PromptTypes.Select(u => u.nPromptTypeUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "PromptTypes");

                ids = db.SecurityGroups.Select(u => u.nSecurityGroupUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "SecurityGroups");

                ids = db.SecurityGroupFieldLinks.Select(u => u.nSecurityGroupFieldLinkUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "SecurityGroupFieldLinks");

                ids = db.ServiceTypes.Select(u => u.nServiceTypeUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "ServiceTypes");

                ids = db.Shipments.Select(u => u.nShipmentUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Shipments");

                ids = db.SubCategory.Select(u => u.nSubCategoryUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "SubCategory");

                // Like every block in this method, this one runs even when the auditing and
                // change-tracking checks above would return false; this method does not consult
                // either setting.
                ids = db.ToolAssignments.Select(u => u.nToolAssignmentUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "ToolAssignments");

                ids = db.TypePartsLink.Select(u => u.nTypePartLinkUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "TypePartsLink");

                ids = db.TypeProcedureDefaults.Select(u => u.nTypeProcedureDefaultUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "TypeProcedureDefaults");

                ids = db.Types.Select(u => u.nTypeUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Types");

                ids = db.UCIData.Select(u => u.nUCIDataUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "UCIData");

                ids = db.Units.Select(u => u.nUnitUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Units");

                // Users are refreshed near the end of the list, after the tables that may refer to
                // them.
                ids = db.Users.Select(u => u.nUserUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Users");

                ids = db.Validations.Select(u => u.nValidationUID).ToList();
                foreach (var id in ids)
                    db.spl_CacheAuditDisplay2(id, "Validations");
                // True is returned unconditionally once the last table is done; a failing query or
                // procedure call propagates as an exception instead, and calls already made before
                // it are not rolled back by this method.
                return true;
            }
        }
    }
}

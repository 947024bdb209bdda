/*
 * Writes one parsed import row into the database by calling a chain of per-table setters in a
 * fixed order, then tags the audit trail and records the import state. The pipe-separated column
 * definitions decide which setters run: HasTable looks for a "Table." prefix among them. Each
 * setter that creates a parent record hands it to its child setters, so a child step is skipped
 * when its parent came back null. The variables process and lastFieldProcessed are overwritten
 * step by step, so that a failure can be reported with the step and field that were active.
 * SetFacilityContactLink is one of these setters: it inserts a new link or updates or reports an
 * existing one.
 */
using System;
using System.Data.SqlTypes;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Microsoft.Data.SqlClient;
using bravator.Models;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns true when every step for the row succeeds. On any exception it returns false,
        /// and err and err_E then hold the failing step name and the exception message. sbLog
        /// receives only error reports, while each setter writes its progress to sbLogVerbose.
        /// missingTableField and lastFieldProcessed reflect whichever setter ran last, because each
        /// call overwrites them.
        /// </summary>
        private static bool InsertLine(
          CymeToDataContext db,
          string[] data,
          string importDefinitions,
          Guid nImportUID,
          short percentComplete,
          string filesDirectory,
          ref StringBuilder sbLog,
          ref StringBuilder sbLogVerbose,
          bool lUseInCalStandardsOnly,
          object session,
          ImportSetup impSetup,
          out string err,
          out string err_E,
          out string missingTableField,
          HttpContext context)
        {
            // The setters below are passed HttpContext.Current rather than the context parameter.
            // Assigning it first makes that value the one they receive.
            HttpContext.Current = context;
            bravator.Models.Asset asset = null;
            Facility facility = null;
            Models.Type type = null;
            AssetService assetService = null;
            CallSheetEx callsheetEx = null;
            CallSheet callSheet = null;
            CallSheetStandardLink callsheetStandard = null;
            Contact contact = null;
            FacilityUserLink facilityUserLink = null;
            FacilityContactLink facilityContactLink = null;
            Part part = null;
            Procedure procedure = null;
            User user = null;
            // The out parameters must be assigned before the try block, so that every return path,
            // including an early failure, leaves them defined.
            err = string.Empty;
            err_E = string.Empty;
            string process = string.Empty;
            missingTableField = string.Empty;
            // Setters assign this through an out parameter, and out arguments are passed by
            // reference. A value a setter stores before it throws is therefore still visible to
            // the catch handlers, which report it as "Field:".
            string lastFieldProcessed = string.Empty;
            try
            {
                // Users run first, so that the facility-user link below can use the imported
                // user's nUserUID.
                if (ImportHelper.HasTable("Users", importDefinitions))
                {
                    process = nameof(SetUser);
                    user = ImportHelper.SetUser(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // FacilityEX and FacilityUserLink are processed only inside this branch, because
                // both need the facility returned by SetFacility.
                if (ImportHelper.HasTable("Facilities", importDefinitions))
                {
                    process = nameof(SetFacility);
                    facility = ImportHelper.SetFacility(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    if (ImportHelper.HasTable("FacilityEX", importDefinitions) && facility != null)
                    {
                        process = nameof(SetFacilityEx);
                        FacilityEx facilityEx = ImportHelper.SetFacilityEx(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, facility, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                    if (ImportHelper.HasTable("FacilityUserLink", importDefinitions) && facility != null)
                    {
                        process = nameof(SetFacilityUserLink);
                        // When the row defines no user columns, or SetUser returned null, the link
                        // falls back to the default import user that FindDefaultImportUserUID
                        // finds for this import.
                        facilityUserLink = ImportHelper.SetFacilityUserLink(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, facility, user == null ? ImportHelper.FindDefaultImportUserUID(db, nImportUID) : user.nUserUID, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                }
                // This fallback links the imported user to the imported facility when the
                // FacilityUserLink step did not run or returned null. Example: definitions holding
                // only Users.* and Facilities.* columns still produce a link here.
                if (facilityUserLink == null && user != null && facility != null)
                {
                    process = nameof(SetFacilityUserLink);
                    if (facility == null)
                        facility = Facility.Retrieve(ImportHelper.FindDefaultImportFacilityUID(db, nImportUID));
                    facilityUserLink = ImportHelper.SetFacilityUserLink(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, facility, user.nUserUID, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // The address result is kept only in a local variable, because no later step in
                // this method uses it.
                if (ImportHelper.HasTable("Addresses", importDefinitions))
                {
                    process = nameof(SetAddress);
                    Address address = ImportHelper.SetAddress(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                if (ImportHelper.HasTable("Types", importDefinitions))
                {
                    process = nameof(SetType);
                    // The type is kept for the TypesEx, TypeProcedureDefaults and TypePartsLink
                    // steps and for SetAsset further down.
                    type = ImportHelper.SetType(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    if (ImportHelper.HasTable("TypesEx", importDefinitions) && type != null)
                    {
                        process = nameof(SetTypesEx);
                        TypesEx typesEx = ImportHelper.SetTypesEx(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, type, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                }
                if (ImportHelper.HasTable("Procedures", importDefinitions))
                {
                    process = nameof(SetProcedure);
                    procedure = ImportHelper.SetProcedure(importDefinitions, data, db, nImportUID, filesDirectory, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // A default needs both sides. If either SetType or SetProcedure produced nothing,
                // or was not run, this step is skipped.
                if (ImportHelper.HasTable("TypeProcedureDefaults", importDefinitions) && type != null && procedure != null)
                {
                    process = nameof(SetTypeProcedureDefault);
                    TypeProcedureDefault procedureDefault = ImportHelper.SetTypeProcedureDefault(importDefinitions, data, db, nImportUID, filesDirectory, percentComplete, ref sbLogVerbose, session, impSetup, type, procedure, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                if (ImportHelper.HasTable("ServiceTypes", importDefinitions))
                {
                    process = nameof(SetServiceType);
                    ServiceType serviceType = ImportHelper.SetServiceType(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // SetAsset runs when any table that hangs off an asset is defined, not only
                // Assets. This lets CallSheets, AssetEx, ToolAssignments or AssetServices columns
                // locate an asset. The type passed in may be null.
                if (ImportHelper.HasTable("Assets", importDefinitions) || ImportHelper.HasTable("CallSheets", importDefinitions) || ImportHelper.HasTable("AssetEx", importDefinitions) || ImportHelper.HasTable("ToolAssignments", importDefinitions) || ImportHelper.HasTable("AssetServices", importDefinitions) || ImportHelper.HasTable("CallSheetStandardLink", importDefinitions) && type != null)
                {
                    process = nameof(SetAsset);
                    asset = ImportHelper.SetAsset(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, type, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    if (ImportHelper.HasTable("AssetEx", importDefinitions))
                    {
                        process = nameof(SetAssetEx);
                        // SetAssetEx is called even when SetAsset returned null. Unlike the other
                        // child steps, there is no null check on its parent here.
                        AssetEx assetEx = ImportHelper.SetAssetEx(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, asset, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                }
                if (ImportHelper.HasTable("JobNumbers", importDefinitions))
                {
                    process = nameof(SetJobNumber);
                    JobNumber jobNumber = ImportHelper.SetJobNumber(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // Everything that belongs to a call sheet sits in this block and needs the asset
                // found above. Without an asset, no call sheet, extension, standard link or labor
                // record is written for the row.
                if (ImportHelper.HasTable("CallSheets", importDefinitions) && asset != null)
                {
                    process = nameof(SetCallSheet);
                    callSheet = ImportHelper.SetCallSheet(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, asset, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    if (ImportHelper.HasTable("CallSheetEx", importDefinitions) && callSheet != null)
                    {
                        process = nameof(SetCallSheetEx);
                        callsheetEx = ImportHelper.SetCallSheetEx(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, callSheet, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                    if (ImportHelper.HasTable("CallSheetStandardLink", importDefinitions) && callSheet != null)
                    {
                        process = nameof(SetCallSheetStandardLink);
                        // This step has its own handler so that a failure can remove the records
                        // already written for this row's call sheet before returning false. The
                        // outer handler does not do that.
                        try
                        {
                            callsheetStandard = ImportHelper.SetCallSheetStandardLink(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, lUseInCalStandardsOnly, session, impSetup, callSheet, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        catch (Exception ex)
                        {
                            // The message starts with a newline, then "Step(): message". Example:
                            // process "SetCallSheetStandardLink" and message "X" give a newline,
                            // "SetCallSheetStandardLink(): X" and a newline.
                            StringBuilder stringBuilder = new StringBuilder();
                            stringBuilder.AppendLine();
                            stringBuilder.Append(process);
                            stringBuilder.Append("(): ");
                            stringBuilder.AppendLine(ex.Message);
                            // err and err_E are taken before the field and raw data are appended.
                            // Callers therefore get only the step and message, while the logged
                            // text carries the extra detail.
                            err = stringBuilder.ToString();
                            err_E = stringBuilder.ToString();
                            stringBuilder.Append("Field: ");
                            stringBuilder.AppendLine(lastFieldProcessed);
                            // The column definitions and the row values joined with "|" are logged
                            // together so the failing row can be matched against its columns.
                            if (data != null)
                            {
                                stringBuilder.AppendLine("Data:");
                                stringBuilder.AppendLine(importDefinitions);
                                stringBuilder.AppendLine(string.Join("|", data));
                            }
                            ImportHelper.LogMessage(ref sbLog, stringBuilder.ToString(), stringBuilder.ToString(), nImportUID, percentComplete, session, "ERROR");
                            // assetService is assigned only by the AssetServices step further
                            // down, which runs after this block.
                            if (assetService != null)
                            {
                                ImportHelper.LogMessage(ref sbLogVerbose, string.Format(L.__("ASSET_SERVICE_DELETED_MSG"), assetService.tMaintDate), string.Format(L.GetEN("ASSET_SERVICE_DELETED_MSG"), assetService.tMaintDate), nImportUID, percentComplete, session);
                                assetService.Delete(db);
                            }
                            // The call sheet extension is removed before the call sheet it belongs
                            // to, and the call sheet number is read for the log message before
                            // either delete.
                            if (callsheetEx != null)
                            {
                                ImportHelper.LogMessage(ref sbLogVerbose, string.Format(L.__("WORK_ORDER_EX_DELETED_MSG"), callSheet.cCallSheetNumber), string.Format(L.GetEN("WORK_ORDER_EX_DELETED_MSG"), callSheet.cCallSheetNumber), nImportUID, percentComplete, session);
                                callsheetEx.Delete(db);
                            }
                            if (callSheet != null)
                            {
                                ImportHelper.LogMessage(ref sbLogVerbose, string.Format(L.__("WORK_ORDER_DELETED_MSG"), callSheet.cCallSheetNumber), string.Format(L.GetEN("WORK_ORDER_DELETED_MSG"), callSheet.cCallSheetNumber), nImportUID, percentComplete, session);
                                callSheet.Delete(db);
                            }
                            // Returning here skips every later step for this row, including the
                            // audit updates and SetState.
                            return false;
                        }
                    }
                    // The labor record is kept only in a local variable, because nothing later in
                    // this method reads it.
                    if (ImportHelper.HasTable("Labor", importDefinitions) && callSheet != null)
                    {
                        process = nameof(SetLabor);
                        Labor labor = ImportHelper.SetLabor(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, callSheet, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                }
                if (ImportHelper.HasTable("AssetServices", importDefinitions) && asset != null)
                {
                    process = nameof(SetAssetService);
                    // This result is the assetService that the standard-link handler above checks.
                    assetService = ImportHelper.SetAssetService(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, asset, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                if (ImportHelper.HasTable("Parts", importDefinitions))
                {
                    process = nameof(SetPart);
                    part = ImportHelper.SetPart(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // A parts link needs both the call sheet from the asset block and the part from
                // SetPart. A missing one skips the step.
                if (ImportHelper.HasTable("CallSheetPartsLink", importDefinitions) && callSheet != null && part != null)
                {
                    process = nameof(SetCallSheetPartsLink);
                    Models.CallSheetPartsLink sheetPartsLink = ImportHelper.SetCallSheetPartsLink(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, callSheet, part, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                if (ImportHelper.HasTable("TypePartsLink", importDefinitions) && type != null && part != null)
                {
                    process = nameof(SetTypePartsLink);
                    Models.TypePartsLink typePartsLink = ImportHelper.SetTypePartsLink(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, type, part, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                if (ImportHelper.HasTable("Units", importDefinitions))
                {
                    process = nameof(SetUnit);
                    // Units do not depend on any record created earlier in this row.
                    Models.Unit unit = ImportHelper.SetUnit(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // A Points column alone is enough to create a call sheet result, because every
                // point step below needs a result as its parent.
                if ((ImportHelper.HasTable("CallSheetResults", importDefinitions) || ImportHelper.HasTable("Points", importDefinitions)) && callSheet != null)
                {
                    process = nameof(SetCallSheetResult);
                    Models.CallSheetResult callSheetResult = ImportHelper.SetCallSheetResult(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, callSheet, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    // This link joins the standard link made earlier for the same call sheet to
                    // the new result. SetCallSheetResultStandardLink has no missingTableField
                    // argument, so that value keeps whatever the previous setter set.
                    if (ImportHelper.HasTable("CallSheetStandardLink", importDefinitions) && callsheetStandard != null && callSheetResult != null)
                    {
                        process = nameof(SetCallSheetResultStandardLink);
                        Models.CallSheetResultStandardLink resultStandardLink = ImportHelper.SetCallSheetResultStandardLink(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, callsheetStandard, callSheetResult, out lastFieldProcessed, HttpContext.Current);
                    }
                    // Each point sub-table below checks for a non-null point separately, so one
                    // missing table does not stop the others.
                    if (ImportHelper.HasTable("Points", importDefinitions) && callSheetResult != null)
                    {
                        process = nameof(SetPoint);
                        Models.Point point = ImportHelper.SetPoint(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, callSheetResult, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        if (ImportHelper.HasTable("PointAmbients", importDefinitions) && point != null)
                        {
                            process = nameof(SetPointAmbient);
                            Models.PointAmbient pointAmbiant = ImportHelper.SetPointAmbient(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        if (ImportHelper.HasTable("PointStatistics", importDefinitions) && point != null)
                        {
                            process = nameof(SetPointStatistic);
                            Models.PointStatistic pointStatistic = ImportHelper.SetPointStatistic(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        if (ImportHelper.HasTable("PointTolerances", importDefinitions) && point != null)
                        {
                            process = nameof(SetPointTolerance);
                            Models.PointTolerance pointTolerance = ImportHelper.SetPointTolerance(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        if (ImportHelper.HasTable("PointUncertainties", importDefinitions) && point != null)
                        {
                            process = nameof(SetPointUncertainty);
                            Models.PointUncertainty pointUncertainty = ImportHelper.SetPointUncertainty(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        if (ImportHelper.HasTable("PointExLogicals", importDefinitions) && point != null)
                        {
                            process = nameof(SetPointExLogical);
                            Models.PointExLogical pointExLogical = ImportHelper.SetPointExLogical(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        if (ImportHelper.HasTable("PointExNumerics", importDefinitions) && point != null)
                        {
                            process = nameof(SetPointExNumeric);
                            Models.PointExNumeric pointExNumeric = ImportHelper.SetPointExNumeric(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        if (ImportHelper.HasTable("PointExStrings", importDefinitions) && point != null)
                        {
                            process = nameof(SetPointExString);
                            Models.PointExString pointExString = ImportHelper.SetPointExString(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                        // Readings also take the asset, so they are written only when the asset
                        // step produced one for this row.
                        if (ImportHelper.HasTable("PointReadings", importDefinitions) && point != null && asset != null)
                        {
                            process = nameof(SetPointReading);
                            Models.PointReading pointReading = ImportHelper.SetPointReading(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, point, asset, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                        }
                    }
                }
                // Contacts are handled after the asset and call sheet steps. The contact-facility
                // link below uses the facility from earlier in the row.
                if (ImportHelper.HasTable("Contacts", importDefinitions))
                {
                    process = nameof(SetContact);
                    contact = ImportHelper.SetContact(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // facilityContactLink has no earlier assignment in this method, so this runs
                // whenever SetContact returned a contact.
                if (facilityContactLink == null && contact != null)
                {
                    process = nameof(SetFacilityContactLink);
                    // When the row did not import a facility, the contact is linked to the default
                    // import facility that FindDefaultImportFacilityUID finds for this import.
                    if (facility == null)
                        facility = Facility.Retrieve(ImportHelper.FindDefaultImportFacilityUID(db, nImportUID));
                    facilityContactLink = ImportHelper.SetFacilityContactLink(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, facility, contact, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                if (ImportHelper.HasTable("ToolAssignments", importDefinitions) && asset != null)
                {
                    process = nameof(SetToolAssignment);
                    // A tool assignment is written only when an asset was found, and its extension
                    // is written only when the assignment itself came back non-null.
                    ToolAssignment toolAssignment = ImportHelper.SetToolAssignment(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, asset, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    if (ImportHelper.HasTable("ToolAssignmentEx", importDefinitions) && toolAssignment != null)
                    {
                        process = nameof(SetToolAssignmentEx);
                        ToolAssignmentEx toolAssignmentEx = ImportHelper.SetToolAssignmentEx(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, toolAssignment, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                }
                if (ImportHelper.HasTable("AssetLog", importDefinitions))
                {
                    process = nameof(SetAssetLog);
                    // Asset log entries are not passed the asset from this row; SetAssetLog takes
                    // only the definitions and data.
                    Models.AssetLog assetLog = ImportHelper.SetAssetLog(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // file is declared outside the template branch so the asset-file and
                // call-sheet-file links further down can reach it whichever branch set it.
                Models.File file = null;
                if (ImportHelper.HasTable("ManualTemplates", importDefinitions))
                {
                    process = nameof(SetManualTemplate);
                    Models.ManualTemplate manualTemplate = ImportHelper.SetManualTemplate(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    if (ImportHelper.HasTable("Files", importDefinitions))
                    {
                        process = nameof(SetFile);
                        // SetFile receives the template so the file can be tied to it. The branch
                        // at the else below passes null when no template columns exist.
                        file = ImportHelper.SetFile(manualTemplate, importDefinitions, data, db, nImportUID, percentComplete, filesDirectory, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                    if (ImportHelper.HasTable("ManualTemplateRows", importDefinitions) && manualTemplate != null)
                    {
                        process = nameof(SetManualTemplateRow);
                        // The template row step needs a non-null template, while SetFile above
                        // runs even if SetManualTemplate returned null.
                        Models.ManualTemplateRow manualTemplateRow = ImportHelper.SetManualTemplateRow(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, manualTemplate, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                    }
                }
                else if (ImportHelper.HasTable("Files", importDefinitions))
                {
                    process = nameof(SetFile);
                    // This runs only when no ManualTemplates columns are defined, so SetFile is
                    // called at most once per row.
                    file = ImportHelper.SetFile(null, importDefinitions, data, db, nImportUID, percentComplete, filesDirectory, ref sbLogVerbose, session, impSetup, out missingTableField, out lastFieldProcessed, HttpContext.Current);
                }
                // cFileType selects which link is made. Only the exact string "Asset" gives an
                // asset link, and only "Work Order" gives a call sheet link, compared
                // case-sensitively. Any other type gets neither.
                if (ImportHelper.HasTable("Assets", importDefinitions) && ImportHelper.HasTable("AssetFiles", importDefinitions) && ImportHelper.HasTable("Files", importDefinitions) && asset != null && file != null && file.cFileType == "Asset")
                {
                    process = nameof(SetAssetFile);
                    AssetFile assetFile = ImportHelper.SetAssetFile(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, asset, file, out missingTableField, out lastFieldProcessed);
                }
                if (ImportHelper.HasTable("Assets", importDefinitions) && ImportHelper.HasTable("CallSheets", importDefinitions) && ImportHelper.HasTable("CallSheetFiles", importDefinitions) && ImportHelper.HasTable("Files", importDefinitions) && callSheet != null && file != null && file.cFileType == "Work Order")
                {
                    process = nameof(SetCallSheetFile);
                    CallSheetFile callSheetFile = ImportHelper.SetCallSheetFile(importDefinitions, data, db, nImportUID, percentComplete, ref sbLogVerbose, session, impSetup, callSheet, file, out missingTableField, out lastFieldProcessed);
                }
                // A separate connection is opened for each row and disposed by the using block
                // even if an audit update throws. An exception here still reaches the outer
                // handler, which returns false even though the row's records above are already
                // written.
                using (SqlConnection connectionString = new SqlConnection(bravator.Models.AuditModel.GetConnectionString()))
                {
                    connectionString.Open();
                    // An audit update is issued for each listed table whose columns appear in the
                    // definitions, with the current user's nUserUID.
                    if (ImportHelper.HasTable("Users", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Users", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Facilities", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Facilities", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("FacilityUserLink", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "FacilityUserLink", connectionString, "MET/TEAM Import");
                    // This condition matches the one used before SetFacilityContactLink, so the
                    // contact link is audited whenever a contact was imported in this row.
                    if (facilityContactLink == null && contact != null)
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "FacilityContactLink", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Contacts", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Contacts", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Addresses", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Addresses", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Types", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Types", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("TypeProcedureDefaults", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("TypePartsLink", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypePartsLink", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Procedures", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Procedures", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("ServiceTypes", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ServiceTypes", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Assets", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Assets", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("AssetServices", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AssetServices", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("CallSheets", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("CallSheetStandardLink", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("CallSheetResultStandardLink", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResultStandardLink", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("CallSheetPartsLink", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetPartsLink", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("CallSheetResults", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("ToolAssignments", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ToolAssignments", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("JobNumbers", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "JobNumbers", connectionString, "MET/TEAM Import");
                    // The Labor check passes "JobNumbers" as the table name to UpdateReason.
                    if (ImportHelper.HasTable("Labor", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "JobNumbers", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Parts", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Parts", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Units", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Units", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("Files", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Files", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("ManualTemplates", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ManualTemplates", connectionString, "MET/TEAM Import");
                    if (ImportHelper.HasTable("ManualTemplateRows", importDefinitions))
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ManualTemplateRows", connectionString, "MET/TEAM Import");
                }
                // The import state is written only after every step and audit update succeeds,
                // with an empty message and this row's percentComplete.
                ImportHelper.SetState(nImportUID, new ImportState(string.Empty, percentComplete, false), session);
                return true;
            }
            catch (Exception ex)
            {
                // Same message layout as the standard-link handler, but no records created earlier
                // in this row are deleted here.
                StringBuilder stringBuilder = new StringBuilder();
                stringBuilder.AppendLine();
                stringBuilder.Append(process);
                stringBuilder.Append("(): ");
                stringBuilder.AppendLine(ex.Message);
                // As above, err and err_E carry only the step name and exception message. The
                // field name and raw row go only to sbLog.
                err = stringBuilder.ToString();
                err_E = stringBuilder.ToString();
                stringBuilder.Append("Field: ");
                stringBuilder.AppendLine(lastFieldProcessed);
                if (data != null)
                {
                    stringBuilder.AppendLine("Data:");
                    stringBuilder.AppendLine(importDefinitions);
                    stringBuilder.AppendLine(string.Join("|", data));
                }
                // The full text is passed twice and tagged "ERROR"; the handler then reports
                // failure to the caller.
                ImportHelper.LogMessage(ref sbLog, stringBuilder.ToString(), stringBuilder.ToString(), nImportUID, percentComplete, session, "ERROR");
                return false;
            }
        }

        /// <summary>
        /// Wraps the definitions in pipes and lowercases them, then looks for "|table." so the
        /// match is case-insensitive and anchored to the start of an entry. Example:
        /// "Assets.cTag|TypesEx.cX" becomes "|assets.ctag|typesex.cx|", which contains "|assets."
        /// but not "|types.", because "typesex." differs from "types.".
        /// </summary>
        private static bool HasTable(string table, string importDefinitions) => ("|" + importDefinitions.ToLower() + "|").Contains("|" + table.Trim().ToLower() + ".");

        /// <summary>
        /// True when some entry is a bare ".". Example: "Assets.cTag|.|Types.cName" becomes
        /// "|assets.ctag|.|types.cname|" and matches. The pipe wrapping also makes an entry at
        /// either end count.
        /// </summary>
        private static bool HasUnassigned(string importDefinitions) => ("|" + importDefinitions.ToLower() + "|").Contains("|.|");

        /// <summary>
        /// Returns the facility-contact link for f and ct, inserted when new, updated when
        /// lUpdateExistingData is set, or just reported as found. Any exception, including a failed
        /// number conversion, goes to InsertLine's outer handler.
        /// </summary>
        private static FacilityContactLink SetFacilityContactLink(
          string importDefinitions,
          string[] data,
          CymeToDataContext db,
          Guid nImportUID,
          short percentComplete,
          ref StringBuilder sbLog,
          object session,
          ImportSetup impSetup,
          Facility f,
          Contact ct,
          out string missingTableField,
          out string lastFieldProcessed,
          HttpContext context)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            // With no row data, nothing is looked up or written, and the caller receives null.
            if (data == null)
                return null;
            // FindOrMakeFacilityContactLink returns either a stored link or a new one. A null
            // result ends the row through the exception below.
            FacilityContactLink facilityContactLink = ImportHelper.FindOrMakeFacilityContactLink(f, ct, db, nImportUID, ref sbLog, false);
            if (facilityContactLink == null)
                throw new ApplicationException(L.__("FACILITY_CONTACT_LINK_NOT_DEFINED_ERROR_MSG", context));
            // A tAddTime of zero ticks is the default DateTime value, and this branch treats it as
            // a link not yet stored, so it inserts it.
            if (facilityContactLink.tAddTime.Ticks == 0L)
            {
                facilityContactLink.nImportUID = new Guid?(nImportUID);
                // GetDataIndex gives the position of the column in the definitions, or -1 when it
                // is absent, and also sets lastFieldProcessed. Example: definitions
                // "Contacts.cName|FacilityContactLink.lActive" with data ["X","1"] give index 1
                // and lActive 1.
                int dataIndex = ImportHelper.GetDataIndex("FacilityContactLink.lActive", importDefinitions, out lastFieldProcessed);
                int lActive = dataIndex > -1 ? Convert.ToInt32(data[dataIndex]) : 0;
                // The insert happens before lActive is applied. When the column exists, the value
                // is then written by the Update that follows.
                facilityContactLink.Insert(db);
                if (sbLog != null)
                    ImportHelper.LogMessage(ref sbLog, string.Format(L.__("NEW_FACILITY_CONTACT_LINK_CREATED_FOR_MSG"), f.cFacilityName), string.Format(L.GetEN("NEW_FACILITY_CONTACT_LINK_CREATED_FOR_MSG"), f.cFacilityName), nImportUID, percentComplete, session);
                // Repeats the lookup so lastFieldProcessed names this field again before the
                // update.
                dataIndex = ImportHelper.GetDataIndex("FacilityContactLink.lActive", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1)
                {
                    // Convert.ToInt32 throws on a non-numeric cell. The exception ends the row in
                    // the caller's handler before the insert, so nothing is saved.
                    facilityContactLink.lActive = lActive;
                    facilityContactLink.Update(db);
                    if (sbLog != null)
                        ImportHelper.LogMessage(ref sbLog, string.Format(L.__("FACILITY_CONTACT_LINK_UPDATED_MSG"), f.cFacilityName), string.Format(L.GetEN("FACILITY_CONTACT_LINK_UPDATED_MSG"), f.cFacilityName), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // Existing links change only when the import setup allows updates. Without an
                // lActive column, Update still runs with the link's current values.
                int dataIndex = ImportHelper.GetDataIndex("FacilityContactLink.lActive", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1)
                    facilityContactLink.lActive = Convert.ToInt32(data[dataIndex]);
                // The update and its log entry happen even when no lActive column is present.
                facilityContactLink.Update(db);
                if (sbLog != null)
                    ImportHelper.LogMessage(ref sbLog, string.Format(L.__("FACILITY_CONTACT_LINK_UPDATED_MSG"), f.cFacilityName), string.Format(L.GetEN("FACILITY_CONTACT_LINK_UPDATED_MSG"), f.cFacilityName), nImportUID, percentComplete, session);
            }
            else if (sbLog != null)
                ImportHelper.LogMessage(ref sbLog, string.Format(L.__("FACILITY_CONTACT_LINK_FOUND_FOR_MSG"), f.cFacilityName), string.Format(L.GetEN("FACILITY_CONTACT_LINK_FOUND_FOR_MSG"), f.cFacilityName), nImportUID, percentComplete, session);
            // The link is returned in all three cases, so the caller gets a non-null value
            // whenever data was supplied and no exception occurred.
            return facilityContactLink;
        }
    }
}

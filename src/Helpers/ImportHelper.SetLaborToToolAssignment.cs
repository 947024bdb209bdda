/*
 * Maps one import row onto a Labor, Procedure, ServiceType or ToolAssignment record, and also
 * makes the combo-list entries a service type needs. Each Set method first finds the positions of
 * its required columns in the import definition text. If a required column is missing, it puts
 * that column's name in missingTableField and throws. It then returns null when called without row
 * data. Otherwise it finds or makes the record from its key cells and copies each mapped optional
 * cell onto it. Whether tAddTime is still zero and whether the import setup allows updates decide
 * between insert, update, or only a "found" log entry.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;
using Fluke.Calibration.Logger.Core;
using bravator.Models;
using Fluke.Calibration.DataTransfer;
using static Fluke.Calibration.Logger.Core.MetTeamTrace;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Builds or refreshes one Labor for call sheet cs from the row cells, using
        /// importDefinitions to tell which cell holds which column. It returns null only when data
        /// is null; otherwise it returns the found or new Labor or throws. Conversion errors from
        /// number or flag cells are not caught here and reach the caller.
        /// </summary>
        private static Labor SetLabor(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, CallSheet cs, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Set to empty first, so a caller sees a non-empty value only when a required column
            // was missing from the definition.
            missingTableField = string.Empty;

            // cLaborAccount is the key column: without it no record can be matched, so the
            // definition is rejected before any row data is read.
            int i = GetDataIndex("Labor.cLaborAccount", importDefinitions, out lastFieldProcessed);
            if (i == -1)
            {
                missingTableField = "Labor.cLaborAccount";
                throw new ApplicationException(L.__("LABOR_MISSING_IN_DEFINITION_MSG", context));
            }

            // A null data array makes this a definition-only check: the required column was found,
            // and nothing is read or saved.
            if (data == null) return null;


            // The Labor is matched on the call sheet key plus the account cell; a null result
            // stops the row with an error instead of going on without a record.
            Labor l = FindOrMakeLabor(cs.nCallSheetUID, data[i], db, nImportUID, ref sbLog, false);
            if (l == null) throw new ApplicationException(L.__("LABOR_NOT_DEFINED_ERROR_MSG", context));

            // get other fields

            i = GetDataIndex("Labor.nUserUID", importDefinitions, out lastFieldProcessed);
            // User and job number cells are looked up or created as their own records, and only
            // their keys are stored on the Labor.
            if (i > -1) l.nUserUID = FindOrMakeUser(data[i], db, nImportUID, ref sbLog, true).nUserUID;

            i = GetDataIndex("Labor.nJobNumberUID", importDefinitions, out lastFieldProcessed);
            if (i > -1) l.nJobNumberUID = FindOrMakeJobNumber(data[i], db, nImportUID, ref sbLog, true).nJobNumberUID;

            i = GetDataIndex("Labor.nCost", importDefinitions, out lastFieldProcessed);
            // A blank or whitespace cell clears the value to null; any other text must parse as a
            // decimal in the current culture, or Convert throws. For example, "12.5" gives 12.5
            // and " " gives null.
            if (i > -1) l.nCost = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            i = GetDataIndex("Labor.nRate", importDefinitions, out lastFieldProcessed);
            if (i > -1) l.nRate = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            i = GetDataIndex("Labor.nCategoryUID", importDefinitions, out lastFieldProcessed);
            // A blank category cell leaves nCategoryUID as it was and also skips the subcategory,
            // since a subcategory is resolved inside its parent category c.
            if (i > -1 && (data[i] != null && data[i].Trim() != string.Empty)) {
                Category c = FindOrMakeCategory(data[i], "Labor", db, nImportUID, ref sbLog, true);
                l.nCategoryUID = c.nCategoryUID;

                // The subcategory column is read only in this branch, so a filled subcategory cell
                // next to a blank category cell is ignored.
                i = GetDataIndex("Labor.nSubCategoryUID", importDefinitions, out lastFieldProcessed);
                if (i > -1) {
                    if (data[i] != null && data[i].Trim() != string.Empty) {
                        l.nSubCategoryUID = FindOrMakeSubCategory(data[i], db, nImportUID, ref sbLog, c, true).nSubCategoryUID;
                    }
                }
            }

            // The account column was found at the start, so this always runs and stores the
            // account exactly as the cell text.
            i = GetDataIndex("Labor.cLaborAccount", importDefinitions, out lastFieldProcessed);
            if (i > -1) l.cLaborAccount = data[i];

            i = GetDataIndex("Labor.nDuration", importDefinitions, out lastFieldProcessed);
            if (i > -1) l.nDuration = string.IsNullOrWhiteSpace(data[i]) ? (decimal?)null : Convert.ToDecimal(data[i]);

            i = GetDataIndex("Labor.tStartTime", importDefinitions, out lastFieldProcessed);
            if (i > -1) l.tStartTime = GetDateTime(data[i], impSetup);

            i = GetDataIndex("Labor.tEndTime", importDefinitions, out lastFieldProcessed);
            if (i > -1) l.tEndTime = GetDateTime(data[i], impSetup);

            // if a new record, save it with the lactive or not depending on data from definition (since insert always ignores active)
            if (l.tAddTime.Ticks == 0)
            {
                l.nImportUID = nImportUID;
                i = GetDataIndex("Labor.lActive", importDefinitions, out lastFieldProcessed);
                // When there is no lActive column, this 0 is never written, because the
                // post-insert update below runs only when the column is present.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                // Insert comes first and lActive is applied after it. A new row with an lActive
                // column therefore costs one insert plus one update, and it writes two log lines:
                // created, then updated.
                l.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_LABOR_CREATED_MSG"), l.cLaborAccount), string.Format(L.GetEN("NEW_LABOR_CREATED_MSG"), l.cLaborAccount), nImportUID, percentComplete, session);

                // Repeats the lookup made before the insert, so i and lastFieldProcessed again
                // refer to the lActive column.
                i = GetDataIndex("Labor.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    // lActive must hold an integer string. It is converted before the insert, so a
                    // blank or non-numeric cell fails the row before anything is saved.
                    l.lActive = lActive;
                    l.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("LABOR_UPDATED_MSG"), l.cLaborAccount), string.Format(L.GetEN("LABOR_UPDATED_MSG"), l.cLaborAccount), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // An existing record is saved only when the setup's lUpdateExistingData is
                // non-zero; here lActive is set directly because no insert is involved.
                i = GetDataIndex("Labor.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1) l.lActive = Convert.ToInt32(data[i]);
                l.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("LABOR_UPDATED_MSG"), l.cLaborAccount), string.Format(L.GetEN("LABOR_UPDATED_MSG"), l.cLaborAccount), nImportUID, percentComplete, session);
            }
            else
            {
                // With updates turned off, the values copied above stay only on the in-memory
                // object; this branch calls neither Insert nor Update and only logs that the
                // record was found.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("LABOR_FOUND_MSG"), l.cLaborAccount), string.Format(L.GetEN("LABOR_FOUND_MSG"), l.cLaborAccount), nImportUID, percentComplete, session);
            }

            return l;
        }
        
        /// <summary>
        /// Does for a procedure row what SetLabor does for a labor row, keyed only by
        /// cProcedureName. filesDirectory is passed on to the lookups for the template and
        /// procedure file columns.
        /// </summary>
        private static Procedure SetProcedure(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, string filesDirectory, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;

            int i = GetDataIndex("Procedures.cProcedureName", importDefinitions, out lastFieldProcessed);
            if (i == -1)
            {
                missingTableField = "Procedures.cProcedureName";
                throw new ApplicationException(L.__("PROCEDURE_MISSING_IN_DEFINITION_MSG", context));
            }

            // As in SetLabor, null data means only the required procedure name column is checked.
            if (data == null) return null;


            // The procedure is matched by its name cell alone.
            Procedure p = FindOrMakeProcedure(data[i], db, nImportUID, ref sbLog, false);
            if (p == null) throw new ApplicationException(L.__("PROCEDURE_NOT_DEFINED_ERROR_MSG", context));

            // get other fields
            i = GetDataIndex("Procedures.nCategoryUID", importDefinitions, out lastFieldProcessed);
            // Unlike the labor category, this cell goes to the category lookup even when it is
            // blank, and the category kind passed is "Procedures".
            if (i > -1) p.nCategoryUID = FindOrMakeCategory(data[i], "Procedures", db, nImportUID, ref sbLog, true).nCategoryUID;

            i = GetDataIndex("Procedures.nAttTemplateUID", importDefinitions, out lastFieldProcessed);
            // Both file columns pass the setup's update setting to the file lookup as a bool,
            // where any non-zero lUpdateExistingData becomes true.
            if (i > -1) p.nAttTemplateUID = FindOrMakeFile(data[i], "Procedure", db, nImportUID, filesDirectory, ref sbLog, impSetup.lUpdateExistingData != 0, true).nFileUID;

            i = GetDataIndex("Procedures.nProcedureFileUID", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.nProcedureFileUID = FindOrMakeFile(data[i], "Procedure", db, nImportUID, filesDirectory, ref sbLog, impSetup.lUpdateExistingData != 0, true).nFileUID;

            i = GetDataIndex("Procedures.nApprovedByUID", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.nApprovedByUID = FindOrMakeUser(data[i], db, nImportUID, ref sbLog, true).nUserUID;

            i = GetDataIndex("Procedures.cProcedureNumber", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.cProcedureNumber = data[i];

            i = GetDataIndex("Procedures.cAuthority", importDefinitions, out lastFieldProcessed);
            // cAuthority is not stored raw: the cell goes through GetEnglishLookupValueOrDefault
            // for Procedures.cAuthority. cProcedureType, cVersion and cRevision below are copied
            // as they are.
            if (i > -1) p.cAuthority = GetEnglishLookupValueOrDefault(db, context, "Procedures", "cAuthority", data[i]);

            i = GetDataIndex("Procedures.cProcedureType", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.cProcedureType = data[i];

            i = GetDataIndex("Procedures.cVersion", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.cVersion = data[i];

            i = GetDataIndex("Procedures.cRevision", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.cRevision = data[i];

            i = GetDataIndex("Procedures.tProcedureDate", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.tProcedureDate = GetDateTime(data[i], impSetup);

            i = GetDataIndex("Procedures.tRevisionDate", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.tRevisionDate = GetDateTime(data[i], impSetup);

            i = GetDataIndex("Procedures.mNotes", importDefinitions, out lastFieldProcessed);
            if (i > -1) p.mNotes = data[i];

            i = GetDataIndex("Procedures.lLocked", importDefinitions, out lastFieldProcessed);
            // Convert.ToInt32 gives 0 for a null string but throws on an empty or non-integer
            // string, so a mapped lLocked column needs an integer in every row.
            if (i > -1) p.lLocked = Convert.ToInt32(data[i]);

            // if a new record, save it with the lActive or not depending on data from definition (since insert always ignores active)
            if (p.tAddTime.Ticks == 0)
            {
                p.nImportUID = nImportUID;
                i = GetDataIndex("Procedures.lActive", importDefinitions, out lastFieldProcessed);
                // Same order as for labor: the lActive cell is converted before the insert and
                // applied by an update only when the column is mapped.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                p.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_PROCEDURE_CREATED_MSG"), p.cProcedureName), string.Format(L.GetEN("NEW_PROCEDURE_CREATED_MSG"), p.cProcedureName), nImportUID, percentComplete, session);

                i = GetDataIndex("Procedures.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    p.lActive = lActive;
                    p.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("PROCEDURE_UPDATED_MSG"), p.cProcedureName), string.Format(L.GetEN("PROCEDURE_UPDATED_MSG"), p.cProcedureName), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                i = GetDataIndex("Procedures.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1) p.lActive = Convert.ToInt32(data[i]);
                // Saved only because updating existing data is switched on; a mapped lActive cell
                // is applied in the same update.
                p.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("PROCEDURE_UPDATED_MSG"), p.cProcedureName), string.Format(L.GetEN("PROCEDURE_UPDATED_MSG"), p.cProcedureName), nImportUID, percentComplete, session);
            }
            else
            {
                // Nothing is saved for an existing procedure in this branch; only the found
                // message is logged.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("PROCEDURE_FOUND_MSG"), p.cProcedureName), string.Format(L.GetEN("PROCEDURE_FOUND_MSG"), p.cProcedureName), nImportUID, percentComplete, session);
            }

            return p;
        }

        /// <summary>
        /// Makes sure an AvailableComboData entry exists for cText and returns it. An existing
        /// entry is returned untouched. A new one, recognized by tAddTime still at zero ticks, gets
        /// the import key, is inserted and is logged.
        /// </summary>
        private static AvailableComboData SetAvailableComboData(string cText, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session)
        {
            AvailableComboData acd = FindOrMakeAvailableComboData(cText, db, nImportUID, ref sbLog, false);

            if (acd.tAddTime.Ticks == 0)
            {
                acd.nImportUID = nImportUID;
                acd.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_AVAILABLE_COMBO_DATA_CREATED_MSG"), cText), string.Format(L.GetEN("NEW_AVAILABLE_COMBO_DATA_CREATED_MSG"), cText), nImportUID, percentComplete, session);
            }

            return acd;
        }

        /// <summary>
        /// Links acd to a ComboData entry with the fixed field cServiceType, value "Default", no
        /// foreign key and table ServiceTypes, and inserts that entry when it is new. Only acd
        /// varies between calls, so every imported service type text is paired with the same field,
        /// value and table.
        /// </summary>
        private static ComboData SetComboData(AvailableComboData acd, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session)
        {
            string cField = "cServiceType";
            string cValue = "Default";
            Guid? nForeignKeyUID = null;
            string cTableName = "ServiceTypes";

            ComboData cd = FindOrMakeComboData(cField, cValue, nForeignKeyUID, cTableName, acd, db, nImportUID, ref sbLog, false);

            if (cd.tAddTime.Ticks == 0)
            {
                cd.nImportUID = nImportUID;
                cd.Insert(db);
                // The log names the column as ServiceTypes.cServiceType, matching the fixed
                // cTableName and cField above.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_COMBO_DATA_CREATED_MSG"), acd.cText, "ServiceTypes.cServiceType"), string.Format(L.GetEN("NEW_COMBO_DATA_CREATED_MSG"), acd.cText, "ServiceTypes.cServiceType"), nImportUID, percentComplete, session);
            }

            return cd;
        }


        /// <summary>
        /// Requires both the service name and service type columns. The name is checked first, so
        /// when both are absent missingTableField reports ServiceTypes.cServiceName.
        /// </summary>
        private static ServiceType SetServiceType(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;

            int name = GetDataIndex("ServiceTypes.cServiceName", importDefinitions, out lastFieldProcessed);
            if (name == -1)
            {
                missingTableField = "ServiceTypes.cServiceName";
                throw new ApplicationException(L.__("SERVICE_TYPE_SERVICE_NAME_MISSING_IN_DEFINITION_MSG", context));
            }

            int type = GetDataIndex("ServiceTypes.cServiceType", importDefinitions, out lastFieldProcessed);
            if (type == -1)
            {
                missingTableField = "ServiceTypes.cServiceType";
                throw new ApplicationException(L.__("SERVICE_TYPE_SERVICE_TYPE_MISSING_IN_DEFINITION_MSG", context));
            }

            // Both column checks run before this return, so a definition-only call with null data
            // validates both.
            if (data == null) return null;


            // The service type is matched on the name cell and the type cell together.
            ServiceType st = FindOrMakeServiceType(data[name], data[type], db, nImportUID, ref sbLog, false);
            if (st == null) throw new ApplicationException(L.__("SERVICE_TYPE_NOT_DEFINED_ERROR_MSG", context));

            // The type cell is also registered as a combo-list entry and linked through
            // SetComboData on every row, whether the service type itself is new or already exists.
            AvailableComboData acd = SetAvailableComboData(data[type], db, nImportUID, percentComplete, ref sbLog, session);
            SetComboData(acd, db, nImportUID, percentComplete, ref sbLog, session);

            int i = GetDataIndex("ServiceTypes.lRecalled", importDefinitions, out lastFieldProcessed);
            // A blank lRecalled cell gives 0, not null; any other text must be an integer or
            // Convert throws.
            if (i > -1) st.lRecalled = string.IsNullOrWhiteSpace(data[i]) ? 0 : Convert.ToInt32(data[i]);

            i = GetDataIndex("ServiceTypes.mNotes", importDefinitions, out lastFieldProcessed);
            if (i > -1) st.mNotes = data[i];

            // if a new record, save it with the lactive or not depending on data from definition (since insert always ignores active)
            if (st.tAddTime.Ticks == 0)
            {
                st.nImportUID = nImportUID;
                i = GetDataIndex("ServiceTypes.lActive", importDefinitions, out lastFieldProcessed);
                // As in the other Set methods, a bad lActive cell throws here, before the insert.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                st.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_SERVICE_TYPE_CREATED_MSG"), st.cServiceName, st.cServiceType), string.Format(L.GetEN("NEW_SERVICE_TYPE_CREATED_MSG"), st.cServiceName, st.cServiceType), nImportUID, percentComplete, session);

                i = GetDataIndex("ServiceTypes.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    st.lActive = lActive;
                    st.Update(db);

                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("SERVICE_TYPE_UPDATED_MSG"), st.cServiceName, st.cServiceType), string.Format(L.GetEN("SERVICE_TYPE_UPDATED_MSG"), st.cServiceName, st.cServiceType), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                i = GetDataIndex("ServiceTypes.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1) st.lActive = Convert.ToInt32(data[i]);
                // Existing service types are saved only when lUpdateExistingData is non-zero.
                st.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("SERVICE_TYPE_UPDATED_MSG"), st.cServiceName, st.cServiceType), string.Format(L.GetEN("SERVICE_TYPE_UPDATED_MSG"), st.cServiceName, st.cServiceType), nImportUID, percentComplete, session);
            }
            else
            {
                // The found message carries both the service name and the service type.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("SERVICE_TYPE_FOUND_MSG"), st.cServiceName, st.cServiceType), string.Format(L.GetEN("SERVICE_TYPE_FOUND_MSG"), st.cServiceName, st.cServiceType), nImportUID, percentComplete, session);
            }

            return st;
        }
        /// <summary>
        /// Finds or makes the tool assignment for asset a and the row's loan date, then copies the
        /// mapped assignment columns onto it. a is dereferenced for nAssetUID, so it must be
        /// non-null whenever data is non-null.
        /// </summary>
        private static ToolAssignment SetToolAssignment(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Asset a, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;

            // The loan date is the required column here; together with the asset key it identifies
            // which assignment a row refers to.
            int i = GetDataIndex("ToolAssignments.tLoanDate", importDefinitions, out lastFieldProcessed);
            if (i == -1)
            {
                missingTableField = "ToolAssignments.tLoanDate";
                throw new ApplicationException(L.__("TOOL_ASSIGNMENT_LOAN_DATE_MISSING_IN_DEFINITION_MSG", context));
            }

            if (data == null) return null;


            // A blank date gives null here; the lookup then finds and makes nothing, and the row
            // stops below.
            DateTime? time = GetDateTime(data[i], impSetup);
            ToolAssignment ta = FindOrMakeToolAssignment(a.nAssetUID, time, db, nImportUID, ref sbLog, false);
            if (ta == null) throw new ApplicationException(L.__("TOOL_ASSIGNMENT_NOT_DEFINED_ERROR_MSG", context));

            // get other fields

            ta.nAssetUID = a.nAssetUID;

            i = GetDataIndex("ToolAssignments.nContactUID", importDefinitions, out lastFieldProcessed);
            // The contact cell is looked up or created as a contact record, and only its key is
            // stored.
            if (i > -1) ta.nContactUID = FindOrMakeContact(data[i], db, nImportUID, ref sbLog, true).nContactUID;

            i = GetDataIndex("ToolAssignments.cAssignmentNumber", importDefinitions, out lastFieldProcessed);
            if (i > -1) ta.cAssignmentNumber = data[i];
            // Only a null number falls back, not an empty one. A mapped empty cell keeps "", while
            // an unmapped column with no stored number, or a null cell, gets nToolAssignmentUID as
            // text, so the log lines below have a number to show.
            if (ta.cAssignmentNumber == null) { ta.cAssignmentNumber = ta.nToolAssignmentUID.ToString(); }

            i = GetDataIndex("ToolAssignments.cAssignedLocation", importDefinitions, out lastFieldProcessed);
            if (i > -1) ta.cAssignedLocation = data[i];

            i = GetDataIndex("ToolAssignments.tLoanDate", importDefinitions, out lastFieldProcessed);
            // Reuses the date parsed for the lookup instead of reading the cell again, and writes
            // tLoanDate only when that date has a value.
            if (i > -1) { if (time.HasValue) ta.tLoanDate = time.Value; }

            i = GetDataIndex("ToolAssignments.tExpectedReturnDate", importDefinitions, out lastFieldProcessed);
            if (i > -1) ta.tExpectedReturnDate = GetDateTime(data[i], impSetup);

            i = GetDataIndex("ToolAssignments.tReturnDate", importDefinitions, out lastFieldProcessed);
            if (i > -1) ta.tReturnDate = GetDateTime(data[i], impSetup);

            i = GetDataIndex("ToolAssignments.nUseCount", importDefinitions, out lastFieldProcessed);
            // A blank use count clears to null; any other text must be an integer.
            if (i > -1) ta.nUseCount = string.IsNullOrWhiteSpace(data[i]) ? (int?)null : Convert.ToInt32(data[i]);

            i = GetDataIndex("ToolAssignments.mNotes", importDefinitions, out lastFieldProcessed);
            if (i > -1) ta.mNotes = data[i];

            // if a new record, save it with the lactive or not depending on data from definition (since insert always ignores active)
            if (ta.tAddTime.Ticks == 0)
            {
                ta.nImportUID = nImportUID;
                i = GetDataIndex("ToolAssignments.lActive", importDefinitions, out lastFieldProcessed);
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                // The log uses cAssignmentNumber, which already has its fallback value at this
                // point.
                ta.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_TOOL_ASSIGNMENT_CREATED_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("NEW_TOOL_ASSIGNMENT_CREATED_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);

                i = GetDataIndex("ToolAssignments.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    ta.lActive = lActive;
                    ta.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TOOL_ASSIGNMENT_UPDATED_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("TOOL_ASSIGNMENT_UPDATED_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                i = GetDataIndex("ToolAssignments.lActive", importDefinitions, out lastFieldProcessed);
                // For an existing assignment, lActive is applied directly in the same update as
                // the other copied columns.
                if (i > -1) ta.lActive = Convert.ToInt32(data[i]);
                ta.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TOOL_ASSIGNMENT_UPDATED_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("TOOL_ASSIGNMENT_UPDATED_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);
            }
            else
            {
                // With updates off, only the found message is logged and nothing is written.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TOOL_ASSIGNMENT_FOUND_FOR_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("TOOL_ASSIGNMENT_FOUND_FOR_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);
            }

            // The same asset and loan date lead back to this assignment on later rows.
            return ta;
        }
    }
}

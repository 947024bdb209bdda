/*
 * Maps one row of imported string values onto a work-order result, a result-to-standard link or a
 * contact record. Each setter finds or creates its record through a FindOrMake helper, then copies
 * each column that GetDataIndex locates in the import definitions, converting lookup, date and
 * number text along the way. A record whose tAddTime has zero ticks is inserted, then updated
 * again if an lActive column is mapped. An existing record is updated only when the import setup's
 * lUpdateExistingData is nonzero; otherwise it is only reported as found, and each outcome is
 * logged when sbLog is not null.
 */
using Fluke.Calibration.Logger;
using Newtonsoft.Json.Linq;
using bravator.Helpers;
using bravator.Models;
using System;
using System.Data.SqlClient;
using System.IO.Compression;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {

        /// <summary>
        /// Returns the result row for the given call sheet, keyed by the mapped cDescription value,
        /// with every mapped column copied onto it. The caller receives null only when data is
        /// null, and missingTableField is always empty here because no column is required. Because
        /// lastFieldProcessed is an out parameter, the value written by the latest GetDataIndex
        /// call is what the caller sees if a later conversion or lookup throws.
        /// </summary>
        private static CallSheetResult SetCallSheetResult(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, Int16 percentComplete,
            ref StringBuilder sbLog, object session, ImportSetup impSetup, CallSheet cs, out string missingTableField, out string lastFieldProcessed, 
            HttpContext context)
        {
            missingTableField = String.Empty;
            lastFieldProcessed = String.Empty;
            if (data == null) return null;

            // When no cDescription column is mapped, the lookup key falls back to String.Empty, so
            // every row of such an import resolves against the same empty description for this
            // call sheet.
            Int32 nIndex = GetDataIndex("CallSheetResults.cDescription", importDefinitions, out lastFieldProcessed);
            CallSheetResult csr;
            if (nIndex == -1) csr = FindOrMakeCallSheetResult(cs.nCallSheetUID, String.Empty, db, nImportUID, ref sbLog, false);
            else csr = FindOrMakeCallSheetResult(cs.nCallSheetUID, data[nIndex], db, nImportUID, ref sbLog, false);

            if (csr == null) throw new ApplicationException(L.__("CALL_SHEET_EX_NOT_DEFINED_ERROR_MSG", context));

            // Procedure, technician and facility references are resolved through their own
            // FindOrMake helpers and only the returned UID is stored, so a referenced record may
            // be created as a side effect of importing this row.
            nIndex = GetDataIndex("CallSheetResults.nProcedureUID", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.nProcedureUID = FindOrMakeProcedure(data[nIndex], db, nImportUID, ref sbLog, true).nProcedureUID;
            nIndex = GetDataIndex("CallSheetResults.nTechnicianUID", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.nTechnicianUID = FindOrMakeUser(data[nIndex], db, nImportUID, ref sbLog, true).nUserUID;
            nIndex = GetDataIndex("CallSheetResults.nRunAtFacilityUID", importDefinitions, out lastFieldProcessed);
            // The facility helper receives the import's update-existing setting as a boolean, so
            // it follows the same overwrite rule as this record.
            if (nIndex > -1) csr.nRunAtFacilityUID = FindOrMakeFacility(data[nIndex], db, nImportUID, ref sbLog,
                impSetup.lUpdateExistingData != 0, false, false, false, false, true).nFacilityUID;
            nIndex = GetDataIndex("CallSheetResults.nCallSheetResultOrdinal", importDefinitions, out lastFieldProcessed);
            // Convert.ToDecimal parses using the current culture, so "1.5" may fail or mean
            // something else where the decimal separator is a comma; a null cell yields 0.
            if (nIndex > -1) csr.nCallSheetResultOrdinal = Convert.ToDecimal(data[nIndex]);
            nIndex = GetDataIndex("CallSheetResults.cWorkstationName", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.cWorkstationName = data[nIndex];
            // cDescription is looked up a second time so the row's description is written onto the
            // record even when the record was just found by that same value.
            nIndex = GetDataIndex("CallSheetResults.cDescription", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.cDescription = data[nIndex];
            nIndex = GetDataIndex("CallSheetResults.cStatus", importDefinitions, out lastFieldProcessed);
            // Status and result type go through GetEnglishLookupValueOrDefault with their table
            // and column names, so the stored value comes from that lookup rather than straight
            // from the cell.
            if (nIndex > -1) csr.cStatus = GetEnglishLookupValueOrDefault(db, context, "CallSheetResults", "cStatus", data[nIndex]);
            nIndex = GetDataIndex("CallSheetResults.cCallSheetResultType", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.cCallSheetResultType = GetEnglishLookupValueOrDefault(db, context, "CallSheetResults", "cCallSheetResultType", data[nIndex]);
            nIndex = GetDataIndex("CallSheetResults.tStartTime", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.tStartTime = GetDateTime(data[nIndex], impSetup);
            nIndex = GetDataIndex("CallSheetResults.tEndTime", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.tEndTime = GetDateTime(data[nIndex], impSetup);
            nIndex = GetDataIndex("CallSheetResults.mNotes", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) csr.mNotes = data[nIndex];

            // A zero tAddTime marks a record the helper built but has not yet stored, which
            // selects the insert path.
            if (csr.tAddTime.Ticks == 0)
            {
                csr.nImportUID = nImportUID;
                nIndex = GetDataIndex("CallSheetResults.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is parsed before Insert, so a non-numeric cell such as "yes" throws
                // FormatException before anything is written, while an empty string also throws
                // and a null cell gives 0.
                Int32 lActive = nIndex > -1 ? Convert.ToInt32(data[nIndex]) : 0;
                // Insert runs with the default lActive; the parsed flag is applied afterwards
                // through a separate Update, and only when the column is mapped, so an unmapped
                // column leaves the local value of 0 unused.
                csr.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("NEW_WORK_ORDER_RESULT_CREATED_MSG"), csr.cDescription),
                    String.Format(L.GetEN("NEW_WORK_ORDER_RESULT_CREATED_MSG"), csr.cDescription), nImportUID, percentComplete, session);

                nIndex = GetDataIndex("CallSheetResults.lActive", importDefinitions, out lastFieldProcessed);
                if (nIndex > -1)
                {
                    csr.lActive = lActive;
                    csr.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_RESULT_UPDATED_MSG"), csr.cDescription),
                        String.Format(L.GetEN("WORK_ORDER_RESULT_UPDATED_MSG"), csr.cDescription), nImportUID, percentComplete, session);
                }
            }
            else
            {
                // With updates enabled, Update runs even when lActive is not mapped, which
                // persists all the column values copied onto csr above.
                if (impSetup.lUpdateExistingData != 0)
                {
                    nIndex = GetDataIndex("CallSheetResults.lActive", importDefinitions, out lastFieldProcessed);
                    if (nIndex > -1) csr.lActive = Convert.ToInt32(data[nIndex]);
                    csr.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_RESULT_UPDATED_MSG"), csr.cDescription),
                        String.Format(L.GetEN("WORK_ORDER_RESULT_UPDATED_MSG"), csr.cDescription), nImportUID, percentComplete, session);
                }
                else
                {
                    // On this branch the method issues no Update, so the values assigned to csr
                    // earlier are not written by it; only a found message is logged.
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_RESULT_FOUND_FOR_MSG"), csr.cDescription),
                        String.Format(L.GetEN("WORK_ORDER_RESULT_FOUND_FOR_MSG"), csr.cDescription), nImportUID, percentComplete, session);
                }
            }

            return csr;
        }

        /// <summary>
        /// Links an existing call-sheet standard link to a result, keyed by the two UIDs alone; the
        /// row only supplies the optional lActive flag. Unlike the other setters it has no null
        /// check on data, but data is indexed only when an lActive column is mapped.
        /// </summary>
        private static CallSheetResultStandardLink SetCallSheetResultStandardLink(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, Int16 percentComplete,
            ref StringBuilder sbLog, object session, ImportSetup impSetup, CallSheetStandardLink cssl, CallSheetResult csr, out string lastFieldProcessed,
            HttpContext context)
        {
            // Both arguments are dereferenced for their UIDs here, so cssl and csr must already be
            // resolved by the caller.
            CallSheetResultStandardLink csrsl = FindOrMakeCallSheetResultStandardLink(cssl.nCallSheetStandardLinkUID, csr.nCallSheetResultUID, db, nImportUID, ref sbLog, false);

            if (csrsl == null) throw new ApplicationException(L.__("CALL_SHEET_RESULT_STANDARD_LINK_NOT_DEFINED_ERROR_MSG", context));

            // This assignment is the only one on the found-without-update path, which has no
            // GetDataIndex call, so it keeps the out parameter assigned on every normal return.
            lastFieldProcessed = "CallSheetResultStandardLink.nCallSheetStandardLinkUID";

            if (csrsl.tAddTime.Ticks == 0)
            {
                csrsl.nImportUID = nImportUID;
                Int32 nIndex = GetDataIndex("CallSheetResultStandardLink.lActive", importDefinitions, out lastFieldProcessed);
                // As with results, the flag is parsed before Insert, so an invalid value aborts
                // before the link row is created.
                Int32 lActive = nIndex > -1 ? Convert.ToInt32(data[nIndex]) : 0;
                csrsl.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("NEW_WORK_ORDER_RESULT_STANDARD_LINK_CREATED_MSG"), csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID),
                    String.Format(L.GetEN("NEW_WORK_ORDER_RESULT_STANDARD_LINK_CREATED_MSG"), csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID), nImportUID, percentComplete, session);

                nIndex = GetDataIndex("CallSheetResultStandardLink.lActive", importDefinitions, out lastFieldProcessed);
                if (nIndex > -1)
                {
                    csrsl.lActive = lActive;
                    csrsl.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_RESULT_STANDARD_LINK_UPDATED_MSG"), csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID),
                        String.Format(L.GetEN("WORK_ORDER_RESULT_STANDARD_LINK_UPDATED_MSG"), csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID), nImportUID, percentComplete, session);
                }
            }
            else
            {
                if (impSetup.lUpdateExistingData != 0)
                {
                    // The update path reads "CallSheetResultStandardLink.lActive", the same
                    // key as the insert path.
                    Int32 nIndex = GetDataIndex("CallSheetResultStandardLink.lActive", importDefinitions, out lastFieldProcessed);
                    if (nIndex > -1) csrsl.lActive = Convert.ToInt32(data[nIndex]);
                    csrsl.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_STANDARD_LINK_UPDATED_MSG"), csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID),
                        String.Format(L.GetEN("WORK_ORDER_STANDARD_LINK_UPDATED_MSG"), csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID), nImportUID, percentComplete, session);
                }
                else
                {
                    // The two UIDs are joined into one placeholder value with "<>", giving text of
                    // the form "{standard link}<>{result}" instead of the two separate arguments
                    // the other messages use.
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_STANDARD_LINK_FOUND_FOR_MSG"), String.Format("{0}<>{1}", csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID)),
                        String.Format(L.GetEN("WORK_ORDER_STANDARD_LINK_FOUND_FOR_MSG"), String.Format("{0}<>{1}", csrsl.nCallSheetStandardLinkUID, csrsl.nCallSheetResultUID)),
                        nImportUID, percentComplete, session);
                }
            }

            return csrsl;
        }

        /// <summary>
        /// Finds or creates a contact keyed by the cEmail2 column, fills every mapped contact
        /// column and applies the same insert, update or found logic as the other setters.
        /// </summary>
        private static Contact SetContact(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, Int16 percentComplete, ref StringBuilder sbLog,
            object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = String.Empty;

            // The cEmail2 mapping is required and is checked before the null-data test, so a
            // definition without it throws even when data is null, with missingTableField naming
            // the absent column.
            Int32 nIndex = GetDataIndex("Contacts.cEmail2", importDefinitions, out lastFieldProcessed);
            if (nIndex == -1)
            {
                missingTableField = "Contacts.cEmail2";
                throw new ApplicationException(L.__("CONTACT_MISSING_DEFINITION_ERROR_MSG", context));
            }

            // A null row returns null only after the required mapping has been confirmed.
            if (data == null) return null;

            Contact contact = FindOrMakeContact(data[nIndex], db, nImportUID, ref sbLog, false);

            if (contact == null) throw new ApplicationException(L.__("CONTACT_NOT_DEFINED_ERROR_MSG", context));

            nIndex = GetDataIndex("Contacts.nManagerUID", importDefinitions, out lastFieldProcessed);
            // The manager cell is resolved as another contact by the same key, so a manager
            // contact can be created while importing this one, and only its nContactUID is kept.
            if (nIndex > -1) contact.nManagerUID = FindOrMakeContact(data[nIndex], db, nImportUID, ref sbLog, true).nContactUID;
            nIndex = GetDataIndex("Contacts.nUserUID", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.nUserUID = FindOrMakeUser(data[nIndex], db, nImportUID, ref sbLog, true).nUserUID;

            nIndex = GetDataIndex("Contacts.cFirstName", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cFirstName = data[nIndex];
            nIndex = GetDataIndex("Contacts.cMiddleName", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cMiddleName = data[nIndex];
            nIndex = GetDataIndex("Contacts.cLastName", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cLastName = data[nIndex];
            nIndex = GetDataIndex("Contacts.cSuffix", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cSuffix = data[nIndex];
            nIndex = GetDataIndex("Contacts.cDescription", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cDescription = data[nIndex];
            nIndex = GetDataIndex("Contacts.cType", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cType = GetEnglishLookupValueOrDefault(db, context, "Contacts", "cType", data[nIndex]);
            nIndex = GetDataIndex("Contacts.cPhone1", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cPhone1 = data[nIndex];
            nIndex = GetDataIndex("Contacts.cPhone2", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cPhone2 = data[nIndex];
            nIndex = GetDataIndex("Contacts.cExtension", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cExtension = data[nIndex];
            nIndex = GetDataIndex("Contacts.cFax", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cFax = data[nIndex];
            nIndex = GetDataIndex("Contacts.mNotes", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.mNotes = data[nIndex];
            nIndex = GetDataIndex("Contacts.cEmail1", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cEmail1 = data[nIndex];
            // cEmail2 is reassigned from the same column used as the lookup key, so a found
            // contact keeps the row's exact text.
            nIndex = GetDataIndex("Contacts.cEmail2", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cEmail2 = data[nIndex];
            nIndex = GetDataIndex("Contacts.cCellPhone", importDefinitions, out lastFieldProcessed);
            if (nIndex > -1) contact.cCellPhone = data[nIndex];

            if (contact.tAddTime.Ticks == 0)
            {
                contact.nImportUID = nImportUID;
                nIndex = GetDataIndex("Contacts.lActive", importDefinitions, out lastFieldProcessed);
                // The parse happens before Insert, so a bad lActive cell throws with no contact
                // stored and lastFieldProcessed left at the lActive lookup.
                Int32 lActive = nIndex > -1 ? Convert.ToInt32(data[nIndex]) : 0;
                contact.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("NEW_CONTACT_CREATED_MSG"), contact.cEmail2 + " - " + contact.cFirstName + " " +
                    contact.cMiddleName + " " + contact.cLastName), String.Format(L.GetEN("NEW_CONTACT_CREATED_MSG"), contact.cEmail2 + " - " +
                    contact.cFirstName + " " + contact.cMiddleName + " " + contact.cLastName), nImportUID, percentComplete, session);

                nIndex = GetDataIndex("Contacts.lActive", importDefinitions, out lastFieldProcessed);
                if (nIndex > -1)
                {
                    contact.lActive = lActive;
                    contact.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("CONTACT_UPDATED_MSG"), contact.cEmail2 + " - " + contact.cFirstName + " " +
                        contact.cMiddleName + " " + contact.cLastName), String.Format(L.GetEN("CONTACT_UPDATED_MSG"), contact.cEmail2 + " - " +
                        contact.cFirstName + " " + contact.cMiddleName + " " + contact.cLastName), nImportUID, percentComplete, session);
                }
            }
            else
            {
                if (impSetup.lUpdateExistingData != 0)
                {
                    nIndex = GetDataIndex("Contacts.lActive", importDefinitions, out lastFieldProcessed);
                    if (nIndex > -1) contact.lActive = Convert.ToInt32(data[nIndex]);
                    // Update runs whether or not lActive is mapped, saving the name, phone, email
                    // and reference values copied above.
                    contact.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("CONTACT_UPDATED_MSG"), contact.cEmail2 + " - " + contact.cFirstName + " " +
                        contact.cMiddleName + " " + contact.cLastName), String.Format(L.GetEN("CONTACT_UPDATED_MSG"), contact.cEmail2 + " - " +
                        contact.cFirstName + " " + contact.cMiddleName + " " + contact.cLastName), nImportUID, percentComplete, session);
                }
                else
                {
                    // Without update permission the copied values are not saved by this method;
                    // only the existing contact's label is logged.
                    if (sbLog != null) LogMessage(ref sbLog, String.Format(L.__("CONTACT_FOUND_MSG"), contact.cEmail2 + " - " + contact.cFirstName + " " +
                        contact.cMiddleName + " " + contact.cLastName), String.Format(L.GetEN("CONTACT_FOUND_MSG"), contact.cEmail2 + " - " +
                        contact.cFirstName + " " + contact.cMiddleName + " " + contact.cLastName), nImportUID, percentComplete, session);
                }
            }

            return contact;
        }
    }
}

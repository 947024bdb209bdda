/*
 * Maps one parsed import row (data, one string per column) onto three kinds of database records:
 * the extension record of a facility, the link between a facility and a user, and a job number.
 * Each method resolves its target through a FindOrMake helper, then looks up every supported
 * column name in importDefinitions with GetDataIndex and copies, converts and assigns only the
 * columns that are mapped. A record whose tAddTime still has zero ticks is inserted and stamped
 * with the import id. An existing one is updated only when impSetup.lUpdateExistingData is
 * nonzero, and otherwise is only logged as found. Because lastFieldProcessed is an out parameter
 * that every lookup overwrites, after a conversion exception the caller's variable still holds the
 * name of the column being read when it failed. Log lines go through LogMessage only when sbLog is
 * not null, with the localized text from L.__ and the English text from L.GetEN.
 */
using System;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Web;
using bravator.Models;
using Fluke.Calibration.Logger;
using Trace;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Fills the FacilityEx record of facility f from one row and returns it, or returns null
        /// for a null row. It throws if no record can be found or made, and lets conversion
        /// exceptions from Convert or GetDateTime propagate with lastFieldProcessed naming the
        /// column that failed.
        /// </summary>
        private static FacilityEx SetFacilityEx(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Facility f, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Both out parameters must be assigned before the early null return below.
            // missingTableField is never given any other value in this method.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            if (data == null) return null;
            // The returned record may be new and unsaved; the tAddTime check further down is what
            // tells the two cases apart.
            FacilityEx fEx = FindOrMakeFacilityEx(f, db, nImportUID, ref sbLog, false);
            if (fEx == null) throw new ApplicationException(L.__("FACILITY_EX_NOT_DEFINED_ERROR_MSG", context));
            int idx;

            // HasFieldGroup lets a whole group of lookups be skipped when no definition uses the
            // prefix. Inside a group, a property whose column is unmapped (index -1) keeps its
            // current value, so an import never blanks fields it does not carry, while a mapped
            // but empty column writes an empty string.
            if (HasFieldGroup("FacilityEx.cField", importDefinitions))
            {
                // Every GetDataIndex call overwrites lastFieldProcessed. If the mapped index is
                // past the end of a short row, data[idx] throws IndexOutOfRangeException.
                idx = GetDataIndex("FacilityEx.cField1", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField1 = data[idx];
                idx = GetDataIndex("FacilityEx.cField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField2 = data[idx];
                idx = GetDataIndex("FacilityEx.cField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField3 = data[idx];
                idx = GetDataIndex("FacilityEx.cField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField4 = data[idx];
                idx = GetDataIndex("FacilityEx.cField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField5 = data[idx];
                idx = GetDataIndex("FacilityEx.cField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField6 = data[idx];
                idx = GetDataIndex("FacilityEx.cField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField7 = data[idx];
                idx = GetDataIndex("FacilityEx.cField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField8 = data[idx];
                idx = GetDataIndex("FacilityEx.cField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField9 = data[idx];
                idx = GetDataIndex("FacilityEx.cField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField10 = data[idx];
                idx = GetDataIndex("FacilityEx.cField11", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField11 = data[idx];
                idx = GetDataIndex("FacilityEx.cField12", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField12 = data[idx];
                idx = GetDataIndex("FacilityEx.cField13", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField13 = data[idx];
                idx = GetDataIndex("FacilityEx.cField14", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField14 = data[idx];
                idx = GetDataIndex("FacilityEx.cField15", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField15 = data[idx];
                idx = GetDataIndex("FacilityEx.cField16", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField16 = data[idx];
                idx = GetDataIndex("FacilityEx.cField17", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField17 = data[idx];
                idx = GetDataIndex("FacilityEx.cField18", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField18 = data[idx];
                idx = GetDataIndex("FacilityEx.cField19", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField19 = data[idx];
                idx = GetDataIndex("FacilityEx.cField20", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField20 = data[idx];
                idx = GetDataIndex("FacilityEx.cField21", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField21 = data[idx];
                idx = GetDataIndex("FacilityEx.cField22", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField22 = data[idx];
                idx = GetDataIndex("FacilityEx.cField23", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField23 = data[idx];
                idx = GetDataIndex("FacilityEx.cField24", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField24 = data[idx];
                idx = GetDataIndex("FacilityEx.cField25", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.cField25 = data[idx];
            }

            // Date fields are converted by GetDateTime using the import setup, so the accepted
            // date format comes from impSetup rather than from this method.
            if (HasFieldGroup("FacilityEx.tField", importDefinitions))
            {
                idx = GetDataIndex("FacilityEx.tField1", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField1 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField2 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField3 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField4 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField5 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField6 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField7 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField8 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField9 = GetDateTime(data[idx], impSetup);
                idx = GetDataIndex("FacilityEx.tField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.tField10 = GetDateTime(data[idx], impSetup);
            }

            // Blank or whitespace-only columns clear the field to null instead of failing.
            // Otherwise Convert.ToDecimal parses with the current culture, e.g. "12.5" gives 12.5m
            // under an invariant-style culture, and text such as "abc" throws FormatException.
            if (HasFieldGroup("FacilityEx.nField", importDefinitions))
            {
                idx = GetDataIndex("FacilityEx.nField1", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField1 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField2 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField3 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField4 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField5 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField6 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField7 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField8 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField9 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
                idx = GetDataIndex("FacilityEx.nField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.nField10 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToDecimal(data[idx]) : (decimal?)null;
            }

            // Same blank-to-null rule as the decimals. Convert.ToInt32 accepts "42" → 42 but
            // throws FormatException for "4.2" and OverflowException for values beyond the int
            // range.
            if (HasFieldGroup("FacilityEx.lField", importDefinitions))
            {
                idx = GetDataIndex("FacilityEx.lField1", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField1 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField2", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField2 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField3", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField3 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField4", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField4 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField5", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField5 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField6", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField6 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField7", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField7 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField8", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField8 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField9", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField9 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
                idx = GetDataIndex("FacilityEx.lField10", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lField10 = (!string.IsNullOrWhiteSpace(data[idx])) ? Convert.ToInt32(data[idx]) : (int?)null;
            }

            // The two mField columns have no group check and are looked up on every call.
            idx = GetDataIndex("FacilityEx.mField1", importDefinitions, out lastFieldProcessed);
            if (idx > -1) fEx.mField1 = data[idx];
            idx = GetDataIndex("FacilityEx.mField2", importDefinitions, out lastFieldProcessed);
            if (idx > -1) fEx.mField2 = data[idx];


            // Zero ticks means tAddTime is still default(DateTime), which this code treats as a
            // record that has never been stored, so it takes the insert path.
            if (fEx.tAddTime.Ticks == 0)
            {
                // The import id is stamped only on newly created records, so existing rows keep
                // whatever import id they already have.
                fEx.nImportUID = nImportUID;
                idx = GetDataIndex("FacilityEx.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is read and converted before Insert, so a non-numeric value throws
                // before anything is written. Without a whitespace guard, an empty column here
                // throws FormatException. The default 0 is only used if the column is unmapped,
                // and in that case it is never applied.
                int lActive = idx > -1 ? Convert.ToInt32(data[idx]) : 0;
                // Insert runs first with lActive as the record currently holds it; the mapped
                // value is applied afterwards through a separate Update.
                fEx.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_FACILITY_EX_CREATED_FOR_MSG"), f.cFacilityName), string.Format(L.GetEN("NEW_FACILITY_EX_CREATED_FOR_MSG"), f.cFacilityName), nImportUID, percentComplete, session);

                // The second lookup returns the same index as the first and resets
                // lastFieldProcessed after the insert log line. The Update runs only when the
                // column is mapped, so an unmapped lActive costs one write, not two.
                idx = GetDataIndex("FacilityEx.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1)
                {
                    fEx.lActive = lActive;
                    fEx.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_EX_UPDATED_FOR_MSG"), f.cFacilityName), string.Format(L.GetEN("FACILITY_EX_UPDATED_FOR_MSG"), f.cFacilityName), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // Existing record in update mode: lActive is set directly and one Update persists
                // it together with every field copied above.
                idx = GetDataIndex("FacilityEx.lActive", importDefinitions, out lastFieldProcessed);
                if (idx > -1) fEx.lActive = Convert.ToInt32(data[idx]); 
                // Update runs whether or not lActive is mapped, because the group fields above may
                // have changed.
                fEx.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_EX_UPDATED_FOR_MSG"), f.cFacilityName), string.Format(L.GetEN("FACILITY_EX_UPDATED_FOR_MSG"), f.cFacilityName), nImportUID, percentComplete, session);
            }
            else
            {
                // Existing record with updates switched off: this method calls neither Insert nor
                // Update, and only logs that the record was found.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_EX_FOUND_MSG"), f.cFacilityName), string.Format(L.GetEN("FACILITY_EX_FOUND_MSG"), f.cFacilityName), nImportUID, percentComplete, session);
            }

            // The same record is returned on all three paths: inserted, updated or only found.
            return fEx;
        }

        /// <summary>
        /// Same find-or-make, insert-or-update pattern for the link between facility f and user
        /// nUserUID, but only two columns are imported: lDefault and lActive. Returns null for a
        /// null row.
        /// </summary>
        private static FacilityUserLink SetFacilityUserLink(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Facility f, Guid nUserUID, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            if (data == null) return null;
            // The lookup is keyed on both f and nUserUID, so one facility can have a separate link
            // per user.
            FacilityUserLink fuLink = FindOrMakeFacilityUserLink(f, nUserUID, db, nImportUID, ref sbLog, false);
            if (fuLink == null) throw new ApplicationException(L.__("FACILITY_USER_LINK_NOT_DEFINED_ERROR_MSG", context));
            // lDefault is assigned before the branch, so on a new link it is stored by the Insert
            // itself and not by the later Update. It has no blank check, so an empty column throws
            // FormatException.
            int dataIdx = GetDataIndex("FacilityUserLink.lDefault", importDefinitions, out lastFieldProcessed);
            if (dataIdx > -1) fuLink.lDefault = Convert.ToInt32(data[dataIdx]);

            // A zero tAddTime marks a link that has not been stored yet, as with the facility
            // extension above.
            if (fuLink.tAddTime.Ticks == 0)
            {
                fuLink.nImportUID = nImportUID;
                dataIdx = GetDataIndex("FacilityUserLink.lActive", importDefinitions, out lastFieldProcessed);
                // Converted before Insert so that a bad lActive value aborts before the link row
                // is created.
                int lActive = dataIdx > -1 ? Convert.ToInt32(data[dataIdx]) : 0;
                fuLink.Insert(db);
                // The log argument joins the facility name and user id with "<>", e.g. "North
                // Yard<>" followed by the Guid text, whereas the update message below passes them
                // as two separate format arguments.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_FACILITY_USER_LINK_CREATED_FOR_MSG"), f.cFacilityName + "<>" + nUserUID), string.Format(L.GetEN("NEW_FACILITY_USER_LINK_CREATED_FOR_MSG"), f.cFacilityName + "<>" + nUserUID), nImportUID, percentComplete, session);

                dataIdx = GetDataIndex("FacilityUserLink.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is applied by a second write only when the column is mapped; otherwise
                // the inserted link keeps its initial lActive.
                if (dataIdx > -1)
                {
                    fuLink.lActive = lActive;
                    fuLink.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_USER_LINK_UPDATED_MSG"), f.cFacilityName, nUserUID), string.Format(L.GetEN("FACILITY_USER_LINK_UPDATED_MSG"), f.cFacilityName, nUserUID), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // Update mode on an existing link: one Update persists lDefault from above and
                // lActive if it is mapped.
                dataIdx = GetDataIndex("FacilityUserLink.lActive", importDefinitions, out lastFieldProcessed);
                if (dataIdx > -1) fuLink.lActive = Convert.ToInt32(data[dataIdx]);
                fuLink.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_USER_LINK_UPDATED_MSG"), f.cFacilityName, nUserUID), string.Format(L.GetEN("FACILITY_USER_LINK_UPDATED_MSG"), f.cFacilityName, nUserUID), nImportUID, percentComplete, session);
            }
            else
            {
                // No write happens here; an existing link is left as stored apart from the
                // in-memory lDefault change above.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_USER_LINK_FOUND_FOR_MSG"), f.cFacilityName + "<>" + nUserUID), string.Format(L.GetEN("FACILITY_USER_LINK_FOUND_FOR_MSG"), f.cFacilityName + "<>" + nUserUID), nImportUID, percentComplete, session);
            }

            // The returned link reflects lDefault from the row, even on the found-only path where
            // nothing was written.
            return fuLink;
        }

        /// <summary>
        /// Resolves or creates a job number keyed on the cJobOrderNumber column, copies the other
        /// mapped JobNumbers columns onto it, and then inserts, updates or only logs it like the
        /// methods above.
        /// </summary>
        private static JobNumber SetJobNumber(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            //lastFieldProcessed is left NOT initialized to simplify the check for missingTableField != string.Empty
            int dataIdx = GetDataIndex("JobNumbers.cJobOrderNumber", importDefinitions, out lastFieldProcessed);
            // missingTableField is set before throwing so that, through the out parameter, the
            // caller learns which definition is absent. This check comes before the null-row test,
            // so calling with data == null still validates that the key column is mapped and then
            // returns null.
            if (dataIdx == -1) { missingTableField = "JobNumbers.cJobOrderNumber"; throw new ApplicationException(L.__("JOB_NUMBER_MISSING_DEFINITION_MSG", context)); }
            if (data == null) return null;
            // The job order number column is the lookup key; two rows with the same value resolve
            // to the same job number.
            JobNumber jobNumber = FindOrMakeJobNumber(data[dataIdx], db, nImportUID, ref sbLog, false);
            if (jobNumber == null) throw new ApplicationException(L.__("JOB_NUMBER_NOT_DEFINED_ERROR_MSG", context));


            dataIdx = GetDataIndex("JobNumbers.nFundingAuthorityUID", importDefinitions, out lastFieldProcessed);
            // The funding authority column holds a facility value that FindOrMakeFacility resolves
            // or creates, and only its nFacilityUID is kept. The update flag comes from impSetup;
            // the other boolean arguments are fixed.
            if (dataIdx > -1) jobNumber.nFundingAuthorityUID = FindOrMakeFacility(data[dataIdx], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, false, false, false, true).nFacilityUID;
            dataIdx = GetDataIndex("JobNumbers.nAmount", importDefinitions, out lastFieldProcessed);
            // Blank amounts clear the field to null; other text is parsed by Convert.ToDecimal and
            // throws on non-numeric input.
            if (dataIdx > -1) jobNumber.nAmount = (!string.IsNullOrWhiteSpace(data[dataIdx])) ? Convert.ToDecimal(data[dataIdx]) : (decimal?)null;
            dataIdx = GetDataIndex("JobNumbers.nMinAmount", importDefinitions, out lastFieldProcessed);
            if (dataIdx > -1) jobNumber.nMinAmount = (!string.IsNullOrWhiteSpace(data[dataIdx])) ? Convert.ToDecimal(data[dataIdx]) : (decimal?)null;
            dataIdx = GetDataIndex("JobNumbers.nAllocateAmount", importDefinitions, out lastFieldProcessed);
            if (dataIdx > -1) jobNumber.nAllocateAmount = (!string.IsNullOrWhiteSpace(data[dataIdx])) ? Convert.ToDecimal(data[dataIdx]) : (decimal?)null;
            dataIdx = GetDataIndex("JobNumbers.nUsedAmount", importDefinitions, out lastFieldProcessed);     //not required
            if (dataIdx > -1) jobNumber.nUsedAmount = (!string.IsNullOrWhiteSpace(data[dataIdx])) ? Convert.ToDecimal(data[dataIdx]) : (decimal?)null;
            // The key column is copied onto the record as well, so a newly made job number carries
            // exactly the text that was searched for.
            dataIdx = GetDataIndex("JobNumbers.cJobOrderNumber", importDefinitions, out lastFieldProcessed);   
            if (dataIdx > -1) jobNumber.cJobOrderNumber = data[dataIdx];
            dataIdx = GetDataIndex("JobNumbers.cClientAuthCode", importDefinitions, out lastFieldProcessed);
            if (dataIdx > -1) jobNumber.cClientAuthCode = data[dataIdx];
            dataIdx = GetDataIndex("JobNumbers.tStartDate", importDefinitions, out lastFieldProcessed);
            // Start and end dates follow the same GetDateTime conversion as the facility date
            // fields.
            if (dataIdx > -1) jobNumber.tStartDate = GetDateTime(data[dataIdx], impSetup);
            dataIdx = GetDataIndex("JobNumbers.tEndDate", importDefinitions, out lastFieldProcessed);
            if (dataIdx > -1) jobNumber.tEndDate = GetDateTime(data[dataIdx], impSetup);
            dataIdx = GetDataIndex("JobNumbers.mNotes", importDefinitions, out lastFieldProcessed);
            if (dataIdx > -1) jobNumber.mNotes = data[dataIdx];
            dataIdx = GetDataIndex("JobNumbers.lLevelOfEffort", importDefinitions, out lastFieldProcessed);
            // Examples: " " → 0, "3" → 3, "three" throws FormatException.
            if (dataIdx > -1) jobNumber.lLevelOfEffort = string.IsNullOrWhiteSpace(data[dataIdx]) ? 0 : Convert.ToInt32(data[dataIdx]);    //since this is an implicit conversion from int to int?, handle any null input here!

            // A zero tAddTime marks a job number not yet stored, so all fields set above go in
            // with the Insert below.
            if (jobNumber.tAddTime.Ticks == 0)
            {
                jobNumber.nImportUID = nImportUID;
                dataIdx = GetDataIndex("JobNumbers.lActive", importDefinitions, out lastFieldProcessed);
                // Converted before Insert so that a bad lActive aborts before the job number row
                // exists.
                int lActive = dataIdx > -1 ? Convert.ToInt32(data[dataIdx]) : 0;
                jobNumber.Insert(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_JOB_NUMBER_CREATED_MSG"), jobNumber.cJobOrderNumber), string.Format(L.GetEN("NEW_JOB_NUMBER_CREATED_MSG"), jobNumber.cJobOrderNumber), nImportUID, percentComplete, session);

                dataIdx = GetDataIndex("JobNumbers.lActive", importDefinitions, out lastFieldProcessed);
                // The mapped lActive is applied with a second write after the insert; when it is
                // unmapped the initial value stays.
                if (dataIdx > -1)
                {
                    jobNumber.lActive = lActive;
                    jobNumber.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("JOB_NUMBER_UPDATED_MSG"), jobNumber.cJobOrderNumber), string.Format(L.GetEN("JOB_NUMBER_UPDATED_MSG"), jobNumber.cJobOrderNumber), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // Update mode: lActive is applied if mapped, and one Update persists every field
                // copied above, including the funding authority and amounts.
                dataIdx = GetDataIndex("JobNumbers.lActive", importDefinitions, out lastFieldProcessed);
                if (dataIdx > -1) jobNumber.lActive = Convert.ToInt32(data[dataIdx]);
                jobNumber.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("JOB_NUMBER_UPDATED_MSG"), jobNumber.cJobOrderNumber), string.Format(L.GetEN("JOB_NUMBER_UPDATED_MSG"), jobNumber.cJobOrderNumber), nImportUID, percentComplete, session);
            }
            else
            {             
                // Updates are switched off, so this method writes nothing for an existing job
                // number and only logs it as found.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("JOB_NUMBER_FOUND_MSG"), jobNumber.cJobOrderNumber), string.Format(L.GetEN("JOB_NUMBER_FOUND_MSG"), jobNumber.cJobOrderNumber), nImportUID, percentComplete, session);
            }

            // The caller receives the resolved job number on every non-null path, written or not.
            return jobNumber;
        }

    }
}

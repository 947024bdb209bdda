/*
 * Copies one parsed import row onto the extension record tied to a call sheet, then inserts it,
 * updates it or only logs it. The record is fetched or made first, then four gated groups of
 * mapped columns (text, date, decimal, integer) and three ungated text columns are copied, each
 * cell converted by its group's type. Every column lookup goes through GetDataIndex, which also
 * rewrites lastFieldProcessed. Saving comes last: a record with an unset add time is inserted,
 * while an existing one is updated only when the import setup allows it.
 */
using System;
using System.Data.Linq;
using System.IO;
using System.Text;
using System.Web;
using Microsoft.Data.SqlClient;
using bravator.Helpers;
using bravator.Models;
using File = bravator.Models.File;
using QtTaskType = bravator.Models.QtTaskType;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {

        /// <summary>
        /// Returns null for a null row, otherwise the extension record after mapping and saving.
        /// importDefinitions goes unchanged to every HasFieldGroup and GetDataIndex call, and data
        /// is indexed directly by the positions returned, so a mapped position at or past
        /// data.Length throws IndexOutOfRangeException. cs is dereferenced right after the null-row
        /// check. session and percentComplete are only passed on to LogMessage, and context is only
        /// used for the error message below.
        /// </summary>
        private static CallSheetEx SetCallSheetEx(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, Object session, ImportSetup impSetup, CallSheet cs, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Both out parameters are assigned here so the early null return leaves them defined.
            // missingTableField is not assigned again in this method. Because out parameters alias
            // the caller's variables, later writes to lastFieldProcessed are visible to a caller
            // that catches an exception thrown partway through.
            missingTableField = String.Empty;
            lastFieldProcessed = String.Empty;

            // A null row yields null before any database lookup, so no extension record is fetched
            // or made for it.
            if (data == null) return null;
            // The record is keyed by the call sheet's UID. Whatever the helper returns is classed
            // as new or existing further down by its add time, not here.
            CallSheetEx cse = FindOrMakeCallSheetEx(cs.nCallSheetUID, db, nImportUID, ref sbLog, false);
            // A null result ends the row with an ApplicationException whose text is localized
            // using the request context. No field has been assigned at that point.
            if (cse == null) throw new ApplicationException(L.__("CALL_SHEET_EX_NOT_DEFINED_ERROR_MSG", context));

            // Holds the column position for the field being processed, and every lookup overwrites
            // it. A value of -1 means the field is not mapped, so that property keeps whatever
            // value it already had.
            int importFieldID;

            // When HasFieldGroup reports false for this prefix, all 26 text lookups are skipped at
            // once. When it reports true, each field is still looked up and skipped on its own.
            if (HasFieldGroup("CallSheetEx.cField", importDefinitions))
            {
                // Each GetDataIndex call rewrites lastFieldProcessed. If a conversion on the
                // following line throws, the caller therefore sees the value from this lookup, not
                // from an earlier field.
                importFieldID = GetDataIndex("CallSheetEx.cField1", importDefinitions, out lastFieldProcessed);
                // Text cells are stored exactly as read, with no trimming and no blank-to-null
                // step. An empty cell overwrites an existing value with an empty string, and a
                // null cell stores null.
                if (importFieldID > -1) cse.cField1 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField2", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField2 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField3", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField3 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField4", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField4 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField5", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField5 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField6", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField6 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField7", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField7 = data[importFieldID];
                
                importFieldID = GetDataIndex("CallSheetEx.cField8", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField8 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField9", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField9 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField10", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField10 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField11", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField11 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField12", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField12 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField13", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField13 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField14", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField14 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField15", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField15 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField16", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField16 = data[importFieldID];
                
                importFieldID = GetDataIndex("CallSheetEx.cField17", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField17 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField18", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField18 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField19", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField19 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField20", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField20 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField21", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField21 = data[importFieldID];
                
                importFieldID = GetDataIndex("CallSheetEx.cField22", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField22 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField23", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField23 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField24", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField24 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField25", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField25 = data[importFieldID];

                importFieldID = GetDataIndex("CallSheetEx.cField26", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.cField26 = data[importFieldID];
            }
            
            // Date parsing is handed to GetDateTime together with the import setup. How blank or
            // malformed dates are treated depends on that helper, not on this method.
            if (HasFieldGroup("CallSheetEx.tField", importDefinitions))
            {
                importFieldID = GetDataIndex("CallSheetEx.tField1", importDefinitions, out lastFieldProcessed);
                // A mapped cell reaches GetDateTime even when it is empty, because there is no
                // blank check on this side of the call.
                if (importFieldID > -1) cse.tField1 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField2", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField2 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField3", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField3 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField4", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField4 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField5", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField5 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField6", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField6 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField7", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField7 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField8", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField8 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField9", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField9 = GetDateTime(data[importFieldID], impSetup);

                importFieldID = GetDataIndex("CallSheetEx.tField10", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.tField10 = GetDateTime(data[importFieldID], impSetup);
            }

            // Decimal columns turn a null, empty or whitespace-only cell into null rather than
            // zero. Any other text goes through Convert.ToDecimal, which parses with the current
            // culture. It throws FormatException or OverflowException on bad input, and that
            // happens before the record is inserted or updated.
            if (HasFieldGroup("CallSheetEx.nField", importDefinitions))
            {
                importFieldID = GetDataIndex("CallSheetEx.nField1", importDefinitions, out lastFieldProcessed);
                // For example, "   " gives null. "1,234.5" gives 1234.5 under a culture with a
                // comma group separator and a period decimal separator. "abc" throws
                // FormatException and leaves lastFieldProcessed at this field's lookup.
                if (importFieldID > -1) cse.nField1 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField2", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField2 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField3", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField3 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField4", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField4 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField5", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField5 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField6", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField6 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField7", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField7 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField8", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField8 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField9", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField9 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField10", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField10 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField11", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField11 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField12", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField12 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField13", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField13 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField14", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField14 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField15", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField15 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);
                
                importFieldID = GetDataIndex("CallSheetEx.nField16", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField16 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField17", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField17 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField18", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField18 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField19", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField19 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField20", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField20 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField21", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField21 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField22", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField22 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField23", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField23 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField24", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField24 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField25", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField25 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField26", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField26 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField27", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField27 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField28", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField28 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField29", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField29 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField30", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField30 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField31", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField31 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField32", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField32 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField33", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField33 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField34", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField34 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.nField35", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.nField35 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (decimal?)null : Convert.ToDecimal(data[importFieldID]);
            }

            // Integer columns follow the same blank-to-null rule. Convert.ToInt32 accepts
            // surrounding whitespace and a leading sign but not fractions. So " 42 " gives 42,
            // "4.0" throws FormatException, and "3000000000" throws OverflowException because it
            // exceeds Int32.MaxValue (2147483647).
            if (HasFieldGroup("CallSheetEx.lField", importDefinitions))
            {
                importFieldID = GetDataIndex("CallSheetEx.lField1", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField1 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField2", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField2 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField3", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField3 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField4", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField4 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField5", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField5 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField6", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField6 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField7", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField7 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField8", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField8 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField9", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField9 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);

                importFieldID = GetDataIndex("CallSheetEx.lField10", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1) cse.lField10 = string.IsNullOrWhiteSpace(data[importFieldID]) ? (int?)null : Convert.ToInt32(data[importFieldID]);
            }

            // The three mField columns have no group gate, so their lookups run for every row.
            // Like the cField group, they copy the raw cell with no conversion.
            importFieldID = GetDataIndex("CallSheetEx.mField1", importDefinitions, out lastFieldProcessed);
            if (importFieldID > -1) cse.mField1 = data[importFieldID];

            importFieldID = GetDataIndex("CallSheetEx.mField2", importDefinitions, out lastFieldProcessed);
            if (importFieldID > -1) cse.mField2 = data[importFieldID];

            importFieldID = GetDataIndex("CallSheetEx.mField3", importDefinitions, out lastFieldProcessed);
            if (importFieldID > -1) cse.mField3 = data[importFieldID];

            // A default add time (zero ticks) marks a record not yet stored, and only this branch
            // inserts. All values assigned above go into the insert. The existing-record branch
            // below never inserts.
            if (cse.tAddTime.Ticks == 0)
            {
                // The import UID is set only on a new record, so this method never changes the
                // import UID of an existing one.
                cse.nImportUID = nImportUID;
                importFieldID = GetDataIndex("CallSheetEx.lActive", importDefinitions, out lastFieldProcessed);
                // When the column is unmapped the local becomes 0, but that 0 is never applied,
                // because the later assignment is guarded by its own lookup. A null cell also
                // gives 0, since Convert.ToInt32 returns 0 for a null string.
                int lActive = importFieldID > -1 ? Convert.ToInt32(data[importFieldID]) : 0;
                // The insert comes after every mapped field is set, so the new record is written
                // with all of them.
                cse.Insert(db);
                // Each log call passes a localized message and an English one, both built from the
                // same resource key with the call sheet number. The import UID, progress value and
                // session are passed along too. Nothing is logged when sbLog is null.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_WORK_ORDER_EX_CREATED_FOR_MSG"), cs.cCallSheetNumber), string.Format(L.GetEN("NEW_WORK_ORDER_EX_CREATED_FOR_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);

                // The lookup is repeated only to decide whether the flag is applied. The value
                // converted before the insert is reused, not converted again.
                importFieldID = GetDataIndex("CallSheetEx.lActive", importDefinitions, out lastFieldProcessed);
                if (importFieldID > -1)
                {
                    // Unlike the flag fields, lActive has no blank check. An empty or whitespace
                    // cell throws FormatException. It is converted before the insert, so nothing is
                    // saved.
                    cse.lActive = lActive;
                    // The flag is saved by a separate update after the insert. A new record with a
                    // mapped active column therefore costs two writes and logs both a created and
                    // an updated message.
                    cse.Update(db);

                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_EX_UPDATED_FOR_MSG"), cs.cCallSheetNumber), string.Format(L.GetEN("WORK_ORDER_EX_UPDATED_FOR_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);
                }
            }
            else
            {
                // Any nonzero setting allows changes to an existing record. With zero, the values
                // assigned above stay on the in-memory object, and this method makes no Update
                // call for them.
                if (impSetup.lUpdateExistingData != 0)
                {
                    importFieldID = GetDataIndex("CallSheetEx.lActive", importDefinitions, out lastFieldProcessed);
                    // Here the flag is converted inline, right before the update. A null cell
                    // gives 0, and an empty or whitespace cell throws FormatException before
                    // anything is written.
                    if (importFieldID > -1) cse.lActive = Convert.ToInt32(data[importFieldID]);
                    // The update runs even when lActive is unmapped, because it also carries the
                    // mapped field values assigned earlier in the method.
                    cse.Update(db);

                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_EX_UPDATED_FOR_MSG"), cs.cCallSheetNumber), string.Format(L.GetEN("WORK_ORDER_EX_UPDATED_FOR_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);
                }
                else
                {
                    // This branch only logs that the record was found. Neither insert nor update
                    // is called.
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_EX_FOUND_FOR_MSG"), cs.cCallSheetNumber), string.Format(L.GetEN("WORK_ORDER_EX_FOUND_FOR_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);
                }
            }

            // Every path that passes the null-row check and throws nothing returns the same
            // record, whether it was inserted, updated or only found.
            return cse;
        }

    }
}

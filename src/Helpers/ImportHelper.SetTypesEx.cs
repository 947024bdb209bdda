/*
 * Fills the extension record attached to a given Type from one row of split import data. It first
 * gets the record through FindOrMakeTypesEx, then looks up each field by its "TypesEx.<name>" key
 * in importDefinitions with GetDataIndex and copies the matching cell into the record. Text cells
 * are copied as they are, dates go through GetDateTime, and numbers go through Convert. A record
 * whose tAddTime is still at zero ticks is inserted. Otherwise the record is updated if the setup
 * allows it, or the row is only logged. Each lookup writes the key it tried into
 * lastFieldProcessed.
 */
using bravator.Models;
using System;
using System.Text;
using System.Data.SqlClient;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns null at once for a null row, and throws an ApplicationException if no record can
        /// be found or made. Otherwise it returns the record after it has been inserted, updated or
        /// only logged. lastFieldProcessed is an out parameter, so its writes land straight in the
        /// caller's variable. If a conversion throws, the caller's variable still holds the key of
        /// the field being converted.
        /// </summary>
        private static TypesEx SetTypesEx(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, Int16 percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, bravator.Models.Type t, out string missingTableField, out string lastFieldProcessed, System.Web.HttpContext context)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            // A null row returns before any lookup, so both out values are left empty.
            if (data == null) return null;

            // Find existing or create new 
            TypesEx tp = FindOrMakeTypesEx(t, db, nImportUID, ref sbLog, false);
            // The message key is resolved with the supplied HttpContext, unlike the log messages
            // further down, which pass no context.
            if (tp == null)
                throw new ApplicationException(L.__("TYPES_EX_NOT_DEFINED_ERROR_MSG", context));

            // Assign data - careful with direct data to value due to data type issues.  convert them. 
            int iDataIndex;
            // Each group check decides whether any of its fields are looked up at all. Inside a
            // group, a field whose index comes back as -1 is not mapped and keeps whatever value
            // the found record already had.
            if (HasFieldGroup("TypesEx.cField", importDefinitions))
            {
                // Text fields are copied unchanged, so an empty cell overwrites the stored value
                // with an empty string rather than null.
                iDataIndex = GetDataIndex("TypesEx.cField1", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField1 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField2", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField2 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField3", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField3 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField4", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField4 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField5", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField5 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField6", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField6 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField7", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField7 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField8", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField8 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField9", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField9 = data[iDataIndex];

                iDataIndex = GetDataIndex("TypesEx.cField10", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.cField10 = data[iDataIndex];
            }

            if (HasFieldGroup("TypesEx.tField", importDefinitions)) 
            {
                // Date cells are converted by GetDateTime using the import setup, so the accepted
                // formats depend on that setup rather than on this method.
                iDataIndex = GetDataIndex("TypesEx.tField1", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.tField1 = GetDateTime(data[iDataIndex], impSetup);

                iDataIndex = GetDataIndex("TypesEx.tField2", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.tField2 = GetDateTime(data[iDataIndex], impSetup);

                iDataIndex = GetDataIndex("TypesEx.tField3", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.tField3 = GetDateTime(data[iDataIndex], impSetup);

                iDataIndex = GetDataIndex("TypesEx.tField4", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.tField4 = GetDateTime(data[iDataIndex], impSetup);

                iDataIndex = GetDataIndex("TypesEx.tField5", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.tField5 = GetDateTime(data[iDataIndex], impSetup);
            }

            if (HasFieldGroup("TypesEx.nField", importDefinitions)) 
            {
                // A blank or whitespace-only cell becomes null instead of 0. Any other text goes
                // to Convert.ToDecimal, which uses the current culture and throws FormatException
                // on text that is not a number. For example, " " gives null, and "12.5" gives 12.5
                // under a culture whose decimal separator is a dot.
                iDataIndex = GetDataIndex("TypesEx.nField1", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField1 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField2", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField2 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField3", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField3 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField4", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField4 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField5", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField5 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField6", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField6 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField7", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField7 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField8", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField8 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField9", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField9 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.nField10", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.nField10 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (decimal?)Convert.ToDecimal(data[iDataIndex]);
            }

            if (HasFieldGroup("TypesEx.lField", importDefinitions)) 
            {
                // Blank cells become null as with the decimal fields, but Convert.ToInt32 accepts
                // only whole numbers. "7" gives 7, "7.0" throws FormatException, and "3000000000"
                // throws OverflowException.
                iDataIndex = GetDataIndex("TypesEx.lField1", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField1 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField2", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField2 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField3", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField3 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField4", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField4 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField5", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField5 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField6", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField6 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField7", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField7 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField8", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField8 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField9", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField9 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);

                iDataIndex = GetDataIndex("TypesEx.lField10", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lField10 = string.IsNullOrWhiteSpace(data[iDataIndex]) ? null : (int?)Convert.ToInt32(data[iDataIndex]);
            }

            // The two mField values are not behind a group check, so they are looked up on every
            // call and copied as raw text.
            iDataIndex = GetDataIndex("TypesEx.mField1", importDefinitions, out lastFieldProcessed);
            if (iDataIndex > -1)
                tp.mField1 = data[iDataIndex];

            iDataIndex = GetDataIndex("TypesEx.mField2", importDefinitions, out lastFieldProcessed);
            if (iDataIndex > -1)
                tp.mField2 = data[iDataIndex];

            // A tAddTime of zero ticks, which is default(DateTime), is taken to mean the record
            // has not been inserted yet.
            if (tp.tAddTime.Ticks == 0)
            {
                // The import UID is stamped only on records created by this import, and existing
                // records keep theirs.
                tp.nImportUID = nImportUID;
                iDataIndex = GetDataIndex("TypesEx.lActive", importDefinitions, out lastFieldProcessed);
                // An unmapped lActive gives 0 here, but that 0 is never assigned to the record.
                int lActive = iDataIndex > -1 ? Convert.ToInt32(data[iDataIndex]) : 0;
                tp.Insert(db);
                // With a null sbLog no message is written and udf_GET_AuditDisplay is not called.
                // Each message is built from one key and the same display value, once through L.__
                // and once through L.GetEN, and both strings go to LogMessage.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_TYPES_EX_CREATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)),
                                                          string.Format(L.GetEN("NEW_TYPES_EX_CREATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)),
                                                          nImportUID, percentComplete, session);

                // lActive is set only after the insert, then saved by a second Update. A blank or
                // non-numeric cell throws, unlike the nullable fields. It is converted before the
                // insert, so nothing is saved.
                iDataIndex = GetDataIndex("TypesEx.lActive", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                {
                    tp.lActive = lActive;
                    // When lActive is not mapped, this second write and its log line are skipped,
                    // and the insert is the only save for a new record.
                    tp.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPES_EX_UPDATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), 
                                                              string.Format(L.GetEN("TYPES_EX_UPDATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), 
                                                              nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // This branch is reached for an already-saved record when lUpdateExistingData is
                // any nonzero value. Here lActive is converted straight from the cell, so a blank
                // or non-numeric cell throws before Update and nothing from this row is written.
                iDataIndex = GetDataIndex("TypesEx.lActive", importDefinitions, out lastFieldProcessed);
                if (iDataIndex > -1)
                    tp.lActive = Convert.ToInt32(data[iDataIndex]);

                // Update is called even when no field of the row was mapped, so an existing record
                // is written back whenever updates are enabled.
                tp.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPES_EX_UPDATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), 
                                                          string.Format(L.GetEN("TYPES_EX_UPDATED_FOR_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), 
                                                          nImportUID, percentComplete, session);
            }
            else
            {
                // This branch covers an existing record with updates switched off. Mapped values
                // were still assigned to tp in memory above, but this method calls neither Insert
                // nor Update for them and only logs that the record was found.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPES_EX_FOUND_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), 
                                                          string.Format(L.GetEN("TYPES_EX_FOUND_MSG"), db.udf_GET_AuditDisplay(t.nTypeUID)), 
                                                          nImportUID, percentComplete, session);
            }

            // The same record is returned on all three paths, whether it was created, updated or
            // only found.
            return tp;
        }
    }
}

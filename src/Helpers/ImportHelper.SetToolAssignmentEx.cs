/*
 * Maps one delimited import row onto the extension record of a tool assignment and onto the
 * default that links a type to a procedure, and works out the next free display order for such
 * defaults. Each setter first gets its record from a find-or-make helper. For every target field
 * it then asks GetDataIndex where that field sits in the row, and copies or converts the cell only
 * when the index is not negative. After the fields are set, a record whose tAddTime is still zero
 * is inserted with the import UID stamped on it. An existing record is updated only when the
 * import setup allows updates; otherwise the match is only logged. SetTypeProcedureDefault calls
 * GetTPDOrder whenever it has to make up an order number.
 */
using Ionic.Zip;
using Jurassic;
using Microsoft.VisualBasic.FileIO;
using Microsoft.Win32;
using bravator.Models;
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.UI;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Set Tool Assignment Ex
        /// </summary>
        /// <param name="importDefinitions"></param>
        /// <param name="db"></param>
        /// <param name="nImportUID"></param>
        /// <param name="impSetup"></param>
        /// <param name="ta"></param>
        /// <param name="missingTableField"></param>
        /// <param name="lastFieldProcessed"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private static ToolAssignmentEx SetToolAssignmentEx(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, ToolAssignment ta, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Both out values start empty so that every exit, including the early return on null
            // data, leaves them assigned. Each GetDataIndex call below then overwrites
            // lastFieldProcessed, so if a conversion throws, the caller sees whatever the latest
            // lookup reported.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            // Make sure we have data.
            if (data == null) return null;

            // The extension record is found or made from the parent assignment's UID, so the
            // ToolAssignment passed in must already carry a valid nToolAssignmentUID.
            bravator.Models.ToolAssignmentEx taEx = ImportHelper.FindOrMakeToolAssignmentEx(ta.nToolAssignmentUID, db, nImportUID, ref sbLog, false);

            // A null record becomes a localized ApplicationException rather than a null return.
            // Once data is present, the caller gets either a record or an exception, and null
            // means only that there was no row.
            if (taEx == null) throw new ApplicationException(L.__("TOOL_ASSIGNMENT_EX_NOT_DEFINED_ERROR_MSG", context));

            // CHARACTER
            if (ImportHelper.HasFieldGroup("ToolAssignmentEx.cField", importDefinitions))
            {
                // Each of the 25 character fields follows the same pattern: find the field's
                // column and copy the raw string when the index is not negative. Unmapped fields
                // keep whatever the found record already held. The whole block is skipped when the
                // definitions contain no cField group at all.
                int dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField1", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField1 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField2", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField2 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField3", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField3 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField4", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField4 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField5", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField5 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField6", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField6 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField7", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField7 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField8", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField8 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField9", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField9 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField10", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField10 = data[dataIndex];

                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField11", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField11 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField12", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField12 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField13", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField13 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField14", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField14 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField15", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField15 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField16", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField16 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField17", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField17 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField18", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField18 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField19", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField19 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField20", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField20 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField21", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField21 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField22", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField22 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField23", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField23 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField24", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField24 = data[dataIndex];
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.cField25", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.cField25 = data[dataIndex];
            }

            // DATETIME
            if (ImportHelper.HasFieldGroup("ToolAssignmentEx.tField", importDefinitions))
            {
                // The ten date fields are converted by GetDateTime with the import setup, so the
                // date format rules come from that setup and not from this method.
                int dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField1", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField1 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField2", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField2 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField3", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField3 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField4", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField4 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField5", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField5 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField6", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField6 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField7", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField7 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField8", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField8 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField9", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField9 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.tField10", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.tField10 = ImportHelper.GetDateTime(data[dataIndex], impSetup);
            }

            // NUMERIC DECIMAL
            if (ImportHelper.HasFieldGroup("ToolAssignmentEx.nField", importDefinitions))
            {
                int dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField1", importDefinitions, out lastFieldProcessed);
                // A null, empty or whitespace-only cell clears the decimal to null. Any other text
                // goes through Convert.ToDecimal, which uses the current culture and throws
                // FormatException on text it cannot parse. For example, "12.5" stores 12.5, but
                // "abc" aborts the row with lastFieldProcessed left by the nField1 lookup.
                if (dataIndex > -1) taEx.nField1 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField2", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField2 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField3", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField3 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField4", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField4 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField5", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField5 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField6", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField6 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField7", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField7 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField8", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField8 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField9", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField9 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.nField10", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.nField10 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
            }

            // NUMERIC LONG    
            if (ImportHelper.HasFieldGroup("ToolAssignmentEx.lField", importDefinitions))
            {
                int dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField1", importDefinitions, out lastFieldProcessed);
                // These ten fields are parsed as 32-bit ints, and blanks become null as with the
                // decimals. Convert.ToInt32 throws OverflowException for a value outside the Int32
                // range, such as "3000000000", and FormatException for text like "4.5" or "x".
                if (dataIndex > -1) taEx.lField1 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField2", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField2 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField3", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField3 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField4", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField4 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField5", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField5 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField6", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField6 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField7", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField7 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField8", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField8 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField9", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField9 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lField10", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lField10 = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (int?)Convert.ToInt32(data[dataIndex]);
            }

            // MEMO
            int dataIndexMemo = ImportHelper.GetDataIndex("ToolAssignmentEx.mField1", importDefinitions, out lastFieldProcessed);
            // The memo field has no group check around it, so it is mapped whenever its own
            // definition resolves to a column. The raw text is copied as is.
            if (dataIndexMemo > -1) taEx.mField1 = data[dataIndexMemo];

            // Zero ticks is the default DateTime, which this code treats as a record not yet
            // saved. Only that case gets the import UID and an Insert.
            if (taEx.tAddTime.Ticks == 0)
            {
                taEx.nImportUID = nImportUID;
                int dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is parsed before Insert but applied only afterwards, through a second
                // Update, and only when the column is mapped. A cell such as "1" sets it to 1,
                // while an empty cell throws FormatException here. When the column is unmapped,
                // the local 0 is never used and the record keeps its own lActive.
                int lActive = dataIndex > -1 ? Convert.ToInt32(data[dataIndex]) : 0;
                taEx.Insert(db);
                // Every log call passes the message twice, once localized through L.__ and once in
                // English through L.GetEN, both formatted with the assignment number. It runs only
                // when a log builder was supplied.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_TOOL_ASSIGNMENT_EX_CREATED_FOR_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("NEW_TOOL_ASSIGNMENT_EX_CREATED_FOR_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);

                // Update tool assignment fields
                dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lActive", importDefinitions, out lastFieldProcessed);
                // The repeated lookup gives the same index as before Insert, so this condition
                // matches the one that decided whether lActive was parsed.
                if (dataIndex > -1)
                {
                    taEx.lActive = lActive;
                    taEx.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TOOL_ASSIGNMENT_EX_UPDATED_FOR_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("TOOL_ASSIGNMENT_EX_UPDATED_FOR_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // An existing record is rewritten only when the setup's update flag is non-zero.
                // Here lActive is assigned from the cell before the single Update, so it is
                // written together with the other fields.
                int dataIndex = ImportHelper.GetDataIndex("ToolAssignmentEx.lActive", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1) taEx.lActive = Convert.ToInt32(data[dataIndex]);
                taEx.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TOOL_ASSIGNMENT_EX_UPDATED_FOR_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("TOOL_ASSIGNMENT_EX_UPDATED_FOR_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);
            }
            else
            {
                // With updates turned off, the values assigned above stay on the in-memory object,
                // and this method makes no Insert or Update call for it. Only a message saying the
                // record was found is logged.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TOOL_ASSIGNMENT_EX_FOUND_MSG"), ta.cAssignmentNumber), string.Format(L.GetEN("TOOL_ASSIGNMENT_EX_FOUND_MSG"), ta.cAssignmentNumber), nImportUID, percentComplete, session);
            }

            // The returned object is the same instance the find-or-make helper gave back, whether
            // it was inserted, updated or left unsaved.
            return taEx;
        }

        /// <summary>
        /// Set Type Procedure Default
        /// </summary>
        /// <param name="importDefinitions"></param>
        /// <param name="db"></param>
        /// <param name="nImportUID"></param>
        /// <param name="filesDirectory"></param>
        /// <param name="impSetup"></param>
        /// <param name="t"></param>
        /// <param name="p"></param>
        /// <param name="missingTableField"></param>
        /// <param name="lastFieldProcessed"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private static TypeProcedureDefault SetTypeProcedureDefault(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, string filesDirectory, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, bravator.Models.Type t, Procedure p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // As in the tool-assignment setter, both out values are cleared first so that the
            // null-data exit still assigns them.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            // Make sure we have data.
            if (data == null) return null;

            // The default is found or made for the pair of type UID and procedure UID, so both t
            // and p must be resolved before this call.
            TypeProcedureDefault tpd = ImportHelper.FindOrMakeTypeProcedureDefault(t.nTypeUID, p.nProcedureUID, db, nImportUID, ref sbLog, false);

            // A missing default raises a localized ApplicationException instead of a null return.
            if (tpd == null) throw new ApplicationException(L.__("TYPE_PROCEDURE_DEFAULT_NOT_DEFINED_ERROR_MSG", context));

            // FILE
            int dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.nAttTemplateUID", importDefinitions, out lastFieldProcessed);
            // The cell is passed to FindOrMakeFile under the "Procedure" category with the setup's
            // update flag, and only the resulting file's UID is stored. The file record is
            // therefore resolved before the default refers to it.
            if (dataIndex > -1) tpd.nAttTemplateUID = ImportHelper.FindOrMakeFile(data[dataIndex], "Procedure", db, nImportUID, filesDirectory, ref sbLog, (impSetup.lUpdateExistingData != 0), true).nFileUID; 

            // DECIMAL TYPE
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.nStandardTime", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.nStandardTime = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.nCalculatedTime", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.nCalculatedTime = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.nPopulationCount", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.nPopulationCount = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.nStandardPrice", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.nStandardPrice = string.IsNullOrWhiteSpace(data[dataIndex]) ? null : (decimal?)Convert.ToDecimal(data[dataIndex]);
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.nISOCertFee", importDefinitions, out lastFieldProcessed);
            // nISOCertFee has no blank check, unlike the four decimals above it. Convert.ToDecimal
            // yields 0 for a null cell and throws FormatException for an empty or whitespace-only
            // one.
            if (dataIndex > -1) tpd.nISOCertFee = Convert.ToDecimal(data[dataIndex]);

            // VARCHAR TYPE
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.cInterval", importDefinitions, out lastFieldProcessed);
            // cInterval, cMaintenanceType and cCertFormat are stored as raw text. cIntervalUOM and
            // cStandardTimeType are passed through GetEnglishLookupValueOrDefault with their table
            // and column names before they are stored.
            if (dataIndex > -1) tpd.cInterval = data[dataIndex];
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.cIntervalUOM", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.cIntervalUOM = ImportHelper.GetEnglishLookupValueOrDefault(db, context, "TypeProcedureDefaults", "cIntervalUOM", data[dataIndex]);
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.cMaintenanceType", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.cMaintenanceType = data[dataIndex];
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.cStandardTimeType", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.cStandardTimeType = ImportHelper.GetEnglishLookupValueOrDefault(db, context, "TypeProcedureDefaults", "cStandardTimeType", data[dataIndex]);
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.cCertFormat", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.cCertFormat = data[dataIndex];

            // INTEGER
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.nOrder", importDefinitions, out lastFieldProcessed);
            // nOrder takes the imported value only when the column is mapped and parses as an
            // int. A blank or unparsable value falls back to the next free order for the type, as
            // does an unmapped column on a new record; an existing record keeps its order.
            if (dataIndex > -1)
            {
                if (string.IsNullOrWhiteSpace(data[dataIndex])) tpd.nOrder = GetTPDOrder(db, t);
                else
                {
                    int useO = 0;
                    // int.TryParse accepts only whole numbers. "3" sets order 3, while "3.0" or
                    // "three" fall to GetTPDOrder instead of throwing.
                    if (int.TryParse(data[dataIndex], out useO)) tpd.nOrder = useO;
                    else tpd.nOrder = GetTPDOrder(db, t);
                }
            }else if (tpd.tAddTime.Ticks == 0) tpd.nOrder = GetTPDOrder(db, t);

            // DATETIME
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.tSampleDate", importDefinitions, out lastFieldProcessed);
            // Both sample dates go through GetDateTime with the import setup, like the
            // tool-assignment date fields.
            if (dataIndex > -1) tpd.tSampleDate = ImportHelper.GetDateTime(data[dataIndex], impSetup);
            dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.tSampleUpdate", importDefinitions, out lastFieldProcessed);
            if (dataIndex > -1) tpd.tSampleUpdate = ImportHelper.GetDateTime(data[dataIndex], impSetup);

            // A zero tAddTime means insert. This is the same test that gave an unmapped new record
            // a computed order above, so the order is set before the row is first written.
            if (tpd.tAddTime.Ticks == 0)
            {
                tpd.nImportUID = nImportUID;
                dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.lActive", importDefinitions, out lastFieldProcessed);
                // As in the tool-assignment setter, lActive is parsed before Insert and written by
                // a follow-up Update only when its column is mapped. An empty cell throws
                // FormatException.
                int lActive = dataIndex > -1 ? Convert.ToInt32(data[dataIndex]) : 0;
                tpd.Insert(db);
                // The create message is formatted with the type UID and procedure UID, since a
                // default has no number of its own to report.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_TYPE_PROCEDURE_DEFAULT_CREATED_MSG"), t.nTypeUID, p.nProcedureUID), string.Format(L.GetEN("NEW_TYPE_PROCEDURE_DEFAULT_CREATED_MSG"), t.nTypeUID, p.nProcedureUID), nImportUID, percentComplete, session);

                // Update fields
                dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.lActive", importDefinitions, out lastFieldProcessed);
                if (dataIndex > -1)
                {
                    tpd.lActive = lActive;
                    tpd.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPE_PROCEDURE_DEFAULT_UPDATED_MSG"), t.nTypeUID, p.nProcedureUID), string.Format(L.GetEN("TYPE_PROCEDURE_DEFAULT_UPDATED_MSG"), t.nTypeUID, p.nProcedureUID), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                dataIndex = ImportHelper.GetDataIndex("TypeProcedureDefaults.lActive", importDefinitions, out lastFieldProcessed);
                // On an allowed update, lActive comes straight from the cell when mapped, and a
                // single Update writes it with every other assigned field.
                if (dataIndex > -1) tpd.lActive = Convert.ToInt32(data[dataIndex]);
                tpd.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPE_PROCEDURE_DEFAULT_UPDATED_MSG"), t.nTypeUID, p.nProcedureUID), string.Format(L.GetEN("TYPE_PROCEDURE_DEFAULT_UPDATED_MSG"), t.nTypeUID, p.nProcedureUID), nImportUID, percentComplete, session);
            }
            else
            {
                // With updates turned off, this method makes no Update call for an existing
                // default, although fields such as nOrder may already have been changed in memory.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPE_PROCEDURE_DEFAULT_FOUND_FOR_MSG"), t.nTypeUID, p.nProcedureUID), string.Format(L.GetEN("TYPE_PROCEDURE_DEFAULT_FOUND_FOR_MSG"), t.nTypeUID, p.nProcedureUID), nImportUID, percentComplete, session);
            }

            // The returned default is the instance from FindOrMakeTypeProcedureDefault, whether it
            // was inserted, updated or left unsaved.
            return tpd;
        }

        /// <summary>
        /// Returns an order number above every order held by active, undeleted defaults of the
        /// given type, and at least one more than the number of such defaults.
        /// </summary>
        private static int GetTPDOrder(CymeToDataContext db, bravator.Models.Type t)
        {
            // Only active, non-deleted rows of the same type are counted, so orders held by
            // inactive or deleted defaults are not looked at.
            var q = db.TypeProcedureDefaults.Where(def => def.nTypeUID == t.nTypeUID && def.lActive != 0 && def.lDeleted == 0);

            // Just count does not work if the order is not correct or has gaps, so find the max of the order
            // and base the value to use on that.
            int tpdCount = q.Count();
            // Max over nullable ints ignores rows whose nOrder is null and yields null when no row
            // matches.
            int? tpdMaxOrder = q.Select(x => x.nOrder).Max();
            int i = tpdCount + 1;
            // The loop ends at max+1 when the max is at least count+1, and at count+1 otherwise.
            // For orders 1, 2 and 7 the count is 3, so i starts at 4 and climbs to 8. For orders
            // 1, 2 and 3 it returns 4. With no rows, the null max compares false and 1 is
            // returned.
            while (tpdMaxOrder >= i) // Max order is higher or equal to this index, so try the next one
            {
                i++;
            }

            return i;
        }
    }
}

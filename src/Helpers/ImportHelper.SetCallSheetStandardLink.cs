/*
 * Imports one row's link between a work order and a calibration standard. The standard is looked
 * up by barcode, and the link comes from FindOrMakeCallSheetStandardLink. Its service and due
 * dates come from mapped columns or from CallSheetHelper. The link is then inserted, updated or
 * only logged, depending on whether it is new and on lUpdateExistingData. Each GetDataIndex call
 * overwrites lastFieldProcessed, so on failure it names the mapping being read.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using bravator.Models;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Links the standard named by its barcode in CallSheetStandardLink.nAssetUID to the work
        /// order. With lUseInCalStandardsOnly only assets marked as standards qualify. Service and
        /// due dates come from the mapped columns, else from the standard's last calibration.
        /// </summary>
        private static CallSheetStandardLink SetCallSheetStandardLink(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, bool lUseInCalStandardsOnly, object session, ImportSetup impSetup, CallSheet cs, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;
            // Both out values are already set, so a row without data returns null with empty
            // outputs.
            if (data == null) return null;

            int i = GetDataIndex("CallSheetStandardLink.nAssetUID", importDefinitions, out lastFieldProcessed);
            // GetDataIndex returns -1 when a field has no column mapping; the barcode mapping is
            // required, and missingTableField is set before the throw so the caller can name it.
            if (i == -1)
            {
                missingTableField = "CallSheetStandardLink.nAssetUID";
                throw new ApplicationException(L.__("ASSET_NOT_DEFINED_ERROR_MSG", context));
            }
            string cBarcode = data[i];
            // When only standards qualify, a null lStandard counts as not a standard; the first
            // active, undeleted asset with the barcode wins.
            Asset standard = db.Assets.FirstOrDefault(a => a.lDeleted == 0 && a.lActive != 0 && a.cBarcode == cBarcode && (!lUseInCalStandardsOnly || (a.lStandard ?? 0) != 0));
            if (standard == null) throw new ApplicationException(string.Format("{0}: {1}", L.__("ASSET_DOES_NOT_EXIST_MSG", context), cBarcode));

            CallSheetStandardLink csl = FindOrMakeCallSheetStandardLink(cs.nCallSheetUID, standard.nAssetUID, db, nImportUID, ref sbLog, false);

            DateTime? serviceDate = null, dueDate = null;
            Guid? lastCallSheetUID = null;
            CallSheetHelper.GetStandardServiceAndDueDate(db, standard.nAssetUID, cs.nCallSheetUID, ref serviceDate, ref dueDate, ref lastCallSheetUID);
            i = GetDataIndex("CallSheetStandardLink.tMaintDate", importDefinitions, out lastFieldProcessed);
            // A mapped date column overrides the date taken from the standard's history; otherwise
            // the derived value, possibly null, is kept.
            csl.tMaintDate = i > -1 ? GetDateTime(data[i], impSetup) : serviceDate;
            i = GetDataIndex("CallSheetStandardLink.tMaintNextDate", importDefinitions, out lastFieldProcessed);
            csl.tMaintNextDate = i > -1 ? GetDateTime(data[i], impSetup) : dueDate;
            csl.nLastStandardCallSheetUID = lastCallSheetUID;

            string ids = string.Format("{0}<>{1}", cs.nCallSheetUID, standard.nAssetUID);
            // A link whose tAddTime has zero ticks is treated as not yet stored and is inserted.
            if (csl.tAddTime.Ticks == 0)
            {
                csl.nImportUID = nImportUID;
                i = GetDataIndex("CallSheetStandardLink.lActive", importDefinitions, out lastFieldProcessed);
                // The active flag is read before Insert but applied, with a second Update, only
                // when its column is mapped; Convert.ToInt32 throws on non-numeric text.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                csl.Insert(db);
                // Each message is logged twice, once translated and once in English.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_WORK_ORDER_STANDARD_LINK_CREATED_FOR_MSG"), ids), string.Format(L.GetEN("NEW_WORK_ORDER_STANDARD_LINK_CREATED_FOR_MSG"), ids), nImportUID, percentComplete, session);
                i = GetDataIndex("CallSheetStandardLink.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    csl.lActive = lActive;
                    csl.Update(db);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // An existing link changes only when the import setup allows updating existing
                // data; otherwise it is just logged as found.
                i = GetDataIndex("CallSheetStandardLink.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1) csl.lActive = Convert.ToInt32(data[i]);
                csl.Update(db);
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_STANDARD_LINK_UPDATED_MSG"), cs.nCallSheetUID, standard.nAssetUID), string.Format(L.GetEN("WORK_ORDER_STANDARD_LINK_UPDATED_MSG"), cs.nCallSheetUID, standard.nAssetUID), nImportUID, percentComplete, session);
            }
            else if (sbLog != null)
                LogMessage(ref sbLog, string.Format(L.__("WORK_ORDER_STANDARD_LINK_FOUND_FOR_MSG"), ids), string.Format(L.GetEN("WORK_ORDER_STANDARD_LINK_FOUND_FOR_MSG"), ids), nImportUID, percentComplete, session);

            return csl;
        }
    }
}

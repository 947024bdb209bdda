/*
 * Merges one category or sub-category into another. For each table that references the losing uid,
 * it loads the matching rows and repoints them at the winner one by one. Each row gets a system
 * update stamp, an audit reason and a log message. The losing record is then deleted and the
 * deletion logged. Both merge methods share the db context, the StringBuilder that LogMessage
 * writes into, the data tool log id, one systemUpdateTime string and a percentComplete value,
 * which UpdateProgress computes separately and which is passed in by value.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using bravator.Models;
using System.Resources;
using System.Xml.Schema;
using System.Linq.Expressions;
using System.Web.Mvc;
using System.Web.Configuration;
using COMPASSTestData;
using Newtonsoft.Json.Linq;
using System.Data.Linq;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace bravator.Helpers
{
#pragma warning disable 1591

    public partial class DataToolHelper
    {
        /// <summary>
        /// Update Progress %
        /// </summary>
        private static void UpdateProgress(int current, int max, ref short percentComplete)
        {
            // A zero max reports 100 instead of dividing by zero. Otherwise the share is taken in
            // floating point so small counts are not lost to integer division; for example,
            // current 1 of max 3 gives 33.33.
            double x = max == 0 ? 100 : current * 100.0 / max;
            // The cast to short drops the fraction rather than rounding, so 33.33 becomes 33 and
            // 99.9 becomes 99. 100 is reached once current reaches max, or when max is zero, and
            // the result is written straight into the caller's variable.
            percentComplete = (short)x;
        }

        /// <summary>
        /// Process Category Related IDs
        /// </summary>
        private static bool ProcessCategory(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // ToList runs the query once and holds the rows in memory, so the loop that changes
            // nCategoryUID is not enumerating a live query over the column it edits. Nine tables
            // are scanned in turn by nCategoryUID: Accreditations, Assets, CallSheets, Facilities,
            // Labor, Parts, Procedures, SubCategory and Types.
            var accreditations = db.Accreditations.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (Accreditation a in accreditations)
            {
                // Each row is loaded again by its key through Retrieve, and the change is written
                // with Update on that object, not on the list item. Every later block repeats the
                // same load, set, update, stamp, audit and log steps.
                var AccreditationObject = Accreditation.Retrieve(a.nAccreditationUID, db);
                AccreditationObject.nCategoryUID = winner;
                AccreditationObject.Update(db);
                // The key is stamped with the systemUpdateTime string given by the caller, so all
                // rows touched in one merge share one time value, along with the table and key
                // column names.
                SystemUpdate(db, "Accreditations", "nAccreditationUID", systemUpdateTime, Convert.ToString(a.nAccreditationUID));
                // The audit reason is attributed to the user who is current when the row is
                // written, read anew for every row, and carries the table name and a fixed reason
                // text.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Accreditations", "MET/TEAM");
                // Logs the move from the losing uid to the winner. Every row of this call carries
                // the same percentComplete, since it is a by-value parameter that nothing here
                // changes. sb is passed by ref so LogMessage works on the caller's builder.
                LogMessage(db, ref sb, nDataToolLogUID, "Accreditations", AccreditationObject.nAccreditationUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var assets = db.Assets.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (Asset a in assets)
            {
                var AssetObject = Asset.Retrieve(a.nAssetUID, db);
                AssetObject.nCategoryUID = winner;
                AssetObject.Update(db);
                SystemUpdate(db, "Assets", "nAssetUID", systemUpdateTime, Convert.ToString(a.nAssetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Assets", AssetObject.nAssetUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var callSheets = db.CallSheets.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (CallSheet c in callSheets)
            {
                var CallSheetObject = CallSheet.Retrieve(c.nCallSheetUID, db);
                CallSheetObject.nCategoryUID = winner;
                CallSheetObject.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(c.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", CallSheetObject.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var facilities = db.Facilities.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (Facility f in facilities)
            {
                var FacilityObject = Facility.Retrieve(f.nFacilityUID, db);
                FacilityObject.nCategoryUID = winner;
                FacilityObject.Update(db);
                SystemUpdate(db, "Facilities", "nFacilityUID", systemUpdateTime, Convert.ToString(f.nFacilityUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Facilities", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Facilities", FacilityObject.nFacilityUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var labors = db.Labor.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (Labor l in labors)
            {
                var LaborObject = Labor.Retrieve(l.nLaborUID, db);
                LaborObject.nCategoryUID = winner;
                LaborObject.Update(db);
                SystemUpdate(db, "Labor", "nLaborUID", systemUpdateTime, Convert.ToString(l.nLaborUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Labor", LaborObject.nLaborUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var parts = db.Parts.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (Part p in parts)
            {
                var PartObject = Part.Retrieve(p.nPartUID, db);
                PartObject.nCategoryUID = winner;
                PartObject.Update(db);
                SystemUpdate(db, "Parts", "nPartUID", systemUpdateTime, Convert.ToString(p.nPartUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Parts", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Parts", PartObject.nPartUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var procedures = db.Procedures.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (Procedure p in procedures)
            {
                var ProcedureObject = Procedure.Retrieve(p.nProcedureUID, db);
                ProcedureObject.nCategoryUID = winner;
                ProcedureObject.Update(db);
                SystemUpdate(db, "Procedures", "nProcedureUID", systemUpdateTime, Convert.ToString(p.nProcedureUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Procedures", ProcedureObject.nProcedureUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Sub-categories under the losing category are repointed to the winner rather than
            // deleted, so their own ids, and the rows that reference those ids through
            // nSubCategoryUID, are left as they are.
            var subCategories = db.SubCategory.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (SubCategory s in subCategories)
            {
                var SubCategoryObject = SubCategory.Retrieve(s.nSubCategoryUID, db);
                SubCategoryObject.nCategoryUID = winner;
                SubCategoryObject.Update(db);
                SystemUpdate(db, "SubCategory", "nSubCategoryUID", systemUpdateTime, Convert.ToString(s.nSubCategoryUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SubCategory", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "SubCategory", SubCategoryObject.nSubCategoryUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // The type is written as Models.Type and bravator.Models.Type because the bare name
            // Type would be ambiguous with System.Type, which the using System directive brings
            // in.
            var types = db.Types.Where(rec => rec.nCategoryUID == uid).ToList();
            foreach (Models.Type t in types)
            {
                var DataObject = bravator.Models.Type.Retrieve(t.nTypeUID, db);
                DataObject.nCategoryUID = winner;
                DataObject.Update(db);
                SystemUpdate(db, "Types", "nTypeUID", systemUpdateTime, Convert.ToString(t.nTypeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Types", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Types", DataObject.nTypeUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // The category is deleted only after all nine tables are repointed, so none of the
            // rows moved above still names uid when it is removed.
            var category = Category.Retrieve(uid, db);
            category.Delete(db);
            SystemUpdate(db, "Category", "nCategoryUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Category", "MET/TEAM");
            // The deletion is logged with GuidNewRecord as both the old and the new id, in place
            // of the uid and winner used for moved rows, and with the ldeleted message type
            // instead of updated.
            LogMessage(db, ref sb, nDataToolLogUID, "Category", category.nCategoryUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            // This is the only return, so the result is always true. Any failure in a query,
            // Update, Delete or logging call leaves the method by exception, not by a false
            // result.
            return true;

        }

        /// <summary>
        /// Process Sub-Category Related IDs
        /// </summary>
        private static bool ProcessSubCategory(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // Same scheme keyed on nSubCategoryUID, over six tables: Accreditations, Assets,
            // CallSheets, Facilities, Labor and Types. Parts, Procedures and the SubCategory table
            // itself are not scanned by sub-category here.
            var accreditations = db.Accreditations.Where(rec => rec.nSubCategoryUID == uid).ToList();
            foreach (Accreditation a in accreditations)
            {
                var AccreditationObject = Accreditation.Retrieve(a.nAccreditationUID, db);
                AccreditationObject.nSubCategoryUID = winner;
                AccreditationObject.Update(db);
                SystemUpdate(db, "Accreditations", "nAccreditationUID", systemUpdateTime, Convert.ToString(a.nAccreditationUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Accreditations", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Accreditations", AccreditationObject.nAccreditationUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // A row whose sub-category is uid keeps its nCategoryUID; only the sub-category field
            // is repointed in this method.
            var assets = db.Assets.Where(rec => rec.nSubCategoryUID == uid).ToList();
            foreach (Asset a in assets)
            {
                var AssetObject = Asset.Retrieve(a.nAssetUID, db);
                AssetObject.nSubCategoryUID = winner;
                AssetObject.Update(db);
                SystemUpdate(db, "Assets", "nAssetUID", systemUpdateTime, Convert.ToString(a.nAssetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Assets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Assets", AssetObject.nAssetUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var callSheets = db.CallSheets.Where(rec => rec.nSubCategoryUID == uid).ToList();
            foreach (CallSheet c in callSheets)
            {
                var CallSheetObject = CallSheet.Retrieve(c.nCallSheetUID, db);
                CallSheetObject.nSubCategoryUID = winner;
                CallSheetObject.Update(db);
                SystemUpdate(db, "CallSheets", "nCallSheetUID", systemUpdateTime, Convert.ToString(c.nCallSheetUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheets", CallSheetObject.nCallSheetUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var facilities = db.Facilities.Where(rec => rec.nSubCategoryUID == uid).ToList();
            foreach (Facility f in facilities)
            {
                var FacilityObject = Facility.Retrieve(f.nFacilityUID, db);
                FacilityObject.nSubCategoryUID = winner;
                FacilityObject.Update(db);
                SystemUpdate(db, "Facilities", "nFacilityUID", systemUpdateTime, Convert.ToString(f.nFacilityUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Facilities", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Facilities", FacilityObject.nFacilityUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            var labors = db.Labor.Where(rec => rec.nSubCategoryUID == uid).ToList();
            foreach (Labor l in labors)
            {
                var LaborObject = Labor.Retrieve(l.nLaborUID, db);
                LaborObject.nSubCategoryUID = winner;
                LaborObject.Update(db);
                SystemUpdate(db, "Labor", "nLaborUID", systemUpdateTime, Convert.ToString(l.nLaborUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Labor", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Labor", LaborObject.nLaborUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // Types rows can carry both a category and a sub-category. This pass changes only
            // nSubCategoryUID and leaves the category as it was.
            var types = db.Types.Where(rec => rec.nSubCategoryUID == uid).ToList();
            foreach (Models.Type t in types)
            {
                var DataObject = bravator.Models.Type.Retrieve(t.nTypeUID, db);
                DataObject.nSubCategoryUID = winner;
                DataObject.Update(db);
                SystemUpdate(db, "Types", "nTypeUID", systemUpdateTime, Convert.ToString(t.nTypeUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Types", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Types", DataObject.nTypeUID, uid, winner, percentComplete, session, MessageType.updated);
            }
            // The sub-category record is removed only after the six tables stop pointing at it.
            // Its own nCategoryUID is not changed before deletion.
            var subCategory = SubCategory.Retrieve(uid, db);
            subCategory.Delete(db);

            SystemUpdate(db, "SubCategory", "nSubCategoryUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "SubCategory", "MET/TEAM");
            // Logged like the category deletion, with GuidNewRecord for both ids and the ldeleted
            // type, while the updates above use uid and winner.
            LogMessage(db, ref sb, nDataToolLogUID, "SubCategory", subCategory.nSubCategoryUID, GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);
            // As in ProcessCategory, this is the only return, so callers get true or an exception.
            return true;

        }
    }
    #pragma warning restore 1591
}

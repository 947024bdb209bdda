/*
 * Builds XML-style string fragments and lookups for configurable combo boxes, whose options are
 * ComboData rows keyed by model and field and whose text comes from AvailableComboData. A combo
 * box can take its options from another one through an active, undeleted ComboDataLink row.
 * ResolveComboBoxRoute and GetComboList follow such a link before reading options, and
 * GetFacilityNamesList resolves the route first. Options can be limited to one facility, with a
 * fallback to rows that have no facility. Every method that queries the database opens and
 * disposes its own data context, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.Services.Client;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.ApplicationServices;
using System.Web.Mvc.Filters;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using bravator.Models;

namespace bravator.Helpers
{
    public class Customization
    {
        /// <summary>
        /// Changes only the display text; the Model element keeps the raw name. Replace swaps every
        /// occurrence, so "CallSheetItem" becomes "WorkOrderItem".
        /// </summary>
        static string doReplaceModel(string model)
        {
            string retStr = model.Replace("CallSheet", "WorkOrder");
            return retStr;
        }

        /// <summary>
        /// Lists model/field pairs that another combo box could be linked to, leaving out the pair
        /// being edited.
        /// </summary>
        public static string GetListOfComboLink(string table, string column)
        {
            using (CymeToDataContext data = new CymeToDataContext())
            {
                StringBuilder sb = new StringBuilder();

                // Sorting by field keeps rows with the same field next to each other, which the
                // lastData check below depends on.
                var cd = ComboData.GetList(false).OrderBy(w => w.cField).ToList();

                string lastData = string.Empty;

                sb.Append("<PotentialComboLinks>");
                foreach (var c in cd)
                {
                    // Skips the pair being edited, so a combo box is never offered itself as a
                    // source. The continue also leaves lastData unchanged.
                    if (c.cModel == table && c.cField == column)
                        continue;

                    // For example, model "Asset" and field "Type" give the key "AssetType". A Pair
                    // is written only when this key differs from the previous row's key, so
                    // consecutive duplicates collapse into one entry.
                    string combinedChkSz = c.cModel + c.cField;
                    if (combinedChkSz != lastData)
                    {
                        sb.Append("<Pair><Model>");
                        sb.Append(c.cModel);
                        sb.Append("</Model><Field>");
                        sb.Append(c.cField);
                        sb.Append("</Field><Display>");
                        sb.Append(doReplaceModel(c.cModel));
                        sb.Append(" - ");
                        sb.Append(c.cField);
                        sb.Append("</Display></Pair>");
                    }

                    lastData = combinedChkSz;
                }
                sb.Append("</PotentialComboLinks>");

                return sb.ToString();
            }
        }

        /// <summary>
        /// Lists every AvailableComboData entry, sorted by the raw cText. The text is run through
        /// L.__ before sorting has any effect on it, then HTML-encoded so it can be embedded in the
        /// XML-style string.
        /// </summary>
        public static string GetAvailableComboData()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<AvailableComboData>");
            var acd = AvailableComboData.GetList(false).OrderBy(w => w.cText).ToList();
            foreach (var ac in acd)
            {
                sb.Append("<ComboData><nUID>");
                sb.Append(ac.nAvailableComboDataUID);
                sb.Append("</nUID><cValue>");
                sb.Append(HttpUtility.HtmlEncode(L.__(ac.cText)));
                sb.Append("</cValue></ComboData>");
            }
            sb.Append("</AvailableComboData>");
            return sb.ToString();
        }

        /// <summary>
        /// True when any active, undeleted link uses this model/field as its source (the cLink
        /// columns). Nulls are compared as empty strings on both sides, so a null value and ""
        /// match. A row counts as active whenever lActive is anything other than False.
        /// </summary>
        public static bool CheckIsParent(string model, string field)
        {
            using (CymeToDataContext data = new CymeToDataContext())
            {
                var found = data.ComboDataLink.Where(w => (w.cLinkField ?? string.Empty) == (field ?? string.Empty) && (w.cLinkModel ?? string.Empty) == (model ?? string.Empty) && w.lActive != (int)Values.LogicalValue.False && w.lDeleted == (int)Values.LogicalValue.False).Any();
                return found;
            }
        }

        /// <summary>
        /// This is the mirror of CheckIsParent: it matches the target side of a link
        /// (cModel/cField). Self-links are not excluded here, so a self-linked pair reports true
        /// from both checks.
        /// </summary>
        public static bool CheckIsChild(string model, string field)
        {
            using (CymeToDataContext data = new CymeToDataContext())
            {
                var found = data.ComboDataLink.Where(w => (w.cField ?? string.Empty) == (field ?? string.Empty) && (w.cModel ?? string.Empty) == (model ?? string.Empty) && w.lActive != (int)Values.LogicalValue.False && w.lDeleted == (int)Values.LogicalValue.False).Any();
                return found;
            }
        }

        /// <summary>
        /// Replaces model and field with the source of the first matching link, following one hop
        /// only. Self-links are excluded so a pair cannot resolve to itself. When no link exists,
        /// both arguments are left unchanged.
        /// </summary>
        public static void ResolveComboBoxRoute(ref string model, ref string field)
        {
            using (CymeToDataContext data = new CymeToDataContext())
            {
                // First - look for another combobox we get our options from
                string theField = field;
                // Ref parameters cannot be captured by a lambda in C#, so the query uses these
                // local copies.
                string theModel = model;
                var comboLink =
                    data.ComboDataLink.Where(
                        cdl =>
                            (cdl.cField ?? string.Empty) == (theField ?? string.Empty) &&
                            (cdl.cModel ?? string.Empty) == (theModel ?? string.Empty) &&
                            !((cdl.cLinkModel ?? string.Empty) == (theModel ?? string.Empty) &&
                              (cdl.cLinkField ?? string.Empty) == (theField ?? string.Empty)) &&
                            cdl.lActive != (int) Values.LogicalValue.False &&
                            cdl.lDeleted == (int) Values.LogicalValue.False).FirstOrDefault();
                if (comboLink != null)
                {
                    model = comboLink.cLinkModel;
                    field = comboLink.cLinkField;
                }
            }
        }

        /// <summary>
        /// Follows links recursively until it reaches a combo box with no outgoing link. It then
        /// returns that combo box's active options for the facility, ordered by nOrder.
        /// </summary>
        private static List<ComboData> GetComboList(string model, string field, Guid? facilityUID)
        {
            using (CymeToDataContext data = new CymeToDataContext())
            {
                // First - look for another combobox we get our options from
                var targetModel = model;
                var targetField = field;
                var comboLink =
                    data.ComboDataLink.Where(
                        cdl =>
                            (cdl.cField ?? string.Empty) == (field ?? string.Empty) &&
                            (cdl.cModel ?? string.Empty) == (model ?? string.Empty) &&
                            !((cdl.cLinkModel ?? string.Empty) == (model ?? string.Empty) &&
                              (cdl.cLinkField ?? string.Empty) == (field ?? string.Empty)) &&
                            cdl.lActive != (int) Values.LogicalValue.False &&
                            cdl.lDeleted == (int) Values.LogicalValue.False).FirstOrDefault();
                if (comboLink != null)
                {
                    // Here we are looking at a combobox which gets its options from another defining combobox
                    return GetComboList(comboLink.cLinkModel, comboLink.cLinkField, facilityUID);
                }

                // Mapping null to the same GUID on both sides lets a null facilityUID match rows
                // whose nFacilityUID is null. A null facilityUID therefore selects the default
                // options.
                var cdList =
                    (from cd in data.ComboData
                        where cd.cField == targetField && cd.cModel == targetModel &&
                              (cd.nFacilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) ==
                              (facilityUID ?? GuidHelper.KnownGuids.GuidNewRecord) &&
                              cd.lActive != (int) Values.LogicalValue.False &&
                              cd.lDeleted == (int) Values.LogicalValue.False
                        orderby cd.nOrder
                        select cd).ToList();

                //With multi-facility the local facility doesn't exist in db, so show default options
                if (cdList.Count == 0 && facilityUID != null)
                    cdList = GetComboList(model, field, null);

                return cdList;
            }
        }

        /// <summary>
        /// Each option's text is fetched with a separate AvailableComboData.Retrieve call. Every
        /// row must have nAvailableComboDataUID set, because .Value throws otherwise.
        /// </summary>
        public static string GetExistingComboData(string model, string field, Guid? facilityUid)
        {
            StringBuilder sb = new StringBuilder();
            var cd = GetComboList(model, field, facilityUid).ToList();


            sb.Append("<ComboData>");
            foreach (var c in cd)
            {
                sb.Append("<Data><nUID>");
                sb.Append(c.nAvailableComboDataUID.Value);
                sb.Append("</nUID><cValue>");
                sb.Append(
                    HttpUtility.HtmlEncode(L.__(AvailableComboData.Retrieve(c.nAvailableComboDataUID.Value).cText)));
                sb.Append("</cValue><lThisFacilityOnly>");
                // The flag is "-1" only for rows that belong to the requested facility. Default
                // rows, including rows returned by the null-facility fallback, get "0".
                sb.Append(c.nFacilityUID == facilityUid && facilityUid != null ? "-1" : "0");
                sb.Append("</lThisFacilityOnly></Data>");
            }

            sb.Append("</ComboData>");
            return sb.ToString();
        }

        /// <summary>
        /// Unlike GetFacilityNamesList, this method does not follow combo links. It returns each
        /// distinct non-null facility once, in the order of its first appearance by nOrder.
        /// </summary>
        public static List<Guid> GetFacilityUidList(string model, string field)
        {
            using (CymeToDataContext data = new CymeToDataContext())
            {
                // Here we show those pertaining to a UID
                var targetModel = model;
                var targetField = field;
                var cdList =
                    (from cd in data.ComboData
                        where cd.cField == targetField && cd.cModel == targetModel &&
                              cd.lActive != (int) Values.LogicalValue.False &&
                              cd.lDeleted == (int) Values.LogicalValue.False
                        orderby cd.nOrder
                        select cd).ToList();
                var groupQuery =
                    from c in cdList.Where(x => x.nFacilityUID.HasValue)
                    select c.nFacilityUID into r
                    group r by r
                    into g
                    select g.First();

                // Cast to Guid works because null facilities were filtered out above, and a
                // non-null Guid? boxes as a plain Guid.
                var facilityUIDList = groupQuery.Cast<Guid>().ToList();

                return facilityUIDList;
            }
        }

        /// <summary>
        /// Resolves one link hop first. The inner join then drops rows with no facility or an
        /// unknown facility. Distinct merges facilities that share a name.
        /// </summary>
        public static List<string> GetFacilityNamesList(string model, string field)
        {
            ResolveComboBoxRoute(ref model, ref field);

            using (CymeToDataContext data = new CymeToDataContext())
            {
                var groupQuery =
                    (from cd in data.ComboData
                        join cf in data.Facilities on cd.nFacilityUID equals cf.nFacilityUID
                        where cd.cField == field && cd.cModel == model &&
                              cd.lActive != (int) Values.LogicalValue.False &&
                              cd.lDeleted == (int) Values.LogicalValue.False
                        select cf).ToList();

                var facilityNames = groupQuery
                    .Where(c => c.cFacilityName != null)
                    .Select(r => r.cFacilityName)
                    .Distinct()
                    .ToList();

                return facilityNames;
            }
        }
    }
}

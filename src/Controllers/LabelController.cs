/*
 * Reads and writes the display labels of screen fields. GetLabel and List read through ViewCache.
 * SetLabel deletes every active, undeleted "Label" UCIData row for the table and column, stores
 * the new text through UCIData and then refreshes the cached property.
 */
using System;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System.Web.Mvc;
using System.Linq;

namespace bravator.Controllers
{
    /// <summary>
    /// This is the JSON shape of a label; GetLabel fills only Table, Column and Text, so the other
    /// properties keep their defaults.
    /// </summary>
    public class LabelInfo
    {
        public string Table { get; set; }
        public string Column { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public int Position { get; set; }
    }

    public class LabelController : Controller
    {
        public JsonResult GetLabel(string Table, string Column)
        {
            LabelInfo Label = new LabelInfo();
            Label.Table = Table;
            Label.Column = Column;

            Label.Text = ViewCache.GetFieldConfig(Table, Column, null).fieldLabel;

            return Json(Label);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult SetLabel(string Table, string Column, string Text)
        {
            using (var db = new CymeToDataContext())
            {
                var query = from labels in db.UCIData
                            where
                                labels.cProperty == "Label" &&
                                labels.cModel == Table &&
                                labels.cField == Column &&
                                labels.lActive != 0 &&
                                labels.lDeleted == 0
                            select labels;

                // The rows are loaded into a list before deleting, so the loop does not run over a
                // live query.
                var list = query.ToList();
                foreach (UCIData data in list)
                    data.Delete();
            }

            // A null Text becomes a single space, so a label is never stored as null.
            UCIData newlabel = UCIData.GetFieldProperty(Table, Column, "Label", Text ?? " ");
            newlabel.cValue = Text ?? " ";
            newlabel.lDeleted = 0;
            // lActive = -1 matches the lActive != 0 filter above, so a later SetLabel call will
            // find and replace this row.
            newlabel.lActive = -1;
            newlabel.Update();

            // Refreshing the cache keeps later reads from returning the old label text.
            UCIData.UpdateFieldPropertyCache(Table, Column, "Label", Text ?? " ");

            JsonResult result = Json(new ExtValidationSuccess());
            return result;
        }

        public JsonResult List(string Table)
        {
			var data = ViewCache.GetScreenConfig(Table);
			var query = from config in data select config;
			
            // Count and Fields each enumerate the query, once for the count and again when Fields
            // is serialized.
            var result = new { Count = query.Count(), Fields = query };
            JsonResult JsonConfig = Json(result);
            return JsonConfig;
        }
    }
}

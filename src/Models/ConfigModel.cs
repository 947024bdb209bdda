/*
 * Builds a two-level tree with one node per table returned by ConfigTable.GetList(false), sorted
 * by table name. Each table node holds its active, non-deleted columns in nOrder order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Configuration;
using COMPASSTestData;
using bravator.Helpers;

namespace bravator.Models
{
    //Treenode
    public class ConfigModel
    {
        public List<TreeNode> nodes { get; set; }

        public void init()
        {
            // Reuses an existing list and empties it, so repeated init calls never pile up nodes.
            nodes = nodes ?? new List<TreeNode>();
            nodes.Clear();

            using (var db = new CymeToDataContext())
            {
                var tables = ConfigTable.GetList(false);

                foreach (var table in tables)
                {
                    var tnode = new TreeNode
                    {
                        id = table.cTableName,
                        text = table.cTableName,
                        nodeval = table.nConfigTableUID.ToEnString()
                    };
                    // Runs one query per table and skips columns that are deleted or inactive.
                    var cols = db.vw_ConfigTableColumns.Where(c => c.nConfigTableUID == table.nConfigTableUID && c.lDeleted == 0 && c.lActive != 0).OrderBy(c => c.nOrder).ToList();
                    foreach (var col  in cols)
                    {
                        var cnode = new TreeNode(){ id = col.cTableColumnName, text = col.cValue,nodeval = col.nConfigTableColumnUID.ToEnString()};
                        tnode.children.Add(cnode);
                    }
                    nodes.Add(tnode);
                }

                // Sorting assigns a new list, so any code still holding the earlier list sees the
                // unsorted order.
                nodes = nodes.OrderBy(x => x.text).ToList();
            }
        }
    }
}

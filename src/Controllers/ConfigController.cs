/*
 * Serves the configuration screens and builds a tree of MET/CAL security models from
 * SecurityHelper and the UCIData table. GetMETCALNodes creates one node per model, with its
 * distinct fields as children, groups these nodes by the model's path value, and consolidateTree
 * hangs each group under the node its path reaches from the root group. UpdateFieldConfig saves
 * five properties for one field: visibility, enablement, control type, label and tooltip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.Mvc;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;

namespace bravator.Controllers
{
	[ConfigurationPermissionRequired]
	public class ConfigController : Controller
	{
		public ActionResult Edit()
		{
			return View();
		}

		public ActionResult EditMetCal()
		{
			return View();
		}

		[AcceptVerbs(HttpVerbs.Post)]
		public JsonResult GetMETCALNodes()
		{
			using (var db = new CymeToDataContext())
			{
				var holder = new Dictionary<string, List<Models.TreeNode>>();

				Dictionary<string, string> models = SecurityHelper.GetMETCALSecurityModels();
				List<string> parents = SecurityHelper.GetMETCALSecurityParentNodes();
				foreach (var cat in models)
				{
					var overall = new Models.TreeNode();
					overall.text = L.__(cat.Key);
					overall.id = cat.Key;
					overall.expanded = true;
					overall.nodeval = cat.Key;
					// Fields named in the parent-node list are added as children before the
					// remaining fields.
					var rawTabFieldData = db.UCIData.Where(uci => (uci.cModel == cat.Key) && parents.Contains(uci.cField)).Select(uci => uci.cField).Distinct().ToList();
					var rawFieldData = db.UCIData.Where(uci => uci.cModel == cat.Key && !parents.Contains(uci.cField)).Select(uci => uci.cField).Distinct().ToList();

					foreach (var tabField in rawTabFieldData)
					{
						overall.children.Add(new Models.TreeNode { nodeval = cat.Key, text = L.__(tabField), id = tabField });
					}

					foreach (var data in rawFieldData)
					{
						overall.children.Add(new Models.TreeNode { nodeval = cat.Key, text = L.__(data), id = data });
					}

					// Models that share a path value are gathered into one list.
					if (!holder.ContainsKey(cat.Value))
					{
						holder.Add(cat.Value, new List<Models.TreeNode>());
					}

					holder[cat.Value].Add(overall);
				}

				consolidateTree(holder);

				// Only the root group is returned; the other groups reach it through
				// consolidateTree.
				return Json(holder[SecurityHelper.GetMETCALSecurityModelRootId()]);
			}
		}

		/// <summary>
		/// For each non-root key, the first path segment selects a root node by id, getTreeNode
		/// walks the remaining segments, and the group's nodes are appended there. Example: a key
		/// of A and B joined by the delimiter finds root node A, then its child B, and adds the
		/// group under B.
		/// </summary>
		private void consolidateTree(Dictionary<string, List<Models.TreeNode>> holder)
		{
			List<Models.TreeNode> root = null;
			foreach (var pair in holder)
			{
				if (pair.Key.Equals(SecurityHelper.GetMETCALSecurityModelRootId()))
				{
					root = pair.Value;
					continue;
				}

				var split = pair.Key.Split(SecurityHelper.GetMETCALSecurityModelPathDelimiter());

				Models.TreeNode node = null;
				foreach (var data in root)
				{
					if (data.id.Equals(split[0]))
					{
						node = data;
						break;
					}
				}

				var parentTree = getTreeNode(split.Skip(1).ToArray(), node);
				parentTree.children.AddRange(pair.Value);
			}
		}

		/// <summary>
		/// Walks one segment at a time by matching child ids; an empty path returns the node itself
		/// and an unmatched segment throws ArgumentException.
		/// </summary>
		private Models.TreeNode getTreeNode(string[] path, Models.TreeNode parentTree)
		{
			if (path.Length < 1)
			{
				return parentTree;
			}

			foreach (var child in parentTree.children)
			{
				if (child.id.Equals(path[0]))
				{
					return getTreeNode(path.Skip(1).ToArray(), child);
				}
			}

			throw new ArgumentException("Invalid path specified for node " + parentTree.id);
		}


		[ConfigurationPermissionRequired]
		public ActionResult UpdateFieldConfig(string Model, string Field, string Label, string Tooltip, bool Hidden, bool Disabled, string Type)
		{
			// Each property is fetched with a fallback value, then overwritten and saved, so the
			// stored value follows the request.
			var fieldUCI = UCIData.GetFieldProperty(Model, Field, "Visible", "1");
			// Stored as text "0" or "1", inverted for Hidden and for Disabled.
			fieldUCI.cValue = Hidden ? "0" : "1";
			fieldUCI.Update();

			fieldUCI = UCIData.GetFieldProperty(Model, Field, "Enabled", "1");
			fieldUCI.cValue = Disabled ? "0" : "1";
			fieldUCI.Update();

			fieldUCI = UCIData.GetFieldProperty(Model, Field, "ControlType", Type);
			fieldUCI.cValue = Type;
			fieldUCI.Update();

			// A blank label falls back to Field.ToDefaultLabel(); any other label is trimmed.
			Label = string.IsNullOrWhiteSpace(Label) ? Field.ToDefaultLabel() : Label.Trim();
			fieldUCI = UCIData.GetFieldProperty(Model, Field, "Label", Label);
			fieldUCI.cValue = Label;
			fieldUCI.Update();

			fieldUCI = UCIData.GetFieldProperty(Model, Field, "Tooltip", Label);
			// A null tooltip is stored as null, and any other tooltip is trimmed.
			fieldUCI.cValue = Tooltip?.Trim();
			fieldUCI.Update();

			return Json(new { success = true });
		}
	}
}

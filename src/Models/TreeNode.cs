/*
 * Models a node for JSON output, where name always mirrors id and leaf is derived from whether the
 * children list is empty.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;

namespace bravator.Models
{
    public class TreeNode
    {
        public string text { get; set; }
        public string id { get; set; }
        public string name { get { return id; } }
        public string nodeval { get; set; }
        public string cls { get; set; }

        public bool expanded { get; set; }
        /// <summary>
        /// Reports true only while children is empty, so adding any child turns this node into a
        /// branch.
        /// </summary>
        public bool leaf { get { return children.Count == 0; } }

        [Newtonsoft.Json.JsonConverter(typeof(bravator.Json.JsonUnquotedStringConverter))]
        public string listeners = "{click: onNodeClick}";

        /// <summary>
        /// Initialized here so leaf never reads a null list; assigning null would make leaf throw.
        /// </summary>
        public List<TreeNode> children = new List<TreeNode>();
    }
}

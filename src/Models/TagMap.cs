using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace bravator.Models
{
    /// <summary>
    /// The tags of a sectioned procedure, keyed by tag name. LoadXml reads every element that
    /// carries a Name attribute as one tag.
    /// </summary>
    public class TagMap : Dictionary<string, Tag>
    {
        public bool HasIncompleteTags
        {
            get { return Values.Any(t => !t.HasRun); }
        }

        public void LoadXml(string xml)
        {
            Clear();
            foreach (var e in XDocument.Parse(xml).Descendants())
            {
                var name = (string)e.Attribute("Name");
                if (!string.IsNullOrEmpty(name)) this[name] = new Tag();
            }
        }
    }
}

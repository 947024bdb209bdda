using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    /// <summary>
    /// This model will be filled initially in JS and then passed to a http get request to retrieve the required details dependent upon function
    /// </summary>
    public class BulkChangeModel
    {
        public Guid MasterAssetUID { get; set; }
        /// <summary>
        /// Filled on the server from the master asset; the client sends only MasterAssetUID.
        /// </summary>
        public List<vw_Asset> ChildrenAssets { get; set; }
    }

    /// <summary>
    /// This model stores all of the fields that we can possibly bulk change on a form in a structure that allows us to easily retrieve them.
    /// </summary>
    public class BulkChangeFields
    {
        /// <summary>
        /// When true, the field is copied from the master record to the children.
        /// </summary>
        public Boolean Copy { get; set; }
        public String Label { get; set; }
        public String Field { get; set; }        
        public String Form { get; set; }        
    }
}

using System.Web;

namespace bravator.Models
{
    /// <summary>
    /// Represents a control present on an html object
    /// </summary>
    public class METCALControl
    {
        /// <summary>
        /// The unqiue name of a control on a given screen
        /// </summary>
        public string cField { get; set; }

        /// <summary>
        /// Represents whether a control is enabled or not
        /// </summary>
        public bool lEnabled { get; set; }

        /// <summary>
        /// Represents if a control is visible to an end-user
        /// </summary>
        public bool lVisible { get; set; }
    }
}

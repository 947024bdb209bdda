/*
 * View model that carries a list of available combo data entries.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace bravator.Models
{
    public class UCIModel
    {
        public List<AvailableComboData> AvailableComboData { get; set; }
    }
}

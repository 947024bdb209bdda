/*
 * Holds a start date, end date and mode as settable properties.
 */
using System;

namespace bravator.Models
{
    public class CustomerRecallModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Mode { get; set; }
    }
}

using System;
using System.Web;

namespace bravator.Models
{
    /// <summary>
    /// Container object used for creating a part specific to a Quote
    /// </summary>
    public class QuotePartModel
    {
        /// <summary>
        /// Neither reference is created here; both stay null until set.
        /// </summary>
        public EstimateItem QuoteDefault { get; set; }
        public Part Part { get; set; }
    }

     /// <summary>
    /// Container object used for creating a item on the Quote
    /// </summary>
    public class QuoteDefaultModel
    {
        /// <summary>
        /// QuoteDefault and Type start null and are never created by this class.
        /// </summary>
        public EstimateItem QuoteDefault { get; set; }
        public vw_Type Type { get; set; }
        public Guid nFacilityUID { get; set; }
        public Guid nEstimateUID { get; set; }
    }
}

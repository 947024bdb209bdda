/*
 * Holds one page of grid results, a total row count plus that page's records. ToString serializes
 * the object to JSON with Json.NET.
 */
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using System.IO;

namespace bravator.Helpers
{
    public class GridPageData
    {
        public int totalCount;
        public IEnumerable<object> records;

        public override string ToString()
        {
			var _serializer = new JsonSerializer();

            // Dates go through ExtJsonDateConverter so the client renderers receive the format they
            // parse.
            _serializer.Converters.Add(new bravator.Json.ExtJsonDateConverter());
            // Null members are left out, so null records yields JSON containing only totalCount.
            _serializer.NullValueHandling = NullValueHandling.Ignore;

            StringBuilder sb = new StringBuilder();
            using (StringWriter stringWriter = new StringWriter(sb))
            {
                _serializer.Serialize(stringWriter, this);

                return sb.ToString();
            }	
        }
    }
}

using Newtonsoft.Json;
using bravator.Json;
namespace bravator.Helpers
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Null gives an empty string rather than "null"; null properties are omitted and dates use
        /// ExtJsonDateConverter.
        /// </summary>
        public static string ToJSON(this object value)
        {
            if (value == null)
            {
                return "";
            }
            JsonSerializerSettings settings = new JsonSerializerSettings
            {
                NullValueHandling = NullValueHandling.Ignore
            };
            settings.Converters.Add(new ExtJsonDateConverter());
            return JsonConvert.SerializeObject(value, Formatting.Indented, settings);
        }
    }
}

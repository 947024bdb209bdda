/*
 * Carries one parameter as a settable pair of strings, a key and its value.
 */
namespace bravator.Models
{
    public class ReportParam
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}

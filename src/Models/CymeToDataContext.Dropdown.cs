/*
 * Gives the data context a dropdown-key lookup that forwards itself and its arguments to
 * LocaleHelper.
 */
using bravator.Helpers;

namespace bravator.Models
{
    public partial class CymeToDataContext
    {
        public string GetDropdownKey(string table, string column, string text)
        {
            return LocaleHelper.GetDropdownKey(this, table, column, text);
        }
    }
}

using System;
using System.Globalization;
using System.Linq;
using System.Web;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Value parsing, format lookup and progress reporting shared by the result-file imports.
    /// </summary>
    public static class CallSheetResultImportHelper
    {
        /// <summary>
        /// Publishes the import's progress where GetCurrentImportState reads it.
        /// </summary>
        public static void SetImportState(Guid nCallSheetUID, CallSheetResultImportState state, HttpContext context)
        {
            context.Application[string.Format("nCallSheetUID_{0}", nCallSheetUID)] = state;
        }

        /// <summary>
        /// The active format of this scale (digits after the decimal point), else the blank format.
        /// </summary>
        public static Format FindFormat(int nScale, CymeToDataContext db)
        {
            return db.Formats.FirstOrDefault(x => x.lDeleted == 0 && x.lActive != 0 && x.nScale == nScale)
                ?? new Format { nFormatUID = GuidHelper.KnownGuids.GuidFormatsBlank };
        }

        /// <summary>
        /// "20240131" becomes "2024-01-31"; any other text is returned as it is.
        /// </summary>
        public static string YYYYMMDDToDate(string value)
        {
            if (value == null || value.Trim().Length != 8 || !value.Trim().All(char.IsDigit)) return value;
            value = value.Trim();
            return value.Substring(0, 4) + "-" + value.Substring(4, 2) + "-" + value.Substring(6, 2);
        }

        /// <summary>
        /// The number in the file's invariant notation, or null when blank or not a number.
        /// </summary>
        public static double? SetVal(string value)
        {
            return double.TryParse(value?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? d : (double?)null;
        }

        public static decimal? SetDecVal(string value)
        {
            return decimal.TryParse(value?.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal d) ? d : (decimal?)null;
        }

        public static int? SetNVal(string value)
        {
            return int.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : (int?)null;
        }
    }
}

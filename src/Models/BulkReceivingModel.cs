/*
 * Holds settings for reading a file: the column to use, the database field to match, the header
 * rows to skip (default 1) and the separator (default semicolon).
 */
using System.Web;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
    public class BulkReceivingModel
    {
        public string FileName { get; set; }
        public string ColumnToUse { get; set; }
        public string DatabaseFieldToMatch { get; set; }
        public int SkipHeaderRows { get; set; } = 1;
        public string Separator { get; set; } = ";";
    }
}

using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Standards used in a result, and single-field edits of a result and its header data.
    /// </summary>
    public static class CallSheetResultHelper
    {
        /// <summary>
        /// Links the standard whose barcode is cBarcode to the work order, with its service and due
        /// dates, reusing an active link. Null for a blank or unknown barcode or the work order's own asset.
        /// </summary>
        public static Guid? InsertCallSheetStandardLink(CymeToDataContext db, Guid nCallSheetUID, string cBarcode)
        {
            if (string.IsNullOrWhiteSpace(cBarcode)) return null;
            Asset asset = db.Assets.FirstOrDefault(a => a.cBarcode == cBarcode && a.lDeleted == 0 && a.lActive != 0);
            if (asset == null || db.CallSheets.Any(c => c.nCallSheetUID == nCallSheetUID && c.nAssetUID == asset.nAssetUID)) return null;

            CallSheetStandardLink link = db.CallSheetStandardLink.FirstOrDefault(l => l.nCallSheetUID == nCallSheetUID && l.nAssetUID == asset.nAssetUID && l.lDeleted == 0 && l.lActive != 0);
            if (link != null) return link.nCallSheetStandardLinkUID;

            DateTime? serviceDate = null, dueDate = null;
            Guid? lastCallSheetUID = null;
            CallSheetHelper.GetStandardServiceAndDueDate(db, asset.nAssetUID, nCallSheetUID, ref serviceDate, ref dueDate, ref lastCallSheetUID);
            link = new CallSheetStandardLink
            {
                nCallSheetUID = nCallSheetUID,
                nAssetUID = asset.nAssetUID,
                tMaintDate = serviceDate,
                tMaintNextDate = dueDate,
                nLastStandardCallSheetUID = lastCallSheetUID
            };
            link.Insert(db);
            return link.nCallSheetStandardLinkUID;
        }

        /// <summary>
        /// Links a result to a work-order standard link unless it is null or already linked.
        /// </summary>
        public static void InsertCallSheetResultStandardLink(CymeToDataContext db, Guid nCallSheetResultUID, Guid? nCallSheetStandardLinkUID)
        {
            if (!nCallSheetStandardLinkUID.HasValue) return;
            if (db.CallSheetResultStandardLink.Any(l => l.nCallSheetResultUID == nCallSheetResultUID && l.nCallSheetStandardLinkUID == nCallSheetStandardLinkUID.Value && l.lDeleted == 0 && l.lActive != 0)) return;
            new CallSheetResultStandardLink { nCallSheetResultUID = nCallSheetResultUID, nCallSheetStandardLinkUID = nCallSheetStandardLinkUID.Value }.Insert(db);
        }

        /// <summary>
        /// Sets the CallSheetResultEx column named in the grid's column info ("CallSheetResultEx.cField001 AS ...").
        /// </summary>
        public static bool UpdateExData(Guid nCallSheetResultUID, string columnInfo, string newVal, out string errorMessage)
        {
            var fields = GridHelper.ParseFields(GridHelper.GetUnaliasedFields(columnInfo ?? string.Empty), out errorMessage);
            if (fields == null || fields.Count != 1)
            {
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                return false;
            }
            using (var db = new CymeToDataContext())
            {
                CallSheetResultEx ex = db.CallSheetResultEx.FirstOrDefault(x => x.nCallSheetResultUID == nCallSheetResultUID && x.lDeleted == 0 && x.lActive != 0);
                errorMessage = L.__("UNEXPECTED_ERROR");
                return ex != null && SetField(db, ex, "CallSheetResultEx", fields[0].Column, newVal, out errorMessage);
            }
        }

        /// <summary>
        /// Sets one column of the result; field is the column name, optionally "Table.Column".
        /// </summary>
        public static bool UpdateCallSheetResultData(Guid nCallSheetResultUID, string field, string newVal, out string errorMessage)
        {
            using (var db = new CymeToDataContext())
            {
                CallSheetResult csr = CallSheetResult.Retrieve(nCallSheetResultUID, db);
                errorMessage = L.__("UNEXPECTED_ERROR");
                return csr != null && field != null && SetField(db, csr, "CallSheetResults", field.Substring(field.LastIndexOf('.') + 1), newVal, out errorMessage);
            }
        }

        /// <summary>
        /// Converts newVal to the property's type (numbers with the user's decimal separator; an
        /// empty value clears a nullable column), saves the record and notes the audit reason.
        /// </summary>
        private static bool SetField(CymeToDataContext db, MetTrackModel record, string table, string column, string newVal, out string errorMessage)
        {
            errorMessage = string.Empty;
            PropertyInfo property = record.GetType().GetProperty(column.Trim(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null || !property.CanWrite)
            {
                errorMessage = L.__("UNSUPPORTED_COLUMN_TYPE");
                return false;
            }
            System.Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            try
            {
                object value;
                if (string.IsNullOrWhiteSpace(newVal) && (type == typeof(string) || type != property.PropertyType))
                    value = type == typeof(string) ? newVal : null;
                else if (type == typeof(string))
                    value = property.Name == "cStatus" || property.Name == "cCallSheetResultType" ? LocaleHelper.GetLocaleKey(newVal) : newVal;
                else if (type == typeof(Guid))
                    value = Guid.Parse(newVal);
                else if (type == typeof(DateTime))
                    value = ConfigHelper.ConvertDateTime(newVal);
                else
                    value = Convert.ChangeType(newVal.Replace(GridHelper.GetCurrentDecimalSeparator(), ".").Replace("%", string.Empty).Trim(), type, CultureInfo.InvariantCulture);
                property.SetValue(record, value, null);
                record.Update(db);
            }
            catch (FormatException)
            {
                errorMessage = L.__("NOT_VALID_NUMBER_MSG");
                return false;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return false;
            }
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, table, "MET/TEAM");
            return true;
        }
    }
}

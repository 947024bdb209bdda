namespace bravator.Helpers {
    using System;
	using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json;
    using bravator.Models;
    using Fluke.Calibration.Logger;

    /// <summary>
    /// Totals the items of one invoice, keeping taxable and non-taxable amounts apart.
    /// </summary>
    public class InvoiceHelper {
        /// <summary>
        /// Calculates the totals of an Invoice's items
        /// </summary>
        /// <param name="nInvoiceUID">The Invoice being totalled</param>
        /// <param name="amount">The unextended amount of the Invoice</param>
        /// <param name="taxableAmount">The unextended taxable amount of the Invoice</param>
        public static void CalcAmounts(Guid nInvoiceUID, out double amount, out double taxableAmount) {
            // Both outputs stay at 0 when the invoice has no active, undeleted items.
            amount = 0;
            taxableAmount = 0;
            using (var db = new CymeToDataContext()) {
                var items = db.InvoiceItems.Where(itm => itm.nInvoiceUID == nInvoiceUID && itm.lDeleted == 0 && itm.lActive != 0)
                                           .ToList();
                foreach (var item in items) {
                    // A null lTaxable counts as non-taxable. Items with no extended amount add
                    // nothing to either total.
                    if (item.lTaxable.GetValueOrDefault() != 0) {
                        if (item.nExtendedAmount.HasValue)
                            taxableAmount += (double)item.nExtendedAmount.Value;
                    } else {
                        if (item.nExtendedAmount.HasValue)
                            amount += (double)item.nExtendedAmount.Value;
                    }
                };
            }
        }
    }
}

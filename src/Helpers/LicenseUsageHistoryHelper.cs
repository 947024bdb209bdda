/*
 * Compares the licence usage that Licensing reports now with the newest stored history row for
 * each module; source only labels the debug log entry.
 */
using bravator.Models;
using Fluke.Calibration.Logger;
using System;
using System.Linq;
using System.Web;

namespace bravator.Helpers
{
    public static class LicenseUsageHistoryHelper
    {
        /// <summary>
        /// Adds a LicenseUsageHistory row for each limited module whose seat counts differ from its last row.
        /// </summary>
        public static void UpdateLicenseUsageInfo(string source)
        {
            MTLogger.Log("UpdateLicenseUsageInfo: " + source, LogMessageVerbosity.Debug);
            try
            {
                using (var db = new CymeToDataContext())
                {
                    foreach (var current in Licensing.GetCurrentLicenseUsageInfo())
                    {
                        // The newest undeleted row by tAddTime is the baseline: if the last row
                        // has 3 of 10 in use and now 4 of 10 are, a row is added, while 3 of 10
                        // again adds none.
                        var last = db.LicenseUsageHistory
                            .Where(h => h.cModule == current.cModule && h.lDeleted == 0)
                            .OrderByDescending(h => h.tAddTime)
                            .FirstOrDefault();
                        if (last == null || last.nInUseCount != current.nInUseCount || last.nTotalCount != current.nTotalCount)
                            current.Insert(db);
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so a failed history write never interrupts the
                // caller.
                MTLogger.Log(e, HttpContext.Current, null);
            }
        }
    }
}

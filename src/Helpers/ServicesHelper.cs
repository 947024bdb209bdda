/*
 * Reports whether a call sheet type names a calibration service. The answer is true when any
 * active, non-deleted ServiceTypes row has that name and the service type "calibration", both
 * compared ignoring case, using the caller's context.
 */
using System;
using System.Linq;
using System.Web;

using bravator.Models;

namespace bravator.Helpers
{
    public class ServicesHelper
    {
        public static bool IsCalibration(string cCallSheetType, CymeToDataContext ctx)
        {

            Boolean b = (from st in ctx.ServiceTypes
                         where
                             st.cServiceName.ToLower() == cCallSheetType.ToLower()
                         && st.cServiceType.ToLower() == "calibration"
                         && st.lDeleted == 0 && st.lActive != 0
                         select st).Any();
            return b;
        }
    }
}

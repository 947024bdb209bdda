using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
namespace bravator.Helpers
{
    public class FacilityJobLinkHelper
    {
        /// <summary>
        ///     Determine if the currently created Facility Job Link already exists.
        /// </summary>
        /// <param name="fjl">FacilityJobLink to check for existence</param>
        public static bool FacilityJobLinkAlreadyExists(FacilityJobLink fjl)
        {
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                // The check is on facility, working facility and job only, so a deleted or
                // inactive duplicate does not count and a new link may be added beside it.
                var exists = ctx.FacilityJobLink.Where(
                    f => f.lDeleted == 0
                    && f.lActive != 0
                    && f.nFacilityUID == fjl.nFacilityUID
                    && f.nWorkingFacilityUID == fjl.nWorkingFacilityUID
                    && f.nJobNumberUID == fjl.nJobNumberUID);

                return exists.Any();
            }
            
        }

        /// <summary>
        /// Determine if the selected FacilityJobLink already has a default
        /// </summary>
        /// <param name="nFacilityJobLinkUID">FacilityJobLink (UID) to check for a default</param>
        /// <returns>True if a default exists for this Facility/Working Facility combination</returns>
        public static bool HasDefault(Guid nFacilityJobLinkUID)
        {
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                // The lookup uses the stored link's facility pairing, so the result covers every
                // job linked to that pairing, not just this link.
                List<FacilityJobLink> defaults = GetDefaults(ctx, FacilityJobLink.Retrieve(nFacilityJobLinkUID));
                return defaults.Count > 0;
            }
        }

        /// <summary>
        /// Just in case a default wasn't cleared, clear it here.
        /// </summary>
        /// <param name="fjl">The facility job link to check for a default</param>
        public static void FacilityJobLinkDefaultsCleanup(FacilityJobLink fjl)
        {
            using (CymeToDataContext ctx = new CymeToDataContext())
            {
                List<FacilityJobLink> defaults = GetDefaults(ctx, fjl);
                // Every matching default is cleared, including fjl itself when it is stored as a
                // default.
                foreach (FacilityJobLink f in defaults)
                {
                    f.lDefault = 0;
                    // Each update is passed the same context that loaded the rows.
                    f.Update(ctx);
                }
            }
        }

        private static List<FacilityJobLink> GetDefaults(CymeToDataContext ctx, FacilityJobLink fjl)
        {
            // A link counts as a default only when it is not deleted, is active and has a nonzero
            // lDefault, matched on facility and working facility alone, so every job under the
            // pairing is included.
            List<FacilityJobLink> defaults = ctx.FacilityJobLink.Where(
                    f => f.lDeleted == 0
                    && f.lActive != 0
                    && f.nFacilityUID == fjl.nFacilityUID
                    && f.nWorkingFacilityUID == fjl.nWorkingFacilityUID
                    && f.lDefault != 0
                ).ToList();
            return defaults;
        }
    }
}

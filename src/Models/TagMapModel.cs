using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Web;
using MCILogger = Fluke.Calibration.Logger.Logger;
using System.Security.Cryptography.X509Certificates;
using SAML2 = Sustainsys.Saml2;
using SAML2Config = Sustainsys.Saml2.Configuration;
using System.Security.Authentication;
using System.Security.Claims;
using Microsoft.Data.SqlClient;
using SQLPurifier = Metcal.Utilities.SQLPurifier.SQLPurifier;

namespace bravator.Models
{
    /// <summary>
    /// Holds the tag maps of one call sheet and the run status of each tag, collected once when the
    /// object is built.
    /// </summary>
    public class TagMapModel
    {
        public Guid nCallSheetUID { get; private set; }
        public Dictionary<string, TagMap> tagMaps { get; private set; }
        private Dictionary<string, bool> partialProcedureStatuses { get; set; }

        /// <summary>
        /// Constructor to create a TagMapModel object. This object contains all the logic to determine if a tag map is complete or not.
        /// </summary>
        /// <param name="mapObjects">The dictionary that stores all the TagMaps for the callsheet</param>
        /// <param name="nCallSheetUID">The nCallSheetUID of the UUT that contains all the information about the tag maps</param>
        public TagMapModel(Dictionary<string, TagMap> mapObjects, Guid nCallSheetUID)
        {
            this.tagMaps = mapObjects;
            this.nCallSheetUID = nCallSheetUID;
            partialProcedureStatuses = new Dictionary<string, bool>();
            // Statuses from every tag map go into one flat table keyed by tag, so a tag appearing
            // in two maps keeps the value from the last map processed.
            foreach (string key in tagMaps.Keys)
            {
                // Each call opens its own data context and re-reads the call sheet results, so
                // construction costs one database query per tag map.
                Dictionary<string, bool> statuses = getPartialProcedureStatuses(key);
                foreach (var item in statuses.ToList())
                {
                    partialProcedureStatuses[item.Key] = item.Value;
                }
            }
        }

        /// <summary>
        /// Helper function that returns whether a internal/pincode was executed or not
        /// </summary>
        /// <param name="key">The internal/pincode to look for</param>
        /// <returns>True if it was executed, false else</returns>
        public bool IsPartialProcExecuted(string key)
        {
            // A tag absent from every tag map counts as not executed rather than raising an error.
            if (partialProcedureStatuses.Keys.Contains(key))
                return partialProcedureStatuses[key];
            else
                return false;
        }

        /// <summary>
        /// Function to return whether a tag map is complete or not. It checks call sheet results if any are true or false.
        /// </summary>
        /// <param name="procedureName">The name of the procedure to check if it's complete</param>
        /// <returns>True if it's complete, False if not</returns>
        public bool IsComplete(string procedureName)
        {
            // A procedure name that is not a key throws KeyNotFoundException; only a key stored
            // with a null map counts as complete.
            if (tagMaps[procedureName] == null) 
                return true;

            // Run flags are written into the shared TagMap objects before the check, so the maps
            // passed to the constructor are changed by this call.
            SetRunTags(procedureName);
            if (tagMaps[procedureName].HasIncompleteTags)
                return false;
            else
                return true;
        }

        // Sets the tag maps' Run tags based on what is stored in the cache
        private void SetRunTags(string procedureName)
        {
            // Only tags present in this procedure's map are touched; statuses belonging to other
            // maps are skipped.
            foreach (var proc in partialProcedureStatuses)
            {
                if (tagMaps[procedureName].ContainsKey(proc.Key))
                    tagMaps[procedureName][proc.Key].HasRun = proc.Value;
            }
        }

        // Function to determine the statuses of all the partial procedures to make sure the tag maps can be completed
        private Dictionary<string, bool> getPartialProcedureStatuses(string procedureName)
        {
            Dictionary<string, bool> procedures = new Dictionary<string, bool>();
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Only active, undeleted rows with lRun equal to -1 count as run results for this
                // call sheet.
                List<CallSheetResult> rows = db.CallSheetResults.Where(wo => wo.nCallSheetUID == this.nCallSheetUID && wo.lDeleted == 0 && wo.lActive != 0 && wo.lRun == -1).ToList();

                // A map with no tags yields an empty table, so it adds no statuses.
                foreach (string tag in tagMaps[procedureName].Keys)
                {
                    // Matching ignores case, so a result described as "Zero" marks the tag "zero"
                    // as run; rows with no description never match.
                    if (rows.Any(w => w.cDescription is not null && w.cDescription.ToLower() == tag.ToLower()))
                        procedures.Add(tag, true);
                    else
                        procedures.Add(tag, false);
                }

                return procedures;
            }
        }

        /// <summary>
        /// Function to return a Dictionary containing all of the tag maps. 
        /// </summary>
        /// <param name="nCallSheetUID">The id of the callsheet that the tagmaps are harvested from</param>
        /// <returns>A dictionary with all the tag maps</returns>
        public static Dictionary<string, string> GetTagMaps(Guid nCallSheetUID)
        {
            Dictionary<string, string> files = new Dictionary<string, string>();
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Only files whose link row and file row are both active and undeleted, and whose
                // type is "TagMap", are returned.
                List<File> fileRows = db.CallSheetFiles
                                        .Join(db.Files, 
                                            csf => csf.nFileUID,
                                            f => f.nFileUID,
                                            (csf, f) => new { csf, f }
                                        )
                                        .Where(h => h.csf.lDeleted == 0 &&
                                            h.csf.lActive != 0 &&
                                            h.csf.nCallSheetUID == nCallSheetUID &&
                                            h.f.lDeleted == 0 &&
                                            h.f.lActive != 0 &&
                                            h.f.cFileType == "TagMap"
                                        )
                                        .Select(h => h.f)
                                        .ToList();

                foreach (File file in fileRows)
                {
                    // Add throws if two tag map files on the call sheet share a file name, because
                    // the name is the key.
                    if (file is not null)
                        files.Add(file.cFileName, Encoding.UTF8.GetString(file.iFile.ToArray()));
                }
            }
            return files;
        }

        /// <summary>
        /// Function to check if any tag maps exist 
        /// </summary>
        /// <param name="nCallSheetUID">The nCallSheetUID of the UUT that contains the tag maps</param>
        /// <returns>True if there are any tag maps, False if not</returns>
        public static bool HasTagMaps(Guid nCallSheetUID)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                var fileCount = db.CallSheetFiles
                                        .Join(db.Files,
                                            csf => csf.nFileUID,
                                            f => f.nFileUID,
                                            (csf, f) => new { csf, f }
                                        )
                                        .Where(h => h.csf.lDeleted == 0 &&
                                            h.csf.lActive != 0 &&
                                            h.csf.nCallSheetUID == nCallSheetUID &&
                                            h.f.lDeleted == 0 &&
                                            h.f.lActive != 0 &&
                                            h.f.cFileType == "TagMap"
                                        ).Select(h => h.f).Count();

                // Uses the same filters as GetTagMaps, so it is true exactly when GetTagMaps would
                // return at least one entry.
                return fileCount > 0 ? true : false;
            }
        }

        /// <summary>
        /// Function to return the JSON string of a tag map for a procedure's current callsheet
        /// </summary>
        /// <param name="nCallSheetUID">The callsheet ID</param>
        /// <param name="procedureName">The procedure name</param>
        /// <returns>A JSON string for a tag map if it exists, null if not</returns>
        public static string GetTagMap(Guid nCallSheetUID, string procedureName)
        {
            Dictionary<string, string> files = new Dictionary<string, string>();
            using (CymeToDataContext db = new CymeToDataContext())
            {
                // The file name must equal the procedure name; if several files match,
                // FirstOrDefault returns one of them with no defined order.
                var fileRow = db.CallSheetFiles
                                .Join(db.Files,
                                    csf => csf.nFileUID,
                                    f => f.nFileUID,
                                    (csf, f) => new { csf, f }
                                ).Where(h => h.csf.lDeleted == 0 &&
                                    h.csf.lActive != 0 &&
                                    h.f.lDeleted == 0 &&
                                    h.f.lActive != 0 &&
                                    h.csf.nCallSheetUID == nCallSheetUID &&
                                    h.f.cFileType == "TagMap" &&
                                    h.f.cFileName == procedureName
                                )
                                .Select(h => h.f)
                                .FirstOrDefault();

                // The file bytes are decoded as UTF-8 into the tag map's JSON text.
                if (fileRow is not null)
                    return Encoding.UTF8.GetString(fileRow.iFile.ToArray());
                else
                    return null;
            }
        }
    }
}

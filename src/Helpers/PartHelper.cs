/*
 * Prepares a part for cloning and later attaches its files to the clone. GetCloneInfo loads the
 * non-deleted part, its extension record and its files for one id. It resets their keys to the
 * new-record marker, clears stock and inventory fields, and returns each as JSON, with the file
 * JSON joined by '|'. AddPartFiles then takes that joined string together with the clone's id and
 * inserts one file row per piece.
 */
using Fluke.Calibration.Logger;
using GuidHelper;
using Newtonsoft.Json;
using bravator.Json;
using bravator.Models;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace bravator.Helpers
{
    public class PartHelper
    {
        /// <summary>
        /// Returns true whatever it finds. If no matching row exists, the part or extension JSON is
        /// that of a default-constructed object, and files is an empty string.
        /// </summary>
        public static bool GetCloneInfo(Guid id, out string part, out string partEx, out string files)
        {
            MTLogger.Log($"PartHelper.GetCloneInfo()");
            MTLogger.Log($"  id: {id}", LogMessageVerbosity.Debug);

            Part part2 = new Part();
            List<PartFile> files2 = new List<PartFile>();
            PartEx partEx2 = new PartEx();
            CymeToDataContext ds = new CymeToDataContext();
            var query1 = ds.Parts.Where((Part p1) => p1.nPartUID == id && p1.lDeleted == 0);
            if (query1.Any())
            {
                MTLogger.Log("Found Part record - using First", LogMessageVerbosity.Debug);
                part2 = query1.FirstOrDefault();
            }
            var query2 = ds.PartEx.Where((PartEx e) => e.nPartUID == id && e.lDeleted == 0);
            if (query2.Any())
            {
                MTLogger.Log("Found PartEx - using FirstOrDefault", LogMessageVerbosity.Debug);
                partEx2 = query2.FirstOrDefault();
            }
            var query3 = ds.PartFiles.Where((PartFile p3) => p3.nPartUID == id && p3.lDeleted == 0);
            if (query3.Any())
            {
                MTLogger.Log("Found PartFiles record(s)", LogMessageVerbosity.Debug);
                files2 = query3.ToList();
            }

            // Clears the import link, stock counts, location and inventory fields so the clone
            // starts without stock. It then assigns the clone to the current user's active
            // facility.
            part2.nImportUID = null;
            part2.nPartUID = KnownGuids.GuidNewRecord;
            part2.nQuantityonhand = null;
            part2.cPhysicalLocation = null;
            part2.nQuantityReOrder = null;
            part2.nOrderLevel = null;
            part2.tInventoryDate = null;
            part2.nInventoryByUID = null;
            part2.nStorageLabUID = NorbetraUser.CurrentUser.GetActiveFacility().nFacilityUID;

            // Both keys take the new-record marker, so the extension is saved as new and is no
            // longer tied to the source part.
            partEx2.nPartExUID = KnownGuids.GuidNewRecord;
            partEx2.nPartUID = KnownGuids.GuidNewRecord;
            foreach (PartFile file in files2)
            {
                file.nPartFileUID = KnownGuids.GuidNewRecord;
                file.nPartUID = KnownGuids.GuidNewRecord;
            }

            part = part2.ToFullJSON(); MTLogger.Log($"Part Json: {part}", LogMessageVerbosity.Debug);
            partEx = partEx2.ToFullJSON(); MTLogger.Log($"PartEx Json: {partEx}", LogMessageVerbosity.Debug);
            StringBuilder filesJson = new StringBuilder();
            // A separator goes only between entries. For example, three files give "a|b|c", one
            // gives "a", and none gives "". AddPartFiles splits on the same character.
            for (int i = 0; i < files2.Count; ++i)
            {
                filesJson.Append(files2[i].ToFullJSON());
                if (i + 1 < files2.Count)
                    filesJson.Append("|");
            }
            files = filesJson.ToString();

            MTLogger.Log($"Files Json: {files}", LogMessageVerbosity.Debug);
            return true;
        }

        public static void AddPartFiles(Guid newID, string partFilesToClone)
        {
            // RemoveEmptyEntries means an empty string produces no inserts.
            string[] files = partFilesToClone.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            JsonSerializer serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            // Null values in the JSON are skipped, so those properties keep the values the object
            // was constructed with.
            serializer.NullValueHandling = NullValueHandling.Ignore;

            foreach (string s in files)
            {
                using (StringReader reader = new StringReader(s))
                using (JsonTextReader jsonTextReader = new JsonTextReader(reader))
                {
                    PartFile file = serializer.Deserialize<PartFile>(jsonTextReader);
                    if (file != null)
                    {
                        // Overwrites the keys carried in the JSON so each row is inserted as a new
                        // record under newID.
                        file.nPartUID = newID;
                        file.nPartFileUID = KnownGuids.GuidNewRecord;
                        file.Insert();
                        AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "PartFiles", "MET/TEAM");
                    }
                    else MTLogger.Log($"Failed to deserialize file: {s}.", LogMessageVerbosity.Fatal);
                }
            }
        }
    }
}

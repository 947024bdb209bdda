/*
 * Supports cloning a type record. GetCloneInfo reads the active, non-deleted type, its extension
 * row, its procedure defaults and its files for one ID and returns each as JSON, with several keys
 * reset to the new-record GUID. Lists are joined with "|" so each fits in one string.
 * AddTypeProcedureDefaults and AddTypeFiles take those joined strings back and bind each item to
 * the new type ID. They insert each item and record an audit reason after each insert.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Text;
using Newtonsoft.Json;
using System.IO;

using System.ComponentModel.DataAnnotations;
using GuidHelper;

using bravator.Json;
using bravator.Models;
using System.Linq;

namespace bravator.Helpers
{
    public class TypeHelper
    {
        public static bool GetCloneInfo(Guid id, double utcOffset, out String type, out String typeEx, out String typeProcedureDefaults, out String typeFiles)
        {
            // When no matching row exists, these freshly created objects and empty lists are what
            // gets serialized.
            bravator.Models.Type currentType = new bravator.Models.Type();

            List<bravator.Models.TypeProcedureDefault> currentTypeProcedureDefaults = new List<bravator.Models.TypeProcedureDefault>();

            bravator.Models.TypesEx currentTypeEx = new bravator.Models.TypesEx();

            List<bravator.Models.TypeFile> currentTypeFiles = new List<bravator.Models.TypeFile>();

            using (bravator.Models.CymeToDataContext db = new bravator.Models.CymeToDataContext())
            {
                // Only rows that are not deleted and are active are read; for the type and its
                // extension the first match is taken.
                var test1 = db.Types.Where(t1 => t1.nTypeUID == id && t1.lDeleted == 0 && t1.lActive != 0);

                if (test1.Any())
                    currentType = test1.First();

                var test2 = db.TypeProcedureDefaults.Where(t2 => t2.nTypeUID == id && t2.lDeleted == 0 && t2.lActive != 0);

                if (test2.Any())
                    currentTypeProcedureDefaults = test2.ToList();

                var test4 = db.TypeFiles.Where(t3 => t3.nTypeUID == id && t3.lDeleted == 0 && t3.lActive != 0);

                if (test4.Any())
                    currentTypeFiles = test4.ToList();

                var test3 = db.TypesEx.Where(e => e.nTypeUID == id && e.lDeleted == 0 && e.lActive != 0);

                if (test3.Any())
                    currentTypeEx = test3.First();
            }

            //Now we clear out key information.

            currentType.nImportUID = null; //So we know its new

            // Extension and procedure-default keys are set to GuidNewRecord so the clone gets new
            // records. File keys are left as read here and are replaced in AddTypeFiles.
            currentTypeEx.nTypeExUID = GuidHelper.KnownGuids.GuidNewRecord;
            currentTypeEx.nTypeUID = GuidHelper.KnownGuids.GuidNewRecord;

            foreach (var tpd in currentTypeProcedureDefaults)
            {
                tpd.nTypeProcedureDefaultUID = GuidHelper.KnownGuids.GuidNewRecord;
                tpd.nTypeUID = GuidHelper.KnownGuids.GuidNewRecord;
            }

            type = currentType.ToFullJSON();
            typeEx = currentTypeEx.ToFullJSON();

            StringBuilder sb = new StringBuilder();
            // Items are joined with "|" between them and none after the last. Three items give
            // "a|b|c", one gives "a", and none gives an empty string.
            for (int i = 0; i < currentTypeProcedureDefaults.Count - 1; i++)
            {
                sb.Append(currentTypeProcedureDefaults[i].ToFullJSON());
                sb.Append("|");
            }
            if (currentTypeProcedureDefaults.Count > 0)
                sb.Append(currentTypeProcedureDefaults[currentTypeProcedureDefaults.Count - 1].ToFullJSON());

            typeProcedureDefaults = sb.ToString();

            sb = new StringBuilder();
            for (int i = 0; i < currentTypeFiles.Count - 1; i++)
            {
                sb.Append(currentTypeFiles[i].ToFullJSON());
                sb.Append("|");
            }
            if (currentTypeFiles.Count > 0)
                sb.Append(currentTypeFiles[currentTypeFiles.Count - 1].ToFullJSON());

            typeFiles = sb.ToString();

            // Success is reported on every path; nothing here returns false.
            return true;
        }

        public static bool AddTypeProcedureDefaults(Guid newID, String typeProcedureDefaultsToClone)
        {
            string[] separator = new string[] { "|" };
            // Empty entries are dropped, so an empty input inserts nothing and a doubled "|" does
            // not produce an empty JSON item.
            var props = typeProcedureDefaultsToClone.Split(separator, StringSplitOptions.RemoveEmptyEntries);

            JsonSerializer serializer = new JsonSerializer();
            // Dates are read through ExtJsonDateConverter, and null JSON values are skipped rather
            // than assigned to the model.
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;

            foreach (var jsonObject in props)
            {
                using (StringReader sr = new StringReader(jsonObject))
                {
                    JsonTextReader jr = new JsonTextReader(sr);

                    TypeProcedureDefault model = new TypeProcedureDefault();
                    model = serializer.Deserialize<TypeProcedureDefault>(jr);
                    // The item is attached to newID and given the new-record key, whatever it
                    // carried in the JSON, so it is inserted as a new row of the new type.
                    model.nTypeUID = newID;
                    model.nTypeProcedureDefaultUID = GuidHelper.KnownGuids.GuidNewRecord;

                    model.Insert();

                    // An audit reason is written after every single insert, with the current
                    // user's ID.
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");
                }
            } //end foreach

            return true;
        }
        
        public static bool AddTypeFiles(Guid newID, String typeFilesToClone)
        {
            string[] separator = new string[] { "|" };
            var props = typeFilesToClone.Split(separator, StringSplitOptions.RemoveEmptyEntries);

            JsonSerializer serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;

            foreach (var jsonObject in props)
            {
                using (StringReader sr = new StringReader(jsonObject))
                {
                    JsonTextReader jr = new JsonTextReader(sr);

                    TypeFile model = new TypeFile();
                    model = serializer.Deserialize<TypeFile>(jr);
                    // File items get their type link and new-record key here, because GetCloneInfo
                    // leaves the file keys as they were read.
                    model.nTypeUID = newID;
                    model.nTypeFileUID = GuidHelper.KnownGuids.GuidNewRecord;

                    model.Insert();

                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeFiles", "MET/TEAM");
                }
            } //end foreach

            return true;
        }

    }
}

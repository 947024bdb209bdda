/*
 * Builds a copy template from an existing asset and then inserts the copied child records under a
 * new asset. GetCloneInfo reads the asset, its type, its AssetEx row, its services and its files.
 * It blanks the fields that identify the source and resets the keys to KnownGuids.GuidNewRecord,
 * then returns each part as JSON, with services and files each joined by '|'. AddAssetServices and
 * AddAssetFiles split those joined strings, bind every piece to the new asset ID and insert it
 * with an audit reason. UpdateFacilitiesOnWorkOrders passes an asset's current record to each of
 * its open work orders.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using bravator.Models;
using GuidHelper;
using bravator.Json;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace bravator.Helpers
{
    public class AssetHelper
    {

        /// <summary>
        /// Returns true on every path. If no live asset row exists, the default-constructed Asset
        /// and Type are still serialized, so callers get JSON for empty objects rather than a
        /// failure.
        /// </summary>
        public static bool GetCloneInfo(Guid id, double utcOffset, out string asset, out string assetEx, out string services, 
                                        out string typeInfo, out string files)
        {
            MTLogger.Log("AssetHelper.GetCloneInfo()", Fluke.Calibration.Logger.LogMessageVerbosity.Debug);
            MTLogger.Log(String.Format("  id: {0}", id), Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);

            Asset a = new Asset();
            System.Collections.Generic.List<AssetService> svcs = new System.Collections.Generic.List<AssetService>();
            System.Collections.Generic.List<AssetFile> fs = new System.Collections.Generic.List<AssetFile>();
            AssetEx x = new AssetEx();
            bravator.Models.Type t = new bravator.Models.Type();

            using (CymeToDataContext dataContext = new CymeToDataContext())
            {
                // Only rows with lDeleted equal to 0 are read, here and in the later queries.
                var assetQ = from a1 in dataContext.Assets where a1.nAssetUID == id && a1.lDeleted == 0  select a1;
                
                if (assetQ.Any()) 
                {
                    MTLogger.Log("Found Asset record - using First", Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);
                    a = assetQ.First(); 

                    // The type is looked up only when an asset was found; otherwise t stays a
                    // blank Type.
                    var typeQ = from t1 in dataContext.Types where t1.nTypeUID == a.nTypeUID select t1;

                    if (typeQ.Any())
                    {
                        MTLogger.Log("Found Type record - using First", Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);
                        t = typeQ.First();
                    }
                }

                // Services, AssetEx and files are queried by id even when no asset row was found.
                var servicesQ = from a2 in dataContext.AssetServices where a2.nAssetUID == id && a2.lDeleted == 0 select a2;

                
                if (servicesQ.Any()) 
                {
                    MTLogger.Log("Found AssetServices record - using First", Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);
                    // Every matching service row is kept, not only the first.
                    svcs = servicesQ.ToList();
                }

                var exQ = from e in dataContext.AssetEx where e.nAssetUID == id && e.lDeleted == 0 select e;
                if (exQ.Any()) 
                {
                    MTLogger.Log("Found AssetEx - using First", Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);
                    x = exQ.First(); 
                }

                var filesQ = from a3 in dataContext.AssetFiles where a3.nAssetUID == id && a3.lDeleted == 0 select a3;
                if (filesQ.Any()) 
                {
                    MTLogger.Log("Found AssetFiles record - using First", Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);
                    fs = filesQ.ToList();
                }
            }

            // Clears the identifying and assignment fields so the copy carries none of the
            // source's ID, barcode, serial number, status or assignment. Its key becomes
            // GuidNewRecord.
            a.cID = null;
            a.cBarcode = null;
            a.cSerialNumber = null;
            a.nImportUID = null;
            a.nAssetUID = GuidHelper.KnownGuids.GuidNewRecord;
            a.cStatus = null;
            a.cAssignedContact = null;
            a.cAssignedGroup = null;
            a.tAssignedGroupDate = null;

            x.nAssetExUID = GuidHelper.KnownGuids.GuidNewRecord;
            x.nAssetUID = GuidHelper.KnownGuids.GuidNewRecord;

            
            // Resets both the row key and the parent key so the serialized services hold no link
            // to the source asset. AddAssetServices rebinds them to the new ID later.
            foreach(AssetService svc in svcs) 
            {
                svc.nAssetServiceUID = GuidHelper.KnownGuids.GuidNewRecord;
                svc.nAssetUID = GuidHelper.KnownGuids.GuidNewRecord;
            }
           
            foreach(AssetFile f in fs) 
            {
                f.nAssetFileUID = GuidHelper.KnownGuids.GuidNewRecord;
                f.nAssetUID = GuidHelper.KnownGuids.GuidNewRecord;
            }


            asset = a.ToFullJSON();
            MTLogger.Log("Asset Json: " + asset, Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);

            assetEx = x.ToFullJSON();
            MTLogger.Log("AssetEx Json: " + assetEx, Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);

            StringBuilder sb = new StringBuilder();
            // Appends '|' after every item except the last, which is added on its own below. For
            // three services this gives "s0|s1|s2"; for none it gives an empty string.
            for (var i = 0; i < svcs.Count - 1; i++)
            {
               
                sb.Append(svcs[i].ToFullJSON());
                sb.Append("|");
                
            }
            if(svcs.Count>0)
                sb.Append(svcs[svcs.Count-1].ToFullJSON());
            
            services = sb.ToString();
            MTLogger.Log("AssetServices Json: " + services, Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);

            // Type is serialized without key changes, so it still refers to the source asset's
            // type.
            typeInfo = t.ToFullJSON();
            MTLogger.Log("Type Json: " + typeInfo, Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);

            sb = new StringBuilder();
            // Same join as for services: two files give "f0|f1".
            for (var i = 0; i < fs.Count-1; i++)
            {

                sb.Append(fs[i].ToFullJSON());
                sb.Append("|");

            }
            if (fs.Count > 0)
                sb.Append(fs[fs.Count-1].ToFullJSON());

            files = sb.ToString();
            MTLogger.Log("Files Json: " + files, Fluke.Calibration.Logger.LogMessageVerbosity.Detailed);
            bool ret = true;

            
            return ret;
        }

        /// <summary>
        /// Expects the '|'-joined service JSON produced by GetCloneInfo and inserts one
        /// AssetService row per piece under newID.
        /// </summary>
        public static void AddAssetServices(Guid newID, string assetServicesToClone)
        {
            // RemoveEmptyEntries makes an empty input, from an asset with no services, produce no
            // inserts instead of one empty JSON piece.
            string[] svcs = assetServicesToClone.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            JsonSerializer serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            // JSON properties with null values are skipped, so those members keep whatever the
            // deserialized object starts with.
            serializer.NullValueHandling = NullValueHandling.Ignore;

            foreach (string svc in svcs)
            {
                using (StringReader sr = new StringReader(svc))
                {
                    JsonTextReader reader = new JsonTextReader(sr);
                    AssetService service = new AssetService();
                    service = serializer.Deserialize<AssetService>(reader);
                    // The parent key is overwritten with newID and the row key reset before
                    // Insert, whatever keys the JSON carried.
                    service.nAssetUID = newID;
                    service.nAssetServiceUID = GuidHelper.KnownGuids.GuidNewRecord;
                    service.Insert();
                    // One audit reason is recorded for each inserted row, under the current user's
                    // ID.
                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID,
                                                            "AssetServices", "MET/TEAM");
                } 

            }

        }

        /// <summary>
        /// File counterpart of AddAssetServices, using the same split and serializer settings.
        /// </summary>
        public static void AddAssetFiles(Guid newID, string assetFilesToClone)
        {
            string[] files = assetFilesToClone.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            JsonSerializer serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;


            foreach (string file in files)
            {
                using (StringReader sr = new StringReader(file))
                {
                    JsonTextReader reader = new JsonTextReader(sr);
                    AssetFile a = serializer.Deserialize<AssetFile>(reader);
                    // A piece that deserializes to null is logged at Critical and skipped; the
                    // remaining pieces are still inserted.
                    if (a != null)
                    {
                        a.nAssetUID = newID;
                        a.nAssetFileUID = GuidHelper.KnownGuids.GuidNewRecord;
                        a.Insert();
                        bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID,
                                                            "AssetFiles", "MET/TEAM");
                    }
                    else
                        MTLogger.Log("Failed to deserialize file: " + file + ".", Fluke.Calibration.Logger.LogMessageVerbosity.Critical);

                }
            }

        }

        /// <summary>
        /// Open work orders are those for this asset that are active, not deleted and not closed.
        /// </summary>
        public static void UpdateFacilitiesOnWorkOrders(Guid nAssetUID)
        {
            MTLogger.Log("UpdateFacilitiesOnWorkOrders()", Fluke.Calibration.Logger.LogMessageVerbosity.Debug);

            using (CymeToDataContext dataContext = new CymeToDataContext())
            {
                var q = (from wo in dataContext.CallSheets
                        where wo.nAssetUID == nAssetUID && wo.lActive != 0 && wo.lDeleted == 0 && wo.lClosed == 0
                        select wo).ToList();

                if (q.Count > 0)
                {
                    // The asset is loaded once with the same data context, and only when at least
                    // one open work order exists. Every work order then receives that same
                    // instance.
                    Asset asset = Asset.Retrieve(nAssetUID, dataContext);
                    foreach (CallSheet cs in q)
                        CallSheetHelper.UpdateWorkOrderWithAssetFacilityChange(cs, asset);
                } else
                { MTLogger.Log("No open work orders found to update.", Fluke.Calibration.Logger.LogMessageVerbosity.Detailed); }

            }
            
        }




        
    }
}

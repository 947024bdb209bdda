/*
 * Reports whether a shipment already holds a given asset, counting only items that are not deleted
 * and are active; each call opens and disposes its own data context.
 */
using bravator.Models;
using System;
using System.Linq;

namespace bravator.Helpers
{
    public class ShipmentHelper
    {
        public static bool AlreadyHasAsset(Guid nAssetUID, Guid nShipmentUID)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                bool has = db.ShipmentItems.Where(ass => ass.nShipmentUID == nShipmentUID && ass.nAssetUID == nAssetUID
                            && ass.lDeleted == 0 && ass.lActive != 0).Any();
                return has;
            }
        }
    }
}

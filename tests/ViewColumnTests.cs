/*
 * Checks the columns the database views compute from linked records, read over HTTP. It builds a
 * manufacturer facility, a department facility, a type from that manufacturer, a parent asset, and
 * a child asset tied to all of them. It then adds an active calibration service and an inactive
 * maintenance service that falls due earlier. The asset details, the CALStdStatus answer and the
 * work order view must each show the linked names and the active service as the next one.
 */
using System;
using bravator.Models;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The database views' columns computed from the records they name, read over HTTP.</summary>
    public class ViewColumnTests
    {
        [Fact]
        public void AssetAndWorkOrderViewsCarryTheirTypeParentFacilitiesAndNextService()
        {
            using var browser = SignIn();
            // Each call gives "V" and ten hex characters, which keeps the names this run makes
            // unique.
            string Code() => "V" + Guid.NewGuid().ToString("N").Substring(0, 10);
            using (var db = new CymeToDataContext())
            {
                // lManufacturer set to -1 makes this facility a maker, which both the type and the
                // asset name.
                var maker = new Facility { cFacilityName = "Maker " + Code(), lManufacturer = -1 };
                maker.Insert(db);
                var department = new Facility { cFacilityName = "Department " + Code() };
                department.Insert(db);
                var type = new bravator.Models.Type { cModelNumber = "87V", cDescription = "Digital multimeter", cAuthority = "Maker", nManufacturerUID = maker.nFacilityUID };
                type.Insert(db);
                var parent = NewAsset(browser, "cID", "Rack 1");
                // NewAsset takes field name/value pairs; the keys are sent as strings.
                var asset = NewAsset(browser, "nDepartmentUID", department.nFacilityUID.ToString(), "nTypeUID", type.nTypeUID.ToString(),
                    "nManufacturerUID", maker.nFacilityUID.ToString(), "nParentUID", parent.nAssetUID.ToString());
                var calibration = new ServiceType { cServiceName = "Calibration " + Code(), cServiceType = "Calibration", lRecalled = -1, lActive = -1 };
                calibration.Insert(db);
                var maintenance = new ServiceType { cServiceName = "Cleaning " + Code(), cServiceType = "Maintenance " + Code(), lRecalled = -1, lActive = -1 };
                maintenance.Insert(db);
                new AssetService { nAssetUID = asset.nAssetUID, nServiceTypeUID = calibration.nServiceTypeUID, cInterval = "12", cIntervalUOM = "Months",
                    tMaintDate = new DateTime(2026, 1, 5), tNextMaintDate = new DateTime(2027, 1, 5), lActive = -1 }.Insert(db);
                // Due first, but inactive: the next service stays the calibration.
                new AssetService { nAssetUID = asset.nAssetUID, nServiceTypeUID = maintenance.nServiceTypeUID, cInterval = "1", cIntervalUOM = "Months",
                    tMaintDate = new DateTime(2026, 5, 1), tNextMaintDate = new DateTime(2026, 6, 1), lActive = 0 }.Insert(db);

                // The details carry the type's description and maker, the asset's own maker, the
                // department's name, and the parent's barcode and ID.
                var details = browser.Post("/BulkChange/RetrieveAssetDetails", "nAssetUID", asset.nAssetUID.ToString());
                Assert.Equal("Digital multimeter", (string)details["cTyDescription"]);
                Assert.Equal(maker.cFacilityName, (string)details["cTyManufacturer"]);
                Assert.Equal(maker.cFacilityName, (string)details["cManufacturer"]);
                Assert.Equal(department.cFacilityName, (string)details["cDepartment"]);
                Assert.Equal(parent.cBarcode, (string)details["cParentBarcode"]);
                Assert.Equal("Rack 1", (string)details["cParentID"]);
                // The next service, its interval and its date all come from the active
                // calibration, not from the earlier but inactive maintenance.
                Assert.Equal(calibration.cServiceName, (string)details["cNextMaintType"]);
                Assert.Equal("12", (string)details["cInterval"]);
                Assert.Equal(new DateTime(2027, 1, 5), (DateTime)details["tNextMaintDate"]);

                // CALStdStatus answers the service's type, "Calibration", and not the service's
                // name.
                var service = Newtonsoft.Json.Linq.JObject.Parse(browser.Get("/Remote/CALStdStatus?ID=" + asset.nAssetUID));
                Assert.Equal("Calibration", (string)service["cServiceType"]);
                Assert.Equal("12", (string)service["cInterval"]);

                // The work order view repeats the asset's columns; the asset's next service date
                // appears under tAssetNextMaintDate.
                var workOrder = NewWorkOrder(browser, asset);
                var view = browser.Post("/CallSheet/RetrieveView", "id", workOrder);
                Assert.Equal(parent.cBarcode, (string)view["cParentBarcode"]);
                Assert.Equal(maker.cFacilityName, (string)view["cManufacturer"]);
                Assert.Equal(calibration.cServiceName, (string)view["cNextMaintType"]);
                Assert.Equal(new DateTime(2027, 1, 5), (DateTime)view["tAssetNextMaintDate"]);
            }
        }
    }
}

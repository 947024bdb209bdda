using System;
using System.Linq;
using bravator.Models;
using Xunit;

namespace Tests
{
    public class DatabaseTests
    {
        static readonly Guid Facility = new Guid("a0000000-0000-4000-8000-000000000002");

        [Fact]
        public void AssetIsSavedReadBackListedAndDeleted()
        {
            Site.Start();
            CymeToDataContext.ConnectionString = "Data Source=127.0.0.1,3307;Initial Catalog=dbo;User ID=bravator;Password=bravator";
            var barcode = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
            var asset = new Asset { nFacilityUID = Facility, cBarcode = barcode, cDescription = "Multimeter" };
            using (var db = new CymeToDataContext())
            {
                var id = asset.Insert(db);
                Assert.NotEqual(Guid.Empty, id);

                var read = Asset.Retrieve(id, db);
                Assert.Equal(barcode, read.cBarcode);
                Assert.Equal("Multimeter", read.cDescription);

                read.cDescription = "Bench multimeter";
                Assert.True(read.Update(db));
                Assert.Equal("Bench multimeter", Asset.Retrieve(id).cDescription);
                Assert.Contains(Asset.GetList(false, db), a => a.nAssetUID == id);

                Assert.Equal(0, read.Delete(db));
                Assert.DoesNotContain(Asset.GetList(false, db), a => a.nAssetUID == id);
                Assert.Contains(Asset.GetList(true, db), a => a.nAssetUID == id);
                Assert.Equal(2, new Asset { nAssetUID = Guid.NewGuid() }.Delete(db));
            }
        }
    }
}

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
            Open();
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

        [Fact]
        public void RecordInUseIsNotDeleted()
        {
            Open();
            using (var db = new CymeToDataContext())
            {
                var category = new Category { cType = "Category", cDescription = "Oscilloscopes" };
                category.Insert(db);
                var asset = new Asset { nFacilityUID = Facility, nCategoryUID = category.nCategoryUID, cBarcode = "T" + Guid.NewGuid().ToString("N").Substring(0, 10) };
                asset.Insert(db);

                Assert.Equal(1, category.Delete(db));
                Assert.Contains(Category.GetList(false, db), c => c.nCategoryUID == category.nCategoryUID);
                Assert.Equal(0, asset.Delete(db));
                Assert.Equal(0, category.Delete(db));
                Assert.Equal(2, new Category { nCategoryUID = Guid.NewGuid() }.Delete(db));
            }
        }

        internal static void Open()
        {
            Site.Start();
            CymeToDataContext.ConnectionString = "Data Source=127.0.0.1,3307;Initial Catalog=dbo;User ID=bravator;Password=bravator";
        }
    }
}

/*
 * Runs the data classes directly against the database to check Delete's answers: 1 while an asset
 * still refers to a category, which stays listed; 0 once that asset is deleted; and 2 for an id
 * matching no row.
 */
using System;
using System.Linq;
using bravator.Models;
using Xunit;

namespace Tests
{
    public class DatabaseTests
    {
        [Fact]
        public void RecordInUseIsNotDeleted()
        {
            Open();
            using (var db = new CymeToDataContext())
            {
                var category = new Category { cType = "Category", cDescription = "Oscilloscopes" };
                category.Insert(db);
                var asset = new Asset { nFacilityUID = new Guid(Fixtures.FacilityUID), nCategoryUID = category.nCategoryUID, cBarcode = "T" + Guid.NewGuid().ToString("N").Substring(0, 10) };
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
            // Open must run before any data context is made, because it starts the site and sets
            // the static connection string that every context uses.
            Site.Start();
            CymeToDataContext.ConnectionString = "Data Source=127.0.0.1,3307;Initial Catalog=dbo;User ID=bravator;Password=bravator";
        }
    }
}

/*
 * Maps the view dbo.vw_Types for LINQ to SQL and makes the attributes declared on vw_Type_MetaData
 * apply to it. Retrieve opens its own CymeToDataContext, looks up one row by type UID and disposes
 * the context before the row is returned.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Linq;

namespace bravator.Models
{
    [MetadataType(typeof(vw_Type_MetaData))]
    [Table(Name = "dbo.vw_Types")]
    public class vw_Type : MetTrackDatabaseView
    {
        static vw_Type()
        {
            // The static constructor runs before vw_Type is first used, so TypeDescriptor-based
            // consumers see the vw_Type_MetaData attributes as if they were declared on vw_Type.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_Type)), typeof(vw_Type));
        }

        public vw_Type()
        {
        }

        public static vw_Type Retrieve(Guid id)
        {
            using (var db = new CymeToDataContext())
            {
                // Gives null when no row has this UID, and only the first row when several match.
                return db.vw_Types.Where(t => t.nTyTypeUID == id).FirstOrDefault();
            }
        }

        [Required]
        [Column(IsPrimaryKey = false, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false, AutoSync = AutoSync.Never)]
        public Guid nTyTypeUID { get; set; }

        [Column(IsPrimaryKey = false, DbType = "UniqueIdentifier", CanBeNull = true, AutoSync = AutoSync.Never)]
        public Guid? nTyManufacturerUID { get; set; }

        [StringLength(50)]
        [Column(IsPrimaryKey = false, DbType = "NVarChar(50)", CanBeNull = true, AutoSync = AutoSync.Never)]
        public string cTyModelNumber { get; set; }

        [StringLength(100)]
        [Column(IsPrimaryKey = false, DbType = "NVarChar(100)", CanBeNull = true, AutoSync = AutoSync.Never)]
        public string cTyDescription { get; set; }
    }
}

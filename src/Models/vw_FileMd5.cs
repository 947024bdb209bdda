/*
 * Maps rows of the dbo.vw_FileMd5 view, pairing a file key with its name and a hash string of up
 * to 32 characters.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;


namespace bravator.Models
{
    [Table( Name = "dbo.vw_FileMd5")]
    [System.Data.Services.Common.DataServiceKey("nFileUID")]
    public class vw_FileMd5 : MetTrackDatabaseView
    {
        /// <summary>
        /// Registers validation metadata once per type, before first use.
        /// </summary>
        static vw_FileMd5()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_FileMd5)), typeof(vw_FileMd5)); // Used for Validation support
        }

        /// <summary>
        /// AutoSync.Never stops LINQ to SQL from reading this value back after writes.
        /// </summary>
        [Required]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public Guid nFileUID { get; set; }

        [StringLength(150)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(150)")]
        public string cFileName { get; set; }

        [StringLength(32)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(32)")]
        public string MD5 { get; set; }

        /// <summary>
        /// String form of nFileUID; it has no Column attribute, so it is not mapped to the view.
        /// </summary>
        public string nFileMd5UID
        {
            get { return nFileUID.ToString(); }
        }
    }
}

/*
 * Maps rows of the dbo.vw_ApiTokens view for LINQ to SQL as plain auto-properties, with no change
 * notifications and no insert, update or delete methods in this class.
 */
using System;
using System.Web;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using bravator.Helpers;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    [Table(Name = "dbo.vw_ApiTokens")]
    public class vw_ApiToken : MetTrackDatabaseView
    {

        #region Class Definition

        /// <summary>
        /// Registers the TypeDescriptor metadata provider as ApiToken does, though this class
        /// declares no MetadataType attribute.
        /// </summary>
        static vw_ApiToken()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(vw_ApiToken)), typeof(vw_ApiToken));
        }


        public vw_ApiToken()
        {
        }
        #endregion Class Definition


        /// <summary>
        /// AutoSync.Never tells LINQ to SQL not to refresh these values from the database after a
        /// write.
        /// </summary>
        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier NOT NULL", CanBeNull = false)]
        public System.Guid nApiTokenUID { get; set; }

        [Required(AllowEmptyStrings = true)]
        [StringLength(150)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(150) NOT NULL", CanBeNull = false)]
        public string cTokenName { get; set; }

        /// <summary>
        /// Nullable here although non-null in ApiToken, so code that reads it must handle null.
        /// </summary>
        [Column(AutoSync = AutoSync.Never, DbType = "UniqueIdentifier", CanBeNull = true)]
        public Nullable<System.Guid> nUserUID { get; set; }

        [StringLength(101)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(101)", CanBeNull = true)]
        public string cUserName { get; set; }

        [StringLength(100)]
        [Column(AutoSync = AutoSync.Never, DbType = "NVarChar(100)", CanBeNull = true)]
        public string cFacilityName { get; set; }

        [Required()]
        [Column(AutoSync = AutoSync.Never, DbType = "DateTime NOT NULL", CanBeNull = false)]
        public System.DateTime tAddTime { get; set; }

        [Column(AutoSync = AutoSync.Never, DbType = "DateTime", CanBeNull = true)]
        public Nullable<System.DateTime> tLastAccessed { get; set; }
    }
}

/*
 * Maps one row of dbo.ConfiguredInstrumentsWip to a LINQ to SQL entity, with DataServiceKey naming
 * the key for data service access. Each property setter compares the incoming value with its
 * backing field, and only on a real change raises PropertyChanging before writing and
 * PropertyChanged after. These two events are what LINQ to SQL change tracking and bound views
 * listen for. The static constructor registers a metadata provider once, and the instance
 * constructor gives each new object a known key.
 */
namespace bravator.Models
{
    using bravator.Helpers;
    using System;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Services.Common;
    using GuidHelper;


    [DataServiceKey("nConfiguredInstrumentsWipUID")]
    [Table(Name="dbo.ConfiguredInstrumentsWip")]
    public class ConfiguredInstrumentsWip : INotifyPropertyChanging, INotifyPropertyChanged
    {
        
        /// <summary>
        /// One shared, reused args object with an empty property name, so PropertyChanging never
        /// says which property is about to change and costs no allocation per set.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        private System.Guid _nConfiguredInstrumentsWipUID;
        
        private string _cUserUID;
        
        private System.Guid _nAssetUID;
        
        private string _cBarcode;
        
        private string _cInterval;

        private string _cIntervalUOM;

        /// <summary>
        /// A static constructor runs once, before the first instance or static access, so
        /// TypeDescriptor-based validation sees attributes from any associated metadata class from
        /// the start.
        /// </summary>
        static ConfiguredInstrumentsWip()
        {
            // Add the metadata to the type using the AssociatedMetadataTypeTypeDescriptor class.
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ConfiguredInstrumentsWip)), typeof(ConfiguredInstrumentsWip));
        }
        /// <summary>
        /// Assigns through the setter, but no handlers can be subscribed yet, so the null checks in
        /// the Send methods keep this silent.
        /// </summary>
        public ConfiguredInstrumentsWip()
        {
            this.nConfiguredInstrumentsWipUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        public virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// Unlike the changing event, this one carries the real property name, so new args are
        /// built each time.
        /// </summary>
        public virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// UpdateCheck.Never leaves the key out of the WHERE clause LINQ to SQL builds for
        /// optimistic concurrency checks.
        /// </summary>
        [Required()]
        [Column(Storage="_nConfiguredInstrumentsWipUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, UpdateCheck=UpdateCheck.Never)]
        public System.Guid nConfiguredInstrumentsWipUID
        {
            get
            {
                return this._nConfiguredInstrumentsWipUID;
            }
            set
            {
                // Equal values return early, so reassigning the same value raises no events and
                // marks nothing as changed.
                if ((this._nConfiguredInstrumentsWipUID != value))
                {
                    this.SendPropertyChanging();
                    this._nConfiguredInstrumentsWipUID = value;
                    this.SendPropertyChanged("nConfiguredInstrumentsWipUID");
                }
            }
        }
        
        /// <summary>
        /// AllowEmptyStrings=true makes validation accept an empty string but still reject null,
        /// matching the NOT NULL column; 36 is the length of a hyphenated GUID string.
        /// </summary>
        [Required(AllowEmptyStrings=true)]
        [StringLength(36)]
        [Column(Storage="_cUserUID", DbType="NVarChar(36) NOT NULL", CanBeNull=false)]
        public string cUserUID
        {
            get
            {
                return this._cUserUID;
            }
            set
            {
                if ((this._cUserUID != value))
                {
                    this.SendPropertyChanging();
                    this._cUserUID = value;
                    this.SendPropertyChanged("cUserUID");
                }
            }
        }
        
        [Required()]
        [Column(Storage="_nAssetUID", DbType="UniqueIdentifier NOT NULL")]
        public System.Guid nAssetUID
        {
            get
            {
                return this._nAssetUID;
            }
            set
            {
                if ((this._nAssetUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAssetUID = value;
                    this.SendPropertyChanged("nAssetUID");
                }
            }
        }
        
        /// <summary>
        /// This and the two interval columns are nullable; StringLength only bounds non-null
        /// values, so null passes validation and the database.
        /// </summary>
        [StringLength(100)]
        [Column(Storage="_cBarcode", DbType="NVarChar(100)")]
        public string cBarcode
        {
            get
            {
                return this._cBarcode;
            }
            set
            {
                if ((this._cBarcode != value))
                {
                    this.SendPropertyChanging();
                    this._cBarcode = value;
                    this.SendPropertyChanged("cBarcode");
                }
            }
        }
        
        [StringLength(50)]
        [Column(Storage="_cInterval", DbType="NVarChar(50)")]
        public string cInterval
        {
            get
            {
                return this._cInterval;
            }
            set
            {
                if ((this._cInterval != value))
                {
                    this.SendPropertyChanging();
                    this._cInterval = value;
                    this.SendPropertyChanged("cInterval");
                }
            }
        }
        
        [StringLength(50)]
        [Column(Storage="_cIntervalUOM", DbType="NVarChar(50)")]
        public string cIntervalUOM
        {
            get
            {
                return this._cIntervalUOM;
            }
            set
            {
                if ((this._cIntervalUOM != value))
                {
                    this.SendPropertyChanging();
                    this._cIntervalUOM = value;
                    this.SendPropertyChanged("cIntervalUOM");
                }
            }
        }
    }
}

/*
 * Maps one row of the dbo.Servers table onto a change-notifying entity and provides its data
 * access. Reads go through stored procedures or LINQ to SQL queries on a CymeToDataContext. Writes
 * go through the Insert, Update and Delete overrides, which stamp the control fields and then call
 * the matching stored procedure. Each public static helper opens its own context and disposes it,
 * and the internal overloads take a caller's context so several calls can share one connection.
 * The parameterless Retrieve returns the first listed server, and if the list is empty it first
 * creates a default row with a derived server number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using Fluke.Calibration.Logger;
using Microsoft.Data.SqlClient;
using Newtonsoft.Json;
using System.Linq.Expressions;
using System.Web.Script.Serialization;
using bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey and the Column(IsPrimaryKey) mapping both name nServerUID as the key, and the
    /// overridden PrimaryKeyName returns the same name, so all three must be changed together.
    /// </summary>
    [DataServiceKey("nServerUID")]
    [Table(Name="dbo.Servers")]
    public class Server : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns. The Column attributes name them as Storage, so
        /// LINQ to SQL fills these fields directly when it materializes a row, without going
        /// through the property setters or their change notifications.
        /// </summary>
        private Guid _nServerUID;

     	private decimal _nServerNumber;

     	private string _cServerName;

     	private string _cStatus;

     	private string _cExportAction;

     	private string _cExportLocation;

     	private string _cExportUserName;

     	private string _cExportPassword;

     	private string _cReferenceNumber;

     	private Nullable<int> _nInterval;

     	private Nullable<System.DateTime> _tLastProcessed;

     	private Nullable<System.DateTime> _tNextScheduled;

     	private string _mNotes;

     	private string _mProductCodes;

     	private string _cCompanyName;

     	private string _cContactName;

     	private string _cTelephone;

     	private string _cMailingAddress;

     	private string _cCountry;

     	private string _cZip;

     	/// <summary>
     	/// Flags held as int columns. The predicate overload of GetList treats a row as live only
     	/// when lDeleted is 0 and lActive is nonzero.
     	/// </summary>
     	private int _lActive;

     	private int _lDeleted;

     	private int _lApproved;

     	private int _lAdded;

     	private Guid _nAddFacilityUID;

     	private Guid _nAddUserUID;

     	private DateTime _tAddTime;

     	private Guid _nUpdateFacilityUID;

     	private Guid _nUpdateUserUID;

     	private DateTime _tUpdateTime;

     	private DateTime _tMobileTime;

     	private Nullable<System.DateTime> _tSystemUpdateTime;

     	private Nullable<System.Guid> _nImportUID;
    		
		/// <summary>
		/// Registers a description provider for Server so TypeDescriptor-based validation reads the
		/// DataAnnotations attributes declared here. It runs once, before the first use of the
		/// type.
		/// </summary>
		static Server()
		{
		    //Associates the Entity Class with a Metadata Class for Validation.
			System.ComponentModel.TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(Server)), typeof(Server));
		}
		
        /// <summary>
        /// Starts every new instance with the shared new-record key. Insert passes the same value
        /// to the insert procedure before replacing the key with the one the procedure returns.
        /// </summary>
        public Server()
        {
            nServerUID = GuidHelper.KnownGuids.GuidNewRecord;
        }        

		/// <summary>
		/// Name of database table in the MET/CALWEB.Server database table that new instances of Server will insert from, and Update, and Delete to.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName {
			get { return "Servers"; }
		}

		/// <summary>
		/// Name of the unique identifier (property) in the Server class that instances of type
        /// Server can obtain specific database records from.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName {
			get { return "nServerUID"; }
		}

        /// <summary>
        /// The value of the unique identifier (property) in the Server class that contains an identifier 
        /// that relates an object of type Server to its specific database entry.
        /// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey {
			get {return nServerUID;}
		}

        /// <summary>
        /// Type Server method that can retrieve a specific instance of a Server.
        /// </summary>
        public static Server Retrieve(Guid id)
        {
            // The context is disposed when the block ends. A returned entity stays usable as a
            // plain object, but it is no longer tracked by any context.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Server.Retrieve(id, db);
            }
        }
        
        internal static Server Retrieve(Guid id, CymeToDataContext db)
        {
            // FirstOrDefault yields null when the procedure returns no row for the id, so callers
            // must check for null.
            return db.spl_Servers_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// Type Server method that returns all instances of a Server.
        /// </summary>
        public static IQueryable<Server> GetList(Boolean includeInactive=false)
        {
            // The inner overload materializes its results before returning, which is what lets
            // this context be disposed while the caller still enumerates the result.
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Server.GetList(includeInactive, db);
            }
        }

        internal static IQueryable<Server> GetList(Boolean includeInactive, CymeToDataContext db)
        {
            // includeInactive is passed to the procedure as 1 or 0. ToList runs the procedure now,
            // and AsQueryable only wraps the in-memory list, so any further Where or OrderBy on
            // the result runs in memory and not in SQL.
            return db.spl_Servers_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

        /// <summary>
        /// Type Server method that retrieves instances of a Server and filters the returning collection using a given predicate.
        /// </summary>
        public static IEnumerable<Server> GetList(Expression<Func<Server, bool>> predicate, Boolean includeInactive=false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Server.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Unlike the boolean-only overload, this one filters through a LINQ to SQL query on the
        /// Servers table, so the predicate must be translatable to SQL or the query throws when
        /// ToList runs.
        /// </summary>
        internal static IEnumerable<Server> GetList(Expression<Func<Server, bool>> predicate, Boolean includeInactive,
            CymeToDataContext db) 
        {
            if (includeInactive)
            {
                // With includeInactive set, only the caller's predicate applies, and deleted or
                // inactive rows are returned too.
                IQueryable<Server> items = db.Servers.Where(predicate).Select(ob => ob);
			    return items.ToList();
            }
            else
            {
                // The live-row filter is added after the caller's predicate and is combined with
                // it as AND in the same SQL statement. For example, a row with lDeleted 0 and
                // lActive 1 passes, while lDeleted 1 or lActive 0 excludes it.
                IQueryable<Server> items = db.Servers.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                                .Select(ob => ob);
                // ToList must run before the calling overload disposes the context, because a
                // deferred query would fail once the connection is gone.
                return items.ToList();
            }
            
		}   

        /// <summary>
        /// Inserts a given instance of Server into the database.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
            //Update control fields.
            this.UpdateControlFields(db, StampType.AddStamp);
            
            // The id starts as the new-record key and is passed by ref, so the procedure's output
            // value replaces it. If the procedure left it null, id.Value would throw.
            Guid? id = GuidHelper.KnownGuids.GuidNewRecord;
            
			// The stamping call above must come first, so that nAddFacilityUID, nAddUserUID and
			// the other control values passed here are the fresh ones. Update stamps are not sent
			// on insert, and nServerUID is not sent at all because the procedure supplies the key.
			db.spl_Servers_INSERT(nServerNumber, cServerName, cStatus, cExportAction, cExportLocation, cExportUserName, cExportPassword, cReferenceNumber, nInterval, tLastProcessed, tNextScheduled, mNotes, mProductCodes, cCompanyName, cContactName, cTelephone, cMailingAddress, cCountry, cZip, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref id);
			
			// Copying the generated key back through the setter raises change notifications. It
			// also makes PrimaryKey and a later Update or Delete address the row just written.
			this.nServerUID = id.Value;

			return id.Value;
        }
        
        /// <summary>
        /// Updates a given instance of Server in the database.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            //Update control fields.
            this.UpdateControlFields(db, StampType.UpdateStamp);
            
			// This sends the update stamps set by the call just above and the current key. A key
			// still equal to the new-record value would address no existing row.
			db.spl_Servers_UPDATE(nServerUID, nServerNumber, cServerName, cStatus, cExportAction, cExportLocation, cExportUserName, cExportPassword, cReferenceNumber, nInterval, tLastProcessed, tNextScheduled, mNotes, mProductCodes, cCompanyName, cContactName, cTelephone, cMailingAddress, cCountry, cZip, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);

            // The method reports true whenever the procedure call returns without throwing. It
            // does not check how many rows changed.
            return true;
        }

        /// <summary>
        /// Deletes a given instance of Server from the database.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
            // The procedure writes its outcome into result through the ref parameter, and that
            // byte is returned unchanged. If the procedure set it to null, result.Value would
            // throw.
            byte? result = 0;

			// Unlike Insert and Update, Delete does not stamp control fields first. nUpdateUserUID
			// and nUpdateFacilityUID are sent with whatever values the object already holds.
			db.spl_Servers_DELETE(nServerUID, nUpdateUserUID, nUpdateFacilityUID, ref result);
			
            return result.Value;
		}


		/// <summary>
		/// Every property setter below follows the same order. It compares with the stored value,
		/// raises PropertyChanging, assigns, and then raises PropertyChanged with the property
		/// name. Assigning an equal value raises neither event, and the name string must match the
		/// property for listeners to react.
		/// </summary>
		[Required()]
		[Column(Storage="_nServerUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Guid nServerUID
		{
			get
			{
			    return this._nServerUID;
			}
			set
			{
				if ((this._nServerUID != value))
				{
				    this.SendPropertyChanging();
                    this._nServerUID = value;
                    this.SendPropertyChanged("nServerUID");
				}
			}
		}


		/// <summary>
		/// Decimal(18,0) holds whole numbers only. The parameterless Retrieve fills this from a
		/// workstation id or a timestamp-derived number when it creates the default row.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_nServerNumber", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
		public decimal nServerNumber
		{
			get
			{
			    return this._nServerNumber;
			}
			set
			{
				if ((this._nServerNumber != value))
				{
				    this.SendPropertyChanging();
                    this._nServerNumber = value;
                    this.SendPropertyChanged("nServerNumber");
				}
			}
		}

		/// <summary>
		/// Required with AllowEmptyStrings set rejects null but accepts an empty string, which
		/// matches a NOT NULL column. StringLength(100) mirrors the NVarChar(100) width.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(100)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cServerName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
		public string cServerName
		{
			get
			{
			    return this._cServerName;
			}
			set
			{
				if ((this._cServerName != value))
				{
				    this.SendPropertyChanging();
                    this._cServerName = value;
                    this.SendPropertyChanged("cServerName");
				}
			}
		}

		/// <summary>
		/// A nullable column with a 50-character limit. The default row created by the
		/// parameterless Retrieve sets this to an active status.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cStatus", DbType="NVarChar(50)", CanBeNull=true)]
		public string cStatus
		{
			get
			{
			    return this._cStatus;
			}
			set
			{
				if ((this._cStatus != value))
				{
                    this.SendPropertyChanging();
                    this._cStatus = value;
                    this.SendPropertyChanged("cStatus");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cExportAction", DbType="NVarChar(50)", CanBeNull=true)]
		public string cExportAction
		{
			get
			{
			    return this._cExportAction;
			}
			set
			{
				if ((this._cExportAction != value))
				{
				    this.SendPropertyChanging();
                    this._cExportAction = value;
                    this.SendPropertyChanged("cExportAction");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.StringLength(200)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cExportLocation", DbType="NVarChar(200)", CanBeNull=true)]
		public string cExportLocation
		{
			get
			{
			    return this._cExportLocation;
			}
			set
			{
				if ((this._cExportLocation != value))
				{
				    this.SendPropertyChanging();
                    this._cExportLocation = value;
                    this.SendPropertyChanged("cExportLocation");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cExportUserName", DbType="NVarChar(50)", CanBeNull=true)]
		public string cExportUserName
		{
			get
			{
			    return this._cExportUserName;
			}
			set
			{
				if ((this._cExportUserName != value))
				{
				    this.SendPropertyChanging();
                    this._cExportUserName = value;
                    this.SendPropertyChanged("cExportUserName");
				}
			}
		}

		/// <summary>
		/// Kept as an ordinary mapped string column with a 50-character limit, like the other
		/// export settings.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cExportPassword", DbType="NVarChar(50)", CanBeNull=true)]
		public string cExportPassword
		{
			get
			{
			    return this._cExportPassword;
			}
			set
			{
				if ((this._cExportPassword != value))
				{
				    this.SendPropertyChanging();
                    this._cExportPassword = value;
                    this.SendPropertyChanged("cExportPassword");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cReferenceNumber", DbType="NVarChar(50)", CanBeNull=true)]
		public string cReferenceNumber
		{
			get
			{
			    return this._cReferenceNumber;
			}
			set
			{
				if ((this._cReferenceNumber != value))
				{
				    this.SendPropertyChanging();
                    this._cReferenceNumber = value;
                    this.SendPropertyChanged("cReferenceNumber");
				}
			}
		}

		/// <summary>
		/// For nullable value types, != is lifted, so null compared with null counts as equal and
		/// raises no events, while null compared with any number counts as different.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_nInterval", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> nInterval
		{
			get
			{
			    return this._nInterval;
			}
			set
			{
				if ((this._nInterval != value))
				{
				    this.SendPropertyChanging();
                    this._nInterval = value;
                    this.SendPropertyChanged("nInterval");
				}
			}
		}

		[global::System.Data.Linq.Mapping.Column(Storage="_tLastProcessed", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tLastProcessed
		{
			get
			{
			    return this._tLastProcessed;
			}
			set
			{
				if ((this._tLastProcessed != value))
				{
				    this.SendPropertyChanging();
                    this._tLastProcessed = value;
                    this.SendPropertyChanged("tLastProcessed");
				}
			}
		}


		[global::System.Data.Linq.Mapping.Column(Storage="_tNextScheduled", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tNextScheduled
		{
			get
			{
			    return this._tNextScheduled;
			}
			set
			{
				if ((this._tNextScheduled != value))
				{
				    this.SendPropertyChanging();
                    this._tNextScheduled = value;
                    this.SendPropertyChanged("tNextScheduled");
				}
			}
		}


		/// <summary>
		/// NVarChar(MAX) has no StringLength attribute, so validation places no length limit on
		/// this field.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mNotes
		{
			get
			{
			    return this._mNotes;
			}
			set
			{
				if ((this._mNotes != value))
				{
				    this.SendPropertyChanging();
                    this._mNotes = value;
                    this.SendPropertyChanged("mNotes");
				}
			}
		}

		[global::System.Data.Linq.Mapping.Column(Storage="_mProductCodes", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mProductCodes
		{
			get
			{
			    return this._mProductCodes;
			}
			set
			{
				if ((this._mProductCodes != value))
				{
				    this.SendPropertyChanging();
                    this._mProductCodes = value;
                    this.SendPropertyChanged("mProductCodes");
				}
			}
		}

		/// <summary>
		/// Required(AllowEmptyStrings=true) rejects null but accepts an empty string, and
		/// StringLength(255) mirrors the column width. Contact, telephone, address, country and zip
		/// follow the same pattern with their own lengths.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cCompanyName", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string cCompanyName
		{
			get
			{
			    return this._cCompanyName;
			}
			set
			{
				if ((this._cCompanyName != value))
				{
				    this.SendPropertyChanging();
                    this._cCompanyName = value;
                    this.SendPropertyChanged("cCompanyName");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(128)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cContactName", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		public string cContactName
		{
			get
			{
			    return this._cContactName;
			}
			set
			{
				if ((this._cContactName != value))
				{
				    this.SendPropertyChanging();
                    this._cContactName = value;
                    this.SendPropertyChanged("cContactName");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cTelephone", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cTelephone
		{
			get
			{
			    return this._cTelephone;
			}
			set
			{
				if ((this._cTelephone != value))
				{
				    this.SendPropertyChanging();
                    this._cTelephone = value;
                    this.SendPropertyChanged("cTelephone");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cMailingAddress", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string cMailingAddress
		{
			get
			{
			    return this._cMailingAddress;
			}
			set
			{
				if ((this._cMailingAddress != value))
				{
				    this.SendPropertyChanging();
                    this._cMailingAddress = value;
                    this.SendPropertyChanged("cMailingAddress");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cCountry", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		public string cCountry
		{
			get
			{
			    return this._cCountry;
			}
			set
			{
				if ((this._cCountry != value))
				{
				    this.SendPropertyChanging();
                    this._cCountry = value;
                    this.SendPropertyChanged("cCountry");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.Column(Storage="_cZip", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string cZip
		{
			get
			{
			    return this._cZip;
			}
			set
			{
				if ((this._cZip != value))
				{
				    this.SendPropertyChanging();
                    this._cZip = value;
                    this.SendPropertyChanged("cZip");
				}
			}
		}


		/// <summary>
		/// The overrides from here on implement the control and flag members declared by the base
		/// model, which UpdateControlFields and the GetList filters rely on.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lActive
		{
			get
			{
			    return this._lActive;
			}
			set
			{
				if ((this._lActive != value))
				{
				    this.SendPropertyChanging();
                    this._lActive = value;
                    this.SendPropertyChanged("lActive");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lDeleted
		{
			get
			{
			    return this._lDeleted;
			}
			set
			{
				if ((this._lDeleted != value))
				{
				    this.SendPropertyChanging();
                    this._lDeleted = value;
                    this.SendPropertyChanged("lDeleted");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lApproved
		{
			get
			{
			    return this._lApproved;
			}
			set
			{
				if ((this._lApproved != value))
				{
				    this.SendPropertyChanging();
                    this._lApproved = value;
                    this.SendPropertyChanged("lApproved");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lAdded
		{
			get
			{
			    return this._lAdded;
			}
			set
			{
				if ((this._lAdded != value))
				{
				    this.SendPropertyChanging();
                    this._lAdded = value;
                    this.SendPropertyChanged("lAdded");
				}
			}
		}

		/// <summary>
		/// The add and update stamp pairs are set through UpdateControlFields before Insert or
		/// Update passes them to the procedures.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddFacilityUID
		{
			get
			{
			    return this._nAddFacilityUID;
			}
			set
			{
				if ((this._nAddFacilityUID != value))
				{
				    this.SendPropertyChanging();
                    this._nAddFacilityUID = value;
                    this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddUserUID
		{
			get
			{
			    return this._nAddUserUID;
			}
			set
			{
				if ((this._nAddUserUID != value))
				{
				    this.SendPropertyChanging();
                    this._nAddUserUID = value;
                    this.SendPropertyChanged("nAddUserUID");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tAddTime
		{
			get
			{
			    return this._tAddTime;
			}
			set
			{
				if ((this._tAddTime != value))
				{
				    this.SendPropertyChanging();
                    this._tAddTime = value;
                    this.SendPropertyChanged("tAddTime");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateFacilityUID
		{
			get
			{
			    return this._nUpdateFacilityUID;
			}
			set
			{
				if ((this._nUpdateFacilityUID != value))
				{
				    this.SendPropertyChanging();
                    this._nUpdateFacilityUID = value;
                    this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateUserUID
		{
			get
			{
			    return this._nUpdateUserUID;
			}
			set
			{
				if ((this._nUpdateUserUID != value))
				{
				    this.SendPropertyChanging();
                    this._nUpdateUserUID = value;
                    this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}

		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tUpdateTime
		{
			get
			{
			    return this._tUpdateTime;
			}
			set
			{
				if ((this._tUpdateTime != value))
				{
				    this.SendPropertyChanging();
                    this._tUpdateTime = value;
                    this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

		/// <summary>
		/// The column is NOT NULL, yet no procedure call in this class passes it, so its stored
		/// value is set elsewhere.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required()]
		[global::System.Data.Linq.Mapping.Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tMobileTime
		{
			get
			{
			    return this._tMobileTime;
			}
			set
			{
				if ((this._tMobileTime != value))
				{
				    this.SendPropertyChanging();
                    this._tMobileTime = value;
                    this.SendPropertyChanged("tMobileTime");
				}
			}
		}

		/// <summary>
		/// This is the only nullable time stamp among the control fields, so an unset value stays
		/// null rather than DateTime.MinValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get
			{
			    return this._tSystemUpdateTime;
			}
			set
			{
				if ((this._tSystemUpdateTime != value))
				{
				    this.SendPropertyChanging();
                    this._tSystemUpdateTime = value;
                    this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		/// <summary>
		/// Nullable import key passed unchanged to both the insert and the update procedures.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nImportUID
		{
			get
			{
			    return this._nImportUID;
			}
			set
			{
				if ((this._nImportUID != value))
				{
				    this.SendPropertyChanging();
                    this._nImportUID = value;
                    this.SendPropertyChanged("nImportUID");
				}
			}
		}

		/// <summary>
		/// Returns the first server row from the default list, and creates one if that list is
		/// empty. GetList() is called with includeInactive false, so a table whose rows are all
		/// left out by the procedure at 0 also counts as empty here and gets another row.
		/// </summary>
		public static bravator.Models.Server Retrieve()
		{
			var first = Server.GetList().FirstOrDefault();
			if (first == null)
			{
				decimal serverNumber = 0;
				using (CymeToDataContext db = new CymeToDataContext())
				{
					// Matches the workstation row whose name equals this machine's name, with
					// surrounding spaces removed. If no row matches, serverNumber stays 0 and the
					// timestamp fallback below runs.
					var workstation = db.Workstations.Where(ws => ws.cWorkstationName == Environment.MachineName.Trim()).FirstOrDefault();
					if (workstation != null)
					{
						serverNumber = Convert.ToDecimal(workstation.cWorkstationId);
					}
				}

				// Zero means no usable number came from the workstation, either because no row
				// matched or because its id converted to 0.
				if (serverNumber == 0)
				{
					// Keeps at most the last eight digits of the current UTC tick count. For ticks
					// "638400000012345678" (18 digits), dstPos is 10 and Substring(10, 8) gives
					// "12345678". For "638400000000012345" the slice is "00012345", which parses
					// as 12345.
					var str = DateTime.UtcNow.Ticks.ToString();
					var maxLength = 8;
					var serialNumber = (decimal)10000000;
					// Math.Max and Math.Min keep the slice valid for strings shorter than eight
					// characters. The start then becomes 0 and the whole string is used.
					var dstPos = Math.Max(str.Length - maxLength, 0);
					str = str.Substring(dstPos, Math.Min(str.Length, maxLength));
					Decimal.TryParse(str, out serialNumber);
					serverNumber = serialNumber;
				}

				// The returned object carries the same new key that is written below, so its key
				// matches the inserted row. Its lActive and other control fields are left at their
				// defaults.
				var s = new bravator.Models.Server()
				{
					nServerUID = Guid.NewGuid(),
					cStatus = "Active", 
					cServerName = "MET/TEAM",
					nServerNumber = serverNumber
				};

				// Inserts the row through a direct parameterized command rather than the insert
				// procedure. Only the key, number, name and status columns are given values, and
				// the name and status literals in the SQL text match the values set on the object
				// above.
				SqlHelper.ExecuteNonQuery(
					SqlHelper.ConnectionString,
					System.Data.CommandType.Text,
					string.Format("INSERT INTO [Servers] (nServerUID, nServerNumber, cServerName, cStatus) VALUES(@nServerUID,@nServerNumber,N'MET/TEAM',N'{0}')", "Active"),
					new SqlParameter("@nServerUID", s.nServerUID),
					new SqlParameter("@nServerNumber", serverNumber)
				);

				// The caller receives the object built in memory, not a row read back from the
				// database. Any column defaults applied by the table are therefore not reflected
				// in it.
				return s;
			}
			// When at least one row is listed, the first one in the order the list procedure
			// returns is used, and nothing is written.
			return first;
		}
    }
}

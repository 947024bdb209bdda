/*
 * Maps one row of the dbo.Invoices table to an object with LINQ to SQL and moves it to and from
 * the database. Reads go through a CymeToDataContext, either through the spl_Invoices_RETRIEVE and
 * spl_Invoices_LIST procedures or through a LINQ predicate over db.Invoices. Insert, Update and
 * Delete stamp the control fields and then pass the column values to the matching stored
 * procedure. Each public static reader opens and disposes its own context and delegates to an
 * internal overload that takes a caller's context, so several steps can share one. Invoice
 * numbering and the creation of call-sheet detail rows both depend on SystemDefault settings.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Data.Services.Common;
using bravator;
using bravator.Helpers;
using System.ComponentModel.DataAnnotations;

namespace bravator.Models
{
	/// <summary>
	/// Entity for dbo.Invoices, keyed on nInvoiceUID both for LINQ to SQL (IsPrimaryKey on the
	/// column) and for data-service clients (DataServiceKey); base-class members such as TableName
	/// and the stamp fields are overridden here with this table's values.
	/// </summary>
	[DataServiceKey("nInvoiceUID")]
	[Table(Name = "dbo.Invoices")]
	public class Invoice : MetTrackModel
	{
		/// <summary>
		/// Backing field for the key: the constructor sets it to GuidNewRecord, and Insert replaces
		/// it with the value the insert procedure returns.
		/// </summary>
		private System.Guid _nInvoiceUID;

		private System.Guid _nFacilityUID;

		/// <summary>
		/// Nullable facility key for the ship-to address; it shares the Facilities table with
		/// _nFacilityUID and _nWorkingFacilityUID, and the ShipTo association joins on it.
		/// </summary>
		private System.Nullable<System.Guid> _nShipToUID;

		private System.Nullable<System.Guid> _nJobNumberUID;

		private System.Guid _nWorkingFacilityUID;

		private System.Nullable<System.Guid> _nShipmentUID;

		private string _cInvoiceNo;

		private string _cStatus;

		private string _cAccountType;

		private string _cFOB;

		private System.Nullable<decimal> _nDiscount;

		/// <summary>
		/// Tax and VAT rates and amounts are held with three decimal places in the database, while
		/// the money fields such as _nInvoiceAmount use two.
		/// </summary>
		private System.Nullable<decimal> _nTaxRate;

		private System.Nullable<decimal> _nTaxAmount;

		private System.Nullable<decimal> _nInvoiceAmount;

		private System.Nullable<decimal> _nDiscountAmount;

		private System.Nullable<decimal> _nPaidAmount;

		private System.Nullable<decimal> _nBalance;

		private System.Nullable<decimal> _nShippingCost;

		private System.Nullable<decimal> _nHandlingCost;

		private System.Nullable<decimal> _nVATRate;

		private System.Nullable<decimal> _nVATAmount;

		private System.Nullable<System.DateTime> _tInvoiceDate;
		
		/// <summary>
		/// Unlike _lActive and the other int flags below, these two are nullable, so a row may
		/// carry no value at all for billed or closed.
		/// </summary>
		private System.Nullable<int> _lBilled;

		private System.Nullable<int> _lClosed;

		private string _mNotes;
		
		private int _lActive;

		private int _lDeleted;

		private int _lApproved;

		private int _lAdded;

		private System.Guid _nAddFacilityUID;

		private System.Guid _nAddUserUID;

		private System.DateTime _tAddTime;

		private System.Guid _nUpdateFacilityUID;

		private System.Guid _nUpdateUserUID;

		private System.DateTime _tUpdateTime;

		private System.DateTime _tMobileTime;

		private System.Nullable<System.DateTime> _tSystemUpdateTime;

		private System.Nullable<System.Guid> _nImportUID;

		/// <summary>
		/// Backing fields for the associations; the association setters write only these and leave
		/// the matching key fields unchanged.
		/// </summary>
		private JobNumber _JobNumber;

		private Shipment _Shipment;

		private Facility _Facility;

		private Facility _WorkingFacility;

		private Facility _ShipTo;

		/// <summary>
		/// Registers a type description provider so that TypeDescriptor, and the validation that
		/// reads attributes through it, also sees metadata declared on any class named by a
		/// MetadataType attribute for Invoice; it runs once per type, before first use.
		/// </summary>
		static Invoice()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Invoice)), typeof(Invoice));
		}

		public Invoice()
		{
			// A new object starts with the GuidNewRecord key rather than Guid.Empty; CreateDetails
			// falls back to the same value for detail rows that have no invoice key.
			nInvoiceUID = GuidHelper.KnownGuids.GuidNewRecord;
		}
		
		/// <summary>
		/// Table and key names are returned as literals for the base class; the Json and Script
		/// ignore attributes keep these helpers out of serialized output.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName
		{
			get
			{
				return "Invoices";
			}
		}
		
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName
		{
			get
			{
				return "nInvoiceUID";
			}
		}
		
		/// <summary>
		/// Exposes the typed key to base-class code that works with any model; it reads the same
		/// field as nInvoiceUID, so it changes once Insert assigns the new key.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
		public override Guid PrimaryKey
		{
			get
			{
				return this.nInvoiceUID;
			}
		}
		
		/// <summary>
		/// Opens a short-lived context just for this read; the returned object stays usable after
		/// the context is disposed because FirstOrDefault has already materialized it.
		/// </summary>
		public static Invoice Retrieve(System.Guid id)
		{
            using (var db = new CymeToDataContext())
                return Retrieve(id, db);
		}
		
		internal static Invoice Retrieve(System.Guid id, CymeToDataContext db)
		{			
			// The RETRIEVE procedure's result is read with FirstOrDefault, so an unknown id gives
			// null rather than an exception, and extra rows beyond the first are ignored.
			return db.spl_Invoices_RETRIEVE(id).FirstOrDefault();
		}
		
		/// <summary>
		/// The context is disposed when this returns, which works only because the internal
		/// overload has already copied the rows into a list.
		/// </summary>
		public static IQueryable<Invoice> GetList(bool includeInactive = false)
		{
            using (var db = new CymeToDataContext())
                return GetList(includeInactive, db);
		}
		
		internal static IQueryable<Invoice> GetList(bool includeInactive, CymeToDataContext db)
		{		
			// The flag is converted to 1 or 0 for the procedure; ToList runs the procedure now, so
			// the returned IQueryable is an in-memory list and later LINQ operators run in memory,
			// not as SQL.
			return db.spl_Invoices_LIST(includeInactive == true ? 1 : 0).ToList().AsQueryable();
		}
		
		/// <summary>
		/// Same life cycle as the other public readers: one context per call, with the results
		/// fully read before it is disposed.
		/// </summary>
		public static IEnumerable<Invoice> GetList(Expression<Func<Invoice, bool>> predicate, bool includeInactive = false)
		{
            using (var db = new CymeToDataContext())
                return GetList(predicate, includeInactive, db);
		}
		
		internal static IEnumerable<Invoice> GetList(Expression<Func<Invoice, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{	
			// With includeInactive set, the caller's predicate alone decides the rows, so deleted
			// and inactive invoices are returned too.
			if (includeInactive)
			{
				var obs = (from ob in db.Invoices.Where(predicate) select ob);

				return obs.ToList();
			}
			else
			{
				// Otherwise rows must have lDeleted equal to 0 and any non-zero lActive; both
				// Where clauses are translated into a single SQL query, and ToList runs it while
				// the context is still open.
				var obs = from ob in db.Invoices.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select ob;

				return obs.ToList();
			}		
		}
		
		internal override System.Guid Insert(CymeToDataContext db)
		{	
			// Stamping comes first because the add-stamp fields read further down in the argument
			// list must hold their stamped values when the procedure is called.
			this.UpdateControlFields(db, StampType.AddStamp);

            // Seeded with GuidNewRecord and passed by ref, so the insert procedure can write the
            // generated key back into it.
            System.Guid? newId = GuidHelper.KnownGuids.GuidNewRecord;

			// Only the add-stamp user and facility are passed; tAddTime and the update-stamp
			// fields are not arguments of the insert procedure.
			db.spl_Invoices_INSERT(this.nFacilityUID, this.nShipToUID, this.nJobNumberUID, this.nWorkingFacilityUID, this.nShipmentUID, this.cInvoiceNo, this.cStatus, this.cAccountType, this.cFOB, this.nDiscount, this.nTaxRate, this.nTaxAmount, this.nInvoiceAmount, this.nDiscountAmount, this.nPaidAmount, this.nBalance, this.nShippingCost, this.nHandlingCost, this.nVATRate, this.nVATAmount, this.tInvoiceDate, this.lBilled, this.lClosed, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newId);
			
			// The object takes the new key at once, so PrimaryKey and later Update or Delete calls
			// target the inserted row; if the procedure leaves newId null, .Value throws
			// InvalidOperationException before anything is assigned.
			this.nInvoiceUID = newId.Value;

			return newId.Value;
		}
		
		internal override bool Update(CymeToDataContext db)
		{	
			// The update stamp is applied before the call so that nUpdateFacilityUID and
			// nUpdateUserUID carry the stamped values into the procedure.
			this.UpdateControlFields(db, StampType.UpdateStamp);

			// Every data column is written back, not only the changed ones, with nInvoiceUID
			// choosing the row; the add-stamp fields are not sent, so the original creator is
			// kept.
			db.spl_Invoices_UPDATE(this.nInvoiceUID, this.nFacilityUID, this.nShipToUID, this.nJobNumberUID, this.nWorkingFacilityUID, this.nShipmentUID, this.cInvoiceNo, this.cStatus, this.cAccountType, this.cFOB, this.nDiscount, this.nTaxRate, this.nTaxAmount, this.nInvoiceAmount, this.nDiscountAmount, this.nPaidAmount, this.nBalance, this.nShippingCost, this.nHandlingCost, this.nVATRate, this.nVATAmount, this.tInvoiceDate, this.lBilled, this.lClosed, this.mNotes, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			
			// This method has no false path: it returns true whenever the procedure call does not
			// throw, and errors reach the caller only as exceptions.
			return true;
        }

		internal override byte Delete(CymeToDataContext db)
		{
			// Starts at 0 and is passed by ref; the value returned is whatever the delete
			// procedure leaves in it, or 0 if it does not set it.
			byte? responseCode = 0;

			// The update user and facility are passed with the key, so the values they hold must
			// be current before Delete is called; nothing here stamps them.
			db.spl_Invoices_DELETE(this.nInvoiceUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref responseCode);

			return responseCode.Value;
		}
		
		[Required]
		[Column(Storage="_nInvoiceUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nInvoiceUID
		{
			get
			{
				return this._nInvoiceUID;
			}
			set
			{
				// Each setter follows the same pattern: an equal value raises no events, and for a
				// real change SendPropertyChanging fires before the field is written and
				// SendPropertyChanged, with the property name, fires after it.
				if ((this._nInvoiceUID != value))
				{
					this.SendPropertyChanging();
					this._nInvoiceUID = value;
					this.SendPropertyChanged("nInvoiceUID");					
				}
			}
		}
		
		[bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
		[Required]
		[Column(Storage="_nFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nFacilityUID
		{
			get
			{
				return this._nFacilityUID;
			}
			set
			{
				if ((this._nFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nFacilityUID = value;
					this.SendPropertyChanged("nFacilityUID");					
				}
			}
		}
		
		/// <summary>
		/// Nullable keys compare through lifted !=, so null to null raises no events, while null to
		/// a value or a value to null does.
		/// </summary>
		[bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
		[Column(Storage="_nShipToUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nShipToUID
		{
			get
			{
				return this._nShipToUID;
			}
			set
			{
				if ((this._nShipToUID != value))
				{
					this.SendPropertyChanging();
					this._nShipToUID = value;
					this.SendPropertyChanged("nShipToUID");					
				}
			}
		}
		
		[bravator.Helpers.ForeignKey("JobNumber", "JobNumbers", "nJobNumberUID")]
		[Column(Storage="_nJobNumberUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nJobNumberUID
		{
			get
			{
				return this._nJobNumberUID;
			}
			set
			{
				if ((this._nJobNumberUID != value))
				{
					this.SendPropertyChanging();
					this._nJobNumberUID = value;
					this.SendPropertyChanged("nJobNumberUID");					
				}
			}
		}
		
		/// <summary>
		/// A second required facility key next to nFacilityUID; the WorkingFacility association
		/// joins it to the Facilities table's nFacilityUID.
		/// </summary>
		[bravator.Helpers.ForeignKey("Facility", "Facilities", "nFacilityUID")]
		[Required]
		[Column(Storage="_nWorkingFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nWorkingFacilityUID
		{
			get
			{
				return this._nWorkingFacilityUID;
			}
			set
			{
				if ((this._nWorkingFacilityUID != value))
				{
					this.SendPropertyChanging();
					this._nWorkingFacilityUID = value;
					this.SendPropertyChanged("nWorkingFacilityUID");					
				}
			}
		}
		
		[bravator.Helpers.ForeignKey("Shipment", "Shipments", "nShipmentUID")]
		[Column(Storage="_nShipmentUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nShipmentUID
		{
			get
			{
				return this._nShipmentUID;
			}
			set
			{
				if ((this._nShipmentUID != value))
				{
					this.SendPropertyChanging();
					this._nShipmentUID = value;
					this.SendPropertyChanged("nShipmentUID");					
				}
			}
		}
		
		/// <summary>
		/// StringLength(50) matches the NVarChar(50) column, so validation can reject long values
		/// before the database would truncate or refuse them.
		/// </summary>
		[Column(Storage="_cInvoiceNo", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cInvoiceNo
		{
			get
			{
				return this._cInvoiceNo;
			}
			set
			{
				if ((this._cInvoiceNo != value))
				{
					this.SendPropertyChanging();
					this._cInvoiceNo = value;
					this.SendPropertyChanged("cInvoiceNo");					
				}
			}
		}
		
		[Column(Storage="_cStatus", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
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
		
		[Column(Storage="_cAccountType", DbType="NVarChar(50)", CanBeNull=true)]
		[StringLength(50)]
		public string cAccountType
		{
			get
			{
				return this._cAccountType;
			}
			set
			{
				if ((this._cAccountType != value))
				{
					this.SendPropertyChanging();
					this._cAccountType = value;
					this.SendPropertyChanged("cAccountType");					
				}
			}
		}
		
		[Column(Storage="_cFOB", DbType="NVarChar(100)", CanBeNull=true)]
		[StringLength(100)]
		public string cFOB
		{
			get
			{
				return this._cFOB;
			}
			set
			{
				if ((this._cFOB != value))
				{
					this.SendPropertyChanging();
					this._cFOB = value;
					this.SendPropertyChanged("cFOB");					
				}
			}
		}
		
		/// <summary>
		/// nDiscount and nDiscountAmount are separate columns; nothing in this class computes one
		/// from the other or from nInvoiceAmount.
		/// </summary>
		[Column(Storage="_nDiscount", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nDiscount
		{
			get
			{
				return this._nDiscount;
			}
			set
			{
				if ((this._nDiscount != value))
				{
					this.SendPropertyChanging();
					this._nDiscount = value;
					this.SendPropertyChanged("nDiscount");					
				}
			}
		}
		
		/// <summary>
		/// Declared as Decimal(12,3), so a rate such as 8.125 keeps its third decimal, whereas
		/// nInvoiceAmount rounds to two places in the database.
		/// </summary>
		[Column(Storage="_nTaxRate", DbType="Decimal(12,3)", CanBeNull=true)]
		public System.Nullable<decimal> nTaxRate
		{
			get
			{
				return this._nTaxRate;
			}
			set
			{
				if ((this._nTaxRate != value))
				{
					this.SendPropertyChanging();
					this._nTaxRate = value;
					this.SendPropertyChanged("nTaxRate");					
				}
			}
		}
		
		/// <summary>
		/// nTaxAmount is Decimal(18,3) while nVATAmount below is Decimal(10,3), so VAT amounts have
		/// a much smaller range in the database.
		/// </summary>
		[Column(Storage="_nTaxAmount", DbType="Decimal(18,3)", CanBeNull=true)]
		public System.Nullable<decimal> nTaxAmount
		{
			get
			{
				return this._nTaxAmount;
			}
			set
			{
				if ((this._nTaxAmount != value))
				{
					this.SendPropertyChanging();
					this._nTaxAmount = value;
					this.SendPropertyChanged("nTaxAmount");					
				}
			}
		}
		
		[Column(Storage="_nInvoiceAmount", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nInvoiceAmount
		{
			get
			{
				return this._nInvoiceAmount;
			}
			set
			{
				if ((this._nInvoiceAmount != value))
				{
					this.SendPropertyChanging();
					this._nInvoiceAmount = value;
					this.SendPropertyChanged("nInvoiceAmount");					
				}
			}
		}
		
		[Column(Storage="_nDiscountAmount", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nDiscountAmount
		{
			get
			{
				return this._nDiscountAmount;
			}
			set
			{
				if ((this._nDiscountAmount != value))
				{
					this.SendPropertyChanging();
					this._nDiscountAmount = value;
					this.SendPropertyChanged("nDiscountAmount");					
				}
			}
		}
		
		[Column(Storage="_nPaidAmount", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nPaidAmount
		{
			get
			{
				return this._nPaidAmount;
			}
			set
			{
				if ((this._nPaidAmount != value))
				{
					this.SendPropertyChanging();
					this._nPaidAmount = value;
					this.SendPropertyChanged("nPaidAmount");					
				}
			}
		}
		
		[Column(Storage="_nBalance", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nBalance
		{
			get
			{
				return this._nBalance;
			}
			set
			{
				if ((this._nBalance != value))
				{
					this.SendPropertyChanging();
					this._nBalance = value;
					this.SendPropertyChanged("nBalance");					
				}
			}
		}
		
		[Column(Storage="_nShippingCost", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nShippingCost
		{
			get
			{
				return this._nShippingCost;
			}
			set
			{
				if ((this._nShippingCost != value))
				{
					this.SendPropertyChanging();
					this._nShippingCost = value;
					this.SendPropertyChanged("nShippingCost");					
				}
			}
		}
		
		[Column(Storage="_nHandlingCost", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nHandlingCost
		{
			get
			{
				return this._nHandlingCost;
			}
			set
			{
				if ((this._nHandlingCost != value))
				{
					this.SendPropertyChanging();
					this._nHandlingCost = value;
					this.SendPropertyChanged("nHandlingCost");					
				}
			}
		}				
		
		[Column(Storage="_nVATRate", DbType="Decimal(10,3)", CanBeNull=true)]
		public System.Nullable<decimal> nVATRate
		{
			get
			{
				return this._nVATRate;
			}
			set
			{
				if ((this._nVATRate != value))
				{
					this.SendPropertyChanging();
					this._nVATRate = value;
					this.SendPropertyChanged("nVATRate");					
				}
			}
		}
		
		[Column(Storage="_nVATAmount", DbType="Decimal(10,3)", CanBeNull=true)]
		public System.Nullable<decimal> nVATAmount
		{
			get
			{
				return this._nVATAmount;
			}
			set
			{
				if ((this._nVATAmount != value))
				{
					this.SendPropertyChanging();
					this._nVATAmount = value;
					this.SendPropertyChanged("nVATAmount");					
				}
			}
		}				
		
		/// <summary>
		/// Nullable, so an invoice can be stored without a date; tAddTime and tUpdateTime record
		/// the stamps separately.
		/// </summary>
		[Column(Storage="_tInvoiceDate", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tInvoiceDate
		{
			get
			{
				return this._tInvoiceDate;
			}
			set
			{
				if ((this._tInvoiceDate != value))
				{
					this.SendPropertyChanging();
					this._tInvoiceDate = value;
					this.SendPropertyChanged("tInvoiceDate");					
				}
			}
		}
		
		/// <summary>
		/// Stored as a nullable int, not a bool, so these two columns have three states: null, 0 or
		/// another value.
		/// </summary>
		[Column(Storage="_lBilled", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lBilled
		{
			get
			{
				return this._lBilled;
			}
			set
			{
				if ((this._lBilled != value))
				{
					this.SendPropertyChanging();
					this._lBilled = value;
					this.SendPropertyChanged("lBilled");					
				}
			}
		}
		
		[Column(Storage="_lClosed", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lClosed
		{
			get
			{
				return this._lClosed;
			}
			set
			{
				if ((this._lClosed != value))
				{
					this.SendPropertyChanging();
					this._lClosed = value;
					this.SendPropertyChanged("lClosed");					
				}
			}
		}				
		
		[Column(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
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
		
		/// <summary>
		/// Overrides a base-class member so shared code can read the flag; GetList treats any
		/// non-zero value here as active.
		/// </summary>
		[Required]
		[Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		
		[Required]
		[Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
		/// The only nullable stamp field; neither Insert nor Update passes it to its procedure.
		/// </summary>
		[Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
		/// Optional key stored and sent with both Insert and Update, so a value set here is kept
		/// across saves.
		/// </summary>
		[Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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
		/// The association objects are skipped by both JSON serializers and hidden from
		/// IntelliSense; their setters assign without raising change events.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="JobNumber_Invoice", Storage="_JobNumber", ThisKey="nJobNumberUID", OtherKey="nJobNumberUID", IsForeignKey=true)]
		public JobNumber JobNumber
		{
			get
			{
				return this._JobNumber;
			}
			set
			{				
				this._JobNumber = value;
			}
		}
		
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Shipment_Invoice", Storage="_Shipment", ThisKey="nShipmentUID", OtherKey="nShipmentUID", IsForeignKey=true)]
		public Shipment Shipment
		{
			get
			{
				return this._Shipment;
			}
			set
			{				
				this._Shipment = value;
			}
		}
		
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Facility_Invoice", Storage="_Facility", ThisKey="nFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		public Facility Facility
		{
			get
			{
				return this._Facility;
			}
			set
			{				
				this._Facility = value;
			}
		}
		
		/// <summary>
		/// The Facility_Invoice, Facility_Invoice1 and Facility_Invoice2 associations all point at
		/// nFacilityUID in Facilities, each from a different key on this table.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Facility_Invoice1", Storage="_WorkingFacility", ThisKey="nWorkingFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		public Facility WorkingFacility
		{
			get
			{
				return this._WorkingFacility;
			}
			set
			{				
				this._WorkingFacility = value;
			}
		}
		
		/// <summary>
		/// ShipTo is optional, because nShipToUID is nullable, while Facility and WorkingFacility
		/// come from required keys.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        [EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Facility_Invoice2", Storage="_ShipTo", ThisKey="nShipToUID", OtherKey="nFacilityUID", IsForeignKey=true)]
		public Facility ShipTo
		{
			get
			{
				return this._ShipTo;
			}
			set
			{				
				this._ShipTo = value;
			}
		}
		
		/// <summary>
		/// Builds the next invoice number from three SystemDefault settings and hands the counting
		/// itself to Helper.GenerateCountNumber under the "INVOICE" counter name.
		/// </summary>
		public static string GenerateInvoiceNumber()
		{
            // A missing length setting falls back to the string "0", which parses, so the length
            // becomes 0 rather than the 10 below.
            string lenght = SystemDefault.GetValue("Invoice - Length", "0");
            string prefix = SystemDefault.GetValue("Invoice - Prefix", "");
            string suffix = SystemDefault.GetValue("Invoice - Suffix", "");

            int leng;
            // The length falls back to 10 only when the stored setting is not an integer; for
            // example "abc" gives 10, "8" gives 8 and an absent setting gives 0.
            if (!int.TryParse(lenght, out leng))
                leng = 10;

            // Prefix and suffix default to empty strings when their settings are absent.
            return Helper.GenerateCountNumber(prefix, suffix, "INVOICE", leng);
		}

        /// <summary>
        /// Adds InvoiceItemDetail rows for each call sheet on this invoice's active items that has
        /// no active detail row yet; it uses its own context and expects the invoice to already
        /// have its real key.
        /// </summary>
        public void CreateDetails()
        {
            // The whole step is skipped unless the billing setting is switched on, so calling this
            // method costs nothing when the feature is off.
            if (!SystemDefault.IsActive("Billing - Create Detail"))
                return;

            using (var db = new CymeToDataContext())
            {
                // A detail row with no invoice key is read as GuidNewRecord, so for an invoice
                // whose key is still GuidNewRecord such rows count as its existing details.
                var fds = db.InvoiceItemDetails.Where(items => ((items.nInvoiceUID ?? GuidHelper.KnownGuids.GuidNewRecord) == this.nInvoiceUID) && items.lActive != 0 && items.lDeleted == 0).ToList();

                // Only active, undeleted items are read, so a call sheet on a deleted item gets no
                // new detail rows.
                var items = db.InvoiceItems.Where(ii => ii.nInvoiceUID == nInvoiceUID && ii.lActive != 0 && ii.lDeleted == 0).ToList();
                var costedCallSheets = new HashSet<Guid>();

                // Items without a call sheet are skipped; for the rest, the first test
                // short-circuits, so a call sheet that already has details never enters the costed
                // set.
                foreach (var item in items)
                {
                    if (item.nCallSheetUID != null)
                    {
                        // The existing-detail list is loaded once before the loop, so call sheets
                        // costed in this loop are tracked separately; two items with the same call
                        // sheet share one set of detail rows.
                        if (fds.FirstOrDefault(x => x.nCallSheetUID == item.nCallSheetUID) == null && costedCallSheets.Add(item.nCallSheetUID.Value))
                        {
                            // Filled through the ref argument with the detail rows that
                            // Funding.GetCallSheetCost produces for one call sheet.
                            var effort = new List<InvoiceItemDetail>();
                            // get call sheet cost
                            Funding.GetCallSheetCost(item.nCallSheetUID.Value, ref effort, true);
                            foreach (var f in effort)
                            {
                                // Each generated row is tied to this invoice before it is saved,
                                // so a later call finds it in the existing-detail list and does
                                // not cost that call sheet again.
                                f.nInvoiceUID = this.nInvoiceUID;
                                // Rows are inserted one at a time through the same context, so any
                                // rows saved before a failing insert stay saved.
                                f.Insert(db);
                            }
                        }
                    }
                }
            }
        }
	}
}

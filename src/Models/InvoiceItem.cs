/*
 * Maps one invoice line row for LINQ to SQL and routes most reads and all writes through stored
 * procedures on a CymeToDataContext. Each public Retrieve or GetList overload opens its own
 * context, calls the internal overload with that context, and disposes it when the call returns.
 * Callers that already hold a context can call the internal overloads directly and share it across
 * several calls. Insert and Update first stamp control fields through UpdateControlFields, then
 * pass the persisted columns to a procedure. Column setters raise changing and changed
 * notifications only when the new value differs; association setters only store a reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using bravator.Helpers;
using Newtonsoft.Json;
using Fluke.Calibration.Logger;
using System.Data.Services.Common;

namespace bravator.Models
{
    /// <summary>
    /// LINQ to SQL maps this type to dbo.InvoiceItems, and DataServiceKey tells a data service to
    /// use nInvoiceItemUID as the entity key.
    /// </summary>
    [Table(Name = "dbo.InvoiceItems")]
    [DataServiceKey("nInvoiceItemUID")]
    public class InvoiceItem : MetTrackModel
    {
        /// <summary>
        /// Runs once before the type is first used, so TypeDescriptor lookups for InvoiceItem also
        /// see attributes declared on any associated metadata class, such as DataAnnotations rules.
        /// </summary>
        static InvoiceItem()
        {
            TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(InvoiceItem)), typeof(InvoiceItem));
        }

        /// <summary>
        /// A new instance carries the GuidNewRecord marker as its key until Insert replaces it with
        /// the id that the insert procedure returns.
        /// </summary>
        public InvoiceItem() : base()
        {
            this.nInvoiceItemUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These three overrides give the base class this type's table name, key column name and
        /// key value. They are kept out of Newtonsoft and JavaScriptSerializer output because they
        /// describe the mapping rather than row data.
        /// </summary>
        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName { get { return "InvoiceItems"; } }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName { get { return "nInvoiceItemUID"; } }

        [JsonIgnore]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override Guid PrimaryKey { get { return this.nInvoiceItemUID; } }


        /// <summary>
        /// FirstOrDefault in the internal overload builds the object before the context is
        /// disposed, so the caller gets a usable instance, or null if no row matches.
        /// </summary>
        public static InvoiceItem Retrieve(Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return InvoiceItem.Retrieve(id, db);
            }
        }

        /// <summary>
        /// Takes the first row the retrieve procedure returns and ignores any others; the result is
        /// null if the procedure returns nothing.
        /// </summary>
        internal static InvoiceItem Retrieve(Guid id, CymeToDataContext db)
        {
			return db.spl_InvoiceItems_RETRIEVE(id).FirstOrDefault();
        }

        /// <summary>
        /// The internal overload calls ToList before this context is disposed, so the returned
        /// IQueryable wraps an in-memory list. Any further LINQ runs in memory and never reaches
        /// the disposed context.
        /// </summary>
        public static IQueryable<InvoiceItem> GetList(bool includeInactive = false)
        {

            using (CymeToDataContext db = new CymeToDataContext())
            {
                return InvoiceItem.GetList(includeInactive, db);
            }
        }

        /// <summary>
        /// The flag is sent to the procedure as an int, 1 or 0, and the procedure decides which
        /// rows count as inactive. AsQueryable over the materialized list gives LINQ to Objects,
        /// not a deferred database query.
        /// </summary>
        internal static IQueryable<InvoiceItem> GetList(bool includeInactive, CymeToDataContext db)
        {
			return db.spl_InvoiceItems_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
        }

        /// <summary>
        /// Takes an expression rather than a delegate so the predicate can be translated to SQL
        /// against the InvoiceItems table.
        /// </summary>
        public static IEnumerable<InvoiceItem> GetList(Expression<Func<InvoiceItem, bool>> predicate,  bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return InvoiceItem.GetList(predicate, includeInactive, db);
            }
        }

        /// <summary>
        /// Queries the mapped table directly rather than the list procedure. With includeInactive
        /// true, only the caller's predicate applies, so deleted and inactive rows are returned
        /// too. Otherwise a row is kept only if lDeleted is exactly 0 and lActive is any nonzero
        /// value. For example, lActive 2 with lDeleted 0 is kept, and lActive 1 with lDeleted 1 is
        /// dropped. ToList runs the query while db is still open.
        /// </summary>
        internal static IEnumerable<InvoiceItem> GetList(Expression<Func<InvoiceItem, bool>> predicate, bool includeInactive, CymeToDataContext db)
        {
            if(includeInactive)
            {
                var results = db.InvoiceItems.Where(predicate).Select(ob => ob);
                return results.ToList();
            }
            else
            {
                var results = db.InvoiceItems.Where(predicate).Where(w=>w.lDeleted == 0 && w.lActive != 0).Select(ob => ob);
                return results.ToList();
            }
            
        }

        

        /// <summary>
        /// AddStamp is applied before the procedure call so the add-side control fields it sends
        /// are current. The key is not passed in. Instead, newid starts as the GuidNewRecord
        /// marker, goes to the procedure by ref, and its output becomes this object's key and the
        /// return value.
        /// </summary>
        internal override Guid Insert(CymeToDataContext db)
        {
			this.UpdateControlFields(db, StampType.AddStamp);
			Guid? newid = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_InvoiceItems_INSERT(this.nInvoiceUID, this.nCallSheetUID, this.nPartUID, this.nLaborUID, this.nJobNumberUID, this.nAdjustedByUID, this.nCost, this.nQuantity, this.nTaxRate, this.nExtendedAmount, this.lTaxable, this.nDiscount, this.cDescription, this.cTransActionType, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref newid);
			// If the procedure leaves the output null, .Value throws InvalidOperationException.
			this.nInvoiceItemUID = newid.Value;
			return newid.Value;
        }

        /// <summary>
        /// Stamps with UpdateStamp and sends the update-side user and facility instead of the
        /// add-side ones. The key identifies the row. The method returns true whenever the call
        /// completes, so a failure shows up only as an exception from the procedure call.
        /// </summary>
        internal override bool Update(CymeToDataContext db)
        {
            this.UpdateControlFields(db, StampType.UpdateStamp);

			// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not passed to this
			// procedure or to the insert procedure. Values set on those properties are not written
			// by these calls.
			db.spl_InvoiceItems_UPDATE(this.nInvoiceItemUID, this.nInvoiceUID, this.nCallSheetUID, this.nPartUID, this.nLaborUID, this.nJobNumberUID, this.nAdjustedByUID, this.nCost, this.nQuantity, this.nTaxRate, this.nExtendedAmount, this.lTaxable, this.nDiscount, this.cDescription, this.cTransActionType, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
			return (true);
        }

        /// <summary>
        /// Control fields are not stamped here. The procedure receives whatever nUpdateUserUID and
        /// nUpdateFacilityUID the object already holds, so set them before calling Delete if they
        /// matter. The byte result is the procedure's output parameter, and .Value throws if the
        /// procedure leaves it null.
        /// </summary>
        internal override byte Delete(CymeToDataContext db)
        {
			byte? ret = 0;
			db.spl_InvoiceItems_DELETE(this.nInvoiceItemUID,this.nUpdateUserUID, this.nUpdateFacilityUID, ref ret);
			return ret.Value;
        }
		/// <summary>
		/// Backing fields for the mapped columns. The Column attributes below name them as Storage,
		/// so LINQ to SQL fills them directly when it reads rows, without going through the
		/// setters.
		/// </summary>
		private System.Guid _nInvoiceItemUID;
		
		private System.Guid _nInvoiceUID;
		
		private System.Nullable<System.Guid> _nCallSheetUID;
		
		private System.Nullable<System.Guid> _nPartUID;
		
		private System.Nullable<System.Guid> _nLaborUID;
		
		private System.Nullable<System.Guid> _nJobNumberUID;
		
		private System.Nullable<System.Guid> _nAdjustedByUID;
		
		private System.Nullable<decimal> _nCost;
		
		private System.Nullable<decimal> _nQuantity;
		
		private System.Nullable<decimal> _nTaxRate;
		
		private System.Nullable<decimal> _nExtendedAmount;
		
		private System.Nullable<int> _lTaxable;
		
		private System.Nullable<decimal> _nDiscount;
		
		private string _cDescription;
		
		private string _cTransActionType;
		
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
		/// Backing fields for related entities. Only the association properties at the end of the
		/// class set them.
		/// </summary>
		private Invoice _Invoice;
		
		private JobNumber _JobNumber;
		
		private Labor _Labor;
		
		private User _AdjustedBy;

		private CallSheet _CallSheet;

		private Part _Part;

		/// <summary>
		/// UpdateCheck.Never keeps the key out of optimistic concurrency comparisons. Each column
		/// setter follows the same order: SendPropertyChanging before the assignment and
		/// SendPropertyChanged after it, both skipped when the value is unchanged.
		/// </summary>
		[Required()]
		[Column(Storage="_nInvoiceItemUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nInvoiceItemUID
		{
			get
			{
				return this._nInvoiceItemUID;
			}
			set
			{
				if ((this._nInvoiceItemUID != value))
				{
					this.SendPropertyChanging();
					this._nInvoiceItemUID = value;
					this.SendPropertyChanged("nInvoiceItemUID");
				}
			}
		}

		/// <summary>
		/// The custom ForeignKey attribute records the related entity, its table and its key
		/// column. This link is required and cannot be null, unlike the other foreign keys.
		/// </summary>
		[bravator.Helpers.ForeignKey("Invoice", "Invoices", "nInvoiceUID")]
		[Required()]
		[Column(Storage="_nInvoiceUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nInvoiceUID
		{
			get
			{
				return this._nInvoiceUID;
			}
			set
			{
				if ((this._nInvoiceUID != value))
				{
					this.SendPropertyChanging();
					this._nInvoiceUID = value;
					this.SendPropertyChanged("nInvoiceUID");
				}
			}
		}

		/// <summary>
		/// For nullable Guids the inequality check is lifted. Assigning null over null raises no
		/// notification, while null over a value does.
		/// </summary>
		[bravator.Helpers.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
		[Column(Storage="_nCallSheetUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nCallSheetUID
		{
			get
			{
				return this._nCallSheetUID;
			}
			set
			{
				if ((this._nCallSheetUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetUID = value;
					this.SendPropertyChanged("nCallSheetUID");
				}
			}
		}

		[bravator.Helpers.ForeignKey("Part", "Parts", "nPartUID")]
		[Column(Storage="_nPartUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nPartUID
		{
			get
			{
				return this._nPartUID;
			}
			set
			{
				if ((this._nPartUID != value))
				{
					this.SendPropertyChanging();
					this._nPartUID = value;
					this.SendPropertyChanged("nPartUID");
				}
			}
		}

		[bravator.Helpers.ForeignKey("Labor", "Labor", "nLaborUID")]
		[Column(Storage="_nLaborUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nLaborUID
		{
			get
			{
				return this._nLaborUID;
			}
			set
			{
				if ((this._nLaborUID != value))
				{
					this.SendPropertyChanging();
					this._nLaborUID = value;
					this.SendPropertyChanged("nLaborUID");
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
		/// This foreign key points at Users through the column nUserUID, whose name differs from
		/// this property's name. The AdjustedBy association uses the same pairing.
		/// </summary>
		[bravator.Helpers.ForeignKey("User", "Users", "nUserUID")]
		[Column(Storage="_nAdjustedByUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public System.Nullable<System.Guid> nAdjustedByUID
		{
			get
			{
				return this._nAdjustedByUID;
			}
			set
			{
				if ((this._nAdjustedByUID != value))
				{
					this.SendPropertyChanging();
					this._nAdjustedByUID = value;
					this.SendPropertyChanged("nAdjustedByUID");
				}
			}
		}

		/// <summary>
		/// Decimal(12,2) allows up to 10 digits before the decimal point and 2 after it.
		/// </summary>
		[Column(Storage="_nCost", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nCost
		{
			get
			{
				return this._nCost;
			}
			set
			{
				if ((this._nCost != value))
				{
					this.SendPropertyChanging();
					this._nCost = value;
					this.SendPropertyChanged("nCost");
				}
			}
		}

		/// <summary>
		/// Quantity allows a wider range than the money columns: Decimal(18,2) permits up to 16
		/// integer digits.
		/// </summary>
		[Column(Storage="_nQuantity", DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nQuantity
		{
			get
			{
				return this._nQuantity;
			}
			set
			{
				if ((this._nQuantity != value))
				{
					this.SendPropertyChanging();
					this._nQuantity = value;
					this.SendPropertyChanged("nQuantity");
				}
			}
		}

		/// <summary>
		/// Three decimal places let a rate such as 0.075 be stored exactly.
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
		/// Nothing in this class computes the extended amount from cost, quantity, tax rate or
		/// discount. It holds whatever the caller assigns.
		/// </summary>
		[Column(Storage="_nExtendedAmount", DbType="Decimal(12,2)", CanBeNull=true)]
		public System.Nullable<decimal> nExtendedAmount
		{
			get
			{
				return this._nExtendedAmount;
			}
			set
			{
				if ((this._nExtendedAmount != value))
				{
					this.SendPropertyChanging();
					this._nExtendedAmount = value;
					this.SendPropertyChanged("nExtendedAmount");
				}
			}
		}

		/// <summary>
		/// Unlike the int flags below, this flag is nullable, so it can be unset as well as 0 or
		/// nonzero.
		/// </summary>
		[Column(Storage="_lTaxable", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lTaxable
		{
			get
			{
				return this._lTaxable;
			}
			set
			{
				if ((this._lTaxable != value))
				{
					this.SendPropertyChanging();
					this._lTaxable = value;
					this.SendPropertyChanged("lTaxable");
				}
			}
		}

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
		/// StringLength matches the NVarChar(100) column for DataAnnotations validation. The setter
		/// itself does not enforce the length.
		/// </summary>
		[StringLength(100)]
		[Column(Storage="_cDescription", DbType="NVarChar(100)", CanBeNull=true)]
		public string cDescription
		{
			get
			{
				return this._cDescription;
			}
			set
			{
				if ((this._cDescription != value))
				{
					this.SendPropertyChanging();
					this._cDescription = value;
					this.SendPropertyChanged("cDescription");
				}
			}
		}

		/// <summary>
		/// The 50-character limit is checked only by validation that reads StringLength, not by the
		/// setter.
		/// </summary>
		[StringLength(50)]
		[Column(Storage="_cTransActionType", DbType="NVarChar(50)", CanBeNull=true)]
		public string cTransActionType
		{
			get
			{
				return this._cTransActionType;
			}
			set
			{
				if ((this._cTransActionType != value))
				{
					this.SendPropertyChanging();
					this._cTransActionType = value;
					this.SendPropertyChanged("cTransActionType");
				}
			}
		}

		/// <summary>
		/// The filtered predicate GetList treats any nonzero value here as active.
		/// </summary>
		[Required()]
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

		/// <summary>
		/// The filtered predicate GetList keeps a row only when this is exactly 0.
		/// </summary>
		[Required()]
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

		[Required()]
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

		[Required()]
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

		/// <summary>
		/// The add-side user and facility are sent only by Insert, and the update-side pair only by
		/// Update and Delete.
		/// </summary>
		[Required()]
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

		[Required()]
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

		/// <summary>
		/// Although the column is NOT NULL, the insert procedure is not given this value.
		/// </summary>
		[Required()]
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

		[Required()]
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

		[Required()]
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

		[Required()]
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

		[Required()]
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
		/// Nullable, unlike the other time columns.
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
		/// Sent to both the insert and update procedures, so it is written on every save.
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
		/// Association setters store the reference only. Assigning Invoice does not change
		/// nInvoiceUID or raise notifications, so change the key property to move the stored link.
		/// All six associations are hidden from JSON, script serialization and the editor.
		/// </summary>
		[JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Invoice_InvoiceItem", Storage="_Invoice", ThisKey="nInvoiceUID", OtherKey="nInvoiceUID", IsForeignKey=true)]
		public Invoice Invoice
		{
			get
			{
				return this._Invoice;
			}
			set
			{
				this._Invoice = value;
			}
		}

		[JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="JobNumber_InvoiceItem", Storage="_JobNumber", ThisKey="nJobNumberUID", OtherKey="nJobNumberUID", IsForeignKey=true)]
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

		[JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Labor_InvoiceItem", Storage="_Labor", ThisKey="nLaborUID", OtherKey="nLaborUID", IsForeignKey=true)]
		public Labor Labor
		{
			get
			{
				return this._Labor;
			}
			set
			{
				this._Labor = value;
			}
		}

		/// <summary>
		/// This association joins nAdjustedByUID on this row to nUserUID on User.
		/// </summary>
		[JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="User_InvoiceItem", Storage="_AdjustedBy", ThisKey="nAdjustedByUID", OtherKey="nUserUID", IsForeignKey=true)]
		public User AdjustedBy
		{
			get
			{
				return this._AdjustedBy;
			}
			set
			{
				this._AdjustedBy = value;
			}
		}

		[JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="CallSheet_InvoiceItem", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
		public CallSheet CallSheet
		{
			get
			{
				return this._CallSheet;
			}
			set
			{
				this._CallSheet = value;
			}
		}

		/// <summary>
		/// The last association, Part, follows the same pattern: it joins nPartUID on both sides
		/// and its setter stores the reference without touching nPartUID.
		/// </summary>
		[JsonIgnore()]
		[System.Web.Script.Serialization.ScriptIgnore()]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.Association(Name="Part_InvoiceItem", Storage="_Part", ThisKey="nPartUID", OtherKey="nPartUID", IsForeignKey=true)]
		public Part Part
		{
			get
			{
				return this._Part;
			}
			set
			{
				this._Part = value;
			}
		}
	}

}

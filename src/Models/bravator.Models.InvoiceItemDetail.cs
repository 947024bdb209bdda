/*
 * Maps one row of dbo.InvoiceItemDetails to an object, reading and writing it through
 * CymeToDataContext, mostly via stored procedures. The static Retrieve and GetList overloads come
 * in pairs. The public one opens and disposes its own context, while the internal one works on a
 * caller's context and materializes results before returning, so disposal cannot cut the query
 * off. Insert and Update stamp audit fields through the base class's UpdateControlFields, then
 * pass the column properties one by one to the matching procedure. Insert reads the new key back
 * through a ref argument. Every column setter follows the same order of hooks and notifications,
 * and the four association properties only hold whatever object is assigned to them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;
using bravator.Helpers;

#pragma warning disable 1591

namespace bravator.Models
{
	[DataServiceKey( "nInvoiceItemDetailUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceItemDetails")]
	public partial class InvoiceItemDetail : MetTrackModel
	{
		
		/// <summary>
		/// Runs once before the first use of the type and registers a description provider, so
		/// TypeDescriptor lookups also see attributes from any metadata class linked to this type
		/// through MetadataTypeAttribute, not only those declared here.
		/// </summary>
		static InvoiceItemDetail()
		{
			TypeDescriptor.AddProvider(new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(InvoiceItemDetail)), typeof(InvoiceItemDetail));
		}

		public InvoiceItemDetail()
		{
			// New objects start with GuidHelper.KnownGuids.GuidNewRecord as their key rather than
			// a fresh Guid. Insert passes that same marker to the insert procedure and replaces
			// the key with the value it hands back, so until then PrimaryKey returns the marker
			// for every unsaved item.
			nInvoiceItemDetailUID = GuidHelper.KnownGuids.GuidNewRecord;
		}
		
		/// <summary>
		/// These three overrides give the base class the table name, key column name and key value
		/// as plain data. JsonIgnore and ScriptIgnore keep them out of both Json.NET and
		/// JavaScriptSerializer output. The name strings must stay in step with the Table and
		/// Column attributes.
		/// </summary>
		[Newtonsoft.Json.JsonIgnore]
		[ScriptIgnore]
		public override string TableName => "InvoiceItemDetails";
		
		[Newtonsoft.Json.JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName => "nInvoiceItemDetailUID";
		
		[Newtonsoft.Json.JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey => nInvoiceItemDetailUID;
		
		public static InvoiceItemDetail Retrieve(Guid id)
		{
			// This overload owns its context, and the using block disposes it on return. That is
			// harmless here because the inner call has already run the procedure and pulled out a
			// single row.
			using ( CymeToDataContext db = new CymeToDataContext() )
			{
				return Retrieve( id, db);
			}
		}
		//
		// returns target of the key. If the key is not found, InvoiceItemDetail will be null.
		//
		internal static InvoiceItemDetail Retrieve(Guid id, CymeToDataContext db)
		{
			// FirstOrDefault executes the RETRIEVE procedure and takes its first row. The result
			// is null when the key matches nothing, and any further rows are ignored.
			return ( from store in db.spl_InvoiceItemDetails_RETRIEVE( id ) select store ).FirstOrDefault();
		}
		
		//
		// returns coll of all records. Default is to not return inactive records.
		//
		public static IQueryable<InvoiceItemDetail> GetList(Boolean includeInactive = false )
		{
			// The context is disposed as soon as this returns, so this overload depends on the
			// inner call having already copied the rows into memory.
			using ( CymeToDataContext db = new CymeToDataContext() )
			{
				return GetList(includeInactive, db);
			}
		}
		
		//
		// returns coll of all records. Default is to not return inactive records.
		//
		internal static IQueryable<InvoiceItemDetail> GetList(Boolean includeInactive, CymeToDataContext db)
		{
			// The procedure takes an int flag rather than a bool: false becomes 0 and true becomes
			// 1. Which rows count as inactive is decided inside the procedure, not here.
			var lou = from store in db.spl_InvoiceItemDetails_LIST( includeInactive == false ? 0 : 1 )
							  select store;

			// ToList runs the procedure and copies every row into memory before the context can be
			// disposed. AsQueryable then wraps that list, so any Where or OrderBy a caller adds
			// runs in memory with LINQ to Objects rather than being sent to SQL.
			return lou.ToList().AsQueryable();
		}

		/// <summary>
		/// Takes an expression tree rather than a delegate, so LINQ to SQL can translate the
		/// predicate into SQL. A predicate it cannot translate fails when the inner call runs the
		/// query.
		/// </summary>
		public static IEnumerable<InvoiceItemDetail> GetList( System.Linq.Expressions.Expression<Func<InvoiceItemDetail,bool>> predicate, Boolean includeInactive = false)
		{
			using ( CymeToDataContext db = new CymeToDataContext() )
			{
				// The context is disposed after this returns; the inner overload has already built
				// a List, so the result is unaffected.
				return GetList( predicate, includeInactive, db);
			}
		}
		
		/// <summary>
		/// Unlike the parameterless GetList, this queries the mapped table directly instead of a
		/// stored procedure, so the active filter is written out in code below.
		/// </summary>
		internal static IEnumerable<InvoiceItemDetail> GetList( System.Linq.Expressions.Expression<Func<InvoiceItemDetail,bool>> predicate, Boolean includeInactive,CymeToDataContext db)
		{

			// With includeInactive true only the caller's predicate applies, so deleted and
			// inactive rows come back too.
			if ( includeInactive )
			{
				var locateThem = from iid in db.InvoiceItemDetails.Where(predicate)
							  select iid;

				return locateThem.ToList();
			}
			else
			{
				// An item counts as active when lDeleted is 0 and lActive is any non-zero value.
				// For example, lDeleted 0 with lActive 2 is returned, and lDeleted 0 with lActive
				// 0 is not. lDeleted 1 is never returned, whatever lActive holds.
				var locateThem = from iid in db.InvoiceItemDetails.Where(predicate).Where( w => w.lDeleted == 0 && w.lActive != 0)
							  select iid;

				// ToList runs the query now, so the list survives when the public overload
				// disposes the context.
				return locateThem.ToList();
			}			
			
		}
		
		internal override Guid Insert( CymeToDataContext db)
		{
			// Must run before the procedure call, so the add user and facility passed below carry
			// the new stamp rather than their earlier values.
			UpdateControlFields(db, StampType.AddStamp);

			// Declared nullable to match the procedure's ref output parameter. It starts as the
			// new-record marker and is overwritten by whatever the procedure writes back.
			Guid? nullGuid = GuidHelper.KnownGuids.GuidNewRecord;

			// Arguments are positional and must follow the procedure's parameter order exactly.
			// The key is not passed, nor are any of tAddTime, tUpdateTime, tMobileTime or
			// tSystemUpdateTime. Of the audit set, only the add user and facility go in.
			db.spl_InvoiceItemDetails_INSERT(nCallSheetUID
			,nInvoiceUID
			,nCallSheetPartLinkUID
			,nAdjustedByUID
			,nCost
			,nQuantity
			,nExtendedAmount
			,cDescription
			,cTransActionType
			,lActive
			,lDeleted
			,lApproved
			,lAdded
			,nAddFacilityUID
			,nAddUserUID
			,nImportUID
			,ref nullGuid);

			// The explicit cast throws InvalidOperationException if the procedure leaves the
			// output null, and then the key stays at the marker. Otherwise the returned Guid
			// becomes this object's key and the method's result.
			nInvoiceItemDetailUID =(Guid) nullGuid;
			return (Guid) nullGuid;
		}
		
		internal override Boolean Update(CymeToDataContext db)
		{
			// Runs before the call, so the nUpdateFacilityUID and nUpdateUserUID passed below hold
			// the fresh stamp.
			UpdateControlFields(db, StampType.UpdateStamp);

			// The row is identified by nInvoiceItemDetailUID, the first argument. The add user,
			// add facility and all time fields are not passed, so what happens to those columns is
			// left to the procedure.
			db.spl_InvoiceItemDetails_UPDATE(nInvoiceItemDetailUID
			,nCallSheetUID
			,nInvoiceUID
			,nCallSheetPartLinkUID
			,nAdjustedByUID
			,nCost
			,nQuantity
			,nExtendedAmount
			,cDescription
			,cTransActionType
			,lActive
			,lDeleted
			,lApproved
			,lAdded
			,nUpdateFacilityUID
			,nUpdateUserUID
			,nImportUID);

			// Returns true whenever the procedure call returns; a failure inside the call surfaces
			// as an exception from the context, not as false.
			return true;
		}
		
		/// <summary>
		/// Delete applies no stamp of its own. It sends whatever update user and facility the
		/// object holds at the time, so set them first if they must reflect the current user.
		/// </summary>
		internal override byte Delete( CymeToDataContext db )
		{
			// Output buffer for the procedure's result byte. It starts at 0 and keeps that value
			// only if the procedure does not write to it.
			byte? nullByte = 0;

			db.spl_InvoiceItemDetails_DELETE(nInvoiceItemDetailUID, nUpdateUserUID, nUpdateFacilityUID, ref nullByte);

			// Value throws InvalidOperationException if the procedure sets the output to null;
			// otherwise the procedure's byte is returned unchanged for the caller to interpret.
			return nullByte.Value;
		}

		/// <summary>
		/// LINQ to SQL reads and writes this backing field directly through the Storage setting.
		/// Loading a row therefore bypasses the setter and raises no notifications.
		/// </summary>
		private Guid _nInvoiceItemDetailUID;
		/// <summary>
		/// UpdateCheck.Never keeps the key column out of the optimistic-concurrency comparison that
		/// LINQ to SQL builds for updates.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nInvoiceItemDetailUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=global::System.Data.Linq.Mapping.UpdateCheck.Never)]
		public Guid nInvoiceItemDetailUID
		{
			get
			{
				return this._nInvoiceItemDetailUID;
			}
			// Every column setter has this shape. An equal value returns at once with no
			// notification. Otherwise the Changing hook sees the new value, the changing
			// notification goes out while the old value is still stored, then the field is
			// assigned and the changed notification and Changed hook follow. The name string must
			// match the property name exactly.
			set
			{
				if ((this._nInvoiceItemDetailUID != value))
				{
					this.Onn_InvoiceItemDetailUIDChanging(value);
					this.SendPropertyChanging();
					this._nInvoiceItemDetailUID = value;
					this.SendPropertyChanged("nInvoiceItemDetailUID");
					this.Onn_InvoiceItemDetailUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Required and NOT NULL, so every item references a call sheet; the invoice and part link
		/// keys below may be null.
		/// </summary>
		private Guid _nCallSheetUID;
		[ForeignKey("CallSheet","CallSheets","nCallSheetUID")]
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public Guid nCallSheetUID
		{
			get
			{
				return this._nCallSheetUID;
			}
			set
			{
				if ((this._nCallSheetUID != value))
				{
					this.Onn_CallSheetUIDChanging(value);
					this.SendPropertyChanging();
					this._nCallSheetUID = value;
					this.SendPropertyChanged("nCallSheetUID");
					this.Onn_CallSheetUIDChanged();
				}
			}
		}
		
		private Guid? _nInvoiceUID;
		[ForeignKey("Invoice","Invoices","nInvoiceUID")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nInvoiceUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public Guid? nInvoiceUID
		{
			get
			{
				return this._nInvoiceUID;
			}
			set
			{
				// The != on Guid? treats null and a value as different, so clearing a set value to
				// null, or setting one from null, still raises both notifications.
				if ((this._nInvoiceUID != value))
				{
					this.Onn_InvoiceUIDChanging(value);
					this.SendPropertyChanging();
					this._nInvoiceUID = value;
					this.SendPropertyChanged("nInvoiceUID");
					this.Onn_InvoiceUIDChanged();
				}
			}
		}
		
		private Guid? _nCallSheetPartLinkUID;
		[ForeignKey("CallSheetPartsLink","CallSheetPartsLink","nCallSheetPartLinkUID")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetPartLinkUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public Guid? nCallSheetPartLinkUID
		{
			get
			{
				return this._nCallSheetPartLinkUID;
			}
			set
			{
				if ((this._nCallSheetPartLinkUID != value))
				{
					this.Onn_CallSheetPartLinkUIDChanging(value);
					this.SendPropertyChanging();
					this._nCallSheetPartLinkUID = value;
					this.SendPropertyChanged("nCallSheetPartLinkUID");
					this.Onn_CallSheetPartLinkUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The foreign key targets Users.nUserUID, a differently named column, which the AdjustedBy
		/// association matches through OtherKey.
		/// </summary>
		private Guid? _nAdjustedByUID;
		[ForeignKey("User","Users","nUserUID")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAdjustedByUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public Guid? nAdjustedByUID
		{
			get
			{
				return this._nAdjustedByUID;
			}
			set
			{
				if ((this._nAdjustedByUID != value))
				{
					this.Onn_AdjustedByUIDChanging(value);
					this.SendPropertyChanging();
					this._nAdjustedByUID = value;
					this.SendPropertyChanged("nAdjustedByUID");
					this.Onn_AdjustedByUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(12,2) allows at most 10 digits before the point and 2 after, so the largest
		/// storable cost is 9,999,999,999.99.
		/// </summary>
		private decimal _nCost;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCost", DbType="Decimal(12,2) NOT NULL", CanBeNull=false)]
		public decimal nCost
		{
			get
			{
				return this._nCost;
			}
			set
			{
				if ((this._nCost != value))
				{
					this.Onn_CostChanging(value);
					this.SendPropertyChanging();
					this._nCost = value;
					this.SendPropertyChanged("nCost");
					this.Onn_CostChanged();
				}
			}
		}
		
		/// <summary>
		/// Wider than the amount columns: Decimal(18,2) allows 16 digits before the point, still
		/// with two decimal places.
		/// </summary>
		private decimal _nQuantity;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nQuantity", DbType="Decimal(18,2) NOT NULL", CanBeNull=false)]
		public decimal nQuantity
		{
			get
			{
				return this._nQuantity;
			}
			set
			{
				if ((this._nQuantity != value))
				{
					this.Onn_QuantityChanging(value);
					this.SendPropertyChanging();
					this._nQuantity = value;
					this.SendPropertyChanged("nQuantity");
					this.Onn_QuantityChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as assigned; nothing in this class recomputes it when nCost or nQuantity change.
		/// </summary>
		private decimal _nExtendedAmount;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nExtendedAmount", DbType="Decimal(12,2) NOT NULL", CanBeNull=false)]
		public decimal nExtendedAmount
		{
			get
			{
				return this._nExtendedAmount;
			}
			set
			{
				if ((this._nExtendedAmount != value))
				{
					this.Onn_ExtendedAmountChanging(value);
					this.SendPropertyChanging();
					this._nExtendedAmount = value;
					this.SendPropertyChanged("nExtendedAmount");
					this.Onn_ExtendedAmountChanged();
				}
			}
		}
		
		private string _cDescription;
		/// <summary>
		/// AllowEmptyStrings=true lets an empty string pass validation while null still fails,
		/// matching the NOT NULL column. StringLength(100) mirrors NVarChar(100), so over-long text
		/// is caught by validation.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(100)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cDescription", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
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
					this.Onc_DescriptionChanging(value);
					this.SendPropertyChanging();
					this._cDescription = value;
					this.SendPropertyChanged("cDescription");
					this.Onc_DescriptionChanged();
				}
			}
		}
		
		private string _cTransActionType;
		/// <summary>
		/// Same rules as cDescription, but with a 50-character limit matching NVarChar(50).
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute(AllowEmptyStrings=true)]
		[global::System.ComponentModel.DataAnnotations.StringLengthAttribute(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cTransActionType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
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
					this.Onc_TransActionTypeChanging(value);
					this.SendPropertyChanging();
					this._cTransActionType = value;
					this.SendPropertyChanged("cTransActionType");
					this.Onc_TransActionTypeChanged();
				}
			}
		}
		
		/// <summary>
		/// An int flag overriding the base member; the filtered GetList treats any non-zero value
		/// as active.
		/// </summary>
		private int _lActive;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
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
					this.Onn_ActiveChanging(value);
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
					this.Onn_ActiveChanged();
				}
			}
		}
		
		/// <summary>
		/// The filtered GetList returns only rows where this is 0; any other value hides the row
		/// there.
		/// </summary>
		private int _lDeleted;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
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
					this.Onn_DeletedChanging(value);
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
					this.Onn_DeletedChanged();
				}
			}
		}
		
		private int _lApproved;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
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
					this.Onn_ApprovedChanging(value);
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
					this.Onn_ApprovedChanged();
				}
			}
		}
		
		private int _lAdded;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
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
					this.Onn_AddedChanging(value);
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
					this.Onn_AddedChanged();
				}
			}
		}
		
		private Guid _nAddFacilityUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nAddFacilityUID
		{
			get
			{
				return this._nAddFacilityUID;
			}
			set
			{
				if ((this._nAddFacilityUID != value))
				{
					this.Onn_AddFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
					this.Onn_AddFacilityUIDChanged();
				}
			}
		}
		
		private Guid _nAddUserUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nAddUserUID
		{
			get
			{
				return this._nAddUserUID;
			}
			set
			{
				if ((this._nAddUserUID != value))
				{
					this.Onn_AddUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
					this.Onn_AddUserUIDChanged();
				}
			}
		}
		
		private System.DateTime _tAddTime;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.Ont_AddTimeChanging(value);
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
					this.Ont_AddTimeChanged();
				}
			}
		}
		
		private Guid _nUpdateFacilityUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nUpdateFacilityUID
		{
			get
			{
				return this._nUpdateFacilityUID;
			}
			set
			{
				if ((this._nUpdateFacilityUID != value))
				{
					this.Onn_UpdateFacilityUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
					this.Onn_UpdateFacilityUIDChanged();
				}
			}
		}
		
		private Guid _nUpdateUserUID;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override Guid nUpdateUserUID
		{
			get
			{
				return this._nUpdateUserUID;
			}
			set
			{
				if ((this._nUpdateUserUID != value))
				{
					this.Onn_UpdateUserUIDChanging(value);
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
					this.Onn_UpdateUserUIDChanged();
				}
			}
		}
		
		private System.DateTime _tUpdateTime;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.Ont_UpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
					this.Ont_UpdateTimeChanged();
				}
			}
		}
		
		private System.DateTime _tMobileTime;
		[global::System.ComponentModel.DataAnnotations.RequiredAttribute()]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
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
					this.Ont_MobileTimeChanging(value);
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
					this.Ont_MobileTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// The only nullable time field. Like the other time fields, it is not passed to the insert
		/// or update procedures here.
		/// </summary>
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
					this.Ont_SystemUpdateTimeChanging(value);
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
					this.Ont_SystemUpdateTimeChanged();
				}
			}
		}
		
		/// <summary>
		/// Passed to both the INSERT and UPDATE procedures, unlike the time fields.
		/// </summary>
		private Guid? _nImportUID;
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
		public Guid? nImportUID
		{
			get
			{
				return this._nImportUID;
			}
			set
			{
				if ((this._nImportUID != value))
				{
					this.Onn_ImportUIDChanging(value);
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
					this.Onn_ImportUIDChanged();
				}
			}
		}

        /// <summary>
        /// These association holders are plain fields, not EntityRef, so nothing is loaded on
        /// demand: each property returns only what was last assigned, or null.
        /// </summary>
        private CallSheetPartsLink _CallSheetPartLink;

        /// <summary>
        /// Assigning the association changes neither nCallSheetPartLinkUID nor any notification, so
        /// the key property must be set separately for the link to reach the database. JsonIgnore
        /// and ScriptIgnore keep the related object out of serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheetPartsLink_InvoiceItemDetail", Storage="_CallSheetPartLink", ThisKey="nCallSheetPartLinkUID", OtherKey="nCallSheetPartLinkUID", IsForeignKey=true)]
		public CallSheetPartsLink CallSheetPartLink
		{
			get
			{
				return this._CallSheetPartLink;
			}
			set
			{
				this._CallSheetPartLink = value;
			}
		}

        private Invoice _Invoice;

        /// <summary>
        /// Links this item's nInvoiceUID to the invoice's nInvoiceUID. Setting Invoice leaves
        /// nInvoiceUID unchanged.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Invoice_InvoiceItemDetail", Storage="_Invoice", ThisKey="nInvoiceUID", OtherKey="nInvoiceUID", IsForeignKey=true)]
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

        private User _AdjustedBy;

        /// <summary>
        /// Maps nAdjustedByUID on this side to nUserUID on the user side, the only pair here whose
        /// column names differ.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="User_InvoiceItemDetail", Storage="_AdjustedBy", ThisKey="nAdjustedByUID", OtherKey="nUserUID", IsForeignKey=true)]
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

        private CallSheet _CallSheet;

        /// <summary>
        /// Both sides use nCallSheetUID. Because that key is required, the item always has a call
        /// sheet key even while this property is null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        [ScriptIgnore]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="CallSheet_InvoiceItemDetail", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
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

        #region Change Event Notifications
        /// <summary>
        /// A partial hook with no implementing declaration is removed by the compiler along with
        /// its calls, so the setters pay nothing for these unless another part of the class
        /// implements them. An implemented Changing hook receives the new value before it is
        /// stored.
        /// </summary>
        partial void Onn_InvoiceItemDetailUIDChanging(Guid value);
		partial void Onn_InvoiceItemDetailUIDChanged();
    
        partial void Onn_CallSheetUIDChanging(Guid value);
		partial void Onn_CallSheetUIDChanged();
    
        partial void Onn_InvoiceUIDChanging(Nullable<Guid> value);
		partial void Onn_InvoiceUIDChanged();
    
        partial void Onn_CallSheetPartLinkUIDChanging(Nullable<Guid> value);
		partial void Onn_CallSheetPartLinkUIDChanged();
    
        partial void Onn_AdjustedByUIDChanging(Nullable<Guid> value);
		partial void Onn_AdjustedByUIDChanged();
    
        partial void Onn_CostChanging(decimal value);
		partial void Onn_CostChanged();
    
        partial void Onn_QuantityChanging(decimal value);
		partial void Onn_QuantityChanged();
    
        partial void Onn_ExtendedAmountChanging(decimal value);
		partial void Onn_ExtendedAmountChanged();
    
        partial void Onc_DescriptionChanging(string value);
		partial void Onc_DescriptionChanged();
    
        partial void Onc_TransActionTypeChanging(string value);
		partial void Onc_TransActionTypeChanged();
    
        partial void Onn_ActiveChanging(int value);
		partial void Onn_ActiveChanged();
    
        partial void Onn_DeletedChanging(int value);
		partial void Onn_DeletedChanged();
    
        partial void Onn_ApprovedChanging(int value);
		partial void Onn_ApprovedChanged();
    
        partial void Onn_AddedChanging(int value);
		partial void Onn_AddedChanged();
    
        partial void Onn_AddFacilityUIDChanging(Guid value);
		partial void Onn_AddFacilityUIDChanged();
    
        partial void Onn_AddUserUIDChanging(Guid value);
		partial void Onn_AddUserUIDChanged();
    
        partial void Ont_AddTimeChanging(System.DateTime value);
		partial void Ont_AddTimeChanged();
    
        partial void Onn_UpdateFacilityUIDChanging(Guid value);
		partial void Onn_UpdateFacilityUIDChanged();
    
        partial void Onn_UpdateUserUIDChanging(Guid value);
		partial void Onn_UpdateUserUIDChanged();
    
        partial void Ont_UpdateTimeChanging(System.DateTime value);
		partial void Ont_UpdateTimeChanged();
    
        partial void Ont_MobileTimeChanging(System.DateTime value);
		partial void Ont_MobileTimeChanged();
    
        partial void Ont_SystemUpdateTimeChanging(Nullable<System.DateTime> value);
		partial void Ont_SystemUpdateTimeChanged();
    
        partial void Onn_ImportUIDChanging(Nullable<Guid> value);
		partial void Onn_ImportUIDChanged();

        #endregion
    }
}

#pragma warning restore 1591

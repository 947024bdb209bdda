/*
 * Maps one row of dbo.AssetEx, a set of generic typed columns tied to an Asset through nAssetUID,
 * for LINQ to SQL, validation and serialization. Reads go through the static Retrieve and GetList
 * methods: each public overload opens and disposes its own CymeToDataContext, while the internal
 * overloads take a caller's context so several calls can share one. Writes go through the Insert,
 * Update and Delete overrides, which stamp audit fields and then pass the columns positionally to
 * stored procedures. Insert copies the key returned by its procedure back onto the object. Every
 * mapped property raises changing and changed notifications through the base class, and only when
 * the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using bravator.Helpers;
using System.Data.Services.Common;


namespace bravator.Models
{
	/// <summary>
	/// DataServiceKey names the key property for WCF Data Services, and TableAttribute binds the
	/// class to dbo.AssetEx for LINQ to SQL. Both must agree with PrimaryKeyName and with the
	/// IsPrimaryKey column below.
	/// </summary>
	[DataServiceKey("nAssetExUID")]
	[System.Data.Linq.Mapping.TableAttribute(Name="dbo.AssetEx")]
	public class AssetEx : MetTrackModel
	{
		/// <summary>
		/// Backing store for the key. Each ColumnAttribute below names its field in Storage, and
		/// LINQ to SQL fills that field directly when it materializes rows, skipping the setter.
		/// Renaming a field therefore also requires the matching Storage string to change.
		/// </summary>
		private System.Guid _nAssetExUID;
		/// <summary>
		/// Parent key. It is the ThisKey of the Asset association at the end of the class.
		/// </summary>
		private System.Guid _nAssetUID;
		/// <summary>
		/// Thirty-five generic text columns. Their declared widths rise in steps: 1 to 20 hold 50
		/// characters, 21 to 30 hold 100, and 31 to 35 hold 150.
		/// </summary>
		private string _cField1;
		private string _cField2;
		private string _cField3;
		private string _cField4;
		private string _cField5;
		private string _cField6;
		private string _cField7;
		private string _cField8;
		private string _cField9;
		private string _cField10;
		private string _cField11;
		private string _cField12;
		private string _cField13;
		private string _cField14;
		private string _cField15;
		private string _cField16;
		private string _cField17;
		private string _cField18;
		private string _cField19;
		private string _cField20;
		private string _cField21;
		private string _cField22;
		private string _cField23;
		private string _cField24;
		private string _cField25;
		private string _cField26;
		private string _cField27;
		private string _cField28;
		private string _cField29;
		private string _cField30;
		private string _cField31;
		private string _cField32;
		private string _cField33;
		private string _cField34;
		private string _cField35;
		/// <summary>
		/// Ten optional date columns. A null value means the column holds no date.
		/// </summary>
		private System.Nullable<System.DateTime> _tField1;
		private System.Nullable<System.DateTime> _tField2;
		private System.Nullable<System.DateTime> _tField3;
		private System.Nullable<System.DateTime> _tField4;
		private System.Nullable<System.DateTime> _tField5;
		private System.Nullable<System.DateTime> _tField6;
		private System.Nullable<System.DateTime> _tField7;
		private System.Nullable<System.DateTime> _tField8;
		private System.Nullable<System.DateTime> _tField9;
		private System.Nullable<System.DateTime> _tField10;
		/// <summary>
		/// Ten optional decimal columns, declared with scales of 0, 2 or 6 in the column
		/// attributes.
		/// </summary>
		private System.Nullable<decimal> _nField1;
		private System.Nullable<decimal> _nField2;
		private System.Nullable<decimal> _nField3;
		private System.Nullable<decimal> _nField4;
		private System.Nullable<decimal> _nField5;
		private System.Nullable<decimal> _nField6;
		private System.Nullable<decimal> _nField7;
		private System.Nullable<decimal> _nField8;
		private System.Nullable<decimal> _nField9;
		private System.Nullable<decimal> _nField10;
		/// <summary>
		/// Ten optional integer columns.
		/// </summary>
		private System.Nullable<int> _lField1;
		private System.Nullable<int> _lField2;
		private System.Nullable<int> _lField3;
		private System.Nullable<int> _lField4;
		private System.Nullable<int> _lField5;
		private System.Nullable<int> _lField6;
		private System.Nullable<int> _lField7;
		private System.Nullable<int> _lField8;
		private System.Nullable<int> _lField9;
		private System.Nullable<int> _lField10;
		/// <summary>
		/// Two unbounded text columns, mapped to NVarChar(MAX).
		/// </summary>
		private string _mField1;
		private string _mField2;
		/// <summary>
		/// Status flags stored as int rather than bool. GetList with a predicate treats lDeleted ==
		/// 0 together with a non-zero lActive as a live row.
		/// </summary>
		private int _lActive;
		private int _lDeleted;
		private int _lApproved;
		private int _lAdded;
		/// <summary>
		/// Audit columns. The add pair goes only to the insert procedure, and the update pair goes
		/// to the update and delete procedures.
		/// </summary>
		private System.Guid _nAddFacilityUID;
		private System.Guid _nAddUserUID;
		private System.DateTime _tAddTime;
		private System.Guid _nUpdateFacilityUID;
		private System.Guid _nUpdateUserUID;
		private System.DateTime _tUpdateTime;
		/// <summary>
		/// Of these timestamps, none is among the arguments of the insert or update calls below, so
		/// these methods never write values set on them.
		/// </summary>
		private System.DateTime _tMobileTime;
		private System.Nullable<System.DateTime> _tSystemUpdateTime;
		/// <summary>
		/// Optional import identifier, passed through on both insert and update.
		/// </summary>
		private System.Nullable<System.Guid> _nImportUID;
		/// <summary>
		/// Parent object for the association. It is a plain reference with no change tracking.
		/// </summary>
		private Asset _Asset;
		
		/// <summary>
		/// Runs once, before the type is first used. It registers a description provider so
		/// attributes from a class linked through MetadataTypeAttribute become visible via
		/// TypeDescriptor to validation and binding code.
		/// </summary>
		static AssetEx()
		{
			TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(AssetEx)), typeof(AssetEx));
		}
		
		/// <summary>
		/// Marks a fresh object with the GuidNewRecord sentinel key. The assignment goes through
		/// the setter, so change notifications fire here too. Insert later replaces the sentinel
		/// with the key the procedure returns.
		/// </summary>
		public AssetEx()
		{
			this.nAssetExUID = GuidHelper.KnownGuids.GuidNewRecord;
		}
			
		/// <summary>
		/// Table and key metadata for the base class. The properties are hidden from both JSON
		/// serializers so they don't appear in payloads.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		override public string TableName
		{
			// Must match the table name in TableAttribute above.
			get { return "AssetEx"; }
		}
		
		[JsonIgnore]
		[ScriptIgnore]
		override public string PrimaryKeyName
		{
			// Must match the name of the key property, nAssetExUID.
			get { return "nAssetExUID"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		override public Guid PrimaryKey
		{
			// Exposes the key as a plain Guid so the base class can handle every model the same
			// way.
			get { return nAssetExUID; }
		}
		
		/// <summary>
		/// Convenience overload for callers without a context. The row is fully read inside the
		/// using block, so the returned object stays usable after the context is disposed.
		/// </summary>
		public static AssetEx Retrieve(Guid id)
		{
			// Instantiate a data context and call the combined method.
			using (CymeToDataContext db = new CymeToDataContext())
				return Retrieve(id, db);
		}
		
		internal static AssetEx Retrieve(Guid id, CymeToDataContext db)
		{
			// FirstOrDefault yields null when the procedure returns no row for the id, so callers
			// must check for null.
			return db.spl_AssetEx_RETRIEVE(id).FirstOrDefault();
		}
		
		/// <summary>
		/// The default of false asks the list procedure to leave out inactive rows. How the
		/// procedure applies that flag is up to the procedure.
		/// </summary>
		public static IQueryable<AssetEx> GetList(bool includeInactive = false)
		{
			// Instantiate a data context and call the combined method.
			using (CymeToDataContext db = new CymeToDataContext())
				return GetList(includeInactive, db);
		}
		
		/// <summary>
		/// Shares the caller's context, so the caller owns its lifetime.
		/// </summary>
		internal static IQueryable<AssetEx> GetList(bool includeInactive, CymeToDataContext db)
		{
			// The flag goes to the procedure as 1 or 0. ToList reads all rows immediately, and
			// AsQueryable then wraps that in-memory list. Any further Where or OrderBy a caller
			// applies runs in memory rather than in SQL, and it still works after the context is
			// disposed.
			return db.spl_AssetEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// Filters with a caller-supplied expression instead of a stored procedure. The results are
		/// materialized before the context is disposed.
		/// </summary>
		public static IEnumerable<AssetEx> GetList(Expression<Func<AssetEx, bool>> predicate, bool includeInactive = false)
		{
			// Instantiate a data context and call the combined method.
			using (CymeToDataContext db = new CymeToDataContext())
				return GetList(predicate, includeInactive, db);
		}
		
		/// <summary>
		/// The predicate is translated to SQL by LINQ to SQL against the mapped table. It may only
		/// use members and methods that LINQ to SQL can translate; otherwise execution fails at
		/// ToList.
		/// </summary>
		internal static IEnumerable<AssetEx> GetList(Expression<Func<AssetEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			IQueryable<AssetEx> ret;
			
			// With includeInactive true, rows come back regardless of their flags.
			if (includeInactive)
			{
				ret = db.AssetEx.Where(predicate).Select(ob => ob);
				return ret.ToList();
			}
			else
			{
				// Live-row filter added on top of the caller's predicate. For example, lActive 2
				// with lDeleted 0 is kept, lActive 0 is dropped, and lDeleted 1 is dropped
				// whatever lActive holds. Select(ob => ob) is an identity projection.
				ret = db.AssetEx.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0).Select(ob => ob); 
				// ToList runs the query while the context is still open. The materialized list is
				// what the public overload returns after disposing the context.
				return ret.ToList();
			}
		}
		
		/// <summary>
		/// Audit stamping comes first so that the add facility and add user passed below already
		/// hold their stamped values. The call returns the new key and also stores it on the
		/// object.
		/// </summary>
		internal override Guid Insert(CymeToDataContext db)
		{
			UpdateControlFields(db, StampType.AddStamp);
			// Seeded with the sentinel and passed by ref. The procedure can overwrite it with the
			// generated key.
			Guid? NewUID = GuidHelper.KnownGuids.GuidNewRecord;
			// Arguments are positional and must follow the procedure's parameter order exactly.
			// Adding or reordering a column means changing this call, the Update call and the
			// procedure signatures together. The key itself is not sent; only the parent key and
			// data columns are.
			db.spl_AssetEx_INSERT(nAssetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, cField26, cField27, cField28, cField29, cField30, cField31, cField32, cField33, cField34, cField35, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref NewUID);
			// Copies the returned key onto the object through the setter, raising change
			// notifications. If the procedure left the output null, the cast throws
			// InvalidOperationException.
			nAssetExUID = (Guid)NewUID;
			return (Guid)NewUID;
		}
		
		internal override bool Update(CymeToDataContext db)
		{
			// Stamps the update audit fields before they are sent.
			UpdateControlFields(db, StampType.UpdateStamp);
			// Same positional column list as Insert, but led by the existing key, and it ends with
			// the update facility and user instead of the add pair.
			db.spl_AssetEx_UPDATE(nAssetExUID, nAssetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, cField26, cField27, cField28, cField29, cField30, cField31, cField32, cField33, cField34, cField35, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Always true. A failure in the procedure call surfaces as an exception rather than a
			// false result.
			return true;
		}
		
		/// <summary>
		/// Does not call UpdateControlFields. The update user and facility sent are whatever the
		/// object holds at the time of the call, so callers set them first if the delete should
		/// record who did it.
		/// </summary>
		internal override byte Delete(CymeToDataContext db)
		{
			// Starts at 0 and is passed by ref, so the result stays 0 unless the procedure writes
			// another code. The meaning of each code belongs to the procedure.
			byte? Ret = 0;
			db.spl_AssetEx_DELETE(nAssetExUID, nUpdateUserUID, nUpdateFacilityUID, ref Ret);
			// Casting a null output to byte throws InvalidOperationException.
			return (byte)Ret;
		}
		
		/// <summary>
		/// Primary key column. UpdateCheck.Never keeps it out of LINQ to SQL optimistic concurrency
		/// checks.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAssetExUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
		public System.Guid nAssetExUID
		{
			get { return this._nAssetExUID; }
			set
			{
				// Setter pattern shared by every mapped property: compare first, so assigning an
				// equal value raises no events. SendPropertyChanging fires before the field
				// changes and SendPropertyChanged after it, carrying the property name as a string
				// literal that must match the property if it is renamed.
				if (this._nAssetExUID != value)
				{
					this.SendPropertyChanging();
					this._nAssetExUID = value;
					this.SendPropertyChanged("nAssetExUID");
				}
			}
		}
		
		/// <summary>
		/// Required parent key, linked to Asset by the ForeignKey attribute. Changing it does not
		/// update the Asset reference held in _Asset.
		/// </summary>
		[ForeignKey("Asset", "Assets", "nAssetUID")]
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAssetUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nAssetUID
		{
			get { return this._nAssetUID; }
			set
			{
				if (this._nAssetUID != value)
				{
					this.SendPropertyChanging();
					this._nAssetUID = value;
					this.SendPropertyChanged("nAssetUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength validates through data annotations, and the column type declares the same
		/// width in the database. Both numbers should change together.
		/// </summary>
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField1", DbType="NVarChar(50)")]
		public string cField1
		{
			get { return this._cField1; }
			set
			{
				// String != compares values, not references, so assigning an equal copy raises no
				// events. Null and an empty string differ, so switching between them does raise
				// events.
				if (this._cField1 != value)
				{
					this.SendPropertyChanging();
					this._cField1 = value;
					this.SendPropertyChanged("cField1");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField2", DbType="NVarChar(50)")]
		public string cField2
		{
			get { return this._cField2; }
			set
			{
				if (this._cField2 != value)
				{
					this.SendPropertyChanging();
					this._cField2 = value;
					this.SendPropertyChanged("cField2");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField3", DbType="NVarChar(50)")]
		public string cField3
		{
			get { return this._cField3; }
			set
			{
				if (this._cField3 != value)
				{
					this.SendPropertyChanging();
					this._cField3 = value;
					this.SendPropertyChanged("cField3");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField4", DbType="NVarChar(50)")]
		public string cField4
		{
			get { return this._cField4; }
			set
			{
				if (this._cField4 != value)
				{
					this.SendPropertyChanging();
					this._cField4 = value;
					this.SendPropertyChanged("cField4");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField5", DbType="NVarChar(50)")]
		public string cField5
		{
			get { return this._cField5; }
			set
			{
				if (this._cField5 != value)
				{
					this.SendPropertyChanging();
					this._cField5 = value;
					this.SendPropertyChanged("cField5");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField6", DbType="NVarChar(50)")]
		public string cField6
		{
			get { return this._cField6; }
			set
			{
				if (this._cField6 != value)
				{
					this.SendPropertyChanging();
					this._cField6 = value;
					this.SendPropertyChanged("cField6");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField7", DbType="NVarChar(50)")]
		public string cField7
		{
			get { return this._cField7; }
			set
			{
				if (this._cField7 != value)
				{
					this.SendPropertyChanging();
					this._cField7 = value;
					this.SendPropertyChanged("cField7");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField8", DbType="NVarChar(50)")]
		public string cField8
		{
			get { return this._cField8; }
			set
			{
				if (this._cField8 != value)
				{
					this.SendPropertyChanging();
					this._cField8 = value;
					this.SendPropertyChanged("cField8");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField9", DbType="NVarChar(50)")]
		public string cField9
		{
			get { return this._cField9; }
			set
			{
				if (this._cField9 != value)
				{
					this.SendPropertyChanging();
					this._cField9 = value;
					this.SendPropertyChanged("cField9");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField10", DbType="NVarChar(50)")]
		public string cField10
		{
			get { return this._cField10; }
			set
			{
				if (this._cField10 != value)
				{
					this.SendPropertyChanging();
					this._cField10 = value;
					this.SendPropertyChanged("cField10");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField11", DbType="NVarChar(50)")]
		public string cField11
		{
			get { return this._cField11; }
			set
			{
				if (this._cField11 != value)
				{
					this.SendPropertyChanging();
					this._cField11 = value;
					this.SendPropertyChanged("cField11");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField12", DbType="NVarChar(50)")]
		public string cField12
		{
			get { return this._cField12; }
			set
			{
				if (this._cField12 != value)
				{
					this.SendPropertyChanging();
					this._cField12 = value;
					this.SendPropertyChanged("cField12");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField13", DbType="NVarChar(50)")]
		public string cField13
		{
			get { return this._cField13; }
			set
			{
				if (this._cField13 != value)
				{
					this.SendPropertyChanging();
					this._cField13 = value;
					this.SendPropertyChanged("cField13");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField14", DbType="NVarChar(50)")]
		public string cField14
		{
			get { return this._cField14; }
			set
			{
				if (this._cField14 != value)
				{
					this.SendPropertyChanging();
					this._cField14 = value;
					this.SendPropertyChanged("cField14");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField15", DbType="NVarChar(50)")]
		public string cField15
		{
			get { return this._cField15; }
			set
			{
				if (this._cField15 != value)
				{
					this.SendPropertyChanging();
					this._cField15 = value;
					this.SendPropertyChanged("cField15");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField16", DbType="NVarChar(50)")]
		public string cField16
		{
			get { return this._cField16; }
			set
			{
				if (this._cField16 != value)
				{
					this.SendPropertyChanging();
					this._cField16 = value;
					this.SendPropertyChanged("cField16");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField17", DbType="NVarChar(50)")]
		public string cField17
		{
			get { return this._cField17; }
			set
			{
				if (this._cField17 != value)
				{
					this.SendPropertyChanging();
					this._cField17 = value;
					this.SendPropertyChanged("cField17");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField18", DbType="NVarChar(50)")]
		public string cField18
		{
			get { return this._cField18; }
			set
			{
				if (this._cField18 != value)
				{
					this.SendPropertyChanging();
					this._cField18 = value;
					this.SendPropertyChanged("cField18");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField19", DbType="NVarChar(50)")]
		public string cField19
		{
			get { return this._cField19; }
			set
			{
				if (this._cField19 != value)
				{
					this.SendPropertyChanging();
					this._cField19 = value;
					this.SendPropertyChanged("cField19");
				}
			}
		}
		
		[StringLength(50)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField20", DbType="NVarChar(50)")]
		public string cField20
		{
			get { return this._cField20; }
			set
			{
				if (this._cField20 != value)
				{
					this.SendPropertyChanging();
					this._cField20 = value;
					this.SendPropertyChanged("cField20");
				}
			}
		}
		
		/// <summary>
		/// From cField21 the declared width grows to 100 characters, both in the validation
		/// attribute and in the column type.
		/// </summary>
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField21", DbType="NVarChar(100)")]
		public string cField21
		{
			get { return this._cField21; }
			set
			{
				if (this._cField21 != value)
				{
					this.SendPropertyChanging();
					this._cField21 = value;
					this.SendPropertyChanged("cField21");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField22", DbType="NVarChar(100)")]
		public string cField22
		{
			get { return this._cField22; }
			set
			{
				if (this._cField22 != value)
				{
					this.SendPropertyChanging();
					this._cField22 = value;
					this.SendPropertyChanged("cField22");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField23", DbType="NVarChar(100)")]
		public string cField23
		{
			get { return this._cField23; }
			set
			{
				if (this._cField23 != value)
				{
					this.SendPropertyChanging();
					this._cField23 = value;
					this.SendPropertyChanged("cField23");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField24", DbType="NVarChar(100)")]
		public string cField24
		{
			get { return this._cField24; }
			set
			{
				if (this._cField24 != value)
				{
					this.SendPropertyChanging();
					this._cField24 = value;
					this.SendPropertyChanged("cField24");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField25", DbType="NVarChar(100)")]
		public string cField25
		{
			get { return this._cField25; }
			set
			{
				if (this._cField25 != value)
				{
					this.SendPropertyChanging();
					this._cField25 = value;
					this.SendPropertyChanged("cField25");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField26", DbType="NVarChar(100)")]
		public string cField26
		{
			get { return this._cField26; }
			set
			{
				if (this._cField26 != value)
				{
					this.SendPropertyChanging();
					this._cField26 = value;
					this.SendPropertyChanged("cField26");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField27", DbType="NVarChar(100)")]
		public string cField27
		{
			get { return this._cField27; }
			set
			{
				if (this._cField27 != value)
				{
					this.SendPropertyChanging();
					this._cField27 = value;
					this.SendPropertyChanged("cField27");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField28", DbType="NVarChar(100)")]
		public string cField28
		{
			get { return this._cField28; }
			set
			{
				if (this._cField28 != value)
				{
					this.SendPropertyChanging();
					this._cField28 = value;
					this.SendPropertyChanged("cField28");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField29", DbType="NVarChar(100)")]
		public string cField29
		{
			get { return this._cField29; }
			set
			{
				if (this._cField29 != value)
				{
					this.SendPropertyChanging();
					this._cField29 = value;
					this.SendPropertyChanged("cField29");
				}
			}
		}
		
		[StringLength(100)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField30", DbType="NVarChar(100)")]
		public string cField30
		{
			get { return this._cField30; }
			set
			{
				if (this._cField30 != value)
				{
					this.SendPropertyChanging();
					this._cField30 = value;
					this.SendPropertyChanged("cField30");
				}
			}
		}
		
		/// <summary>
		/// From cField31 the declared width grows to 150 characters.
		/// </summary>
		[StringLength(150)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField31", DbType="NVarChar(150)")]
		public string cField31
		{
			get { return this._cField31; }
			set
			{
				if (this._cField31 != value)
				{
					this.SendPropertyChanging();
					this._cField31 = value;
					this.SendPropertyChanged("cField31");
				}
			}
		}
		
		[StringLength(150)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField32", DbType="NVarChar(150)")]
		public string cField32
		{
			get { return this._cField32; }
			set
			{
				if (this._cField32 != value)
				{
					this.SendPropertyChanging();
					this._cField32 = value;
					this.SendPropertyChanged("cField32");
				}
			}
		}
		
		[StringLength(150)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField33", DbType="NVarChar(150)")]
		public string cField33
		{
			get { return this._cField33; }
			set
			{
				if (this._cField33 != value)
				{
					this.SendPropertyChanging();
					this._cField33 = value;
					this.SendPropertyChanged("cField33");
				}
			}
		}
		
		[StringLength(150)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField34", DbType="NVarChar(150)")]
		public string cField34
		{
			get { return this._cField34; }
			set
			{
				if (this._cField34 != value)
				{
					this.SendPropertyChanging();
					this._cField34 = value;
					this.SendPropertyChanged("cField34");
				}
			}
		}
		
		[StringLength(150)]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField35", DbType="NVarChar(150)")]
		public string cField35
		{
			get { return this._cField35; }
			set
			{
				if (this._cField35 != value)
				{
					this.SendPropertyChanging();
					this._cField35 = value;
					this.SendPropertyChanged("cField35");
				}
			}
		}
		
		/// <summary>
		/// Optional date column. No validation attribute limits its range.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField1", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField1
		{
			get { return this._tField1; }
			set
			{
				// Comparison of Nullable values: null against any date counts as different, and
				// two nulls count as equal. So clearing an already empty field raises no events.
				if (this._tField1 != value)
				{
					this.SendPropertyChanging();
					this._tField1 = value;
					this.SendPropertyChanged("tField1");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField2", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField2
		{
			get { return this._tField2; }
			set
			{
				if (this._tField2 != value)
				{
					this.SendPropertyChanging();
					this._tField2 = value;
					this.SendPropertyChanged("tField2");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField3", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField3
		{
			get { return this._tField3; }
			set
			{
				if (this._tField3 != value)
				{
					this.SendPropertyChanging();
					this._tField3 = value;
					this.SendPropertyChanged("tField3");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField4", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField4
		{
			get { return this._tField4; }
			set
			{
				if (this._tField4 != value)
				{
					this.SendPropertyChanging();
					this._tField4 = value;
					this.SendPropertyChanged("tField4");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField5", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField5
		{
			get { return this._tField5; }
			set
			{
				if (this._tField5 != value)
				{
					this.SendPropertyChanging();
					this._tField5 = value;
					this.SendPropertyChanged("tField5");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField6", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField6
		{
			get { return this._tField6; }
			set
			{
				if (this._tField6 != value)
				{
					this.SendPropertyChanging();
					this._tField6 = value;
					this.SendPropertyChanged("tField6");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField7", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField7
		{
			get { return this._tField7; }
			set
			{
				if (this._tField7 != value)
				{
					this.SendPropertyChanging();
					this._tField7 = value;
					this.SendPropertyChanged("tField7");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField8", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField8
		{
			get { return this._tField8; }
			set
			{
				if (this._tField8 != value)
				{
					this.SendPropertyChanging();
					this._tField8 = value;
					this.SendPropertyChanged("tField8");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField9", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField9
		{
			get { return this._tField9; }
			set
			{
				if (this._tField9 != value)
				{
					this.SendPropertyChanging();
					this._tField9 = value;
					this.SendPropertyChanged("tField9");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField10", DbType="DateTime")]
		public System.Nullable<System.DateTime> tField10
		{
			get { return this._tField10; }
			set
			{
				if (this._tField10 != value)
				{
					this.SendPropertyChanging();
					this._tField10 = value;
					this.SendPropertyChanged("tField10");
				}
			}
		}
		
		/// <summary>
		/// Scale 0 in the column type declares no fractional digits. The in-memory C# decimal has
		/// no such limit, so it can hold more digits than the column declares.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField1", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField1
		{
			get { return this._nField1; }
			set
			{
				if (this._nField1 != value)
				{
					this.SendPropertyChanging();
					this._nField1 = value;
					this.SendPropertyChanged("nField1");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField2", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField2
		{
			get { return this._nField2; }
			set
			{
				if (this._nField2 != value)
				{
					this.SendPropertyChanging();
					this._nField2 = value;
					this.SendPropertyChanged("nField2");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField3", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField3
		{
			get { return this._nField3; }
			set
			{
				if (this._nField3 != value)
				{
					this.SendPropertyChanging();
					this._nField3 = value;
					this.SendPropertyChanged("nField3");
				}
			}
		}
		
		/// <summary>
		/// Scale 2 in the column declares two digits after the point, for example 12.34.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField4", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField4
		{
			get { return this._nField4; }
			set
			{
				if (this._nField4 != value)
				{
					this.SendPropertyChanging();
					this._nField4 = value;
					this.SendPropertyChanged("nField4");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField5", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField5
		{
			get { return this._nField5; }
			set
			{
				if (this._nField5 != value)
				{
					this.SendPropertyChanging();
					this._nField5 = value;
					this.SendPropertyChanged("nField5");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField6", DbType="Decimal(18,2)")]
		public System.Nullable<decimal> nField6
		{
			get { return this._nField6; }
			set
			{
				if (this._nField6 != value)
				{
					this.SendPropertyChanging();
					this._nField6 = value;
					this.SendPropertyChanged("nField6");
				}
			}
		}
		
		/// <summary>
		/// Scale 6 in the column declares six digits after the point.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField7", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> nField7
		{
			get { return this._nField7; }
			set
			{
				if (this._nField7 != value)
				{
					this.SendPropertyChanging();
					this._nField7 = value;
					this.SendPropertyChanged("nField7");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField8", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> nField8
		{
			get { return this._nField8; }
			set
			{
				if (this._nField8 != value)
				{
					this.SendPropertyChanging();
					this._nField8 = value;
					this.SendPropertyChanged("nField8");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField9", DbType="Decimal(18,6)")]
		public System.Nullable<decimal> nField9
		{
			get { return this._nField9; }
			set
			{
				if (this._nField9 != value)
				{
					this.SendPropertyChanging();
					this._nField9 = value;
					this.SendPropertyChanged("nField9");
				}
			}
		}
		
		/// <summary>
		/// Back to scale 0, matching nField1 to nField3 rather than the scale-6 fields just above.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField10", DbType="Decimal(18,0)")]
		public System.Nullable<decimal> nField10
		{
			get { return this._nField10; }
			set
			{
				if (this._nField10 != value)
				{
					this.SendPropertyChanging();
					this._nField10 = value;
					this.SendPropertyChanged("nField10");
				}
			}
		}
		
		/// <summary>
		/// Optional integer column.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField1", DbType="Int")]
		public System.Nullable<int> lField1
		{
			get { return this._lField1; }
			set
			{
				// Changing from null to 0 counts as a change and raises events, because null and 0
				// are different Nullable values.
				if (this._lField1 != value)
				{
					this.SendPropertyChanging();
					this._lField1 = value;
					this.SendPropertyChanged("lField1");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField2", DbType="Int")]
		public System.Nullable<int> lField2
		{
			get { return this._lField2; }
			set
			{
				if (this._lField2 != value)
				{
					this.SendPropertyChanging();
					this._lField2 = value;
					this.SendPropertyChanged("lField2");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField3", DbType="Int")]
		public System.Nullable<int> lField3
		{
			get { return this._lField3; }
			set
			{
				if (this._lField3 != value)
				{
					this.SendPropertyChanging();
					this._lField3 = value;
					this.SendPropertyChanged("lField3");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField4", DbType="Int")]
		public System.Nullable<int> lField4
		{
			get { return this._lField4; }
			set
			{
				if (this._lField4 != value)
				{
					this.SendPropertyChanging();
					this._lField4 = value;
					this.SendPropertyChanged("lField4");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField5", DbType="Int")]
		public System.Nullable<int> lField5
		{
			get { return this._lField5; }
			set
			{
				if (this._lField5 != value)
				{
					this.SendPropertyChanging();
					this._lField5 = value;
					this.SendPropertyChanged("lField5");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField6", DbType="Int")]
		public System.Nullable<int> lField6
		{
			get { return this._lField6; }
			set
			{
				if (this._lField6 != value)
				{
					this.SendPropertyChanging();
					this._lField6 = value;
					this.SendPropertyChanged("lField6");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField7", DbType="Int")]
		public System.Nullable<int> lField7
		{
			get { return this._lField7; }
			set
			{
				if (this._lField7 != value)
				{
					this.SendPropertyChanging();
					this._lField7 = value;
					this.SendPropertyChanged("lField7");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField8", DbType="Int")]
		public System.Nullable<int> lField8
		{
			get { return this._lField8; }
			set
			{
				if (this._lField8 != value)
				{
					this.SendPropertyChanging();
					this._lField8 = value;
					this.SendPropertyChanged("lField8");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField9", DbType="Int")]
		public System.Nullable<int> lField9
		{
			get { return this._lField9; }
			set
			{
				if (this._lField9 != value)
				{
					this.SendPropertyChanging();
					this._lField9 = value;
					this.SendPropertyChanged("lField9");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField10", DbType="Int")]
		public System.Nullable<int> lField10
		{
			get { return this._lField10; }
			set
			{
				if (this._lField10 != value)
				{
					this.SendPropertyChanging();
					this._lField10 = value;
					this.SendPropertyChanged("lField10");
				}
			}
		}
		
		/// <summary>
		/// Unbounded text column. It has no StringLength attribute, so validation puts no length
		/// limit on it.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_mField1", DbType="NVarChar(MAX)")]
		public string mField1
		{
			get { return this._mField1; }
			set
			{
				if (this._mField1 != value)
				{
					this.SendPropertyChanging();
					this._mField1 = value;
					this.SendPropertyChanged("mField1");
				}
			}
		}
		
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_mField2", DbType="NVarChar(MAX)")]
		public string mField2
		{
			get { return this._mField2; }
			set
			{
				if (this._mField2 != value)
				{
					this.SendPropertyChanging();
					this._mField2 = value;
					this.SendPropertyChanged("mField2");
				}
			}
		}
		
		/// <summary>
		/// Overrides the base class member so shared code can read the flag. GetList with a
		/// predicate keeps a row only when this is non-zero.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lActive
		{
			get { return this._lActive; }
			set
			{
				if (this._lActive != value)
				{
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}
		
		/// <summary>
		/// Must be exactly 0 for GetList with a predicate to return the row when inactive rows are
		/// excluded.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lDeleted
		{
			get { return this._lDeleted; }
			set
			{
				if (this._lDeleted != value)
				{
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}
		
		/// <summary>
		/// Sent on both insert and update.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lApproved
		{
			get { return this._lApproved; }
			set
			{
				if (this._lApproved != value)
				{
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}
		
		/// <summary>
		/// Sent on both insert and update, alongside the other three flags.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
		public override int lAdded
		{
			get { return this._lAdded; }
			set
			{
				if (this._lAdded != value)
				{
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}
		
		/// <summary>
		/// Sent only by Insert, after UpdateControlFields with AddStamp has run.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddFacilityUID
		{
			get { return this._nAddFacilityUID; }
			set
			{
				if (this._nAddFacilityUID != value)
				{
					this.SendPropertyChanging();
					this._nAddFacilityUID = value;
					this.SendPropertyChanged("nAddFacilityUID");
				}
			}
		}
		
		/// <summary>
		/// Sent only by Insert, together with the add facility.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nAddUserUID
		{
			get { return this._nAddUserUID; }
			set
			{
				if (this._nAddUserUID != value)
				{
					this.SendPropertyChanging();
					this._nAddUserUID = value;
					this.SendPropertyChanged("nAddUserUID");
				}
			}
		}
		
		/// <summary>
		/// Not among the Insert arguments, so the value held here comes from reads rather than
		/// being written by this class.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tAddTime
		{
			get { return this._tAddTime; }
			set
			{
				if (this._tAddTime != value)
				{
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}
		
		/// <summary>
		/// Sent by Update after stamping, and by Delete without stamping.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateFacilityUID
		{
			get { return this._nUpdateFacilityUID; }
			set
			{
				if (this._nUpdateFacilityUID != value)
				{
					this.SendPropertyChanging();
					this._nUpdateFacilityUID = value;
					this.SendPropertyChanged("nUpdateFacilityUID");
				}
			}
		}
		
		/// <summary>
		/// Sent by Update after stamping, and by Delete as it stands on the object.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public override System.Guid nUpdateUserUID
		{
			get { return this._nUpdateUserUID; }
			set
			{
				if (this._nUpdateUserUID != value)
				{
					this.SendPropertyChanging();
					this._nUpdateUserUID = value;
					this.SendPropertyChanged("nUpdateUserUID");
				}
			}
		}
		
		/// <summary>
		/// Not passed to the update procedure, so setting it here does not write it through Update.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tUpdateTime
		{
			get { return this._tUpdateTime; }
			set
			{
				if (this._tUpdateTime != value)
				{
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Required by validation but not passed to either write procedure.
		/// </summary>
		[Required]
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
		public override System.DateTime tMobileTime
		{
			get { return this._tMobileTime; }
			set
			{
				if (this._tMobileTime != value)
				{
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}
		
		/// <summary>
		/// Nullable and not passed to either write procedure.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_tSystemUpdateTime", DbType="DateTime")]
		public override System.Nullable<System.DateTime> tSystemUpdateTime
		{
			get { return this._tSystemUpdateTime; }
			set
			{
				if (this._tSystemUpdateTime != value)
				{
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}
		
		/// <summary>
		/// Optional import identifier. Null is a valid value and is passed through unchanged on
		/// both insert and update.
		/// </summary>
		[System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier")]
		public System.Nullable<System.Guid> nImportUID
		{
			get { return this._nImportUID; }
			set
			{
				if (this._nImportUID != value)
				{
					this.SendPropertyChanging();
					this._nImportUID = value;
					this.SendPropertyChanged("nImportUID");
				}
			}
		}
		
		/// <summary>
		/// Parent navigation. It is excluded from JSON output, which avoids serializing the whole
		/// parent, and hidden from editor completion.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[System.Data.Linq.Mapping.AssociationAttribute(Name="Asset_AssetEx", Storage="_Asset", ThisKey="nAssetUID", OtherKey="nAssetUID", IsForeignKey=true)]
		public Asset Asset
		{
			// Plain field access with no notifications and no deferred loading. Assigning a
			// different Asset does not update nAssetUID, so callers keep the key and the reference
			// in step themselves.
			get { return this._Asset; }
			set { this._Asset = value; }
		}
	}
}

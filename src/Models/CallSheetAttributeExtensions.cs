/*
 * Adds the data-access side of CallSheetAttribute: table metadata for the base model, static
 * readers, and Insert, Update and Delete overrides that call stored procedures on a context
 * supplied by the caller. Each public reader opens its own CymeToDataContext and delegates to an
 * internal overload that takes the context, materializing results before that context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Services;
using System.Data.Services.Common;
using System.Web.UI.WebControls;
using System.Linq.Expressions;

namespace bravator.Models
{
	[DataServiceKey("nCallSheetAttributeUID")]
	public partial class CallSheetAttribute : MetTrackModel
	{
		#region Shared
		/// <summary>
		/// Metadata about the CallSheetAttribute class that guides model field validation.
		/// </summary>
		static CallSheetAttribute()
		{
			// Registers a type description provider so that validation using TypeDescriptor also
			// sees attributes declared on an associated metadata type.
			System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetAttribute)), typeof(CallSheetAttribute));
		}
		#endregion

		public CallSheetAttribute()
		{
			// Starts every new instance with the GuidNewRecord marker key rather than Guid.Empty.
			this.nCallSheetAttributeUID = GuidHelper.KnownGuids.GuidNewRecord;
		}  // Constructor()

		// Table Name
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string TableName
		{
			get { return "CallSheetAttributes"; }
		}
		// Primary key name
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override string PrimaryKeyName
		{
			get { return "nCallSheetAttributeUID"; }
		}
		// Primary key value
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		public override System.Guid PrimaryKey
		{
			get { return this.nCallSheetAttributeUID; }
		}

		public static CallSheetAttribute Retrieve(Guid id)
		{
			using (var db = new CymeToDataContext())
			{
				return Retrieve(id, db);
			}
		}

		internal static CallSheetAttribute Retrieve(Guid id, CymeToDataContext db)
		{
			// FirstOrDefault returns null when the procedure yields no row for the id.
			return db.spl_CallSheetAttributes_RETRIEVE(id).FirstOrDefault();
		}

		public static IQueryable<CallSheetAttribute> GetList(bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(includeInactive, db);
			}
		}

		internal static IQueryable<CallSheetAttribute> GetList(bool includeInactive, CymeToDataContext db)
		{
			// ToList runs the procedure while the context is still open; AsQueryable then wraps
			// the in-memory list, so later query operators run in memory, not in SQL.
			return db.spl_CallSheetAttributes_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}


		public static IEnumerable<CallSheetAttribute> GetList(Expression<Func<CallSheetAttribute, bool>> predicate, bool includeInactive = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				return GetList(predicate, includeInactive, db);
			}
		}

		internal static IEnumerable<CallSheetAttribute> GetList(Expression<Func<CallSheetAttribute, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			if (includeInactive)
			{
				// The predicate is translated to SQL against the table, so it may only use members
				// LINQ to SQL can translate.
				IQueryable<CallSheetAttribute> foundCallSheetAttributeOB = from w in db.CallSheetAttributes.Where(predicate) select w;
				return foundCallSheetAttributeOB.ToList();
			}
			else
			{
				// With includeInactive false, a row with lActive=1 and lDeleted=0 is kept, while
				// lActive=0 or lDeleted=1 drops it.
				IQueryable<CallSheetAttribute> foundCallSheetAttributeOB = from w in db.CallSheetAttributes.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0) select w;
				return foundCallSheetAttributeOB.ToList();
			}
		}

		// Insert
		internal override Guid Insert(CymeToDataContext db)
		{
			this.UpdateControlFields(db, StampType.AddStamp);
			// The procedure writes the new key back through ref; the cast throws
			// InvalidOperationException if it leaves the value null.
			Guid? nId = GuidHelper.KnownGuids.GuidNewRecord;
			db.spl_CallSheetAttributes_INSERT(this.nFileUID, this.cFileType, this.cFileName, this.cFilePath, this.iFile, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nId);
			this.nCallSheetAttributeUID = (Guid)nId;
			return (Guid)nId;
		}
		// Update
		internal override bool Update(CymeToDataContext db)
		{
			this.UpdateControlFields(db, StampType.UpdateStamp);
			db.spl_CallSheetAttributes_UPDATE(this.nCallSheetAttributeUID, this.nFileUID, this.cFileType, this.cFileName, this.cFilePath, this.iFile, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

			// Returns true whenever the procedure call does not throw.
			return true;
		}
		// Delete
		internal override byte Delete(CymeToDataContext db)
		{
			// The procedure sets the result through ref; if it leaves it null, the cast throws.
			byte? outByte = 0;
			db.spl_CallSheetAttributes_DELETE(this.nCallSheetAttributeUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref outByte);
			return (byte)outByte;
		}
	} // Model
} // Namespace

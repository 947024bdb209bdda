/*
 * Maps one row of the dbo.ProblemReportEx table to a LINQ to SQL entity and moves it to and from
 * the database through stored procedures. Single reads and unfiltered lists go through the
 * RETRIEVE and LIST procedures. Predicate lists query the mapped table directly. Every read is
 * materialized before its data context can be disposed. Insert and Update first stamp control
 * fields through the inherited UpdateControlFields, then pass the generic column values to a
 * procedure. Delete sends only the key and the update user and facility. Each mapped column
 * property raises change notifications around its write, and its column attribute tells LINQ to
 * SQL which backing field to fill when rows are read back.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Security;
using bravator.Helpers;
using bravator.Controllers;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using System.Web.Script.Serialization;

namespace bravator.Models
{
	/// <summary>
	/// The key name given to DataServiceKey and the Table mapping must stay in step with the
	/// nProblemReportExUID property and with the strings returned by PrimaryKeyName and TableName.
	/// </summary>
	[DataServiceKey("nProblemReportExUID")]
	[Table(Name = "dbo.ProblemReportEx")]
	public class ProblemReportEx : MetTrackModel
	{
		/// <summary>
		/// A static constructor runs once, before the type is first used. It registers the
		/// associated-metadata description provider, so TypeDescriptor lookups for this type also
		/// see attributes supplied through an associated metadata class, not only those declared
		/// here.
		/// </summary>
		static ProblemReportEx()
		{
			System.ComponentModel.TypeDescriptor.AddProvider(
				new System.ComponentModel.DataAnnotations
				.AssociatedMetadataTypeTypeDescriptionProvider(typeof(ProblemReportEx)),
				typeof(ProblemReportEx));
		}

		/// <summary>
		/// A new instance starts with its key set to GuidHelper.KnownGuids.GuidNewRecord rather
		/// than a default Guid. Insert later overwrites the key with the value its procedure writes
		/// back.
		/// </summary>
		public ProblemReportEx()
		{
			this.nProblemReportExUID = GuidHelper.KnownGuids.GuidNewRecord;
		}

		/// <summary>
		/// Both ignore attributes keep this bookkeeping member out of output from Newtonsoft.Json
		/// and from JavaScriptSerializer. The string matches the Table attribute's name without its
		/// schema prefix.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		public override string TableName
		{
			get { return "ProblemReportEx"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override string PrimaryKeyName
		{
			// This is a plain string, so renaming the key property without changing it leaves the
			// two out of step without any compile error.
			get { return "nProblemReportExUID"; }
		}

		[JsonIgnore]
		[ScriptIgnore]
		public override Guid PrimaryKey
		{
			// PrimaryKey reads the same backing value as nProblemReportExUID. Before a successful
			// Insert it still holds the GuidNewRecord value set by the constructor.
			get { return this.nProblemReportExUID; }
		}

		/// <summary>
		/// Same as Retrieve(Guid) but can be used if one has
		/// to pass multiple Row Level Model objects with
		/// dbContext
		/// </summary>
		internal static ProblemReportEx Retrieve(Guid id, CymeToDataContext db)
		{
			// FirstOrDefault yields null when the procedure returns no row. The caller owns the
			// context and its lifetime, which lets several model calls share one context.
			return db.spl_ProblemReportEx_RETRIEVE(id).FirstOrDefault();
		}

		/// <summary>
		/// Retrieves ProblemReportEx
		/// </summary>
		public static ProblemReportEx Retrieve(Guid id)
		{
			// This overload opens and disposes its own context, so the returned entity carries
			// only the column values already read into it.
			using (var db = new CymeToDataContext())
			{
				return ProblemReportEx.Retrieve(id, db);
			}
		}

		static public IQueryable<ProblemReportEx> GetList(bool includeInactive = false)
		{
			// This wrapper opens and disposes its own context. It can still return a usable result
			// because the internal overload has already materialized the rows.
			using (var db = new CymeToDataContext())
			{
				return ProblemReportEx.GetList(includeInactive, db);
			}
		}

		/// <summary>
		/// Get a list of ProblemReportEx objects
		/// </summary>
		internal static IQueryable<ProblemReportEx> GetList(bool includeInactive, CymeToDataContext db)
		{
			// The flag is sent to the procedure as 1 or 0. ToList runs the procedure immediately,
			// and AsQueryable only wraps the in-memory list. Any further Where or OrderBy a caller
			// adds therefore runs in memory through LINQ to Objects, and the result stays valid
			// after the context is disposed.
			return db.spl_ProblemReportEx_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
		}

		/// <summary>
		/// The predicate is an expression tree rather than a delegate, so LINQ to SQL can translate
		/// it into the query. A predicate that calls members with no SQL translation fails when the
		/// query executes, not when it is built.
		/// </summary>
		static public IEnumerable<ProblemReportEx> GetList(Expression<Func<ProblemReportEx, bool>> predicate, bool includeInactive = false)
		{
			using (var db = new CymeToDataContext())
			{
				return ProblemReportEx.GetList(predicate, includeInactive, db);
			}
		}

		/// <summary>
		/// Get a filtered list of ProblemReportEx objects
		/// (Can be combined with other outside predicates)
		/// </summary>
		internal static IEnumerable<ProblemReportEx> GetList(Expression<Func<ProblemReportEx, bool>> predicate, bool includeInactive, CymeToDataContext db)
		{
			// When includeInactive is true, every row matching the predicate is returned,
			// including rows flagged as deleted or inactive.
			if (includeInactive)
			{
				// Where on the mapped table folds the predicate into the generated SQL, and
				// Select(ob => ob) passes rows through unchanged. ToList executes the query while
				// the caller's context is still open.
				return db.ProblemReportEx
						.Where(predicate)
						.Select(ob => ob)
						.ToList();
			}
			else
			{
				// The second Where is ANDed with the caller's predicate. For example, a row with
				// lActive 1 and lDeleted 0 is kept. A row with lActive 1 and lDeleted 1 is
				// dropped, and so is a row with lActive 0 and lDeleted 0.
				return db.ProblemReportEx
						.Where(predicate)
						.Where(w => w.lDeleted == 0 && w.lActive != 0)
						.Select(ob => ob)
						.ToList();
			}
		}

		/// <summary>
		/// Insert Row for ProblemReportEx
		/// </summary>
		/// <returns>New Guid created for key</returns>
		internal override Guid Insert(CymeToDataContext db)
		{
			// Stamping happens before the argument list is built, so any control-field values
			// UpdateControlFields sets are the ones passed to the procedure.
			UpdateControlFields(db, StampType.AddStamp);
			// This nullable Guid is passed by ref as the procedure's output parameter. After the
			// call it holds whatever the procedure wrote back, or GuidNewRecord if nothing was
			// written.
			Guid? ident = GuidHelper.KnownGuids.GuidNewRecord;

			// All arguments are positional and must follow the procedure's parameter order, and
			// many share a type, so swapping two of them still compiles. The key, tAddTime,
			// tUpdateTime, tMobileTime and tSystemUpdateTime are not sent.
			db.spl_ProblemReportEx_INSERT(this.nProblemReportsUID, this.cField1, this.cField2, this.cField3, this.cField4, this.cField5, this.cField6, this.cField7, this.cField8, this.cField9, this.cField10, this.cField11, this.cField12, this.cField13, this.cField14, this.cField15, this.cField16, this.cField17, this.cField18, this.cField19, this.cField20, this.cField21, this.cField22, this.cField23, this.cField24, this.cField25, this.tField1, this.tField2, this.tField3, this.tField4, this.tField5, this.tField6, this.tField7, this.tField8, this.tField9, this.tField10, this.nField1, this.nField2, this.nField3, this.nField4, this.nField5, this.nField6, this.nField7, this.nField8, this.nField9, this.nField10, this.lField1, this.lField2, this.lField3, this.lField4, this.lField5, this.lField6, this.lField7, this.lField8, this.lField9, this.lField10, this.mField1, this.mField2, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID,  ref ident);

			// Assigning through the property setter raises the change notifications and ties this
			// object to the new row, so later Update and Delete calls target it. If the procedure
			// wrote back null, reading ident.Value throws InvalidOperationException.
			this.nProblemReportExUID = ident.Value;

			return ident.Value;
		}

		/// <summary>
		/// Update Row for ProblemReportEx
		/// </summary>
		/// <returns>Returns true if successful</returns>
		internal override bool Update(CymeToDataContext db)
		{
			// The update stamp runs before the call for the same reason as in Insert: the stamped
			// values must be in place when the arguments are read.
			UpdateControlFields(db, StampType.UpdateStamp);

			// The key comes first and identifies the row. The column list then matches Insert's,
			// except that the update facility and user take the place of the add facility and
			// user.
			db.spl_ProblemReportEx_UPDATE(this.nProblemReportExUID, this.nProblemReportsUID, this.cField1, this.cField2, this.cField3, this.cField4, this.cField5, this.cField6, this.cField7, this.cField8, this.cField9, this.cField10, this.cField11, this.cField12, this.cField13, this.cField14, this.cField15, this.cField16, this.cField17, this.cField18, this.cField19, this.cField20, this.cField21, this.cField22, this.cField23, this.cField24, this.cField25, this.tField1, this.tField2, this.tField3, this.tField4, this.tField5, this.tField6, this.tField7, this.tField8, this.tField9, this.tField10, this.nField1, this.nField2, this.nField3, this.nField4, this.nField5, this.nField6, this.nField7, this.nField8, this.nField9, this.nField10, this.lField1, this.lField2, this.lField3, this.lField4, this.lField5, this.lField6, this.lField7, this.lField8, this.lField9, this.lField10, this.mField1, this.mField2, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);

			// The result carries nothing from the procedure. Only an exception thrown by the call
			// prevents true from being returned.
			return true;
		}

		/// <summary>
		/// Delete Row for ProblemReportEx
		/// </summary>
		/// <returns>Returns byte value of true or false</returns>
		internal override byte Delete(CymeToDataContext db)
		{
			// The success flag starts at 0 and is handed to the procedure by ref, so it keeps 0 if
			// the procedure does not set it.
			byte? blnSuccess = 0;

			// The user argument comes before the facility argument here, which is the reverse of
			// the order Update uses for the same two values.
			db.spl_ProblemReportEx_DELETE(this.nProblemReportExUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref blnSuccess);

			// Returns the byte the procedure wrote back. Reading Value throws
			// InvalidOperationException if the procedure set the flag to null.
			return blnSuccess.Value;
		}




		/// <summary>
		/// LINQ to SQL writes rows into these backing fields directly, through each column's
		/// Storage name, when it materializes an entity. Loading therefore bypasses the setters and
		/// raises no change notifications.
		/// </summary>
		private System.Guid _nProblemReportExUID;

		/// <summary>
		/// This holds the parent row's key. It is also the ThisKey of the ProblemReports
		/// association at the end of the class.
		/// </summary>
		private System.Guid _nProblemReportsUID;

		/// <summary>
		/// The fields _cField1 through _cField25 back nullable NVarChar(50) columns.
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

		/// <summary>
		/// The fields _tField1 through _tField10 back nullable DateTime columns.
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
		/// The fields _nField1 through _nField10 back nullable decimal columns whose declared scale
		/// differs from column to column; see the property attributes.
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
		/// The fields _lField1 through _lField10 are nullable ints. The control flags _lActive,
		/// _lDeleted, _lApproved and _lAdded below are not nullable.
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
		/// Both _mField values back NVarChar(MAX) columns, so unlike the cField values they have no
		/// length limit on the model.
		/// </summary>
		private string _mField1;

		private string _mField2;

		/// <summary>
		/// GetList treats any non-zero lActive as active and only lDeleted equal to 0 as not
		/// deleted.
		/// </summary>
		private int _lActive;

		private int _lDeleted;

		private int _lApproved;

		private int _lAdded;

		private System.Guid _nAddFacilityUID;

		private System.Guid _nAddUserUID;

		/// <summary>
		/// No procedure call in this class sends tAddTime. It gets a value only from a read or from
		/// code that sets it.
		/// </summary>
		private System.DateTime _tAddTime;

		private System.Guid _nUpdateFacilityUID;

		private System.Guid _nUpdateUserUID;

		private System.DateTime _tUpdateTime;

		/// <summary>
		/// tMobileTime is a non-nullable DateTime and, like tAddTime and tUpdateTime, no procedure
		/// call here sends it.
		/// </summary>
		private System.DateTime _tMobileTime;

		/// <summary>
		/// This is the only control timestamp that is nullable.
		/// </summary>
		private System.Nullable<System.DateTime> _tSystemUpdateTime;

		/// <summary>
		/// nImportUID is nullable and is the one non-stamp value besides the column fields and
		/// flags that both Insert and Update send.
		/// </summary>
		private System.Nullable<System.Guid> _nImportUID;

		/// <summary>
		/// This is a plain object reference to the parent report. Nothing in this class fills it.
		/// </summary>
		private ProblemReport _ProblemReports;

		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL optimistic concurrency comparisons.
		/// Required makes DataAnnotations validation demand a value.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nProblemReportExUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nProblemReportExUID
		{
			get
			{
				return this._nProblemReportExUID;
			}
			set
			{
				// The setter writes only when the value differs, so assigning the current value
				// raises no notifications. SendPropertyChanging runs before the write and
				// SendPropertyChanged after it, and the name string passed to SendPropertyChanged
				// must match the property name.
				if ((this._nProblemReportExUID != value))
				{
					this.SendPropertyChanging();
					this._nProblemReportExUID = value;
					this.SendPropertyChanged("nProblemReportExUID");
				}
			}
		}

		/// <summary>
		/// This key links the row to its parent report and is the ThisKey of the ProblemReports
		/// association below.
		/// </summary>
		[Required]
		[ForeignKey("ProblemReport", "ProblemReports", "nProblemReportsUID")]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nProblemReportsUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
		public System.Guid nProblemReportsUID
		{
			get
			{
				return this._nProblemReportsUID;
			}
			set
			{
				if ((this._nProblemReportsUID != value))
				{
					this.SendPropertyChanging();
					this._nProblemReportsUID = value;
					this.SendPropertyChanged("nProblemReportsUID");
				}
			}
		}

		/// <summary>
		/// StringLength(50) mirrors the NVarChar(50) column, so DataAnnotations validation rejects
		/// a 51-character value before it reaches the database.
		/// </summary>
		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField1", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField1
		{
			get
			{
				return this._cField1;
			}
			set
			{
				// For strings, != compares contents, so assigning a different string instance with
				// the same text raises no notifications.
				if ((this._cField1 != value))
				{
					this.SendPropertyChanging();
					this._cField1 = value;
					this.SendPropertyChanged("cField1");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField2", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField2
		{
			get
			{
				return this._cField2;
			}
			set
			{
				if ((this._cField2 != value))
				{
					this.SendPropertyChanging();
					this._cField2 = value;
					this.SendPropertyChanged("cField2");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField3", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField3
		{
			get
			{
				return this._cField3;
			}
			set
			{
				if ((this._cField3 != value))
				{
					this.SendPropertyChanging();
					this._cField3 = value;
					this.SendPropertyChanged("cField3");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField4", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField4
		{
			get
			{
				return this._cField4;
			}
			set
			{
				if ((this._cField4 != value))
				{
					this.SendPropertyChanging();
					this._cField4 = value;
					this.SendPropertyChanged("cField4");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField5", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField5
		{
			get
			{
				return this._cField5;
			}
			set
			{
				if ((this._cField5 != value))
				{
					this.SendPropertyChanging();
					this._cField5 = value;
					this.SendPropertyChanged("cField5");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField6", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField6
		{
			get
			{
				return this._cField6;
			}
			set
			{
				if ((this._cField6 != value))
				{
					this.SendPropertyChanging();
					this._cField6 = value;
					this.SendPropertyChanged("cField6");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField7", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField7
		{
			get
			{
				return this._cField7;
			}
			set
			{
				if ((this._cField7 != value))
				{
					this.SendPropertyChanging();
					this._cField7 = value;
					this.SendPropertyChanged("cField7");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField8", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField8
		{
			get
			{
				return this._cField8;
			}
			set
			{
				if ((this._cField8 != value))
				{
					this.SendPropertyChanging();
					this._cField8 = value;
					this.SendPropertyChanged("cField8");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField9", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField9
		{
			get
			{
				return this._cField9;
			}
			set
			{
				if ((this._cField9 != value))
				{
					this.SendPropertyChanging();
					this._cField9 = value;
					this.SendPropertyChanged("cField9");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField10", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField10
		{
			get
			{
				return this._cField10;
			}
			set
			{
				if ((this._cField10 != value))
				{
					this.SendPropertyChanging();
					this._cField10 = value;
					this.SendPropertyChanged("cField10");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField11", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField11
		{
			get
			{
				return this._cField11;
			}
			set
			{
				if ((this._cField11 != value))
				{
					this.SendPropertyChanging();
					this._cField11 = value;
					this.SendPropertyChanged("cField11");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField12", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField12
		{
			get
			{
				return this._cField12;
			}
			set
			{
				if ((this._cField12 != value))
				{
					this.SendPropertyChanging();
					this._cField12 = value;
					this.SendPropertyChanged("cField12");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField13", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField13
		{
			get
			{
				return this._cField13;
			}
			set
			{
				if ((this._cField13 != value))
				{
					this.SendPropertyChanging();
					this._cField13 = value;
					this.SendPropertyChanged("cField13");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField14", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField14
		{
			get
			{
				return this._cField14;
			}
			set
			{
				if ((this._cField14 != value))
				{
					this.SendPropertyChanging();
					this._cField14 = value;
					this.SendPropertyChanged("cField14");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField15", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField15
		{
			get
			{
				return this._cField15;
			}
			set
			{
				if ((this._cField15 != value))
				{
					this.SendPropertyChanging();
					this._cField15 = value;
					this.SendPropertyChanged("cField15");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField16", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField16
		{
			get
			{
				return this._cField16;
			}
			set
			{
				if ((this._cField16 != value))
				{
					this.SendPropertyChanging();
					this._cField16 = value;
					this.SendPropertyChanged("cField16");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField17", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField17
		{
			get
			{
				return this._cField17;
			}
			set
			{
				if ((this._cField17 != value))
				{
					this.SendPropertyChanging();
					this._cField17 = value;
					this.SendPropertyChanged("cField17");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField18", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField18
		{
			get
			{
				return this._cField18;
			}
			set
			{
				if ((this._cField18 != value))
				{
					this.SendPropertyChanging();
					this._cField18 = value;
					this.SendPropertyChanged("cField18");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField19", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField19
		{
			get
			{
				return this._cField19;
			}
			set
			{
				if ((this._cField19 != value))
				{
					this.SendPropertyChanging();
					this._cField19 = value;
					this.SendPropertyChanged("cField19");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField20", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField20
		{
			get
			{
				return this._cField20;
			}
			set
			{
				if ((this._cField20 != value))
				{
					this.SendPropertyChanging();
					this._cField20 = value;
					this.SendPropertyChanged("cField20");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField21", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField21
		{
			get
			{
				return this._cField21;
			}
			set
			{
				if ((this._cField21 != value))
				{
					this.SendPropertyChanging();
					this._cField21 = value;
					this.SendPropertyChanged("cField21");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField22", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField22
		{
			get
			{
				return this._cField22;
			}
			set
			{
				if ((this._cField22 != value))
				{
					this.SendPropertyChanging();
					this._cField22 = value;
					this.SendPropertyChanged("cField22");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField23", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField23
		{
			get
			{
				return this._cField23;
			}
			set
			{
				if ((this._cField23 != value))
				{
					this.SendPropertyChanging();
					this._cField23 = value;
					this.SendPropertyChanged("cField23");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField24", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField24
		{
			get
			{
				return this._cField24;
			}
			set
			{
				if ((this._cField24 != value))
				{
					this.SendPropertyChanging();
					this._cField24 = value;
					this.SendPropertyChanged("cField24");
				}
			}
		}

		[StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cField25", DbType="NVarChar(50)", CanBeNull=true)]
		public string cField25
		{
			get
			{
				return this._cField25;
			}
			set
			{
				if ((this._cField25 != value))
				{
					this.SendPropertyChanging();
					this._cField25 = value;
					this.SendPropertyChanged("cField25");
				}
			}
		}

		/// <summary>
		/// For nullable DateTime, != is lifted. Setting null when the field is already null raises
		/// nothing, while going from null to a value, or from a value to null, raises both
		/// notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField1", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField1
		{
			get
			{
				return this._tField1;
			}
			set
			{
				if ((this._tField1 != value))
				{
					this.SendPropertyChanging();
					this._tField1 = value;
					this.SendPropertyChanged("tField1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField2", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField2
		{
			get
			{
				return this._tField2;
			}
			set
			{
				if ((this._tField2 != value))
				{
					this.SendPropertyChanging();
					this._tField2 = value;
					this.SendPropertyChanged("tField2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField3", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField3
		{
			get
			{
				return this._tField3;
			}
			set
			{
				if ((this._tField3 != value))
				{
					this.SendPropertyChanging();
					this._tField3 = value;
					this.SendPropertyChanged("tField3");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField4", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField4
		{
			get
			{
				return this._tField4;
			}
			set
			{
				if ((this._tField4 != value))
				{
					this.SendPropertyChanging();
					this._tField4 = value;
					this.SendPropertyChanged("tField4");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField5", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField5
		{
			get
			{
				return this._tField5;
			}
			set
			{
				if ((this._tField5 != value))
				{
					this.SendPropertyChanging();
					this._tField5 = value;
					this.SendPropertyChanged("tField5");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField6", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField6
		{
			get
			{
				return this._tField6;
			}
			set
			{
				if ((this._tField6 != value))
				{
					this.SendPropertyChanging();
					this._tField6 = value;
					this.SendPropertyChanged("tField6");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField7", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField7
		{
			get
			{
				return this._tField7;
			}
			set
			{
				if ((this._tField7 != value))
				{
					this.SendPropertyChanging();
					this._tField7 = value;
					this.SendPropertyChanged("tField7");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField8", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField8
		{
			get
			{
				return this._tField8;
			}
			set
			{
				if ((this._tField8 != value))
				{
					this.SendPropertyChanging();
					this._tField8 = value;
					this.SendPropertyChanged("tField8");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField9", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField9
		{
			get
			{
				return this._tField9;
			}
			set
			{
				if ((this._tField9 != value))
				{
					this.SendPropertyChanging();
					this._tField9 = value;
					this.SendPropertyChanged("tField9");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tField10", DbType="DateTime", CanBeNull=true)]
		public System.Nullable<System.DateTime> tField10
		{
			get
			{
				return this._tField10;
			}
			set
			{
				if ((this._tField10 != value))
				{
					this.SendPropertyChanging();
					this._tField10 = value;
					this.SendPropertyChanged("tField10");
				}
			}
		}

		/// <summary>
		/// Decimal(18,0) has no fractional digits, so a value such as 12.7 cannot be stored exactly
		/// in this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField1", DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nField1
		{
			get
			{
				return this._nField1;
			}
			set
			{
				if ((this._nField1 != value))
				{
					this.SendPropertyChanging();
					this._nField1 = value;
					this.SendPropertyChanged("nField1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField2", DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nField2
		{
			get
			{
				return this._nField2;
			}
			set
			{
				if ((this._nField2 != value))
				{
					this.SendPropertyChanging();
					this._nField2 = value;
					this.SendPropertyChanged("nField2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField3", DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nField3
		{
			get
			{
				return this._nField3;
			}
			set
			{
				if ((this._nField3 != value))
				{
					this.SendPropertyChanging();
					this._nField3 = value;
					this.SendPropertyChanged("nField3");
				}
			}
		}

		/// <summary>
		/// nField4 through nField6 use Decimal(18,2). A value such as 12.345 has one more
		/// fractional digit than the column keeps.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField4", DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nField4
		{
			get
			{
				return this._nField4;
			}
			set
			{
				if ((this._nField4 != value))
				{
					this.SendPropertyChanging();
					this._nField4 = value;
					this.SendPropertyChanged("nField4");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField5", DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nField5
		{
			get
			{
				return this._nField5;
			}
			set
			{
				if ((this._nField5 != value))
				{
					this.SendPropertyChanging();
					this._nField5 = value;
					this.SendPropertyChanged("nField5");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField6", DbType="Decimal(18,2)", CanBeNull=true)]
		public System.Nullable<decimal> nField6
		{
			get
			{
				return this._nField6;
			}
			set
			{
				if ((this._nField6 != value))
				{
					this.SendPropertyChanging();
					this._nField6 = value;
					this.SendPropertyChanged("nField6");
				}
			}
		}

		/// <summary>
		/// nField7 through nField9 use Decimal(18,6), the finest scale among the numeric fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField7", DbType="Decimal(18,6)", CanBeNull=true)]
		public System.Nullable<decimal> nField7
		{
			get
			{
				return this._nField7;
			}
			set
			{
				if ((this._nField7 != value))
				{
					this.SendPropertyChanging();
					this._nField7 = value;
					this.SendPropertyChanged("nField7");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField8", DbType="Decimal(18,6)", CanBeNull=true)]
		public System.Nullable<decimal> nField8
		{
			get
			{
				return this._nField8;
			}
			set
			{
				if ((this._nField8 != value))
				{
					this.SendPropertyChanging();
					this._nField8 = value;
					this.SendPropertyChanged("nField8");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField9", DbType="Decimal(18,6)", CanBeNull=true)]
		public System.Nullable<decimal> nField9
		{
			get
			{
				return this._nField9;
			}
			set
			{
				if ((this._nField9 != value))
				{
					this.SendPropertyChanging();
					this._nField9 = value;
					this.SendPropertyChanged("nField9");
				}
			}
		}

		/// <summary>
		/// nField10 returns to scale 0, like nField1 through nField3, so whole-number expectations
		/// apply here as well.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nField10", DbType="Decimal(18,0)", CanBeNull=true)]
		public System.Nullable<decimal> nField10
		{
			get
			{
				return this._nField10;
			}
			set
			{
				if ((this._nField10 != value))
				{
					this.SendPropertyChanging();
					this._nField10 = value;
					this.SendPropertyChanged("nField10");
				}
			}
		}

		/// <summary>
		/// The generic int fields accept null, unlike the Int NOT NULL control flags lower in the
		/// class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField1", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField1
		{
			get
			{
				return this._lField1;
			}
			set
			{
				if ((this._lField1 != value))
				{
					this.SendPropertyChanging();
					this._lField1 = value;
					this.SendPropertyChanged("lField1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField2", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField2
		{
			get
			{
				return this._lField2;
			}
			set
			{
				if ((this._lField2 != value))
				{
					this.SendPropertyChanging();
					this._lField2 = value;
					this.SendPropertyChanged("lField2");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField3", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField3
		{
			get
			{
				return this._lField3;
			}
			set
			{
				if ((this._lField3 != value))
				{
					this.SendPropertyChanging();
					this._lField3 = value;
					this.SendPropertyChanged("lField3");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField4", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField4
		{
			get
			{
				return this._lField4;
			}
			set
			{
				if ((this._lField4 != value))
				{
					this.SendPropertyChanging();
					this._lField4 = value;
					this.SendPropertyChanged("lField4");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField5", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField5
		{
			get
			{
				return this._lField5;
			}
			set
			{
				if ((this._lField5 != value))
				{
					this.SendPropertyChanging();
					this._lField5 = value;
					this.SendPropertyChanged("lField5");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField6", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField6
		{
			get
			{
				return this._lField6;
			}
			set
			{
				if ((this._lField6 != value))
				{
					this.SendPropertyChanging();
					this._lField6 = value;
					this.SendPropertyChanged("lField6");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField7", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField7
		{
			get
			{
				return this._lField7;
			}
			set
			{
				if ((this._lField7 != value))
				{
					this.SendPropertyChanging();
					this._lField7 = value;
					this.SendPropertyChanged("lField7");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField8", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField8
		{
			get
			{
				return this._lField8;
			}
			set
			{
				if ((this._lField8 != value))
				{
					this.SendPropertyChanging();
					this._lField8 = value;
					this.SendPropertyChanged("lField8");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField9", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField9
		{
			get
			{
				return this._lField9;
			}
			set
			{
				if ((this._lField9 != value))
				{
					this.SendPropertyChanging();
					this._lField9 = value;
					this.SendPropertyChanged("lField9");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lField10", DbType="Int", CanBeNull=true)]
		public System.Nullable<int> lField10
		{
			get
			{
				return this._lField10;
			}
			set
			{
				if ((this._lField10 != value))
				{
					this.SendPropertyChanging();
					this._lField10 = value;
					this.SendPropertyChanged("lField10");
				}
			}
		}

		/// <summary>
		/// Neither mField property has a StringLength attribute, so model validation puts no length
		/// limit on it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mField1", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mField1
		{
			get
			{
				return this._mField1;
			}
			set
			{
				if ((this._mField1 != value))
				{
					this.SendPropertyChanging();
					this._mField1 = value;
					this.SendPropertyChanged("mField1");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mField2", DbType="NVarChar(MAX)", CanBeNull=true)]
		public string mField2
		{
			get
			{
				return this._mField2;
			}
			set
			{
				if ((this._mField2 != value))
				{
					this.SendPropertyChanging();
					this._mField2 = value;
					this.SendPropertyChanged("mField2");
				}
			}
		}

		/// <summary>
		/// This overrides a base-class member. GetList reads it when excluding inactive rows, and
		/// both Insert and Update send it.
		/// </summary>
		[Required]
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
					this.SendPropertyChanging();
					this._lActive = value;
					this.SendPropertyChanged("lActive");
				}
			}
		}

		/// <summary>
		/// A non-zero value makes GetList drop the row when inactive rows are excluded. Delete does
		/// not set this field on the object.
		/// </summary>
		[Required]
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
					this.SendPropertyChanging();
					this._lDeleted = value;
					this.SendPropertyChanged("lDeleted");
				}
			}
		}

		/// <summary>
		/// Both Insert and Update send lApproved. Nothing in this class reads it to filter rows.
		/// </summary>
		[Required]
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
					this.SendPropertyChanging();
					this._lApproved = value;
					this.SendPropertyChanged("lApproved");
				}
			}
		}

		/// <summary>
		/// Both Insert and Update send lAdded as well.
		/// </summary>
		[Required]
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
					this.SendPropertyChanging();
					this._lAdded = value;
					this.SendPropertyChanged("lAdded");
				}
			}
		}

		/// <summary>
		/// Only Insert sends nAddFacilityUID; Update and Delete send the update facility instead.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
		/// The Required attribute and the NOT NULL column both apply, yet no procedure call here
		/// sends the value, so a new object keeps DateTime's default until it is read back or set.
		/// </summary>
		[Required]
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
					this.SendPropertyChanging();
					this._tAddTime = value;
					this.SendPropertyChanged("tAddTime");
				}
			}
		}

		/// <summary>
		/// Update and Delete both send nUpdateFacilityUID, but at different argument positions.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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

		/// <summary>
		/// Delete passes this value before the facility, while Update passes it after.
		/// </summary>
		[Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._tUpdateTime = value;
					this.SendPropertyChanged("tUpdateTime");
				}
			}
		}

		/// <summary>
		/// The value is non-nullable and marked Required, yet neither write procedure receives it.
		/// </summary>
		[Required]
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
					this.SendPropertyChanging();
					this._tMobileTime = value;
					this.SendPropertyChanged("tMobileTime");
				}
			}
		}

		/// <summary>
		/// Unlike the other control timestamps, this nullable value can stay empty without failing
		/// the Required checks, because it has no Required attribute.
		/// </summary>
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
					this.SendPropertyChanging();
					this._tSystemUpdateTime = value;
					this.SendPropertyChanged("tSystemUpdateTime");
				}
			}
		}

		/// <summary>
		/// A null value is sent to the procedures as null. The lifted != means setting null over
		/// null raises no notifications.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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
		/// Both ignore attributes keep the parent object out of JSON output, and EditorBrowsable
		/// hides the member from editor completion lists. The association joins nProblemReportsUID
		/// on both sides.
		/// </summary>
		[JsonIgnore]
		[ScriptIgnore]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ProblemReport_ProblemReportEx", Storage="_ProblemReports", ThisKey="nProblemReportsUID", OtherKey="nProblemReportsUID", IsForeignKey=true)]
		public ProblemReport ProblemReports
		{
			get
			{
				return this._ProblemReports;
			}
			set
			{
				// The setter only stores the reference. It neither updates nProblemReportsUID nor
				// raises change notifications, so moving a row to another parent means setting
				// nProblemReportsUID.
				this._ProblemReports = value;
			}
		}
	}
}

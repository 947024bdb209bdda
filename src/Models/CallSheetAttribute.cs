/*
 * Maps one row of dbo.CallSheetAttributes to a LINQ to SQL entity: each column attribute ties a
 * public property to a private backing field, and the DataAnnotations attributes carry the
 * validation rules. Every column setter follows one pattern: it compares, calls
 * SendPropertyChanging, stores the value, then calls SendPropertyChanged with the property name.
 * The File property joins to a File entity through nFileUID. Most audit and flag properties are
 * declared override, so they implement members of the MetTrackModel base named in the partial
 * declaration.
 */
#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.CallSheetAttributes")]
	public partial class CallSheetAttribute
	{
		
		/// <summary>
		/// Backing field for the primary key; the parameterless constructor sets it to
		/// GuidHelper.KnownGuids.GuidNewRecord, and Insert overwrites it with the key the stored
		/// procedure returns.
		/// </summary>
		private System.Guid _nCallSheetAttributeUID;
		
		private System.Nullable<System.Guid> _nFileUID;
		
		private string _cFileType;
		
		private string _cFileName;
		
		private string _cFilePath;

		/// <summary>
		/// Holds the file content that maps to the VarBinary(MAX) column; a null value means the
		/// column is NULL.
		/// </summary>
		private global::System.Data.Linq.Binary _iFile;
		
		/// <summary>
		/// The four int flags are read as 0 or nonzero: the filtered GetList keeps a row only when
		/// lDeleted == 0 and lActive != 0.
		/// </summary>
		private int _lActive;
		
		private int _lDeleted;
		
		private int _lApproved;
		
		private int _lAdded;
		
		/// <summary>
		/// The Add and Update facility, user and time fields are audit values; Insert sends the Add
		/// user and facility and Update sends the Update pair, while no time field is passed to
		/// either stored procedure.
		/// </summary>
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
		/// Holds the associated File entity for the File_CallSheetAttribute association; it is
		/// separate from the key in _nFileUID.
		/// </summary>
		private File _File;
		



		/// <summary>
		/// UpdateCheck.Never keeps the key out of LINQ to SQL's optimistic concurrency comparison;
		/// the row is still located by this key.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nCallSheetAttributeUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Guid nCallSheetAttributeUID
		{
			get
			{
				return this._nCallSheetAttributeUID;
			}
			set
			{
				// The setter skips both notifications when the value is unchanged, so assigning
				// the same Guid again is a no-op; the name passed to SendPropertyChanged must
				// match the property name exactly.
				if ((this._nCallSheetAttributeUID != value))
				{
					this.SendPropertyChanging();
					this._nCallSheetAttributeUID = value;
					this.SendPropertyChanged("nCallSheetAttributeUID");
				}
			}
		}
		
		/// <summary>
		/// Nullable key into Files.nFileUID; when it is null the File association has no row to
		/// join to.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nFileUID", DbType="UniqueIdentifier", CanBeNull=true)]
		[bravator.Helpers.ForeignKeyAttribute("File", "Files", "nFileUID")]
		public System.Nullable<System.Guid> nFileUID
		{
			get
			{
				return this._nFileUID;
			}
			set
			{
				if ((this._nFileUID != value))
				{
					this.SendPropertyChanging();
					this._nFileUID = value;
					this.SendPropertyChanged("nFileUID");
				}
			}
		}
		
		/// <summary>
		/// StringLength(50) mirrors NVarChar(50), so validation rejects a 51-character value before
		/// it reaches the database.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFileType", DbType="NVarChar(50)", CanBeNull=true)]
		public string cFileType
		{
			get
			{
				return this._cFileType;
			}
			set
			{
				// String != compares contents, so setting an equal string held in a different
				// instance raises no notifications.
				if ((this._cFileType != value))
				{
					this.SendPropertyChanging();
					this._cFileType = value;
					this.SendPropertyChanged("cFileType");
				}
			}
		}
		
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFileName", DbType="NVarChar(50)", CanBeNull=true)]
		public string cFileName
		{
			get
			{
				return this._cFileName;
			}
			set
			{
				if ((this._cFileName != value))
				{
					this.SendPropertyChanging();
					this._cFileName = value;
					this.SendPropertyChanged("cFileName");
				}
			}
		}
		
		/// <summary>
		/// The path is also capped at 50 characters by both the annotation and the column type.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.StringLength(50)]
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cFilePath", DbType="NVarChar(50)", CanBeNull=true)]
		public string cFilePath
		{
			get
			{
				return this._cFilePath;
			}
			set
			{
				if ((this._cFilePath != value))
				{
					this.SendPropertyChanging();
					this._cFilePath = value;
					this.SendPropertyChanged("cFilePath");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this VarBinary(MAX) column out of the concurrency comparison,
		/// so an update does not compare the stored bytes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_iFile", DbType="VarBinary(MAX)", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
		public global::System.Data.Linq.Binary iFile
		{
			get
			{
				return this._iFile;
			}
			set
			{
				if ((this._iFile != value))
				{
					this.SendPropertyChanging();
					this._iFile = value;
					this.SendPropertyChanged("iFile");
				}
			}
		}
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		/// lAdded is another int flag column; it is sent unchanged to both the INSERT and UPDATE
		/// stored procedures.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		
		[global::System.ComponentModel.DataAnnotations.Required]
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
		/// tMobileTime is NOT NULL in the database, but the CLR default DateTime is accepted here
		/// without a check.
		/// </summary>
		[global::System.ComponentModel.DataAnnotations.Required]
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
		/// The only nullable time column; DateTime? != treats two nulls as equal, so setting null
		/// over null raises nothing.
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
		/// Optional import key; it is passed to both the INSERT and UPDATE stored procedures.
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
		/// ThisKey and OtherKey both name nFileUID, and IsForeignKey marks this entity as the side
		/// that holds the key; the two ignore attributes keep File out of JSON output, and
		/// EditorBrowsable hides it from IntelliSense.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="File_CallSheetAttribute", Storage="_File", ThisKey="nFileUID", OtherKey="nFileUID", IsForeignKey=true)]
		[Newtonsoft.Json.JsonIgnore]
		[System.Web.Script.Serialization.ScriptIgnore]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public File File
		{
			get
			{
				return this._File;
			}
			set
			{
				// Assigning File only stores the reference: it does not change nFileUID and raises
				// no change notifications.
				this._File = value;
			}
		}
	}
}
#pragma warning restore 1591

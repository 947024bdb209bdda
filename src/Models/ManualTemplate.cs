using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.Services.Common;
using System.Linq;
using System.Web.Script.Serialization;
using GuidHelper;
using Newtonsoft.Json;
using bravator.Helpers;

namespace bravator.Models;

/// <summary>
/// Class for working with ManualTemplates records in the transactional database
/// </summary>
/// <seealso cref="bravator.Models.MetTrackModel" />
[Table(Name = "dbo.ManualTemplates")]
[DataServiceKey("nManualTemplateUID")]
public class ManualTemplate : MetTrackModel
{
    #region Buddy Class for Metadata

    static ManualTemplate()
    {
        // Registers the metadata provider once per type, so the validation attributes are visible
        // through TypeDescriptor.
        TypeDescriptor.AddProvider(new AssociatedMetadataTypeTypeDescriptionProvider(typeof(ManualTemplate)), typeof(ManualTemplate));
    }

    #endregion

    #region Constructors

    /// <summary>
    /// Base constructor for a new record
    /// </summary>
    public ManualTemplate()
    {
        // A new object carries the new-record guid until Insert replaces it with the key from the
        // database.
        nManualTemplateUID = KnownGuids.GuidNewRecord;
    }
    #endregion

    #region JSON Properties
    /// <summary>
    /// Gets the name of the table.
    /// </summary>
    /// <value>
    /// The name of the table.
    /// </value>
    [JsonIgnore]
    [ScriptIgnore]
    public override string TableName => "ManualTemplates";

    /// <summary>
    /// Gets the name of the primary key.
    /// </summary>
    /// <value>
    /// The name of the primary key.
    /// </value>
    [JsonIgnore]
    [ScriptIgnore]
    public override string PrimaryKeyName => "nManualTemplateUID";

    /// <summary>
    /// Gets the primary key.
    /// </summary>
    /// <value>
    /// The primary key.
    /// </value>
    [JsonIgnore]
    [ScriptIgnore]
    public override Guid PrimaryKey => nManualTemplateUID;
    #endregion

    #region Query Methods

    /// <summary>
    /// Retrieves the object with the specified unique identifier.
    /// </summary>
    /// <param name="id">The unique identifier.</param>
    /// <returns>Returns null if not found.  Otherwise, returns the selected object</returns>
    public static ManualTemplate Retrieve(Guid id)
    {
        using var db = new CymeToDataContext();
        return Retrieve(id, db);
    }

    /// <summary>
    /// Retrieves the object with the specified unique identifier.
    /// </summary>
    /// <param name="id">The unique identifier.</param>
    /// <param name="db">The database.</param>
    /// <returns>Returns null if not found.  Otherwise, returns the selected object</returns>
    internal static ManualTemplate Retrieve(Guid id, CymeToDataContext db)
    {
        return db.spl_ManualTemplates_RETRIEVE(id).FirstOrDefault();
    }

    /// <summary>
    /// Gets the list of objects.
    /// </summary>
    /// <param name="includeInactive">If true, include objects marked inactive.</param>
    /// <returns>Returns a collection of available objects</returns>
    public static IQueryable<ManualTemplate> GetList(bool includeInactive = false)
    {
        using var db = new CymeToDataContext();
        return GetList(includeInactive, db);
    }

    /// <summary>
    /// Gets the list of objects.
    /// </summary>
    /// <param name="includeInactive">If true, include objects marked inactive.</param>
    /// <param name="db">The database.</param>
    /// <returns>Returns a collection of available objects</returns>
    internal static IQueryable<ManualTemplate> GetList(bool includeInactive, CymeToDataContext db)
    {
        // ToList runs the stored procedure before the context is disposed by the public overload.
        // Returning the deferred result instead would fail once the caller enumerates it.
        return db.spl_ManualTemplates_LIST(includeInactive ? 1 : 0).ToList().AsQueryable();
    }

    /// <summary>
    /// Gets a filtered list of objects
    /// </summary>
    /// <param name="predicate">The filter to apply when querying for data</param>
    /// <param name="includeInactive">If true, include objects marked inactive.</param>
    /// <returns>Returns a collection of ManualTemplate objects that match the filter</returns>
    public static IEnumerable<ManualTemplate> GetList(System.Linq.Expressions.Expression<Func<ManualTemplate, bool>> predicate, bool includeInactive = false)
    {
        using var db = new CymeToDataContext();
        return GetList(predicate, includeInactive, db);
    }

    /// <summary>
    /// Gets a filtered list of objects
    /// </summary>
    /// <param name="predicate">The filter to apply when querying for data</param>
    /// <param name="includeInactive">If true, include objects marked inactive.</param>
    /// <param name="db">The database.</param>
    /// <returns>Returns a collection of ManualTemplate objects that match the filter</returns>
    internal static IEnumerable<ManualTemplate> GetList(System.Linq.Expressions.Expression<Func<ManualTemplate, bool>> predicate, bool includeInactive, CymeToDataContext db)
    {

        // With includeInactive, the predicate alone decides the result, so rows marked deleted are
        // returned as well.
        if (includeInactive)
        {
            var query = from ob in db.ManualTemplates.Where(predicate)
                        select ob;
            // Materialised here for the same reason: the public overload disposes the context as
            // soon as this returns.
            return query.ToList();
        }
        else
        {
            // The active filter treats any non-zero lActive as active, not just one particular
            // value.
            var query = from ob in db.ManualTemplates.Where(predicate)
                        where ob.lDeleted == 0 && ob.lActive != 0
                        select ob;
            return query.ToList();
        }
    }
    #endregion

    #region Persistence

    /// <summary>
    /// Persist a new record in the database
    /// </summary>
    /// <param name="db">The database to update</param>
    /// <returns>Returns the unique identifier of the new record.</returns>
    internal override Guid Insert(CymeToDataContext db)
    {
        // The add stamp is applied first so the audit columns passed to the insert are already
        // filled in.
        UpdateControlFields(db, StampType.AddStamp);
        // The new-record guid is only an initial value for the ref parameter. The stored procedure
        // supplies the real key, which is then copied into nManualTemplateUID.
        Guid? newUID = KnownGuids.GuidNewRecord;
        db.spl_ManualTemplates_INSERT( cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, ref newUID );
        nManualTemplateUID = newUID.Value;
        return newUID.Value;
    }

    /// <summary>
    /// Update an existing record in the database
    /// </summary>
    /// <param name="db">The database to update</param>
    /// <returns>Returns true if successful</returns>
    internal override bool Update(CymeToDataContext db)
    {
        // The update stamp must be applied before the call, because nUpdateFacilityUID and
        // nUpdateUserUID are passed straight through.
        UpdateControlFields(db, StampType.UpdateStamp);
        db.spl_ManualTemplates_UPDATE( nManualTemplateUID, cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID );
        return true;
    }

    /// <summary>
    /// Delete this record from the database
    /// </summary>
    /// <param name="db">The database to update</param>
    /// <returns>Returns the ReturnCode, 0 on success, non-zero otherwise</returns>
    internal override byte Delete(CymeToDataContext db)
    {
        // The return code starts at zero and is whatever the stored procedure writes back. Zero
        // means success.
        byte? ret = 0;
        db.spl_ManualTemplates_DELETE( nManualTemplateUID, nUpdateUserUID, nUpdateFacilityUID, ref ret );
        return ret.Value;
    }
    #endregion

    #region Model Properties
    private Guid _nManualTemplateUID;
    [Required]
    [Column(Storage="_nManualTemplateUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
    public Guid nManualTemplateUID { get { return _nManualTemplateUID; } set { if (_nManualTemplateUID != value) { SendPropertyChanging(); _nManualTemplateUID = value; SendPropertyChanged("nManualTemplateUID"); } } }

    private string _cTemplateName;
    /// <summary>
    /// An empty name is allowed, but null is not, since the column is NOT NULL. The name is also
    /// copied to the linked file's cFileName.
    /// </summary>
    [Required(AllowEmptyStrings=true)]
    [StringLength(100)]
    [Column(Storage="_cTemplateName", DbType="NVarChar(100) NOT NULL", CanBeNull=false)]
    public string cTemplateName { get { return _cTemplateName; } set { if (_cTemplateName != value) { SendPropertyChanging(); _cTemplateName = value; SendPropertyChanged("cTemplateName"); } } }

    private string _mNotes;
    [Column(Storage="_mNotes", DbType="NText", CanBeNull=true, UpdateCheck=UpdateCheck.Never)]
    public string mNotes { get { return _mNotes; } set { if (_mNotes != value) { SendPropertyChanging(); _mNotes = value; SendPropertyChanged("mNotes"); } } }

    private int _lAllowActual;
    [Required]
    [Column(Storage="_lAllowActual", DbType="Int NOT NULL", CanBeNull=false)]
    public int lAllowActual { get { return _lAllowActual; } set { if (_lAllowActual != value) { SendPropertyChanging(); _lAllowActual = value; SendPropertyChanged("lAllowActual"); } } }

    private int _lIsTransducer;
    [Required]
    [Column(Storage="_lIsTransducer", DbType="Int NOT NULL", CanBeNull=false)]
    public int lIsTransducer { get { return _lIsTransducer; } set { if (_lIsTransducer != value) { SendPropertyChanging(); _lIsTransducer = value; SendPropertyChanged("lIsTransducer"); } } }

    private int _lActive;
    [Required]
    [Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
    public override int lActive { get { return _lActive; } set { if (_lActive != value) { SendPropertyChanging(); _lActive = value; SendPropertyChanged("lActive"); } } }

    private int _lDeleted;
    [Required]
    [Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
    public override int lDeleted { get { return _lDeleted; } set { if (_lDeleted != value) { SendPropertyChanging(); _lDeleted = value; SendPropertyChanged("lDeleted"); } } }

    private int _lApproved;
    [Required]
    [Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
    public override int lApproved { get { return _lApproved; } set { if (_lApproved != value) { SendPropertyChanging(); _lApproved = value; SendPropertyChanged("lApproved"); } } }

    private int _lAdded;
    [Required]
    [Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
    public override int lAdded { get { return _lAdded; } set { if (_lAdded != value) { SendPropertyChanging(); _lAdded = value; SendPropertyChanged("lAdded"); } } }

    private Guid _nAddFacilityUID;
    [Required]
    [Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
    public override Guid nAddFacilityUID { get { return _nAddFacilityUID; } set { if (_nAddFacilityUID != value) { SendPropertyChanging(); _nAddFacilityUID = value; SendPropertyChanged("nAddFacilityUID"); } } }

    private Guid _nAddUserUID;
    [Required]
    [Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
    public override Guid nAddUserUID { get { return _nAddUserUID; } set { if (_nAddUserUID != value) { SendPropertyChanging(); _nAddUserUID = value; SendPropertyChanged("nAddUserUID"); } } }

    private DateTime _tAddTime;
    [Required]
    [Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
    public override DateTime tAddTime { get { return _tAddTime; } set { if (_tAddTime != value) { SendPropertyChanging(); _tAddTime = value; SendPropertyChanged("tAddTime"); } } }

    private Guid _nUpdateFacilityUID;
    [Required]
    [Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
    public override Guid nUpdateFacilityUID { get { return _nUpdateFacilityUID; } set { if (_nUpdateFacilityUID != value) { SendPropertyChanging(); _nUpdateFacilityUID = value; SendPropertyChanged("nUpdateFacilityUID"); } } }

    private Guid _nUpdateUserUID;
    [Required]
    [Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
    public override Guid nUpdateUserUID { get { return _nUpdateUserUID; } set { if (_nUpdateUserUID != value) { SendPropertyChanging(); _nUpdateUserUID = value; SendPropertyChanged("nUpdateUserUID"); } } }

    private DateTime _tUpdateTime;
    [Required]
    [Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
    public override DateTime tUpdateTime { get { return _tUpdateTime; } set { if (_tUpdateTime != value) { SendPropertyChanging(); _tUpdateTime = value; SendPropertyChanged("tUpdateTime"); } } }

    private DateTime _tMobileTime;
    [Required]
    [Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
    public override DateTime tMobileTime { get { return _tMobileTime; } set { if (_tMobileTime != value) { SendPropertyChanging(); _tMobileTime = value; SendPropertyChanged("tMobileTime"); } } }

    private DateTime? _tSystemUpdateTime;
    [Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
    public override DateTime? tSystemUpdateTime { get { return _tSystemUpdateTime; } set { if (_tSystemUpdateTime != value) { SendPropertyChanging(); _tSystemUpdateTime = value; SendPropertyChanged("tSystemUpdateTime"); } } }

    private Guid? _nImportUID;
    [Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
    public Guid? nImportUID { get { return _nImportUID; } set { if (_nImportUID != value) { SendPropertyChanging(); _nImportUID = value; SendPropertyChanged("nImportUID"); } } }

    /// <summary>
    /// Template
    /// </summary>
    public CallSheetResult callSheetResult { get; set; }

    /// <summary>
    /// Gets the call sheet result unique identifier.
    /// </summary>
    public Guid? nCallSheetResultUID { get; set; }

    public Guid? nProcedureUID { get; set; }
    public string cInitialCondition { get; set; }
    
    /// <summary>
    /// Input for GetBatchInitialConditions. The array order decides the order of the returned
    /// conditions.
    /// </summary>
    public Guid[] nCallSheetUID = null;
    public Guid[] nCallSheetResultUIDList = null;
    public List<vw_CallSheet> CallSheetList = new List<vw_CallSheet>();
    public string mCSRNotes = string.Empty;

    public string[] GetBatchInitialConditions()
    {
        List<string> calls = new List<string>();
        // A null or empty nCallSheetUID yields an empty array, and no database context is opened.
        if (nCallSheetUID != null && nCallSheetUID.Length > 0)
        {
            using CymeToDataContext db = new CymeToDataContext();
            foreach (Guid idx in nCallSheetUID)
            {
                // One entry is produced per call sheet, in the same order as nCallSheetUID. A
                // sheet that already has results is always "As Left", whatever the system default
                // says. Example: sheets [A with results, B without] and the default active with
                // value "2" give ["As Left", "FOUND_LEFT"].
                if (CallSheetHelper.HasResults(db, idx)) calls.Add("As Left");
                else if (SystemDefault.IsActive("Manual Template - Default Data Condition") && SystemDefault.GetValue("Manual Template - Default Data Condition", "") == "2") calls.Add("FOUND_LEFT");
                else calls.Add("As Found");
            }
        }
        return calls.ToArray();
    }

    public Guid? ProcedureFileUID
    {
        get
        {
            // Null when there is no procedure. It is also null when the procedure is missing,
            // deleted or inactive, or has no file.
            if (nProcedureUID == null) return null;
            using CymeToDataContext db = new CymeToDataContext();
            // Each read of this property opens its own context and runs a query, so cache the
            // value rather than reading it in a loop.
            return db.Procedures.Where(proc => proc.nProcedureUID == nProcedureUID.Value && proc.lDeleted == 0 && proc.lActive != 0).Select(proc => proc.nProcedureFileUID).FirstOrDefault();
        }
    }

    public bool HasProcedureFile
    {
        get
        {
            // True only when there is an active, undeleted procedure whose file row also exists,
            // is active and is not deleted.
            if (!nProcedureUID.HasValue) return false;
            using CymeToDataContext db = new CymeToDataContext();
            var pf = (from proc in db.Procedures where proc.nProcedureUID == nProcedureUID.Value && proc.lDeleted == 0 && proc.lActive != 0 select proc.nProcedureFileUID).FirstOrDefault();
            // A procedure without a file guid ends the check here, without querying Files.
            if (!pf.HasValue) return false;
            File file = (from f in db.Files where f.nFileUID == pf && f.lDeleted == 0 && f.lActive != 0 select f).FirstOrDefault();
            return file != null;
        }
    }
    public void TryCreateFileLink(CymeToDataContext ctx)
    {
        // Files with no template link are coalesced to the new-record guid, so they compare as
        // that value. An unsaved template still holding the new-record guid would match them, so
        // call this only after Insert has assigned the real key.
        var file = ctx.Files.Where(files => (files.nManualTemplateUID ?? KnownGuids.GuidNewRecord) == this.nManualTemplateUID && files.lDeleted == 0).FirstOrDefault();
        if (file == null)
        {
            // Created with the template's current name and key and a fixed file type. The block
            // below brings lActive into line with the template.
            file = new File
            {
                cFileName = this.cTemplateName,
                cFileType = "Manual Template",
                lActive = -1,
                nManualTemplateUID = this.nManualTemplateUID,
                cAuthority = "System"
            };
            file.Insert(ctx);
        }

        // Always true here, because a file that was just inserted is also reconciled. It gets the
        // same name and active comparison as an existing file, and its lActive of -1 is replaced
        // by the template's value when they differ.
        if (file != null)
        {
            bool requiresUpdate = false;
            if (file.cFileName != this.cTemplateName)
            {
                file.cFileName = this.cTemplateName;
                requiresUpdate = true;
            }
            if (file.lActive != this.lActive)
            {
                file.lActive = this.lActive;
                requiresUpdate = true;
            }

            // The file is written back only when its name or active state differs from the
            // template. Calling this repeatedly on an unchanged template issues no updates.
            if (requiresUpdate) file.Update(ctx);
        }
    }
    
    public void TryDeleteFileLink(CymeToDataContext ctx)
    {
        // Only files that are both active and not deleted are removed. An inactive linked file is
        // left in place, so a later TryCreateFileLink finds that row rather than inserting a
        // second one.
        var files = ctx.Files.Where(f => (f.nManualTemplateUID ?? KnownGuids.GuidNewRecord) == this.nManualTemplateUID && f.lActive != 0 && f.lDeleted == 0).ToList();
        foreach (var f in files)
            f.Delete(ctx);
    }
    #endregion
}

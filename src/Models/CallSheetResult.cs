/*
 * Maps one row of the dbo.CallSheetResults table for LINQ to SQL and reads and writes it through
 * stored procedures for retrieve, list, insert, update and delete. Column setters raise change
 * notifications, and association properties hold the related user, file, procedure, facility and
 * call sheet. Each public data method opens its own CymeToDataContext and hands it to an internal
 * overload that takes a context, so callers that already hold one can run several steps in it.
 * DeleteWithDependents deletes the result, then either clears tag-map file links and standard
 * links or recomputes the call sheet's pass/fail text, depending on whether other live results
 * remain for the same procedure on the same call sheet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using ML = bravator.Models;
using SL = bravator.Helpers;

namespace bravator.Models
{
    /// <summary>
    /// DataServiceKey names the key for data services and Table binds the class to
    /// dbo.CallSheetResults; both must agree with the nCallSheetResultUID column mapping below.
    /// </summary>
    [System.Data.Services.Common.DataServiceKey("nCallSheetResultUID")]
    [System.Data.Linq.Mapping.Table(Name="dbo.CallSheetResults")]
    public class CallSheetResult : MetTrackModel
    {
        /// <summary>
        /// Backing fields for the mapped columns; each column property reads and writes one of
        /// these by its Storage name, so renaming a field also means changing the matching Storage
        /// string.
        /// </summary>
        private System.Guid _nCallSheetResultUID;
        private System.Guid _nCallSheetUID;
        private System.Nullable<System.Guid> _nProcedureUID;
        private System.Nullable<System.Guid> _nTechnicianUID;
        private System.Nullable<System.Guid> _nRunAtFacilityUID;
        private System.Nullable<System.Guid> _nAttTemplateUID;
        private decimal _nCallSheetResultOrdinal;
        private string _cWorkstationName;
        private string _cDescription;
        private string _cStatus;
        private string _cDataOrigin;
        private string _cCallSheetResultType;
        private System.Nullable<System.DateTime> _tStartTime;
        private System.Nullable<System.DateTime> _tEndTime;
        private string _mNotes;
        private int _lRun;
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
        /// Backing fields for the association properties; nothing in this class loads them, and
        /// they are written only through their plain setters.
        /// </summary>
        private User _Technician;
        private File _AttTemplate;
        private Procedure _Procedure;
        private Facility _RunAtFacility;
        private CallSheet _CallSheet;

        /// <summary>
        /// Opens a context, runs the full dependent delete in it and disposes it afterwards,
        /// returning the same status byte as the overload that takes a context.
        /// </summary>
        public Byte DeleteWithDependents()
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return DeleteWithDependents(db);
            }
        }

        /// <summary>
        /// Returns a status byte: the last status set by the delete steps that ran, or 3 if any
        /// step throws. The result row is deleted first, and only then is the table checked for
        /// other live results with the same procedure and call sheet. If Delete sets this row's
        /// lDeleted flag, this row is not counted in that check.
        /// </summary>
        public Byte DeleteWithDependents(CymeToDataContext db)
        {
            Byte status = 0;
            try
            {
                // The result row goes first; its status is kept, but the dependent steps below run
                // whatever it is, and later steps overwrite status when they run.
                status = Delete(db);
                // check parent combined procedure, are there others w/results
                bool hasOtherAts = db.CallSheetResults.Where(x => x.nProcedureUID == this.nProcedureUID && x.nCallSheetUID == this.nCallSheetUID && x.lDeleted == 0 ).Any();
                // Example: two live results share a procedure on one call sheet. Deleting the
                // first leaves one match, so only the pass/fail text is refreshed. Deleting the
                // second finds none, so the file and standard-link cleanup runs.
                if (!hasOtherAts)
                {
                    // The live procedure is read only for its cProcedureName, which is matched
                    // against file names below. If the procedure is missing or deleted, the file
                    // step is skipped but the standard links are still removed.
                    Procedure proc = db.Procedures.Where(x => x.nProcedureUID == this.nProcedureUID && x.lDeleted == 0).FirstOrDefault<Procedure>();
                    if(proc!=null)
                    {
                        // Tag-map files are tied to the procedure by name alone: every live file
                        // whose cFileName equals the procedure name and whose cFileType is
                        // "TagMap" is picked up, whatever call sheets it is linked to.
                        List<File> procfiles = db.Files.Where(x => x.cFileName == proc.cProcedureName && x.cFileType == "TagMap" && x.lDeleted == 0 ).ToList();
                        if ( procfiles.Any() )
                        {
                            foreach (File file in procfiles)
                            {
                                // Only the link between this file and this call sheet is looked
                                // up; links from the same file to other call sheets are left in
                                // place.
                                CallSheetFile csfile = db.CallSheetFiles.Where(x => x.nFileUID == file.nFileUID && x.nCallSheetUID == this.nCallSheetUID && x.lDeleted == 0 ).FirstOrDefault<CallSheetFile>();
                                if ( csfile != null )
                                {
                                    // csfile.Delete() is the overload without a context, so it
                                    // does not run through db; the query that follows then checks
                                    // whether any live link to the file remains on any call sheet.
                                    status = csfile.Delete();
                                    // When no live links to the file are left, the file itself is
                                    // deleted.
                                    if (!db.CallSheetFiles.Where(x => x.nFileUID == file.nFileUID && x.lDeleted == 0 ).Any())
                                        status = file.Delete();
                                }
                                // This second check runs for every matched file, including files
                                // with no link on this call sheet, so a tag-map file with no live
                                // links anywhere is deleted here as well.
                                List<CallSheetFile> fcsfiles = db.CallSheetFiles.Where(x => x.nFileUID == file.nFileUID && x.lDeleted == 0 ).ToList();
                                if (!fcsfiles.Any() )
                                    status = file.Delete();
                            }
                        }
                    }

                    // delete proc standard CSSLs
                    foreach ( CallSheetStandardLink  cssl in db.CallSheetStandardLink.Where(x => x.nCallSheetUID == this.nCallSheetUID && x.lDeleted == 0 ).ToList() )
                    {
                        // Links are removed one at a time in the shared context. The first
                        // non-zero status stops the loop and is returned, and the remaining links
                        // are not touched.
                        status = cssl.Delete(db);
                        if ( status != 0 )
                            return status;
                    }
                } else {
                    // just update passfail status, since parent not deleted
                    string passFailResults = bravator.Helpers.CallSheetHelper.DeterminePassFail(this.nCallSheetUID, db );
                    // The helper computes the pass/fail text in db, while the call sheet is read
                    // through Retrieve without a context, which opens its own; the update is then
                    // sent through db.
                    CallSheet cs = CallSheet.Retrieve(this.nCallSheetUID);
                    if (cs != null )
                    {
                        // Only cWorkOrderResults is changed. A missing call sheet is skipped
                        // without error, and status stays as set by the result delete.
                        cs.cWorkOrderResults = passFailResults;
                        cs.Update(db);
                    }
                }

            } catch {
                // An exception from any step ends here and is reported as status 3, with nothing
                // logged; steps that already ran are not undone in this method.
                return (Byte)3;
            }
            return status;
        }

        /// <summary>
        /// Links this result to a call sheet standard link unless an active, undeleted link between
        /// the two already exists, so a second call adds no second row. Returns true both when a
        /// row is added and when one already existed; returns false only when an exception is
        /// caught and logged.
        /// </summary>
        public bool AddStandard(System.Guid nCallSheetStandardLinkUid )
        {
            try
            {
                using (CymeToDataContext db = new CymeToDataContext())
                {
                    ML.CallSheetResultStandardLink csrsl = db.CallSheetResultStandardLink.Where(csl => 
                        (csl.nCallSheetResultUID == this.nCallSheetResultUID) 
                        && (csl.nCallSheetStandardLinkUID == nCallSheetStandardLinkUid)
                        && (csl.lActive != 0)
                        && (csl.lDeleted == 0)).FirstOrDefault();

                    // A matching row that is inactive or deleted does not count, so in that case a
                    // new row is inserted alongside it.
                    if (csrsl == null)
                    {
                        csrsl = new ML.CallSheetResultStandardLink();
                        csrsl.nCallSheetResultUID = this.nCallSheetResultUID;
                        csrsl.nCallSheetStandardLinkUID = nCallSheetStandardLinkUid;
                        // The new link copies this result's add and update facility and user
                        // values, so this result must already carry them when the method is
                        // called.
                        csrsl.nAddFacilityUID = this.nAddFacilityUID;
                        csrsl.nAddUserUID = this.nAddUserUID;
                        csrsl.nUpdateFacilityUID = this.nUpdateFacilityUID;
                        csrsl.nUpdateUserUID = this.nUpdateUserUID;
                        // The insert runs in this method's own context, which is disposed when the
                        // using block ends.
                        csrsl.Insert(db);
                    }
                }  // db
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// True only when the parent call sheet exists, is active and undeleted, and its
        /// cCallSheetStatus equals "closed" ignoring case. Each read runs a query in a new context.
        /// Example: "Closed" gives true; a null status becomes empty and gives false; a missing
        /// call sheet or a query error also gives false.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                using (CymeToDataContext db = new CymeToDataContext())
                {

                    try
                    {
                        CallSheet cs = db.CallSheets.Where(css => (css.nCallSheetUID == this.nCallSheetUID)
                                    && (css.lActive != 0) && (css.lDeleted == 0)).FirstOrDefault();
                        if (cs == null)
                            return false;

                        return (string.Compare(cs.cCallSheetStatus ?? string.Empty, "closed", true) == 0);
                    }
                    catch
                    {
                        return false;
                    }
                }  // using db
            }
        }

        /// <summary>
        /// Compares cDataOrigin with "MET/TEAM" ignoring case under the current culture. A null
        /// origin gives false through the null-conditional and null-coalescing operators, and no
        /// database call is made.
        /// </summary>
        public bool IsManualTemplateCal
        {
            get
            {
                return this.cDataOrigin?.Equals("MET/TEAM", StringComparison.CurrentCultureIgnoreCase) ?? false;
            }
        }
        /// <summary>
        /// Counts the live, active points of this result whose pass/fail status is exactly "Fail"
        /// or "Fail Indeterminate"; other spellings and null are not counted. Example: statuses
        /// Pass, Fail, Fail Indeterminate and null give 2. Returns -1 on any query error, so
        /// callers must check for it before using the value as a count.
        /// </summary>
        public int nFailed
        {
            get
            {
                using (CymeToDataContext db = new CymeToDataContext())
                {
                    try
                    {
                        return (from x in db.Points
                                where x.nCallSheetResultUID == nCallSheetResultUID && x.lDeleted == 0 && x.lActive != 0 &&
                                      x.cPointPassFailStatus != null && (x.cPointPassFailStatus == "Fail" || x.cPointPassFailStatus == "Fail Indeterminate")
                                select x).Count();
                    }
                    catch
                    {
                        return -1;
                    }
                }

            }
        }

        /// <summary>
        /// Registers a description provider so TypeDescriptor reports attributes from any metadata
        /// class associated with this type. Code that reads attributes through TypeDescriptor
        /// depends on this, and it runs once before the type is first used.
        /// </summary>
        static CallSheetResult()
        {
            System.ComponentModel.TypeDescriptor.AddProvider(new System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(CallSheetResult)), typeof(CallSheetResult));
        }

        /// <summary>
        /// Starts the key at GuidHelper.KnownGuids.GuidNewRecord, the same value Insert passes into
        /// the insert procedure, until Insert replaces it with the generated key.
        /// </summary>
        public CallSheetResult()
        {
            this.nCallSheetResultUID = GuidHelper.KnownGuids.GuidNewRecord;
        }

        /// <summary>
        /// These three overrides give the base class the table name, key name and key value, and
        /// are kept out of JSON and script serialization so they do not appear as data.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string TableName
        {
            get { return "CallSheetResults"; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override string PrimaryKeyName
        {
            get { return "nCallSheetResultUID"; }
        }

        [Newtonsoft.Json.JsonIgnoreAttribute]
        [System.Web.Script.Serialization.ScriptIgnore]
        public override System.Guid PrimaryKey
        {
            get { return nCallSheetResultUID; }
        }

        /// <summary>
        /// Opens a context, runs the retrieve procedure and returns the first row, or null when no
        /// row matches id.
        /// </summary>
        public static CallSheetResult Retrieve(System.Guid id)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return Retrieve(id, db);
            }
        }

        internal static CallSheetResult Retrieve(System.Guid id, CymeToDataContext db)
        {
            // Returns null when the stored procedure yields no row, and only the first row if it
            // yields several.
            return db.spl_CallSheetResults_RETRIEVE(id).FirstOrDefault<CallSheetResult>();
        }

        /// <summary>
        /// The list is fully read into memory before the context is disposed, so later operators on
        /// the returned IQueryable run in memory, not against the database.
        /// </summary>
        public static IQueryable<CallSheetResult> GetList(bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(includeInactive, db);
            }
        }


        internal static IQueryable<CallSheetResult> GetList(bool includeInactive, CymeToDataContext db)
        {
            // The flag reaches the list procedure as 1 when inactive rows are wanted and 0
            // otherwise; the procedure decides which rows that filter covers.
            return db.spl_CallSheetResults_LIST(includeInactive ? 1 : 0).ToList<CallSheetResult>().AsQueryable<CallSheetResult>();
        }

        /// <summary>
        /// Runs the caller's expression as SQL against the table and returns a materialized list,
        /// which can still be enumerated after the context is disposed.
        /// </summary>
        public static IEnumerable<CallSheetResult> GetList(System.Linq.Expressions.Expression<Func<CallSheetResult, Boolean>> predicate, bool includeInactive = false)
        {
            using (CymeToDataContext db = new CymeToDataContext())
            {
                return GetList(predicate, includeInactive, db);
            }
        }

        internal static IEnumerable<CallSheetResult> GetList(System.Linq.Expressions.Expression<Func<CallSheetResult, Boolean>> predicate, bool includeInactive, CymeToDataContext db)
        {

            // With includeInactive true, the predicate is applied on its own; otherwise rows must
            // also have lDeleted 0 and a non-zero lActive. Example: a row with lActive 1 and
            // lDeleted 1 is returned only when includeInactive is true.
            if (includeInactive)
            {
                var results = from ob in db.CallSheetResults.Where(predicate)
                              select ob;
                return results.ToList<CallSheetResult>();
            }
            else
            {
                var results = from ob in db.CallSheetResults.Where(predicate).Where(w => w.lDeleted == 0 && w.lActive != 0)
                              select ob;
                return results.ToList<CallSheetResult>();
            }
        }

        internal override System.Guid Insert(CymeToDataContext db)
        {
            // Add stamps are applied before the call so that the stamp fields passed below carry
            // current values.
            UpdateControlFields(db, StampType.AddStamp);
            // The key goes in as a ref value and the procedure writes the new key back. tAddTime,
            // the update stamps, tMobileTime and tSystemUpdateTime are not passed to the insert
            // procedure.
            System.Guid? nNewKey = GuidHelper.KnownGuids.GuidNewRecord;
            db.spl_CallSheetResults_INSERT(this.nCallSheetUID, this.nProcedureUID, this.nTechnicianUID, this.nRunAtFacilityUID, this.nAttTemplateUID, this.nCallSheetResultOrdinal, this.cWorkstationName, this.cDescription, this.cStatus, this.cDataOrigin, this.cCallSheetResultType, this.tStartTime, this.tEndTime, this.mNotes, this.lRun, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nAddFacilityUID, this.nAddUserUID, this.nImportUID, ref nNewKey);
            // The generated key is stored on this object and also returned, so the caller can use
            // either.
            this.nCallSheetResultUID = nNewKey.Value;
            return nNewKey.Value;
        }

        internal override bool Update(CymeToDataContext db)
        {
            // Update stamps are applied first, then every column except the add stamps and the
            // time fields is sent. The method always returns true, so a failing update shows up
            // only as an exception.
            UpdateControlFields(db, StampType.UpdateStamp);
            db.spl_CallSheetResults_UPDATE(this.nCallSheetResultUID, this.nCallSheetUID, this.nProcedureUID, this.nTechnicianUID, this.nRunAtFacilityUID, this.nAttTemplateUID, this.nCallSheetResultOrdinal, this.cWorkstationName, this.cDescription, this.cStatus, this.cDataOrigin, this.cCallSheetResultType, this.tStartTime, this.tEndTime, this.mNotes, this.lRun, this.lActive, this.lDeleted, this.lApproved, this.lAdded, this.nUpdateFacilityUID, this.nUpdateUserUID, this.nImportUID);
            return true;
        }

        internal override byte Delete(CymeToDataContext db)
        {
            // nResult starts at 0 and is overwritten by the procedure's output; the update user
            // and facility go along with the key. This byte is the first status
            // DeleteWithDependents sees.
            System.Byte? nResult = 0;
            db.spl_CallSheetResults_DELETE(this.nCallSheetResultUID, this.nUpdateUserUID, this.nUpdateFacilityUID, ref nResult);
            return nResult.Value;
        }

        /// <summary>
        /// All column properties follow this pattern: an equal value does nothing; otherwise
        /// PropertyChanging is raised before the store and PropertyChanged after it, so change
        /// tracking sees both the old and the new value. UpdateCheck Never leaves the key out of
        /// concurrency checks.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_nCallSheetResultUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true, CanBeNull=false, UpdateCheck=System.Data.Linq.Mapping.UpdateCheck.Never)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Guid nCallSheetResultUID
        {
            get
            {
                return this._nCallSheetResultUID;
            }
            set
            {
                if ((this._nCallSheetResultUID != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetResultUID = value;
                    this.SendPropertyChanged("nCallSheetResultUID");
                }
            }
        }

        /// <summary>
        /// SL.ForeignKey records the related entity, its table and its key column; here it points
        /// at CallSheets.nCallSheetUID.
        /// </summary>
        [SL.ForeignKey("CallSheet", "CallSheets", "nCallSheetUID")]
        [System.Data.Linq.Mapping.Column(Storage="_nCallSheetUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
        public System.Guid nCallSheetUID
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

        [SL.ForeignKey("Procedure", "Procedures", "nProcedureUID")]
        [System.Data.Linq.Mapping.Column(Storage="_nProcedureUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nProcedureUID
        {
            get
            {
                return this._nProcedureUID;
            }
            set
            {
                if ((this._nProcedureUID != value))
                {
                    this.SendPropertyChanging();
                    this._nProcedureUID = value;
                    this.SendPropertyChanged("nProcedureUID");
                }
            }
        }

        /// <summary>
        /// The technician key points at nUserUID in the Users table.
        /// </summary>
        [SL.ForeignKey("User", "Users", "nUserUID")]
        [System.Data.Linq.Mapping.Column(Storage="_nTechnicianUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nTechnicianUID
        {
            get
            {
                return this._nTechnicianUID;
            }
            set
            {
                if ((this._nTechnicianUID != value))
                {
                    this.SendPropertyChanging();
                    this._nTechnicianUID = value;
                    this.SendPropertyChanged("nTechnicianUID");
                }
            }
        }

        [SL.ForeignKey("Facility", "Facilities", "nFacilityUID")]
        [System.Data.Linq.Mapping.Column(Storage="_nRunAtFacilityUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nRunAtFacilityUID
        {
            get
            {
                return this._nRunAtFacilityUID;
            }
            set
            {
                if ((this._nRunAtFacilityUID != value))
                {
                    this.SendPropertyChanging();
                    this._nRunAtFacilityUID = value;
                    this.SendPropertyChanged("nRunAtFacilityUID");
                }
            }
        }

        /// <summary>
        /// The template key points at nFileUID in the Files table.
        /// </summary>
        [SL.ForeignKey("File", "Files", "nFileUID")]
        [System.Data.Linq.Mapping.Column(Storage="_nAttTemplateUID", DbType="UniqueIdentifier", CanBeNull=true)]
        public System.Nullable<System.Guid> nAttTemplateUID
        {
            get
            {
                return this._nAttTemplateUID;
            }
            set
            {
                if ((this._nAttTemplateUID != value))
                {
                    this.SendPropertyChanging();
                    this._nAttTemplateUID = value;
                    this.SendPropertyChanged("nAttTemplateUID");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_nCallSheetResultOrdinal", DbType="Decimal(18,0) NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
        public decimal nCallSheetResultOrdinal
        {
            get
            {
                return this._nCallSheetResultOrdinal;
            }
            set
            {
                if ((this._nCallSheetResultOrdinal != value))
                {
                    this.SendPropertyChanging();
                    this._nCallSheetResultOrdinal = value;
                    this.SendPropertyChanged("nCallSheetResultOrdinal");
                }
            }
        }

        /// <summary>
        /// The StringLength limit matches the NVarChar size, so attribute validation catches values
        /// the column could not hold; the same holds for the other sized text columns.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_cWorkstationName", DbType="NVarChar(50)", CanBeNull=true)]
            [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cWorkstationName
        {
            get
            {
                return this._cWorkstationName;
            }
            set
            {
                if ((this._cWorkstationName != value))
                {
                    this.SendPropertyChanging();
                    this._cWorkstationName = value;
                    this.SendPropertyChanged("cWorkstationName");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_cDescription", DbType="NVarChar(300)", CanBeNull=true)]
            [System.ComponentModel.DataAnnotations.StringLength(300)]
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

        [System.Data.Linq.Mapping.Column(Storage="_cStatus", DbType="NVarChar(50)", CanBeNull=true)]
            [System.ComponentModel.DataAnnotations.StringLength(50)]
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

        [System.Data.Linq.Mapping.Column(Storage="_cDataOrigin", DbType="NVarChar(50)", CanBeNull=true)]
            [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cDataOrigin
        {
            get
            {
                return this._cDataOrigin;
            }
            set
            {
                if ((this._cDataOrigin != value))
                {
                    this.SendPropertyChanging();
                    this._cDataOrigin = value;
                    this.SendPropertyChanged("cDataOrigin");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_cCallSheetResultType", DbType="NVarChar(50)", CanBeNull=true)]
            [System.ComponentModel.DataAnnotations.StringLength(50)]
        public string cCallSheetResultType
        {
            get
            {
                return this._cCallSheetResultType;
            }
            set
            {
                if ((this._cCallSheetResultType != value))
                {
                    this.SendPropertyChanging();
                    this._cCallSheetResultType = value;
                    this.SendPropertyChanged("cCallSheetResultType");
                }
            }
        }

        [System.Data.Linq.Mapping.Column(Storage="_tStartTime", DbType="DateTime", CanBeNull=true)]
        public System.Nullable<System.DateTime> tStartTime
        {
            get
            {
                return this._tStartTime;
            }
            set
            {
                if ((this._tStartTime != value))
                {
                    this.SendPropertyChanging();
                    this._tStartTime = value;
                    this.SendPropertyChanged("tStartTime");
                }
            }
        }
        
        [System.Data.Linq.Mapping.Column(Storage="_tEndTime", DbType="DateTime", CanBeNull=true)]
        public System.Nullable<System.DateTime> tEndTime
        {
            get
            {
                return this._tEndTime;
            }
            set
            {
                if ((this._tEndTime != value))
                {
                    this.SendPropertyChanging();
                    this._tEndTime = value;
                    this.SendPropertyChanged("tEndTime");
                }
            }
        }
        
        /// <summary>
        /// NVarChar(MAX) has no StringLength attribute, so validation places no length limit on
        /// notes.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_mNotes", DbType="NVarChar(MAX)", CanBeNull=true)]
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
        /// lRun and the l-prefixed flags below are ints, not bools; the queries in this file treat
        /// lDeleted 0 as not deleted and any non-zero lActive as active.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_lRun", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
        public int lRun
        {
            get
            {
                return this._lRun;
            }
            set
            {
                if ((this._lRun != value))
                {
                    this.SendPropertyChanging();
                    this._lRun = value;
                    this.SendPropertyChanged("lRun");
                }
            }
        }

        /// <summary>
        /// lActive and the stamp properties below override members of MetTrackModel, so base-class
        /// code reads and writes them through these mapped setters.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_lActive", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_lDeleted", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_lApproved", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_lAdded", DbType="Int NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_nAddFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_nAddUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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
        /// tAddTime, tUpdateTime, tMobileTime and tSystemUpdateTime are not sent to the insert or
        /// update procedures in this class.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_tAddTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_nUpdateFacilityUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_nUpdateUserUID", DbType="UniqueIdentifier NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_tUpdateTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_tMobileTime", DbType="DateTime NOT NULL", CanBeNull=false)]
        [System.ComponentModel.DataAnnotations.Required]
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

        [System.Data.Linq.Mapping.Column(Storage="_tSystemUpdateTime", DbType="DateTime", CanBeNull=true)]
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
        /// nImportUID is passed to both the insert and the update procedures, so clearing it here
        /// and then calling Update sends null.
        /// </summary>
        [System.Data.Linq.Mapping.Column(Storage="_nImportUID", DbType="UniqueIdentifier", CanBeNull=true)]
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
        /// Association properties are hidden from JSON, script serialization and the editor. Their
        /// setters only store the reference, with no change notification and no change to the key,
        /// so setting Technician leaves nTechnicianUID as it was.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="User_CallSheetResult", Storage="_Technician", ThisKey="nTechnicianUID", OtherKey="nUserUID", IsForeignKey=true)]
        public User Technician
        {
            get
            {
                return this._Technician;
            }
            set
            {
                this._Technician = value;
            }
        }
        
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="File_CallSheetResult", Storage="_AttTemplate", ThisKey="nAttTemplateUID", OtherKey="nFileUID", IsForeignKey=true)]
        public File AttTemplate
        {
            get
            {
                return this._AttTemplate;
            }
            set
            {
                this._AttTemplate = value;
            }
        }
        
        /// <summary>
        /// Joined on nProcedureUID on both sides; DeleteWithDependents looks the procedure up by
        /// key instead of reading this property.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Procedure_CallSheetResult", Storage="_Procedure", ThisKey="nProcedureUID", OtherKey="nProcedureUID", IsForeignKey=true)]
        public Procedure Procedure
        {
            get
            {
                return this._Procedure;
            }
            set
            {
                this._Procedure = value;
            }
        }
        
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="Facility_CallSheetResult", Storage="_RunAtFacility", ThisKey="nRunAtFacilityUID", OtherKey="nFacilityUID", IsForeignKey=true)]
        public Facility RunAtFacility
        {
            get
            {
                return this._RunAtFacility;
            }
            set
            {
                this._RunAtFacility = value;
            }
        }
        
        /// <summary>
        /// The parent call sheet is joined on nCallSheetUID; IsClosed and DeleteWithDependents
        /// query the call sheet by key rather than reading this property.
        /// </summary>
        [Newtonsoft.Json.JsonIgnoreAttribute()]
        [System.Web.Script.Serialization.ScriptIgnore()]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Data.Linq.Mapping.Association(Name="CallSheet_CallSheetResult", Storage="_CallSheet", ThisKey="nCallSheetUID", OtherKey="nCallSheetUID", IsForeignKey=true)]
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
    }
}

/*
 * Static helpers that edit calibration point records and the per-point child tables keyed by
 * nPointUID (ambients, statistics, tolerances, uncertainties, extended numeric/logical/string
 * values, standards and readings). A single-column edit goes through GetUpdateStatement on an open
 * SqlConnection. Cloning, deletion and reading purges work through a CymeToDataContext and each
 * record's own Insert or Delete. Bulk insert and update open one connection and give each target
 * table its own SqlCommand, reused for every point in the DTO. Most write paths then call
 * AuditModel.UpdateReason for the tables they touch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Microsoft.Data.SqlClient;
using GuidHelper;
using bravator.Models;
using System.Diagnostics;
using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;

namespace bravator.Helpers
{
    public partial class PointHelper
    {
        /// <summary>
        /// Status strings matched exactly, including case, against Point.cPointPassFailStatus in
        /// DeterminePassFail, which checks them from Fail down to Pass.
        /// </summary>
        private const string FAIL = "Fail";
        private const string FAIL_INDETERMINATE = "Fail Indeterminate";
        private const string INDETERMINATE = "Indeterminate";
        private const string PASS_INDETERMINATE = "Pass Indeterminate";
        private const string PASS = "Pass";

        /// <summary>
        /// Records the manual point entry tracking flag in the user preferences.
        /// </summary>
        /// <param name="isOn"></param>
        public static void SetChangeTracking(bool isOn)
        {
            // Indicate in the user preferences what our current tracking status is
            UserPreference up = UserPreference.Retrieve(KnownGuids.GuidUserPreferencesManualPointEntryFlag);
            // The flag is stored as text in cValue: "-1" when tracking is on and "0" when it is
            // off.
            up.cValue = isOn ? "-1" : "0";
            // Nothing is saved until Update runs, so setting cValue alone does not change the
            // stored preference.
            up.Update();
        }

        #region Public methods
        /// <summary>
        /// The incoming data string has the following format --- TABLENAME^UID^COLUMNNAME^NEWVALUE.
        /// For example, given: Points^ed1d36be-8b11-4e65-b36f-ba06588f2707^nPointLFT^268.0,
        /// the database column Points.nPointLFT will be changed to 268.0 for the table row with
        /// Points.nPointUID = ed1d36be-8b11-4e65-b36f-ba06588f2707 .
        /// 
        /// This method returns true if the record was properly updated, otherwise it returns false.
        /// If it returns false, the errorMessage out parameter will contain the reason that it could
        /// not be updated.
        /// </summary>
        /// <param name="nCallSheetResultUID"></param>
        /// <param name="columnInfo"></param>
        /// <param name="newVal"></param>
        /// <param name="nPointUID"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static bool UpdatePointData(Guid nCallSheetResultUID, string columnInfo, string newVal, Guid nPointUID, out string errorMessage)
        {
            // Must be assigned before GetUpdateStatement is called; GetUpdateStatement then
            // overwrites it through its own out parameter.
            errorMessage = string.Empty;
            // Holds the affected-row count, so it stays 0 and the method returns false if the
            // statement is never executed or throws.
            int iRtn = 0;

            // Build out the UPDATE statement
            using (SqlConnection cn = new SqlConnection(SqlHelper.ConnectionString))
            {
                // The connection is opened first because GetUpdateStatement receives it along with
                // the parsed column info and the record keys.
                cn.Open();

                // columnInfo and newVal are passed straight through, so parsing the
                // TABLENAME^UID^COLUMNNAME^NEWVALUE form and any errors it reports happen in
                // GetUpdateStatement.
                string updateStatement = GetUpdateStatement(cn, columnInfo, newVal, KnownGuids.GuidNewRecord, nPointUID, nCallSheetResultUID, out errorMessage);
                // An empty or whitespace-only statement counts as failure, and the caller gets
                // whatever errorMessage GetUpdateStatement set; no SQL is run.
                if (updateStatement.Trim().Length == 0)
                    return false;

                // Run the generated SQL statement
                try
                {
                    using (SqlCommand command = new SqlCommand(updateStatement, cn))
                    {
                        // ExecuteNonQuery returns the number of rows changed, and only a count
                        // above zero makes the method return true.
                        iRtn = command.ExecuteNonQuery();
                    }

                    // Update the audit history.
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResultEx", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Points", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointUncertainties", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointTolerances", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointAmbients", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExNumerics", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExLogicals", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExStrings", "MET/TEAM");
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandards", "MET/TEAM");
                }
                catch (Exception ex)
                {
                    // This catches failures from the update and from the audit calls alike. If an
                    // audit call throws after a successful update, iRtn is already positive, so
                    // the method returns true with errorMessage set.
                    errorMessage = ex.Message;
                }
                return iRtn > 0;
            }			
        }

        /// <summary>
        /// Clones the point referenced by nPointToCloneUID and adds it to the database with a nPointOrdinal equal to nPointOrdinal.
        /// This will create a copy of the point.
        /// </summary>
        /// <param name="nCallSheetResultUID"></param>
        /// <param name="nPointToCloneUID"></param>
        /// <param name="nPointOrdinal"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public static Guid ClonePoint(Guid nCallSheetResultUID, Guid nPointToCloneUID, int nPointOrdinal, out string errorMessage)
        {
            // Callers tell success from failure by comparing the returned Guid with
            // KnownGuids.GuidNewRecord. On the "source point not found" path, errorMessage stays
            // empty.
            errorMessage = string.Empty;

            // Assume the worse
            Guid newPointUid = KnownGuids.GuidNewRecord;

            // Prepare for the point insert
            using (CymeToDataContext dbContext = new CymeToDataContext())
            {
                // The ordinal returned by PrepareForInsert replaces the requested one and is the
                // one stored on the clone. This call is outside the try, so its exceptions reach
                // the caller instead of filling errorMessage.
                nPointOrdinal = PrepareForInsert(dbContext, nCallSheetResultUID, nPointOrdinal);

                // Clone the various point tables            
                try
                {
                    // The loaded source entity itself is re-pointed at the target result and given
                    // the GuidNewRecord marker before Insert. nPointUID is read back after Insert,
                    // so Insert is expected to replace the marker with the new key.
                    Point point = (from Point x in dbContext.Points where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    // Returns the not-created marker if no point with that UID exists. Unlike
                    // DeletePoint, these lookups do not filter on lDeleted.
                    if (point == null) return KnownGuids.GuidNewRecord;
                    point.nCallSheetResultUID = nCallSheetResultUID;
                    point.nPointUID = KnownGuids.GuidNewRecord;
                    point.nPointOrdinal = nPointOrdinal;
                    point.Insert(dbContext);
                    newPointUid = point.nPointUID;

                    // Each child table below follows the same pattern. The first matching row is
                    // copied, or a blank row is used when the source has none, so the clone always
                    // gets one row in each of the seven child tables. Any further rows on the
                    // source point are not copied.
                    PointAmbient pa = (from PointAmbient x in dbContext.PointAmbients where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    // A default-constructed PointAmbient is inserted with only its key and
                    // nPointUID set.
                    if (pa == null) pa = new PointAmbient();
                    pa.nPointAmbientUID = KnownGuids.GuidNewRecord;
                    pa.nPointUID = newPointUid;
                    pa.Insert(dbContext);

                    PointExString pes = (from PointExString x in dbContext.PointExStrings where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    if (pes == null) pes = new PointExString();
                    pes.nPointExStringUID = KnownGuids.GuidNewRecord;
                    pes.nPointUID = newPointUid;
                    pes.Insert(dbContext);

                    PointUncertainty pu = (from PointUncertainty x in dbContext.PointUncertainties where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    if (pu == null) pu = new PointUncertainty();
                    pu.nPointUncertaintyUID = KnownGuids.GuidNewRecord;
                    pu.nPointUID = newPointUid;
                    pu.Insert(dbContext);

                    PointTolerance pt = (from PointTolerance x in dbContext.PointTolerances where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    if (pt == null) pt = new PointTolerance();
                    pt.nPointToleranceUID = KnownGuids.GuidNewRecord;
                    pt.nPointUID = newPointUid;
                    pt.Insert(dbContext);

                    PointStatistic ps = (from PointStatistic x in dbContext.PointStatistics where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    if (ps == null) ps = new PointStatistic();
                    ps.nPointStatisticUID = KnownGuids.GuidNewRecord;
                    ps.nPointUID = newPointUid;
                    ps.Insert(dbContext);

                    PointExNumeric pexn = (from PointExNumeric x in dbContext.PointExNumerics where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    if (pexn == null) pexn = new PointExNumeric();
                    pexn.nPointExNumericUID = KnownGuids.GuidNewRecord;
                    pexn.nPointUID = newPointUid;
                    pexn.Insert(dbContext);

                    PointExLogical pel = (from PointExLogical x in dbContext.PointExLogicals where x.nPointUID == nPointToCloneUID select x).FirstOrDefault();
                    if (pel == null) pel = new PointExLogical();
                    pel.nPointExLogicalUID = KnownGuids.GuidNewRecord;
                    pel.nPointUID = newPointUid;
                    pel.Insert(dbContext);

                    // Intentionally not cloning the standards and readings. A new
                    // point starts out with no standards or readings at the outset.
                }
                catch (Exception ex)
                {
                    // Returns the marker rather than newPointUid even when the Point row or some
                    // child rows were already inserted before the exception.
                    errorMessage = ex.Message;
                    return KnownGuids.GuidNewRecord;
                }
                return newPointUid;
            }
        }

        /// <summary>
        /// Deletes a point's readings, standard readings, standards and child-table rows, then the
        /// point itself, and resequences the remaining points of its call sheet result. Each query
        /// skips rows whose lDeleted is non-zero. The bool result reflects only the last Delete
        /// call made. If nothing matched, it stays true.
        /// </summary>
        public static bool DeletePoint(Guid nPointUID, out string errorMessage)
        {
            errorMessage = string.Empty;
            // Assigned only inside the try, just before the Point rows are deleted. The point's
            // own Delete would otherwise drop the only link to its call sheet result.
            Guid nCallSheetResultUID;

            using (CymeToDataContext dbContext = new CymeToDataContext())
            {
                // A Delete result of 0 is treated as success: only then is an audit reason written
                // for that table.
                byte iRtn = 0;

                try
                {
                    // Delete the point readings
                    foreach (PointReading pr in (from PointReading x in dbContext.PointReadings where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pr.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");
                    }

                    // Delete the point standards, starting with readings
                    foreach (PointStandard ps in (from PointStandard x in dbContext.PointStandards where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        // Readings of each standard are deleted before the standard row itself, so
                        // no reading is left for a standard that is already gone.
                        foreach (PointStandardReading psr in (from PointStandardReading x in dbContext.PointStandardReadings where x.nPointStandardUID == ps.nPointStandardUID && x.lDeleted == 0 select x))
                        {
                            iRtn = psr.Delete(dbContext);
                            if (iRtn == 0)
                                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandardReadings", "MET/TEAM");
                        }
                        // iRtn is overwritten by each Delete, so a non-zero result on an earlier
                        // row is lost if a later Delete returns 0.
                        iRtn = ps.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandards", "MET/TEAM");
                    }

                    // Delete PointAmbients
                    foreach (PointAmbient pa in (from PointAmbient x in dbContext.PointAmbients where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pa.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointAmbients", "MET/TEAM");
                    }

                    // Delete PointStatistic
                    foreach (PointStatistic ps in (from PointStatistic x in dbContext.PointStatistics where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = ps.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics", "MET/TEAM");
                    }

                    // Delete Point Tolerance
                    foreach (PointTolerance pt in (from PointTolerance x in dbContext.PointTolerances where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pt.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointTolerances", "MET/TEAM");
                    }

                    // Delete PointUncertainty
                    foreach (PointUncertainty pu in (from PointUncertainty x in dbContext.PointUncertainties where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pu.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointUncertainties", "MET/TEAM");
                    }

                    // Delete Point Extended Logical
                    foreach (PointExLogical pel in (from PointExLogical x in dbContext.PointExLogicals where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pel.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExLogicals", "MET/TEAM");
                    }

                    // Delete Point Extended String
                    foreach (PointExString pes in (from PointExString x in dbContext.PointExStrings where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pes.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExStrings", "MET/TEAM");
                    }

                    // Delete Point Extended Numeric
                    foreach (PointExNumeric pen in (from PointExNumeric x in dbContext.PointExNumerics where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pen.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExNumerics", "MET/TEAM");
                    }

                    // Sentinel for "no point row found". IsExistingRecord below then skips
                    // resequencing.
                    nCallSheetResultUID = KnownGuids.GuidNewRecord;
                    // Delete Point
                    foreach (Point p in (from Point x in dbContext.Points where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        // Captured before Delete so the owning result is still known for
                        // ResequencePoints.
                        nCallSheetResultUID = p.nCallSheetResultUID;
                        iRtn = p.Delete(dbContext);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Points", "MET/TEAM");
                    }

                    // Resequence the points (don't terminate the operation when one fails since the delete was successful)
                    if (GuidHandler.IsExistingRecord(nCallSheetResultUID))
                        ResequencePoints(dbContext, nCallSheetResultUID);

                    // Example: a point with two readings and no other rows, where both Delete
                    // calls return 0. iRtn ends as 0, so the method returns true. For an unknown
                    // nPointUID no loop runs, iRtn is still 0, and the result is also true.
                    return iRtn == 0;
                }
                catch (Exception ex)
                {   
                    // Any exception in the sequence stops the remaining deletes; the message is
                    // returned and the method reports false.
                    errorMessage = ex.Message;
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns an empty string, not null, when no point exists for the UID.
        /// </summary>
        public static string GetPointDescription(Guid nPointUID)
        {
            Point p = Point.Retrieve(nPointUID);
            if (p != null) return p.cPointDescription;
            else return string.Empty;
        }
        #endregion

        #region Support methods

        /// <summary>
        /// Deserializes a JSON TestDataDto and saves it through the DTO overload. Exceptions from
        /// either step are logged and turned into false.
        /// </summary>
        public static bool InsertBulkData(string json)
        {
            MTLogger.Log("InsertBulkData (json)", LogMessageVerbosity.Verbose);

            var sw = new Stopwatch();
            sw.Start();

            try
            {
                // Deserialize the object
                var sw2 = new Stopwatch();
                sw2.Start();
                var testData = TestDataDto.Deserialize(json);
                // The deserialize time is logged before the stopwatch is stopped;
                // ElapsedMilliseconds is valid on a running Stopwatch.
                MTLogger.Log($"Deserialize test data: {sw2.ElapsedMilliseconds}ms");
                sw2.Stop();

                // Save the data
                return InsertBulkData(testData);
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
                return false;
            }
            finally
            {
                // Runs in finally, so total time is logged on success, on a false result and after
                // an exception.
                MTLogger.Log($"InsertBulkData (json) complete: {sw.ElapsedMilliseconds}ms");
                sw.Stop();
            }
        }

        /// <summary>
        /// Converts incoming TestData DTO to Norbetra model objects and saves it to the database.
        /// <param name="dto"></param>
        /// </summary>
        public static bool InsertBulkData(TestDataDto dto)
        {
            // Writes every point in dto.Points, with its child rows and readings, over one shared
            // connection. It stops and returns false at the first exception.
            MTLogger.Log("InsertBulkData (dto)", LogMessageVerbosity.Verbose);

            var sw = new Stopwatch();
            sw.Start();

            // The connection string comes from the "MetTrack_Dev" entry in web configuration, not
            // SqlHelper.ConnectionString. MultipleActiveResultSets is appended so the nine
            // commands on this one connection may have results open at once.
            var connectionString = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString + ";MultipleActiveResultSets=True";
            // Each command is dedicated to one table for the whole loop. The Insert* helpers
            // receive the command object rather than building their own.
            using (var cn = new SqlConnection(connectionString))                
            using (var cmd = new SqlCommand(string.Empty, cn))
            using (var psCmd = new SqlCommand(string.Empty, cn))
            using (var ptolCmd = new SqlCommand(string.Empty, cn))
            using (var puCmd = new SqlCommand(string.Empty, cn))
            using (var pelCmd = new SqlCommand(string.Empty, cn))
            using (var pesCmd = new SqlCommand(string.Empty, cn))
            using (var penCmd = new SqlCommand(string.Empty, cn))
            using (var prCmd = new SqlCommand(string.Empty, cn))
            {
                cn.Open();

                var sw2 = new Stopwatch();
                sw2.Start();

                // Points are written in DTO order. On the first exception the remaining points are
                // skipped and false is returned, so the completion log below is not written.
                foreach (var pointData in dto.Points)
                {
                    sw2.Restart();
                    try
                    {
                        // The Point row is written first, then its extended numeric, statistic,
                        // tolerance, uncertainty, logical and string rows. Ambient data is not
                        // inserted on this path.
                        InsertPoint(cmd, pointData.Point);
                        InsertPointExNumeric(penCmd, pointData.PointExNumeric);
                        InsertPointStatistic(psCmd, pointData.PointStatistic);
                        InsertPointTolerance(ptolCmd, pointData.PointTolerance);
                        InsertPointUncertainty(puCmd, pointData.PointUncertainty);
                        InsertPointExLogical(pelCmd, pointData.PointExLogical);
                        InsertPointExString(pesCmd, pointData.PointExString);
                        // A point with an empty PointReadings collection simply gets no readings.
                        foreach( var pointReading in pointData.PointReadings)
                        {                            
                            InsertPointReading(prCmd, pointReading);
                        }
                    }
                    catch (Exception ex)
                    {
                        MTLogger.Log(ex);
                        return false;      
                    }
                    // sw2 is restarted at the top of each iteration, so this is the time for that
                    // one point only.
                    MTLogger.Log($"Write point: {sw2.ElapsedMilliseconds}ms");                    
                }

                sw2.Stop();

                MTLogger.Log($"InsertBulkData (dto) complete: {sw.ElapsedMilliseconds}ms");
                sw.Stop();

                // True means every point in the DTO went through all its insert helpers without
                // throwing.
                return true;
            }           
        }

        /// <summary>
        /// Receives incoming TestData DTO and updates the point data in the Norbetra databse.
        /// <param name="dto"></param>
        /// <param name="replacePointReadings">If true, the point readings for the points will be deleted and re-added</param>
        /// </summary>
        public static bool UpdateBulkData(TestDataDto dto, bool replacePointReadings = false)
        {
            // Mirrors InsertBulkData with Update* helpers. Readings are handled only when the DTO
            // carries at least one: they are either replaced wholesale or updated row by row.
            // Ambient rows are not updated.
            MTLogger.Log("UpdateBulkData (dto)", LogMessageVerbosity.Verbose);

            var sw = new Stopwatch();
            sw.Start();

            // Same configuration entry and MARS setting as InsertBulkData, with one connection
            // shared by all nine commands.
            var connectionString = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString + ";MultipleActiveResultSets=True";
            using (var cn = new SqlConnection(connectionString))
            using (var cmd = new SqlCommand(string.Empty, cn))
            using (var psCmd = new SqlCommand(string.Empty, cn))
            using (var ptolCmd = new SqlCommand(string.Empty, cn))
            using (var puCmd = new SqlCommand(string.Empty, cn))
            using (var pelCmd = new SqlCommand(string.Empty, cn))
            using (var pesCmd = new SqlCommand(string.Empty, cn))
            using (var penCmd = new SqlCommand(string.Empty, cn))
            using (var prCmd = new SqlCommand(string.Empty, cn))
            {
                cn.Open();

                var sw2 = new Stopwatch();
                sw2.Start();

                foreach (var pointData in dto.Points)
                {
                    sw2.Restart();
                    try
                    {
                        // Update order matches the insert path except that extended numeric comes
                        // last.
                        UpdatePoint(cmd, pointData.Point);                        
                        UpdatePointStatistic(psCmd, pointData.PointStatistic);
                        UpdatePointTolerance(ptolCmd, pointData.PointTolerance);
                        UpdatePointUncertainty(puCmd, pointData.PointUncertainty);
                        UpdatePointExLogical(pelCmd, pointData.PointExLogical);
                        UpdatePointExString(pesCmd, pointData.PointExString);
                        UpdatePointExNumeric(penCmd, pointData.PointExNumeric);
                        // An empty readings list leaves the stored readings untouched, even when
                        // replacePointReadings is true.
                        if (pointData.PointReadings.Any())
                        {
                            if (replacePointReadings)
                            {
                                // The purge runs through its own CymeToDataContext, not this
                                // connection. Its bool result is not checked, so the readings are
                                // inserted even if the purge returned false.
                                PurgePointReadings(pointData.Point.nPointUID);
                                foreach (var pointReading in pointData.PointReadings)
                                {
                                    InsertPointReading(prCmd, pointReading);
                                }
                            }
                            else
                            {
                                foreach (var pointReading in pointData.PointReadings)
                                {
                                    // Without replacement, each incoming reading goes to
                                    // UpdatePointReading, and existing readings absent from the
                                    // DTO are left as they are.
                                    UpdatePointReading(prCmd, pointReading);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MTLogger.Log(ex);
                        return false;
                    }
                    // Unlike InsertBulkData, per-point timing is logged only at Verbose level.
                    MTLogger.Log($"Update point: {sw2.ElapsedMilliseconds}ms", LogMessageVerbosity.Verbose);
                }

                sw2.Stop();

                MTLogger.Log($"UpdateBulkData (dto) complete: {sw.ElapsedMilliseconds}ms", LogMessageVerbosity.Verbose);
                sw.Stop();

                return true;
            }
        }

        /// <summary>
        /// Returns the most severe status present, in the order Fail, Fail Indeterminate,
        /// Indeterminate, Pass Indeterminate. An empty collection, or one whose statuses match none
        /// of these, yields Pass. Example: statuses {Pass, Pass Indeterminate, Indeterminate} give
        /// Indeterminate. Each Any call enumerates activePoints again, so a lazy query can run up
        /// to four times.
        /// </summary>
        public static string DeterminePassFail(IEnumerable<Point> activePoints)
        {
            if (activePoints.Any( x => x.cPointPassFailStatus == FAIL)) return FAIL;
            else if (activePoints.Any(x => x.cPointPassFailStatus == FAIL_INDETERMINATE)) return FAIL_INDETERMINATE;
            else if (activePoints.Any(x => x.cPointPassFailStatus == INDETERMINATE)) return INDETERMINATE;
            else if (activePoints.Any(x => x.cPointPassFailStatus == PASS_INDETERMINATE)) return PASS_INDETERMINATE;
            else return PASS;
        }

        /// <summary>
        /// Follows call sheet result → call sheet → asset in two queries on one context.
        /// </summary>
        public static Guid GetAssetUid(Guid nCallSheetResultUID)
        {
            var nCallSheetUID = default(Guid);

            using (var dc = new CymeToDataContext())
            {
                nCallSheetUID = (from CallSheetResult csr in dc.CallSheetResults
                                 where csr.nCallSheetResultUID == nCallSheetResultUID
                                 select csr.nCallSheetUID).FirstOrDefault();
                // Returns Guid.Empty when the result is not found, and also when no call sheet
                // matches the found nCallSheetUID.
                return nCallSheetUID == default(Guid) ? default(Guid) : (from CallSheet cs in dc.CallSheets where cs.nCallSheetUID == nCallSheetUID select cs.nAssetUID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Looks up the first non-deleted point at the given ordinal within the result, then purges
        /// its readings through the private overload.
        /// </summary>
        public static bool PurgePointReadings(Guid nCallSheetResultUID, int nOrdinal) 
        {            
            using (var dc = new CymeToDataContext())
            {
                var pointUid = (from Point pt in dc.Points
                                where
                                    pt.nCallSheetResultUID == nCallSheetResultUID &&
                                    pt.nPointOrdinal == nOrdinal &&
                                    pt.lDeleted == 0
                                select pt.nPointUID).FirstOrDefault();

                // No matching point means there is nothing to purge, which is reported as success.
                if (pointUid == default(Guid))
                {
                    return true;
                }

                // The overload opens a second CymeToDataContext while this one is still held open
                // by the using block.
                return PurgePointReadings(pointUid);
            }            
        }

        /// <summary>
        /// Deletes each reading of the point whose lDeleted is 0, writing an audit reason for every
        /// Delete that returns 0.
        /// </summary>
        private static bool PurgePointReadings(Guid nPointUID)
        {
            using (var dc = new CymeToDataContext())
            {
                byte iRtn = 0;

                try
                {
                    // Delete the point readings
                    foreach (PointReading pr in (from PointReading x in dc.PointReadings where x.nPointUID == nPointUID && x.lDeleted == 0 select x))
                    {
                        iRtn = pr.Delete(dc);
                        if (iRtn == 0)
                            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");
                    }

                    // A Delete that returns non-zero does not change the result. The method
                    // returns false only when an exception occurs, after logging it.
                    return true;
                }
                catch (Exception ex)
                {
                    MTLogger.Log(ex);
                    return false;
                }
            }
        }

        #endregion
    }
}

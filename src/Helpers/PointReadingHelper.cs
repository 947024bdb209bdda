/*
 * Edits, clones and deletes point readings and keeps each point's reading ordinals and UUT sample
 * count consistent afterwards. Edits run as a raw SQL batch from PointHelper.GetUpdateStatement
 * over a new connection. Clone and delete work through a CymeToDataContext, renumbering readings
 * to 1..n before an insert or after a delete and then refreshing the sample count in
 * PointStatistics. Changes record an audit reason for the PointReadings or PointStatistics table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Microsoft.Data.SqlClient;
using bravator.Models;

namespace bravator.Helpers
{
    public class PointReadingHelper
    {
        /// <summary>
        /// The call sheet result key is passed as GuidNewRecord because only reading and point
        /// columns are edited here.
        /// </summary>
        public static bool UpdatePointReadingData(Guid nPointUID, string columnInfo, string newVal, Guid nPointReadingUID, out string errorMessage)
        {
            int index = 0;

            using (var connection = new SqlConnection(SqlHelper.ConnectionString))
            {
                connection.Open();

                string sql = PointHelper.GetUpdateStatement(connection, columnInfo, newVal, nPointReadingUID, nPointUID, GuidHelper.KnownGuids.GuidNewRecord, out errorMessage);
                // An empty batch returns false with errorMessage already set by the builder;
                // exceptions thrown while building the batch are outside the try and reach the
                // caller.
                if (sql.Trim().Length == 0)
                    return false;

                try
                {
                    using (SqlCommand command = new SqlCommand(sql, connection))
                    {
                        // For a multi-statement batch ExecuteNonQuery returns the rows affected by
                        // all the UPDATE statements together, so any matched row makes the result
                        // positive.
                        index = command.ExecuteNonQuery();
                    }
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");

                }
                catch (Exception ex)
                {
                    // If the audit call throws after the batch ran, index is already positive, so
                    // the method returns true with errorMessage set.
                    errorMessage = ex.Message;
                }
                return (index > 0);
            }
        }

        /// <summary>
        /// Returns the new reading's UID, or GuidNewRecord when the source reading is missing or
        /// the insert fails; a positive ordinal inserts at that place and zero or less appends.
        /// </summary>
        public static Guid ClonePointReading(Guid nPointUID, Guid nPointReadingToCloneUID, int nReadingOrdinal, out string errorMessage)
        {
            errorMessage = string.Empty;
            Guid nPointReadingUID = GuidHelper.KnownGuids.GuidNewRecord;

            using (CymeToDataContext db = new CymeToDataContext())
            {
                // Renumbering and shifting run before the source lookup, so they have already been
                // applied when the source reading turns out to be missing.
                nReadingOrdinal = PrepareForInsert(db, nPointUID, nReadingOrdinal);
                try
                {
                    var curReading = db.PointReadings.Where(x => x.nPointReadingUID == nPointReadingToCloneUID).SingleOrDefault();

                    if (curReading == null)
                        return GuidHelper.KnownGuids.GuidNewRecord;

                    curReading.nPointUID = nPointUID;
                    // Setting the UID to GuidNewRecord marks the row for Insert, and the UID is
                    // read back from the entity afterwards.
                    curReading.nPointReadingUID = GuidHelper.KnownGuids.GuidNewRecord;
                    curReading.nReadingOrdinal = nReadingOrdinal;
                    curReading.Insert(db);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");

                    nPointReadingUID = curReading.nPointReadingUID;

                    // The clone adds an active reading, so the UUT sample count for the point is
                    // recounted.
                    UpdateUutSampleCount(db, nPointUID);
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return GuidHelper.KnownGuids.GuidNewRecord;
                }
            }
            return nPointReadingUID;
        }

        public static bool DeletePointReading(Guid nPointReadingUID)
        {
            bool result = false;
            using (CymeToDataContext db = new CymeToDataContext())
            {
                Guid nPointUID = GuidHelper.KnownGuids.GuidNewRecord;
                PointReading pr = PointReading.Retrieve(nPointReadingUID, db);
                if (pr != null)
                {
                    nPointUID = pr.nPointUID;
                    // A Delete return value of 0 is treated as success.
                    result = (pr.Delete(db) == 0);
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");
                }

                // Resequencing closes the gap left by the deleted ordinal; it is skipped when the
                // reading was not found.
                if (GuidHelper.GuidHandler.IsExistingRecord(nPointUID))
                    ResequencePointReadings(db, nPointUID);

                UpdateUutSampleCount(db, nPointUID);

                return result;
            }
        }

        /// <summary>
        /// Example: with readings at 1, 2, 3, a request for 2 moves 3 to 4 and 2 to 3 and returns
        /// 2; a request of 0 returns 4; a request of 10 shifts nothing and returns 10.
        /// </summary>
        private static int PrepareForInsert(CymeToDataContext db, Guid nPointUID, int nReadingOrdinal)
        {
            // Start the ordinals at 1 and do not allow any gaps, as that messes up cloning and allows certain scenarios that crash the system later on
            ResequencePointReadings(db, nPointUID);

            List<PointReading> readings = db.PointReadings.Where(pr => pr.nPointUID == nPointUID && pr.lDeleted == 0 && pr.lActive != 0).OrderByDescending(pr => pr.nReadingOrdinal).ToList();

            // Stay in sync with the cloned readings, lock step with the UUT reading
            if (nReadingOrdinal > 0)
            {
                // Walking from the highest ordinal down means each shifted reading moves into a
                // number no other reading holds at that moment.
                foreach (PointReading reading in readings)
                {
                    // renumber other readings if we are inserting before them - also do not allow any kind of reduncancies
                    if (reading.nReadingOrdinal >= nReadingOrdinal)
                    {
                        reading.nReadingOrdinal = reading.nReadingOrdinal + 1;
                        reading.Update(db);
                        AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");
                    }
                }
            }
            else
                nReadingOrdinal = readings.Count() + 1;
            return nReadingOrdinal;
        }

        /// <summary>
        /// Only active, non-deleted readings are renumbered from 1 in their current order, with an
        /// audit entry for every reading.
        /// </summary>
        private static void ResequencePointReadings(CymeToDataContext db, Guid nPointUID)
        {
            int ordinal = 1;
            var prs = db.PointReadings.Where(pr => pr.nPointUID == nPointUID && pr.lDeleted == 0 && pr.lActive != 0).OrderBy(pr => pr.nReadingOrdinal).ToList();
            foreach (PointReading pr in prs)
            {
                pr.nReadingOrdinal = ordinal++;
                pr.Update(db);
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");
            }
        }

        private static int CountActivePointReadings(CymeToDataContext db, Guid nPointUID)
        {
            int cnt = db.PointReadings.Where(r => r.nPointUID == nPointUID && r.lActive != 0 && r.lDeleted == 0).Count();
            return cnt;
        }

        /// <summary>
        /// Writes the count of active readings into the first PointStatistics row of the point;
        /// returns false when the point has no statistics row.
        /// </summary>
        private static bool UpdateUutSampleCount(CymeToDataContext db, Guid nPointUID)
        {
            int cnt = CountActivePointReadings(db, nPointUID);
            PointStatistic ps = db.PointStatistics.Where(s => s.nPointUID == nPointUID).FirstOrDefault();
            if (ps != null)
            {
                ps.nNumberOfSamplesUUT = cnt;
                bool result = ps.Update(db);
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics", "MET/TEAM");
                return result;
            }
            return false;
        }
    }
}

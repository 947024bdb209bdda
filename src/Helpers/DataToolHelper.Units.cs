/*
 * Merges one unit into another by rewriting every unit reference that equals uid, across ten
 * tables, to winner, and then deleting the uid unit. For each table the code materializes the rows
 * in which any unit column matches, reloads each row by its key, replaces only the matching
 * columns and saves it. Each saved row is then recorded three ways: a SystemUpdate stamp, an audit
 * reason and a log entry. The caller's StringBuilder, log UID, update time, percentComplete and
 * session pass unchanged into every one of those calls. The unit is deleted only after all ten
 * tables have been repointed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Security;
using bravator.Models;
using bravator.Helpers;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// Repoints all references to unit uid onto unit winner in ten tables, then deletes unit
        /// uid. Every table follows the same five steps: query matching rows, reload each by key,
        /// reassign matching columns, Update, then SystemUpdate, audit and log. The same
        /// systemUpdateTime and percentComplete go into every stamp and log entry from one call, so
        /// all changes from one merge share those values. sb is passed by ref and is handed on by
        /// ref to each LogMessage call.
        /// </summary>
        private static bool ProcessUnits(CymeToDataContext db, Guid uid, Guid winner, ref StringBuilder sb, Guid nDataToolLogUID, string systemUpdateTime, short percentComplete, object session)
        {
            // Finds call sheet rows in which any of the 30 unit columns holds uid. A row that
            // matches in several columns is still returned once, so it gets one Update and one log
            // entry. The trailing false leaves the filter unchanged, since x || false equals x,
            // and lets every column line end the same way. ToList runs the query once, so the loop
            // works on a fixed set while rows are being updated.
            List<CallSheetResultEx> lCallSheetResultEx = (from rec in db.CallSheetResultEx
                                                          where rec.nField001UnitUID == uid ||
                                                              rec.nField002UnitUID == uid ||
                                                              rec.nField003UnitUID == uid ||
                                                              rec.nField004UnitUID == uid ||
                                                              rec.nField005UnitUID == uid ||
                                                              rec.nField006UnitUID == uid ||
                                                              rec.nField007UnitUID == uid ||
                                                              rec.nField008UnitUID == uid ||
                                                              rec.nField009UnitUID == uid ||
                                                              rec.nField010UnitUID == uid ||
                                                              rec.nField011UnitUID == uid ||
                                                              rec.nField012UnitUID == uid ||
                                                              rec.nField013UnitUID == uid ||
                                                              rec.nField014UnitUID == uid ||
                                                              rec.nField015UnitUID == uid ||
                                                              rec.nField016UnitUID == uid ||
                                                              rec.nField017UnitUID == uid ||
                                                              rec.nField018UnitUID == uid ||
                                                              rec.nField019UnitUID == uid ||
                                                              rec.nField020UnitUID == uid ||
                                                              rec.nField021UnitUID == uid ||
                                                              rec.nField022UnitUID == uid ||
                                                              rec.nField023UnitUID == uid ||
                                                              rec.nField024UnitUID == uid ||
                                                              rec.nField025UnitUID == uid ||
                                                              rec.nField026UnitUID == uid ||
                                                              rec.nField027UnitUID == uid ||
                                                              rec.nField028UnitUID == uid ||
                                                              rec.nField029UnitUID == uid ||
                                                              rec.nField030UnitUID == uid ||
                                                              false
                                                          select rec).ToList();
            // Columns are tested on rec, the row as queried, and the writes go to loc, the object
            // returned by Retrieve, which is the one passed to Update.
            foreach (CallSheetResultEx rec in lCallSheetResultEx)
            {
                // The row is reloaded by its key, and that object is the one that is changed and
                // saved.
                CallSheetResultEx loc = CallSheetResultEx.Retrieve(rec.nCallSheetResultExUID, db);
                // Each column is tested on its own, so only the columns equal to uid change and
                // the rest keep their values. Example: a row whose columns 003 and 017 hold uid
                // gets winner in those two columns; the other 28 are untouched.
                if (rec.nField001UnitUID == uid) loc.nField001UnitUID = winner;
                if (rec.nField002UnitUID == uid) loc.nField002UnitUID = winner;
                if (rec.nField003UnitUID == uid) loc.nField003UnitUID = winner;
                if (rec.nField004UnitUID == uid) loc.nField004UnitUID = winner;
                if (rec.nField005UnitUID == uid) loc.nField005UnitUID = winner;
                if (rec.nField006UnitUID == uid) loc.nField006UnitUID = winner;
                if (rec.nField007UnitUID == uid) loc.nField007UnitUID = winner;
                if (rec.nField008UnitUID == uid) loc.nField008UnitUID = winner;
                if (rec.nField009UnitUID == uid) loc.nField009UnitUID = winner;
                if (rec.nField010UnitUID == uid) loc.nField010UnitUID = winner;
                if (rec.nField011UnitUID == uid) loc.nField011UnitUID = winner;
                if (rec.nField012UnitUID == uid) loc.nField012UnitUID = winner;
                if (rec.nField013UnitUID == uid) loc.nField013UnitUID = winner;
                if (rec.nField014UnitUID == uid) loc.nField014UnitUID = winner;
                if (rec.nField015UnitUID == uid) loc.nField015UnitUID = winner;
                if (rec.nField016UnitUID == uid) loc.nField016UnitUID = winner;
                if (rec.nField017UnitUID == uid) loc.nField017UnitUID = winner;
                if (rec.nField018UnitUID == uid) loc.nField018UnitUID = winner;
                if (rec.nField019UnitUID == uid) loc.nField019UnitUID = winner;
                if (rec.nField020UnitUID == uid) loc.nField020UnitUID = winner;
                if (rec.nField021UnitUID == uid) loc.nField021UnitUID = winner;
                if (rec.nField022UnitUID == uid) loc.nField022UnitUID = winner;
                if (rec.nField023UnitUID == uid) loc.nField023UnitUID = winner;
                if (rec.nField024UnitUID == uid) loc.nField024UnitUID = winner;
                if (rec.nField025UnitUID == uid) loc.nField025UnitUID = winner;
                if (rec.nField026UnitUID == uid) loc.nField026UnitUID = winner;
                if (rec.nField027UnitUID == uid) loc.nField027UnitUID = winner;
                if (rec.nField028UnitUID == uid) loc.nField028UnitUID = winner;
                if (rec.nField029UnitUID == uid) loc.nField029UnitUID = winner;
                if (rec.nField030UnitUID == uid) loc.nField030UnitUID = winner;
                // Saves the row once, after all 30 columns have been checked, no matter how many
                // of them changed.
                loc.Update(db);
                // Stamps the change with the table name, its key column and the row key as a
                // string, using the update time shared by this whole merge.
                SystemUpdate(db, "CallSheetResultEx", "nCallSheetResultExUID", systemUpdateTime, Convert.ToString(rec.nCallSheetResultExUID));
                // Records an audit reason for the table under the current user's UID, with null as
                // the first argument and the same reason text used for every table in this method.
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "CallSheetResultEx", "MET/TEAM");
                // Writes one log entry per row that records the move from uid to winner and marks
                // it as updated. The entry carries the same percentComplete as every other entry
                // from this call.
                LogMessage(db, ref sb, nDataToolLogUID, "CallSheetResultEx", loc.nCallSheetResultExUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Template rows can refer to the unit in two columns, the nominal unit and the
            // reference unit. The query returns a row if either column holds uid.
            List<ManualTemplateRow> lManualTemplateRows = (from rec in db.ManualTemplateRows
                                                           where rec.nNominalUnitUID == uid ||
                                                               rec.nRefUnitUID == uid ||
                                                               false
                                                           select rec).ToList();
            // Follows the same pattern as the call sheet loop: test the queried row, write to the
            // reloaded row, then save and record.
            foreach (ManualTemplateRow rec in lManualTemplateRows)
            {
                // The row is reloaded by nManualTemplateRowUID, and only this reloaded object is
                // changed and saved.
                ManualTemplateRow loc = ManualTemplateRow.Retrieve(rec.nManualTemplateRowUID, db);
                // The two columns are checked separately, so a row whose nominal and reference
                // units are both uid gets winner in both but is saved only once.
                if (rec.nNominalUnitUID == uid) loc.nNominalUnitUID = winner;
                if (rec.nRefUnitUID == uid) loc.nRefUnitUID = winner;
                // Saves once per row, and then the table name "ManualTemplateRows" is used for the
                // stamp, the audit and the log, so all three name the same table.
                loc.Update(db);
                SystemUpdate(db, "ManualTemplateRows", "nManualTemplateRowUID", systemUpdateTime, Convert.ToString(rec.nManualTemplateRowUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "ManualTemplateRows", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "ManualTemplateRows", loc.nManualTemplateRowUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Ambient rows carry three unit columns: humidity, pressure and temperature. A row is
            // picked up if any one of them holds uid.
            List<PointAmbient> lPointAmbients = (from rec in db.PointAmbients
                                                 where rec.nAmbientHumidityUnitUID == uid ||
                                                     rec.nAmbientPressureUnitUID == uid ||
                                                     rec.nAmbientTemperatureUnitUID == uid ||
                                                     false
                                                 select rec).ToList();
            // Each ambient row is reloaded, gets winner in the columns that matched, and is then
            // saved and recorded.
            foreach (PointAmbient rec in lPointAmbients)
            {
                // The reload uses the key of the queried row. Tests still read rec, so the choice
                // of columns rests on the values found by the query.
                PointAmbient loc = PointAmbient.Retrieve(rec.nPointAmbientUID, db);
                // Example: humidity holds uid, pressure holds another unit and temperature holds
                // uid. Lines for humidity and temperature fire, pressure keeps its value, and the
                // row is saved once.
                if (rec.nAmbientHumidityUnitUID == uid) loc.nAmbientHumidityUnitUID = winner;
                if (rec.nAmbientPressureUnitUID == uid) loc.nAmbientPressureUnitUID = winner;
                if (rec.nAmbientTemperatureUnitUID == uid) loc.nAmbientTemperatureUnitUID = winner;
                // One Update per ambient row, after all three columns have been handled.
                loc.Update(db);
                SystemUpdate(db, "PointAmbients", "nPointAmbientUID", systemUpdateTime, Convert.ToString(rec.nPointAmbientUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointAmbients", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointAmbients", loc.nPointAmbientUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Numeric extension rows have 60 unit columns, twice as many as call sheet rows. The
            // filter is one long OR over all of them, so a row that holds uid in any column is
            // fetched once. The trailing false has the same role as in the first query.
            List<PointExNumeric> lPointExNumerics = (from rec in db.PointExNumerics
                                                     where rec.nField001UnitUID == uid ||
                                                         rec.nField002UnitUID == uid ||
                                                         rec.nField003UnitUID == uid ||
                                                         rec.nField004UnitUID == uid ||
                                                         rec.nField005UnitUID == uid ||
                                                         rec.nField006UnitUID == uid ||
                                                         rec.nField007UnitUID == uid ||
                                                         rec.nField008UnitUID == uid ||
                                                         rec.nField009UnitUID == uid ||
                                                         rec.nField010UnitUID == uid ||
                                                         rec.nField011UnitUID == uid ||
                                                         rec.nField012UnitUID == uid ||
                                                         rec.nField013UnitUID == uid ||
                                                         rec.nField014UnitUID == uid ||
                                                         rec.nField015UnitUID == uid ||
                                                         rec.nField016UnitUID == uid ||
                                                         rec.nField017UnitUID == uid ||
                                                         rec.nField018UnitUID == uid ||
                                                         rec.nField019UnitUID == uid ||
                                                         rec.nField020UnitUID == uid ||
                                                         rec.nField021UnitUID == uid ||
                                                         rec.nField022UnitUID == uid ||
                                                         rec.nField023UnitUID == uid ||
                                                         rec.nField024UnitUID == uid ||
                                                         rec.nField025UnitUID == uid ||
                                                         rec.nField026UnitUID == uid ||
                                                         rec.nField027UnitUID == uid ||
                                                         rec.nField028UnitUID == uid ||
                                                         rec.nField029UnitUID == uid ||
                                                         rec.nField030UnitUID == uid ||
                                                         rec.nField031UnitUID == uid ||
                                                         rec.nField032UnitUID == uid ||
                                                         rec.nField033UnitUID == uid ||
                                                         rec.nField034UnitUID == uid ||
                                                         rec.nField035UnitUID == uid ||
                                                         rec.nField036UnitUID == uid ||
                                                         rec.nField037UnitUID == uid ||
                                                         rec.nField038UnitUID == uid ||
                                                         rec.nField039UnitUID == uid ||
                                                         rec.nField040UnitUID == uid ||
                                                         rec.nField041UnitUID == uid ||
                                                         rec.nField042UnitUID == uid ||
                                                         rec.nField043UnitUID == uid ||
                                                         rec.nField044UnitUID == uid ||
                                                         rec.nField045UnitUID == uid ||
                                                         rec.nField046UnitUID == uid ||
                                                         rec.nField047UnitUID == uid ||
                                                         rec.nField048UnitUID == uid ||
                                                         rec.nField049UnitUID == uid ||
                                                         rec.nField050UnitUID == uid ||
                                                         rec.nField051UnitUID == uid ||
                                                         rec.nField052UnitUID == uid ||
                                                         rec.nField053UnitUID == uid ||
                                                         rec.nField054UnitUID == uid ||
                                                         rec.nField055UnitUID == uid ||
                                                         rec.nField056UnitUID == uid ||
                                                         rec.nField057UnitUID == uid ||
                                                         rec.nField058UnitUID == uid ||
                                                         rec.nField059UnitUID == uid ||
                                                         rec.nField060UnitUID == uid ||
                                                         false
                                              select rec).ToList();
            // Each matching row goes through all 60 column tests, even when only one column held
            // uid.
            foreach (PointExNumeric rec in lPointExNumerics)
            {
                // The row is reloaded by nPointExNumericUID before any change is made.
                PointExNumeric loc = PointExNumeric.Retrieve(rec.nPointExNumericUID, db);
                // The tests mirror the 60 columns in the query one for one. A column added to the
                // query without a matching test here would make the row count as found but leave
                // that column holding uid.
                if (rec.nField001UnitUID == uid) loc.nField001UnitUID = winner;
                if (rec.nField002UnitUID == uid) loc.nField002UnitUID = winner;
                if (rec.nField003UnitUID == uid) loc.nField003UnitUID = winner;
                if (rec.nField004UnitUID == uid) loc.nField004UnitUID = winner;
                if (rec.nField005UnitUID == uid) loc.nField005UnitUID = winner;
                if (rec.nField006UnitUID == uid) loc.nField006UnitUID = winner;
                if (rec.nField007UnitUID == uid) loc.nField007UnitUID = winner;
                if (rec.nField008UnitUID == uid) loc.nField008UnitUID = winner;
                if (rec.nField009UnitUID == uid) loc.nField009UnitUID = winner;
                if (rec.nField010UnitUID == uid) loc.nField010UnitUID = winner;
                if (rec.nField011UnitUID == uid) loc.nField011UnitUID = winner;
                if (rec.nField012UnitUID == uid) loc.nField012UnitUID = winner;
                if (rec.nField013UnitUID == uid) loc.nField013UnitUID = winner;
                if (rec.nField014UnitUID == uid) loc.nField014UnitUID = winner;
                if (rec.nField015UnitUID == uid) loc.nField015UnitUID = winner;
                if (rec.nField016UnitUID == uid) loc.nField016UnitUID = winner;
                if (rec.nField017UnitUID == uid) loc.nField017UnitUID = winner;
                if (rec.nField018UnitUID == uid) loc.nField018UnitUID = winner;
                if (rec.nField019UnitUID == uid) loc.nField019UnitUID = winner;
                if (rec.nField020UnitUID == uid) loc.nField020UnitUID = winner;
                if (rec.nField021UnitUID == uid) loc.nField021UnitUID = winner;
                if (rec.nField022UnitUID == uid) loc.nField022UnitUID = winner;
                if (rec.nField023UnitUID == uid) loc.nField023UnitUID = winner;
                if (rec.nField024UnitUID == uid) loc.nField024UnitUID = winner;
                if (rec.nField025UnitUID == uid) loc.nField025UnitUID = winner;
                if (rec.nField026UnitUID == uid) loc.nField026UnitUID = winner;
                if (rec.nField027UnitUID == uid) loc.nField027UnitUID = winner;
                if (rec.nField028UnitUID == uid) loc.nField028UnitUID = winner;
                if (rec.nField029UnitUID == uid) loc.nField029UnitUID = winner;
                if (rec.nField030UnitUID == uid) loc.nField030UnitUID = winner;
                if (rec.nField031UnitUID == uid) loc.nField031UnitUID = winner;
                if (rec.nField032UnitUID == uid) loc.nField032UnitUID = winner;
                if (rec.nField033UnitUID == uid) loc.nField033UnitUID = winner;
                if (rec.nField034UnitUID == uid) loc.nField034UnitUID = winner;
                if (rec.nField035UnitUID == uid) loc.nField035UnitUID = winner;
                if (rec.nField036UnitUID == uid) loc.nField036UnitUID = winner;
                if (rec.nField037UnitUID == uid) loc.nField037UnitUID = winner;
                if (rec.nField038UnitUID == uid) loc.nField038UnitUID = winner;
                if (rec.nField039UnitUID == uid) loc.nField039UnitUID = winner;
                if (rec.nField040UnitUID == uid) loc.nField040UnitUID = winner;
                if (rec.nField041UnitUID == uid) loc.nField041UnitUID = winner;
                if (rec.nField042UnitUID == uid) loc.nField042UnitUID = winner;
                if (rec.nField043UnitUID == uid) loc.nField043UnitUID = winner;
                if (rec.nField044UnitUID == uid) loc.nField044UnitUID = winner;
                if (rec.nField045UnitUID == uid) loc.nField045UnitUID = winner;
                if (rec.nField046UnitUID == uid) loc.nField046UnitUID = winner;
                if (rec.nField047UnitUID == uid) loc.nField047UnitUID = winner;
                if (rec.nField048UnitUID == uid) loc.nField048UnitUID = winner;
                if (rec.nField049UnitUID == uid) loc.nField049UnitUID = winner;
                if (rec.nField050UnitUID == uid) loc.nField050UnitUID = winner;
                if (rec.nField051UnitUID == uid) loc.nField051UnitUID = winner;
                if (rec.nField052UnitUID == uid) loc.nField052UnitUID = winner;
                if (rec.nField053UnitUID == uid) loc.nField053UnitUID = winner;
                if (rec.nField054UnitUID == uid) loc.nField054UnitUID = winner;
                if (rec.nField055UnitUID == uid) loc.nField055UnitUID = winner;
                if (rec.nField056UnitUID == uid) loc.nField056UnitUID = winner;
                if (rec.nField057UnitUID == uid) loc.nField057UnitUID = winner;
                if (rec.nField058UnitUID == uid) loc.nField058UnitUID = winner;
                if (rec.nField059UnitUID == uid) loc.nField059UnitUID = winner;
                if (rec.nField060UnitUID == uid) loc.nField060UnitUID = winner;
                // Saves once after all 60 tests, and then records the change under the table name
                // "PointExNumerics".
                loc.Update(db);
                SystemUpdate(db, "PointExNumerics", "nPointExNumericUID", systemUpdateTime, Convert.ToString(rec.nPointExNumericUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointExNumerics", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointExNumerics", loc.nPointExNumericUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Readings have a single unit column, so the filter is just nReadingUnitUID equal to
            // uid. The trailing false is kept only to match the other queries.
            List<PointReading> lPointReadings = (from rec in db.PointReadings
                                                 where rec.nReadingUnitUID == uid ||
                                                     false
                                                 select rec).ToList();
            // Every reading returned here matched on its only unit column, so no test is needed
            // before the write.
            foreach (PointReading rec in lPointReadings)
            {
                PointReading loc = PointReading.Retrieve(rec.nPointReadingUID, db);
                // The assignment has no condition because the query already picked this row by
                // this column. Any row in the list is known to hold uid here.
                loc.nReadingUnitUID = winner;
                loc.Update(db);
                SystemUpdate(db, "PointReadings", "nPointReadingUID", systemUpdateTime, Convert.ToString(rec.nPointReadingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointReadings", loc.nPointReadingUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Point rows carry six unit columns: cardinal point, correction, reference, system
            // accuracy, UUT range and UUT. A match on any one of them is enough to fetch the row.
            // The type is written with its full namespace, which selects the model class no matter
            // what other types named Point are in scope.
            List<bravator.Models.Point> lPoints = (from rec in db.Points
                                              where rec.nCardinalPointUnitUID == uid ||
                                                  rec.nCorrectionUnitUID == uid ||
                                                  rec.nReferenceUnitUID == uid ||
                                                  rec.nSystemAccuracyUnitUID == uid ||
                                                  rec.nUUTRangeUnitUID == uid ||
                                                  rec.nUUTUnitUID == uid ||
                                                  false
                                              select rec).ToList();
            // Each point is reloaded, its matching columns are rewritten, and then it is saved and
            // recorded like the other tables.
            foreach (bravator.Models.Point rec in lPoints)
            {
                // The reload goes through the fully qualified model type, by nPointUID.
                bravator.Models.Point loc = bravator.Models.Point.Retrieve(rec.nPointUID, db);
                // The six tests are independent. Example: a point whose reference unit and UUT
                // unit are both uid gets winner in those two columns, while the cardinal point,
                // correction, system accuracy and UUT range units keep their values.
                if (rec.nCardinalPointUnitUID == uid) loc.nCardinalPointUnitUID = winner;
                if (rec.nCorrectionUnitUID == uid) loc.nCorrectionUnitUID = winner;
                if (rec.nReferenceUnitUID == uid) loc.nReferenceUnitUID = winner;
                if (rec.nSystemAccuracyUnitUID == uid) loc.nSystemAccuracyUnitUID = winner;
                if (rec.nUUTRangeUnitUID == uid) loc.nUUTRangeUnitUID = winner;
                if (rec.nUUTUnitUID == uid) loc.nUUTUnitUID = winner;
                // Saves the point once after all six columns have been handled.
                loc.Update(db);
                SystemUpdate(db, "Points", "nPointUID", systemUpdateTime, Convert.ToString(rec.nPointUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Points", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "Points", loc.nPointUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Standard readings also have one unit column, so this block follows the PointReadings
            // block step for step.
            List<PointStandardReading> lPointStandardReadings = (from rec in db.PointStandardReadings
                                                                 where rec.nReadingUnitUID == uid ||
                                                                     false
                                                                 select rec).ToList();
            // Each standard reading returned here is known to hold uid in nReadingUnitUID.
            foreach (PointStandardReading rec in lPointStandardReadings)
            {
                PointStandardReading loc = PointStandardReading.Retrieve(rec.nPointStandardReadingUID, db);
                // The assignment has no condition for the same reason as in the readings loop: the
                // filter used this single column.
                loc.nReadingUnitUID = winner;
                loc.Update(db);
                SystemUpdate(db, "PointStandardReadings", "nPointStandardReadingUID", systemUpdateTime, Convert.ToString(rec.nPointStandardReadingUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStandardReadings", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointStandardReadings", loc.nPointStandardReadingUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Statistic rows have eleven unit columns: minimum and maximum for reference and UUT,
            // four reference deviation columns, the sample rate and two UUT deviation columns. A
            // row is fetched once if any of them holds uid.
            List<PointStatistic> lPointStatistics = (from rec in db.PointStatistics
                                                     where rec.nMaximumReferenceUnitUID == uid ||
                                                         rec.nMaximumUUTUnitUID == uid ||
                                                         rec.nMinimumReferenceUnitUID == uid ||
                                                         rec.nMinimumUUTUnitUID == uid ||
                                                         rec.nReference2StandardDeviationUnitUID == uid ||
                                                         rec.nReferenceRaw2StandardDeviationUnitUID == uid ||
                                                         rec.nReferenceRawStandardDeviationUnitUID == uid ||
                                                         rec.nReferenceStandardDeviationUnitUID == uid ||
                                                         rec.nSampleRateUnitUID == uid ||
                                                         rec.nUUTRawStandardDeviationUnitUID == uid ||
                                                         rec.nUUTStandardDeviationUnitUID == uid ||
                                                         false
                                                     select rec).ToList();
            // Each statistic row is reloaded, gets winner in the columns equal to uid, and is then
            // saved once and recorded.
            foreach (PointStatistic rec in lPointStatistics)
            {
                // The reload uses nPointStatisticUID. The eleven tests below read rec, so the
                // choice rests on the row as it was queried.
                PointStatistic loc = PointStatistic.Retrieve(rec.nPointStatisticUID, db);
                if (rec.nMaximumReferenceUnitUID == uid) loc.nMaximumReferenceUnitUID = winner;
                if (rec.nMaximumUUTUnitUID == uid) loc.nMaximumUUTUnitUID = winner;
                if (rec.nMinimumReferenceUnitUID == uid) loc.nMinimumReferenceUnitUID = winner;
                if (rec.nMinimumUUTUnitUID == uid) loc.nMinimumUUTUnitUID = winner;
                if (rec.nReference2StandardDeviationUnitUID == uid) loc.nReference2StandardDeviationUnitUID = winner;
                if (rec.nReferenceRaw2StandardDeviationUnitUID == uid) loc.nReferenceRaw2StandardDeviationUnitUID = winner;
                if (rec.nReferenceRawStandardDeviationUnitUID == uid) loc.nReferenceRawStandardDeviationUnitUID = winner;
                if (rec.nReferenceStandardDeviationUnitUID == uid) loc.nReferenceStandardDeviationUnitUID = winner;
                if (rec.nSampleRateUnitUID == uid) loc.nSampleRateUnitUID = winner;
                if (rec.nUUTRawStandardDeviationUnitUID == uid) loc.nUUTRawStandardDeviationUnitUID = winner;
                if (rec.nUUTStandardDeviationUnitUID == uid) loc.nUUTStandardDeviationUnitUID = winner;
                // One Update per statistic row, then the stamp, audit and log under
                // "PointStatistics".
                loc.Update(db);
                SystemUpdate(db, "PointStatistics", "nPointStatisticUID", systemUpdateTime, Convert.ToString(rec.nPointStatisticUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointStatistics", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointStatistics", loc.nPointStatisticUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Tolerance rows have six unit columns: error, reference tolerance, tolerance error,
            // negative, positive and the tolerance itself. A match in any of them selects the row.
            List<PointTolerance> lPointTolerances = (from rec in db.PointTolerances
                                                     where rec.nErrorUnitUID == uid ||
                                                         rec.nReferenceToleranceUnitUID == uid ||
                                                         rec.nToleranceErrorUnitUID == uid ||
                                                         rec.nToleranceNegativeUnitUID == uid ||
                                                         rec.nTolerancePositiveUnitUID == uid ||
                                                         rec.nToleranceUnitUID == uid ||
                                                         false
                                                     select rec).ToList();
            // Example: a tolerance row whose error unit and tolerance unit both hold uid. It is
            // returned once, both columns become winner, and it gets one Update, one stamp, one
            // audit and one log entry.
            foreach (PointTolerance rec in lPointTolerances)
            {
                // The row is reloaded by nPointToleranceUID before it is changed.
                PointTolerance loc = PointTolerance.Retrieve(rec.nPointToleranceUID, db);
                if (rec.nErrorUnitUID == uid) loc.nErrorUnitUID = winner;
                if (rec.nReferenceToleranceUnitUID == uid) loc.nReferenceToleranceUnitUID = winner;
                if (rec.nToleranceErrorUnitUID == uid) loc.nToleranceErrorUnitUID = winner;
                if (rec.nToleranceNegativeUnitUID == uid) loc.nToleranceNegativeUnitUID = winner;
                if (rec.nTolerancePositiveUnitUID == uid) loc.nTolerancePositiveUnitUID = winner;
                if (rec.nToleranceUnitUID == uid) loc.nToleranceUnitUID = winner;
                // Saves the tolerance row once, after all six columns have been checked.
                loc.Update(db);
                SystemUpdate(db, "PointTolerances", "nPointToleranceUID", systemUpdateTime, Convert.ToString(rec.nPointToleranceUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointTolerances", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointTolerances", loc.nPointToleranceUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // Uncertainty rows have the most named unit columns, 22 in all: guard band bounds,
            // limits, two modifiers, S1 and S2, dominant, expanded, standard and plain
            // uncertainty, and ten numbered parameters. A match on any of them selects the row.
            List<PointUncertainty> lPointUncertainties = (from rec in db.PointUncertainties
                                                          where rec.nGuardBandLowerUnitUID == uid ||
                                                              rec.nGuardBandUpperUnitUID == uid ||
                                                              rec.nLowerLimitUnitUID == uid ||
                                                              rec.nModifier1UnitUID == uid ||
                                                              rec.nModifier2UnitUID == uid ||
                                                              rec.nS1UnitUID == uid ||
                                                              rec.nS2UnitUID == uid ||
                                                              rec.nUncertaintyDominantUnitUID == uid ||
                                                              rec.nUncertaintyExpandedUnitUID == uid ||
                                                              rec.nUncertaintyParameter10UnitUID == uid ||
                                                              rec.nUncertaintyParameter1UnitUID == uid ||
                                                              rec.nUncertaintyParameter2UnitUID == uid ||
                                                              rec.nUncertaintyParameter3UnitUID == uid ||
                                                              rec.nUncertaintyParameter4UnitUID == uid ||
                                                              rec.nUncertaintyParameter5UnitUID == uid ||
                                                              rec.nUncertaintyParameter6UnitUID == uid ||
                                                              rec.nUncertaintyParameter7UnitUID == uid ||
                                                              rec.nUncertaintyParameter8UnitUID == uid ||
                                                              rec.nUncertaintyParameter9UnitUID == uid ||
                                                              rec.nUncertaintyStandardUnitUID == uid ||
                                                              rec.nUncertaintyUnitUID == uid ||
                                                              rec.nUpperLimitUnitUID == uid ||
                                                              false
                                                          select rec).ToList();
            // Each uncertainty row is reloaded and its matching columns are repointed. The 22
            // tests cover the same columns as the query, listed in the same order.
            foreach (PointUncertainty rec in lPointUncertainties)
            {
                // The row is reloaded by nPointUncertaintyUID, and only this object is changed and
                // saved.
                PointUncertainty loc = PointUncertainty.Retrieve(rec.nPointUncertaintyUID, db);
                if (rec.nGuardBandLowerUnitUID == uid) loc.nGuardBandLowerUnitUID = winner;
                if (rec.nGuardBandUpperUnitUID == uid) loc.nGuardBandUpperUnitUID = winner;
                if (rec.nLowerLimitUnitUID == uid) loc.nLowerLimitUnitUID = winner;
                if (rec.nModifier1UnitUID == uid) loc.nModifier1UnitUID = winner;
                if (rec.nModifier2UnitUID == uid) loc.nModifier2UnitUID = winner;
                if (rec.nS1UnitUID == uid) loc.nS1UnitUID = winner;
                if (rec.nS2UnitUID == uid) loc.nS2UnitUID = winner;
                if (rec.nUncertaintyDominantUnitUID == uid) loc.nUncertaintyDominantUnitUID = winner;
                if (rec.nUncertaintyExpandedUnitUID == uid) loc.nUncertaintyExpandedUnitUID = winner;
                // Parameter 10 is listed before parameter 1, which follows the order of the query
                // above. The order of these tests has no effect, because each one writes to a
                // different column.
                if (rec.nUncertaintyParameter10UnitUID == uid) loc.nUncertaintyParameter10UnitUID = winner;
                if (rec.nUncertaintyParameter1UnitUID == uid) loc.nUncertaintyParameter1UnitUID = winner;
                if (rec.nUncertaintyParameter2UnitUID == uid) loc.nUncertaintyParameter2UnitUID = winner;
                if (rec.nUncertaintyParameter3UnitUID == uid) loc.nUncertaintyParameter3UnitUID = winner;
                if (rec.nUncertaintyParameter4UnitUID == uid) loc.nUncertaintyParameter4UnitUID = winner;
                if (rec.nUncertaintyParameter5UnitUID == uid) loc.nUncertaintyParameter5UnitUID = winner;
                if (rec.nUncertaintyParameter6UnitUID == uid) loc.nUncertaintyParameter6UnitUID = winner;
                if (rec.nUncertaintyParameter7UnitUID == uid) loc.nUncertaintyParameter7UnitUID = winner;
                if (rec.nUncertaintyParameter8UnitUID == uid) loc.nUncertaintyParameter8UnitUID = winner;
                if (rec.nUncertaintyParameter9UnitUID == uid) loc.nUncertaintyParameter9UnitUID = winner;
                if (rec.nUncertaintyStandardUnitUID == uid) loc.nUncertaintyStandardUnitUID = winner;
                if (rec.nUncertaintyUnitUID == uid) loc.nUncertaintyUnitUID = winner;
                if (rec.nUpperLimitUnitUID == uid) loc.nUpperLimitUnitUID = winner;
                // Saves once per uncertainty row, then records the change under
                // "PointUncertainties".
                loc.Update(db);
                SystemUpdate(db, "PointUncertainties", "nPointUncertaintyUID", systemUpdateTime, Convert.ToString(rec.nPointUncertaintyUID));
                AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointUncertainties", "MET/TEAM");
                LogMessage(db, ref sb, nDataToolLogUID, "PointUncertainties", loc.nPointUncertaintyUID, uid, winner, percentComplete, session, MessageType.updated);
            }

            // The unit is removed only after all ten tables have been repointed, so no row that
            // those loops cover still refers to uid when it goes.
            Unit rec2delete = Unit.Retrieve(uid, db);
            // Deletes the unit that lost the merge. Only uid is deleted; winner stays in place and
            // now holds every reference that was moved.
            rec2delete.Delete(db);
            // The deletion is stamped under "Units" and nUnitUID with the same update time as
            // every row change in this merge.
            SystemUpdate(db, "Units", "nUnitUID", systemUpdateTime, Convert.ToString(uid));
            AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Units", "MET/TEAM");
            // The deletion log entry passes GuidHelper.KnownGuids.GuidNewRecord in both of the
            // slots that held uid and winner in the update entries, and uses MessageType.ldeleted.
            // The key is read from rec2delete after Delete, from the object already in memory.
            LogMessage(db, ref sb, nDataToolLogUID, "Units", rec2delete.nUnitUID,
                          GuidHelper.KnownGuids.GuidNewRecord, GuidHelper.KnownGuids.GuidNewRecord, percentComplete, session, MessageType.ldeleted);

            // No path in this method returns false. It returns true whenever the code reaches this
            // point, and a failure from any call above leaves the method before it gets here.
            return true;
        }
    }
}

/*
 * Turns manual-template calibration entries into stored work order results and measurement points,
 * copies existing results into new "As Left" results, reads back per-row readings and pass/fail
 * statuses, and builds wizard step rows with tolerance limits. Calibrate and CopyCalibration each
 * open their own CymeToDataContext, write results and points, and then recompute the affected call
 * sheet's roll-up through CallSheetHelper.DeterminePassFail. On the wizard side,
 * GenerateWizardSteps and RecalculateLimits both go through GenerateWizardTransducerSteps. That
 * method builds one ManualTemplateRowTolerance, maps values between input and output ranges with a
 * straight-line slope and offset, and passes each nominal to GenerateStep, which rounds to the
 * resolution and writes a "lower <= x <= upper" description. The class keeps no state beyond its
 * two status literals.
 */
using System;
using Type = System.Type;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Fluke.Calibration.DataTransfer;
using Fluke.Calibration.Logger;
using bravator.Models;

namespace bravator.Helpers
{
    /// <summary>
    /// Static helpers only; every database method creates its own context or uses the one passed
    /// in, so nothing is carried between calls.
    /// </summary>
    public class ManualTemplateHelper
    {
        /// <summary>
        /// These literals are written onto points and results, and GetReading compares stored
        /// statuses against them ignoring case.
        /// </summary>
        private const string FAIL = "Fail";
        private const string PASS = "Pass";
        /// <summary>
        /// Each event becomes one work order result; its id is written back onto the event. Call
        /// sheet roll-ups run only after every result in the batch has been saved. On success this
        /// returns true and errorMessage holds whatever the last event's conversion left in it; a
        /// conversion that fails returns false with its error in errorMessage.
        /// </summary>
        public static bool Calibrate(List<ManualTemplateCalibration> events, Guid nProcedureUID, out List<Guid> callSheetResults, out string errorMessage)
        {
            MTLogger.Log("Starting log for manual cal");
            // Both outputs are set before any work, so every return path hands back a non-null
            // list.
            errorMessage = string.Empty;
            callSheetResults = new List<Guid>();
            using (var db = new CymeToDataContext())
            {
                CallSheetResult csr = null;
                foreach (var evt in events)
                {
                    // A null UID or the new-record sentinel means no result exists yet, so one is
                    // inserted and its id is written back onto the event; a later call with the
                    // same event then takes the retrieve branch.
                    if (evt.nCallSheetResultUID == null || evt.nCallSheetResultUID == GuidHelper.KnownGuids.GuidNewRecord)
                    {
                        csr = InsertWorkOrderResult(evt, db);
                        evt.nCallSheetResultUID = csr.nCallSheetResultUID;
                    }
                    else
                    {
                        csr = CallSheetResult.Retrieve(evt.nCallSheetResultUID.Value);
                    }

                    // These four fields overwrite whatever the new or retrieved result held, and
                    // every result in the batch gets the same procedure UID.
                    csr.mNotes = evt.mDataNotes;
                    csr.cCallSheetResultType = evt.cDataCondition;
                    csr.tEndTime = DateTime.UtcNow;
                    csr.nProcedureUID = nProcedureUID;

                    // The id is added before conversion, so after a false return the list also
                    // holds the id of the event whose conversion failed.
                    callSheetResults.Add(csr.nCallSheetResultUID);

                    // The stopwatch only feeds the timing log lines; nothing depends on its
                    // values.
                    var sw = new Stopwatch();
                    sw.Start();
                    // A null DTO stops the whole batch at once; results of earlier events have
                    // already been updated, but no call sheet roll-up runs.
                    TestDataDto ped = evt.ToTestDataDtoForMt(out errorMessage, out List<Guid> newPointUIDs);
                    if (ped == null)
                        return false;
                    MTLogger.Log($"Convert ManualTemplateCalibration complete: {sw.ElapsedMilliseconds}ms");
                    sw.Restart();
                    // Only the first point's UID is checked: if it is among the newly created
                    // UIDs, all of the event's points go through bulk insert, otherwise all go
                    // through bulk update.
                    if (newPointUIDs.Contains(ped.Points[0].Point.nPointUID))
                        PointHelper.InsertBulkData(ped);
                    else
                        PointHelper.UpdateBulkData(ped, true);
                    MTLogger.Log($"Insert / Update Bulk Data complete: {sw.ElapsedMilliseconds}ms");
                    sw.Stop();

                    // The result status is taken from all points of the event together, after
                    // their data has been written.
                    csr.cStatus = PointHelper.DeterminePassFail(ped.Points.Select(x => x.Point.ToPoint()).ToList());

                    csr.Update(db);
                }

                CallSheet cs = null;
                // Distinct makes each call sheet recalculated once, even when several events in
                // the batch belong to it.
                foreach (var id in events.Select(x => x.nCallSheetUID).Distinct())
                {
                    cs = CallSheet.Retrieve(id);
                    cs.cWorkOrderResults = CallSheetHelper.DeterminePassFail(cs.nCallSheetUID, db);
                    cs.Update(db);
                }

                MTLogger.Log("End log manual cal");

                return true;
            }
        }

        /// <summary>
        /// For each existing result id, creates a new "As Left" result at the end of the same call
        /// sheet, copies its active points along with their extended strings, numerics,
        /// uncertainties and tolerances, and returns the new ids. The boolean depends only on
        /// whether the input array was non-empty, not on how many copies were made.
        /// </summary>
        public static bool CopyCalibration(Guid nManualTemplateUID, Guid[] nCallSheetResultUID, out List<Guid> newCallSheetResultUIDs)
        {
            newCallSheetResultUIDs = new List<Guid>();

            CallSheetResult newCSR = null;
            using (var db = new CymeToDataContext())
            {
                foreach (var csrId in nCallSheetResultUID)
                {
                    CallSheetResult csr = CallSheetResult.Retrieve(csrId);
                    // Unknown ids are skipped silently and add nothing to newCallSheetResultUIDs.
                    if (csr == null) continue;
                    // Only active, non-deleted results on the same sheet count; for example,
                    // ordinals 1, 2 and 3 give a new ordinal of 4.
                    decimal maxOrdinal = db.CallSheetResults.Where(c =>
                        c.nCallSheetUID == csr.nCallSheetUID && c.lDeleted == 0 && c.lActive != 0).Max(c => c.nCallSheetResultOrdinal);
                    newCSR = new CallSheetResult();
                    // Copy moves every public property by name, so the type, start time and
                    // ordinal set just after it replace the copied values.
                    Copy(csr, newCSR);
                    newCSR.cCallSheetResultType = "As Left";
                    newCSR.tStartTime = DateTime.UtcNow;
                    newCSR.nCallSheetResultOrdinal = maxOrdinal + 1;
                    // The value returned by Insert becomes the new result's UID and is the parent
                    // for every copied point below.
                    newCSR.nCallSheetResultUID = newCSR.Insert(db);

                    newCallSheetResultUIDs.Add(newCSR.nCallSheetResultUID);
                    // Deleted or inactive points of the source result are not copied.
                    List<Point> oldpts = db.Points.Where(pts => pts.nCallSheetResultUID == csr.nCallSheetResultUID && pts.lActive != 0 && pts.lDeleted == 0).ToList();
                    foreach (Point pt in oldpts)
                    {
                        Point newPt = new Point();
                        Copy(pt, newPt);
                        // The copy is re-parented to the new result before it is inserted.
                        newPt.nCallSheetResultUID = newCSR.nCallSheetResultUID;

                        // these stay with the point
                        List<PointExString> pess =
                            db.PointExStrings.Where(pes => pes.nPointUID == pt.nPointUID && pes.lActive != 0 && pes.lDeleted == 0)
                                .ToList();
                        List<PointExNumeric> pens =
                            db.PointExNumerics.Where(pen => pen.nPointUID == pt.nPointUID && pen.lActive != 0 && pen.lDeleted == 0)
                                .ToList();
                        List<PointUncertainty> puns =
                            db.PointUncertainties.Where(pun => pun.nPointUID == pt.nPointUID && pun.lActive != 0 && pun.lDeleted == 0)
                                .ToList();
                        List<PointTolerance> ptols =
                            db.PointTolerances.Where(ptol => ptol.nPointUID == pt.nPointUID && ptol.lActive != 0 && ptol.lDeleted == 0)
                                .ToList();

                        // Insert here to generate PointUID for child records.
                        newPt.nPointUID = newPt.Insert(db);

                        // Each child record is copied field by field and then re-parented to the
                        // new point's UID, so the source point keeps its own children unchanged.
                        foreach (PointExString pes in pess)
                        {
                            PointExString newPes = new PointExString();
                            Copy(pes, newPes);
                            newPes.nPointUID = newPt.nPointUID;
                            newPes.Insert(db);
                        }

                        foreach (PointExNumeric pen in pens)
                        {
                            PointExNumeric newPen = new PointExNumeric();
                            Copy(pen, newPen);
                            newPen.nPointUID = newPt.nPointUID;
                            newPen.Insert(db);
                        }

                        foreach (PointUncertainty pun in puns)
                        {
                            PointUncertainty newPun = new PointUncertainty();
                            Copy(pun, newPun);
                            newPun.nPointUID = newPt.nPointUID;
                            newPun.Insert(db);
                        }

                        foreach (PointTolerance ptol in ptols)
                        {
                            PointTolerance newPtol = new PointTolerance();
                            Copy(ptol, newPtol);
                            newPtol.nPointUID = newPt.nPointUID;
                            newPtol.Insert(db);
                        }
                    }

                    // The roll-up is recomputed once per copied result; if the sheet cannot be
                    // found, that step is skipped and the copy stays.
                    CallSheet cs = CallSheet.Retrieve(csr.nCallSheetUID, db);
                    if (cs != null)
                    {
                        cs.cWorkOrderResults = CallSheetHelper.DeterminePassFail(csr.nCallSheetUID, db);
                        cs.Update(db);
                    }
                }

                return nCallSheetResultUID.Length > 0 ? true : false;
            }
        }

        /// <summary>
        /// Reflection runs over the runtime type of obj, not over T, and each property value is
        /// read from obj and written to output by name through ConfigHelper.
        /// </summary>
        private static void Copy<T>(T obj, T output) where T : class
        {
            Type type = obj.GetType();
            PropertyInfo[] properties = type.GetProperties();
            foreach (PropertyInfo t in properties)
            {
                ConfigHelper.SetPropertyByName(output, t.Name, ConfigHelper.GetPropertyValueByName(obj, t.Name));
            }
        }

        /// <summary>
        /// Finds the active point whose ordinal equals the template row's ordinal within the given
        /// result and returns its reading as text, chosen by row type. Null is returned when the
        /// row, the result or the point is missing, or when the row type carries no reading; both
        /// out values stay null except on limit rows.
        /// </summary>
        public static string GetReading(CymeToDataContext db, Guid nManualTemplateRowUID, Guid nCallSheetResultUID, out double? nReference, out double? nNominal)
        {
            nNominal = default(double?);
            nReference = default(double?);
            ManualTemplateRow row = ManualTemplateRow.Retrieve(nManualTemplateRowUID);
            if (row == null) return null;
            CallSheetResult csr = db.CallSheetResults.FirstOrDefault(csrs => csrs.nCallSheetResultUID == nCallSheetResultUID);
            if (csr == null) return null;
            Point point = db.Points.FirstOrDefault(points => points.nCallSheetResultUID == csr.nCallSheetResultUID && points.nPointOrdinal == row.nOrdinal && points.lDeleted == 0 && points.lActive != 0);
            if (point == null) return null;
            switch ((t_RowType)(row.nRowType))
            {
                case t_RowType.Blank:
                    break;
                // For all six limit row types, reference and cardinal point go out through the out
                // values, and the reading is nUUT formatted with the current culture, or an empty
                // string when there is no reading.
                case t_RowType.InsideLimit:
                case t_RowType.LessThanLimit:
                case t_RowType.GreaterThanLimit:
                case t_RowType.InsideLimitRef:
                case t_RowType.LessThanLimitRef:
                case t_RowType.GreaterThanLimitRef:
                    if (point != null)
                    {
                        if (point.nReference.HasValue)
                            nReference = point.nReference;

                        if (point.nCardinalPoint.HasValue)
                            nNominal = point.nCardinalPoint;
                    }

                    return !point.nUUT.HasValue ? string.Empty : point.nUUT.ToString();

                // A textbox row keeps its entered text in the pass/fail status field.
                case t_RowType.Textbox:
                    if (point != null)
                        return point.cPointPassFailStatus;
                    break;

                // Booleans come back as "-1" for true and "0" for false. A BooleanPass row gives
                // "-1" when the point says Pass, and a BooleanFail row inverts that, so a stored
                // Fail gives "-1". Any status other than Pass or Fail falls through to null.
                case t_RowType.BooleanPass:
                case t_RowType.BooleanFail:
                    if (point != null)
                    {
                        string status = point.cPointPassFailStatus ?? string.Empty;
                        if (status.Equals(PASS, StringComparison.CurrentCultureIgnoreCase) || status.Equals(FAIL, StringComparison.CurrentCultureIgnoreCase))
                        {
                            if ((t_RowType)(row.nRowType) == t_RowType.BooleanFail)
                                return status.Equals(PASS, StringComparison.CurrentCultureIgnoreCase) ? "0" : "-1";
                            else
                                return status.Equals(PASS, StringComparison.CurrentCultureIgnoreCase) ? "-1" : "0";
                        }
                    }

                    break;
                // After trimming, "unchecked" in any case gives "0" and any other non-empty status
                // gives "-1"; a null or empty status returns null.
                case t_RowType.Checkbox:
                    if (point != null && !string.IsNullOrEmpty(point.cPointPassFailStatus))
                        return point.cPointPassFailStatus.Trim().Equals("unchecked", StringComparison.CurrentCultureIgnoreCase) ? "0" : "-1";
                    break;
                // Label, blank and unknown row types have no reading and end at the final null.
                case t_RowType.ReportLabel:
                    break;
                case t_RowType.BoldLabel:
                    break;
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Uses the same row-ordinal lookup as GetReading, but returns the point's raw status text
        /// without any mapping.
        /// </summary>
        public static string GetPassFailStatus(CymeToDataContext db, Guid nManualTemplateRowUID, Guid nCallSheetResultUID)
        {
            ManualTemplateRow row = ManualTemplateRow.Retrieve(nManualTemplateRowUID);
            if (row == null) return null;

            CallSheetResult csr = db.CallSheetResults.FirstOrDefault(csrs => csrs.nCallSheetResultUID == nCallSheetResultUID);
            if (csr == null) return null;

            Point point = db.Points.FirstOrDefault(points => points.nCallSheetResultUID == csr.nCallSheetResultUID && points.nPointOrdinal == row.nOrdinal && points.lDeleted == 0 && points.lActive != 0);
            if (point == null) return null;

            return point.cPointPassFailStatus;
        }

        /// <summary>
        /// Single-range form: the output range and unit are passed as null, so the transducer path
        /// is never taken and nominal values stay in the input unit.
        /// </summary>
        public static List<ManualTemplateDesignerRow> GenerateWizardSteps(double startValue, double endValue, double stepSize, Guid nUnitUID, int resolution, double? readingError, bool readingErrorIsPPM, double? fullScaleError, bool fullScaleErrorIsPPM, bool useGreaterOfError, double? floor, bool reverseOrder, int numberOfExistingSteps, char separator, double? atCardinalPointOnly = null)
        {
            return GenerateWizardTransducerSteps(startValue, endValue, stepSize, nUnitUID, null, null, null, resolution, readingError, readingErrorIsPPM, fullScaleError, fullScaleErrorIsPPM, false, useGreaterOfError, floor, reverseOrder, numberOfExistingSteps, separator, atCardinalPointOnly);
        }

        /// <summary>
        /// The row counts as a transducer only when both output bounds are given; then nominals are
        /// output values and reference nominals are the matching input values. Of the two optional
        /// single-point values, alteredRefNominal takes priority over atCardinalPointOnly, and when
        /// neither is given a full range of steps is built.
        /// </summary>
        public static List<ManualTemplateDesignerRow> GenerateWizardTransducerSteps(double startValueInput, double endValueInput, double stepSizeInput, Guid nUnitUIDInput, double? startValueOutput, double? endValueOutput, Guid? nUnitUIDOutput, int resolution, double? readingError, bool readingErrorIsPPM, double? fullScaleError, bool fullScaleErrorIsPPM, bool fullScaleErrorUseSpan, bool useGreaterOfError, double? floor, bool reverseOrder, int numberOfExistingSteps, char separator, double? atCardinalPointOnly = null, double? alteredRefNominal = null)
        {
            bool isTransducer = endValueOutput.HasValue && startValueOutput.HasValue;
            // Flags are stored as -1 for true and 0 for false, matching how the rest of the code
            // tests them against 0.
            var tolerance = new ManualTemplateRowTolerance
            {
                lIsTransducer = isTransducer ? -1 : 0,
                lFullScaleErrorIsPpm = fullScaleErrorIsPPM ? -1 : 0,
                lReadingErrorIsPpm = readingErrorIsPPM ? -1 : 0,
                lUseGreaterOfReadingFullScale = useGreaterOfError ? -1 : 0,
                nFloor = floor,
                nFullScaleErrorPercent = fullScaleError,
                nReadingErrorPercent = readingError,
                nInputMin = startValueInput,
                nInputMax = endValueInput,
                nOutputMin = startValueOutput,
                nOutputMax = endValueOutput
            };

            Guid nominalUnits;
            Guid? refNominalUnits;
            double start, end, step;
            // In the transducer case the step is converted into output units; for example, input 0
            // to 100 with step 10 and output 4 to 20 at resolution 2 gives 10 × 16 / 100 = 1.6. If
            // no output step can be computed, the step becomes 0 and GenerateSteps emits only one
            // row.
            if (isTransducer)
            {
                // With no output unit the blank-unit GUID is used for the nominal.
                nominalUnits = nUnitUIDOutput.HasValue ? (Guid)nUnitUIDOutput : GuidHelper.KnownGuids.GuidUnitsBlank;
                refNominalUnits = nUnitUIDInput;
                start = (double)startValueOutput;
                end = (double)endValueOutput;
                step = CalculateOutputStepSize(stepSizeInput, resolution, tolerance).GetValueOrDefault();
            }
            else
            {
                nominalUnits = nUnitUIDInput;
                refNominalUnits = null;
                start = startValueInput;
                end = endValueInput;
                step = stepSizeInput;
            }

            if (!alteredRefNominal.HasValue && !atCardinalPointOnly.HasValue)
                return GenerateSteps(resolution, reverseOrder, numberOfExistingSteps, tolerance, start, end, step, nominalUnits, refNominalUnits, separator);

            ManualTemplateDesignerRow newStep = null;
            if (alteredRefNominal.HasValue)
            {
                // An empty list comes back when no straight-line conversion exists, such as a
                // non-transducer formula.
                double? nNominal = CalculateNominal((double)alteredRefNominal, resolution, tolerance); // Get the actual nominal value that matches the specified reference
                if (!nNominal.HasValue)
                    return new List<ManualTemplateDesignerRow>();

                newStep = GenerateStep(numberOfExistingSteps + 1, resolution, tolerance, (double)nNominal, alteredRefNominal, nominalUnits, refNominalUnits, separator, ExtensionFunctions.CalculateError(tolerance, (double)nNominal), 0, 0); // no exact value for Uncertainty and TUR here
            }
            else if (atCardinalPointOnly.HasValue)
            {
                // Here the given value is the nominal itself; without a transducer formula the
                // reference nominal is null and the row's cRefNominal stays null.
                double? nRefNominal = CalculateRefNominal((double)atCardinalPointOnly, resolution, tolerance);
                newStep = GenerateStep(numberOfExistingSteps + 1, resolution, tolerance, (double)atCardinalPointOnly, nRefNominal, nominalUnits, refNominalUnits, separator, ExtensionFunctions.CalculateError(tolerance, (double)atCardinalPointOnly), 0, 0);
            }

            return new List<ManualTemplateDesignerRow> { newStep };
        }

        /// <summary>
        /// Builds the straight line through (nInputMin, nOutputMin) and (nInputMax, nOutputMax),
        /// taking the offset from the max end; for input 0 to 100 and output 4 to 20 the slope is
        /// 0.16 and the offset is 20 − 100 × 0.16 = 4. Returns null for non-transducer formulas.
        /// </summary>
        private static SlopeAndOffset CalculateSlopeAndOffset(ManualTemplateRowTolerance formula)
        {
            if (formula.lIsTransducer == 0)
                return null;

            double slope = ((double)formula.nOutputMax - (double)formula.nOutputMin) / (formula.nInputMax - formula.nInputMin);
            double offset = (double)formula.nOutputMax - formula.nInputMax * slope;
            return new SlopeAndOffset { Offset = offset, Slope = slope };
        }

        /// <summary>
        /// Walks from start to end inclusive by stepSize and numbers rows after the existing ones;
        /// for example, start 0, end 10, step 5 with 2 existing steps gives ordinals 3, 4 and 5 for
        /// nominals 0, 5 and 10.
        /// </summary>
        public static List<ManualTemplateDesignerRow> GenerateSteps(int resolution, bool reverseOrder, int numberOfExistingSteps, ManualTemplateRowTolerance formula, double start, double end, double stepSize, Guid nNominalUnitUID, Guid? nRefNominalUnitUID, char separator)
        {
            var l = new List<ManualTemplateDesignerRow>();
            int ordinal = 1 + numberOfExistingSteps;
            for (double location = start; location <= end; location += stepSize)
            {
                double? nRefNominal = CalculateRefNominal(location, resolution, formula);
                double? error = ExtensionFunctions.CalculateError(formula, location);
                ManualTemplateDesignerRow step = GenerateStep(ordinal, resolution, formula, location, nRefNominal, nNominalUnitUID, nRefNominalUnitUID, separator, error, 0, 0);
                l.Add(step);
                ordinal++;
                // A zero or negative step would never advance the loop, so one row is produced and
                // the loop ends.
                if (stepSize <= 0)
                    break;
            }

            // The list is reversed and then RenumberRows swaps the ordinals back, so the first row
            // still carries the lowest ordinal while the nominals run from high to low.
            if (reverseOrder)
            {
                l.Reverse();
                RenumberRows(ref l);
            }
            return l;
        }

        /// <summary>
        /// Inverts the line: (nominal − offset) / slope, rounded by formatting to resolution
        /// decimals with the invariant culture and parsing back; with slope 0.16 and offset 4, a
        /// nominal of 12 gives 50. Returns null when there is no line or the slope is zero.
        /// </summary>
        private static double? CalculateRefNominal(double nNominal, int resolution, ManualTemplateRowTolerance formula)
        {
            SlopeAndOffset conversion = CalculateSlopeAndOffset(formula);
            if (conversion == null || conversion.Slope == 0)
                return null;

            double refNominal = Convert.ToDouble(((nNominal - conversion.Offset) / conversion.Slope).ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            return refNominal;
        }
        /// <summary>
        /// Forward mapping: reference × slope + offset, rounded the same way; a reference of 50
        /// with slope 0.16 and offset 4 gives 12.
        /// </summary>
        private static double? CalculateNominal(double nRefNominal, int resolution, ManualTemplateRowTolerance formula)
        {
            SlopeAndOffset conversion = CalculateSlopeAndOffset(formula);
            if (conversion == null || conversion.Slope == 0)
                return null;

            double nominal = Convert.ToDouble((nRefNominal * conversion.Slope + conversion.Offset).ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            return nominal;
        }

        /// <summary>
        /// Scales the input step by output span over input span and rounds it to the resolution;
        /// returns null when the formula is not a transducer, the input bounds are equal, or an
        /// output bound is missing.
        /// </summary>
        private static double? CalculateOutputStepSize(double nInputStepSize, int resolution, ManualTemplateRowTolerance formula)
        {
            if (formula.lIsTransducer == 0 || formula.nInputMax == formula.nInputMin || formula.nOutputMax == null || formula.nOutputMin == null)
                return null;
            return Convert.ToDouble((nInputStepSize * ((double)formula.nOutputMax - (double)formula.nOutputMin) / (formula.nInputMax - formula.nInputMin)).ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Builds one InsideLimit row: the limits are nominal ∓ |error| rounded to the resolution,
        /// or 0 when there is no error, and all text values use the invariant culture. For example,
        /// nominal 10, error 0.05 and resolution 2 give limits 9.95 and 10.05.
        /// </summary>
        private static ManualTemplateDesignerRow GenerateStep(int ordinal, int resolution, ManualTemplateRowTolerance formula, double nNominal, double? nRefNominal, Guid nNominalUnitUID, Guid? nRefNominalUnitUID, char separator, double? error, double? nUncertainty, double? nTur)
        {
            var step = new ManualTemplateDesignerRow
            {
                cRefNominal = nRefNominal.HasValue ? ((double)nRefNominal).ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture) : null,
                nRefUnitUID = nRefNominalUnitUID.HasValue ? (Guid)nRefNominalUnitUID : GuidHelper.KnownGuids.GuidUnitsBlank,
                cNominal = nNominal.ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture),
                nNominalUnitUID = nNominalUnitUID,
                nLowerLimit = !error.HasValue ? 0 : Convert.ToDouble((nNominal - Math.Abs((double)error)).ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture),
                nUpperLimit = !error.HasValue ? 0 : Convert.ToDouble((nNominal + Math.Abs((double)error)).ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture),
                cLabel = null,
                cStep = GenerateStepNumber(ordinal),
                cUncertaintyNotes = null,
                lUUTIsSource = 0,
                nOrdinal = ordinal,
                nResolution = resolution,
                nRowType = (int)t_RowType.InsideLimit,
                nTur = nTur.GetValueOrDefault(),
                nUncertainty = nUncertainty.GetValueOrDefault(),
                WizardFormula = formula
            };
            // The description is built after the row so it can use the already-rounded limits;
            // GetUnitSymbol opens a separate context for each row.
            step.cDescription = GenerateDescriptionForWizard(step.nLowerLimit.Value, step.cNominal, GetUnitSymbol(nNominalUnitUID), step.nUpperLimit.Value, resolution, separator);
            return step;
        }

        /// <summary>
        /// Recalculates limits with current rounding on set of data that matches previously set Formula, and regenerates the Description if it matches expected custom format otherwise does not regenerate the Description
        /// </summary>
        public static LimitsPoco RecalculateLimits(double nominal, double? refNominal, Guid unitUID, int resolution, ManualTemplateRowTolerance formula, char decimalSeparator, string oldDescription)
        {
            // Rebuilds a single row through the wizard with step 1, no existing rows and no
            // reversal, passing the nominal as the cardinal point and any refNominal as the
            // altered reference. In that case the nominal is recomputed from the reference, and
            // the same unit UID is used for both input and output.
            List<ManualTemplateDesignerRow> l;
            if (formula.lIsTransducer != 0)
            {
                if (refNominal.HasValue)
                    l = GenerateWizardTransducerSteps(formula.nInputMin, formula.nInputMax, 1, unitUID, formula.nOutputMin, formula.nOutputMax, unitUID, resolution, formula.nReadingErrorPercent, formula.lReadingErrorIsPpm != 0, formula.nFullScaleErrorPercent, formula.lFullScaleErrorIsPpm != 0, false, formula.lUseGreaterOfReadingFullScale != 0, formula.nFloor, false, 0, decimalSeparator, nominal, refNominal);
                else
                    l = GenerateWizardTransducerSteps(formula.nInputMin, formula.nInputMax, 1, unitUID, formula.nOutputMin, formula.nOutputMax, unitUID, resolution, formula.nReadingErrorPercent, formula.lReadingErrorIsPpm != 0, formula.nFullScaleErrorPercent, formula.lFullScaleErrorIsPpm != 0, false, formula.lUseGreaterOfReadingFullScale != 0, formula.nFloor, false, 0, decimalSeparator, nominal, null);
            }
            else
                l = GenerateWizardSteps(formula.nInputMin, formula.nInputMax, 1, unitUID, resolution, formula.nReadingErrorPercent, formula.lReadingErrorIsPpm != 0, formula.nFullScaleErrorPercent, formula.lFullScaleErrorIsPpm != 0, formula.lUseGreaterOfReadingFullScale != 0, formula.nFloor, false, 0, decimalSeparator, nominal);

            // Only a description containing the wizard's "<= x <=" marker is replaced; a blank one
            // becomes empty, and any other custom text is kept as it is.
            string description = string.IsNullOrWhiteSpace(oldDescription) ? string.Empty : oldDescription.Contains("<= x <=") ? l[0].cDescription : oldDescription;

            return new LimitsPoco { RefNominal = l[0].cRefNominal, Nominal = l[0].cNominal, LowerLimit = l[0].nLowerLimit.Value, UpperLimit = l[0].nUpperLimit.Value, Description = description };
        }

        /// <summary>
        /// Loads the first active point at the given ordinal in the result by its id and sets it to
        /// Pass; other matching points are left unchanged. Returns false when no such point exists.
        /// </summary>
        public static bool ResetSingleInstanceRowPassFailStatus(Guid nCallSheetResultUID, int nOrdinal)
        {
            using (var db = new CymeToDataContext())
            {
                List<Point> p = db.Points.Where(pt => pt.nCallSheetResultUID == nCallSheetResultUID && pt.nPointOrdinal == nOrdinal && pt.lDeleted == 0 && pt.lActive != 0).ToList();
                if (p.Any())
                {
                    Point point = Point.Retrieve(p.First().nPointUID);
                    point.cPointPassFailStatus = PASS;
                    point.Update(db);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true if any active point is associated with a row of the template, otherwise returns false.
        /// </summary>
        public static bool IsTemplateInUse(Guid nManualTemplateUID)
        {
            // The new-record sentinel can have no points, so the database is not queried.
            if (GuidHelper.GuidHandler.IsNewRecord(nManualTemplateUID)) return false;

            using (var db = new CymeToDataContext())
            {
                var l = db.ManualTemplateRows.Where(row => row.nManualTemplateUID == nManualTemplateUID && row.lDeleted == 0 && row.lActive != 0).ToList();
                if (!l.Any()) return false;

                // Runs one point query per row and stops at the first row that has a point.
                foreach (ManualTemplateRow row in l)
                {
                    if (db.Points.Where(pt => pt.nManualTemplateRowUID.HasValue && pt.nManualTemplateRowUID == row.nManualTemplateRowUID && pt.lDeleted == 0 && pt.lActive != 0).Any())
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Formatting with the invariant culture gives a dot as the decimal mark; commas are
        /// removed and the dot is swapped for the caller's separator, so 9.95 with ',' becomes
        /// "9,95".
        /// </summary>
        private static string GenerateDescriptionForWizard(double lower, string nominal, string unit, double upper, int resolution, char separator)
        {
            string lowerStr = lower.ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture);
            lowerStr = lowerStr.Replace(",", string.Empty);
            lowerStr = lowerStr.Replace('.', separator);

            string upperStr = upper.ToString(string.Format("F{0}", resolution), CultureInfo.InvariantCulture);
            upperStr = upperStr.Replace(",", string.Empty);
            upperStr = upperStr.Replace('.', separator);
            return $"{lowerStr}{unit} <= x <= {upperStr}{unit}";
        }

        /// <summary>
        /// Swaps ordinals pairwise from both ends toward the middle, reversing the ordinal sequence
        /// while the rows stay in place, then rewrites each step label. For example, ordinals 5, 4,
        /// 3 become 3, 4, 5; with an odd count the middle row swaps with itself, and an empty list
        /// runs neither loop.
        /// </summary>
        public static void RenumberRows(ref List<ManualTemplateDesignerRow> l)
        {
            var n = l.Count() - 1;
            for (var i = 0; i <= Math.Floor(n / 2.0); i++)
            {
                var tmp1 = l[i].nOrdinal;
                l[i].nOrdinal = l[n - i].nOrdinal;
                l[n - i].nOrdinal = tmp1;
            }
            for (int i = 0; i <= n; i++)
                l[i].cStep = GenerateStepNumber(l[i].nOrdinal.Value);
        }

        /// <summary>
        /// The step label is just the ordinal written as text.
        /// </summary>
        private static string GenerateStepNumber(int ordinal)
        {
            return $"{ordinal}";
        }

        /// <summary>
        /// Returns the first active Format whose nScale matches the scale read from the string. The
        /// blank-format GUID comes back for null input, for a scale of -1, or when no format
        /// matches.
        /// </summary>
        public static Guid GetFormatUID(string numberString)
        {
            if (numberString == null) { return GuidHelper.KnownGuids.GuidFormatsBlank; }

            int scale = Fluke.Calibration.MigrationFunctions.MetTeam.GetScaleFromNumberString(numberString, ".", true);
            if (scale == -1) { return GuidHelper.KnownGuids.GuidFormatsBlank; }

            using (var db = new CymeToDataContext())
            {
                Format f = db.Formats.FirstOrDefault(u => u.nScale == scale && u.lDeleted == 0 && u.lActive != 0);
                if (f == null) { return GuidHelper.KnownGuids.GuidFormatsBlank; }

                return f.nFormatUID;
            }
        }

        /// <summary>
        /// Maps each row type to its fixed function code; both label types share "label", and Blank
        /// or unknown types give null.
        /// </summary>
        public static string GetFunctionSelectCode(t_RowType rowType)
        {
            switch (rowType)
            {
                case t_RowType.Blank:
                    return null;
                case t_RowType.BooleanFail:
                    return "Npass";
                case t_RowType.BooleanPass:
                    return "Ypass";
                case t_RowType.Checkbox:
                    return "YN";
                case t_RowType.GreaterThanLimit:
                    return "> pass";
                case t_RowType.InsideLimit:
                    return "> pass <";
                case t_RowType.BoldLabel:
                    return "label";
                case t_RowType.ReportLabel:
                    return "label";
                case t_RowType.LessThanLimit:
                    return "< pass";
                case t_RowType.Textbox:
                    return "text";
                case t_RowType.LessThanLimitRef:
                    return "< pass!";
                case t_RowType.GreaterThanLimitRef:
                    return "> pass!";
                case t_RowType.InsideLimitRef:
                    return "> pass! <";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Returns 0 for every row type without reading the argument.
        /// </summary>
        public static int GetIsHeader(t_RowType rowType)
        {
            return 0;
        }

        /// <summary>
        /// Greater-than rows pass when the reading is at or above the lower limit. Inside rows pass
        /// when the reading lies between the limits, with a missing limit treated as 0; for
        /// example, 10.0 passes with limits 9.95 and 10.05. Every other row type uses a
        /// reading-at-or-below-upper test.
        /// </summary>
        public static string GetPassFail(PointExtendedDto ped, ManualTemplateRow row)
        {
            switch ((t_RowType)row.nRowType)
            {
                case t_RowType.GreaterThanLimit:
                case t_RowType.GreaterThanLimitRef:
                    if (!ped.PointUncertainty.nLowerLimit.HasValue)
                        return FAIL; // We should never hit this case because we have a Greater Than Limit type row but the user did not enter a lower limit.
                    return ped.Point.nUUT >= ped.PointUncertainty.nLowerLimit.GetValueOrDefault(double.MaxValue) ? PASS : FAIL;
                case t_RowType.InsideLimit:
                case t_RowType.InsideLimitRef:
                    bool isPass1 = ped.Point.nUUT >= ped.PointUncertainty.nLowerLimit.GetValueOrDefault() && ped.Point.nUUT <= ped.PointUncertainty.nUpperLimit.GetValueOrDefault();
                    return isPass1 ? PASS : FAIL;
                default:
                    // With nullable operands, a missing reading or a missing upper limit makes the
                    // comparison false, so the result is Fail.
                    bool isPass2 = ped.Point.nUUT <= ped.PointUncertainty.nUpperLimit;
                    return isPass2 ? PASS : FAIL;
            }
        }

        /// <summary>
        /// Opens its own context, and returns an empty string when the unit is unknown.
        /// </summary>
        public static string GetUnitSymbol(Guid nUnitUID)
        {
            using (var db = new CymeToDataContext())
            {
                Unit unit = db.Units.FirstOrDefault(u => u.nUnitUID == nUnitUID);
                if (unit == null)
                    return string.Empty;
                return unit.cUnitSymbol;
            }
        }

        /// <summary>
        /// New results are attributed to the current user and that user's active facility. They
        /// start now with no end time, take the next free ordinal on the sheet, and begin as Pass
        /// until Calibrate sets their real status.
        /// </summary>
        private static CallSheetResult InsertWorkOrderResult(ManualTemplateCalibration evt, CymeToDataContext db)
        {
            CallSheetResult csr = new CallSheetResult
            {
                cDescription = "Manual Template",
                nCallSheetUID = evt.nCallSheetUID,
                cDataOrigin = "MET/TEAM",
                nRunAtFacilityUID = NorbetraUser.CurrentUser.ActiveFacility,
                nTechnicianUID = NorbetraUser.CurrentUser.nUserUID,
                lRun = -1,
                tStartTime = DateTime.UtcNow,
                tEndTime = null,
                nCallSheetResultOrdinal = GetNextWorkOrderResultOrdinal(evt.nCallSheetUID, db),
                cStatus = PASS
            };
            csr.Insert(db);
            return csr;
        }

        /// <summary>
        /// Takes the highest ordinal among active, non-deleted results and adds one, so 1, 2 and 5
        /// give 6; a sheet with no such results starts at 1.
        /// </summary>
        private static decimal GetNextWorkOrderResultOrdinal(Guid nCallSheetUID, CymeToDataContext db)
        {
            List<CallSheetResult> csrs = db.CallSheetResults.Where(csr => csr.nCallSheetUID == nCallSheetUID && csr.lActive != 0 && csr.lDeleted == 0).OrderByDescending(csr => csr.nCallSheetResultOrdinal).ToList();
            return !csrs.Any() ? 1 : csrs.First().nCallSheetResultOrdinal + 1;
        }
    }
}

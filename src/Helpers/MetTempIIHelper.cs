/*
 * Imports a calibration data file into a work order. Import resolves the file name inside the
 * configured import directory and parses it with clsData. It then writes an "As Found" call sheet
 * result, plus an "As Left" result when the file has calibration points, along with their extended
 * fields, standard links and one set of point records per data point, and finally recomputes the
 * work order's pass/fail. ValidateImportFile is a separate static pre-check that reads the same
 * file and returns an HTML table comparing the file's device identity with the work order's asset.
 * Progress and cancellation pass between caller and Import through ImportState and CancelImport,
 * and every database write is followed by an AuditModel.UpdateReason call tagged with
 * HistoryAppName.
 */
using Fluke.Calibration.Logger;
using Fluke.Calibration.METTEMPIITestData;
using Fluke.Calibration.MigrationFunctions;
using GuidHelper;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace bravator.Helpers
{
    /// <summary>
    /// An instance holds the cancel flag and progress state for one import run, so use a fresh
    /// helper per import: nothing in this class ever sets userCanceled back to false.
    /// </summary>
    public class MetTempIIHelper
    {
        #region Constructor
        public MetTempIIHelper(double utcOffsetInHours)
        {
            // The offset goes into UtcOffset.Instance rather than into a field of this helper, so
            // it is shared with all other code reading that instance, and the most recently
            // constructed helper's value wins.
            UtcOffset.Instance.Offset = utcOffsetInHours;
        }
        #endregion

        #region Private Variables
        private const string DataFileErrorMsg = "Error while importing MET/TEMP II data file";
        private const string NA = "N/A";
        private const string NoReading = "No Reading";
        /// <summary>
        /// Set only by CancelImport and polled by Import after each data point; once true it stays
        /// true for the life of this helper.
        /// </summary>
        private bool userCanceled = false;
        /// <summary>
        /// Passed as the application name with every audit reason this class records, so all rows
        /// written by one import can be told apart in history.
        /// </summary>
        private const string HistoryAppName = "MET/TEMP II Import";
        #endregion

        #region Properties
        public bool IsImportCanceled
        {
            get
            {
                return userCanceled;
            }
        }

        public CallSheetResultImportState ImportState
        {
            get { return importState; }
        }

        /// <summary>
        /// Created once per helper at 0 percent. Import changes its Percentage and Message in place
        /// and republishes the same object after each point, so readers of ImportState see live
        /// values.
        /// </summary>
        private readonly CallSheetResultImportState importState = new CallSheetResultImportState(L.__("READING_COMPASS_DATA_FILE"), 0, false);
        #endregion Properties

        #region Public Methods
        /// <summary>
        /// Only requests cancellation. Import notices it after finishing the current point, so that
        /// point's rows are already written.
        /// </summary>
        public void CancelImport() => userCanceled = true;
        #endregion

        #region Public Methods
        /// <returns>Return True if successfully complete or canceled.  Return False if there is error.</returns>
        public bool Import(string cFileName, Guid nCallSheetUID, object session)
        {
            // Publishes the initial state before any work so a polling client sees 0 percent at
            // once. session must be an HttpContext or this cast throws before the file is touched.
            CallSheetResultImportHelper.SetImportState(nCallSheetUID, ImportState, (System.Web.HttpContext)session);
            string importDir = SystemDefaultHelper.GetValue("Import - Data Directory", null);
            // A null result means the combined path leaves the import directory, for example
            // "..\other.dat", and the import stops without touching the database.
            string filename = ResolveImportPath(importDir, cFileName);
            if (filename == null)
            {
                MTLogger.Log(DataFileErrorMsg + " - File is outside the import directory.", LogMessageVerbosity.Normal);
                return false;
            }
            clsData dc = new clsData();
            // Parsing happens before the data context is created, so a bad or unreadable file
            // returns false with only a log entry and no database changes.
            if (!FileImport(dc, filename))
                return false;
            // The context is disposed in the finally block, which also covers the early returns
            // for a missing work order and for cancellation.
            var db = new CymeToDataContext();
            try
            {
                var cs = CallSheet.Retrieve(nCallSheetUID, db);
                if (cs == null)
                {
                    MTLogger.Log(DataFileErrorMsg + " - Invalid Work Order ID.", LogMessageVerbosity.Normal);
                    return false;
                }

                // The work order is switched to the import procedure and saved before any results
                // are written, so this change remains even if a later step throws.
                cs.nProcedureUID = GuidHelper.KnownGuids.GuidMETTEMPIIImportProcedure;
                cs.Update(db);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", HistoryAppName);

                var asset = Asset.Retrieve(cs.nAssetUID, db);

                // Add TypeProcedureDefault record for this procedure if missing
                bool typeProcedureExists = db.TypeProcedureDefaults.Where(tpd => tpd.nTypeUID == asset.nTypeUID && tpd.nProcedureUID == GuidHelper.KnownGuids.GuidMETTEMPIIImportProcedure && tpd.lDeleted == 0 && tpd.lActive != 0).Any();
                // Only an active, non-deleted default for this asset type and procedure counts.
                // Otherwise a new one is inserted with order 0, so the type is linked to the
                // import procedure.
                if (!typeProcedureExists)
                {
                    var tpd = new TypeProcedureDefault
                    {
                        nTypeUID = asset.nTypeUID,
                        nProcedureUID = GuidHelper.KnownGuids.GuidMETTEMPIIImportProcedure,
                        cMaintenanceType = "Calibration",
                        nOrder = 0
                    };
                    tpd.Insert(db);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", HistoryAppName);
                }

                // The technician is matched by exact username against the file's Technician text.
                // With no active match, nTechnicianUID is stored as null and the import continues.
                var user = db.Users.Where(u => u.cUsername == dc.TestInfo.Technician && u.lActive != 0 && u.lDeleted == 0).FirstOrDefault();
                // Only active, non-deleted results are counted, and the new results are numbered
                // after them: with 2 existing results, As Found gets ordinal 3 and As Left gets 4.
                var rowCount = db.CallSheetResults.Where(r => r.nCallSheetUID == nCallSheetUID && r.lActive != 0 && r.lDeleted == 0).Count();
                var csr = new CallSheetResult
                {
                    nCallSheetUID                = nCallSheetUID,
                    lRun                         = -1,
                    cDescription                 = dc.TestInfo.Procedure,
                    cWorkstationName             = string.Empty,
                    cDataOrigin                  = "Import",
                    cStatus                      = dc.TestInfo.Aborted ? "Fail" : "Pass",
                    cCallSheetResultType         = "As Found",
                    nRunAtFacilityUID            = null,
                    nProcedureUID                = GuidHelper.KnownGuids.GuidMETTEMPIIImportProcedure,
                    mNotes                       = dc.TestNotes,
                    nTechnicianUID               = user?.nUserUID,
                    nCallSheetResultOrdinal      = rowCount + 1
                };
                // The result must be inserted first so its generated nCallSheetResultUID exists
                // for the extended record, standard links and points.
                csr.Insert(db);

                // A file with calibration points is treated as an as-found/as-left pair, and its
                // extended record takes only "As Found" coefficients. An empty condition, used
                // when there are no calibration points, lets AddCoefficients accept every
                // coefficient type.
                var hasCoefficients = dc.TestInfo.NumCalPoints > 0;
                InsertCallSheetResultEx(db, dc, csr.nCallSheetResultUID, (hasCoefficients ? "As Found" : string.Empty));
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);
                // Stays null when there are no calibration points. The null-conditional in the
                // standards call below then passes no as-left UID.
                CallSheetResult csrAsLeft = null;
                if (hasCoefficients)
                {
                    csrAsLeft = new CallSheetResult
                    {
                        nCallSheetUID                = nCallSheetUID,
                        lRun                         = -1,
                        cDescription                 = dc.TestInfo.Procedure,
                        cWorkstationName             = string.Empty,
                        cDataOrigin                  = "Import",
                        cStatus                      = dc.TestInfo.Aborted ? "Fail" : "Pass",
                        cCallSheetResultType         = "As Left",
                        nRunAtFacilityUID            = null,
                        nProcedureUID                = GuidHelper.KnownGuids.GuidMETTEMPIIImportProcedure,
                        mNotes                       = dc.TestNotes,
                        nTechnicianUID               = user?.nUserUID,
                        nCallSheetResultOrdinal      = rowCount + 2
                    };
                    csrAsLeft.Insert(db);
                    InsertCallSheetResultEx(db, dc, csrAsLeft.nCallSheetResultUID, "As Left");
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);
                }

                // Each standard is linked to the work order once and then to both results. A null
                // as-left UID links it to the as-found result alone.
                InsertCallSheetStandards(db, nCallSheetUID, csr.nCallSheetResultUID, csrAsLeft?.nCallSheetResultUID, dc.Standards);

                // Ambient Information
                var nAmbientTemperature = default(double?);
                var nAmbientTemperatureUnitUID = default(Guid?);
                // The ambient strings are parsed once, outside the loop, and the same values are
                // copied into a new PointAmbient for every point.
                var nAmbientTemperatureFormatUID = ParseNumberUnitFormat(db, dc.TestInfo.AmbientTemperature, out nAmbientTemperature, out nAmbientTemperatureUnitUID);
                var nAmbientHumidity = default(double?);
                var nAmbientHumidityUnitUID = default(Guid?);
                var nAmbientHumidityFormatUID = ParseNumberUnitFormat(db, dc.TestInfo.AmbientHumidity, out nAmbientHumidity, out nAmbientHumidityUnitUID);

                // With zero data points the loop is skipped and the work order's pass/fail is
                // recomputed straight away.
                var numDataPoints = dc.DataPoints.Count;
                int numPass = 0;
                var rowCounter = 1;
                for (var i = 0; i < numDataPoints; i++)
                {
                    var pa = new PointAmbient();
                    pa.nAmbientTemperature = nAmbientTemperature;
                    pa.nAmbientTemperatureUnitUID = nAmbientTemperatureUnitUID;
                    pa.nAmbientTemperatureFormatUID = nAmbientTemperatureFormatUID;
                    pa.nAmbientHumidity = nAmbientHumidity;
                    pa.nAmbientHumidityUnitUID = nAmbientHumidityUnitUID;
                    pa.nAmbientHumidityFormatUID = nAmbientHumidityFormatUID;

                    // TryParse leaves iSamples at 0 on failure, so an unparsable samples value
                    // stores 0 samples. Because the parse sits inside the loop, the error is
                    // logged once per data point, not once per file.
                    var iSamples = 0;
                    if (!int.TryParse(dc.TestInfo.Samples, out iSamples))
                    {
                        MTLogger.Log("Error while importing MET/TEMP II data file - Invalid samples value.", LogMessageVerbosity.Normal);
                    }

                    // The first NumCalPoints data points belong to As Found and the rest to As
                    // Left, whose ordinals restart at 1. With NumCalPoints 3 and 5 points, indexes
                    // 0 to 2 get ordinals 1 to 3 on As Found, and indexes 3 and 4 get rowCounter 4
                    // and 5 minus 3, so ordinals 1 and 2 on As Left. Without calibration points
                    // every point goes to As Found.
                    if (hasCoefficients && i > dc.TestInfo.NumCalPoints - 1)
                    {
                        InsertPointData(db, csrAsLeft, pa, rowCounter - dc.TestInfo.NumCalPoints, dc.DataPoints[i], iSamples);
                    }
                    else
                    {
                        InsertPointData(db, csr, pa, rowCounter, dc.DataPoints[i], iSamples);
                    }                        
                    rowCounter++;
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);
                    numPass++;
                    // Progress is the share of points processed, truncated by the short cast: 3 of
                    // 8 points gives 37.5, stored as 37.
                    var percentComplete = ((double)numPass) * 100.0 / numDataPoints;
                    ImportState.Percentage = (short)percentComplete;
                    ImportState.Message = string.Format(L.__("PROCESS_TEST_POINT"), numPass, numDataPoints);
                    CallSheetResultImportHelper.SetImportState(nCallSheetUID, ImportState, (System.Web.HttpContext)session);
                    // Cancelling still returns true. The points inserted so far stay, and the work
                    // order's pass/fail is not recomputed.
                    if (userCanceled)
                    {
                        return true;
                    }
                }

                // Runs only after all points are written because it derives the work order result
                // from the stored results of this work order, including any result that
                // InsertPointData marked Fail.
                cs.cWorkOrderResults = CallSheetHelper.DeterminePassFail(nCallSheetUID, db);
                cs.Update(db);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", HistoryAppName);
                return true;
            }
            finally
            {
                db?.Dispose();
            }
        }

        /// <summary>
        /// Returns false only when the file cannot be placed inside the import directory or cannot
        /// be read. A readable file returns true, with an empty message when the identity fields
        /// match and an HTML comparison table when any of them differ.
        /// </summary>
        public static bool ValidateImportFile(string cFileName, Guid nCallSheetUID, out string message)
        {
            var importDir = SystemDefaultHelper.GetValue("Import - Data Directory", null);
            var filename = ResolveImportPath(importDir, cFileName);
            if (filename == null)
            {
                message = L.__("UNABLE_TO_READ_COMPASS_DATA_FILE");
                return false;
            }

            var dc = new clsData();
            try
            {
                // An exception raised while reading returns its own text as the message instead of
                // the generic localized one.
                if (!dc.ImportFromFile(filename))
                {
                    message = L.__("UNABLE_TO_READ_COMPASS_DATA_FILE");
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }

            var dcidentification = dc.DUTInfo.Identification;
            var dcserialNumber = dc.DUTInfo.SerialNumber;
            var dcmodel = dc.DUTInfo.Model;
            var dcmanufacturer = dc.DUTInfo.Manufacturer;
            // These lookups take no data context, unlike the ones in Import.
            var cs = CallSheet.Retrieve(nCallSheetUID);
            var asset = Asset.Retrieve(cs.nAssetUID);
            string assetManufacturer = string.Empty;
            // The asset's manufacturer is stored as a facility. Without one, or with a null
            // facility name, the compared value is an empty string.
            if (asset.nManufacturerUID != null)
            {
                var af = Facility.Retrieve(asset.nManufacturerUID.Value);
                if(af.cFacilityName != null)
                    assetManufacturer = af.cFacilityName;
            }

            var sb = new System.Text.StringBuilder();

            // String != is an exact, case-sensitive ordinal comparison, so "ab123" against
            // "AB123", or a trailing space, counts as a discrepancy.
            if(asset.cBarcode != dcidentification ||
                asset.cSerialNumber != dcserialNumber || 
                asset.cModelNumber != dcmodel ||
                assetManufacturer != dcmanufacturer)
            {
                var tbFieldTitle = L.__("FILE");
                var tbEquipTitle = L.__("ASSET");
                var tbSerialNumberTitle = L.__("Serial Number");
                var tbBarCodeTitle = L.__("Barcode");
                var tbModelNumberTitle = L.__("Model Number");
                var tbAssetManufacturerTitle = L.__("MANUFACTURER");
                sb.AppendLine(L.__("COMPASS_DATA_FILE_DISCREPANCY_CONFIRMATION"));
                sb.AppendLine("<br />");
                sb.AppendLine("<br />");
                sb.Append("<table style=\"width:500px\">");

                // Table header
                sb.Append("<tr>");
                // The header puts the file and asset titles over the first and third columns. Each
                // following row is label, file value, label, asset value.
                sb.AppendFormat("<td><b>{0}</b></td><td></td><td><b>{1}</b></td><td></td>", tbFieldTitle, tbEquipTitle);
                sb.Append("</tr>");
                sb.Append("<tr>");
                sb.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", tbBarCodeTitle, dcidentification, asset.cBarcode);
                sb.Append("</tr>");
                sb.Append("<tr>");
                sb.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", tbModelNumberTitle, dcmodel, asset.cModelNumber);
                sb.Append("</tr>");
                sb.Append("<tr>");
                sb.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", tbSerialNumberTitle, dcserialNumber, asset.cSerialNumber);
                sb.Append("</tr>");
                sb.Append("<tr>");
                sb.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", tbAssetManufacturerTitle, dcmanufacturer, assetManufacturer);
                sb.Append("</tr>");
                sb.AppendLine("</table>");
            }
            message = sb.ToString();
            return true;
        }

        private static string ResolveImportPath(string importDir, string cFileName)
        {
            // An empty setting means the current directory. Both paths are made absolute, so ".."
            // segments are collapsed before the comparison.
            var baseDir = System.IO.Path.GetFullPath(importDir == string.Empty ? "." : importDir);
            var fullPath = System.IO.Path.GetFullPath(System.IO.Path.Combine(baseDir, cFileName));
            var separator = System.IO.Path.DirectorySeparatorChar.ToString();
            // The trailing separator stops a sibling such as "C:\ImportOld\x.dat" from matching
            // base "C:\Import", because the required prefix becomes "C:\Import\".
            var basePrefix = baseDir.EndsWith(separator) ? baseDir : baseDir + separator;
            // The comparison ignores case. A rooted cFileName replaces the base in Combine and
            // passes only if it still lies under the base directory. For example, base "C:\Import"
            // with "..\x.dat" resolves to "C:\x.dat" and returns null.
            return fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase) ? fullPath : null;
        }

        /// <summary>
        /// Splits a "number unit" string at its last space. Returns the display format UID and puts
        /// the numeric value and unit UID in the out parameters. item must not be null.
        /// </summary>
        private Guid? ParseNumberUnitFormat(CymeToDataContext db, string item, out double? val, out Guid? unitUID)
        {
            // For example, "23.5 °C" gives number "23.5" and unit "°C". "23.5" with no space gives
            // the whole string as the number and an empty unit. "1 234 mV" splits at the last
            // space, so the number part is "1 234".
            var idx = item.LastIndexOf(" ");
            var unitString = idx == -1 ? string.Empty : item.Substring(idx).Trim();
            var numberString = idx == -1 ? item : item.Substring(0, idx).Trim();
            // The format comes from the scale of the number text alone, not from the unit.
            var formatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(numberString, true), db).nFormatUID;
            val = CallSheetResultImportHelper.SetVal(numberString);
            unitUID = UnitHelper.FindUnitUID(unitString, HistoryAppName);
            return formatUID;
        }

        /// <summary>
        /// For each device: one work order standard link, then a result link to the as-found result
        /// and, when given, the as-left result. Each write is followed by its own audit reason.
        /// </summary>
        private void InsertCallSheetStandards(CymeToDataContext db, Guid callSheetUID, Guid callSheetResultUID, Guid? asLeftCallSheetResultUID, List<clsDevice> stds)
        {
            for (var i = 0; i < stds.Count; i++)
            {
                Guid? callSheetStandardUID;
                var device = stds[i];
                callSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(db, callSheetUID, device.Identification);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", HistoryAppName);
                                
                CallSheetResultHelper.InsertCallSheetResultStandardLink(db, callSheetResultUID, callSheetStandardUID);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResultStandardLink", HistoryAppName);
                if (asLeftCallSheetResultUID.HasValue)
                {
                    CallSheetResultHelper.InsertCallSheetResultStandardLink(db, asLeftCallSheetResultUID.Value, callSheetStandardUID);
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResultStandardLink", HistoryAppName);
                }
            }
        }

        /// <summary>
        /// Turns every failure to read the file, including exceptions thrown by clsData, into a
        /// logged message and false, so Import never sees an exception from parsing.
        /// </summary>
        private bool FileImport(clsData dc, string filename)
        {
            try
            {
                if (dc == null)
                {
                    MTLogger.Log("Error while importing MET/TEMP II data file - Invalid parameter.", LogMessageVerbosity.Normal);
                    return false;
                }
                else if(string.IsNullOrWhiteSpace(filename))
                {
                    MTLogger.Log("Error while importing MET/TEMP II data file - File name is blank.", LogMessageVerbosity.Normal);
                    return false;
                }

                // On a false return, clsData's own ErrorMessage is appended to the log text.
                if (!dc.ImportFromFile(filename))
                {
                    MTLogger.Log("Error while importing MET/TEMP II data file - " + dc.ErrorMessage, LogMessageVerbosity.Normal);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                MTLogger.Log("Error while importing MET/TEMP II data file - " + "Exception: " + ex.Message, LogMessageVerbosity.Normal);
                return false;
            }
        }

        /// <summary>
        /// Writes the single extended record for one result: coefficient fields, standard
        /// identifications, test information strings and a parsed date. condition selects which
        /// coefficient type is copied.
        /// </summary>
        private void InsertCallSheetResultEx(CymeToDataContext db, clsData data, Guid csrUID, string condition)
        {    
            var endDateTime = default(DateTime?);
            DateTime tempDateTime;
            // StartDateTime is converted by YYYYMMDDToDate. A null conversion becomes "", so
            // TryParse fails and tField001 is left unset instead of throwing.
            if (DateTime.TryParse(CallSheetResultImportHelper.YYYYMMDDToDate(data.TestInfo.StartDateTime) ?? "", out tempDateTime))
                endDateTime = tempDateTime;

            // The as-found and as-left records get the same test information and standard list;
            // only their coefficient fields differ. Only the first 15 standards get a field here,
            // though InsertCallSheetStandards links all of them.
            var csrx = new CallSheetResultEx
            {
                nCallSheetResultUID = csrUID,
                cField001           = data.CoefficientInfo.ConversionType,
                cField002           = data.CoefficientInfo.Range1,
                cField003           = data.CoefficientInfo.Range2,

                cField025           = data.Standards.Count > 0 ? data.Standards[0].Identification : string.Empty,
                cField026           = data.Standards.Count > 1 ? data.Standards[1].Identification : string.Empty,
                cField027           = data.Standards.Count > 2 ? data.Standards[2].Identification : string.Empty,
                cField028           = data.Standards.Count > 3 ? data.Standards[3].Identification : string.Empty,
                cField029           = data.Standards.Count > 4 ? data.Standards[4].Identification : string.Empty,
                cField030           = data.Standards.Count > 5 ? data.Standards[5].Identification : string.Empty,
                cField031           = data.Standards.Count > 6 ? data.Standards[6].Identification : string.Empty,
                cField032           = data.Standards.Count > 7 ? data.Standards[7].Identification : string.Empty,
                cField033           = data.Standards.Count > 8 ? data.Standards[8].Identification : string.Empty,
                cField034           = data.Standards.Count > 9 ? data.Standards[9].Identification : string.Empty,
                cField035           = data.Standards.Count > 10 ? data.Standards[10].Identification : string.Empty,
                cField036           = data.Standards.Count > 11 ? data.Standards[11].Identification : string.Empty,
                cField037           = data.Standards.Count > 12 ? data.Standards[12].Identification : string.Empty,
                cField038           = data.Standards.Count > 13 ? data.Standards[13].Identification : string.Empty,
                cField039           = data.Standards.Count > 14 ? data.Standards[14].Identification : string.Empty,

                cField040           = data.TestInfo.Technician,
                cField041           = data.TestInfo.TestNumber,
                cField042           = data.TestInfo.ReportNumber,
                cField043           = data.TestInfo.StartDateTime,
                cField044           = data.TestInfo.ElapsedTime,
                cField045           = data.TestInfo.CalRange,
                cField046           = data.TestInfo.RcvdCondition
            };

            // Coefficients are filled in before Insert so they are written together with the rest
            // of the record.
            AddCoefficients(db, csrx, data.CoefficientInfo.Coefficients, condition);

            if (endDateTime.HasValue)
                csrx.tField001 = endDateTime;

            csrx.Insert(db);
        }

        /// <summary>
        /// Builds one Point and its six companion records from a single data point. csr is updated
        /// at the end because this method may have changed its status to Fail.
        /// </summary>
        private void InsertPointData(CymeToDataContext db, CallSheetResult csr, PointAmbient pa, int rowCounter, clsDataPoint dp, int samples)
        {
            var pt = new Point { nCallSheetResultUID = csr.nCallSheetResultUID };
            var pfs = new PointExString();
            var pu = new PointUncertainty();
            var pto = new PointTolerance();
            var pst = new PointStatistic();
            var pfn = new PointExNumeric();
            var pfl = new PointExLogical();

            pt.nPointOrdinal = rowCounter;
            // The ordinal is also stored as text in the string extension record.
            pfs.cField009 = rowCounter.ToString();

            // The set point is always parsed and is also kept word for word as the point
            // description.
            var formatUID = ParseNumberUnitFormat(db, dp.SetPoint, out var tempVal, out var tempUnitUID);
            pt.nCardinalPoint = tempVal;
            pt.nCardinalPointUnitUID = tempUnitUID;
            pt.nCardinalPointFormatUID = formatUID;
            pt.cPointDescription = dp.SetPoint;

            // Reference, DUT, DUTStdDev and RefStdDev are trimmed without a null check, so the
            // parser must supply them as non-null. A "No Reading" value, matched ignoring case,
            // leaves the related fields null.
            if (!dp.Reference.Trim().Equals(NoReading, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = ParseNumberUnitFormat(db, dp.Reference, out tempVal, out tempUnitUID);
                pt.nReference = tempVal;
                pt.nReferenceUnitUID = tempUnitUID;
                pt.nReferenceFormatUID = formatUID;
                // The reference value is also copied into numeric extension field 010.
                pfn.nField010FormatUID = pt.nReferenceFormatUID;
                pfn.nField010UnitUID = pt.nReferenceUnitUID;
                pfn.nField010 = pt.nReference;
            }

            // The raw reference and its standard deviation may be blank. They are stored unitless,
            // with a format taken from the number text.
            if (!string.IsNullOrWhiteSpace(dp.RefRaw) && !dp.RefRaw.Trim().Equals(NoReading, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(dp.RefRaw, true), db).nFormatUID;
                pfn.nField001FormatUID = formatUID;
                pfn.nField001UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                pfn.nField001 = CallSheetResultImportHelper.SetVal(dp.RefRaw);
            }

            if (!string.IsNullOrWhiteSpace(dp.RefRawStdDev) && !dp.RefRawStdDev.Trim().Equals(NoReading, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(dp.RefRawStdDev, true), db).nFormatUID;
                pst.nReferenceRawStandardDeviationFormatUID = formatUID;
                pst.nReferenceRawStandardDeviationUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                pst.nReferenceRawStandardDeviation = CallSheetResultImportHelper.SetVal(dp.RefRawStdDev);
            }

            // The DUT reading fills both the Point's UUT fields and numeric extension field 029.
            if (!dp.DUT.Trim().Equals(NoReading, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = ParseNumberUnitFormat(db, dp.DUT, out tempVal, out tempUnitUID);
                pt.nUUT = tempVal;
                pt.nUUTUnitUID = tempUnitUID;
                pt.nUUTFormatUID = formatUID;
                pfn.nField029FormatUID = pt.nUUTFormatUID;
                pfn.nField029UnitUID = pt.nUUTUnitUID;
                pfn.nField029 = pt.nUUT;
            }

            // Uncertainty and Error use "N/A" as their empty marker, not "No Reading".
            if (!dp.Uncertainty.Trim().Equals(NA, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = ParseNumberUnitFormat(db, dp.Uncertainty, out tempVal, out tempUnitUID);
                pu.nUncertainty = tempVal;
                pu.nUncertaintyUnitUID = tempUnitUID;
                pu.nUncertaintyFormatUID = formatUID;
            }

            // Tolerance bounds and limits are derived only when the tolerance's unit equals the
            // DUT reading's unit. Otherwise only the tolerance value itself is kept.
            if (!string.IsNullOrWhiteSpace(dp.Tolerance))
            {
                formatUID = ParseNumberUnitFormat(db, dp.Tolerance, out tempVal, out tempUnitUID);
                pto.nTolerance = tempVal;
                pto.nToleranceUnitUID = tempUnitUID;
                pto.nToleranceFormatUID = formatUID;
                if (pt.nUUTUnitUID == pto.nToleranceUnitUID)
                {
                    // Example: UUT 100.02, reference 100.00 and tolerance 0.05 give tolerance
                    // bounds 99.97 and 100.07 around the UUT, and limits 99.95 and 100.05 around
                    // the reference. A null UUT or reference makes the matching pair null through
                    // lifted nullable arithmetic.
                    pto.nToleranceNegative = pt.nUUT - pto.nTolerance;
                    pto.nToleranceNegativeFormatUID = pt.nUUTFormatUID;
                    pto.nToleranceNegativeUnitUID = pt.nUUTUnitUID;
                    pto.nTolerancePositive = pt.nUUT + pto.nTolerance;
                    pto.nTolerancePositiveFormatUID = pt.nUUTFormatUID;
                    pto.nTolerancePositiveUnitUID = pt.nUUTUnitUID;
                    pu.nLowerLimitFormatUID = pt.nReferenceFormatUID;
                    pu.nLowerLimitUnitUID = pt.nReferenceUnitUID;
                    pu.nLowerLimit = pt.nReference - pto.nTolerance;
                    pu.nUpperLimitFormatUID = pt.nReferenceFormatUID;
                    pu.nUpperLimitUnitUID = pt.nReferenceUnitUID;
                    pu.nUpperLimit = pt.nReference + pto.nTolerance;
                }
            }

            // Every point gets the samples count parsed in Import, which is 0 when parsing failed.
            pst.nNumberOfSamplesUUT = samples;

            if (!dp.DUTStdDev.Trim().Equals(NoReading, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(dp.DUTStdDev, true), db).nFormatUID;
                pst.nUUTStandardDeviationFormatUID = formatUID;
                pst.nUUTStandardDeviationUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                pst.nUUTStandardDeviation = CallSheetResultImportHelper.SetVal(dp.DUTStdDev);
            }

            if (!dp.RefStdDev.Trim().Equals(NoReading, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(dp.RefStdDev, true), db).nFormatUID;
                pst.nReferenceStandardDeviationFormatUID = formatUID;
                pst.nReferenceStandardDeviationUnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                pst.nReferenceStandardDeviation = CallSheetResultImportHelper.SetVal(dp.RefStdDev);
            }

            if (!dp.Error.Trim().Equals(NA, StringComparison.CurrentCultureIgnoreCase))
            {
                formatUID = ParseNumberUnitFormat(db, dp.Error, out tempVal, out tempUnitUID);
                pto.nError = tempVal;
                pto.nErrorUnitUID = tempUnitUID;
                pto.nErrorFormatUID = formatUID;
            }

            // A point gets a status only when both error and tolerance were parsed. Otherwise
            // cPointPassFailStatus stays unset.
            if (pto.nError != null && pto.nTolerance != null)
            {
                // Magnitudes are compared, and an error equal to the tolerance passes: error -0.06
                // against tolerance 0.05 fails, while 0.05 passes. A failure also marks the whole
                // result Fail, and nothing here sets it back to Pass.
                if (Math.Abs(pto.nError.Value) > Math.Abs(pto.nTolerance.Value))
                {
                    pt.cPointPassFailStatus = "Fail";
                    csr.cStatus = "Fail";
                }
                else
                    pt.cPointPassFailStatus = "Pass";
            }

            pt.lUUTIsFixed = 0;
            pt.cPointLabel = "Numeric";

            pfl.lField001 = 0;
            // Logical fields use -1 for true and 0 for false, matching the nonzero checks on
            // lActive and lDeleted in Import.
            pfl.lField004 = (dp.StabilityOverride ? -1 : 0);

            if (dp.StabilityOverride)
                pt.cOverrideRemarks = "Stability Override";

            pfs.cField015 = dp.Realization;
            // Unlike the other markers, CJC is tested with a case-sensitive Contains, so any value
            // containing "N/A" anywhere is skipped.
            if (!dp.CJC.Contains(NA))
            {
                pfn.nField031UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                pfn.nField031FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(dp.CJC, true), db).nFormatUID;
                pfn.nField031 = CallSheetResultImportHelper.SetVal(dp.CJC);
            }

            // The Point must be inserted first so its nPointUID is set before being copied into
            // each companion record.
            pt.Insert(db);
            pa.nPointUID = pt.nPointUID;
            pa.Insert(db);
            pfs.nPointUID = pt.nPointUID;
            pfs.Insert(db);
            pu.nPointUID = pt.nPointUID;
            pu.Insert(db);
            pto.nPointUID = pt.nPointUID;
            pto.Insert(db);
            pst.nPointUID = pt.nPointUID;
            pst.Insert(db);
            pfn.nPointUID = pt.nPointUID;
            pfn.Insert(db);
            pfl.nPointUID = pt.nPointUID;
            pfl.Insert(db);

            // Saves any status change made above to the result that all points of this run share.
            csr.Update(db);
        }

        /// <summary>
        /// Collects key/value coefficient pairs for the chosen condition and copies up to 20 of
        /// them into numeric fields 005 to 024. Each gets the blank unit, a format from its number
        /// text, and its key in the matching text field.
        /// </summary>
        private void AddCoefficients(CymeToDataContext db, CallSheetResultEx csrx, List<clsCoefficient> coefficients, string condition)
        {
            var coefficientPairs = new Dictionary<string, string>();
            foreach (var coefficient in coefficients)
            {
                foreach (var pair in coefficient.CoefficientPairs)
                {
                    // An empty condition accepts every coefficient type; otherwise CoefType is
                    // trimmed and matched ignoring case. Keys must be unique across the accepted
                    // coefficients, because Dictionary.Add throws on a duplicate key.
                    if (string.IsNullOrWhiteSpace(condition) || coefficient.CoefType.Trim().Equals(condition, StringComparison.CurrentCultureIgnoreCase))
                        coefficientPairs.Add(pair.Key, pair.Value);
                }
            }

            // With no matching pairs, every coefficient field stays unset. Each later block needs
            // one more pair, so 3 pairs fill fields 005, 006 and 007 only.
            if(coefficientPairs.Any())
            {
                // Values and Keys of a Dictionary enumerate in the same order, so taking one index
                // from both pairs each value with its own key.
                csrx.nField005FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[0], true), db).nFormatUID;
                csrx.nField005UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField005 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[0]);
                csrx.cField005 = coefficientPairs.Keys.ToList()[0];
            }
            if (coefficientPairs.Count > 1)
            {
                csrx.nField006FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[1], true), db).nFormatUID;
                csrx.nField006UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField006 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[1]);
                csrx.cField006 = coefficientPairs.Keys.ToList()[1];
            }
            if (coefficientPairs.Count > 2)
            {
                csrx.nField007FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[2], true), db).nFormatUID;
                csrx.nField007UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField007 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[2]);
                csrx.cField007 = coefficientPairs.Keys.ToList()[2];
            }
            if (coefficientPairs.Count > 3)
            {
                csrx.nField008FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[3], true), db).nFormatUID;
                csrx.nField008UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField008 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[3]);
                csrx.cField008 = coefficientPairs.Keys.ToList()[3];
            }
            if (coefficientPairs.Count > 4)
            {
                csrx.nField009FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[4], true), db).nFormatUID;
                csrx.nField009UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField009 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[4]);
                csrx.cField009 = coefficientPairs.Keys.ToList()[4];
            }
            if (coefficientPairs.Count > 5)
            {
                csrx.nField010FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[5], true), db).nFormatUID;
                csrx.nField010UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField010 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[5]);
                csrx.cField010 = coefficientPairs.Keys.ToList()[5];
            }
            if (coefficientPairs.Count > 6)
            {
                csrx.nField011FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[6], true), db).nFormatUID;
                csrx.nField011UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField011 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[6]);
                csrx.cField011 = coefficientPairs.Keys.ToList()[6];
            }
            if (coefficientPairs.Count > 7)
            {
                csrx.nField012FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[7], true), db).nFormatUID;
                csrx.nField012UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField012 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[7]);
                csrx.cField012 = coefficientPairs.Keys.ToList()[7];
            }
            if (coefficientPairs.Count > 8)
            {
                csrx.nField013FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[8], true), db).nFormatUID;
                csrx.nField013UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField013 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[8]);
                csrx.cField013 = coefficientPairs.Keys.ToList()[8];
            }
            if (coefficientPairs.Count > 9)
            {
                csrx.nField014FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[9], true), db).nFormatUID;
                csrx.nField014UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField014 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[9]);
                csrx.cField014 = coefficientPairs.Keys.ToList()[9];
            }
            if (coefficientPairs.Count > 10)
            {
                csrx.nField015FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[10], true), db).nFormatUID;
                csrx.nField015UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField015 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[10]);
                csrx.cField015 = coefficientPairs.Keys.ToList()[10];
            }
            if (coefficientPairs.Count > 11)
            {
                csrx.nField016FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[11], true), db).nFormatUID;
                csrx.nField016UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField016 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[11]);
                csrx.cField016 = coefficientPairs.Keys.ToList()[11];
            }
            if (coefficientPairs.Count > 12)
            {
                csrx.nField017FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[12], true), db).nFormatUID;
                csrx.nField017UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField017 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[12]);
                csrx.cField017 = coefficientPairs.Keys.ToList()[12];
            }
            if (coefficientPairs.Count > 13)
            {
                csrx.nField018FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[13], true), db).nFormatUID;
                csrx.nField018UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField018 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[13]);
                csrx.cField018 = coefficientPairs.Keys.ToList()[13];
            }
            if (coefficientPairs.Count > 14)
            {
                csrx.nField019FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[14], true), db).nFormatUID;
                csrx.nField019UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField019 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[14]);
                csrx.cField019 = coefficientPairs.Keys.ToList()[14];
            }
            if (coefficientPairs.Count > 15)
            {
                csrx.nField020FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[15], true), db).nFormatUID;
                csrx.nField020UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField020 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[15]);
                csrx.cField020 = coefficientPairs.Keys.ToList()[15];
            }
            if (coefficientPairs.Count > 16)
            {
                csrx.nField021FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[16], true), db).nFormatUID;
                csrx.nField021UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField021 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[16]);
                csrx.cField021 = coefficientPairs.Keys.ToList()[16];
            }
            if (coefficientPairs.Count > 17)
            {
                csrx.nField022FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[17], true), db).nFormatUID;
                csrx.nField022UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField022 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[17]);
                csrx.cField022 = coefficientPairs.Keys.ToList()[17];
            }
            if (coefficientPairs.Count > 18)
            {
                csrx.nField023FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[18], true), db).nFormatUID;
                csrx.nField023UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField023 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[18]);
                csrx.cField023 = coefficientPairs.Keys.ToList()[18];
            }
            // The twentieth pair fills field 024. Pairs beyond twenty are collected but not
            // stored.
            if (coefficientPairs.Count > 19)
            {
                csrx.nField024FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(coefficientPairs.Values.ToList()[19], true), db).nFormatUID;
                csrx.nField024UnitUID = GuidHelper.KnownGuids.GuidUnitsBlank;
                csrx.nField024 = CallSheetResultImportHelper.SetVal(coefficientPairs.Values.ToList()[19]);
                csrx.cField024 = coefficientPairs.Keys.ToList()[19];
            }
        }
        #endregion
    }

}

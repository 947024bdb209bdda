/*
 * Imports a COMPASS test data file into the call sheet tables and checks such a file against the
 * call sheet's asset. Import finds the file in the configured import directory and parses it with
 * COMPASSTestData.clsData. It then writes one CallSheetResult with a CallSheetResultEx header,
 * links to the ten standards named in the file, and one Point plus seven companion rows per data
 * point. After each point it pushes progress into ImportState, and it stops early once
 * CancelImport has been called. GetCaptions packs the field captions into the header, which
 * UpdateContext later reads to relabel COMPASS context elements, while ValidateImportFile compares
 * device identity with the asset.
 */
#region Using Directives

using System;
using System.Linq;
using System.Web;
using Microsoft.VisualBasic;
using bravator.Models;
using L = bravator.Helpers.L;

#endregion

namespace bravator.Helpers
{
    using MetTeam = Fluke.Calibration.MigrationFunctions.MetTeam;

    /// <summary>
    /// An instance carries the cancel flag and the progress object for one import, so a caller that
    /// wants to cancel or poll progress must keep the same instance it called Import on.
    /// FormatNumber, UpdateContext and ValidateImportFile are static and need no instance.
    /// </summary>
    public class CompassHelper
    {
        #region Local Variables

        /// <summary>
        /// Returned by FormatNumber in place of a null input and of any input that reads NULL in
        /// any letter case once trimmed, so callers get one spelling for a missing value.
        /// </summary>
        private const string NullConst = "NULL";
        /// <summary>
        /// Passed as the application name to every audit UpdateReason call and every
        /// UnitHelper.FindUnitUID call in Import, so all history rows written by an import carry
        /// the same source name.
        /// </summary>
        private const string HistoryAppName = "COMPASS Import";
        /// <summary>
        /// Set by CancelImport and read by Import after each saved point; Import only reads it and
        /// never clears it.
        /// </summary>
        private bool userCanceled = false;
        /// <summary>
        /// One progress object per helper, starting with a localized reading message and 0 percent.
        /// Import registers it with the session before reading the file, rewrites its Percentage
        /// and Message after each point, and registers it again each time.
        /// </summary>
        private readonly CallSheetResultImportState importState = new CallSheetResultImportState(L.__("READING_COMPASS_DATA_FILE"), 0, false);

        #endregion


        #region Public Constructor

        /// <summary>
        /// The offset in hours is written to UtcOffset.Instance rather than kept in a field of this
        /// helper, so it is set before any import on this instance runs.
        /// </summary>
        public CompassHelper(double utcOffsetInHours)
        {
            UtcOffset.Instance.Offset = utcOffsetInHours;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Only raises the flag. Import checks it after the point it is working on has been fully
        /// written, audited and reported, so cancelling does not cut a point off between its Point
        /// row and its companion rows.
        /// </summary>
        public void CancelImport()
        {
            this.userCanceled = true;
        }

        #endregion


        #region Public Properties

        /// <summary>
        /// User canceled the import process.
        /// </summary>
        public bool IsImportCanceled
        {
            get
            {
                return this.userCanceled;
            }
        }

        /// <summary>
        /// Provides the status of the importing process.
        /// </summary>
        public CallSheetResultImportState ImportState
        {
            get
            {
                return this.importState;
            }
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Returns false only when the file lies outside the data directory, is rejected by the
        /// parser, or throws while being parsed; in those cases nothing has been written to the
        /// database. Every other path returns true, including a cancel part way through and a file
        /// with no data points. session must be an HttpContext, since it is cast to one for each
        /// progress update.
        /// </summary>
        public bool Import(string cFileName, Guid nCallSheetUID, object session)
        {
            // nRowCount is the total number of data points, found by a first pass over the nested
            // collections, and nActualRecords counts the points written so far; together they give
            // the progress percentage.
            long nRowCount = 0;
            long nActualRecords = 0;

            // Set the session variable for this CallSheetResultImportState
            CallSheetResultImportHelper.SetImportState(nCallSheetUID, this.ImportState, (System.Web.HttpContext)session);
            // The directory is read from the Import - Data Directory system default, the same
            // setting ValidateImportFile uses, so both look for a given name in the same place.
            string cDataDirectory = SystemDefaultHelper.GetValue("Import - Data Directory", null);
            // A trailing backslash is added only when missing, e.g. C:\Data becomes C:\Data\ while
            // C:\Data\ stays as it is.
            if (!cDataDirectory.EndsWith(@"\")) cDataDirectory = cDataDirectory + @"\";
            // If cFileName is itself a rooted path, Path.Combine returns it unchanged and ignores
            // the directory, and a name such as ..\x.txt is kept as given; the containment check
            // below limits the file to the data directory in both cases.
            string cfullyQualifiedFileName = System.IO.Path.Combine(cDataDirectory, cFileName);

            // The parser is filled by ImportFromTextFile and then read throughout the method for
            // header values, device identities and the nested data point collections.
            COMPASSTestData.clsData dc = new COMPASSTestData.clsData();

            try
            {
                // Both checks return false before any row is written or changed. Any exception
                // from resolving or parsing the file is swallowed the same way, so the caller sees
                // only false and no reason, and the registered progress state keeps its initial
                // message.
                if (!IsInsideDirectory(cDataDirectory, cfullyQualifiedFileName)) return false;
                if (!dc.ImportFromTextFile(cfullyQualifiedFileName)) return false;
            }
            catch
            {
                return false;
            }

            DateTime? tFileDate = null;
            // FileDate is converted from year-month-day form and joined to FileTime with a space.
            // If the result does not parse as a date, tFileDate stays null and the header's
            // tField001 is left unset rather than failing the import.
            if (DateTime.TryParse(CallSheetResultImportHelper.YYYYMMDDToDate(dc.GeneralHeader.FileDate) + " " + dc.GeneralHeader.FileTime, out DateTime d)) tFileDate = d;
            // ////////////////////////////////////////////////////////////////////////////////////////////////////////
            // Compass Result
            // ////////////////////////////////////////////////////////////////////////////////////////////////////
            int nRecordCount;
            int i, j, k, l;
            string cTemp;
            // All reads and writes of the import share this one data context, which is disposed
            // when the block ends, including on the early return for a cancel.
            using (var dataContext = new CymeToDataContext())
            {
                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                // Set the Wo Procedure to the Compass import and if it doesn't exist, create it for the Type
                CallSheet thisWO = CallSheet.Retrieve(nCallSheetUID, dataContext);
                // The call sheet's procedure is overwritten with the fixed COMPASS import
                // procedure, whatever it held before, and the change is saved and audited before
                // the result is created.
                thisWO.nProcedureUID = GuidHelper.KnownGuids.GuidCompassImportProcedure;
                thisWO.Update(dataContext);
                // Audit calls follow each group of writes, naming the table just changed, the
                // current user and HistoryAppName; the reason argument is the text null, not a
                // null reference.
                bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", HistoryAppName);

                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                Asset a = Asset.Retrieve(thisWO.nAssetUID, dataContext);
                // Counts only active, non-deleted defaults that join the asset's type to the
                // COMPASS procedure. A zero count inserts one Calibration default with order 0, so
                // a type that already has an active default gets no second one.
                nRecordCount = dataContext.TypeProcedureDefaults.Count(tpd => tpd.nTypeUID == a.nTypeUID && tpd.nProcedureUID == GuidHelper.KnownGuids.GuidCompassImportProcedure && tpd.lDeleted == 0 && tpd.lActive != 0);
                if (nRecordCount == 0)
                {
                    TypeProcedureDefault o = new TypeProcedureDefault
                    {
                        nTypeUID = a.nTypeUID,
                        nProcedureUID = GuidHelper.KnownGuids.GuidCompassImportProcedure,
                        cMaintenanceType = "Calibration",
                        nOrder = 0
                    };
                    o.Insert(dataContext);
                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", HistoryAppName);
                }
                // The result starts as an imported run with status Pass and description COMPASS
                // Data. Both are overwritten later: the status turns to Fail as soon as any point
                // fails, and the description takes the test label at the first point when the file
                // has at least one.
                CallSheetResult oResult = new CallSheetResult
                {
                    nCallSheetUID = nCallSheetUID,
                    lRun = -1,
                    cDescription = "COMPASS Data",
                    cWorkstationName = dc.GeneralHeader.StationID,
                    cDataOrigin = "Import",
                    cStatus = "Pass"
                };
                // The result is an As Found run with no run-at facility, and it carries the same
                // COMPASS procedure that was just set on the call sheet.
                oResult.cCallSheetResultType = "As Found";
                oResult.nRunAtFacilityUID = null;
                oResult.nProcedureUID = GuidHelper.KnownGuids.GuidCompassImportProcedure;

                // Inserted before the extension row and the standard links, because those take
                // oResult.nCallSheetResultUID, which is read right after this call.
                oResult.Insert(dataContext);

                // Now the data
                CallSheetResultEx oResultEx = new CallSheetResultEx
                {
                    nCallSheetResultUID = oResult.nCallSheetResultUID,
                    cField001 = dc.DUT.Identification,
                    cField002 = dc.DUTRaw1.Identification,
                    cField003 = dc.DUTRaw2.Identification,
                    cField004 = dc.DUTRaw3.Identification,
                    cField005 = dc.Ref.Identification,
                    cField006 = dc.RefRaw1.Identification,
                    cField007 = dc.RefRaw2.Identification,
                    cField008 = dc.RefRaw3.Identification,
                    cField009 = dc.AmbPres.Identification,
                    cField010 = dc.AmbTemp.Identification,
                    cField011 = dc.AmbRH.Identification,
                    cField012 = dc.GeneralHeader.UserID,
                    cField015 = dc.DUT.CalibrationCoefficient1,
                    cField016 = dc.DUT.CalibrationCoefficient2,
                    cField017 = dc.DUT.CalibrationCoefficient3,
                    cField018 = dc.DUT.CalibrationCoefficient4,
                    cField019 = dc.DUT.CalibrationCoefficient5,
                    cField020 = dc.DUT.CalibrationCoefficient6
                };

                // cField001 to cField011 hold the identifications of the DUT, its three raw
                // channels, the reference, its three raw channels and the three ambient sensors.
                // cField012 holds the file's user, and cField015 to cField020 hold the six DUT
                // calibration coefficients. tField001 is set only when the file date parsed.
                if (tFileDate != null) oResultEx.tField001 = tFileDate;
                // mField003 receives the caption list built by GetCaptions, the same string
                // UpdateContext later splits to relabel context elements.
                oResultEx.mField003 = GetCaptions(dc.DataInfoCollection);

                // cField013 and cField014 are still empty when this row is inserted; they are
                // filled and saved at the first data point.
                oResultEx.Insert(dataContext);
                bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);

                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                // CallSheetStandardLink Data
                Guid? nCallSheetStandardUID;

                // Each of the ten identifications from the raw DUT channels, the reference, its
                // raw channels and the ambient sensors goes to InsertCallSheetStandardLink for the
                // call sheet. The nullable identifier it returns is then linked to this result;
                // the DUT's own identification is not among them.
                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.DUTRaw1.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.DUTRaw2.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.DUTRaw3.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.Ref.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.RefRaw1.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.RefRaw2.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.RefRaw3.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.AmbPres.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.AmbTemp.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                nCallSheetStandardUID = CallSheetResultHelper.InsertCallSheetStandardLink(dataContext, nCallSheetUID, dc.AmbRH.Identification);
                CallSheetResultHelper.InsertCallSheetResultStandardLink(dataContext, oResult.nCallSheetResultUID, nCallSheetStandardUID);

                // The two link tables are audited once each after all ten pairs, not after each
                // insert.
                bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetStandardLink", HistoryAppName);
                bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResultStandardLink", HistoryAppName);

                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                // Count the number of records
                for (i = 1; i <= dc.DataPointCollection.Count; i++)
                {
                    // This first pass only counts leaf entries so the progress percentage has a
                    // fixed denominator. The data is a four-level nesting of
                    // Microsoft.VisualBasic.Collection objects, which are indexed from 1, hence
                    // the loops run from 1 through Count inclusive. Example: two outer groups each
                    // holding one collection of one collection of three items give nRowCount = 2 ×
                    // 1 × 1 × 3 = 6.
                    var d2 = (Collection)dc.DataPointCollection[i];
                    for (j = 1; j <= d2.Count; j++)
                    {
                        var d3 = (Collection)d2[j];
                        for (k = 1; k <= d3.Count; k++)
                        {
                            var d4 = (Collection)d3[k];
                            for (l = 1; l <= d4.Count; l++)
                            {
                                nRowCount++;
                            }
                        }
                    }
                }

                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                int nPointOrdinal = 1;
                // //////////////////////////////////////////////////////////////////////////////////////////////////// 
                for (i = 1; i <= dc.DataPointCollection.Count; i++)
                {
                    // The second pass walks the same nesting in the same order and writes one
                    // point per leaf. i, j, k and l are passed to SelectDataItemFromID on every
                    // read, so each value comes from the current leaf.
                    var d2 = (Collection)dc.DataPointCollection[i];
                    for (j = 1; j <= d2.Count; j++)
                    {
                        var d3 = (Collection)d2[j];
                        for (k = 1; k <= d3.Count; k++)
                        {
                            var d4 = (Collection)d3[k];
                            for (l = 1; l <= d4.Count; l++)
                            {
                                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                                // Header information ID="110","Test Name"
                                // Header information ID="501","Measurement Type"
                                // Header information ID="1003", "Test Description"

                                if (i == 1 && j == 1 && k == 1 && l == 1)
                                {
                                    // Runs once, at the first leaf only. The result's notes,
                                    // technician, description and ordinal and the header's fields
                                    // 013 and 014 are taken from the first data point, so later
                                    // points with different values for these IDs do not change
                                    // them.
                                    cTemp = "110";
                                    oResult.mNotes = dc.SelectDataItemFromID(cTemp, i, j, k, l);
                                    String technician = dc.GeneralHeader.UserID;
                                    // The technician is matched by a username equal to the file's
                                    // UserID among active, non-deleted users. With no match,
                                    // nTechnicianUID keeps whatever value it had; with several
                                    // matches, the first row returned is used.
                                    User oUser = dataContext.Users.Where(u => u.cUsername == technician
                                            && u.lActive != 0
                                            && u.lDeleted == 0)
                                        .FirstOrDefault();
                                    if (oUser != null)
                                        oResult.nTechnicianUID = oUser.nUserUID;

                                    // The ordinal is the count of active, non-deleted results on
                                    // this call sheet at this moment, taken through the same data
                                    // context that inserted oResult; the description becomes the
                                    // test header label.
                                    int nResultOrdinal = dataContext.CallSheetResults.Where(r => r.nCallSheetUID == nCallSheetUID && r.lActive != 0 && r.lDeleted == 0).Count();
                                    oResult.cDescription = dc.TestHeader.Label;
                                    oResult.nCallSheetResultOrdinal = nResultOrdinal;
                                    // oResult and oResultEx are saved here, so these header values
                                    // persist even if the import is cancelled after this first
                                    // point.
                                    oResult.Update(dataContext);

                                    cTemp = "501";
                                    oResultEx.cField013 = dc.SelectDataItemFromID(cTemp, i, j, k, l);
                                    cTemp = "1003";
                                    oResultEx.cField014 = dc.SelectDataItemFromID(cTemp, i, j, k, l);
                                    oResultEx.Update(dataContext);
                                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);
                                }

                                // Eight new objects are built per point. Only oPoint gets the
                                // result key now; the other seven receive oPoint.nPointUID after
                                // oPoint is inserted below.
                                Point oPoint = new Point { nCallSheetResultUID = oResult.nCallSheetResultUID };
                                PointAmbient oPointAmbient = new PointAmbient();
                                PointExString oPointExString = new PointExString();
                                PointUncertainty oPointUncertainty = new PointUncertainty();
                                PointTolerance oPointTolerance = new PointTolerance();
                                PointStatistic oPointStatistic = new PointStatistic();
                                PointExNumeric oPointExNumeric = new PointExNumeric();
                                PointExLogical oPointExLogical = new PointExLogical();
                                string field;


                                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                                field = "100011"; // Ambient Pressure
                                // Each measured value follows the same three steps. The field's
                                // format string is turned into a scale by
                                // MetTeam.GetScaleFromNumberString and matched to a stored format;
                                // the field's unit text is resolved to a unit id; and the value
                                // text for the current leaf is converted by SetVal.
                                // GetFormatString yields an empty string for an unknown ID, but
                                // the unit lookup is not wrapped that way, so every ID read like
                                // this must exist in DataInfoCollection.
                                string cFormat = GetFormatString(dc, field);
                                oPointAmbient.nAmbientPressureFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                string cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointAmbient.nAmbientPressureUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointAmbient.nAmbientPressure = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "100012"; // Ambient Temperature
                                cFormat = GetFormatString(dc, field);
                                oPointAmbient.nAmbientTemperatureFormatUID =
                                    CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointAmbient.nAmbientTemperatureUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointAmbient.nAmbientTemperature = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "100013";  // Ambient Humidity
                                cFormat = GetFormatString(dc, field);
                                oPointAmbient.nAmbientHumidityFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointAmbient.nAmbientHumidityUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointAmbient.nAmbientHumidity = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                // not in MetTeam yet
                                field = "100014"; // MAWP
                                field = "100015";  // Valve Code
                                field = "100016";

                                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                                oPoint.nPointOrdinal = nPointOrdinal++;
                                field = "100001"; // Mode
                                oPointExString.cField009 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "100002";  // Creation Date
                                string cDate = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "100003"; // Creation Time
                                string cTime = dc.SelectDataItemFromID(field, i, j, k, l);
                                DateTime? dTemp = null;
                                // A creation date containing a hyphen is parsed as written, and
                                // any other form is first converted from year-month-day digits. If
                                // neither parse succeeds, the point gets a null date instead of
                                // failing.
                                if (cDate.Contains("-"))
                                {
                                    if (DateTime.TryParse(cDate + " " + cTime, out d)) dTemp = d;
                                }
                                else
                                {
                                    if (DateTime.TryParse(CallSheetResultImportHelper.YYYYMMDDToDate(cDate) + " " + cTime, out d)) dTemp = d;
                                }
                                oPoint.tPointDateTime = dTemp;
                                field = "100004"; // Pressure Data
                                field = "100006"; // Pressure Setpoint
                                // The setpoint is first read as a decimal to detect the marker
                                // values -1111111, -2222222 and -3333333, which are stored as ATM,
                                // MIN and MAX. Any other number keeps the file's own text, not a
                                // reformatted number: -2222222 gives MIN, and 15.250 gives the
                                // string 15.250. When SetDecVal returns null, cField021 stays
                                // unset.
                                decimal? nDec = CallSheetResultImportHelper.SetDecVal(dc.SelectDataItemFromID(field, i, j, k, l));
                                if (nDec != null)
                                {
                                    if (Math.Abs((decimal)nDec - (decimal)-1111111) < (decimal)0.00000001) oPointExString.cField021 = "ATM";
                                    else if (Math.Abs((decimal)nDec - (decimal)-2222222) < (decimal)0.00000001) oPointExString.cField021 = "MIN";
                                    else if (Math.Abs((decimal)nDec - (decimal)-3333333) < (decimal)0.00000001) oPointExString.cField021 = "MAX";
                                    else oPointExString.cField021 = dc.SelectDataItemFromID(field, i, j, k, l);
                                }
                                field = "100007";  // Pressure Setpoint Tolerance
                                oPointExString.cField022 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "100008";  // Vacuum Setpoint
                                // Same marker mapping as the pressure setpoint, stored in
                                // cField023.
                                nDec = CallSheetResultImportHelper.SetDecVal(dc.SelectDataItemFromID(field, i, j, k, l));
                                if (nDec != null)
                                {
                                    if (Math.Abs((decimal)nDec - (decimal)-1111111) < (decimal)0.00000001) oPointExString.cField023 = "ATM";
                                    else if (Math.Abs((decimal)nDec - (decimal)-2222222) < (decimal)0.00000001) oPointExString.cField023 = "MIN";
                                    else if (Math.Abs((decimal)nDec - (decimal)-3333333) < (decimal)0.00000001) oPointExString.cField023 = "MAX";
                                    else oPointExString.cField023 = dc.SelectDataItemFromID(field, i, j, k, l);
                                }
                                field = "100009";  // Vacuum Setpoint Tolerance
                                oPointExString.cField024 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "100010"; // Applied Pressure Measurement
                                cFormat = GetFormatString(dc, field);
                                // The applied pressure is the point's cardinal value. Its text
                                // form becomes the point description, and Convert.ToString turns a
                                // null value into an empty string.
                                oPoint.nCardinalPointFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPoint.nCardinalPointUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPoint.nCardinalPoint = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));
                                oPoint.cPointDescription = Convert.ToString(oPoint.nCardinalPoint);
                                // Reference Level
                                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                                field = "200002"; // UUT Reference
                                cFormat = GetFormatString(dc, field);
                                oPoint.nReferenceFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPoint.nReferenceUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPoint.nReference = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));
                                // The reference reading is stored twice, on the point and in
                                // ExNumeric field 010, with the same format and unit; the UUT
                                // reading below is copied the same way into field 029.
                                oPointExNumeric.nField010FormatUID = oPoint.nReferenceFormatUID;
                                oPointExNumeric.nField010UnitUID = oPoint.nReferenceUnitUID;
                                oPointExNumeric.nField010 = oPoint.nReference;

                                field = "300007"; // Hysteresis
                                cFormat = GetFormatString(dc, field);
                                oPointExNumeric.nField027FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointExNumeric.nField027UnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointExNumeric.nField027 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "300002"; // UUT Measured
                                cFormat = GetFormatString(dc, field);
                                oPoint.nUUTFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPoint.nUUTUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPoint.nUUT = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));
                                oPointExNumeric.nField029FormatUID = oPoint.nUUTFormatUID;
                                oPointExNumeric.nField029UnitUID = oPoint.nUUTUnitUID;
                                oPointExNumeric.nField029 = oPoint.nUUT;

                                field = "301004";   // Allowable Error, Test Tolerance
                                cFormat = GetFormatString(dc, field);
                                // The allowable error becomes the point's tolerance. Its unit id
                                // is compared with the UUT's further down before a tolerance band
                                // is built.
                                oPointTolerance.nToleranceFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointTolerance.nToleranceUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointTolerance.nTolerance = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "301001";   // Change, Test Error
                                cFormat = GetFormatString(dc, field);
                                oPointExNumeric.nField006FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointExNumeric.nField006UnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointExNumeric.nField006 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "100005"; // Overall Test Status P/F
                                cTemp = dc.SelectDataItemFromID(field, i, j, k, l);
                                // A status text containing a capital T, or equal to fail in any
                                // case after trimming, marks both the point and the whole result
                                // as Fail. Nothing sets the result back to Pass, so one failing
                                // point makes the result fail. cTemp still holds this text when it
                                // is tested for R further down, so assigning cTemp in between
                                // would change the noisy flag.
                                if (cTemp.Contains("T") || cTemp.Trim().ToLower() == "fail")
                                {
                                    oPoint.cPointPassFailStatus = "Fail";
                                    oResult.cStatus = "Fail";
                                }
                                else oPoint.cPointPassFailStatus = "Pass";

                                field = "300005";  // UUT Repeatability (stability) Number of Samples
                                // When SetNVal returns null, the sample count is stored as 0
                                // through GetValueOrDefault.
                                oPointStatistic.nNumberOfSamplesUUT = CallSheetResultImportHelper.SetNVal(dc.SelectDataItemFromID(field, i, j, k, l)).GetValueOrDefault();

                                field = "300006";// UUT Repeatability (Stability) Standard Deviation
                                cFormat = GetFormatString(dc, field);
                                oPointStatistic.nUUTStandardDeviationFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointStatistic.nUUTStandardDeviationUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointStatistic.nUUTStandardDeviation = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "300004"; // UUT Span
                                cFormat = GetFormatString(dc, field);
                                oPoint.nUUTRangeFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPoint.nUUTRangeUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                double? max = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "300003"; // UUT Zero
                                double? min = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));
                                // The UUT range is span minus zero. With nullable doubles, a
                                // missing span or zero makes the range null. Example: span 100 and
                                // zero -100 give 200.
                                oPoint.nUUTRange = max - min;

                                // -1 is written as true and 0 as false in these logical columns,
                                // as the noisy and reliable flags below show by always taking
                                // opposite values.
                                oPointExLogical.lField002 = -1;

                                field = "301002"; // Percent Error (Test Error)
                                cFormat = GetFormatString(dc, field);
                                oPointTolerance.nErrorFormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(cFormat, true), dataContext).nFormatUID;
                                cUnit = ((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit;
                                oPointTolerance.nErrorUnitUID = UnitHelper.FindUnitUID(cUnit, HistoryAppName);
                                oPointTolerance.nError = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "301003"; // Percent Full Scale
                                // Stored as read, with no format or unit lookup, unlike the
                                // percent error above it.
                                oPointTolerance.nReadingErrorPercent = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "200015"; // Edge1
                                oPointTolerance.cToleranceReference = dc.SelectDataItemFromID(field, i, j, k, l);

                                field = "400001";
                                // The twenty IDs 400001 to 400020 fill ExNumeric fields 031 to 050
                                // in order, each with its own format, unit and value. The field
                                // number is the ID's last two digits plus 30; e.g. 400007 goes to
                                // nField037 and 400020 to nField050.
                                oPointExNumeric.nField031FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext)
                                    .nFormatUID;
                                oPointExNumeric.nField031UnitUID =
                                    UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField031 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400002";
                                oPointExNumeric.nField032FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField032UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField032 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400003";
                                oPointExNumeric.nField033FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField033UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField033 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400004";
                                oPointExNumeric.nField034FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField034UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField034 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400005";
                                oPointExNumeric.nField035FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField035UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField035 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400006";
                                oPointExNumeric.nField036FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField036UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField036 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400007";
                                oPointExNumeric.nField037FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField037UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField037 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400008";
                                oPointExNumeric.nField038FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField038UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField038 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400009";
                                oPointExNumeric.nField039FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField039UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField039 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400010";
                                oPointExNumeric.nField040FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField040UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField040 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400011";
                                oPointExNumeric.nField041FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField041UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField041 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400012";
                                oPointExNumeric.nField042FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField042UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField042 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400013";
                                oPointExNumeric.nField043FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField043UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField043 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400014";
                                oPointExNumeric.nField044FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField044UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField044 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400015";
                                oPointExNumeric.nField045FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField045UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField045 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400016";
                                oPointExNumeric.nField046FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField046UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField046 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400017";
                                oPointExNumeric.nField047FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField047UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField047 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400018";
                                oPointExNumeric.nField048FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField048UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField048 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400019";
                                oPointExNumeric.nField049FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField049UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField049 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "400020";
                                oPointExNumeric.nField050FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField050UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField050 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410501";
                                // IDs 410501 to 410510 are copied as raw text into string fields
                                // 025 to 034. The field number is the ID's last two digits plus
                                // 24; e.g. 410503 goes to cField027.
                                oPointExString.cField025 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410502";
                                oPointExString.cField026 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410503";
                                oPointExString.cField027 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410504";
                                oPointExString.cField028 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410505";
                                oPointExString.cField029 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410506";
                                oPointExString.cField030 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410507";
                                oPointExString.cField031 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410508";
                                oPointExString.cField032 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410509";
                                oPointExString.cField033 = dc.SelectDataItemFromID(field, i, j, k, l);
                                field = "410510";
                                oPointExString.cField034 = dc.SelectDataItemFromID(field, i, j, k, l);

                                field = "410001"; // Future use 10 values follow
                                // IDs 410001 to 410010 follow the numeric pattern into fields 051
                                // to 060. The field number is the ID's last two digits plus 50;
                                // e.g. 410004 goes to nField054.
                                oPointExNumeric.nField051FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField051UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField051 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410002";
                                oPointExNumeric.nField052FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField052UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField052 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410003";
                                oPointExNumeric.nField053FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField053UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField053 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410004";
                                oPointExNumeric.nField054FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField054UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField054 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410005";
                                oPointExNumeric.nField055FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField055UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField055 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410006";
                                oPointExNumeric.nField056FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField056UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField056 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410007";
                                oPointExNumeric.nField057FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField057UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField057 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410008";
                                oPointExNumeric.nField058FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField058UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField058 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410009";
                                oPointExNumeric.nField059FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField059UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField059 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                field = "410010";
                                oPointExNumeric.nField060FormatUID = CallSheetResultImportHelper.FindFormat(MetTeam.GetScaleFromNumberString(GetFormatString(dc, field), true), dataContext).nFormatUID;
                                oPointExNumeric.nField060UnitUID = UnitHelper.FindUnitUID(((COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + field]).Unit, HistoryAppName);
                                oPointExNumeric.nField060 = CallSheetResultImportHelper.SetVal(dc.SelectDataItemFromID(field, i, j, k, l));

                                // The tolerance band around the UUT reading is stored only when
                                // the UUT and the tolerance resolved to the same unit id;
                                // otherwise the band fields stay unset. Example: UUT 100.0 and
                                // tolerance 0.5 give a negative limit of 99.5 and a positive limit
                                // of 100.5, both with the UUT's format and unit.
                                if (oPoint.nUUTUnitUID == oPointTolerance.nToleranceUnitUID)
                                {
                                    oPointTolerance.nToleranceNegative = oPoint.nUUT - oPointTolerance.nTolerance;
                                    oPointTolerance.nToleranceNegativeFormatUID = oPoint.nUUTFormatUID;
                                    oPointTolerance.nToleranceNegativeUnitUID = oPoint.nUUTUnitUID;
                                    oPointTolerance.nTolerancePositive = oPoint.nUUT + oPointTolerance.nTolerance;
                                    oPointTolerance.nTolerancePositiveFormatUID = oPoint.nUUTFormatUID;
                                    oPointTolerance.nTolerancePositiveUnitUID = oPoint.nUUTUnitUID;
                                }
                                // The status text from ID 100005 also sets the statistics flags: a
                                // capital R marks the point noisy and not reliable, otherwise it
                                // is reliable and not noisy.
                                if (cTemp.Contains("R"))
                                {
                                    oPointStatistic.lNoisy = -1;
                                    oPointStatistic.lReliable = 0;
                                }
                                else
                                {
                                    oPointStatistic.lNoisy = 0;
                                    oPointStatistic.lReliable = -1;
                                }
                                // Every imported point is stored with the UUT marked as not fixed
                                // and, below, labelled Numeric.
                                oPoint.lUUTIsFixed = 0;

                                // Unlike the tolerance band, the uncertainty limits are the
                                // reference reading minus and plus the tolerance, with no unit
                                // comparison, in the reference's format and unit. Example:
                                // reference 50 and tolerance 0.2 give 49.8 and 50.2; a null
                                // reference or tolerance leaves the limit null.
                                oPointUncertainty.nLowerLimitFormatUID = oPoint.nReferenceFormatUID;
                                oPointUncertainty.nLowerLimitUnitUID = oPoint.nReferenceUnitUID;
                                oPointUncertainty.nLowerLimit = oPoint.nReference - oPointTolerance.nTolerance;
                                oPointUncertainty.nUpperLimitFormatUID = oPoint.nReferenceFormatUID;
                                oPointUncertainty.nUpperLimitUnitUID = oPoint.nReferenceUnitUID;
                                oPointUncertainty.nUpperLimit = oPoint.nReference + oPointTolerance.nTolerance;

                                oPoint.cPointLabel = "Numeric";

                                oPointExLogical.lField001 = 0;

                                // oPoint is inserted first because each of the seven companion
                                // rows copies oPoint.nPointUID, which is read only after this
                                // Insert.
                                oPoint.Insert(dataContext);
                                oPointAmbient.nPointUID = oPoint.nPointUID;
                                oPointAmbient.Insert(dataContext);

                                oPointExString.nPointUID = oPoint.nPointUID;
                                oPointExString.Insert(dataContext);

                                oPointUncertainty.nPointUID = oPoint.nPointUID;
                                oPointUncertainty.Insert(dataContext);

                                oPointTolerance.nPointUID = oPoint.nPointUID;
                                oPointTolerance.Insert(dataContext);

                                oPointStatistic.nPointUID = oPoint.nPointUID;
                                oPointStatistic.Insert(dataContext);

                                oPointExNumeric.nPointUID = oPoint.nPointUID;
                                oPointExNumeric.Insert(dataContext);

                                oPointExLogical.nPointUID = oPoint.nPointUID;
                                oPointExLogical.Insert(dataContext);

                                // The result is saved after every point, so a status changed to
                                // Fail by this point persists even if the import is cancelled
                                // before the loop ends.
                                oResult.Update(dataContext);
                                bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheetResults", HistoryAppName);

                                // //////////////////////////////////////////////////////////////////////////////////////////////////// 
                                // Check for user cancel
                                nActualRecords++;
                                // The percentage is points done times 100 over the total,
                                // truncated to a short: 3 of 8 points gives 37.5, stored as 37,
                                // and the last point gives 100. nRowCount is at least 1 here,
                                // because this code runs only inside a leaf the counting pass also
                                // counted.
                                double recProcessed = nActualRecords * 100.0 / nRowCount;
                                ImportState.Percentage = (short)recProcessed;
                                ImportState.Message = string.Format("Processing Test Point {0}/{1}...", nActualRecords, nRowCount);
                                // The updated state is registered again with the session after
                                // every point, with the same cast of session to HttpContext as at
                                // the start.
                                CallSheetResultImportHelper.SetImportState(nCallSheetUID, this.ImportState, (HttpContext)session);
                                // A cancel returns true after the current point is saved. The
                                // remaining points are skipped, and the call sheet's overall
                                // result below is not recomputed.
                                if (this.userCanceled)
                                {
                                    return true;
                                }
                            } // for l   //////////////////////////////////////////////////////////////////////////////////////
                        } // for k  //////////////////////////////////////////////////////////////////////////////////////////
                    } // for j /////////////////////////////////////////////////////////////////////////////////
                } // for i ////////////////////////////////////////////////////////////////

                // ////////////////////////////////////////////////////////////////////////////////////////////////////
                if (thisWO != null)
                {
                    // Set WO statu
                    thisWO.cWorkOrderResults = CallSheetHelper.DeterminePassFail(nCallSheetUID, dataContext);
                    // After the last point, the call sheet's overall result is recalculated by
                    // CallSheetHelper.DeterminePassFail from the data in this context, then saved
                    // and audited.
                    thisWO.Update(dataContext);
                    bravator.Models.AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", HistoryAppName);
                }
            }
            // Also reached when the file has no data points. The result and header rows then
            // exist, but notes, technician, ordinal and header fields 013 and 014 were never set,
            // and the description stays COMPASS Data.
            return true;
        }

        /// <summary>
        /// Builds Code=Nomenclature pairs joined by |, skipping any entry whose Flags has the bit
        /// value 2 set. Example: entries 110 Test Name, a flagged entry, and 501 Measurement Type
        /// give 110=Test Name|501=Measurement Type. If the last entry is flagged, the string ends
        /// in |, which UpdateContext discards by splitting with RemoveEmptyEntries.
        /// </summary>
        private string GetCaptions(Microsoft.VisualBasic.Collection dataInfoCollection)
        {
            var sb = new System.Text.StringBuilder();
            for (int i = 1; i < dataInfoCollection.Count; i++)
            {
                if ((((COMPASSTestData.clsDataInfo)dataInfoCollection[i]).Flags & 2) == 0)
                {
                    sb.Append(((COMPASSTestData.clsDataInfo)dataInfoCollection[i]).Code);
                    sb.Append("=");
                    sb.Append(((COMPASSTestData.clsDataInfo)dataInfoCollection[i]).Nomenclature);
                    sb.Append("|");
                }
            }
            // The loop stops one entry short so that the last entry, appended here, gets no
            // separator after it.
            if ((((COMPASSTestData.clsDataInfo)dataInfoCollection[dataInfoCollection.Count]).Flags & 2) == 0)
            {
                sb.Append(((COMPASSTestData.clsDataInfo)dataInfoCollection[dataInfoCollection.Count]).Code);
                sb.Append("=");
                sb.Append(((COMPASSTestData.clsDataInfo)dataInfoCollection[dataInfoCollection.Count]).Nomenclature);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Simulates the VisualBasic Number.Format() Function
        /// </summary>
        public static string FormatNumber(string str, string vb6Format, char decimalSeparator)
        {
            try
            {
                // A null input, or any input reading NULL in any case after trimming, returns the
                // NULL constant. An empty format, an empty input, or a format without the decimal
                // separator returns the input unchanged, so formats with no decimals never alter a
                // value.
                if (str == null) return NullConst;
                if (str.ToUpper().Trim().Equals(NullConst)) return NullConst;
                if (vb6Format.Trim().Length == 0 || str.Trim().Length == 0) return str;
                if (!vb6Format.Contains(decimalSeparator.ToString())) return str;

                int zeroCount = 0;

                // With no separator in the input, the separator is appended, followed by as many
                // zeros as the format has characters after its separator. Example: input 5, format
                // 0.000 and separator '.' give 5.000.
                if (!str.Contains(decimalSeparator.ToString()))
                {
                    str = $"{str}{decimalSeparator}";
                    zeroCount = vb6Format.Length - vb6Format.IndexOf(decimalSeparator) - 1;
                    for (int i = 0; i < zeroCount; i++) str += "0";
                    return str;
                }

                // zeroCount is the format's digit count after the separator minus the input's.
                // Example: format 0.00 against 1.2345 gives 2 - 4 = -2, and the input is cut to
                // 1.23 without rounding. Against 1.2 it gives 1, producing 1.20, and equal counts
                // return the input as it is.
                zeroCount = vb6Format.Length - vb6Format.IndexOf(decimalSeparator) - str.Length + str.IndexOf(decimalSeparator);
                if (zeroCount == 0) return str;
                else if (zeroCount < 0) return str.Substring(0, str.Length + zeroCount);
                else
                {
                    for (int i = 0; i < zeroCount; i++) str += "0";
                    return str;
                }
            }
            catch
            {
                // Any exception, such as from a null format, returns the input unchanged.
                return str;
            }
        }

        /// <summary>
        /// Both paths are made absolute before comparing, so .. segments are resolved first, and an
        /// empty directory stands for the current directory. Example: C:\Data with C:\Data\..\x.txt
        /// resolves to C:\x.txt and returns false. The prefix comparison ignores letter case.
        /// </summary>
        private static bool IsInsideDirectory(string cDirectory, string cPath)
        {
            string cBase = System.IO.Path.GetFullPath(cDirectory.Length == 0 ? "." : cDirectory);
            // The base gets a trailing separator, so a sibling folder such as C:\DataOld does not
            // count as inside C:\Data.
            if (!cBase.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) cBase += System.IO.Path.DirectorySeparatorChar;
            string cFull = System.IO.Path.GetFullPath(cPath);
            return cFull.StartsWith(cBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Looks up the item keyed ID plus the field number, e.g. ID300002, and returns its
        /// DataFormat. Any failure, such as a missing key or an item of another type, yields an
        /// empty string instead of an exception.
        /// </summary>
        private string GetFormatString(COMPASSTestData.clsData dc, string refNum)
        {
            try
            {
                var d = (COMPASSTestData.clsDataInfo)dc.DataInfoCollection["ID" + refNum];
                return d.DataFormat;
            }
            catch
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Reads the caption list that Import stored in mField003 of the active extension row for
        /// the given result, and copies each caption onto the matching COMPASS context element's
        /// default label. With no such row, or an empty caption list, every active COMPASS field
        /// element is instead reset so that its label is its own value. It opens and disposes its
        /// own data context.
        /// </summary>
        public static void UpdateContext(Guid nCallSheetResultUID)
        {
            string cHeaderInformation = string.Empty;
            using (var cEntity = new CymeToDataContext())
            {
                var c = cEntity.CallSheetResultEx.Where(x => x.nCallSheetResultUID == nCallSheetResultUID && x.lDeleted == 0 && x.lActive != 0).FirstOrDefault();
                if (c != null) cHeaderInformation = c.mField003;
                // Thanks to ?., a null caption list compares as a null length, which is not
                // greater than 0. A null string therefore takes the reset branch, just as an empty
                // or blank one does.
                if (cHeaderInformation?.Trim().Length > 0)
                {
                    // Empty pieces are dropped, so a trailing | or a doubled || adds no pair.
                    string[] cArr = cHeaderInformation.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string s in cArr)
                    {
                        string[] tArr = s.Split(new char[] { '=' });
                        string code = "ID" + tArr[0];
                        string name = tArr[1];
                        // The code gets the ID prefix to match element values. For example,
                        // 300002=UUT Measured sets the label of the element whose value is
                        // ID300002 to UUT Measured, and codes with no active matching element are
                        // skipped.
                        var cContextElement = cEntity.ContextElements.Where(h => h.cForm == "COMPASS" && h.cProperty == "Field" && h.cValue == code && h.lDeleted == 0 && h.lActive != 0).FirstOrDefault();
                        if (cContextElement != null)
                        {
                            // The element is fetched again by its id through the same context
                            // before its label is changed and saved.
                            ContextElement c1 = ContextElement.Retrieve(cContextElement.nContextElementUID, cEntity);
                            c1.cDefaultLabel = name;
                            c1.Update(cEntity);
                        }
                    }
                }
                else
                {
                    // Each element's label becomes its cValue, the same value the caption branch
                    // matches prefixed codes against.
                    var d = cEntity.ContextElements.Where(h => h.cForm == "COMPASS" && h.cProperty == "Field" && h.lDeleted == 0 && h.lActive != 0).ToList();
                    if (d.Count > 0)
                    {
                        foreach (var cContextElement in d)
                        {
                            ContextElement c1 = ContextElement.Retrieve(cContextElement.nContextElementUID, cEntity);
                            c1.cDefaultLabel = cContextElement.cValue;
                            c1.Update(cEntity);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns false with a reason only when the file cannot be read: when it lies outside the
        /// data directory or the parser rejects it (a localized message), or when reading throws
        /// (the exception's message). Otherwise it returns true. The message is empty when barcode,
        /// serial number, model and manufacturer all match the asset, and an HTML table of file and
        /// asset values when any differ, so callers must test the message, not the return value, to
        /// find a discrepancy.
        /// </summary>
        public static bool ValidateImportFile(string cFileName, Guid nCallSheetUID, out string message)
        {
            string cDataDirectory = SystemDefaultHelper.GetValue("Import - Data Directory", null);
            // Path.Combine inserts the separator itself, so this path resolves like Import's, and
            // the same containment check is applied.
            string cfullyQualifiedFileName = System.IO.Path.Combine(cDataDirectory, cFileName);
            var dc = new COMPASSTestData.clsData();

            
            try
            {
                if (!IsInsideDirectory(cDataDirectory, cfullyQualifiedFileName) || !dc.ImportFromTextFile(cfullyQualifiedFileName))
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

            string cBarcode;
            string cSerialNumber;
            string cModelNumber;
            string cManufacturer;
            // Identity values come from the DUT section of the file. They are compared below with
            // exact, case-sensitive string equality, so a null on one side matches only a null on
            // the other.
            cBarcode = dc.DUT.Identification;
            cSerialNumber = dc.DUT.SerialNumber;
            cModelNumber = dc.DUT.Model;
            cManufacturer = dc.DUT.Manufacturer;

            // The call sheet and asset are loaded without an explicit data context, unlike in
            // Import.
            var wo = CallSheet.Retrieve(nCallSheetUID);
            var asset = Asset.Retrieve(wo.nAssetUID);
            var cAssetManufacturer = string.Empty;

            // With no manufacturer on the asset, or a manufacturer facility without a name, the
            // asset side is an empty string, so a file naming a manufacturer is then reported as a
            // mismatch.
            if(asset.nManufacturerUID.HasValue)
            {
                var manufacturer = Facility.Retrieve(asset.nManufacturerUID.Value);
                if (manufacturer.cFacilityName != null)
                    cAssetManufacturer = manufacturer.cFacilityName;
                else
                    cAssetManufacturer = string.Empty;
            }
            var stringBuilder = new System.Text.StringBuilder();
            // Any one differing value produces a table of all four values side by side, matching
            // ones included.
            if (asset.cBarcode != cBarcode
                || asset.cSerialNumber != cSerialNumber
                || asset.cModelNumber != cModelNumber
                || cAssetManufacturer != cManufacturer)
            {
                string cFILE = L.__("FILE");
                string cASSET = L.__("ASSET");
                string cSerialNumberLabel = L.__("Serial Number");
                string cBarcodeLabel = L.__("Barcode");
                string cModelNumberLabel = L.__("Model Number");
                string cMANUFACTURER = L.__("MANUFACTURER");
                //mismatch
                stringBuilder.AppendLine(L.__("COMPASS_DATA_FILE_DISCREPANCY_CONFIRMATION"));
                // The table has a header row naming the file and asset columns, then one row each
                // for barcode, model number, serial number and manufacturer, with each row
                // repeating its label in both columns.
                stringBuilder.AppendLine("<br />");
                stringBuilder.AppendLine("<br />");
                stringBuilder.Append("<table style=\"width:500px\">");
                stringBuilder.Append("<tr>");
                stringBuilder.AppendFormat("<td><b>{0}</b></td><td></td><td><b>{1}</b></td><td></td>", cFILE, cASSET);
                stringBuilder.Append("</tr>");
                stringBuilder.Append("<tr>");
                stringBuilder.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", cBarcodeLabel, cBarcode, asset.cBarcode);
                stringBuilder.Append("</tr>");
                stringBuilder.Append("<tr>");
                stringBuilder.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", cModelNumberLabel, cModelNumber, asset.cModelNumber);
                stringBuilder.Append("</tr>");
                stringBuilder.Append("<tr>");
                stringBuilder.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", cSerialNumberLabel, cSerialNumber, asset.cSerialNumber);
                stringBuilder.Append("</tr>");
                stringBuilder.Append("<tr>");
                stringBuilder.AppendFormat("<td>{0}:</td><td>{1}</td><td>{0}:</td><td>{2}</td>", cMANUFACTURER, cManufacturer, cAssetManufacturer);
                stringBuilder.Append("</tr>");
                stringBuilder.AppendLine("</table>");
            }
            // The builder is still empty when everything matched, which gives the empty message.
            message = stringBuilder.ToString();
            return true;
        }
        #endregion
    }
}

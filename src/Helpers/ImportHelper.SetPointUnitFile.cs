/*
 * Turns one import row, already split into the data array, into a Point, Unit, File or
 * ManualTemplate record, using importDefinitions to find which array position holds each table
 * column. Each Set method checks that its key column is mapped, gets an existing or new record
 * from a FindOrMake helper, copies the mapped columns onto it, and then inserts it, updates it or
 * only logs it. A zero tAddTime marks a new record; otherwise ImportSetup.lUpdateExistingData
 * chooses between update and log-only. Every column lookup overwrites lastFieldProcessed, so after
 * a failed conversion it names the column being read.
 */
using System;
using System.Data.Linq;
using System.Web;
using System.Web.Mvc;
using bravator.Models;
using bravator.Localization;
using System.Text;
using System.Data.SqlClient;
using System.DirectoryServices;
using Fluke.Calibration;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Requires both Points.cPointDescription and Points.nPointOrdinal in the definitions, and
        /// checks them before looking at data, so a call with null data only validates the mapping
        /// and returns null. When data is given, csr must be non-null, because FindOrMakePoint
        /// locates or creates the point from its nCallSheetResultUID together with the description
        /// and ordinal text. Whether the returned point is then inserted, updated or left unsaved
        /// depends on whether it is new and on impSetup.lUpdateExistingData.
        /// </summary>
        private static Point SetPoint(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, CallSheetResult csr, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Set up front, so callers see an empty value unless one of the two required-column
            // checks below fails.
            missingTableField = string.Empty;
            int index = GetDataIndex("Points.cPointDescription", importDefinitions, out lastFieldProcessed);
            if (index == -1)
            {
                // Naming the table column lets the caller report which mapping entry is absent,
                // because the exception message alone is localized text.
                missingTableField = "Points.cPointDescription";
                throw new ApplicationException(L.__("POINT_DESCRIPTION_MISSING_IN_DEFINITION_MSG", context));
            }
            int idx = GetDataIndex("Points.nPointOrdinal", importDefinitions, out lastFieldProcessed);
            if (idx == -1)
            {
                missingTableField = "Points.nPointOrdinal";
                throw new ApplicationException(L.__("POINT_ORDINAL_MISSING_IN_DEFINITION_MSG", context));
            }
            if (data != null)
            {
                // data[index] holds the description and data[idx] the ordinal; both are passed as
                // raw cell text.
                Point point = FindOrMakePoint(csr.nCallSheetResultUID, data[index], data[idx], db, nImportUID, ref sbLog, false);
                if (point == null)
                {
                    throw new System.ApplicationException(L.__("POINT_NOT_DEFINED_ERROR_MSG", context));
                }
                // Each measured value follows the same pattern: a blank or whitespace cell becomes
                // null, and any other text is parsed with the user's culture, so "1,5" in a
                // comma-decimal culture gives 1.5. The unit column is read only when the value
                // column itself is mapped.
                index = GetDataIndex("Points.nCardinalPoint", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    point.nCardinalPoint = string.IsNullOrWhiteSpace(data[index]) ? null : (double?)Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    // FindFormat runs on the raw text even for a blank cell, so the format UID is
                    // assigned whether or not the value above became null.
                    point.nCardinalPointFormatUID = FindFormat(data[index], db).nFormatUID;
                    index = GetDataIndex("Points.nCardinalPointUnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        // The unit cell goes through FindOrMakeUnit and only the resulting
                        // nUnitUID is kept on the point; a mapped unit column is ignored when its
                        // value column is unmapped.
                        point.nCardinalPointUnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                    }
                }
                index = GetDataIndex("Points.nCorrection", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    point.nCorrection = string.IsNullOrWhiteSpace(data[index]) ? null : (double?)Convert.ToDouble(data[index], LocalizationService.GetUserCulture()); ;
                    point.nCorrectionFormatUID = FindFormat(data[index], db).nFormatUID;
                    index = GetDataIndex("Points.nCorrectionUnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        point.nCorrectionUnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                    }
                }
                index = GetDataIndex("Points.nReference", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    point.nReference = string.IsNullOrWhiteSpace(data[index]) ? null : (double?)Convert.ToDouble(data[index], LocalizationService.GetUserCulture()); ;
                    point.nReferenceFormatUID = FindFormat(data[index], db).nFormatUID;
                    index = GetDataIndex("Points.nReferenceUnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        point.nReferenceUnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                    }
                }
                index = GetDataIndex("Points.nSystemAccuracy", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    point.nSystemAccuracy = string.IsNullOrWhiteSpace(data[index]) ? null : (double?)Convert.ToDouble(data[index], LocalizationService.GetUserCulture()); ;
                    point.nSystemAccuracyFormatUID = FindFormat(data[index], db).nFormatUID;
                    index = GetDataIndex("Points.nSystemAccuracyUnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        point.nSystemAccuracyUnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                    }
                }
                index = GetDataIndex("Points.nUUT", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    point.nUUT = string.IsNullOrWhiteSpace(data[index]) ? null : (double?)Convert.ToDouble(data[index], LocalizationService.GetUserCulture()); ;
                    point.nUUTFormatUID = FindFormat(data[index], db).nFormatUID;
                    index = GetDataIndex("Points.nUUTUnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        point.nUUTUnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                    }
                }
                // Same value, format and unit pattern as nCardinalPoint, applied to the UUT range
                // columns.
                index = GetDataIndex("Points.nUUTRange", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    point.nUUTRange = string.IsNullOrWhiteSpace(data[index]) ? null : (double?)Convert.ToDouble(data[index], LocalizationService.GetUserCulture()); ;
                    point.nUUTRangeFormatUID = FindFormat(data[index], db).nFormatUID;
                    index = GetDataIndex("Points.nUUTRangeUnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        point.nUUTRangeUnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                    }
                }
                // Text columns are copied verbatim, including empty strings and surrounding
                // whitespace; nothing here trims them or turns them into null.
                index = GetDataIndex("Points.cDesignation", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cDesignation = data[index];
                index = GetDataIndex("Points.cFunctionSelectCode", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cFunctionSelectCode = data[index];
                index = GetDataIndex("Points.cOverrideRemarks", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cOverrideRemarks = data[index];
                // cPointDescription was required above and already used to find the point, so this
                // lookup always succeeds and reassigns the same text.
                index = GetDataIndex("Points.cPointDescription", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cPointDescription = data[index];
                index = GetDataIndex("Points.cPointLabel", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cPointLabel = data[index];
                index = GetDataIndex("Points.cPointPassFailStatus", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cPointPassFailStatus = data[index];
                index = GetDataIndex("Points.cPointStatusFlags", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cPointStatusFlags = data[index];
                index = GetDataIndex("Points.cRemarks", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cRemarks = data[index];
                index = GetDataIndex("Points.cTagId", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cTagId = data[index];
                index = GetDataIndex("Points.tPointDateTime", importDefinitions, out lastFieldProcessed);
                // Date parsing is handed to GetDateTime with the import setup, not to the user
                // culture used for the numeric columns.
                if (index > -1)
                    point.tPointDateTime = GetDateTime(data[index], impSetup);
                index = GetDataIndex("Points.nSetTime", importDefinitions, out lastFieldProcessed);
                // nSetTime has no format or unit companion columns: only the number is stored, and
                // a blank cell becomes null.
                if (index > -1)
                    point.nSetTime = string.IsNullOrWhiteSpace(data[index]) ? null : (double?)Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                index = GetDataIndex("Points.cCondition", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.cCondition = data[index];
                index = GetDataIndex("Points.nClaim", importDefinitions, out lastFieldProcessed);
                // Like the other numbers, nClaim is parsed in the user's culture.
                if (index > -1)
                    point.nClaim = string.IsNullOrWhiteSpace(data[index]) ? null : (decimal?)Convert.ToDecimal(data[index], LocalizationService.GetUserCulture());
                // Flag columns use Convert.ToInt32 without a blank check, so an empty cell throws
                // a FormatException and lastFieldProcessed then names this column; a null array
                // element gives 0 instead.
                index = GetDataIndex("Points.lAccredited", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.lAccredited = Convert.ToInt32(data[index]);
                index = GetDataIndex("Points.lPrinted", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.lPrinted = Convert.ToInt32(data[index]);
                index = GetDataIndex("Points.lUUTIsFixed", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.lUUTIsFixed = Convert.ToInt32(data[index]);
                index = GetDataIndex("Points.lOverride", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.lOverride = Convert.ToInt32(data[index]);
                index = GetDataIndex("Points.lHeader", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    point.lHeader = Convert.ToInt32(data[index]);

                // Zero ticks is the default DateTime, which the code takes to mean a point not yet
                // stored, so it follows the insert path.
                if (point.tAddTime.Ticks == 0)
                {
                    point.nImportUID = nImportUID;
                    index = GetDataIndex("Points.lActive", importDefinitions, out lastFieldProcessed);
                    // lActive is parsed before Insert, so a bad value throws before any row is
                    // written. The value is applied only after the insert, through a second
                    // Update, and an unmapped column skips that extra update.
                    int lActive = index > -1 ? Convert.ToInt32(data[index]) : 0;
                    point.Insert(db);
                    // Each log call passes a localized message and its English counterpart, and
                    // logging is skipped when no StringBuilder was supplied. The point is named by
                    // its description, or by its label when the description is null.
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_CREATED_MSG"), point.cPointDescription ?? point.cPointLabel), string.Format(L.GetEN("NEW_POINT_CREATED_MSG"), point.cPointDescription ?? point.cPointLabel), nImportUID, percentComplete, session);
                    //Now update lActive if needed
                    index = GetDataIndex("Points.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        point.lActive = lActive;
                        point.Update(db);
                        if (sbLog != null)
                            LogMessage(ref sbLog, string.Format(L.__("POINT_UPDATED_MSG"), point.cPointDescription ?? point.cPointLabel), string.Format(L.GetEN("POINT_UPDATED_MSG"), point.cPointDescription ?? point.cPointLabel), nImportUID, percentComplete, session);
                    }
                }
                else if (impSetup.lUpdateExistingData != 0)
                {
                    // Existing points are rewritten only when the import setup allows updates to
                    // existing data; lActive is applied here before the single Update.
                    index = GetDataIndex("Points.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        point.lActive = Convert.ToInt32(data[index]);
                    point.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("POINT_UPDATED_MSG"), point.cPointDescription ?? point.cPointLabel), string.Format(L.GetEN("POINT_UPDATED_MSG"), point.cPointDescription ?? point.cPointLabel), nImportUID, percentComplete, session);
                }
                else
                {
                    // The point was found but updates are not allowed: field changes made above
                    // stay on the in-memory object, and this method calls neither Insert nor
                    // Update for it.
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("POINT_FOUND_MSG"), point.cPointDescription ?? point.cPointLabel), string.Format(L.GetEN("POINT_FOUND_MSG"), point.cPointDescription ?? point.cPointLabel), nImportUID, percentComplete, session);
                }

                return point;
            }
            // Reached only when data is null, after the required-column checks have passed.
            return null;
        }

        /// <summary>
        /// Requires Units.cBaseUnit in the definitions; Units.cPrefix is optional, and an empty
        /// string is passed as the prefix when it is not mapped. After the lookup the flow matches
        /// SetPoint: copy the mapped columns, then insert if the unit is new, update if
        /// lUpdateExistingData is set, or else only log. Unlike SetPoint, the update path also
        /// clears a nonzero lDeleted flag, so a deleted unit that is found again is restored.
        /// </summary>
        private static Unit SetUnit(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            int index = GetDataIndex("Units.cBaseUnit", importDefinitions, out lastFieldProcessed);
            if (index == -1)
            {
                missingTableField = "Units.cBaseUnit";
                throw new ApplicationException(L.__("UNIT_MISSING_IN_DEFINITION_MSG", context));
            }
            if (data != null)
            {
                int prefixIndex = GetDataIndex("Units.cPrefix", importDefinitions, out lastFieldProcessed);
                // The base unit and prefix together identify the unit; false is passed as the last
                // argument, where the unit lookups inside SetPoint pass true.
                Unit unit = FindOrMakeUnit(data[index], prefixIndex == -1 ? string.Empty : data[prefixIndex], db, nImportUID, ref sbLog, false);
                if (unit == null)
                {
                    throw new System.ApplicationException(L.__("UNIT_NOT_DEFINED_ERROR_MSG", context));
                }
                index = GetDataIndex("Units.nUnitType", importDefinitions, out lastFieldProcessed);
                // nUnitType, nConversionFactor and nScale go through Convert.ToDecimal without a
                // culture argument, so they follow the thread's current culture rather than the
                // user culture used for point values; only nScale turns a blank cell into null.
                if (index > -1)
                    unit.nUnitType = Convert.ToDecimal(data[index]);
                index = GetDataIndex("Units.cAtTemperature", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    unit.cAtTemperature = data[index];
                index = GetDataIndex("Units.cReferenceImpedence", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    unit.cReferenceImpedence = data[index];
                index = GetDataIndex("Units.nCode", importDefinitions, out lastFieldProcessed);
                // int.Parse throws on blank, null or non-integer text such as "3.0", and there is
                // no blank check before it.
                if (index > -1)
                    unit.nCode = int.Parse(data[index]);
                index = GetDataIndex("Units.nConversionFactor", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    unit.nConversionFactor = Convert.ToDecimal(data[index]);
                index = GetDataIndex("Units.nScale", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    unit.nScale = string.IsNullOrWhiteSpace(data[index]) ? null : (decimal?)Convert.ToDecimal(data[index]);

                // The same new-record test as for points: zero ticks in tAddTime means the unit
                // has not been inserted.
                if (unit.tAddTime.Ticks == 0)
                {
                    unit.nImportUID = nImportUID;
                    index = GetDataIndex("Units.lActive", importDefinitions, out lastFieldProcessed);
                    int lActive = index > -1 ? Convert.ToInt32(data[index]) : 0;
                    unit.Insert(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("NEW_UNIT_CREATED_MSG"), unit.cUnitSymbol), string.Format(L.GetEN("NEW_UNIT_CREATED_MSG"), unit.cUnitSymbol), nImportUID, percentComplete, session);
                    //Now update lActive if needed
                    index = GetDataIndex("Units.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        unit.lActive = lActive;
                        unit.Update(db);
                        if (sbLog != null)
                            LogMessage(ref sbLog, string.Format(L.__("UNIT_UPDATED_MSG"), unit.cUnitSymbol), string.Format(L.GetEN("UNIT_UPDATED_MSG"), unit.cUnitSymbol), nImportUID, percentComplete, session);
                    }
                }
                else if (impSetup.lUpdateExistingData != 0)
                {
                    // Undeleting happens only on this update path; a deleted unit found while
                    // lUpdateExistingData is off stays deleted and is only logged as found.
                    if (unit.lDeleted != 0)
                    {
                        unit.lDeleted = 0;
                        if (sbLog != null)
                            LogMessage(ref sbLog, string.Format(L.__("UNIT_UNDELETED_MSG"), unit.cUnitSymbol), string.Format(L.GetEN("UNIT_UNDELETED_MSG"), unit.cUnitSymbol), nImportUID, percentComplete, session);
                    }
                    index = GetDataIndex("Units.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        unit.lActive = Convert.ToInt32(data[index]);
                    unit.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("UNIT_UPDATED_MSG"), unit.cUnitSymbol), string.Format(L.GetEN("UNIT_UPDATED_MSG"), unit.cUnitSymbol), nImportUID, percentComplete, session);
                }
                else
                {
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("UNIT_FOUND_MSG"), unit.cUnitSymbol), string.Format(L.GetEN("UNIT_FOUND_MSG"), unit.cUnitSymbol), nImportUID, percentComplete, session);
                }

                return unit;
            }
            return null;
        }

        /// <summary>
        /// When mt is given, files are linked to it through nManualTemplateUID and their type is
        /// forced to "Manual Template". When mt is null, the type comes from Files.cFileType and
        /// keeps that same default if the column is unmapped. Files.cFileName is required, but
        /// unlike SetPoint and SetUnit, missingTableField stays empty when it is missing. lUrl and
        /// cFilePath are checked against each other before FindOrMakeFile is called.
        /// </summary>
        private static File SetFile(ManualTemplate mt, string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, string filesDirectory, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            int fileNameIndex = GetDataIndex("Files.cFileName", importDefinitions, out lastFieldProcessed);
            if (fileNameIndex == -1)
                throw new ApplicationException(L.__("FILE_MISSING_IN_DEFINITION_ERROR_MSG", context));
            if (data != null)
            {
                // Both stay null when their columns are unmapped and are passed to FindOrMakeFile
                // as they are.
                int? lUrl = null;
                string cFilePath = null;
                int index = GetDataIndex("Files.lUrl", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    lUrl = Convert.ToInt32(data[index]);
                index = GetDataIndex("Files.cFilePath", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    cFilePath = data[index];
                // A URL entry needs a real path, and a non-URL entry may only have a blank path or
                // "templates", compared without regard to case. For example, lUrl 1 with path
                // "Templates" throws, lUrl 0 with path "docs" throws, and an unmapped lUrl with a
                // blank path passes, because a missing lUrl counts as 0.
                if (((lUrl ?? 0) != 0 && (string.IsNullOrWhiteSpace(cFilePath) || cFilePath.ToLower() == "templates")) || ((lUrl ?? 0) == 0 && !string.IsNullOrWhiteSpace(cFilePath) && cFilePath.ToLower() != "templates"))
                    throw new ApplicationException(L.__("INVALID_URL_FILE", context));
                string cFileType = "Manual Template";
                if (mt == null)
                {
                    index = GetDataIndex("Files.cFileType", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        cFileType = data[index];
                }
                // The update flag, filesDirectory and the path and URL values all go to
                // FindOrMakeFile; the file it returns then receives the optional column values.
                File file = FindOrMakeFile(data[fileNameIndex], cFileType, db, nImportUID, filesDirectory, ref sbLog, impSetup.lUpdateExistingData != 0, false, cFilePath, lUrl);
                if (file == null)
                {
                    throw new System.ApplicationException(L.__("FILE_NOT_DEFINED_ERROR_MSG", context));
                }
                if (mt != null)
                    file.nManualTemplateUID = mt.nManualTemplateUID;
                // cAuthority is stored through GetEnglishLookupValueOrDefault for the
                // Files.cAuthority lookup rather than copied as raw text.
                index = GetDataIndex("Files.cAuthority", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    file.cAuthority = GetEnglishLookupValueOrDefault(db, context, "Files", "cAuthority", data[index]);
                index = GetDataIndex("Files.nAccessLevel", importDefinitions, out lastFieldProcessed);
                // Convert.ToByte throws an OverflowException for values outside 0 to 255, such as
                // "300", and a FormatException for blank text.
                if (index > -1)
                    file.nAccessLevel = Convert.ToByte(data[index]);
                index = GetDataIndex("Files.mNotes", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    file.mNotes = data[index];
                index = GetDataIndex("Files.lCheckedOut", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    file.lCheckedOut = Convert.ToInt32(data[index]);

                if (file.tAddTime.Ticks == 0)
                {
                    file.nImportUID = nImportUID;
                    index = GetDataIndex("Files.lActive", importDefinitions, out lastFieldProcessed);
                    int lActive = index > -1 ? Convert.ToInt32(data[index]) : 0;
                    file.Insert(db);
                    // Files are named in the log by type and name joined with a hyphen, for
                    // example "Manual Template-setup.pdf".
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("NEW_FILE_CREATED_FOR_MSG"), file.cFileType + "-" + file.cFileName), string.Format(L.GetEN("NEW_FILE_CREATED_FOR_MSG"), file.cFileType + "-" + file.cFileName), nImportUID, percentComplete, session);
                    //Now update lActive if needed
                    index = GetDataIndex("Files.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        file.lActive = lActive;
                        file.Update(db);
                        if (sbLog != null)
                            LogMessage(ref sbLog, string.Format(L.__("FILE_UPDATED_FOR_MSG"), file.cFileType + "-" + file.cFileName), string.Format(L.GetEN("FILE_UPDATED_FOR_MSG"), file.cFileType + "-" + file.cFileName), nImportUID, percentComplete, session);
                    }
                }
                else if (impSetup.lUpdateExistingData != 0)
                {
                    index = GetDataIndex("Files.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        file.lActive = Convert.ToInt32(data[index]);
                    file.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("FILE_UPDATED_FOR_MSG"), file.cFileType + "-" + file.cFileName), string.Format(L.GetEN("FILE_UPDATED_FOR_MSG"), file.cFileType + "-" + file.cFileName), nImportUID, percentComplete, session);
                }
                else
                {
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("FILE_FOUND_MSG"), file.cFileType + "-" + file.cFileName), string.Format(L.GetEN("FILE_FOUND_MSG"), file.cFileType + "-" + file.cFileName), nImportUID, percentComplete, session);
                }

                return file;
            }
            return null;
        }

        /// <summary>
        /// Requires ManualTemplates.cTemplateName and finds the template by name through
        /// FindOrMakeManualTemplate; like SetFile, it leaves missingTableField empty when that
        /// column is missing. The lAllowActual and lIsTransducer flags are parsed leniently, while
        /// lActive still uses Convert.ToInt32 and throws on bad text. The returned template can be
        /// passed to SetFile to attach files to it.
        /// </summary>
        private static ManualTemplate SetManualTemplate(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;
            int index = GetDataIndex("ManualTemplates.cTemplateName", importDefinitions, out lastFieldProcessed);
            if (index == -1)
                throw new ApplicationException(L.__("MANUAL_TEMPLATE_NAME_MISSING_IN_DEFINITION_ERROR_MSG", context));
            if (data != null)
            {
                ManualTemplate mt = FindOrMakeManualTemplate(data[index], db, nImportUID, ref sbLog, false);
                if (mt == null)
                {
                    throw new ApplicationException(L.__("MANUAL_TEMPLATE_NOT_DEFINED_ERROR_MSG", context));
                }
                // The name column was required above, so this reassigns the same text that was
                // used for the lookup.
                index = GetDataIndex("ManualTemplates.cTemplateName", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    mt.cTemplateName = data[index];
                index = GetDataIndex("ManualTemplates.mNotes", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    mt.mNotes = data[index];
                index = GetDataIndex("ManualTemplates.lAllowActual", importDefinitions, out lastFieldProcessed);
                int lAllowActualInt;
                // TryParse guards the conversion, so an empty or non-numeric value resets the flag
                // to 0 instead of throwing; an unmapped column sets 0 only on a new template and
                // leaves an existing template's value as it is.
                if (index > -1 && int.TryParse(data[index], out lAllowActualInt))
                    mt.lAllowActual = Convert.ToInt32(data[index]);
                else if (index > -1 || mt.tAddTime.Ticks == 0) // default `0`
                    mt.lAllowActual = 0;
                index = GetDataIndex("ManualTemplates.lIsTransducer", importDefinitions, out lastFieldProcessed);
                int lIsTransducerInt;
                // Same rule as lAllowActual: for a mapped cell, "yes" resets the flag to 0 and "1"
                // sets 1, while an unmapped column changes the flag only on a new template.
                if (index > -1 && int.TryParse(data[index], out lIsTransducerInt))
                    mt.lIsTransducer = Convert.ToInt32(data[index]);
                else if (index > -1 || mt.tAddTime.Ticks == 0) // default `0`
                    mt.lIsTransducer = 0;
                
                // Zero ticks marks a template not yet inserted; the flag defaults above rely on
                // this same test.
                if (mt.tAddTime.Ticks == 0)
                {
                    mt.nImportUID = nImportUID;
                    index = GetDataIndex("ManualTemplates.lActive", importDefinitions, out lastFieldProcessed);
                    // Parsed before Insert, so a bad lActive throws before the template is
                    // written.
                    int lActive = index > -1 ? Convert.ToInt32(data[index]) : 0;
                    mt.Insert(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), nImportUID, percentComplete, session);
                    //Now update lActive if needed
                    index = GetDataIndex("ManualTemplates.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                    {
                        mt.lActive = lActive;
                        mt.Update(db);
                        if (sbLog != null)
                            LogMessage(ref sbLog, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), nImportUID, percentComplete, session);
                    }
                }
                else if (impSetup.lUpdateExistingData != 0)
                {
                    // With updates allowed, lActive is applied before the single Update; the other
                    // mapped columns were already assigned above.
                    index = GetDataIndex("ManualTemplates.lActive", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        mt.lActive = Convert.ToInt32(data[index]);
                    mt.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), nImportUID, percentComplete, session);

                }
                else
                {
                    // Neither Insert nor Update runs here, so this method does not write the edits
                    // made above.
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("ITEM_FOUND_MSG"), "ManualTemplates", mt.cTemplateName), string.Format(L.GetEN("ITEM_FOUND_MSG"), "ManualTemplates", mt.cTemplateName), nImportUID, percentComplete, session);
                }

                return mt;
            }
            return null;
        }
    }
}

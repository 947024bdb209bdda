/*
 * Copies one imported data row onto the uncertainty record that belongs to a point, then stores
 * that record or reports that it was found. The method first finds or creates the record. For each
 * known PointUncertainties field it asks GetDataIndex which row column is mapped to it; when a
 * column exists, text is copied as is, while numbers are parsed with the user culture and linked
 * to format and unit records. The numbered field sets are read only when HasFieldGroup finds their
 * group in the import definitions. A record whose tAddTime has zero ticks is inserted, and a
 * stored record is written back only when the import setup allows updating existing data. Each
 * outcome is logged when a log builder is supplied.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Xml.Xsl;
using Microsoft.SqlServer.Server;
using bravator.Controllers;
using bravator.Localization;
using bravator.Models;
using Environment = System.Environment;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns the point's uncertainty record after the row's mapped fields have been applied,
        /// or null when data is null. importDefinitions is the mapping text passed to HasFieldGroup
        /// and GetDataIndex, and their indexes address data directly, so every mapped index must
        /// lie within the row. percentComplete and session reach only the log calls, sbLog also
        /// goes to FindOrMakeUnit, and context is used only to build the message of the exception
        /// thrown when no record is obtained.
        /// </summary>
        private static PointUncertainty SetPointUncertainty(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Point p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Both out values are set first so that every return path, including the early null
            // return, leaves them defined; missingTableField is not assigned again anywhere in
            // this method.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            // A null row ends the method before any lookup or database call, so no record is found
            // or created, nothing is logged and the caller receives null instead of a record.
            if (data == null) return null;

            // The record is looked up by the point's nPointUID, with nImportUID passed along as
            // well; whether the result is already stored is decided further down from its
            // tAddTime, not here.
            var pu = FindOrMakePointUncertainty(p.nPointUID, db, nImportUID);
            // A null result is fatal for the row: the exception text comes from L.__ using
            // context, and at this point the method has written nothing and logged nothing.
            if (pu == null) throw new ApplicationException(L.__("POINT_UNCERTAINTY_NOT_DEFINED_ERROR_MSG", context));


            // dataindex is shared by every lookup below and each GetDataIndex call replaces it, so
            // a value is meaningful only for the statements right after the call that set it;
            // lastFieldProcessed is likewise rewritten by each call.
            int dataindex;
            // The ten degrees-of-freedom fields are looked up only when the definitions contain
            // this group; without it all ten keep what the record already held. Inside the group
            // each field is independent, so mapping only columns 1 and 3, for example, updates
            // those two fields and leaves 2 and 4 to 10 unchanged.
            if (HasFieldGroup("PointUncertainties.cDegreesOfFreedom", importDefinitions))
            {
                // Text fields are copied exactly as they appear in the row, with no trimming or
                // parsing, so an empty cell overwrites the stored value with an empty string
                // instead of leaving it alone.
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom1", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom1 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom2", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom2 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom3", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom3 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom4", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom4 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom5", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom5 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom6", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom6 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom7", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom7 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom8", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom8 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom9", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom9 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cDegreesOfFreedom10", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cDegreesOfFreedom10 = data[dataindex];
            }

            // Sensitivity fields follow the same rule as the degrees-of-freedom group: the whole
            // group is skipped unless it is present, and otherwise each mapped field is copied
            // verbatim.
            if (HasFieldGroup("PointUncertainties.cSensitivity", importDefinitions))
            {
                dataindex = GetDataIndex("PointUncertainties.cSensitivity1", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity1 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity2", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity2 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity3", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity3 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity4", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity4 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity5", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity5 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity6", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity6 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity7", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity7 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity8", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity8 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity9", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity9 = data[dataindex];
                dataindex = GetDataIndex("PointUncertainties.cSensitivity10", importDefinitions, out lastFieldProcessed); if (dataindex > -1) pu.cSensitivity10 = data[dataindex];
            }

            // Each numeric field below follows one pattern. When its column is mapped, blank or
            // whitespace text stores null and any other text is parsed with the user culture. A
            // format record is then resolved from the same raw text, and the field's unit column,
            // if mapped, is resolved to a unit record.
            dataindex = GetDataIndex("PointUncertainties.nGuardBandLower", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nGuardBandLower = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                // FindFormat receives the raw cell text rather than the parsed number, so the
                // stored format follows the text as written. It is called for blank cells too, and
                // its result is dereferenced directly, so this code relies on it returning a
                // record for every input that reaches here.
                pu.nGuardBandLowerFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                // The unit column is looked up only inside this block, so a unit mapping is
                // ignored when the value column is not mapped. When it is mapped, its text goes to
                // FindOrMakeUnit together with the log builder and import id, and the nUnitUID of
                // the returned record is stored.
                dataindex = GetDataIndex("PointUncertainties.nGuardBandLowerUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nGuardBandLowerUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nGuardBandUpper", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nGuardBandUpper = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nGuardBandUpperFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nGuardBandUpperUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nGuardBandUpperUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            // Limits, modifiers, S values and the uncertainty figures below all repeat the value,
            // format and unit pattern. Their order matters only for which field lastFieldProcessed
            // names if one of them throws.
            dataindex = GetDataIndex("PointUncertainties.nLowerLimit", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nLowerLimit = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nLowerLimitFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nLowerLimitUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nLowerLimitUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            // Like every numeric field here, a modifier stays untouched when its column is
            // unmapped and becomes null when the mapped cell is blank, so an absent cell and a
            // blank cell have different effects on an existing record.
            dataindex = GetDataIndex("PointUncertainties.nModifier1", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nModifier1 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nModifier1FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nModifier1UnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nModifier1UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nModifier2", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nModifier2 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nModifier2FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nModifier2UnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nModifier2UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nS1", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nS1 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nS1FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nS1UnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nS1UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nS2", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nS2 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nS2FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nS2UnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nS2UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            // The dominant, expanded, plain and standard uncertainty values each have their own
            // value, format and unit columns; none is computed from another here, and each comes
            // only from its own mapped cell.
            dataindex = GetDataIndex("PointUncertainties.nUncertaintyDominant", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nUncertaintyDominant = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nUncertaintyDominantFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyDominantUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nUncertaintyDominantUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nUncertaintyExpanded", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nUncertaintyExpanded = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nUncertaintyExpandedFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyExpandedUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nUncertaintyExpandedUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nUncertainty", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nUncertainty = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nUncertaintyFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nUncertaintyUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nUncertaintyStandard", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nUncertaintyStandard = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nUncertaintyStandardFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyStandardUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nUncertaintyStandardUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            dataindex = GetDataIndex("PointUncertainties.nUpperLimit", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1)
            {
                pu.nUpperLimit = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                pu.nUpperLimitFormatUID = FindFormat(data[dataindex], db).nFormatUID;

                dataindex = GetDataIndex("PointUncertainties.nUpperLimitUnitUID", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1) pu.nUpperLimitUnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
            }

            // The ten uncertainty parameters are gated by their group, just as the text groups
            // above are, but each one uses the full numeric pattern, so a mapped parameter brings
            // its own format and, optionally, its own unit.
            if (HasFieldGroup("PointUncertainties.nUncertaintyParameter", importDefinitions))
            {
                // Inside the group, a parameter whose value column is absent is skipped together
                // with its unit. Mapping only parameters 1 and 2, for example, changes just those
                // two values, their formats and their units.
                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter1", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter1 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter1FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter1UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter1UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter2", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter2 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter2FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter2UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter2UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter3", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter3 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter3FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter3UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter3UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter4", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter4 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter4FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter4UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter4UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter5", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter5 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter5FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter5UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter5UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter6", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter6 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter6FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter6UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter6UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter7", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter7 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter7FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter7UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter7UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter8", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter8 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter8FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter8UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter8UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter9", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter9 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter9FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter9UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter9UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }

                dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter10", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.nUncertaintyParameter10 = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());
                    pu.nUncertaintyParameter10FormatUID = FindFormat(data[dataindex], db).nFormatUID;

                    dataindex = GetDataIndex("PointUncertainties.nUncertaintyParameter10UnitUID", importDefinitions, out lastFieldProcessed);
                    if (dataindex > -1) pu.nUncertaintyParameter10UnitUID = FindOrMakeUnit(data[dataindex], db, nImportUID, ref sbLog).nUnitUID;
                }
            }

            // These text fields are copied verbatim, as in the grouped text fields, but no group
            // check applies to them; each depends only on its own mapping.
            dataindex = GetDataIndex("PointUncertainties.cGuardBandMethod", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.cGuardBandMethod = data[dataindex];

            dataindex = GetDataIndex("PointUncertainties.cStudentsT", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.cStudentsT = data[dataindex];

            dataindex = GetDataIndex("PointUncertainties.cUncertaintyMethod", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.cUncertaintyMethod = data[dataindex];

            // Confidence level and the two coverage factors are numeric but have no format or unit
            // columns. They use the same blank-to-null rule and user-culture parsing as the fields
            // above, so "0,95" under de-DE becomes 0.95.
            dataindex = GetDataIndex("PointUncertainties.nConfidenceLevel", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.nConfidenceLevel = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());

            dataindex = GetDataIndex("PointUncertainties.nCoverageFactor", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.nCoverageFactor = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());

            dataindex = GetDataIndex("PointUncertainties.nSystemCoverageFactor", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.nSystemCoverageFactor = string.IsNullOrWhiteSpace(data[dataindex]) ? (double?)null : Convert.ToDouble(data[dataindex], LocalizationService.GetUserCulture());

            // cEquilibrationParameters is stored as raw text, with no group check, in the same way
            // as the other text fields.
            dataindex = GetDataIndex("PointUncertainties.cEquilibrationParameters", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.cEquilibrationParameters = data[dataindex];


            // The l-prefixed fields are parsed with Convert.ToInt32, which uses the current
            // culture rather than the user culture used for doubles and has no blank-to-null rule.
            // A cell of "1" stores 1, while text such as "yes" or "1.0" throws a FormatException.
            dataindex = GetDataIndex("PointUncertainties.lStudentsT", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.lStudentsT = Convert.ToInt32(data[dataindex]);

            dataindex = GetDataIndex("PointUncertainties.lDominant", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.lDominant = Convert.ToInt32(data[dataindex]);

            dataindex = GetDataIndex("PointUncertainties.lWelchSatterthwaite", importDefinitions, out lastFieldProcessed);
            if (dataindex > -1) pu.lWelchSatterthwaite = Convert.ToInt32(data[dataindex]);

            //If the pu point uncertainty is missing then add it
            if (pu.tAddTime.Ticks == 0)
            {
                // A tAddTime of zero ticks, the default DateTime, marks a record that has not been
                // stored yet. Only such a record is stamped with this import's nImportUID, so
                // existing records keep the import id they already had.
                pu.nImportUID = nImportUID;
                dataindex = GetDataIndex("PointUncertainties.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is converted before Insert, so a non-integer active cell throws before
                // any row is written. When the column is unmapped the fallback of 0 is not
                // applied, because the block below is skipped as well.
                int lActive = dataindex > -1 ? Convert.ToInt32(data[dataindex]) : 0;
                // Insert runs once for each new record and comes before both log calls, so if it
                // fails, nothing is logged for this point.
                pu.Insert(db);
                // Each log call passes the message twice, once with text from L.__ and once with
                // text from L.GetEN, and names the point by its description or, when that is null,
                // by its label; when sbLog is null, no message is written.
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_UNCERTAINTY_CREATED_FOR_MSG"), (p.cPointDescription ?? p.cPointLabel)), string.Format(L.GetEN("NEW_POINT_UNCERTAINTY_CREATED_FOR_MSG"), (p.cPointDescription ?? p.cPointLabel)), nImportUID, percentComplete, session);

                // lActive is applied only after the insert, so a new record is first stored without
                // the row's active value and then updated a second time. Keep Insert ahead of this
                // block so Update always has a stored row to act on.
                dataindex = GetDataIndex("PointUncertainties.lActive", importDefinitions, out lastFieldProcessed);
                if (dataindex > -1)
                {
                    pu.lActive = lActive;
                    // This second write happens only when lActive is mapped, so a new record gets
                    // one Insert, plus one Update and a second log message when an active column
                    // exists.
                    pu.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_UNCERTAINTY_UPDATED_FOR_MSG"), (p.cPointDescription ?? p.cPointLabel)), string.Format(L.GetEN("POINT_UNCERTAINTY_UPDATED_FOR_MSG"), (p.cPointDescription ?? p.cPointLabel)), nImportUID, percentComplete, session);
                }
            }

            //Else update based on the "Update Data" switch.
            else
            {
                // For a record that already exists, lUpdateExistingData decides whether the row is
                // written. Any non-zero value updates the record; zero leaves the store untouched,
                // even though the fields above have already been assigned on the in-memory record.
                if (impSetup.lUpdateExistingData != 0)
                {
                    dataindex = GetDataIndex("PointUncertainties.lActive", importDefinitions, out lastFieldProcessed);
                    // Unlike the new-record path, lActive is applied here before the single
                    // Update, so an existing record is written only once.
                    if (dataindex > -1) pu.lActive = Convert.ToInt32(data[dataindex]);
                    pu.Update(db);
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_UNCERTAINTY_UPDATED_FOR_MSG"), (p.cPointDescription ?? p.cPointLabel)), string.Format(L.GetEN("POINT_UNCERTAINTY_UPDATED_FOR_MSG"), (p.cPointDescription ?? p.cPointLabel)), nImportUID, percentComplete, session);
                }
                else
                {
                    // With updating turned off, this method calls neither Insert nor Update and
                    // only logs that the record was found; the returned object still holds the
                    // row's values in memory.
                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_UNCERTAINTY_FOUND_MSG"), (p.cPointDescription ?? p.cPointLabel)), string.Format(L.GetEN("POINT_UNCERTAINTY_FOUND_MSG"), (p.cPointDescription ?? p.cPointLabel)), nImportUID, percentComplete, session);
                }
            }

            // The same record is returned on every path after the null check, whether it was
            // inserted, updated or only found, so callers get it back in each case.
            return pu;
        }
    }
}

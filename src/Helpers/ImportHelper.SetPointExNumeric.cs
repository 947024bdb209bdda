/*
 * Copies up to sixty numeric values, each with a format id and an optional unit id, from one
 * import row (a string array) onto the PointExNumeric record that belongs to a point, then inserts
 * it, updates it or only reports it. The record is found or made first. Its fields are then read
 * in blocks of ten, and a block is read only when HasFieldGroup reports its name prefix in
 * importDefinitions. Within a block, a field is touched only when GetDataIndex gives a column
 * index above -1. Numeric text is parsed with the user's culture and blank text clears the value.
 * Whether and how the record is written depends on its tAddTime and on
 * impSetup.lUpdateExistingData, and each outcome is reported through LogMessage whenever sbLog is
 * not null.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using bravator.Localization;
using bravator.Models;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns null without touching anything when data is null. Otherwise it returns the
        /// record it filled, whether or not that record was written. p must not be null, because
        /// its nPointUID is read before any check. Every index that GetDataIndex returns must lie
        /// inside data, since data[index] is read without a bounds check and an index out of range
        /// throws IndexOutOfRangeException. impSetup is read only for a record that already has a
        /// tAddTime. context is used only to localize the error thrown when no record can be
        /// obtained, while percentComplete and session are only handed on to LogMessage.
        /// </summary>
        static PointExNumeric SetPointExNumeric(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, 
            ref StringBuilder sbLog, object session, ImportSetup impSetup, 
            Point p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Both out parameters are assigned before the early return for null data, because C#
            // requires every out parameter to be definitely assigned on each path out of the
            // method, including that one.
            missingTableField = string.Empty;
            // lastFieldProcessed starts empty and stays empty for a null row. After that it is
            // overwritten by every GetDataIndex call below, so when a conversion or lookup throws,
            // the caller is left with whatever the most recent lookup wrote into it.
            lastFieldProcessed = string.Empty;
            // A null row ends the call before FindOrMakePointExNumeric runs, so no record is
            // looked up or made and nothing is logged. An empty array is not caught here: it
            // carries on, and the first mapped column then throws on data[index].
            if (data == null)
                return null;
            // The record is keyed by the point's nPointUID, and the current import's UID is passed
            // along. Later code tells a fresh record from a stored one only by tAddTime, so the
            // field mapping below runs the same way for both kinds.
            PointExNumeric ppex = FindOrMakePointExNumeric(p.nPointUID, db, nImportUID);
            // A null result becomes an ApplicationException whose text is localized through
            // context. This stops the row before any field is read and before anything is logged
            // for this point.
            if (ppex == null)
                throw new ApplicationException(L.__("POINT_EX_NUMERIC_NOT_DEFINED_ERROR_MSG", context));

            // index is reused for every lookup in the method. After a value column it is
            // overwritten by that field's unit lookup, and each following field computes it again,
            // so no field depends on the index a previous field left behind.
            int index;
            // This block is keyed by the prefix nField00 and covers nField001 through nField009,
            // which is nine fields because the method has no nField000. When HasFieldGroup returns
            // false, the whole block is skipped and none of its GetDataIndex lookups run. Those
            // nine fields then stay on ppex exactly as FindOrMakePointExNumeric returned them.
            if (HasFieldGroup("PointExNumerics.nField00", importDefinitions))
            {
                // GetDataIndex maps a target column name to a position in data, and -1 means the
                // definitions do not map it. Each name is written out with a three-digit number,
                // so nField001 is a different key from nField01 or nField1.
                index = GetDataIndex("PointExNumerics.nField001", importDefinitions, out lastFieldProcessed);
                // Only a mapped value column leads to changes for this field. An unmapped column
                // leaves the value, format and unit untouched, while a mapped but blank cell
                // clears the value.
                if (index > -1)
                {
                    ppex.nField001 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    // The format is looked up from the same raw cell text as the value, blank text
                    // included, so a field whose value was just set to null still receives a
                    // format id. The value is assigned before this lookup runs, so if the lookup
                    // throws, ppex already holds the new value next to the old format id.
                    ppex.nField001FormatUID = FindFormat(data[index], db).nFormatUID;

                    // get unit
                    index = GetDataIndex("PointExNumerics.nField001UnitUID", importDefinitions, out lastFieldProcessed);
                    // The unit column is looked up only inside the value block, so a unit mapped
                    // for a field whose value column is unmapped is ignored. When the unit is
                    // mapped, its text goes to FindOrMakeUnit together with the import UID and the
                    // shared log by reference, and only the returned nUnitUID is kept. Unlike the
                    // value, the unit text gets no blank check before this call.
                    if (index > -1)
                        ppex.nField001UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 002 ================== 
                index = GetDataIndex("PointExNumerics.nField002", importDefinitions, out lastFieldProcessed);
                // Field 002 repeats the steps of 001 exactly. The fields are independent, so a
                // failure here leaves 001 already changed on ppex in memory but not yet saved,
                // because Insert and Update run only after all sixty fields.
                if (index > -1)
                {
                    // Under a culture whose decimal separator is a point, exponent text such as
                    // "-2.5E3" parses to -2500, because the float style allows a sign and an
                    // exponent. A unit typed inside the value cell, such as "12 kg", throws
                    // FormatException, since only white space may follow the number.
                    ppex.nField002 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField002FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField002UnitUID", importDefinitions, out lastFieldProcessed);
                    // Each unit's data index comes from its own UnitUID column name and not from
                    // the value column. The two columns can therefore sit anywhere in the row and
                    // in any order.
                    if (index > -1)
                        ppex.nField002UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 003 ================== 
                index = GetDataIndex("PointExNumerics.nField003", importDefinitions, out lastFieldProcessed);
                // Every field uses the same fixed order of value, then format, then unit. If a
                // unit lookup throws, that field's value and format id are already set on ppex
                // while its unit id is not.
                if (index > -1)
                {
                    // A cell reading "0" is stored as 0.0 and not as null. Only blank text yields
                    // null, so a zero and an empty cell stay distinct after import.
                    ppex.nField003 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField003FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField003UnitUID", importDefinitions, out lastFieldProcessed);
                    // The unit text is passed on exactly as it appears in the cell, with no
                    // trimming or case change here. Any matching against existing units therefore
                    // happens inside FindOrMakeUnit.
                    if (index > -1)
                        ppex.nField003UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 004 ================== 
                index = GetDataIndex("PointExNumerics.nField004", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField004 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField004FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField004UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField004UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 005 ================== 
                index = GetDataIndex("PointExNumerics.nField005", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField005 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField005FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField005UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField005UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 006 ================== 
                index = GetDataIndex("PointExNumerics.nField006", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField006 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField006FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField006UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField006UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 007 ================== 
                index = GetDataIndex("PointExNumerics.nField007", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField007 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField007FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField007UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField007UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 008 ================== 
                index = GetDataIndex("PointExNumerics.nField008", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField008 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField008FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField008UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField008UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 009 ================== 
                index = GetDataIndex("PointExNumerics.nField009", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField009 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField009FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField009UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField009UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
            }
            

            // This block is keyed by the prefix nField01 and covers nField010 through nField019,
            // ten fields. Its check is independent of the previous block, so definitions that map
            // only fields in this range skip the nField00 block entirely and still reach these
            // fields.
            if (HasFieldGroup("PointExNumerics.nField01", importDefinitions))
            {
                // ============================= 010 ================== 
                index = GetDataIndex("PointExNumerics.nField010", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // Leading and trailing white space around a number is accepted, so " 7 " gives
                    // 7. A cell holding only spaces or tabs counts as blank and clears the value
                    // rather than being parsed.
                    ppex.nField010 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField010FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField010UnitUID", importDefinitions, out lastFieldProcessed);
                    // sbLog is passed by reference, so FindOrMakeUnit works on the same log
                    // variable that this method writes to later. It could even replace the
                    // builder, and a null sbLog is handed on as null.
                    if (index > -1)
                        ppex.nField010UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 011 ================== 
                index = GetDataIndex("PointExNumerics.nField011", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField011 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField011FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField011UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField011UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 012 ================== 
                index = GetDataIndex("PointExNumerics.nField012", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField012 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField012FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField012UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField012UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 013 ================== 
                index = GetDataIndex("PointExNumerics.nField013", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField013 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField013FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField013UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField013UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 014 ================== 
                index = GetDataIndex("PointExNumerics.nField014", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField014 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField014FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField014UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField014UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 015 ================== 
                index = GetDataIndex("PointExNumerics.nField015", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField015 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField015FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField015UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField015UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 016 ================== 
                index = GetDataIndex("PointExNumerics.nField016", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField016 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField016FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField016UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField016UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 017 ================== 
                index = GetDataIndex("PointExNumerics.nField017", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField017 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField017FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField017UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField017UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 018 ================== 
                index = GetDataIndex("PointExNumerics.nField018", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField018 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField018FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField018UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField018UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 019 ================== 
                index = GetDataIndex("PointExNumerics.nField019", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField019 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField019FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField019UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField019UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
            }
            

            // This block is keyed by the prefix nField02 and covers nField020 through nField029.
            // Blocks run in ascending order, so when a row holds bad cells in several blocks, the
            // exception comes from the lowest-numbered mapped field that fails.
            if (HasFieldGroup("PointExNumerics.nField02", importDefinitions))
            {
                // ============================= 020 ================== 
                index = GetDataIndex("PointExNumerics.nField020", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // A mapped cell that is empty sets nField020 to null. Once the record is
                    // written, importing that row therefore removes a stored number, whereas
                    // leaving the column unmapped keeps it.
                    ppex.nField020 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField020FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField020UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField020UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 021 ================== 
                index = GetDataIndex("PointExNumerics.nField021", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // Text with more significant digits than a double can hold is rounded to the
                    // nearest double, so "0.1234567890123456789" is stored with roughly seventeen
                    // significant digits and the rest is lost.
                    ppex.nField021 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField021FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField021UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField021UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 022 ================== 
                index = GetDataIndex("PointExNumerics.nField022", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField022 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField022FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField022UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField022UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 023 ================== 
                index = GetDataIndex("PointExNumerics.nField023", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField023 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField023FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField023UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField023UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 024 ================== 
                index = GetDataIndex("PointExNumerics.nField024", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField024 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField024FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField024UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField024UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 025 ================== 
                index = GetDataIndex("PointExNumerics.nField025", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField025 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField025FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField025UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField025UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 026 ================== 
                index = GetDataIndex("PointExNumerics.nField026", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField026 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField026FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField026UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField026UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 027 ================== 
                index = GetDataIndex("PointExNumerics.nField027", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField027 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField027FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField027UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField027UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 028 ================== 
                index = GetDataIndex("PointExNumerics.nField028", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField028 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField028FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField028UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField028UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 029 ================== 
                index = GetDataIndex("PointExNumerics.nField029", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField029 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField029FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField029UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField029UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
            }
            

            // This block is keyed by the prefix nField03 and covers nField030 through nField039.
            // Every field assigns its own named properties, so the name strings passed to
            // GetDataIndex have to match the property they fill, field by field.
            if (HasFieldGroup("PointExNumerics.nField03", importDefinitions))
            {
                // ============================= 030 ================== 
                index = GetDataIndex("PointExNumerics.nField030", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // Under en-US, "1,000" parses as 1000, because group separators are allowed in
                    // the integer part. Very small values such as "1e-400" round to 0 without any
                    // error.
                    ppex.nField030 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField030FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField030UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField030UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 031 ================== 
                index = GetDataIndex("PointExNumerics.nField031", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField031 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField031FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField031UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField031UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 032 ================== 
                index = GetDataIndex("PointExNumerics.nField032", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField032 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField032FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField032UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField032UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 033 ================== 
                index = GetDataIndex("PointExNumerics.nField033", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField033 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField033FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField033UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField033UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 034 ================== 
                index = GetDataIndex("PointExNumerics.nField034", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField034 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField034FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField034UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField034UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 035 ================== 
                index = GetDataIndex("PointExNumerics.nField035", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField035 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField035FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField035UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField035UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 036 ================== 
                index = GetDataIndex("PointExNumerics.nField036", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField036 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField036FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField036UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField036UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 037 ================== 
                index = GetDataIndex("PointExNumerics.nField037", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField037 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField037FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField037UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField037UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 038 ================== 
                index = GetDataIndex("PointExNumerics.nField038", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField038 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField038FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField038UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField038UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 039 ================== 
                index = GetDataIndex("PointExNumerics.nField039", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField039 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField039FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField039UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField039UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
            }
            

            // This block is keyed by the prefix nField04 and covers nField040 through nField049,
            // ten fields handled exactly like the blocks before it.
            if (HasFieldGroup("PointExNumerics.nField04", importDefinitions))
            {
                // ============================= 040 ================== 
                index = GetDataIndex("PointExNumerics.nField040", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // The culture comes from LocalizationService.GetUserCulture on each parse. The
                    // same file imported by two users with different cultures can therefore store
                    // different numbers from the same text.
                    ppex.nField040 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField040FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField040UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField040UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 041 ================== 
                index = GetDataIndex("PointExNumerics.nField041", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // The format id and the unit id are each set only when their own lookups run.
                    // If the unit column is unmapped while the value changes, the record keeps the
                    // unit id it already had next to the new number.
                    ppex.nField041 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField041FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField041UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField041UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 042 ================== 
                index = GetDataIndex("PointExNumerics.nField042", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField042 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField042FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField042UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField042UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 043 ================== 
                index = GetDataIndex("PointExNumerics.nField043", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField043 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField043FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField043UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField043UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 044 ================== 
                index = GetDataIndex("PointExNumerics.nField044", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField044 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField044FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField044UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField044UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 045 ================== 
                index = GetDataIndex("PointExNumerics.nField045", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField045 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField045FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField045UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField045UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 046 ================== 
                index = GetDataIndex("PointExNumerics.nField046", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField046 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField046FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField046UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField046UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 047 ================== 
                index = GetDataIndex("PointExNumerics.nField047", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField047 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField047FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField047UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField047UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 048 ================== 
                index = GetDataIndex("PointExNumerics.nField048", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField048 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField048FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField048UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField048UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 049 ================== 
                index = GetDataIndex("PointExNumerics.nField049", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField049 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField049FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField049UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField049UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
            }
            

            // This block is keyed by the prefix nField05 and covers nField050 through nField059.
            // It is the last block guarded by a HasFieldGroup check.
            if (HasFieldGroup("PointExNumerics.nField05", importDefinitions))
            {
                // ============================= 050 ================== 
                index = GetDataIndex("PointExNumerics.nField050", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // The culture's NaN and infinity symbols also parse, so under en-US a cell
                    // reading "NaN" stores NaN rather than null.
                    ppex.nField050 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField050FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField050UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField050UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 051 ================== 
                index = GetDataIndex("PointExNumerics.nField051", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField051 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField051FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField051UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField051UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 052 ================== 
                index = GetDataIndex("PointExNumerics.nField052", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // A leading sign works, so "-0.5" parses under en-US. A trailing minus such as
                    // "0.5-" is rejected, because the float style allows a sign only at the start.
                    ppex.nField052 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField052FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField052UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField052UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 053 ================== 
                index = GetDataIndex("PointExNumerics.nField053", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField053 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField053FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField053UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField053UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 054 ================== 
                index = GetDataIndex("PointExNumerics.nField054", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField054 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField054FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField054UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField054UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 055 ================== 
                index = GetDataIndex("PointExNumerics.nField055", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField055 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField055FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField055UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField055UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 056 ================== 
                index = GetDataIndex("PointExNumerics.nField056", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField056 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField056FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField056UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField056UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 057 ================== 
                index = GetDataIndex("PointExNumerics.nField057", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField057 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField057FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField057UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField057UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 058 ================== 
                index = GetDataIndex("PointExNumerics.nField058", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    // Currency and percent signs are not allowed by this parse, so "$5" or "5%"
                    // throw FormatException and the row stops here.
                    ppex.nField058 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField058FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField058UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField058UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
                // ============================= 059 ================== 
                index = GetDataIndex("PointExNumerics.nField059", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                {
                    ppex.nField059 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                    ppex.nField059FormatUID = FindFormat(data[index], db).nFormatUID;
                    // get unit
                    index = GetDataIndex("PointExNumerics.nField059UnitUID", importDefinitions, out lastFieldProcessed);
                    if (index > -1)
                        ppex.nField059UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
                }
            }
            
            // ============================= 060 ================== 
            index = GetDataIndex("PointExNumerics.nField060", importDefinitions, out lastFieldProcessed);
            // nField060 sits outside any HasFieldGroup block, so its column is looked up on every
            // call whatever the definitions contain. It needs only GetDataIndex to return a valid
            // index.
            if (index > -1)
            {
                ppex.nField060 = string.IsNullOrWhiteSpace(data[index]) ? (Double?)null : Convert.ToDouble(data[index], LocalizationService.GetUserCulture());
                // The format id is chosen from the raw cell text while the value is parsed
                // separately, so "1,000" under en-US is stored as 1000, yet FindFormat still
                // receives the text with the comma.
                ppex.nField060FormatUID = FindFormat(data[index], db).nFormatUID;
                // get unit
                index = GetDataIndex("PointExNumerics.nField060UnitUID", importDefinitions, out lastFieldProcessed);
                if (index > -1)
                    ppex.nField060UnitUID = FindOrMakeUnit(data[index], db, nImportUID, ref sbLog, true).nUnitUID;
            }

            // A tAddTime equal to default(DateTime), with Ticks 0, is taken to mean the record has
            // not been inserted yet. Such a record is always inserted, whatever
            // impSetup.lUpdateExistingData holds.
            if (ppex.tAddTime.Ticks == 0)
            {
                // Only a new record is stamped with the current import's UID. A stored record
                // keeps whatever nImportUID it already had, even when the branch below updates it.
                ppex.nImportUID = nImportUID;
                index = GetDataIndex("PointExNumerics.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is converted here, ahead of Insert, so text that is not an integer
                // throws before anything is written for this record. When the column is unmapped,
                // the 0 is never applied, because lActive is copied onto ppex only in the mapped
                // branch below, and the record keeps the lActive it came with.
                int lActive = index > -1 ? Convert.ToInt32(data[index]) : 0;
                // The insert happens before lActive is applied, so the row is first written without
                // the imported lActive. If lActive is mapped, the row is written again with
                // Update. A new record with a mapped lActive therefore costs two writes and two
                // log lines.
                ppex.Insert(db);
                // The point is named by cPointDescription, or by cPointLabel only when the
                // description is null, so an empty description is used as it is. Two texts are
                // built from the same key, one localized through L.__ and one in English through
                // L.GetEN. LogMessage receives both, together with the import UID, the progress
                // value and the session, and nothing is logged when sbLog is null.
                if (sbLog != null)
                    LogMessage(ref sbLog, String.Format(L.__("NEW_POINT_EX_NUMERIC_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), 
                        String.Format(L.GetEN("NEW_POINT_EX_NUMERIC_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
                // This repeats the lActive lookup made before Insert, against the same
                // definitions, and writes lastFieldProcessed again.
                index = GetDataIndex("PointExNumerics.lActive", importDefinitions, out lastFieldProcessed);
                // When lActive is unmapped, the new record ends after a single Insert and its
                // single log line.
                if (index > -1)
                {
                    // With no provider, Convert.ToInt32(string) uses the current culture. "1"
                    // gives 1 and a null cell gives 0. Blank text or "1.0" throws FormatException,
                    // but it is converted before the insert above, so nothing is saved.
                    ppex.lActive = lActive;
                    // Update runs after the imported lActive has been set on ppex, so the second
                    // write carries that flag.
                    ppex.Update(db);
                    if (sbLog != null)
                        LogMessage(ref sbLog, String.Format(L.__("POINT_EX_NUMERIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), 
                            String.Format(L.GetEN("POINT_EX_NUMERIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                //Update Other existing settings
                index = GetDataIndex("PointExNumerics.lActive", importDefinitions, out lastFieldProcessed);
                // For a stored record, lActive is replaced only when its column is mapped. The
                // conversion runs before Update, so text that is not an integer throws and the
                // record is not written. No range is enforced, so "2" is stored as 2.
                if (index > -1)
                    ppex.lActive = Convert.ToInt32(data[index]);
                // Update is called whether or not lActive was mapped. This is the call that writes
                // the field values copied onto a stored record above.
                ppex.Update(db);

                // The update message uses the same point name fallback and the same pair of
                // localized and English texts as the creation message.
                if (sbLog != null)
                    LogMessage(ref sbLog, String.Format(L.__("POINT_EX_NUMERIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), 
                        String.Format(L.GetEN("POINT_EX_NUMERIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
            }
            else
            {
                // With lUpdateExistingData equal to 0, neither Insert nor Update is called, so the
                // values copied onto ppex above are not written by this method and only a found
                // message is logged.
                if (sbLog != null)
                    LogMessage(ref sbLog, String.Format(L.__("POINT_EX_NUMERIC_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), 
                        String.Format(L.GetEN("POINT_EX_NUMERIC_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
            }
            // The same ppex is returned on every path after the null check, whether it was
            // inserted, updated or left unwritten. A returned record is therefore no sign on its
            // own that its values were saved.
            return ppex;
        }
    }
}

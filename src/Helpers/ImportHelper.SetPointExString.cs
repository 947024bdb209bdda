/*
 * Maps one import row onto two per-point child records: a PointExString of numbered text columns
 * and a PointReading keyed by its ordinal. Both methods take the same path. They find or create
 * the record for the point and copy each column that importDefinitions maps to an index in data.
 * Then they insert a new record, update an existing one when the import setup allows it, or only
 * log that it was found. A record whose tAddTime has zero ticks counts as new, and every
 * GetDataIndex call overwrites lastFieldProcessed.
 */
using bravator.Localization;
using bravator.Models;
using System;
using System.Collections.Concurrent;
using System.DirectoryServices;
using System.IO.Compression;
using System.Linq.Expressions;
using System.Security.Principal;
using System.Text;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Xml.Serialization;
using Trace;
using LogInfo = MetTeam3.Models.LogInfo;
using CalibrationAPI = Fluke.Calibration.Logger.CalibrationAPI;
using System.Net.Mail;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns the PointExString for point p with the mapped cField columns copied from data,
        /// or null when data is null. The record is always returned, even when it was neither
        /// inserted nor updated. Log lines go to sbLog only when it is not null. Each carries both
        /// the localized and the English text, and names the point by cPointDescription, or by
        /// cPointLabel when the description is null.
        /// </summary>
        private static PointExString SetPointExString(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Point p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // missingTableField is never set to anything else in this method; it is assigned only
            // because out parameters must be.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            // The null check comes before the record lookup, so a null row causes no
            // find-or-create work in the database.
            if (data == null) return null;

            // FindOrMakePointExString supplies either an existing record or a fresh one. A fresh
            // one has a default tAddTime, which the branch further down uses to decide between
            // Insert and Update.
            PointExString ex = FindOrMakePointExString(p.nPointUID, db, nImportUID);
            if (ex == null) throw new ApplicationException(L.__("POINT_EX_STRING_NOT_DEFINED_ERROR_MSG", context));

            int i;

            // The sixty columns are split into groups of ten by prefix, and HasFieldGroup is asked
            // once per group. When it returns false the group's ten GetDataIndex lookups are
            // skipped, and those properties keep their current values.
            if (HasFieldGroup("PointExStrings.cField00", importDefinitions))
            {
                i = GetDataIndex("PointExStrings.cField001", importDefinitions, out lastFieldProcessed);
                // An index of -1 means the column is not mapped, and the property is left
                // untouched rather than cleared. A mapped index is used on data without a length
                // check, so it must fall inside the row.
                if (i > -1) ex.cField001 = data[i];

                i = GetDataIndex("PointExStrings.cField002", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField002 = data[i];

                i = GetDataIndex("PointExStrings.cField003", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField003 = data[i];

                i = GetDataIndex("PointExStrings.cField004", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField004 = data[i];

                i = GetDataIndex("PointExStrings.cField005", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField005 = data[i];

                i = GetDataIndex("PointExStrings.cField006", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField006 = data[i];

                i = GetDataIndex("PointExStrings.cField007", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField007 = data[i];

                i = GetDataIndex("PointExStrings.cField008", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField008 = data[i];

                i = GetDataIndex("PointExStrings.cField009", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField009 = data[i];
            }

            if (HasFieldGroup("PointExStrings.cField01", importDefinitions))
            {
                i = GetDataIndex("PointExStrings.cField010", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField010 = data[i];

                i = GetDataIndex("PointExStrings.cField011", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField011 = data[i];

                i = GetDataIndex("PointExStrings.cField012", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField012 = data[i];

                i = GetDataIndex("PointExStrings.cField013", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField013 = data[i];

                i = GetDataIndex("PointExStrings.cField014", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField014 = data[i];

                i = GetDataIndex("PointExStrings.cField015", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField015 = data[i];

                i = GetDataIndex("PointExStrings.cField016", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField016 = data[i];

                i = GetDataIndex("PointExStrings.cField017", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField017 = data[i];

                i = GetDataIndex("PointExStrings.cField018", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField018 = data[i];

                i = GetDataIndex("PointExStrings.cField019", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField019 = data[i];
            }

            if (HasFieldGroup("PointExStrings.cField02", importDefinitions))
            {
                i = GetDataIndex("PointExStrings.cField020", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField020 = data[i];

                i = GetDataIndex("PointExStrings.cField021", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField021 = data[i];

                i = GetDataIndex("PointExStrings.cField022", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField022 = data[i];

                i = GetDataIndex("PointExStrings.cField023", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField023 = data[i];

                i = GetDataIndex("PointExStrings.cField024", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField024 = data[i];

                i = GetDataIndex("PointExStrings.cField025", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField025 = data[i];

                i = GetDataIndex("PointExStrings.cField026", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField026 = data[i];

                i = GetDataIndex("PointExStrings.cField027", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField027 = data[i];

                i = GetDataIndex("PointExStrings.cField028", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField028 = data[i];

                i = GetDataIndex("PointExStrings.cField029", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField029 = data[i];
            }

            if (HasFieldGroup("PointExStrings.cField03", importDefinitions))
            {
                i = GetDataIndex("PointExStrings.cField030", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField030 = data[i];

                i = GetDataIndex("PointExStrings.cField031", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField031 = data[i];

                i = GetDataIndex("PointExStrings.cField032", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField032 = data[i];

                i = GetDataIndex("PointExStrings.cField033", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField033 = data[i];

                i = GetDataIndex("PointExStrings.cField034", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField034 = data[i];

                i = GetDataIndex("PointExStrings.cField035", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField035 = data[i];

                i = GetDataIndex("PointExStrings.cField036", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField036 = data[i];

                i = GetDataIndex("PointExStrings.cField037", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField037 = data[i];

                i = GetDataIndex("PointExStrings.cField038", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField038 = data[i];

                i = GetDataIndex("PointExStrings.cField039", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField039 = data[i];
            }

            if (HasFieldGroup("PointExStrings.cField04", importDefinitions))
            {
                i = GetDataIndex("PointExStrings.cField040", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField040 = data[i];

                i = GetDataIndex("PointExStrings.cField041", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField041 = data[i];

                i = GetDataIndex("PointExStrings.cField042", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField042 = data[i];

                i = GetDataIndex("PointExStrings.cField043", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField043 = data[i];

                i = GetDataIndex("PointExStrings.cField044", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField044 = data[i];

                i = GetDataIndex("PointExStrings.cField045", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField045 = data[i];

                i = GetDataIndex("PointExStrings.cField046", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField046 = data[i];

                i = GetDataIndex("PointExStrings.cField047", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField047 = data[i];

                i = GetDataIndex("PointExStrings.cField048", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField048 = data[i];

                i = GetDataIndex("PointExStrings.cField049", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField049 = data[i];
            }

            if (HasFieldGroup("PointExStrings.cField05", importDefinitions))
            {
                i = GetDataIndex("PointExStrings.cField050", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField050 = data[i];

                i = GetDataIndex("PointExStrings.cField051", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField051 = data[i];

                i = GetDataIndex("PointExStrings.cField052", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField052 = data[i];

                i = GetDataIndex("PointExStrings.cField053", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField053 = data[i];

                i = GetDataIndex("PointExStrings.cField054", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField054 = data[i];

                i = GetDataIndex("PointExStrings.cField055", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField055 = data[i];

                i = GetDataIndex("PointExStrings.cField056", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField056 = data[i];

                i = GetDataIndex("PointExStrings.cField057", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField057 = data[i];

                i = GetDataIndex("PointExStrings.cField058", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField058 = data[i];

                i = GetDataIndex("PointExStrings.cField059", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.cField059 = data[i];
            }

            // cField060 sits outside every group check, so its lookup runs on every call whatever
            // HasFieldGroup reports for the other prefixes.
            i = GetDataIndex("PointExStrings.cField060", importDefinitions, out lastFieldProcessed);
            if (i > -1) ex.cField060 = data[i];

            // Zero ticks is the default DateTime, taken here to mean the record has never been
            // inserted. Only such a record gets nImportUID stamped with the current import.
            if (ex.tAddTime.Ticks == 0)
            {
                ex.nImportUID = nImportUID;
                i = GetDataIndex("PointExStrings.lActive", importDefinitions, out lastFieldProcessed);
                // lActive is parsed before Insert, so an unparsable value throws before anything
                // is written. Convert.ToInt32 returns 0 for a null string but throws on empty or
                // non-numeric text. The value 0 used for an unmapped column is never applied,
                // because the block below only runs when the column is mapped.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                // Insert writes the record with whatever lActive it already holds. The parsed flag
                // is applied afterwards with a separate Update.
                ex.Insert(db);

                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_EX_STRING_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("NEW_POINT_EX_STRING_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);

                // This is the same lookup as above, repeated to decide whether the follow-up
                // Update is needed. When lActive is mapped, a new record therefore produces two
                // log lines, one for creation and one for the update.
                i = GetDataIndex("PointExStrings.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    ex.lActive = lActive;
                    ex.Update(db);

                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_EX_STRING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_EX_STRING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                i = GetDataIndex("PointExStrings.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1) ex.lActive = Convert.ToInt32(data[i]);

                ex.Update(db);

                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_EX_STRING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_EX_STRING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
            }
            else
            {
                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_EX_STRING_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_EX_STRING_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
            }

            return ex;
        }

        /// <summary>
        /// Returns the PointReading for point p, identified by the text in its nReadingOrdinal
        /// column, with the mapped reading columns copied from data. The default asset a is used
        /// when the row maps no asset column. Insert, update and logging follow the same rules as
        /// SetPointExString.
        /// </summary>
        private static PointReading SetPointReading(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Point p, Asset a, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            missingTableField = string.Empty;

            // The ordinal column is required because the existing reading is looked up by it.
            // Missing it in the definition is an error, not a skipped field.
            int i = GetDataIndex("PointReadings.nReadingOrdinal", importDefinitions, out lastFieldProcessed);
            if (i == -1)
            {
                // missingTableField names the absent column so the caller can report which mapping
                // is needed before handling the exception.
                missingTableField = "PointReadings.nReadingOrdinal";
                throw new ApplicationException(L.__("POINT_READING_ORDINAL_MISSING_IN_DEFINITION_MSG", context));
            }

            // The definition check runs before the null-data check, so even a call with no row
            // still fails on a definition that lacks the ordinal mapping.
            if (data == null) return null;

            // i still holds the ordinal index here, so the raw ordinal text from data selects or
            // creates the reading for this point.
            PointReading r = FindOrMakePointReading(p.nPointUID, data[i], db, nImportUID);
            if (r == null) throw new ApplicationException(L.__("POINT_READING_NOT_DEFINED_ERROR_MSG", context));

            i = GetDataIndex("PointReadings.cReadingLabel", importDefinitions, out lastFieldProcessed);
            if (i > -1) r.cReadingLabel = data[i];

            i = GetDataIndex("PointReadings.cReadingType", importDefinitions, out lastFieldProcessed);
            if (i > -1) r.cReadingType = data[i];

            i = GetDataIndex("PointReadings.cReadingUnit", importDefinitions, out lastFieldProcessed);
            if (i > -1) r.cReadingUnit = data[i];

            // The default import type is fetched on every call, even when no asset column is
            // mapped and the value goes unused.
            Guid gImportTypeUID = FindDefaultImportTypeUID(db, nImportUID);

            i = GetDataIndex("PointReadings.nAssetUID", importDefinitions, out lastFieldProcessed);
            // A mapped asset column resolves its text through FindOrMakeAsset, which may create
            // the asset. Otherwise the reading is tied to the asset passed in as a.
            if (i > -1) r.nAssetUID = FindOrMakeAsset(gImportTypeUID, data[i], db, nImportUID, ref sbLog, true).nAssetUID;
            else r.nAssetUID = a.nAssetUID;

            i = GetDataIndex("PointReadings.nReading", importDefinitions, out lastFieldProcessed);
            if (i > -1)
            {
                // Blank or whitespace text gives a null reading. Other text is parsed with the
                // user's culture, so under a comma-decimal culture "1,5" becomes 1.5, while
                // unparsable text throws FormatException.
                r.nReading = string.IsNullOrWhiteSpace(data[i]) ? (double?)null : Convert.ToDouble(data[i], LocalizationService.GetUserCulture());
                // The format is looked up from the raw cell text, not the parsed number, and this
                // happens even when the reading was blank.
                r.nReadingFormatUID = FindFormat(data[i], db).nFormatUID;

                // The unit column is only considered inside this block, so a row that maps a unit
                // but no reading leaves nReadingUnitUID unchanged.
                i = GetDataIndex("PointReadings.nReadingUnitUID", importDefinitions, out lastFieldProcessed);
                if (i > -1) r.nReadingUnitUID = FindOrMakeUnit(data[i], db, nImportUID, ref sbLog, true).nUnitUID;
            }

            i = GetDataIndex("PointReadings.nReadingOrdinal", importDefinitions, out lastFieldProcessed);
            // The ordinal mapping was already confirmed above, so this branch always runs.
            // Whitespace clears the ordinal to null, and other text must parse as an integer or
            // Convert.ToInt32 throws.
            if (i > -1) r.nReadingOrdinal = string.IsNullOrWhiteSpace(data[i]) ? (int?)null : Convert.ToInt32(data[i]);

            i = GetDataIndex("PointReadings.tReadingDateTime", importDefinitions, out lastFieldProcessed);
            // An unmapped date column leaves any date already on the record as it was; a new
            // record gets no date. GetDateTime interprets the text using impSetup.
            if (i > -1) r.tReadingDateTime = GetDateTime(data[i], impSetup);
            else if (r.tAddTime.Ticks == 0) r.tReadingDateTime = null;

            // As with the ex-string record, zero ticks marks a reading that has not yet been
            // inserted. Only then is nImportUID stamped and Insert called.
            if (r.tAddTime.Ticks == 0)
            {
                r.nImportUID = nImportUID;
                i = GetDataIndex("PointReadings.lActive", importDefinitions, out lastFieldProcessed);
                // The flag is parsed before Insert, so bad lActive text aborts the row before the
                // reading is written. It is applied afterwards with a second Update only when the
                // column is mapped.
                int lActive = i > -1 ? Convert.ToInt32(data[i]) : 0;
                r.Insert(db);

                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_READING_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("NEW_POINT_READING_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);

                i = GetDataIndex("PointReadings.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1)
                {
                    r.lActive = lActive;
                    r.Update(db);

                    if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_READING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_READING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                i = GetDataIndex("PointReadings.lActive", importDefinitions, out lastFieldProcessed);
                if (i > -1) r.lActive = Convert.ToInt32(data[i]);

                r.Update(db);

                if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("POINT_READING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_READING_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
            }
            else if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("ITEM_FOUND_MSG"), "PointReadings", p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("ITEM_FOUND_MSG"), "PointReadings", p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);

            return r;
        }
    }
}

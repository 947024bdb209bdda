/*
 * Maps one import row onto the integer lField columns of the PointExLogical record tied to a given
 * Point, then inserts that record, updates it or leaves it unwritten. SetPointExLogical first gets
 * the record from FindOrMakePointExLogical, then asks GetDataIndex for the row position of each
 * column, using importDefinitions, and copies only the columns it finds. HasFieldGroup gates the
 * columns in blocks of ten, so a block with no mapped column is skipped as a whole. Two things
 * choose between Insert, Update and no write: whether tAddTime is still unset, and the setup's
 * lUpdateExistingData flag. Each outcome is logged through LogMessage when a log builder is
 * supplied.
 */
using System;
using System.Net.Mail;
using System.Text;
using System.Web;
using bravator;
using bravator.Models;


using Fluke.Calibration.DataTransfer;

using Microsoft.Data.SqlClient;


using GuidHelper;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Returns null when data is null; otherwise returns the record it found or made, after any
        /// write. p is dereferenced at once, and impSetup is dereferenced whenever the record
        /// already has an add time. Conversion errors propagate as exceptions to the caller, with
        /// lastFieldProcessed holding what GetDataIndex last reported.
        /// </summary>
        private static PointExLogical SetPointExLogical(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Point p, out string missingTableField, out string lastFieldProcessed, HttpContext context)
        {
            // Both out values must be assigned on every path, including the early null return
            // below, so they start empty before anything else runs.
            missingTableField = string.Empty;
            lastFieldProcessed = string.Empty;

            // A null row returns before any lookup or database access, so no record is fetched or
            // created for it.
            if (data == null)
                return null;

            // The record is looked up by the point's nPointUID, with nImportUID passed along. The
            // branch near the end treats a record whose tAddTime is still zero ticks as not yet
            // stored.
            PointExLogical ptExL = FindOrMakePointExLogical(p.nPointUID, db, nImportUID);

            // A null result aborts the method before any field is touched, so nothing from this
            // row is written.
            if (ptExL == null)
                throw new ApplicationException(L.__("POINT_EX_LOGICAL_NOT_DEFINED_ERROR_MSG", context));

            // Reused for every column. A non-negative value is used directly as a zero-based index
            // into data, and any value of -1 or lower means the column is not mapped, so no write
            // happens.
            int nI;

            // The prefix lField00 stands for lField001 through lField009. When HasFieldGroup
            // returns false for it, none of those nine columns is looked up or changed on the
            // record.
            if (HasFieldGroup("PointExLogicals.lField00", importDefinitions))
            {
                // Each lookup overwrites lastFieldProcessed, so if a conversion throws, the out
                // value reflects the lookup that ran last.
                nI = GetDataIndex("PointExLogicals.lField001", importDefinitions, out lastFieldProcessed);

                // A blank or whitespace-only cell stores null rather than 0, so a mapped empty
                // cell clears the column. Otherwise Convert.ToInt32 parses with the current
                // culture: " 42 " becomes 42, "4.5" throws FormatException and "3000000000" throws
                // OverflowException.
                if (nI > -1)
                    ptExL.lField001 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                // The lines that follow repeat the same lookup-then-convert pattern. A column
                // absent from the mapping keeps its current value, which differs from a mapped
                // blank cell, which sets null.
                nI = GetDataIndex("PointExLogicals.lField002", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField002 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField003", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField003 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField004", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField004 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField005", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField005 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField006", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField006 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField007", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField007 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField008", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField008 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField009", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField009 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);
            }

            // The prefix lField01 covers lField010 through lField019, with the same gating: an
            // unmatched prefix leaves all ten columns as they were.
            if (HasFieldGroup("PointExLogicals.lField01", importDefinitions))
            {
                // lField010 is the first column of this block. The index, blank and conversion
                // rules are the same as for lField001.
                nI = GetDataIndex("PointExLogicals.lField010", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField010 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField011", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField011 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField012", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField012 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField013", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField013 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField014", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField014 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField015", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField015 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField016", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField016 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField017", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField017 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField018", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField018 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField019", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField019 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);
            }

            // The prefix lField02 gates lField020 through lField029 in the same way as the earlier
            // blocks.
            if (HasFieldGroup("PointExLogicals.lField02", importDefinitions))
            {
                // If this cell is blank it stores null, and if it is non-numeric it throws,
                // exactly as in the first block.
                nI = GetDataIndex("PointExLogicals.lField020", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField020 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField021", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField021 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField022", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField022 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField023", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField023 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField024", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField024 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField025", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField025 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField026", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField026 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField027", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField027 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField028", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField028 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField029", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField029 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);
            }

            // The prefix lField03 gates lField030 through lField039.
            if (HasFieldGroup("PointExLogicals.lField03", importDefinitions))
            {
                // Each assignment in this block writes only to the in-memory record. No database
                // write happens until the Insert or Update further down.
                nI = GetDataIndex("PointExLogicals.lField030", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField030 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField031", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField031 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField032", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField032 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField033", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField033 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField034", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField034 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField035", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField035 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField036", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField036 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField037", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField037 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField038", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField038 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField039", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField039 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);
            }

            // The prefix lField04 gates lField040 through lField049.
            if (HasFieldGroup("PointExLogicals.lField04", importDefinitions))
            {
                nI = GetDataIndex("PointExLogicals.lField040", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField040 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField041", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField041 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField042", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField042 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField043", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField043 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField044", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField044 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField045", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField045 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField046", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField046 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField047", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField047 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField048", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField048 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField049", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField049 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);
            }

            // The prefix lField05 gates lField050 through lField059. It is the last prefix-gated
            // block.
            if (HasFieldGroup("PointExLogicals.lField05", importDefinitions))
            {
                // The same blank-to-null and parse-or-throw rule applies here as for every other
                // lField column.
                nI = GetDataIndex("PointExLogicals.lField050", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField050 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField051", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField051 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField052", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField052 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField053", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField053 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField054", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField054 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField055", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField055 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField056", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField056 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField057", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField057 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField058", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField058 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

                nI = GetDataIndex("PointExLogicals.lField059", importDefinitions, out lastFieldProcessed);

                if (nI > -1)
                    ptExL.lField059 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);
            }

            // lField060 sits outside any prefix block, so its lookup runs on every call. A
            // definition that lacks it just yields a negative index and no write.
            nI = GetDataIndex("PointExLogicals.lField060", importDefinitions, out lastFieldProcessed);

            // This column follows the same conversion as the grouped columns: whitespace gives
            // null, and any other text must parse as an int.
            if (nI > -1)
                ptExL.lField060 = string.IsNullOrWhiteSpace(data[nI]) ? (int?)null : Convert.ToInt32(data[nI]);

            // new DateTime(0) is zero ticks, equal to DateTime.MinValue. A record whose add time
            // was never set therefore takes this insert branch whatever lUpdateExistingData says,
            // and a record with any other tAddTime goes to the branches below.
            if (ptExL.tAddTime == new DateTime(0))
            {
                // Default record (i.e. doesn't exist in DB)

                ptExL.nImportUID = nImportUID;
                // The lookup result is reused on the next line to read lActive before Insert. A
                // mapped cell that is not an integer string throws there, before Insert, so no row
                // is written.
                nI = GetDataIndex("PointExLogicals.lActive", importDefinitions, out lastFieldProcessed);
                // For example, if lActive maps to index 3 and data[3] is "1", the local becomes 1.
                // If lActive is unmapped, it falls back to 0.
                int lActive = nI > -1 ? Convert.ToInt32(data[nI]) : 0;

                // Insert runs after all the lField values have been copied and nImportUID has been
                // stamped, so the new record carries those values and this import's id from its
                // first write.
                ptExL.Insert(db);

                // Logging is optional, and a null sbLog skips it. The point is named by
                // cPointDescription, falling back to cPointLabel only when the description is
                // null, not when it is an empty string.
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_EX_LOGICAL_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("NEW_POINT_EX_LOGICAL_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);

                // This repeats the lookup made before Insert. It sets lastFieldProcessed again and
                // decides whether a second write is needed.
                nI = GetDataIndex("PointExLogicals.lActive", importDefinitions, out lastFieldProcessed);

                // Only a new record with lActive mapped gets the follow-up write. Otherwise it
                // stays exactly as inserted, and only the creation message is logged.
                if (nI > -1)
                {
                    // This assigns the value converted before Insert, so the row is not read a
                    // second time.
                    ptExL.lActive = lActive;

                    // For a new record with lActive mapped, this Update is the second write after
                    // the Insert. Such a record also logs both the creation message and the update
                    // message.
                    ptExL.Update(db);

                    // The update message is logged with the same null-description fallback to
                    // cPointLabel as the creation message.
                    if (sbLog != null)
                        LogMessage(ref sbLog, string.Format(L.__("POINT_EX_LOGICAL_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_EX_LOGICAL_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
                }
            }
            else if (impSetup.lUpdateExistingData != 0)
            {
                // Update existing data

                nI = GetDataIndex("PointExLogicals.lActive", importDefinitions, out lastFieldProcessed);
                
                // In this branch the record already has an add time and lUpdateExistingData is
                // nonzero. lActive is replaced only when it is mapped, and here too a non-integer
                // cell throws before Update.
                if (nI > -1)
                    ptExL.lActive = Convert.ToInt32(data[nI]);

                // Update runs even when lActive is unmapped, because the lField columns copied
                // earlier may have changed on the record.
                ptExL.Update(db);

                // Each update path logs the same message key, so the log does not show whether
                // lActive itself changed.
                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("POINT_EX_LOGICAL_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_EX_LOGICAL_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
            }
            else
            {
				// Data already exists but set not to update

                if (sbLog != null)
                    LogMessage(ref sbLog, string.Format(L.__("POINT_EX_LOGICAL_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_EX_LOGICAL_FOUND_MSG"), p.cPointDescription ?? p.cPointLabel), nImportUID, percentComplete, session);
            }

            // The record is returned on all three paths. On the path with no update, the lField
            // values assigned above are on the returned object, but this method makes no Insert or
            // Update call for them.
            return ptExL;
        }
    }
}

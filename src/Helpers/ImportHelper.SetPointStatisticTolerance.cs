/*
 * Copies one parsed import row into the statistics record and the tolerance record attached to a
 * point, then stores each record. Both methods follow the same path: find or make the record for
 * the point, look up each mapped field by its "Table.Field" key in the import definitions, parse
 * the cell with the user's culture, resolve a format and optionally a unit for measured values,
 * and finally insert, update or only log. Which of those three happens depends on whether the
 * record is new and on the setup's lUpdateExistingData flag. Each GetDataIndex call rewrites
 * lastFieldProcessed, so its value after a return or an exception comes from the last lookup made.
 */
using System;
using System.Text;
using System.Web;
using System.DirectoryServices;
using bravator.Models;
using Fluke.Calibration.Encryption;
using bravator.Localization;
using System.Net.Sockets;

namespace bravator.Helpers
{
	public partial class ImportHelper
	{
		/// <summary>
		/// Fills a PointStatistic for point p from the row in data and returns it, or returns null
		/// when there is no row; the caller receives the record whether or not it was written to
		/// the database.
		/// </summary>
		private static PointStatistic SetPointStatistic(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Point p,
			out string missingTableField, out string lastFieldProcessed, HttpContext context)
		{
			// Out parameters must be assigned on every path, including the early null return just
			// below, so both start empty.
			missingTableField = string.Empty;
			lastFieldProcessed = string.Empty;
			// A null row returns before any lookup, so no statistics record is found or made for
			// the point.
			if (data == null)
				return null;
			// The record is either loaded for the point or newly built. A null result is treated
			// as a setup error and aborts this row with a localized message.
			PointStatistic ps = FindOrMakePointStatistic(p.nPointUID, db, nImportUID);
			if (ps == null)
				throw new ApplicationException(L.__("POINT_STATISTIC_NOT_DEFINED_ERROR_MSG", context));

			// GetDataIndex yields -1 when the definitions do not map this field, and the field is
			// then left untouched. Example: if the cell holds "1,5" and the user culture uses a
			// comma as its decimal separator, the parsed value is 1.5. A blank or whitespace-only
			// cell stores null instead of throwing.
			int iColumn = GetDataIndex("PointStatistics.nMaximumReference", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nMaximumReference = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				// FindFormat receives the raw cell text even when it was blank and the value
				// became null. The format id is always taken from its result.
				ps.nMaximumReferenceFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				// The unit column is looked up only inside this block, so a unit mapped without
				// its value column is ignored. iColumn is reused, so the value index is no longer
				// available after this lookup.
				iColumn = GetDataIndex("PointStatistics.nMaximumReferenceUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nMaximumReferenceUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			// The same value, format and unit pattern repeats for each measured quantity below; a
			// change to one pair usually belongs in all of them.
			iColumn = GetDataIndex("PointStatistics.nMaximumUUT", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nMaximumUUT = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nMaximumUUTFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nMaximumUUTUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nMaximumUUTUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nMinimumReference", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nMinimumReference = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nMinimumReferenceFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nMinimumReferenceUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nMinimumReferenceUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nMinimumUUT", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nMinimumUUT = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nMinimumUUTFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nMinimumUUTUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nMinimumUUTUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nReference2StandardDeviation", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nReference2StandardDeviation = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nReference2StandardDeviationFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nReference2StandardDeviationUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nReference2StandardDeviationUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nReferenceRaw2StandardDeviation", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nReferenceRaw2StandardDeviation = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nReferenceRaw2StandardDeviationFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nReferenceRaw2StandardDeviationUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nReferenceRaw2StandardDeviationUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nReferenceRawStandardDeviation", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nReferenceRawStandardDeviation = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nReferenceRawStandardDeviationFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nReferenceRawStandardDeviationUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nReferenceRawStandardDeviationUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nReferenceStandardDeviation", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nReferenceStandardDeviation = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nReferenceStandardDeviationFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nReferenceStandardDeviationUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nReferenceStandardDeviationUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nSampleRate", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nSampleRate = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nSampleRateFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nSampleRateUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nSampleRateUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nUUTRawStandardDeviation", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nUUTRawStandardDeviation = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nUUTRawStandardDeviationFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nUUTRawStandardDeviationUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nUUTRawStandardDeviationUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointStatistics.nUUTStandardDeviation", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				ps.nUUTStandardDeviation = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				ps.nUUTStandardDeviationFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointStatistics.nUUTStandardDeviationUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.nUUTStandardDeviationUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			// Sample counts carry no format or unit. Parsing uses Convert.ToInt32 without the user
			// culture, and a blank cell stores null.
			iColumn = GetDataIndex("PointStatistics.nNumberOfSamplesReference", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				ps.nNumberOfSamplesReference = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToInt32(data[iColumn]) : (int?)null);
			// There is no blank check here, so an empty or whitespace cell makes Convert.ToInt32
			// throw FormatException. A null cell gives 0.
			iColumn = GetDataIndex("PointStatistics.nNumberOfSamplesUUT", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				ps.nNumberOfSamplesUUT = Convert.ToInt32(data[iColumn]);
			iColumn = GetDataIndex("PointStatistics.nNumberOfSamplesDiscarded", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				ps.nNumberOfSamplesDiscarded = Convert.ToInt32(data[iColumn]);
			// The chi-squared value is parsed like the measured values, but it has no format or
			// unit column.
			iColumn = GetDataIndex("PointStatistics.nChiSquared", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				ps.nChiSquared = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
			// lNoisy and lReliable are stored as integers, so the cell must hold an integer such
			// as 0 or 1; text like "true" throws.
			iColumn = GetDataIndex("PointStatistics.lNoisy", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				ps.lNoisy = Convert.ToInt32(data[iColumn]);
			iColumn = GetDataIndex("PointStatistics.lReliable", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				ps.lReliable = Convert.ToInt32(data[iColumn]);

			// A zero add time (default DateTime) is taken as a record that was made rather than
			// loaded, so it needs an insert.
			if (ps.tAddTime.Ticks == 0) {
				// Only new records are stamped with this import's id; existing records keep the id
				// they already had.
				ps.nImportUID = nImportUID;
				iColumn = GetDataIndex("PointStatistics.lActive", importDefinitions, out lastFieldProcessed);
				// lActive is parsed before the insert, so a bad cell throws before anything is
				// written. It defaults to 0 when unmapped, but that default is never applied.
				int lActive = iColumn > -1 ? Convert.ToInt32(data[iColumn]) : 0;
				// The insert runs before lActive is set, so the record is first stored with
				// whatever lActive it was created with.
				ps.Insert(db);
				if (sbLog != null)
					LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_STATISTIC_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("NEW_POINT_STATISTIC_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel),
						nImportUID, percentComplete, session, "");
				// The lookup is repeated because iColumn may have been rewritten. When lActive is
				// mapped, the new record gets a second write through Update, and a second
				// "updated" message follows the "created" one.
				iColumn = GetDataIndex("PointStatistics.lActive", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1) {
					ps.lActive = lActive;
					ps.Update(db);
					if (sbLog != null)
						LogMessage(ref sbLog, string.Format(L.__("POINT_STATISTIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_STATISTIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel),
							nImportUID, percentComplete, session, "");
				}
			} else if (impSetup.lUpdateExistingData != 0) {
				// Existing records are written back only when the import setup allows updating
				// existing data; lActive is applied in the same Update as the other fields.
				iColumn = GetDataIndex("PointStatistics.lActive", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					ps.lActive = Convert.ToInt32(data[iColumn]);
				// One Update writes every field set above, including null values parsed from blank
				// cells.
				ps.Update(db);
				if (sbLog != null)
					LogMessage(ref sbLog, string.Format(L.__("POINT_STATISTIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_STATISTIC_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel),
						nImportUID, percentComplete, session, "");
			} else {
				// When updates are not allowed, field changes made above stay in memory only and
				// are not saved here; the log just notes that the record was found.
				if (sbLog != null)
					LogMessage(ref sbLog, string.Format(L.__("POINT_STATISTIC_FOUND_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_STATISTIC_FOUND_FOR_MSG"), p.cPointDescription ?? p.cPointLabel),
						nImportUID, percentComplete, session, "");
			}
			// The record is returned in all three branches, so the caller cannot tell from the
			// result whether it was inserted, updated or left unsaved.
			return ps;
		}

		/// <summary>
		/// Fills a PointTolerance for point p from the row, in the same way as SetPointStatistic,
		/// and returns it. It returns null when there is no row.
		/// </summary>
		private static PointTolerance SetPointTolerance(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Point p,
			out string missingTableField, out string lastFieldProcessed, HttpContext context)
		{
			// Both out parameters are assigned first so that the early return below compiles.
			missingTableField = string.Empty;
			lastFieldProcessed = string.Empty;
			// Without a row, nothing is looked up or created for the point.
			if (data == null)
				return null;
			// A null record aborts the row with a localized message; otherwise the record is
			// either loaded or newly built.
			PointTolerance pt = FindOrMakePointTolerance(p.nPointUID, db, nImportUID);
			if (pt == null)
				throw new ApplicationException(L.__("POINT_TOLERANCE_NOT_DEFINED_ERROR_MSG", context));

			// Each measured tolerance value has a value column, a format taken from the raw cell,
			// and an optional unit. Blank cells become null; other text is parsed with the user
			// culture.
			int iColumn = GetDataIndex("PointTolerances.nError", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				pt.nError = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				// The format comes from the unparsed cell text, so it is set even when the value
				// became null.
				pt.nErrorFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				// The unit lookup happens only when the value column is mapped; iColumn is then
				// reused for the unit index.
				iColumn = GetDataIndex("PointTolerances.nErrorUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					pt.nErrorUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			// The reference tolerance follows the same value, format and unit pattern as the error
			// above.
			iColumn = GetDataIndex("PointTolerances.nReferenceTolerance", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				pt.nReferenceTolerance = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				pt.nReferenceToleranceFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointTolerances.nReferenceToleranceUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					pt.nReferenceToleranceUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			// The next four blocks repeat the pattern for the tolerance, tolerance error, negative
			// tolerance and positive tolerance.
			iColumn = GetDataIndex("PointTolerances.nTolerance", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				pt.nTolerance = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				pt.nToleranceFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointTolerances.nToleranceUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					pt.nToleranceUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointTolerances.nToleranceError", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				pt.nToleranceError = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				pt.nToleranceErrorFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointTolerances.nToleranceErrorUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					pt.nToleranceErrorUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointTolerances.nToleranceNegative", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				pt.nToleranceNegative = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				pt.nToleranceNegativeFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointTolerances.nToleranceNegativeUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					pt.nToleranceNegativeUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			iColumn = GetDataIndex("PointTolerances.nTolerancePositive", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1) {
				pt.nTolerancePositive = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
				pt.nTolerancePositiveFormatUID = FindFormat(data[iColumn], db).nFormatUID;

				iColumn = GetDataIndex("PointTolerances.nTolerancePositiveUnitUID", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					pt.nTolerancePositiveUnitUID = FindOrMakeUnit(data[iColumn], db, nImportUID, ref sbLog, true).nUnitUID;
			}
			// The tolerance reference is text, so the cell is stored as is, with no trimming,
			// parsing, format or unit.
			iColumn = GetDataIndex("PointTolerances.cToleranceReference", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.cToleranceReference = data[iColumn];
			// The percentage fields below have only a value: no format or unit is resolved. Blank
			// cells store null.
			iColumn = GetDataIndex("PointTolerances.nFullScaleErrorPercent", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.nFullScaleErrorPercent = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
			iColumn = GetDataIndex("PointTolerances.nFullScaleErrorReferencePercent", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.nFullScaleErrorReferencePercent = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
			iColumn = GetDataIndex("PointTolerances.nReadingErrorPercent", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.nReadingErrorPercent = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
			iColumn = GetDataIndex("PointTolerances.nReadingErrorReferencePercent", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.nReadingErrorReferencePercent = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
			// The tolerance error percent is separate from nToleranceError above, which has its
			// own format and unit.
			iColumn = GetDataIndex("PointTolerances.nToleranceErrorPercent", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.nToleranceErrorPercent = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
			iColumn = GetDataIndex("PointTolerances.nSetErrorPercent", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.nSetErrorPercent = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);
			// This is the last mapped field before the save decision, so a parse failure here
			// leaves lastFieldProcessed set by this lookup.
			iColumn = GetDataIndex("PointTolerances.nSetFullScaleErrorPercent", importDefinitions, out lastFieldProcessed);
			if (iColumn > -1)
				pt.nSetFullScaleErrorPercent = (!String.IsNullOrWhiteSpace(data[iColumn]) ? Convert.ToDouble(data[iColumn], LocalizationService.GetUserCulture()) : (double?)null);

			// A zero add time marks a newly made record that must be inserted rather than updated.
			if (pt.tAddTime.Ticks == 0) {
				// The import id is set only on new tolerances.
				pt.nImportUID = nImportUID;
				// lActive is read before the insert and falls back to 0 when unmapped; it is
				// applied only if the column is mapped.
				iColumn = GetDataIndex("PointTolerances.lActive", importDefinitions, out lastFieldProcessed);
				int lActive = iColumn > -1 ? Convert.ToInt32(data[iColumn]) : 0;
				// The record is stored before its active flag is set, which is why a later Update
				// may follow.
				pt.Insert(db);
				if (sbLog != null)
					LogMessage(ref sbLog, string.Format(L.__("NEW_POINT_TOLERANCE_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("NEW_POINT_TOLERANCE_CREATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel),
						nImportUID, percentComplete, session, "");
				// The second lookup recovers the lActive index because iColumn may have changed. A
				// mapped flag costs a second write and a second log line.
				iColumn = GetDataIndex("PointTolerances.lActive", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1) {
					pt.lActive = lActive;
					pt.Update(db);
					if (sbLog != null)
						LogMessage(ref sbLog, string.Format(L.__("POINT_TOLERANCE_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_TOLERANCE_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel),
							nImportUID, percentComplete, session, "");
				}
			} else if (impSetup.lUpdateExistingData != 0) {
				// Existing tolerances are saved only when the setup allows updating existing data.
				iColumn = GetDataIndex("PointTolerances.lActive", importDefinitions, out lastFieldProcessed);
				if (iColumn > -1)
					pt.lActive = Convert.ToInt32(data[iColumn]);
				// Update writes every field assigned above, not only the active flag.
				pt.Update(db);
				if (sbLog != null)
					LogMessage(ref sbLog, string.Format(L.__("POINT_TOLERANCE_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("POINT_TOLERANCE_UPDATED_FOR_MSG"), p.cPointDescription ?? p.cPointLabel),
						nImportUID, percentComplete, session, "");
			} else {
				// Unlike the statistics branch, the found message is the generic item text, with
				// the table name passed as its first argument and the point name as its second.
				if (sbLog != null)
					LogMessage(ref sbLog, string.Format(L.__("ITEM_FOUND_MSG"), "PointTolerances", p.cPointDescription ?? p.cPointLabel), string.Format(L.GetEN("ITEM_FOUND_MSG"), "PointTolerances", p.cPointDescription ?? p.cPointLabel),
						nImportUID, percentComplete, session, "");
			}
			// The tolerance is returned even when it was found but not saved, so in-memory changes
			// may differ from the stored row.
			return pt;
		}
	}
}

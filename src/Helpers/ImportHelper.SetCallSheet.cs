/*
 * Fills one work order (CallSheet) from a single imported row, where a definition string maps
 * "CallSheets.<column>" names to positions in the data array. SetCallSheet first finds or creates
 * the record, keyed by call sheet number or, if that column is not mapped, by maintenance date. It
 * then walks the known columns one at a time; a column missing from the definition leaves that
 * property as it was. Linked records such as facilities, categories, procedures, users, job
 * numbers and invoices are resolved through FindOrMake helpers that share the data context, import
 * id and log builder. A zero tAddTime marks a record that is not saved yet: it gets the default
 * import facility, is inserted, and may be deactivated afterwards, while existing records are
 * updated only when the import setup allows it.
 */
using System;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.SessionState;
using bravator.Models;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Text;
using System.Data;
using System.Data.SqlTypes;
using System.Net.Mail;

using System.Data.Services.Client;
using Fluke.Calibration.Logger;
using Fluke.Calibration.DataTransfer;
using GuidHelper;
using Microsoft.Data.SqlClient;


namespace bravator.Helpers
{
	public partial class ImportHelper
	{
		#region CallSheets

		/// <summary>
		/// Each GetDataIndex call overwrites lastFieldProcessed. Because out parameters write
		/// straight to the caller's variable, after an exception the caller still holds the name of
		/// the last field looked up. That makes it usable for reporting which column failed.
		/// </summary>
		private static CallSheet SetCallSheet(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, 
				short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, Asset a, 
				out string missingTableField, out string lastFieldProcessed, HttpContext context)
		{
			// Exactly one of these two keys is filled before FindOrMakeCallSheet runs: the number
			// when its column is mapped, otherwise the parsed maintenance date.
			DateTime? date_time = null;
			string cCallSheetNumber = null;
			// Stays empty unless the definition lacks both key columns. In that case it names
			// tMaintDate so the caller can report which field is missing.
			missingTableField = String.Empty;

			// A call sheet number column takes priority as the lookup key. tMaintDate is consulted
			// only when no number column is mapped.
			int index = ImportHelper.GetDataIndex("CallSheets.cCallSheetNumber", importDefinitions, out lastFieldProcessed);
			bool bCallSheetNumberExists = (index != -1);
			if (!bCallSheetNumberExists)//CallSheetNumber is not in the callsheets declaration
			{
				index = ImportHelper.GetDataIndex("CallSheets.tMaintDate", importDefinitions, out lastFieldProcessed);
				if (index == -1)
				{
					missingTableField = "CallSheets.tMaintDate";
					// The definition is checked before the null-data test below, so a definition
					// without either key column throws even when no row is supplied.
					throw new ApplicationException(L.__("WORK_ORDER_MAINT_DATE_MISSING_IN_DEFINITION_MSG", context));
				}
			}
			// With a usable definition and no row, the method returns null without touching the
			// database.
			if (data == null) return null;

			// index still points to whichever key column was found above, so this reads either the
			// number cell or the date cell.
			if (bCallSheetNumberExists)
				cCallSheetNumber = data[index];
			else
				date_time = ImportHelper.GetDateTime(data[index], impSetup);

			bool bCallSheetCreated;

			// bCallSheetCreated is read again only by the signature rules further down.
			CallSheet cs = ImportHelper.FindOrMakeCallSheet(a, date_time, cCallSheetNumber, db, nImportUID, ref sbLog, out bCallSheetCreated, false);

			if (cs == null)
				throw new ApplicationException(L.__("WORK_ORDER_NOT_DEFINED_ERROR_MSG", context));

			// The type is copied from the asset on every call, so existing records take the
			// asset's current type. The procedure-default lookup below depends on this value.
			cs.nTypeUID = a.nTypeUID;

			// Facility columns are resolved by name through FindOrMakeFacility. The import setup's
			// update flag is passed on so the helper can decide whether to change an existing
			// facility.
			index = ImportHelper.GetDataIndex("CallSheets.nFacilityUID", importDefinitions, out lastFieldProcessed);
			if (index > -1)
				cs.nFacilityUID = ImportHelper.FindOrMakeFacility(data[index], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, true, false, false, true).nFacilityUID;
			else
			{
				// if we are importing data that has no info about location, set location to the default import facility
				if (cs.tAddTime.Ticks == 0) 
				{
					// Only a record that has never been saved falls back to the default import
					// facility. Existing records keep their current facility when the column is
					// absent.
					cs.nFacilityUID = ImportHelper.FindDefaultImportFacilityUID(db, nImportUID);
				}
			}

			// The department is also resolved through FindOrMakeFacility, but it gets no default
			// when the column is missing.
			index = ImportHelper.GetDataIndex("CallSheets.nDepartmentUID", importDefinitions, out lastFieldProcessed);
			if (index > -1)
				cs.nDepartmentUID = ImportHelper.FindOrMakeFacility(data[index], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, true, false, false, true).nFacilityUID;

			index = ImportHelper.GetDataIndex("CallSheets.nWorkingFacilityUID", importDefinitions, out lastFieldProcessed);
            if (index > -1)
                cs.nWorkingFacilityUID = ImportHelper.FindOrMakeFacility(data[index], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, true, false, false, true).nFacilityUID;
            else
            {
				// Same new-record-only fallback as the facility above, applied to the working
				// facility.
				if (cs.tAddTime.Ticks == 0) // if we are importing data that has no info about location, set location to the default import facility
					cs.nWorkingFacilityUID = ImportHelper.FindDefaultImportFacilityUID(db, nImportUID);
			}
			index = ImportHelper.GetDataIndex("CallSheets.nOwningLabUID", importDefinitions, out lastFieldProcessed);
            if (index > -1)
            {
                cs.nOwningLabUID = ImportHelper.FindOrMakeFacility(data[index], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, true, false, false, true).nFacilityUID;
            }
            else
            {
				// Same fallback for the owning lab.
				if (cs.tAddTime.Ticks == 0) // if we are importing data that has no info about location, set location to the default import facility
					cs.nOwningLabUID = ImportHelper.FindDefaultImportFacilityUID(db, nImportUID);
			}
			
			index = ImportHelper.GetDataIndex("CallSheets.nCategoryUID", importDefinitions, out lastFieldProcessed);

			if (index > -1)
			{
				// A blank or whitespace category cell is skipped entirely, which also skips the
				// subcategory column.
				if ((data[index] != null) && (data[index].Trim().Length != 0))
				{
					Category category = ImportHelper.FindOrMakeCategory(data[index], "Callsheets", db, nImportUID, ref sbLog, true);
					cs.nCategoryUID = category.nCategoryUID;
					// The subcategory is looked up only inside a non-blank category and is created
					// under that category. A subcategory cell with no category therefore has no
					// effect.
					index = ImportHelper.GetDataIndex("CallSheets.nSubCategoryUID", importDefinitions, out lastFieldProcessed);

					if (index > -1)
					{
						if ((data[index] != null) && (data[index].Trim().Length != 0))
						{
							cs.nSubCategoryUID = ImportHelper.FindOrMakeSubCategory(data[index], db, nImportUID, ref sbLog, category, true).nSubCategoryUID;
						}
					}
				}

			}

			index = ImportHelper.GetDataIndex("CallSheets.nProcedureUID", importDefinitions, out lastFieldProcessed);
			if (index > -1)
			{
				// FindOrMakeProcedure supplies the procedure id. The type-procedure default is
				// linked only when GuidHandler.IsExistingRecord accepts that id, and it pairs with
				// nTypeUID set from the asset earlier.
				cs.nProcedureUID = FindOrMakeProcedure(data[index], db, nImportUID, ref sbLog, true).nProcedureUID;
				if (GuidHandler.IsExistingRecord(cs.nProcedureUID))
					cs.nTypeProcedureDefaultUID = FindOrMakeTypeProcedureDefault(cs.nTypeUID, cs.nProcedureUID.Value, db, nImportUID, ref sbLog, true).nTypeProcedureDefaultUID;
			}

			// The assigned technician and the technician are each resolved to a user id through
			// FindOrMakeUser.
			index = ImportHelper.GetDataIndex("CallSheets.nAssignedTechUID", importDefinitions, out lastFieldProcessed);
			if (index > -1)
				cs.nAssignedTechUID = ImportHelper.FindOrMakeUser(data[index], db, nImportUID, ref sbLog, true).nUserUID;

			index = ImportHelper.GetDataIndex("CallSheets.nTechnicianUID", importDefinitions, out lastFieldProcessed);
			if (index > -1)
				cs.nTechnicianUID = ImportHelper.FindOrMakeUser(data[index], db, nImportUID, ref sbLog, true).nUserUID;

			bool bDoSetTech = false;
			bool bDoSetQC = false;
			// IncludesField only tests whether a column is mapped. These two flags decide which
			// approvals are written below.
			bool bSetTechIncluded = ImportHelper.IncludesField("CallSheets.nTechnicianApprovedByUID", importDefinitions);
			bool bSetQcIncluded = ImportHelper.IncludesField("CallSheets.nQCApprovedByUID", importDefinitions);

			// Outcomes: both columns mapped sets tech and QC. QC only on a newly created work
			// order logs that the tech signature is absent and sets neither. QC only on an
			// existing work order that already has a tech approval sets QC alone. QC only with no
			// tech approval logs the missing signature and sets neither. Tech only sets tech. The
			// trailing else-if belongs to the outer if, because the inner if/else chain is a
			// single statement.
			if (bSetQcIncluded)
				if (bSetTechIncluded)
					bDoSetTech = bDoSetQC = true;
				else if (bCallSheetCreated)
					LogMessage(ref sbLog, String.Format(L.__("IMPORT_TECH_SIGNATURE_NOT_INCLUDED_MSG"), cs.cCallSheetNumber),
						String.Format(L.GetEN("IMPORT_TECH_SIGNATURE_NOT_INCLUDED_MSG"), cs.cCallSheetNumber), nImportUID);
				else if (cs.nTechnicianApprovedByUID.HasValue)
					bDoSetQC = true;
				else
					LogMessage(ref sbLog, String.Format(L.__("IMPORT_MISSING_TECH_SIGNATURE_MSG"), cs.cCallSheetNumber),
						String.Format(L.GetEN("IMPORT_MISSING_TECH_SIGNATURE_MSG"), cs.cCallSheetNumber), nImportUID);
			else if (bSetTechIncluded)
				bDoSetTech = true;

			if (bDoSetTech)
			{
				index = ImportHelper.GetDataIndex("CallSheets.nTechnicianApprovedByUID", importDefinitions, out lastFieldProcessed);
				// IncludesField reported this column as mapped, so the index comes from the same
				// definition.
				bravator.Models.User tech = ImportHelper.FindOrMakeUser(data[index], db, nImportUID, ref sbLog, true);

				// Before the approver is replaced, the current user's name and the new username
				// are logged in both the localized and the English form.
				if (cs.nTechnicianApprovedByUID.HasValue)
				{
					string techCurrentName = UserHelper.GetUserNameFromUID(cs.nTechnicianApprovedByUID);
					LogMessage(ref sbLog, String.Format(L.__("IMPORT_REPLACE_FIELD_MSG"), "CallSheets.nTechnicianApprovedByUID",
						cs.cCallSheetNumber, techCurrentName, tech.cUsername), String.Format(L.GetEN("IMPORT_REPLACE_FIELD_MSG"),
							"CallSheets.nTechnicianApprovedByUID", cs.cCallSheetNumber, techCurrentName, tech.cUsername), nImportUID);
				}

				cs.nTechnicianApprovedByUID = tech.nUserUID;
				// Every path below leaves tTechnicianApprovedDate set. A missing column, or a cell
				// that GetDateTime turns into null, falls back to DateTime.Now and is logged.
				index = ImportHelper.GetDataIndex("CallSheets.tTechnicianApprovedDate", importDefinitions, out lastFieldProcessed);
				if (index > -1)
				{
					DateTime? newDate = ImportHelper.GetDateTime(data[index], impSetup);

					if (!newDate.HasValue)
					{
						LogMessage(ref sbLog, String.Format(L.__("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tTechnicianApprovedDate",
							cs.cCallSheetNumber), String.Format(L.GetEN("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tTechnicianApprovedDate",
								cs.cCallSheetNumber), nImportUID);

						newDate = DateTime.Now;
					}

					if (cs.tTechnicianApprovedDate.HasValue)
					{
						// Builds the old value as short date, a space and short time for the
						// replacement message.
						string techCurrentDate = (cs.tTechnicianApprovedDate.HasValue ? cs.tTechnicianApprovedDate.Value.ToShortDateString() : null) + " " + (cs.tTechnicianApprovedDate.HasValue ? cs.tTechnicianApprovedDate.Value.ToShortTimeString() : null);

						LogMessage(ref sbLog, String.Format(L.__("IMPORT_REPLACE_FIELD_MSG"), "CallSheets.tTechnicianApprovedDate",
							cs.cCallSheetNumber, techCurrentDate, newDate), String.Format(L.GetEN("IMPORT_REPLACE_FIELD_MSG"),
								"CallSheets.tTechnicianApprovedDate", cs.cCallSheetNumber, techCurrentDate, newDate), nImportUID);
					}

					cs.tTechnicianApprovedDate = newDate;
				}
				else
				{
					LogMessage(ref sbLog, String.Format(L.__("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tTechnicianApprovedDate",
						cs.cCallSheetNumber), String.Format(L.GetEN("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tTechnicianApprovedDate",
							cs.cCallSheetNumber), nImportUID);

					// The approved-date column is not mapped, so the current time is stamped and
					// the gap is logged.
					cs.tTechnicianApprovedDate = DateTime.Now;
				}
			}

			if (bDoSetQC)
			{
				// Mirrors the technician block: it resolves the QC user, logs any replacement, and
				// always leaves tQCApprovedDate set.
				index = ImportHelper.GetDataIndex("CallSheets.nQCApprovedByUID", importDefinitions, out lastFieldProcessed);
				bravator.Models.User qc = ImportHelper.FindOrMakeUser(data[index], db, nImportUID, ref sbLog, true);

				if (cs.nQCApprovedByUID.HasValue)
				{
					string qcCurrentName = UserHelper.GetUserNameFromUID(cs.nQCApprovedByUID);
					LogMessage(ref sbLog, String.Format(L.__("IMPORT_REPLACE_FIELD_MSG"), "CallSheets.nQCApprovedByUID", cs.cCallSheetNumber,
						qcCurrentName, qc.cUsername), String.Format(L.GetEN("IMPORT_REPLACE_FIELD_MSG"), "CallSheets.nQCApprovedByUID",
							cs.cCallSheetNumber, qcCurrentName, qc.cUsername), nImportUID);
				}

				cs.nQCApprovedByUID = qc.nUserUID;
				index = ImportHelper.GetDataIndex("CallSheets.tQCApprovedDate", importDefinitions, out lastFieldProcessed);
				if (index > -1)
				{
					DateTime? newDate = ImportHelper.GetDateTime(data[index], impSetup);

					if (!newDate.HasValue)
					{
						LogMessage(ref sbLog, String.Format(L.__("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tQCApprovedDate",
							cs.cCallSheetNumber), String.Format(L.GetEN("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tQCApprovedDate",
								cs.cCallSheetNumber), nImportUID);

						// An unparseable or blank QC date becomes the current time, after a log
						// entry.
						newDate = DateTime.Now;
					}

					if (cs.tQCApprovedDate.HasValue)
					{
						string qcCurrentDate = (cs.tQCApprovedDate.HasValue ? cs.tQCApprovedDate.Value.ToShortDateString() : null) + " " + (cs.tQCApprovedDate.HasValue ? cs.tQCApprovedDate.Value.ToShortTimeString() : null);

						LogMessage(ref sbLog, String.Format(L.__("IMPORT_REPLACE_FIELD_MSG"), "CallSheets.tQCApprovedDate",
							cs.cCallSheetNumber, qcCurrentDate, newDate), String.Format(L.GetEN("IMPORT_REPLACE_FIELD_MSG"),
								"CallSheets.tQCApprovedDate", cs.cCallSheetNumber, qcCurrentDate, newDate), nImportUID);
					}

					cs.tQCApprovedDate = newDate;
				}
				else
				{
					LogMessage(ref sbLog, String.Format(L.__("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tQCApprovedDate",
						cs.cCallSheetNumber), String.Format(L.GetEN("IMPORT_MISSING_NULL_VALUE_MSG"), "CallSheets.tQCApprovedDate",
							cs.cCallSheetNumber), nImportUID);

					// The QC date column is absent, so the current time is used and logged.
					cs.tQCApprovedDate = DateTime.Now;
				}
			}

			// The user who returned the item is resolved like the other user columns.
			index = ImportHelper.GetDataIndex("CallSheets.nReturnedByUID", importDefinitions, out lastFieldProcessed);
			if (index > -1)
				cs.nReturnedByUID = ImportHelper.FindOrMakeUser(data[index], db, nImportUID, ref sbLog, true).nUserUID;

			index = ImportHelper.GetDataIndex("CallSheets.nSubContractorUID", importDefinitions, out lastFieldProcessed);
			if (index > -1)
                cs.nSubContractorUID = FindOrMakeFacility(data[index], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false,false,false,true,true).nFacilityUID;

			index = ImportHelper.GetDataIndex("CallSheets.nJobNumberUID", importDefinitions, out lastFieldProcessed);
            if (index > -1)
                cs.nJobNumberUID = ImportHelper.FindOrMakeJobNumber(data[index], db, nImportUID, ref sbLog, true).nJobNumberUID;

            index = ImportHelper.GetDataIndex("CallSheets.nInvoiceUID", importDefinitions, out lastFieldProcessed);
            // The invoice lookup receives cs.nFacilityUID, so it must run after the facility
            // columns above have been applied.
            if (index > -1)
                cs.nInvoiceUID = ImportHelper.FindOrMakeInvoice(data[index], db, nImportUID, ref sbLog, cs.nFacilityUID, true).nInvoiceUID;

			index = ImportHelper.GetDataIndex("CallSheets.nSubContHours", importDefinitions, out lastFieldProcessed);
			// Money and hour columns map a blank cell to null. Any other text goes through
			// Convert.ToDecimal with the current culture; for example "12.5" gives 12.5 under an
			// invariant-style culture, and non-numeric text throws.
			if (index > -1) cs.nSubContHours = string.IsNullOrWhiteSpace(data[index]) ? (decimal?)null : Convert.ToDecimal(data[index]);

			index = ImportHelper.GetDataIndex("CallSheets.nSubContCost", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.nSubContCost = string.IsNullOrWhiteSpace(data[index]) ? (decimal?)null : Convert.ToDecimal(data[index]);

			index = ImportHelper.GetDataIndex("CallSheets.nSubContLabCost", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.nSubContLabCost = string.IsNullOrWhiteSpace(data[index]) ? (decimal?)null : Convert.ToDecimal(data[index]);

			index = ImportHelper.GetDataIndex("CallSheets.nCost", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.nCost = string.IsNullOrWhiteSpace(data[index]) ? (decimal?)null : Convert.ToDecimal(data[index]);

			index = ImportHelper.GetDataIndex("CallSheets.nAllocated", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.nAllocated = string.IsNullOrWhiteSpace(data[index]) ? (decimal?)null : Convert.ToDecimal(data[index]);

			index = ImportHelper.GetDataIndex("CallSheets.nAllocatedParts", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.nAllocatedParts = string.IsNullOrWhiteSpace(data[index]) ? (decimal?)null : Convert.ToDecimal(data[index]);

			index = ImportHelper.GetDataIndex("CallSheets.cContactInfo", importDefinitions, out lastFieldProcessed);
			// Free-text columns like this one are copied verbatim, including null or empty cells.
			if (index > -1) cs.cContactInfo = data[index];

			index = ImportHelper.GetDataIndex("CallSheets.cInitialCondition", importDefinitions, out lastFieldProcessed);
			// Coded columns such as condition, service reason, sticker type, interval unit and
			// area go through GetEnglishLookupValueOrDefault with table and column names, instead
			// of being copied directly.
			if (index > -1) cs.cInitialCondition = ImportHelper.GetEnglishLookupValueOrDefault(db, context, "CallSheets", "cInitialCondition", data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.cServiceReason", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cServiceReason = ImportHelper.GetEnglishLookupValueOrDefault(db, context, "CallSheets", "cServiceReason", data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.cCallSheetType", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cCallSheetType = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cStickerType", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cStickerType = ImportHelper.GetEnglishLookupValueOrDefault(db, context, "CallSheets", "cStickerType", data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.cCallSheetStatus", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cCallSheetStatus = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cCallSheetNumber", importDefinitions, out lastFieldProcessed);
			// This branch runs only when the number column is mapped, which means the number was
			// the lookup key. It writes back the same cell.
			if (index > -1) cs.cCallSheetNumber = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cCertificationNumber", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cCertificationNumber = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cInterval", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cInterval = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cIntervalUOM", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cIntervalUOM = ImportHelper.GetEnglishLookupValueOrDefault(db, context, "CallSheets", "cIntervalUOM", data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.cTemperature", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cTemperature = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cTemperatureUOM", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cTemperatureUOM = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cHumidity", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cHumidity = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cHumidityUOM", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cHumidityUOM = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cPressure", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cPressure = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cPressureUOM", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cPressureUOM = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cLocation", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cLocation = data[index];

			index = ImportHelper.GetDataIndex("CallSheets.cArea", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cArea = ImportHelper.GetEnglishLookupValueOrDefault(db, context, "CallSheets", "cArea", data[index]);
			
            index = ImportHelper.GetDataIndex("CallSheets.cCertFormat", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cCertFormat = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cWorkOrderResults", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cWorkOrderResults = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.cReturnedTo", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.cReturnedTo = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.tOpenDate", importDefinitions, out lastFieldProcessed);
			// Date columns are parsed with the import setup's rules through GetDateTime and may
			// come out null.
			if (index > -1) cs.tOpenDate = ImportHelper.GetDateTime(data[index], impSetup);
            
			index = ImportHelper.GetDataIndex("CallSheets.tRequiredDate", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.tRequiredDate = ImportHelper.GetDateTime(data[index], impSetup);
            
			index = ImportHelper.GetDataIndex("CallSheets.tDelayDate", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.tDelayDate = ImportHelper.GetDateTime(data[index], impSetup);
            
			index = ImportHelper.GetDataIndex("CallSheets.tMaintDate", importDefinitions, out lastFieldProcessed);
			// When the record was keyed by date, this re-applies the same cell that served as the
			// key.
			if (index > -1) cs.tMaintDate = ImportHelper.GetDateTime(data[index], impSetup);
            
			index = ImportHelper.GetDataIndex("CallSheets.tMaintNextDate", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.tMaintNextDate = ImportHelper.GetDateTime(data[index], impSetup);
            
			index = ImportHelper.GetDataIndex("CallSheets.tClosedDate", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.tClosedDate = ImportHelper.GetDateTime(data[index], impSetup);
            
			index = ImportHelper.GetDataIndex("CallSheets.tReturnedDate", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.tReturnedDate = ImportHelper.GetDateTime(data[index], impSetup);
            
			index = ImportHelper.GetDataIndex("CallSheets.nQuantity", importDefinitions, out lastFieldProcessed);
			// Integer columns map blank to null. Otherwise Convert.ToInt32 parses whole numbers
			// only, so "3" gives 3 and "3.5" throws.
			if (index > -1) cs.nQuantity = string.IsNullOrWhiteSpace(data[index]) ? (int?)null : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.nPriority", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.nPriority = string.IsNullOrWhiteSpace(data[index]) ? (int?)null : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.nTechnicianPriority", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.nTechnicianPriority = string.IsNullOrWhiteSpace(data[index]) ? (int?)null : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lExpedite", importDefinitions, out lastFieldProcessed);
			// Flag columns map blank to 0, not null. Any integer is stored as given, so "2"
			// becomes 2 without clamping to 0 or 1.
			if (index > -1) cs.lExpedite = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lISOCert", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lISOCert = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lOnSite", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lOnSite = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lReturnNoMaint", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lReturnNoMaint = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lSubContracted", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lSubContracted = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lOOT", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lOOT = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lClosed", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lClosed = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lDelayed", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lDelayed = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lCancelled", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lCancelled = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lOptional1", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lOptional1 = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.lOptional2", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.lOptional2 = string.IsNullOrWhiteSpace(data[index]) ? 0 : Convert.ToInt32(data[index]);
            
			index = ImportHelper.GetDataIndex("CallSheets.mCallSheetNotes", importDefinitions, out lastFieldProcessed);
			// Note columns are copied verbatim, like the other free-text fields.
			if (index > -1) cs.mCallSheetNotes = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.mAccuracyNotes", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.mAccuracyNotes = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.mUncertaintyNotes", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.mUncertaintyNotes = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.mSubContractorNotes", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.mSubContractorNotes = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.mOOTNotes", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.mOOTNotes = data[index];
            
			index = ImportHelper.GetDataIndex("CallSheets.mStickerNotes", importDefinitions, out lastFieldProcessed);
			if (index > -1) cs.mStickerNotes = data[index];

			
			// A zero tAddTime means the record has not been inserted yet. The import id is stamped
			// only on such new records.
			if (cs.tAddTime.Ticks == 0)
			{
				cs.nImportUID = nImportUID;
				index = ImportHelper.GetDataIndex("CallSheets.lActive", importDefinitions, out lastFieldProcessed);
				// The active flag is converted before the insert, so a conversion failure throws
				// before anything is saved. A missing column yields 0 here, but the index check
				// further down then skips deactivation.
				int lActive = index > -1 ? Convert.ToInt32(data[index]) : 0;
				cs.Insert(db);

				// This LogMessage overload also carries percentComplete and session, and it runs
				// only when a log builder was supplied.
				if (sbLog != null) ImportHelper.LogMessage(ref sbLog, String.Format(L.__("NEW_WORK_ORDER_CREATED_MSG"), cs.cCallSheetNumber), String.Format(L.GetEN("NEW_WORK_ORDER_CREATED_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);


				// Deactivate imported Work Order if desired value is in the data
				index = ImportHelper.GetDataIndex("CallSheets.lActive", importDefinitions, out lastFieldProcessed);
				// The lActive lookup is repeated here and finds the same index as the read above.
				if (index > -1)
				{
					// lActive is applied after the insert, as a second Update. So a new work order
					// is always inserted active and then turned off if the cell is 0. Any other
					// value leaves it active. A blank cell converts to 0 through Convert, and
					// non-numeric text throws before the insert, so nothing is saved.
					if (lActive == 0)
					{
						cs.lActive = 0;
						// The deactivation is saved as a second Update after the insert, and gets
						// its own "updated" log line.
						cs.Update(db);
						if (sbLog != null) ImportHelper.LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_UPDATED_MSG"), cs.cCallSheetNumber), String.Format(L.GetEN("WORK_ORDER_UPDATED_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);
					}
				}


			}
			else if (impSetup.lUpdateExistingData != 0)
			{

				// Reactivate imported Work Order if desired value is in the data
				index = ImportHelper.GetDataIndex("CallSheets.lActive", importDefinitions, out lastFieldProcessed);
				// On an existing work order, the converted cell replaces the active flag as given,
				// whether it turns it off or on.
				if (index > -1) cs.lActive = Convert.ToInt32(data[index]);

				// This single Update saves every property assigned above for an existing work
				// order, and only when the setup allows updates.
				cs.Update(db);
				if (sbLog != null) ImportHelper.LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_UPDATED_MSG"), cs.cCallSheetNumber), String.Format(L.GetEN("WORK_ORDER_UPDATED_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);
			}
			else
			{
				// Updates are disabled here, so this method calls neither Insert nor Update. It
				// only logs that the work order was found, while the in-memory object still
				// carries the values assigned above.
				if (sbLog != null) ImportHelper.LogMessage(ref sbLog, String.Format(L.__("WORK_ORDER_FOUND_FOR_MSG"), cs.cCallSheetNumber), String.Format(L.GetEN("WORK_ORDER_FOUND_FOR_MSG"), cs.cCallSheetNumber), nImportUID, percentComplete, session);
			}
			// All three branches return the same entity, whether it was newly inserted, updated,
			// or only found.
			return cs;
		}
		#endregion

	}
}

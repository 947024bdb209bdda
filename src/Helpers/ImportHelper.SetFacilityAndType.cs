/*
 * Maps one delimited import row onto either a facility record or an equipment type record, and
 * returns that record. Each method finds column positions by "Table.Field" key in the import
 * definition string through GetDataIndex. It then finds or creates the target record, copies each
 * mapped column onto it, and inserts it if new or updates it when the import setup allows changes
 * to existing data. Categories, sub-categories, parent facilities and manufacturers are resolved
 * through the same find-or-make helpers, so related records may be created along the way. Progress
 * lines are added to the shared StringBuilder log, and the out parameters report the last field
 * looked up and any required field missing from the definition.
 */
using Fluke.Calibration.Logger;
using bravator.Models;
using System;
using System.Data.SqlClient;
using System.Text;
using System.Web;
using System.Web.UI;

namespace bravator.Helpers
{
	public partial class ImportHelper
	{
		/// <summary>
		/// Builds or refreshes one facility from a data row, using the Facilities.* entries of the
		/// import definition to find which column holds each field.
		/// </summary>
		private static bravator.Models.Facility SetFacility(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
		{
			int ndx = 0;
			missingTableField = string.Empty;

			// The required name column is checked before the null-data test below, so a call with
			// null data only validates the definition and returns null.
			ndx = GetDataIndex("Facilities.cFacilityName", importDefinitions, out lastFieldProcessed);
			if (ndx == -1)
			{
				missingTableField = "Facilities.cFacilityName";
				throw new ApplicationException(L.__("FACILITY_NAME_MISSING_DEFINITION_MSG", context));
			}
			if (data == null) return null;
			// The name cell is the lookup key for the facility; a non-zero lUpdateExistingData is
			// passed as true so the helper knows existing facilities may be changed.
			Facility fac = FindOrMakeFacility(data[ndx], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, false, false, false, false);
			if (fac == null) throw new ApplicationException(L.__("FACILITY_NOT_DEFINED_ERROR_MSG", context));
			//Category
			ndx = GetDataIndex("Facilities.nCategoryUID", importDefinitions, out lastFieldProcessed);
			// A category is only applied when its column is mapped and the cell holds non-blank
			// text, and the sub-category is resolved inside this block because it is looked up
			// under the category just found.
			if (ndx > -1 && data[ndx] != null && data[ndx].Trim().Length > 0)
			{
				Models.Category cat = FindOrMakeCategory(data[ndx], "Facilities", db, nImportUID, ref sbLog, true);
				fac.nCategoryUID = cat.nCategoryUID;
				// Sub-Category
				ndx = GetDataIndex("Facilities.nSubCategoryUID", importDefinitions, out lastFieldProcessed);
				if (ndx > -1)
				{
					if (data[ndx] != null && data[ndx].Trim().Length > 0)
					{
						Models.SubCategory sub = FindOrMakeSubCategory(data[ndx], db, nImportUID, ref sbLog, cat, true);
						fac.nSubCategoryUID = sub.nSubCategoryUID;
					}
				}
			}
			//Parent
			ndx = GetDataIndex("Facilities.nParentFacilityUID", importDefinitions, out lastFieldProcessed);
			if (ndx > -1)
			{
				// A blank parent cell clears the link to null; otherwise the parent is found or
				// created by name and only its UID is stored, with the final flag set differently
				// from the main lookup above.
				fac.nParentFacilityUID = !string.IsNullOrWhiteSpace(data[ndx]) ? (Guid?)FindOrMakeFacility(data[ndx], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, false, false, false, false, true).nFacilityUID : null;
			}
			//Rates
			ndx = GetDataIndex("Facilities.nRate1", importDefinitions, out lastFieldProcessed);
			if (ndx > -1)
			{
				// Blank or whitespace cells give null rather than zero; for example "12.50" gives
				// 12.50m and "" gives null. Conversion uses the current culture, and non-numeric
				// text throws FormatException.
				fac.nRate1 = !string.IsNullOrWhiteSpace(data[ndx]) ? (decimal?)Convert.ToDecimal(data[ndx]) : null;
			}
			ndx = GetDataIndex("Facilities.nRate2", importDefinitions, out lastFieldProcessed);
			if (ndx > -1)
			{
				fac.nRate2 = !string.IsNullOrWhiteSpace(data[ndx]) ? (decimal?)Convert.ToDecimal(data[ndx]) : null;

			}
			ndx = GetDataIndex("Facilities.nRate3", importDefinitions, out lastFieldProcessed);
			if (ndx > -1)
			{
				fac.nRate3 = !string.IsNullOrWhiteSpace(data[ndx]) ? (decimal?)Convert.ToDecimal(data[ndx]) : null;

			}
			ndx = GetDataIndex("Facilities.nTaxRate", importDefinitions, out lastFieldProcessed);
			if (ndx > -1)
			{
				fac.nTaxRate = !string.IsNullOrWhiteSpace(data[ndx]) ? (decimal?)Convert.ToDecimal(data[ndx]) : null;
			}
			// The name is copied again from the same column, so the stored name is exactly the
			// row's text even when an existing facility was matched.
			ndx = GetDataIndex("Facilities.cFacilityName", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cFacilityName = data[ndx];
			ndx = GetDataIndex("Facilities.cFacilityType", importDefinitions, out lastFieldProcessed);
			// Type, division and district go through GetEnglishLookupValueOrDefault with their
			// table and field names, while the other text fields are copied as they are.
			if (ndx > -1) fac.cFacilityType = GetEnglishLookupValueOrDefault(db, context, "Facilities", "cFacilityType", data[ndx]);
			ndx = GetDataIndex("Facilities.cFacilityNumber", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cFacilityNumber = data[ndx];
			ndx = GetDataIndex("Facilities.cFacilityWebSite", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cFacilityWebSite = data[ndx];
			ndx = GetDataIndex("Facilities.cTaxNumber", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cTaxNumber = data[ndx];
			ndx = GetDataIndex("Facilities.cIndustryCode", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cIndustryCode = data[ndx];
			ndx = GetDataIndex("Facilities.cCompanyCode", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cCompanyCode = data[ndx];
			ndx = GetDataIndex("Facilities.cDivision", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cDivision = GetEnglishLookupValueOrDefault(db, context, "Facilities", "cDivision", data[ndx]);
			ndx = GetDataIndex("Facilities.cDistrict", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cDistrict = GetEnglishLookupValueOrDefault(db, context, "Facilities", "cDistrict", data[ndx]);
			ndx = GetDataIndex("Facilities.cAccountNumber", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cAccountNumber = data[ndx];
			ndx = GetDataIndex("Facilities.cFedNumber", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.cFedNumber = data[ndx];
			ndx = GetDataIndex("Facilities.lManufacturer", importDefinitions, out lastFieldProcessed);
			// The integer flag columns turn a blank cell into 0; for example "1" gives 1 and "  "
			// gives 0.
			if (ndx > -1) fac.lManufacturer = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.lCustomer", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.lCustomer = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.lSubContractor", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.lSubContractor = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.lLab", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.lLab = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.lHandHeldUse", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.lHandHeldUse = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.lNoRecall", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.lNoRecall = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.lNoTax", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.lNoTax = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.lInspectionRate", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.lInspectionRate = string.IsNullOrWhiteSpace(data[ndx]) ? 0 : Convert.ToInt32(data[ndx]);
			ndx = GetDataIndex("Facilities.mNotes", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) fac.mNotes = data[ndx];
			// A zero tAddTime is treated as a record that has not been stored yet, so this branch
			// inserts it and stamps it with the current import's UID.
			if (fac.tAddTime.Ticks == 0)
			{
				fac.nImportUID = nImportUID;
				ndx = GetDataIndex("Facilities.lActive", importDefinitions, out lastFieldProcessed);
				// lActive is read before Insert but applied only afterwards through Update. When
				// the column is not mapped, the insert goes ahead without it and no update
				// follows.
				int lActive = ndx > -1 ? Convert.ToInt32(data[ndx]) : 0;
				fac.Insert(db);
				if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_FACILITY_CREATED_MSG"), fac.cFacilityName), string.Format(L.GetEN("NEW_FACILITY_CREATED_MSG"), fac.cFacilityName), nImportUID, percentComplete, session);
				ndx = GetDataIndex("Facilities.lActive", importDefinitions, out lastFieldProcessed);
				if (ndx > -1)
				{
					fac.lActive = lActive;
					fac.Update(db);
					if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_UPDATED_MSG"), fac.cFacilityName), string.Format(L.GetEN("FACILITY_UPDATED_MSG"), fac.cFacilityName), nImportUID, percentComplete, session);
				}
			}
			else
			{
				// For a facility that already exists, changes are written only when the setup
				// allows updating existing data; otherwise the mapped values set above are not
				// saved here.
				if (impSetup.lUpdateExistingData != 0)
				{
					ndx = GetDataIndex("Facilities.lActive", importDefinitions, out lastFieldProcessed);
					if (ndx > -1) fac.lActive = Convert.ToInt32(data[ndx]);
					fac.Update(db);
					if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_UPDATED_MSG"), fac.cFacilityName), string.Format(L.GetEN("FACILITY_UPDATED_MSG"), fac.cFacilityName), nImportUID, percentComplete, session);
				}
				else
				{
					// Only a "found" message is logged; nothing is written to the database in this
					// branch.
					if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("FACILITY_FOUND_MSG"), fac.cFacilityName), string.Format(L.GetEN("FACILITY_FOUND_MSG"), fac.cFacilityName), nImportUID, percentComplete, session);
				}
			}
			return fac;
		}

		/// <summary>
		/// Builds or refreshes one equipment type from a data row. Description, model number and
		/// manufacturer columns must all be mapped, and all three are checked before the null-data
		/// test, so null data only validates the definition.
		/// </summary>
		private static Models.Type SetType(string importDefinitions, string[] data, CymeToDataContext db, Guid nImportUID, short percentComplete, ref StringBuilder sbLog, object session, ImportSetup impSetup, out string missingTableField, out string lastFieldProcessed, HttpContext context)
		{
			int ndx = 0;
			missingTableField = string.Empty;
			ndx = GetDataIndex("Types.cDescription", importDefinitions, out lastFieldProcessed);
			if (ndx == -1)
			{
				missingTableField = "Types.cDescription";
				throw new ApplicationException(L.__("TYPE_DESC_MISSING_IN_DEFINITION_MSG", context));
			}
			// The three indexes are kept separately because ndx is reused for each later lookup.
			int nDescNdx = ndx;
			ndx = GetDataIndex("Types.cModelNumber", importDefinitions, out lastFieldProcessed);
			if (ndx == -1)
			{
				missingTableField = "Types.cModelNumber";
				throw new ApplicationException(L.__("TYPE_MODEL_MISSING_IN_DEFINITION_MSG", context));
			}
			int nModelNdx = ndx;
			ndx = GetDataIndex("Types.nManufacturerUID", importDefinitions, out lastFieldProcessed);
			if (ndx == -1)
			{
				missingTableField = "Types.nManufacturerUID";
				throw new ApplicationException(L.__("TYPE_MANUFACTURER_MISSING_IN_DEFINITION_MSG", context));
			}
			int nManufNdx = ndx;
			if (data == null) return null;
			// The manufacturer cell is resolved as a facility, with a different flag set from the
			// facility import, and the type is attached to it.
			Facility fMan = FindOrMakeFacility(data[nManufNdx], db, nImportUID, ref sbLog, impSetup.lUpdateExistingData != 0, true, false, false, false, true);
			// A type is matched by manufacturer, model number and description together, so a
			// change in any of the three selects or creates a different type.
			Models.Type t = FindOrMakeType(fMan, data[nModelNdx], data[nDescNdx], db, nImportUID, ref sbLog, false);
			if (t == null) throw new ApplicationException(L.__("TYPE_NOT_DEFINED_ERROR_MSG", context));
			//Category
			ndx = GetDataIndex("Types.nCategoryUID", importDefinitions, out lastFieldProcessed);
			// This works as in the facility import: the category is set only from a non-blank
			// cell, and the sub-category is nested because it is resolved under that category.
			if (ndx > -1 && data[ndx] != null && data[ndx].Trim().Length > 0)
			{
				Models.Category cat = FindOrMakeCategory(data[ndx], "Types", db, nImportUID, ref sbLog, true);
				t.nCategoryUID = cat.nCategoryUID;
				// Sub-Category
				ndx = GetDataIndex("Types.nSubCategoryUID", importDefinitions, out lastFieldProcessed);
				if (ndx > -1)
				{
					if (data[ndx] != null && data[ndx].Trim().Length > 0)
					{
						Models.SubCategory sub = FindOrMakeSubCategory(data[ndx], db, nImportUID, ref sbLog, cat, true);
						t.nSubCategoryUID = sub.nSubCategoryUID;
					}
				}
			}
			ndx = GetDataIndex("Types.nItemCost", importDefinitions, out lastFieldProcessed);
			if (ndx > -1)
			{
				// This works like the facility rates: a blank cost becomes null, and numeric text
				// is parsed as a decimal.
				t.nItemCost = !string.IsNullOrWhiteSpace(data[ndx]) ? (decimal?)Convert.ToDecimal(data[ndx]) : null;
			}
			ndx = GetDataIndex("Types.nReplacementCost", importDefinitions, out lastFieldProcessed);
			if (ndx > -1)
			{
				t.nReplacementCost = !string.IsNullOrWhiteSpace(data[ndx]) ? (decimal?)Convert.ToDecimal(data[ndx]) : null;
			}
			// The description is copied again from its required column, so the stored text matches
			// the row exactly.
			ndx = GetDataIndex("Types.cDescription", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cDescription = data[ndx];
			ndx = GetDataIndex("Types.cPartNumber", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cPartNumber = data[ndx];
			ndx = GetDataIndex("Types.cStockNumber", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cStockNumber = data[ndx];
			ndx = GetDataIndex("Types.cAuthority", importDefinitions, out lastFieldProcessed);
			// Authority, weight unit and area go through GetEnglishLookupValueOrDefault; class,
			// family, weight, dimension and the note fields are copied as raw text.
			if (ndx > -1) t.cAuthority = GetEnglishLookupValueOrDefault(db, context, "Types", "cAuthority", data[ndx]);
			ndx = GetDataIndex("Types.cClass", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cClass = data[ndx];
			ndx = GetDataIndex("Types.cFamily", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cFamily = data[ndx];
			ndx = GetDataIndex("Types.cWeight", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cWeight = data[ndx];
			ndx = GetDataIndex("Types.cWeightUOM", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cWeightUOM = GetEnglishLookupValueOrDefault(db, context, "Types", "cWeightUOM", data[ndx]);
			ndx = GetDataIndex("Types.cDimension", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cDimension = data[ndx];
			ndx = GetDataIndex("Types.cArea", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.cArea = GetEnglishLookupValueOrDefault(db, context, "Types", "cArea", data[ndx]);
			ndx = GetDataIndex("Types.mAccuracy", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.mAccuracy = data[ndx];
			ndx = GetDataIndex("Types.mUncertaintyNotes", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.mUncertaintyNotes = data[ndx];
			ndx = GetDataIndex("Types.mReceivingNotes", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.mReceivingNotes = data[ndx];
			ndx = GetDataIndex("Types.mNotes", importDefinitions, out lastFieldProcessed);
			if (ndx > -1) t.mNotes = data[ndx];

			// The log label joins manufacturer, model and description; for example "MakerA",
			// "X100" and "Meter" give "MakerA - X100 - Meter".
			string cText = fMan.cFacilityName + " - " + t.cModelNumber + " - " + t.cDescription;
			// A zero tAddTime means the type has not been stored yet, so it is inserted and tagged
			// with this import's UID.
			if (t.tAddTime.Ticks == 0)
			{
				t.nImportUID = nImportUID;
				ndx = GetDataIndex("Types.lActive", importDefinitions, out lastFieldProcessed);
				// As with facilities, lActive is captured before Insert and applied with a
				// follow-up Update only when its column is mapped.
				int lActive = ndx > -1 ? Convert.ToInt32(data[ndx]) : 0;
				t.Insert(db);
				if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("NEW_TYPE_CREATED_MSG"), cText), string.Format(L.GetEN("NEW_TYPE_CREATED_MSG"), cText), nImportUID, percentComplete, session);
				ndx = GetDataIndex("Types.lActive", importDefinitions, out lastFieldProcessed);
				if (ndx > -1)
				{
					t.lActive = lActive;
					t.Update(db);
					if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPE_UPDATED_MSG"), cText), string.Format(L.GetEN("TYPE_UPDATED_MSG"), cText), nImportUID, percentComplete, session);
				}
			}
			else
			{
				// An existing type is saved only when updating existing data is allowed, and
				// lActive is taken from the row when mapped.
				if (impSetup.lUpdateExistingData != 0)
				{
					ndx = GetDataIndex("Types.lActive", importDefinitions, out lastFieldProcessed);
					// Here lActive is converted directly, without the blank-to-0 handling used for
					// the facility flag fields, so a cell with non-numeric text throws
					// FormatException.
					if (ndx > -1) t.lActive = Convert.ToInt32(data[ndx]);
					t.Update(db);
					if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPE_UPDATED_MSG"), cText), string.Format(L.GetEN("TYPE_UPDATED_MSG"), cText), nImportUID, percentComplete, session);
				}
				else
					if (sbLog != null) { if (sbLog != null) LogMessage(ref sbLog, string.Format(L.__("TYPE_FOUND_MSG"), cText), string.Format(L.GetEN("TYPE_FOUND_MSG"), cText), nImportUID, percentComplete, session); }
			}
			// The returned type carries all mapped fields, whether or not they were written to the
			// database in the branch above.
			return t;
		}
	}
}

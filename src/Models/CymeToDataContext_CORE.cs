/*
 * Exposes database stored procedures and one table-valued function as typed methods on the LINQ to
 * SQL data context, for inserting, updating, deleting, listing and retrieving facilities, license
 * usage history and mobile configuration records. Each method's FunctionAttribute names the
 * database routine, and its ParameterAttributes give each parameter's database name and type. At
 * run time the method passes its own MethodInfo and its arguments to the context, which reads
 * those attributes to build and run the command. Insert methods return the new identifier through
 * a ref parameter, and delete methods return a status byte the same way.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace bravator.Models
{
	partial class CymeToDataContext
	{
		/// <summary>
		/// Maps to the insert procedure for facilities. Every argument is sent as a parameter typed
		/// by its DbType string, and a null argument goes to the database as SQL NULL. The final
		/// ref parameter is sent as an input-output parameter, so whatever the caller passes in is
		/// also sent. After the call it is replaced by the value the procedure writes back. The
		/// int? result is the procedure's return value, not a row count read from the table.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Facilities_INSERT")]
		public int? spl_Facilities_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nParentFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nParentFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate1", DbType="Decimal(18,4)")] System.Nullable<decimal> nRate1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate2", DbType="Decimal(18,4)")] System.Nullable<decimal> nRate2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate3", DbType="Decimal(18,4)")] System.Nullable<decimal> nRate3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityName", DbType="NVarChar(100)")] string cFacilityName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityType", DbType="NVarChar(50)")] string cFacilityType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityNumber", DbType="NVarChar(100)")] string cFacilityNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityWebSite", DbType="NVarChar(255)")] string cFacilityWebSite, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTaxNumber", DbType="NVarChar(50)")] string cTaxNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cIndustryCode", DbType="NVarChar(50)")] string cIndustryCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCompanyCode", DbType="NVarChar(50)")] string cCompanyCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDivision", DbType="NVarChar(50)")] string cDivision, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDistrict", DbType="NVarChar(50)")] string cDistrict, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAccountNumber", DbType="NVarChar(50)")] string cAccountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFedNumber", DbType="NVarChar(50)")] string cFedNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lManufacturer", DbType="Int")] System.Nullable<int> lManufacturer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lCustomer", DbType="Int")] System.Nullable<int> lCustomer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSubContractor", DbType="Int")] System.Nullable<int> lSubContractor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLab", DbType="Int")] System.Nullable<int> lLab, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHandHeldUse", DbType="Int")] System.Nullable<int> lHandHeldUse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNoRecall", DbType="Int")] System.Nullable<int> lNoRecall, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNoTax", DbType="Int")] System.Nullable<int> lNoTax, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lInspectionRate", DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFacilityUID)
		{
			// GetCurrentMethod hands the context this method's reflection data, so it can find the
			// FunctionAttribute and ParameterAttributes and pair them with the arguments by
			// position. The arguments must therefore follow the same order as the signature;
			// swapping two same-typed values, such as two Guid or two string arguments, would
			// still compile but send them to the wrong procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityUID);
			// GetParameterValue takes a zero-based position in the signature. nFacilityUID is the
			// 35th parameter (nCategoryUID is 0, mNotes is 26, nImportUID is 33), so its index is
			// 34. Adding or removing a parameter before it without changing this index would read
			// a different parameter's value back into nFacilityUID. The read happens after the
			// command has run, so the caller sees the value written by the procedure.
			nFacilityUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(34)));
			// The procedure's integer return value comes back boxed and is cast to int?, so it
			// stays null when the procedure returns nothing.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Returns facility rows mapped to the Facility entity. includeInactive is passed through
		/// as an int; how the procedure uses it is decided in the database, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Facilities_LIST")]
		public ISingleResult<Facility> spl_Facilities_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The command runs during this call, and the rows come back through the result object
			// rather than being loaded all at once here.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast presents the result as a single typed result set. A LINQ to SQL
			// ISingleResult can be enumerated only once, so callers that need the rows more than
			// once should copy them, for example with ToList, before reusing them.
			return ((ISingleResult<Facility>)(result.ReturnValue));
		}

		/// <summary>
		/// Looks up facility rows by identifier and maps them to Facility. The result is still a
		/// sequence; a caller wanting one record must take the first item itself, and an unknown
		/// identifier gives an empty sequence rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Facilities_RETRIEVE")]
		public ISingleResult<Facility> spl_Facilities_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID)
		{
			// Only the identifier is passed, so the lookup depends entirely on how the procedure
			// filters by it.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID);
			// Same single-pass result set as the list method, typed to Facility.
			return ((ISingleResult<Facility>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to the facility update procedure. It takes the record identifier first and then the
		/// same fields as the insert. The insert's add-facility and add-user identifiers are
		/// replaced here by update-facility and update-user identifiers, and there is no ref
		/// parameter, so nothing is written back to the caller. Only the procedure's return value
		/// comes out.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Facilities_UPDATE")]
		public int? spl_Facilities_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nParentFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nParentFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate1", DbType="Decimal(18,4)")] System.Nullable<decimal> nRate1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate2", DbType="Decimal(18,4)")] System.Nullable<decimal> nRate2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate3", DbType="Decimal(18,4)")] System.Nullable<decimal> nRate3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityName", DbType="NVarChar(100)")] string cFacilityName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityType", DbType="NVarChar(50)")] string cFacilityType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityNumber", DbType="NVarChar(100)")] string cFacilityNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFacilityWebSite", DbType="NVarChar(255)")] string cFacilityWebSite, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTaxNumber", DbType="NVarChar(50)")] string cTaxNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cIndustryCode", DbType="NVarChar(50)")] string cIndustryCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCompanyCode", DbType="NVarChar(50)")] string cCompanyCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDivision", DbType="NVarChar(50)")] string cDivision, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDistrict", DbType="NVarChar(50)")] string cDistrict, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAccountNumber", DbType="NVarChar(50)")] string cAccountNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFedNumber", DbType="NVarChar(50)")] string cFedNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lManufacturer", DbType="Int")] System.Nullable<int> lManufacturer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lCustomer", DbType="Int")] System.Nullable<int> lCustomer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSubContractor", DbType="Int")] System.Nullable<int> lSubContractor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLab", DbType="Int")] System.Nullable<int> lLab, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHandHeldUse", DbType="Int")] System.Nullable<int> lHandHeldUse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNoRecall", DbType="Int")] System.Nullable<int> lNoRecall, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNoTax", DbType="Int")] System.Nullable<int> lNoTax, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lInspectionRate", DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Arguments follow the signature order exactly, starting with nFacilityUID; the
			// context matches them to ParameterAttributes by position, so reordering the signature
			// requires reordering this call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// As with the insert, this is the procedure's return value cast to int?, not a count
			// computed in this code.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to the facility delete procedure. It takes the record identifier and the updating
		/// user and facility identifiers. retMsg is a ref TinyInt parameter that the procedure can
		/// set; the value passed in is sent as well.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Facilities_DELETE")]
		public int? spl_Facilities_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is passed in its current value and is also the fourth argument, matching its
			// position in the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg's zero-based position (nFacilityUID 0, nUpdateUserUID 1,
			// nUpdateFacilityUID 2). The value the procedure wrote is copied back into the
			// caller's variable and may be null.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the procedure's return value separately from retMsg, so callers may need to
			// check both.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Delete for license usage history, with the same shape as the facility delete:
		/// identifier, updating user and facility, and a ref TinyInt status written back by the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_LicenseUsageHistory_DELETE")]
		public int? spl_LicenseUsageHistory_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUsageHistoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLicenseUsageHistoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Argument order mirrors the signature so each value binds to the right procedure
			// parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUsageHistoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is again the fourth parameter, so index 3 reads it back after execution.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Procedure return value cast to int?; null if none was returned.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Updates a license usage history record. The in-use and total counts are typed
		/// Decimal(18,0), so they carry whole numbers even though the C# type is decimal. No value
		/// is written back to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_LicenseUsageHistory_UPDATE")]
		public int? spl_LicenseUsageHistory_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUsageHistoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLicenseUsageHistoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModule", DbType="NVarChar(50)")] string cModule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInUseCount", DbType="Decimal(18,0)")] System.Nullable<decimal> nInUseCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotalCount", DbType="Decimal(18,0)")] System.Nullable<decimal> nTotalCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Eleven arguments in signature order, beginning with the identifier of the record to
			// update.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUsageHistoryUID, cModule, nInUseCount, nTotalCount, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's return value as int?.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Inserts a license usage history record. The new record's identifier is the last, ref
		/// parameter, so the caller receives it only after the call completes.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_LicenseUsageHistory_INSERT")]
		public int? spl_LicenseUsageHistory_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModule", DbType="NVarChar(50)")] string cModule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInUseCount", DbType="Decimal(18,0)")] System.Nullable<decimal> nInUseCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotalCount", DbType="Decimal(18,0)")] System.Nullable<decimal> nTotalCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUsageHistoryUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nLicenseUsageHistoryUID)
		{
			// nLicenseUsageHistoryUID is passed last, in the same slot it holds in the signature,
			// so its input value is also sent.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cModule, nInUseCount, nTotalCount, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLicenseUsageHistoryUID);
			// Index 10 is the zero-based position of nLicenseUsageHistoryUID: cModule 0 through
			// nImportUID 9, then the output identifier. A parameter added ahead of it would shift
			// this index.
			nLicenseUsageHistoryUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			// The procedure's return value, separate from the identifier written back through the
			// ref parameter.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Lists license usage history rows as LicenseUsageHistory entities, passing
		/// includeInactive straight to the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_LicenseUsageHistory_LIST")]
		public ISingleResult<LicenseUsageHistory> spl_LicenseUsageHistory_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The procedure runs here, with includeInactive as its only argument.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// A single-pass typed result set; enumerate it once or copy it first.
			return ((ISingleResult<LicenseUsageHistory>)(result.ReturnValue));
		}

		/// <summary>
		/// Retrieves license usage history rows by identifier. The result is still a sequence,
		/// empty when nothing matches.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_LicenseUsageHistory_RETRIEVE")]
		public ISingleResult<LicenseUsageHistory> spl_LicenseUsageHistory_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUsageHistoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLicenseUsageHistoryUID)
		{
			// Only the identifier is sent; any filtering is done by the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUsageHistoryUID);
			// Typed single-pass result, as with the list method.
			return ((ISingleResult<LicenseUsageHistory>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps a table-valued database function, marked IsComposable, so it is treated as a
		/// queryable source instead of being run immediately. The C# parameter allColumns is bound
		/// to the database parameter named AllColumns through its attribute, which is what the
		/// database sees.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.udf_GetUCIGridByContext", IsComposable=true)]
		public IQueryable<udf_GetUCIGridByContextResult> udf_GetUCIGridByContext([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(500)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCustomerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLabUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLabType", DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="AllColumns", DbType="Int")] System.Nullable<int> allColumns)
		{
			// CreateMethodCallQuery only builds a deferred query. Nothing is sent until the
			// IQueryable is enumerated, and any Where, Select or OrderBy applied first becomes
			// part of the same SQL statement around the function call. The arguments are captured
			// in signature order.
			return this.CreateMethodCallQuery<udf_GetUCIGridByContextResult>(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nCustomerUID, nLabUID, cLabType, cMode, nUserUID, allColumns);
		}

		/// <summary>
		/// Delete for mobile configuration, with the same pattern as the other deletes: identifier,
		/// updating user and facility, and a ref TinyInt status.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_MobileConfig_DELETE")]
		public int? spl_MobileConfig_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nMobileConfigUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nMobileConfigUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Arguments in signature order, with retMsg fourth.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nMobileConfigUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 reads back retMsg after the procedure has run; the caller's variable is
			// overwritten, possibly with null.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the procedure's return value as int?.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Updates a mobile configuration record: three directory paths up to 300 characters, two
		/// int-typed settings, a certificate file and password, and the common lActive, lDeleted,
		/// lApproved and lAdded values. Nothing is written back to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_MobileConfig_UPDATE")]
		public int? spl_MobileConfig_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nMobileConfigUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nMobileConfigUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCheckOutDirectory", DbType="NVarChar(300)")] string cCheckOutDirectory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCheckInDirectory", DbType="NVarChar(300)")] string cCheckInDirectory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMetCalSharedFilesDirectory", DbType="NVarChar(300)")] string cMetCalSharedFilesDirectory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lReceivingOnSite", DbType="Int")] System.Nullable<int> lReceivingOnSite, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUserCertificate", DbType="Int")] System.Nullable<int> lUserCertificate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserCertificateFile", DbType="NVarChar(300)")] string cUserCertificateFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserCertificatePassword", DbType="NVarChar(300)")] string cUserCertificatePassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Fifteen arguments in the same order as the signature; the password is passed as an
			// ordinary NVarChar parameter like the other strings.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nMobileConfigUID, cCheckOutDirectory, cCheckInDirectory, cMetCalSharedFilesDirectory, lReceivingOnSite, lUserCertificate, cUserCertificateFile, cUserCertificatePassword, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's return value cast to int?.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Inserts a mobile configuration record, taking the same fields as the update plus the
		/// adding facility, user and import identifiers. The new identifier comes back through the
		/// last, ref parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_MobileConfig_INSERT")]
		public int? spl_MobileConfig_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCheckOutDirectory", DbType="NVarChar(300)")] string cCheckOutDirectory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCheckInDirectory", DbType="NVarChar(300)")] string cCheckInDirectory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMetCalSharedFilesDirectory", DbType="NVarChar(300)")] string cMetCalSharedFilesDirectory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lReceivingOnSite", DbType="Int")] System.Nullable<int> lReceivingOnSite, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUserCertificate", DbType="Int")] System.Nullable<int> lUserCertificate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserCertificateFile", DbType="NVarChar(300)")] string cUserCertificateFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserCertificatePassword", DbType="NVarChar(300)")] string cUserCertificatePassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nMobileConfigUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nMobileConfigUID)
		{
			// nMobileConfigUID is passed last, matching its position in the signature, and is sent
			// as an input-output parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cCheckOutDirectory, cCheckInDirectory, cMetCalSharedFilesDirectory, lReceivingOnSite, lUserCertificate, cUserCertificateFile, cUserCertificatePassword, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nMobileConfigUID);
			// Index 14 is nMobileConfigUID's zero-based position: cCheckOutDirectory is 0,
			// cUserCertificatePassword 6, lAdded 10 and nImportUID 13. The value is read after
			// execution and replaces the caller's value.
			nMobileConfigUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(14)));
			// The procedure's return value, separate from the identifier written back through the
			// ref parameter.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Lists mobile configuration rows as MobileConfig entities, passing includeInactive
		/// straight to the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_MobileConfig_LIST")]
		public ISingleResult<MobileConfig> spl_MobileConfig_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The command executes here with a single int argument.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Cast to a typed single-pass result set of MobileConfig; callers needing more than
			// one pass should copy it first.
			return ((ISingleResult<MobileConfig>)(result.ReturnValue));
		}
	}
}

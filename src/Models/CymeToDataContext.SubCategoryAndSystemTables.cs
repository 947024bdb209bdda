#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Sends 59 arguments to the shipment update procedure. These are the four identifiers,
		/// sheet count, free-text fields, four dates, 50-character fields, five numbered sets of
		/// container fields, five integer flags and the audit and import identifiers. Every
		/// argument is an input. Nothing comes back but the return value, so the caller gets no new
		/// key or status byte from this call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Shipments_UPDATE")]
		public int? spl_Shipments_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nShipmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFromUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFromUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nToUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nMarkForUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nMarkForUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSheets", DbType="Int")] System.Nullable<int> nSheets, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mFromAddress", DbType="NVarChar(700)")] string mFromAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mToAddress", DbType="NVarChar(700)")] string mToAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mMarkFor", DbType="NVarChar(700)")] string mMarkFor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tReceivedDate", DbType="DateTime")] System.Nullable<System.DateTime> tReceivedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRequisitionDate", DbType="DateTime")] System.Nullable<System.DateTime> tRequisitionDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRequiredDate", DbType="DateTime")] System.Nullable<System.DateTime> tRequiredDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tShippedDate", DbType="DateTime")] System.Nullable<System.DateTime> tShippedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocation", DbType="NVarChar(50)")] string cLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipFromLocation", DbType="NVarChar(50)")] string cShipFromLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipToLocation", DbType="NVarChar(50)")] string cShipToLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipmentName", DbType="NVarChar(50)")] string cShipmentName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipmentType", DbType="NVarChar(50)")] string cShipmentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAppropriationData", DbType="NVarChar(50)")] string cAppropriationData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRequisitionNumber", DbType="NVarChar(50)")] string cRequisitionNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPriority", DbType="NVarChar(50)")] string cPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipMode", DbType="NVarChar(50)")] string cShipMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDesignator", DbType="NVarChar(50)")] string cDesignator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cIssuedBy", DbType="NVarChar(50)")] string cIssuedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReceivedBy", DbType="NVarChar(50)")] string cReceivedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers1", DbType="NVarChar(50)")] string cTotalContainers1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers2", DbType="NVarChar(50)")] string cTotalContainers2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers3", DbType="NVarChar(50)")] string cTotalContainers3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers4", DbType="NVarChar(50)")] string cTotalContainers4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers5", DbType="NVarChar(50)")] string cTotalContainers5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers1", DbType="NVarChar(50)")] string cTypeContainers1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers2", DbType="NVarChar(50)")] string cTypeContainers2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers3", DbType="NVarChar(50)")] string cTypeContainers3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers4", DbType="NVarChar(50)")] string cTypeContainers4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers5", DbType="NVarChar(50)")] string cTypeContainers5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc1", DbType="NVarChar(50)")] string cContainerDesc1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc2", DbType="NVarChar(50)")] string cContainerDesc2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc3", DbType="NVarChar(50)")] string cContainerDesc3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc4", DbType="NVarChar(50)")] string cContainerDesc4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc5", DbType="NVarChar(50)")] string cContainerDesc5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight1", DbType="NVarChar(50)")] string cTotalWeight1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight2", DbType="NVarChar(50)")] string cTotalWeight2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight3", DbType="NVarChar(50)")] string cTotalWeight3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight4", DbType="NVarChar(50)")] string cTotalWeight4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight5", DbType="NVarChar(50)")] string cTotalWeight5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube1", DbType="NVarChar(50)")] string cTotalCube1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube2", DbType="NVarChar(50)")] string cTotalCube2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube3", DbType="NVarChar(50)")] string cTotalCube3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube4", DbType="NVarChar(50)")] string cTotalCube4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube5", DbType="NVarChar(50)")] string cTotalCube5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lShipped", DbType="Int")] System.Nullable<int> lShipped, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// LINQ to SQL reads the attributes on the method returned by GetCurrentMethod and
			// matches the values that follow by position, so this list must keep the same order as
			// the method's parameters. Adding or moving a parameter in the signature without doing
			// the same here would send values to the wrong procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nShipmentUID, nFromUID, nToUID, nMarkForUID, nSheets, mFromAddress, mToAddress, mMarkFor, mNotes, tReceivedDate, tRequisitionDate, tRequiredDate, tShippedDate, cLocation, cShipFromLocation, cShipToLocation, cShipmentName, cShipmentType, cAppropriationData, cRequisitionNumber, cPriority, cAuthority, cShipMode, cDesignator, cIssuedBy, cReceivedBy, cTotalContainers1, cTotalContainers2, cTotalContainers3, cTotalContainers4, cTotalContainers5, cTypeContainers1, cTypeContainers2, cTypeContainers3, cTypeContainers4, cTypeContainers5, cContainerDesc1, cContainerDesc2, cContainerDesc3, cContainerDesc4, cContainerDesc5, cTotalWeight1, cTotalWeight2, cTotalWeight3, cTotalWeight4, cTotalWeight5, cTotalCube1, cTotalCube2, cTotalCube3, cTotalCube4, cTotalCube5, lShipped, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// ReturnValue is an object holding the procedure's integer return code, and the
			// nullable cast lets a null result pass through instead of throwing.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes one subcategory by its identifier and records the acting user and facility. Note
		/// the order here is user then facility, while the UPDATE methods take facility then user,
		/// so callers that pass Guids by position must match each signature.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SubCategory_DELETE")]
		public int? spl_SubCategory_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is a ref parameter, so it goes to the procedure as an input/output parameter
			// and the value the caller passes in is sent along with the call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is the zero-based position of retMsg among the four parameters
			// (nSubCategoryUID 0, nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3). The caller
			// sees the procedure's TinyInt output only after this assignment, and it may be null.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code and retMsg are separate values, so a caller checking for a result
			// has to look at both.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a subcategory under the given category. The new row's identifier comes back
		/// through the ref nSubCategoryUID, which is the last parameter and the only output.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SubCategory_INSERT")]
		public int? spl_SubCategory_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nSubCategoryUID)
		{
			// nSubCategoryUID is last in both the signature and this list, which keeps its
			// position in line with the index read back below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSubCategoryUID);
			// Index 9 counts the ten parameters from zero: nCategoryUID is 0 and nSubCategoryUID
			// is 9. If a parameter is inserted before it, this index must move with it, or another
			// parameter's value would be cast to Guid.
			nSubCategoryUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			// The ref argument now holds the key the procedure wrote, and the return value is its
			// integer code.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists subcategory rows. The single includeInactive integer goes to the procedure
		/// unchanged, so any filtering happens in the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SubCategory_LIST")]
		public ISingleResult<SubCategory> spl_SubCategory_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// For a procedure that returns rows, the result's ReturnValue holds the row set, not a
			// return code.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast gives an ISingleResult, which a LINQ to SQL caller can enumerate only once.
			// Anyone who needs the rows again should copy them, for example with ToList.
			return ((ISingleResult<SubCategory>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches subcategory rows for one identifier. The result type is a sequence, so a caller
		/// wanting a single row picks it out of the sequence, and an identifier with no match gives
		/// an empty sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SubCategory_RETRIEVE")]
		public ISingleResult<SubCategory> spl_SubCategory_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID)
		{
			// The one argument lines up with the one parameter, so the positional mapping is
			// trivial here.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID);
			return ((ISingleResult<SubCategory>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a subcategory in full. All ten arguments are inputs, and none is read back after
		/// the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SubCategory_UPDATE")]
		public int? spl_SubCategory_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// nSubCategoryUID comes first here, unlike INSERT where it is last and an output. Code
			// that switches between the two calls must reorder its arguments.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSubCategoryUID, nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a system counter row and reports a TinyInt status through retMsg, in the same
		/// shape as the subcategory delete.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemCounters_DELETE")]
		public int? spl_SystemCounters_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounterUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemCounterUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The four values follow the signature order that GetParameterValue relies on below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemCounterUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Position 3 is retMsg again because this signature also has three Guids before it.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a system counter. nSystemCounter is declared as Decimal(18,0) and maps to a
		/// nullable System.Decimal, while cCurrentCount is sent as a 50-character string, not a
		/// number.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemCounters_INSERT")]
		public int? spl_SystemCounters_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounter", DbType="Decimal(18,0)")] System.Nullable<decimal> nSystemCounter, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocationID", DbType="NVarChar(50)")] string cLocationID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCurrentCount", DbType="NVarChar(50)")] string cCurrentCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounterUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nSystemCounterUID)
		{
			// Twelve values are passed, and the ref nSystemCounterUID is the twelfth.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemCounter, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSystemCounterUID);
			// Index 11 is the zero-based position of nSystemCounterUID among the twelve parameters
			// (nSystemCounter 0 through nImportUID 10, then nSystemCounterUID 11).
			nSystemCounterUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists system counter rows and maps each one to a SystemCounter object. The
		/// includeInactive value is passed through as is.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemCounters_LIST")]
		public ISingleResult<SystemCounter> spl_SystemCounters_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The row set produced by the procedure is carried in ReturnValue.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SystemCounter>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves system counter rows for one identifier as a single-use sequence of
		/// SystemCounter objects.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemCounters_RETRIEVE")]
		public ISingleResult<SystemCounter> spl_SystemCounters_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounterUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemCounterUID)
		{
			// Only the identifier is sent, so the procedure alone decides which rows come back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemCounterUID);
			return ((ISingleResult<SystemCounter>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a system counter row. It takes the same fields as the insert, plus the
		/// identifier first, with the audit pair ordered facility then user.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemCounters_UPDATE")]
		public int? spl_SystemCounters_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounterUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemCounterUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemCounter", DbType="Decimal(18,0)")] System.Nullable<decimal> nSystemCounter, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocationID", DbType="NVarChar(50)")] string cLocationID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCurrentCount", DbType="NVarChar(50)")] string cCurrentCount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Twelve inputs are sent and none is read back after the call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemCounterUID, nSystemCounter, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a system default row by identifier and returns the procedure's status byte
		/// through retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemDefaults_DELETE")]
		public int? spl_SystemDefaults_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The user Guid comes before the facility Guid here as well, matching the other delete
			// methods.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemDefaultUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Reads output position 3, the retMsg slot after the three Guid inputs.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a system default row. It takes text fields of different lengths (50, 150, 200
		/// and MAX), an order number and eight integer flags, and returns the new identifier
		/// through the ref nSystemDefaultUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemDefaults_INSERT")]
		public int? spl_SystemDefaults_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(150)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAction", DbType="NVarChar(200)")] string cAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGraphic", DbType="NVarChar(50)")] string cGraphic, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLocal", DbType="Int")] System.Nullable<int> lLocal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSystemic", DbType="Int")] System.Nullable<int> lSystemic, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lWarehouse", DbType="Int")] System.Nullable<int> lWarehouse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemDefaultUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nSystemDefaultUID)
		{
			// The eighteen values must follow the signature exactly, because GetParameterValue
			// below looks up the output by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cAuthority, cProperty, cValue, nOrder, cAction, cGraphic, mNotes, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSystemDefaultUID);
			// Index 17 counts eighteen parameters from zero: cAuthority is 0, the flags lLocal
			// through lAdded fill 7 to 13, the three audit and import Guids fill 14 to 16, and
			// nSystemDefaultUID is 17.
			nSystemDefaultUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(17)));
			// By this point the ref argument holds the procedure's output key, and the integer
			// return code is returned.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists system default rows as SystemDefault objects, passing includeInactive to the
		/// procedure unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemDefaults_LIST")]
		public ISingleResult<SystemDefault> spl_SystemDefaults_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The reader for the procedure's rows is carried in the result's ReturnValue.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<SystemDefault>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves system default rows for one identifier. This is the last method here, and like
		/// the other RETRIEVE methods it gives a sequence, not a single object.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SystemDefaults_RETRIEVE")]
		public ISingleResult<SystemDefault> spl_SystemDefaults_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemDefaultUID)
		{
			// The single identifier fills the single parameter, so the position mapping cannot go
			// out of line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSystemDefaultUID);
			return ((ISingleResult<SystemDefault>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

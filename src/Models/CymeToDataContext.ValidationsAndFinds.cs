/*
 * Exposes SQL Server stored procedures as typed methods on the LINQ to SQL data context. Each
 * method carries a FunctionAttribute naming its procedure and ParameterAttributes giving each
 * parameter's database name and type. Its body passes its own MethodInfo and its arguments, in
 * declared order, to ExecuteMethodCall, which reads that mapping and runs the procedure. Results
 * come back in three shapes: the procedure's integer return code as int?, one typed row set as
 * ISingleResult<T>, or output parameters copied back into ref arguments by position. The methods
 * share no fields of their own, and this code imposes no order in which they must be called.
 */
namespace bravator.Models
{
	using System;
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{

		/// <summary>
		/// Binds to dbo.spl_Users_UPDATE with 23 parameters. The Name on each ParameterAttribute,
		/// not the C# parameter name, is what gets bound to the procedure. A C# parameter can
		/// therefore be renamed freely, but its Name must keep matching the procedure's parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Users_UPDATE")]
		public int? spl_Users_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManagerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManagerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFirstName", DbType="NVarChar(50)")] string cFirstName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLastName", DbType="NVarChar(50)")] string cLastName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInitials", DbType="NVarChar(50)")] string cInitials, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail1", DbType="NVarChar(100)")] string cEmail1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail2", DbType="NVarChar(100)")] string cEmail2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone1", DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone2", DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUsername", DbType="NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPassword", DbType="NVarChar(100)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmployeeNumber", DbType="NVarChar(50)")] string cEmployeeNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTechStampNumber", DbType="NVarChar(50)")] string cTechStampNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPayGrade", DbType="NVarChar(50)")] string cPayGrade, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastLogin", DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lInspectionRate", DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// GetCurrentMethod returns this method's own MethodInfo, and ExecuteMethodCall reads
			// the procedure and parameter attributes from it. Arguments are matched to those
			// parameters by position, so this list must follow the signature's order exactly, or
			// values land in the wrong procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// ReturnValue holds the procedure's return code as an object; casting it to int?
			// yields null instead of throwing when no value comes back.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeHidden is an int? to match its declared Int DbType, not a bool. The values it
		/// accepts are set by the procedure, not by this method.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ExDef_GetExtendedDataDefinitions")]
		public ISingleResult<ExDef> spl_ExDef_GetExtendedDataDefinitions([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Type", DbType="NVarChar(128)")] string type, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="IncludeHidden", DbType="Int")] System.Nullable<int> includeHidden)
		{
			// Only two arguments are passed, in the same order as the signature: type first, then
			// includeHidden.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), type, includeHidden);
			// The cast holds because the method's declared return type is ISingleResult<ExDef>,
			// and ExecuteMethodCall builds its result from that type. The ExDef column mapping
			// must therefore fit the columns this procedure returns.
			return ((ISingleResult<ExDef>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Rows are materialized as spl_Facility_Relationship_ListResult, a row type used only for
		/// this procedure's columns, not a table entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Facility_Relationship_List")]
		public ISingleResult<spl_Facility_Relationship_ListResult> spl_Facility_Relationship_List([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID)
		{
			// A null nFacilityUID is still sent; the procedure alone decides what a missing key
			// returns.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID);
			// ISingleResult is a forward-only sequence read from the database. A caller that needs
			// the rows more than once should copy them, for example with ToList.
			return ((ISingleResult<spl_Facility_Relationship_ListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as spl_Facility_Relationship_List, with an asset key in place of a facility
		/// key and its own row type.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Asset_Relationship_List")]
		public ISingleResult<spl_Asset_Relationship_ListResult> spl_Asset_Relationship_List([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID)
		{
			// The single key is the only argument after the context and the MethodInfo.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID);
			// The cast matches the declared return type; a change to the procedure's columns must
			// be mirrored in spl_Asset_Relationship_ListResult.
			return ((ISingleResult<spl_Asset_Relationship_ListResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// retMsg is a ref TinyInt, so the procedure can send a status byte back as an output
		/// parameter. Here the user key comes before the facility key, the reverse of the UPDATE
		/// methods. Because binding is by position, callers must pass them in this order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Validations_DELETE")]
		public int? spl_Validations_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValidationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nValidationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is passed in fourth place, its place in the signature, so that
			// GetParameterValue(3) below reads the right value back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nValidationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue takes the zero-based position among the method's parameters.
			// retMsg is the fourth parameter, so its index is 3. Inserting a parameter before it
			// would require changing this index.
			retMsg = ((byte?)(result.GetParameterValue(3)));
			// The return code and retMsg are separate channels, so a caller may need to inspect
			// both.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes 18 parameters, with the new record's key coming back through the ref
		/// nValidationUID in last place. The value the caller passes in is sent to the procedure as
		/// well.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Validations_INSERT")]
		public int? spl_Validations_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormName", DbType="NVarChar(50)")] string cFormName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControlName", DbType="NVarChar(50)")] string cControlName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionName", DbType="NVarChar(50)")] string cFunctionName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFocusControl", DbType="NVarChar(50)")] string cFocusControl, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMessage", DbType="NVarChar(MAX)")] string cMessage, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCode", DbType="NVarChar(MAX)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPromptType", DbType="Int")] System.Nullable<int> lPromptType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValidationUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nValidationUID)
		{
			// nValidationUID stays last here, matching the signature, so its output can be read by
			// index.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cFormName, cControlName, cProperty, cFunctionName, cFocusControl, nOrder, cMessage, cCode, cMode, lPromptType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nValidationUID);
			// nValidationUID is the 18th parameter, so its zero-based index is 17. Adding any
			// parameter before it shifts this index.
			nValidationUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(17)));
			// The generated key arrives through nValidationUID, while the return value carries
			// only the procedure's return code.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is an int? flag; what nonzero values mean is decided by the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Validations_LIST")]
		public ISingleResult<Validation> spl_Validations_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Only the flag is passed, so this call has no output parameters to read back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Returns Validation entities, the same row type as spl_Validations_RETRIEVE, so one
			// mapping serves both procedures.
			return ((ISingleResult<Validation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Even a lookup by key returns a row sequence, not a single Validation; a caller wanting
		/// one object must take it from the sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Validations_RETRIEVE")]
		public ISingleResult<Validation> spl_Validations_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValidationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nValidationUID)
		{
			// The key is passed as is; a null key is sent to the procedure rather than rejected
			// here.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nValidationUID);
			// The cast matches the declared ISingleResult<Validation>.
			return ((ISingleResult<Validation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same fields as spl_Validations_INSERT, but with the key first and nUpdate* in
		/// place of nAdd*. There is no output parameter, so nothing is read back after the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Validations_UPDATE")]
		public int? spl_Validations_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nValidationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nValidationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormName", DbType="NVarChar(50)")] string cFormName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControlName", DbType="NVarChar(50)")] string cControlName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionName", DbType="NVarChar(50)")] string cFunctionName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFocusControl", DbType="NVarChar(50)")] string cFocusControl, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMessage", DbType="NVarChar(MAX)")] string cMessage, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCode", DbType="NVarChar(MAX)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPromptType", DbType="Int")] System.Nullable<int> lPromptType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The 18 arguments follow the signature order: key first, then the field values, then
			// the update keys and the import key.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nValidationUID, cFormName, cControlName, cProperty, cFunctionName, cFocusControl, nOrder, cMessage, cCode, cMode, lPromptType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return code is reported; the updated row is not returned.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as spl_Validations_DELETE: the user key comes before the facility key, and a
		/// status byte comes back through retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Workstations_DELETE")]
		public int? spl_Workstations_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is again the fourth argument, which ties it to index 3 below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nWorkstationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// The zero-based index 3 selects retMsg, the fourth parameter; moving parameters in
			// the signature means changing this number.
			retMsg = ((byte?)(result.GetParameterValue(3)));
			// The return code comes back independently of retMsg.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The new workstation's key comes back through the ref nWorkstationUID, the last of 18
		/// parameters. cMobileId is declared as only NVarChar(5), much narrower than the other text
		/// fields.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Workstations_INSERT")]
		public int? spl_Workstations_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationId", DbType="NVarChar(50)")] string cWorkstationId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserName", DbType="NVarChar(50)")] string cUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMobileId", DbType="NVarChar(5)")] string cMobileId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemoteServer", DbType="NVarChar(100)")] string cRemoteServer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(20)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastLogin", DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMobileLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tMobileLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tCheckoutDate", DbType="DateTime")] System.Nullable<System.DateTime> tCheckoutDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nWorkstationUID)
		{
			// nWorkstationUID is passed last, matching the signature, so its output position stays
			// fixed.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cWorkstationName, cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nWorkstationUID);
			// The 18th parameter has zero-based index 17, which is why 17 is read here.
			nWorkstationUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(17)));
			// The return code is separate from the key written to nWorkstationUID.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The same includeInactive int? flag pattern as spl_Validations_LIST, returning
		/// Workstation entities.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Workstations_LIST")]
		public ISingleResult<Workstation> spl_Workstations_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Only the flag is passed.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The Workstation mapping is shared with spl_Workstations_RETRIEVE.
			return ((ISingleResult<Workstation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The key lookup returns a sequence of Workstation rows rather than a single object.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Workstations_RETRIEVE")]
		public ISingleResult<Workstation> spl_Workstations_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkstationUID)
		{
			// A null key is sent on to the procedure unchanged.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nWorkstationUID);
			// The cast matches the declared ISingleResult<Workstation>.
			return ((ISingleResult<Workstation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Mirrors spl_Workstations_INSERT's fields, with the key moved to the front and update
		/// keys in place of add keys. It has no ref parameter, so nothing is copied back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Workstations_UPDATE")]
		public int? spl_Workstations_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationId", DbType="NVarChar(50)")] string cWorkstationId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserName", DbType="NVarChar(50)")] string cUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMobileId", DbType="NVarChar(5)")] string cMobileId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemoteServer", DbType="NVarChar(100)")] string cRemoteServer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(20)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastLogin", DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMobileLoginDate", DbType="DateTime")] System.Nullable<System.DateTime> tMobileLoginDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tCheckoutDate", DbType="DateTime")] System.Nullable<System.DateTime> tCheckoutDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The 18 arguments are in signature order, which ExecuteMethodCall relies on for
			// positional binding.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nWorkstationUID, cWorkstationName, cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the procedure's return code is returned.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// cContext is declared NVarChar(MAX) here but NVarChar(50) in
		/// spl_GetActiveContextElementsForContext. A context string meant for both should therefore
		/// stay within 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FindScreens_GetSearchCriteria")]
		public ISingleResult<spl_FindScreens_GetSearchCriteriaResult> spl_FindScreens_GetSearchCriteria([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(MAX)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCustomerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLabUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLabType", DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode)
		{
			// The six arguments follow the signature: context, then user, customer and lab keys,
			// then lab type and mode.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nUserUID, nCustomerUID, nLabUID, cLabType, cMode);
			// Rows come back as spl_FindScreens_GetSearchCriteriaResult, a row type specific to
			// this procedure.
			return ((ISingleResult<spl_FindScreens_GetSearchCriteriaResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes only the context name, limited by its DbType to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetActiveContextElementsForContext")]
		public ISingleResult<spl_GetActiveContextElementsForContextResult> spl_GetActiveContextElementsForContext([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(50)")] string cContext)
		{
			// The single argument is passed straight through.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext);
			// The result sequence can be read only as it streams from the database; copy it to
			// reuse it.
			return ((ISingleResult<spl_GetActiveContextElementsForContextResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// tableName is sized NVarChar(128). md5 is sized NVarChar(32), exactly 32 characters, the
		/// length of a 16-byte value written as hex digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataTool_SetSelected")]
		public int? spl_DataTool_SetSelected([global::System.Data.Linq.Mapping.ParameterAttribute(Name="tableName", DbType="NVarChar(128)")] string tableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="md5", DbType="NVarChar(32)")] string md5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="uid", DbType="UniqueIdentifier")] System.Nullable<System.Guid> uid)
		{
			// The three arguments keep signature order: tableName, md5, then uid.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tableName, md5, uid);
			// The procedure's return code is the only result.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The method is mapped to return int?, so only the procedure's return code reaches the
		/// caller and no result set is exposed.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Find_Deleted")]
		public int? spl_Find_Deleted([global::System.Data.Linq.Mapping.ParameterAttribute(Name="EndDate", DbType="DateTime")] System.Nullable<System.DateTime> endDate)
		{
			// endDate is passed as a nullable DateTime, so a caller may send no date at all.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), endDate);
			// The caller gets back the return code alone.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no parameters, so ExecuteMethodCall receives only the context and this method's
		/// MethodInfo.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Find_Duplicates")]
		public int? spl_Find_Duplicates()
		{
			// With no arguments after the MethodInfo, the procedure runs with its own defaults or
			// none.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// As with the other int? mappings, any rows the procedure might select are not
			// surfaced here.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Mirrors spl_Find_Deleted, but takes a start date where that one takes an end date.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Find_DataToolLogs")]
		public int? spl_Find_DataToolLogs([global::System.Data.Linq.Mapping.ParameterAttribute(Name="StartDate", DbType="DateTime")] System.Nullable<System.DateTime> startDate)
		{
			// startDate is passed straight through; a null sends no start date.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), startDate);
			// Only the return code is returned.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// A parameterless call whose only result is the return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataToolDeleteTempData")]
		public int? spl_DataToolDeleteTempData()
		{
			// The context and MethodInfo are the only arguments.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())));
			// A null return code becomes null rather than an exception, thanks to the int? cast.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Returns a row sequence typed to this procedure's own result class, keyed by a single
		/// user identifier.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Facilities_GetFacilitiesForUser")]
		public ISingleResult<spl_Facilities_GetFacilitiesForUserResult> spl_Facilities_GetFacilitiesForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID)
		{
			// nUserUID is the only argument.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
			// The cast matches the declared
			// ISingleResult<spl_Facilities_GetFacilitiesForUserResult>.
			return ((ISingleResult<spl_Facilities_GetFacilitiesForUserResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The table and column are sent as plain NVarChar(250) strings rather than mapped names,
		/// along with an optional facility key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetComboDataValues")]
		public ISingleResult<spl_GetComboDataValuesResult> spl_GetComboDataValues([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Table", DbType="NVarChar(250)")] string table, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Column", DbType="NVarChar(250)")] string column, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="FacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> facilityUID)
		{
			// The arguments stay in signature order: table, column, facilityUID.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), table, column, facilityUID);
			// Rows are materialized as spl_GetComboDataValuesResult and can be enumerated only as
			// they are read.
			return ((ISingleResult<spl_GetComboDataValuesResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

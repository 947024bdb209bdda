#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.Reflection;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// The Name in this attribute is the procedure that runs; renaming the C# method leaves the
		/// call unchanged, while editing this string points the wrapper at a different procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_MobileConfig_RETRIEVE")]
		public ISingleResult<MobileConfig> spl_MobileConfig_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nMobileConfigUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nMobileConfigUID)
		{
			// GetCurrentMethod returns a MethodBase, so the cast to MethodInfo is needed to match
			// ExecuteMethodCall's signature. The context reads this method's ParameterAttribute to
			// send nMobileConfigUID as a UniqueIdentifier, and a null Guid goes to the server as a
			// database null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nMobileConfigUID);
			// Rows come back as MobileConfig objects matched by column name. As an ISingleResult,
			// the sequence can be enumerated only once, so callers that need it twice must copy it
			// into a list first.
			return ((ISingleResult<MobileConfig>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Signature order matters: the fourth parameter, retMsg, is a ref TinyInt, which LINQ to
		/// SQL treats as an input/output parameter and reads back after the procedure runs.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ServiceTypes_DELETE")]
		public System.Nullable<int> spl_ServiceTypes_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServiceTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Arguments are matched to the method's parameters by position, so this array must
			// list them in exactly the signature's order; swapping the two update Guids here would
			// send each value under the other's SQL name.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue takes the zero-based position of the parameter in the method
			// signature, so retMsg, the fourth parameter, is index 3. The null-capable byte cast
			// keeps a null output from throwing. Adding a parameter ahead of retMsg would shift
			// this index.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The procedure's integer return value is surfaced as a nullable int, separate from
			// the retMsg output code; callers may need to inspect both.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Thirteen parameters are mapped; string sizes such as NVarChar(50) and NVarChar(MAX) come
		/// from the DbType strings here, and the last one, nServiceTypeUID, is a ref input/output
		/// parameter carrying the new row's key back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ServiceTypes_INSERT")]
		public System.Nullable<int> spl_ServiceTypes_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServiceName", DbType="NVarChar(50)")] string cServiceName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServiceType", DbType="NVarChar(50)")] string cServiceType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lRecalled", DbType="Int")] System.Nullable<int> lRecalled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServiceTypeUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nServiceTypeUID)
		{
			// The caller's current nServiceTypeUID value is also sent in, because a ref parameter
			// is mapped as input/output rather than output only.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cServiceName, cServiceType, lRecalled, nOrder, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nServiceTypeUID);
			// nServiceTypeUID is the thirteenth parameter, hence index 12. Callers must read their
			// variable after this method returns to get the key assigned by the procedure.
			nServiceTypeUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(12)));
			// Return code of the insert procedure; the new identifier travels only through the ref
			// parameter, not through this value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is declared as an Int parameter, so the flag is passed as a number
		/// rather than a bool; a null value is sent as a database null and the procedure decides
		/// how to treat it.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ServiceTypes_LIST")]
		public ISingleResult<ServiceType> spl_ServiceTypes_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The one-element argument array must still match the signature, since
			// ExecuteMethodCall binds values by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows are materialised as ServiceType entities as they are enumerated; the
			// single-pass rule of ISingleResult applies here too.
			return ((ISingleResult<ServiceType>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up by nServiceTypeUID and maps rows to the same ServiceType entity used by the
		/// list wrapper, so a change to that entity's column mapping affects both.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ServiceTypes_RETRIEVE")]
		public ISingleResult<ServiceType> spl_ServiceTypes_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServiceTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServiceTypeUID)
		{
			// A null key is passed through unchanged as a database null; no check happens on this
			// side before the call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID);
			// The result is a sequence even for a lookup by key, so callers typically take the
			// first or only element themselves.
			return ((ISingleResult<ServiceType>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the insert, the key comes first and is plain input, and the audit pair is
		/// nUpdateFacilityUID then nUpdateUserUID, the reverse of the delete wrapper's
		/// user-then-facility order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ServiceTypes_UPDATE")]
		public System.Nullable<int> spl_ServiceTypes_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServiceTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServiceName", DbType="NVarChar(50)")] string cServiceName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServiceType", DbType="NVarChar(50)")] string cServiceType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lRecalled", DbType="Int")] System.Nullable<int> lRecalled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// With thirteen values of several similar Guid and Int parameters, a reordering
			// mistake here compiles but silently misroutes data, so keep this list aligned with
			// the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServiceTypeUID, cServiceName, cServiceType, lRecalled, nOrder, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// No ref parameters exist, so only the procedure's integer return value comes back.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sixteen input-only parameters, including two DateTime values and an NVarChar(MAX) note;
		/// the key nCallSheetLogUID is first and selects the row to change.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetLog_UPDATE")]
		public System.Nullable<int> spl_CallSheetLog_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tDate", DbType="DateTime")] System.Nullable<System.DateTime> tDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocation", DbType="NVarChar(50)")] string cLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mLogNote", DbType="NVarChar(MAX)")] string mLogNote, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStatusEndDate", DbType="DateTime")] System.Nullable<System.DateTime> tStatusEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Values are bound positionally to the sixteen signature parameters; tDate and
			// tStatusEndDate are sent as DateTime, so a null for either becomes a database null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetLogUID, nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, tStatusEndDate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The update returns only the procedure's integer result; nothing is read back from
			// the parameters.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as the service type and API token delete wrappers: key, update user, update
		/// facility, then the ref TinyInt retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetLog_DELETE")]
		public System.Nullable<int> spl_CallSheetLog_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg's incoming value is sent as well because it is an input/output parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again refers to retMsg as the fourth signature parameter.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Integer return of the delete procedure, returned alongside the retMsg code already
			// written back to the caller's variable.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sixteen parameters with the ref key last, so the output key sits at the end of the
		/// parameter list rather than the start.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetLog_INSERT")]
		public System.Nullable<int> spl_CallSheetLog_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tDate", DbType="DateTime")] System.Nullable<System.DateTime> tDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocation", DbType="NVarChar(50)")] string cLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mLogNote", DbType="NVarChar(MAX)")] string mLogNote, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStatusEndDate", DbType="DateTime")] System.Nullable<System.DateTime> tStatusEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetLogUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCallSheetLogUID)
		{
			// The sixteen arguments follow the signature order exactly, ending with the ref
			// nCallSheetLogUID.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, tStatusEndDate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetLogUID);
			// Counting from zero, the sixteenth parameter is index 15; for example inserting one
			// extra column parameter before it would make the correct index 16.
			nCallSheetLogUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(15)));
			// Integer result of the insert; the generated key is already in the caller's
			// nCallSheetLogUID by this point.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Uses the same Int-typed includeInactive flag as the other list wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetLog_LIST")]
		public ISingleResult<CallSheetLog> spl_CallSheetLog_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Single positional argument passed through to the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows map to CallSheetLog entities and can be enumerated only once.
			return ((ISingleResult<CallSheetLog>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lookup by call sheet log key, returning CallSheetLog rows in the same mapped shape as
		/// the list.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetLog_RETRIEVE")]
		public ISingleResult<CallSheetLog> spl_CallSheetLog_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetLogUID)
		{
			// The key is sent as a UniqueIdentifier, with null forwarded as a database null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetLogUID);
			// Callers pick the element out of the returned sequence themselves.
			return ((ISingleResult<CallSheetLog>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Four parameters in the shared delete layout, the last being the ref TinyInt retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ApiTokens_DELETE")]
		public System.Nullable<int> spl_ApiTokens_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApiTokenUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nApiTokenUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Order of values matches the signature: token key, update user, update facility,
			// retMsg.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nApiTokenUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is read back from index 3, its zero-based position in the signature.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Integer procedure result, returned separately from the retMsg code.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// cTokenName and cToken are declared as NVarChar(150), and tLastAccessed as DateTime; the
		/// ref nApiTokenUID, thirteenth in the signature, returns the key the procedure assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ApiTokens_INSERT")]
		public System.Nullable<int> spl_ApiTokens_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTokenName", DbType="NVarChar(150)")] string cTokenName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cToken", DbType="NVarChar(150)")] string cToken, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastAccessed", DbType="DateTime")] System.Nullable<System.DateTime> tLastAccessed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApiTokenUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nApiTokenUID)
		{
			// Thirteen positional values; the ref key is last here as in the service type insert.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cTokenName, cToken, nUserUID, nUserFacilityUID, tLastAccessed, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nApiTokenUID);
			// Index 12 is the zero-based position of nApiTokenUID among the thirteen parameters.
			nApiTokenUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(12)));
			// The return value is the procedure's integer result, not the new key.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// List wrapper for tokens using the same Int-typed includeInactive flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ApiTokens_LIST")]
		public ISingleResult<ApiToken> spl_ApiTokens_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Only includeInactive is forwarded, positionally.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows map to ApiToken entities in a single-pass sequence.
			return ((ISingleResult<ApiToken>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lookup by nApiTokenUID returning ApiToken rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ApiTokens_RETRIEVE")]
		public ISingleResult<ApiToken> spl_ApiTokens_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApiTokenUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nApiTokenUID)
		{
			// Null keys reach the procedure as a database null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nApiTokenUID);
			// The sequence holds whatever rows the procedure returns for that key.
			return ((ISingleResult<ApiToken>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Thirteen input-only parameters with the key first; the audit order is facility before
		/// user, matching the other update wrappers here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ApiTokens_UPDATE")]
		public System.Nullable<int> spl_ApiTokens_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApiTokenUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nApiTokenUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTokenName", DbType="NVarChar(150)")] string cTokenName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cToken", DbType="NVarChar(150)")] string cToken, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastAccessed", DbType="DateTime")] System.Nullable<System.DateTime> tLastAccessed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Values must stay aligned with the signature, since several neighbouring parameters
			// share the same Guid or Int type and a swap would still compile.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nApiTokenUID, cTokenName, cToken, nUserUID, nUserFacilityUID, tLastAccessed, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the procedure's integer result is returned.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Delete wrapper in the same four-parameter layout as the others, keyed by nCallSheetUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheets_DELETE")]
		public System.Nullable<int> spl_CallSheets_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Arguments go in signature order, with retMsg's current value sent as input.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is copied back from index 3 after execution.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Integer procedure result, returned alongside the retMsg code written back to the
			// caller.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

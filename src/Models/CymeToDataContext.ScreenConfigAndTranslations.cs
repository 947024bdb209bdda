/*
 * Exposes database stored procedures as typed methods on the LINQ to SQL data context. The
 * procedures cover screen configuration, field security, find-screen settings, configuration
 * files, translations and address records. Each wrapper passes its own MethodInfo and its
 * arguments, in declaration order, to ExecuteMethodCall. That call reads the FunctionAttribute and
 * ParameterAttribute metadata by reflection to build the command. Procedures that return rows hand
 * back an ISingleResult of a mapped row type, the others return the procedure's integer return
 * code, and parameters declared ref are sent in and then read back after the call by their
 * zero-based position.
 */
namespace bravator.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class CymeToDataContext : System.Data.Linq.DataContext {
		
		/// <summary>
		/// Runs the procedure named in the attribute with three arguments and returns its rows
		/// typed as spl_GetDefaultProcedureResult. Each ParameterAttribute Name binds to the
		/// procedure's parameter, not the C# parameter name. So renaming a C# parameter is
		/// harmless, while changing an attribute Name changes which database parameter receives the
		/// value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetDefaultProcedure")]
		public ISingleResult<spl_GetDefaultProcedureResult> spl_GetDefaultProcedure([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServiceName", DbType="NVarChar(50)")] string cServiceName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServiceType", DbType="NVarChar(50)")] string cServiceType) {
			// GetCurrentMethod returns this wrapper's own MethodInfo, so the mapping comes from
			// the attributes on this method. The values that follow are matched to the method's
			// parameters by position, so they must stay in exactly the declared order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, cServiceName, cServiceType);
			// For a row-returning procedure, ReturnValue holds the result sequence. A LINQ to SQL
			// single result can be enumerated only once, so a caller that needs the rows twice has
			// to copy them first, for example with ToList.
			return ((ISingleResult<spl_GetDefaultProcedureResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Fetches field security configuration rows for a model, field and mode. All three are
		/// sent as NVarChar(255), and a null string is passed to the procedure as a database null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetFieldSecurityConfig")]
		public ISingleResult<spl_GetFieldSecurityConfigResult> spl_GetFieldSecurityConfig([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Model", DbType="NVarChar(255)")] string model, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Field", DbType="NVarChar(255)")] string field, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Mode", DbType="NVarChar(255)")] string mode) {
			// The argument order model, field, mode must match the declared parameter order
			// because binding here is positional.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), model, field, mode);
			return ((ISingleResult<spl_GetFieldSecurityConfigResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns find-screen setting rows for one user and one context string of up to 200
		/// characters. The user key is a nullable Guid, so callers can pass null through to the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetFindScreenSettings")]
		public ISingleResult<spl_GetFindScreenSettingsResult> spl_GetFindScreenSettings([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(200)")] string cContext) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, cContext);
			return ((ISingleResult<spl_GetFindScreenSettingsResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns spl_GetRawGridSQLByContextResult rows for a single context value, declared as
		/// NVarChar(50) on the database side.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetRawGridSQLByContext")]
		public ISingleResult<spl_GetRawGridSQLByContextResult> spl_GetRawGridSQLByContext([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(50)")] string cContext) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext);
			return ((ISingleResult<spl_GetRawGridSQLByContextResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Fetches screen configuration rows keyed by model, customer, lab, lab type and mode.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetScreenConfig")]
		public ISingleResult<spl_GetScreenConfigResult> spl_GetScreenConfig([global::System.Data.Linq.Mapping.ParameterAttribute(Name="Model", DbType="NVarChar(255)")] string model, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCustomerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLabUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLabType", DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="Mode", DbType="NVarChar(50)")] string mode) {
			// nCustomerUID and nLabUID share the type Guid?, so swapping them at a call site still
			// compiles but sends each key to the other parameter. The positional list here must
			// also keep customer before lab.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), model, nCustomerUID, nLabUID, cLabType, mode);
			return ((ISingleResult<spl_GetScreenConfigResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the security group rows for one user; the single argument is the user's nullable
		/// Guid.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetSecurityGroupsForUser")]
		public ISingleResult<spl_GetSecurityGroupsForUserResult> spl_GetSecurityGroupsForUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
			return ((ISingleResult<spl_GetSecurityGroupsForUserResult>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Yields both a return code and an output value. UseCount is declared ref, which LINQ to
		/// SQL treats as an input-output parameter: the caller's current value goes in, and the
		/// procedure may replace it.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_GetStandardUseCount")]
		public System.Nullable<int> spl_GetStandardUseCount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="UseCount", DbType="Int")] ref System.Nullable<int> useCount) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, tMaintDate, tNextMaintDate, useCount);
			// Parameter positions count from zero: nAssetUID is 0, tMaintDate 1, tNextMaintDate 2
			// and useCount 3, so index 3 reads UseCount back. Adding or reordering parameters
			// means this index has to move with them.
			useCount = ((System.Nullable<int>)(result.GetParameterValue(3)));
			// ReturnValue here is the procedure's integer return code, not the UseCount value read
			// just above.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns spl_Types_GetAssetCountResult rows for one type key, even though a single count
		/// is the likely content; callers take the value out of the sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Types_GetAssetCount")]
		public ISingleResult<spl_Types_GetAssetCountResult> spl_Types_GetAssetCount([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> typeUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), typeUID);
			return ((ISingleResult<spl_Types_GetAssetCountResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps the returned rows straight onto ContextElement, so the result columns must match
		/// the members ContextElement maps. cContext allows 1000 characters here, against 50 for
		/// spl_GetRawGridSQLByContext, which matters if one context string is passed to both.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FindScreens_GetDefaultSearchCriteria")]
		public ISingleResult<ContextElement> spl_FindScreens_GetDefaultSearchCriteria([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(1000)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCustomerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLabUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLabType", DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nCustomerUID, nLabUID, cLabType, cMode);
			return ((ISingleResult<ContextElement>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The C# name spl_NextUID1 differs from the procedure name; only the attribute Name
		/// decides which procedure runs. RetUID is an input-output VarChar(50) string that carries
		/// the result back to the caller.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_NextUID")]
		public System.Nullable<int> spl_NextUID1([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TableName", DbType="VarChar(50)")] string tableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LocationID", DbType="VarChar(50)")] string locationID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ShortNumber", DbType="Bit")] System.Nullable<bool> shortNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetUID", DbType="VarChar(50)")] ref string retUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tableName, locationID, shortNumber, retUID);
			// retUID is the fourth parameter, so its zero-based index is 3. The caller's variable
			// is overwritten with whatever the procedure left in RetUID.
			retUID = ((string)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes one configuration file row by key, recording the acting user and facility.
		/// retMsg is an input-output TinyInt surfaced as byte?. Note the audit order here: user
		/// before facility.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigFiles_DELETE")]
		public System.Nullable<int> spl_ConfigFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is the fourth parameter, index 3, and is copied back into the caller's ref
			// variable after the call.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a configuration file row. The content goes as VarBinary(MAX) through
		/// System.Data.Linq.Binary, cMd5 is limited to 32 characters and cFileName to 150, and the
		/// four l-prefixed flags are plain Int values. The new row's key comes back through the
		/// trailing ref parameter nConfigFileUID. Audit keys are in the order facility then user.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigFiles_INSERT")]
		public System.Nullable<int> spl_ConfigFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="iFile", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMd5", DbType="NVarChar(32)")] string cMd5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileType", DbType="NVarChar(50)")] string cFileType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(150)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cComputerName", DbType="NVarChar(50)")] string cComputerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigFileUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nConfigFileUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), iFile, cMd5, cFileType, cFileName, cComputerName, cWorkstationName, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nConfigFileUID);
			// There are fifteen parameters, so counting from zero the last one, nConfigFileUID,
			// sits at index 14. Inserting a parameter before it without changing this index would
			// read the wrong value.
			nConfigFileUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(14)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists configuration file rows mapped onto the ConfigFile entity type. includeInactive is
		/// passed through unchanged as an Int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigFiles_LIST")]
		public ISingleResult<ConfigFile> spl_ConfigFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ConfigFile>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves configuration file rows for one key as a sequence of ConfigFile. The caller
		/// picks the row out, for example with SingleOrDefault, and sees an empty sequence when
		/// nothing matches.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigFiles_RETRIEVE")]
		public ISingleResult<ConfigFile> spl_ConfigFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigFileUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigFileUID);
			return ((ISingleResult<ConfigFile>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a configuration file: the key first, then the same content and flag fields as
		/// the insert. The audit keys come as nUpdateFacilityUID before nUpdateUserUID. This is the
		/// opposite of the delete wrapper, which takes user before facility, and all of them are
		/// Guid?, so the compiler will not catch a swap. There is no output parameter; only the
		/// return code comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigFiles_UPDATE")]
		public System.Nullable<int> spl_ConfigFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iFile", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMd5", DbType="NVarChar(32)")] string cMd5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileType", DbType="NVarChar(50)")] string cFileType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(150)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cComputerName", DbType="NVarChar(50)")] string cComputerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWorkstationName", DbType="NVarChar(50)")] string cWorkstationName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID) {
			// The positional list mirrors the declared parameters one for one, fifteen values in
			// all, with nConfigFileUID first here rather than last as in the insert.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigFileUID, iFile, cMd5, cFileType, cFileName, cComputerName, cWorkstationName, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes one translation row, with the same shape as the configuration file delete. The
		/// audit order is user then facility, and retMsg is an input-output TinyInt.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Translations_DELETE")]
		public System.Nullable<int> spl_Translations_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTranslationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTranslationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTranslationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is again the fourth parameter, index 3, copied back into the caller's
			// variable.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a translation row identified by nTranslationUID. It sets line number, locale (up
		/// to 20 characters), key (up to 100) and a value sent as NText, plus the four Int flags.
		/// Audit keys come as facility then user, and nothing besides the return code is read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Translations_UPDATE")]
		public System.Nullable<int> spl_Translations_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTranslationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTranslationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLineNumber", DbType="Int")] System.Nullable<int> nLineNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocale", DbType="NVarChar(20)")] string cLocale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cKey", DbType="NVarChar(100)")] string cKey, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mValue", DbType="NText")] string mValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID) {
			// Twelve values in declared order. The three trailing Guid? arguments are positional
			// and of the same type, so their order is not checked by the compiler.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a translation row with the same content fields as the update and audit keys in
		/// facility-then-user order. The new key is returned through the trailing ref parameter
		/// nTranslationUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Translations_INSERT")]
		public System.Nullable<int> spl_Translations_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLineNumber", DbType="Int")] System.Nullable<int> nLineNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocale", DbType="NVarChar(20)")] string cLocale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cKey", DbType="NVarChar(100)")] string cKey, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mValue", DbType="NText")] string mValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTranslationUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nTranslationUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTranslationUID);
			// Twelve parameters counted from zero put nTranslationUID at index 11, the last
			// position.
			nTranslationUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists translation rows mapped onto the Translation type, passing includeInactive through
		/// as an Int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Translations_LIST")]
		public ISingleResult<Translation> spl_Translations_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Translation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves translation rows for one key as a sequence of Translation. The caller takes
		/// the single row from it, and an unknown key yields an empty sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Translations_RETRIEVE")]
		public ISingleResult<Translation> spl_Translations_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTranslationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTranslationUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTranslationUID);
			return ((ISingleResult<Translation>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes one address row by key with user then facility audit keys. The input-output
		/// TinyInt retMsg is read back after the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Addresses_DELETE")]
		public System.Nullable<int> spl_Addresses_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddressUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddressUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is the fourth parameter, so it is read from index 3.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates an address row through 23 positional parameters. These are the key, owning
		/// facility, type, four address lines, city, state, zip, country, two phones, fax and
		/// email, each declared as NVarChar(100) apart from the 50-character type. After them come
		/// notes, the four Int flags and the audit keys in facility-then-user order. Only the
		/// return code comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Addresses_UPDATE")]
		public System.Nullable<int> spl_Addresses_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddressUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddressUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress1", DbType="NVarChar(100)")] string cAddress1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress2", DbType="NVarChar(100)")] string cAddress2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress3", DbType="NVarChar(100)")] string cAddress3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress4", DbType="NVarChar(100)")] string cAddress4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCity", DbType="NVarChar(100)")] string cCity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cState", DbType="NVarChar(100)")] string cState, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cZip", DbType="NVarChar(100)")] string cZip, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCountry", DbType="NVarChar(100)")] string cCountry, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone1", DbType="NVarChar(100)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone2", DbType="NVarChar(100)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFax", DbType="NVarChar(100)")] string cFax, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail", DbType="NVarChar(100)")] string cEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID) {
			// Many consecutive string parameters share one type here, so reordering any two
			// compiles cleanly but writes values into the wrong columns. This list must track the
			// declared order exactly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID, nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

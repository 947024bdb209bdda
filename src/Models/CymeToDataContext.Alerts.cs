/*
 * Wraps SQL Server stored procedures for alerts, alert recipients, alert parameters, parameter
 * sheets and one asset deletion as typed methods on the LINQ to SQL data context. Every wrapper
 * passes its own reflected method and its arguments to ExecuteMethodCall, which reads the
 * FunctionAttribute and ParameterAttribute metadata to build the database command, then returns an
 * IExecuteResult. INSERT and DELETE wrappers copy output parameters back into their ref arguments
 * by zero-based position, UPDATE wrappers return only the procedure's integer return code, and
 * LIST and RETRIEVE wrappers return rows materialized as entity types. Warning 1591 (missing XML
 * comments on public members) is suppressed for the whole file and restored at the end.
 */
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
		/// The FunctionAttribute Name is what binds this method to the database, so renaming the C#
		/// method does not change which procedure runs. The ref parameter nAlertParameterUID is
		/// both sent and read back; it is last in the signature, which puts it at index 14.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameters_INSERT")]
		public int? spl_AlertParameters_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertRecipientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cName", DbType="NVarChar(50)")] string cName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(50)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAcceptsMultipleValues", DbType="Int")] System.Nullable<int> lAcceptsMultipleValues, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAlertParameterUID)
		{
			// GetCurrentMethod returns this method's MethodBase; ExecuteMethodCall reads the
			// attributes on it and pairs the argument array with the declared parameters by
			// position. Reordering the arguments here without reordering the signature would send
			// values under the wrong procedure parameter names.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertUID, nAlertRecipientUID, nAlertParameterSheetUID, cName, cValue, cType, lAcceptsMultipleValues, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertParameterUID);
			// Output values are read by zero-based parameter index. Counting the signature gives
			// nAlertUID as 0 through nImportUID as 13, so nAlertParameterUID is 14; adding or
			// removing a parameter before it shifts this index.
			nAlertParameterUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(14)));
			// ReturnValue holds the procedure's integer return code, boxed, and is cast back to
			// int?; the caller has to interpret it.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is an Int passed straight through; the wrapper does no filtering of its
		/// own, so what any value selects is decided inside the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameters_LIST")]
		public ISingleResult<AlertParameter> spl_AlertParameters_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// A single argument, so the argument array and the declared parameter list line up
			// trivially.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), includeInactive);
			// LINQ to SQL materializes each result row into an AlertParameter through the entity's
			// column mappings. The ISingleResult reads from the command's result and can be
			// enumerated only once, so callers that need the rows twice should copy them first,
			// for example with ToList.
			return ((ISingleResult<AlertParameter>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up parameter rows by nAlertParameterUID; a null key is still sent, as a database
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameters_RETRIEVE")]
		public ISingleResult<AlertParameter> spl_AlertParameters_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterUID)
		{
			// Result rows come back through the same AlertParameter mapping as the LIST procedure,
			// so both procedures must return columns that match that entity.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertParameterUID);
			// The result is not narrowed to one row here; an unmatched key gives an empty
			// sequence, and more than one matching row would all be returned.
			return ((ISingleResult<AlertParameter>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Unlike the INSERT wrapper, the key nAlertParameterUID is the first input, audit columns
		/// are the update facility and user rather than the add pair, and no ref parameter is read
		/// back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameters_UPDATE")]
		public int? spl_AlertParameters_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertRecipientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cName", DbType="NVarChar(50)")] string cName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(50)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAcceptsMultipleValues", DbType="Int")] System.Nullable<int> lAcceptsMultipleValues, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The fifteen arguments go in exactly the signature order; a mismatch would be bound
			// silently by position, not rejected.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertParameterUID, nAlertUID, nAlertRecipientUID, nAlertParameterSheetUID, cName, cValue, cType, lAcceptsMultipleValues, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return code comes back; an update can't be confirmed by row count through
			// this wrapper.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// retMsg is a TinyInt ref parameter at index 3 (after the sheet key and the two update
		/// audit keys); whatever value the caller passes in is sent along and then replaced by the
		/// value read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameterSheet_DELETE")]
		public int? spl_AlertParameterSheet_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is included in the argument array so its current value goes out with the
			// command as well as coming back.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertParameterSheetUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is the fourth declared parameter, retMsg; the cast to byte? gives null when
			// the procedure leaves it unset.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Callers receive two separate results: the integer return code here and the byte
			// output in retMsg.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// cDescription is NVarChar(MAX), so unlike the 50- and 200-character fields elsewhere in
		/// this file it has no declared length limit. The new key comes back through the ref
		/// parameter, which is ninth, index 8.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameterSheet_INSERT")]
		public int? spl_AlertParameterSheet_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(MAX)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAlertParameterSheetUID)
		{
			// Nine arguments in signature order, with the ref key last so its position matches the
			// index read below.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertParameterSheetUID);
			// Index 8: cDescription 0, the four Int flags 1 to 4, nAddFacilityUID 5, nAddUserUID
			// 6, nImportUID 7, then nAlertParameterSheetUID.
			nAlertParameterSheetUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(8)));
			// The return code is returned separately from the key written into the ref argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as the other LIST wrappers, materializing rows as AlertParameterSheet.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameterSheet_LIST")]
		public ISingleResult<AlertParameterSheet> spl_AlertParameterSheet_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// includeInactive is the only argument, passed as given including null.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), includeInactive);
			// Single-pass sequence, as with every ISingleResult returned in this file.
			return ((ISingleResult<AlertParameterSheet>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieval by nAlertParameterSheetUID, the same key the INSERT wrapper reads back and the
		/// DELETE wrapper takes.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameterSheet_RETRIEVE")]
		public ISingleResult<AlertParameterSheet> spl_AlertParameterSheet_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterSheetUID)
		{
			// The key is sent even when null; no guard is applied before the call.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertParameterSheetUID);
			// Possibly empty; no single-row check is made here.
			return ((ISingleResult<AlertParameterSheet>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The key leads, followed by the same description and flag fields as the INSERT, then
		/// update facility and user keys and nImportUID; there is no output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertParameterSheet_UPDATE")]
		public int? spl_AlertParameterSheet_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(MAX)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Nine arguments bound by position to the nine declared parameters.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertParameterSheetUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns only the procedure's return code.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Same four-parameter delete shape as the sheet delete: key, update user, update facility,
		/// then retMsg at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertRecipients_DELETE")]
		public int? spl_AlertRecipients_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertRecipientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Note the audit order here is user before facility, the reverse of the UPDATE
			// wrappers; the argument order must follow this signature, not the UPDATE one.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertRecipientUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Reads the fourth parameter back into retMsg after the command has run.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code and retMsg are independent outputs.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Links a contact to an alert with a cEmailType of up to 50 characters; the new recipient
		/// key is the eleventh parameter, index 10.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertRecipients_INSERT")]
		public int? spl_AlertRecipients_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailType", DbType="NVarChar(50)")] string cEmailType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAlertRecipientUID)
		{
			// Eleven arguments in signature order, ending with the ref key.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nContactUID, nAlertUID, cEmailType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertRecipientUID);
			// Index 10 counts nContactUID 0, nAlertUID 1, cEmailType 2, four flags 3 to 6, add
			// facility 7, add user 8, nImportUID 9.
			nAlertRecipientUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			// Return code handed back as a nullable int.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Materializes AlertRecipient rows; the meaning of includeInactive is left to the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertRecipients_LIST")]
		public ISingleResult<AlertRecipient> spl_AlertRecipients_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Single Int argument.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), includeInactive);
			// Results can be enumerated once.
			return ((ISingleResult<AlertRecipient>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieval by nAlertRecipientUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertRecipients_RETRIEVE")]
		public ISingleResult<AlertRecipient> spl_AlertRecipients_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertRecipientUID)
		{
			// A null key is sent as a database NULL.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertRecipientUID);
			// Returned as-is, possibly empty.
			return ((ISingleResult<AlertRecipient>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Eleven inputs with the recipient key first and no output parameter, in contrast to the
		/// INSERT, which returns the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertRecipients_UPDATE")]
		public int? spl_AlertRecipients_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertRecipientUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertRecipientUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailType", DbType="NVarChar(50)")] string cEmailType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Argument order matches the signature exactly; binding is positional.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertRecipientUID, nContactUID, nAlertUID, cEmailType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns only the return code.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Delete by nAlertUID, with the same retMsg TinyInt output at index 3 as the other DELETE
		/// wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Alerts_DELETE")]
		public int? spl_Alerts_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg's incoming value is sent along with the other three arguments.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// The fourth parameter is read back and cast to byte?.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Return code and retMsg are both available to the caller.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The widest insert here, with eighteen parameters. cEmailBody and cSQLQuery are
		/// NVarChar(MAX) and cAlertDescription and cEmailSubject are NVarChar(200). The new
		/// nAlertUID comes back at index 17.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Alerts_INSERT")]
		public int? spl_Alerts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertName", DbType="NVarChar(50)")] string cAlertName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertDescription", DbType="NVarChar(200)")] string cAlertDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertType", DbType="NVarChar(50)")] string cAlertType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReportName", DbType="NVarChar(50)")] string cReportName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailSubject", DbType="NVarChar(200)")] string cEmailSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailBody", DbType="NVarChar(MAX)")] string cEmailBody, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSQLQuery", DbType="NVarChar(MAX)")] string cSQLQuery, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSkipIfEmpty", DbType="Int")] System.Nullable<int> lSkipIfEmpty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAlertUID)
		{
			// Eighteen arguments in signature order; inserting a parameter anywhere before
			// nAlertUID also requires changing the index below.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertParameterSheetUID, nDataCheckUID, cAlertName, cAlertDescription, cAlertType, cReportName, cEmailSubject, cEmailBody, cSQLQuery, lSkipIfEmpty, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertUID);
			// Index 17: the sheet and data-check keys 0 and 1, seven text fields 2 to 8,
			// lSkipIfEmpty 9, four flags 10 to 13, add facility 14, add user 15, nImportUID 16.
			nAlertUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(17)));
			// Return code returned separately from the new key.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Materializes Alert rows; includeInactive passes through unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Alerts_LIST")]
		public ISingleResult<Alert> spl_Alerts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Single argument.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), includeInactive);
			// Single-pass sequence.
			return ((ISingleResult<Alert>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieval by nAlertUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Alerts_RETRIEVE")]
		public ISingleResult<Alert> spl_Alerts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID)
		{
			// Key sent even when null.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertUID);
			// Possibly empty; no single-row check is made.
			return ((ISingleResult<Alert>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The same fields as the Alerts INSERT, with nAlertUID moved to the front as an input and
		/// update rather than add audit keys; no output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Alerts_UPDATE")]
		public int? spl_Alerts_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAlertParameterSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertName", DbType="NVarChar(50)")] string cAlertName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertDescription", DbType="NVarChar(200)")] string cAlertDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAlertType", DbType="NVarChar(50)")] string cAlertType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReportName", DbType="NVarChar(50)")] string cReportName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailSubject", DbType="NVarChar(200)")] string cEmailSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmailBody", DbType="NVarChar(MAX)")] string cEmailBody, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSQLQuery", DbType="NVarChar(MAX)")] string cSQLQuery, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSkipIfEmpty", DbType="Int")] System.Nullable<int> lSkipIfEmpty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Eighteen arguments bound by position; their order must track the signature.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAlertUID, nAlertParameterSheetUID, nDataCheckUID, cAlertName, cAlertDescription, cAlertType, cReportName, cEmailSubject, cEmailBody, cSQLQuery, lSkipIfEmpty, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns only the return code.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The only wrapper here outside the alert tables, with the same delete shape: key, update
		/// user, update facility, retMsg at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AssetEx_DELETE")]
		public int? spl_AssetEx_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetExUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is sent along with the key and audit values.
			var result = ExecuteMethodCall(this, (MethodInfo)(MethodInfo.GetCurrentMethod()), nAssetExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// The fourth parameter is read back into retMsg after execution.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Return code returned as a nullable int.
			return ((int?)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

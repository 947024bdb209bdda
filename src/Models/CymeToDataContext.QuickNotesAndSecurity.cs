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
		#region Functions

		/// <summary>
		/// Calls dbo.spl_ProcedureStandards_INSERT with eleven parameters. The last one is ref, so
		/// it is sent as an input-output parameter and the caller gets back whatever key the
		/// procedure writes into it. The nullable int result is the procedure's RETURN status.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ProcedureStandards_INSERT")]
		public System.Nullable<int> spl_ProcedureStandards_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAlternate", DbType="Int")] System.Nullable<int> lAlternate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureStandardUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nProcedureStandardUID)
		{
			// MethodInfo.GetCurrentMethod must run inside this very method, because the mapping
			// layer reads the FunctionAttribute and ParameterAttribute metadata from it. Moving
			// the call into a shared helper would pass a method that has no mapping. Arguments are
			// matched to parameters by position, so their order here must follow the signature
			// exactly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureStandardUID);
			// GetParameterValue takes the zero-based position in the method signature.
			// nProcedureStandardUID is the eleventh parameter, so its index is 10. Adding or
			// reordering parameters without changing this index would read the wrong value or make
			// the cast throw.
			nProcedureStandardUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			// The cast unboxes the procedure's RETURN status. What each number means is decided
			// inside the procedure, not here.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_ProcedureStandards_LIST and maps each returned row onto ProcedureStandard
		/// by column name. includeInactive is typed Int rather than bool, and any filtering it
		/// controls happens inside the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ProcedureStandards_LIST")]
		public ISingleResult<ProcedureStandard> spl_ProcedureStandards_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// This is the only argument, so the command carries one mapped parameter. Passing null
			// sends a database null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The ISingleResult streams rows from the command as it is enumerated and can be
			// enumerated only once. Callers that need the rows twice should copy them into a list
			// first.
			return ((ISingleResult<ProcedureStandard>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes a single key and returns whatever rows the procedure selects for it, typed as
		/// ProcedureStandard. The wrapper always returns a sequence, so a caller that expects one
		/// record must pick it out and handle the empty case itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ProcedureStandards_RETRIEVE")]
		public ISingleResult<ProcedureStandard> spl_ProcedureStandards_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureStandardUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureStandardUID)
		{
			// The key is sent as a UniqueIdentifier parameter named nProcedureStandardUID, the
			// name given in the ParameterAttribute.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID);
			// The same one-pass rule applies to this result as to the list result.
			return ((ISingleResult<ProcedureStandard>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Sends the record key first, then the same field values as the insert, with the update
		/// user, update facility and import identifiers in place of the add ones. No argument is
		/// ref, so only the RETURN status is read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ProcedureStandards_UPDATE")]
		public System.Nullable<int> spl_ProcedureStandards_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureStandardUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAlternate", DbType="Int")] System.Nullable<int> lAlternate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The key leads this argument list, while in the insert it trails as an output.
			// Argument lists therefore cannot be copied between the two methods unchanged.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureStandardUID, nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// A caller checking whether the update succeeded has only this integer to inspect.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes by quick note key and records the acting user and facility. retMsg is a TinyInt
		/// ref parameter, so it travels both ways and carries back a byte value written by the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_QuickNotes_DELETE")]
		public System.Nullable<int> spl_QuickNotes_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuickNoteUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nQuickNoteUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Because retMsg is ref, the value the caller starts with is also sent to the
			// procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is the fourth parameter, index 3. The cast to Nullable<byte> matches the
			// TinyInt mapping, so a null from the server arrives as null.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The RETURN status and retMsg are separate channels, and a caller may need to check
			// both.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// cControl and cNoteName are declared as NVarChar(100) and mNote as NVarChar(MAX). Those
		/// declared types set the parameter types on the command. The new key comes back through
		/// the ref nQuickNoteUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_QuickNotes_INSERT")]
		public System.Nullable<int> spl_QuickNotes_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControl", DbType="NVarChar(100)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNoteName", DbType="NVarChar(100)")] string cNoteName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNote", DbType="NVarChar(MAX)")] string mNote, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuickNoteUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nQuickNoteUID)
		{
			// The ref key is passed last so its position matches the index read on the next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nQuickNoteUID);
			// nQuickNoteUID is the eleventh of eleven parameters, index 10. After this line the
			// caller's variable holds the procedure's value, not the one passed in.
			nQuickNoteUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			// The status is returned only after the output key has been copied, so both are set
			// when the method returns.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists quick notes as QuickNote entities. The integer flag is interpreted by the
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_QuickNotes_LIST")]
		public ISingleResult<QuickNote> spl_QuickNotes_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The call runs when this line executes. Row materialization is deferred until the
			// caller enumerates the result.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The connection stays in use while the result is being read, so consume or dispose it
			// before issuing another command on the same context.
			return ((ISingleResult<QuickNote>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches quick notes by key. Any number of rows the procedure returns is passed through
		/// as a sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_QuickNotes_RETRIEVE")]
		public ISingleResult<QuickNote> spl_QuickNotes_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuickNoteUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nQuickNoteUID)
		{
			// A null key is sent as a database null. What that selects is up to the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID);
			// This result is single-pass, like the list result.
			return ((ISingleResult<QuickNote>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a quick note by key with the same text fields and flags as the insert. The Int
		/// flags lActive, lDeleted, lApproved and lAdded are passed through as integers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_QuickNotes_UPDATE")]
		public System.Nullable<int> spl_QuickNotes_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuickNoteUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nQuickNoteUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControl", DbType="NVarChar(100)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNoteName", DbType="NVarChar(100)")] string cNoteName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNote", DbType="NVarChar(MAX)")] string mNote, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The key comes first, then cControl, cNoteName and mNote in that order. Swapping two
			// string arguments would compile but write them into the wrong columns.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nQuickNoteUID, cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the RETURN status is handed back.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a security entry. The same four-parameter layout as the quick note delete puts
		/// retMsg at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Security_DELETE")]
		public System.Nullable<int> spl_Security_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is the fourth argument here and in the signature, which keeps the index on
			// the next line valid.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// The byte from the output parameter replaces the caller's retMsg value.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The caller reads the status and retMsg together.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Inserts a security entry keyed by cFormName and cControlID, both NVarChar(50), with an
		/// integer nSecurityLevel. The new key comes back through the ref nSecurityUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Security_INSERT")]
		public System.Nullable<int> spl_Security_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormName", DbType="NVarChar(50)")] string cFormName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControlID", DbType="NVarChar(50)")] string cControlID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityLevel", DbType="Int")] System.Nullable<int> nSecurityLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nSecurityUID)
		{
			// nSecurityLevel is sent third, in the position its ParameterAttribute has in the
			// signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cFormName, cControlID, nSecurityLevel, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityUID);
			// nSecurityUID is the eleventh parameter, so the output value is read from index 10.
			nSecurityUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			// The status is returned separately from the output key.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists security entries mapped onto the Security entity.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Security_LIST")]
		public ISingleResult<Security> spl_Security_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The same single-parameter call as the other list wrappers, against
			// dbo.spl_Security_LIST.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The result reads rows lazily and allows one pass only.
			return ((ISingleResult<Security>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves security entries by nSecurityUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Security_RETRIEVE")]
		public ISingleResult<Security> spl_Security_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityUID)
		{
			// The key is the only argument, so the parameter list contains just that
			// UniqueIdentifier.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityUID);
			// A caller expecting one entry must take the first element and cope with an empty
			// sequence.
			return ((ISingleResult<Security>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a security entry by key. The form name, control ID and security level follow in
		/// the same order as the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Security_UPDATE")]
		public System.Nullable<int> spl_Security_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormName", DbType="NVarChar(50)")] string cFormName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControlID", DbType="NVarChar(50)")] string cControlID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityLevel", DbType="Int")] System.Nullable<int> nSecurityLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The order of eleven arguments must match the signature. cFormName and cControlID are
			// both strings, so swapping them would not be caught at compile time.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityUID, cFormName, cControlID, nSecurityLevel, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the procedure's RETURN status comes back.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a security group field link. retMsg again sits fourth, at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupFieldLinks_DELETE")]
		public System.Nullable<int> spl_SecurityGroupFieldLinks_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupFieldLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupFieldLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The four arguments go in signature order, and the ref retMsg value is sent as input
			// too.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// The output byte overwrites the caller's retMsg variable.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the procedure's status.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This insert has ten parameters, not eleven, because a link carries only
		/// nSecurityGroupUID and nUCIDataUID before the flags. The ref key is therefore the tenth
		/// parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupFieldLinks_INSERT")]
		public System.Nullable<int> spl_SecurityGroupFieldLinks_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupFieldLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nSecurityGroupFieldLinkUID)
		{
			// Ten arguments, ending with the ref key, in the same order as the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupFieldLinkUID);
			// With ten parameters the output key is at index 9, not 10 as in the eleven-parameter
			// inserts. Copying the index from another insert would break this method.
			nSecurityGroupFieldLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			// The status is returned after the key is copied back.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists security group field links as SecurityGroupFieldLink entities.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupFieldLinks_LIST")]
		public ISingleResult<SecurityGroupFieldLink> spl_SecurityGroupFieldLinks_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The includeInactive argument is forwarded unchanged.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The typed result is enumerated by the caller, once.
			return ((ISingleResult<SecurityGroupFieldLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves field links by their own key, not by group.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupFieldLinks_RETRIEVE")]
		public ISingleResult<SecurityGroupFieldLink> spl_SecurityGroupFieldLinks_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupFieldLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupFieldLinkUID)
		{
			// The lookup key is the only parameter sent.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID);
			// An empty sequence is a possible outcome, and the caller must handle it.
			return ((ISingleResult<SecurityGroupFieldLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Updates a field link by key. Group and data identifiers come next, then the flags and
		/// the update identifiers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupFieldLinks_UPDATE")]
		public System.Nullable<int> spl_SecurityGroupFieldLinks_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupFieldLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupFieldLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Ten arguments, key first. Each must line up with its ParameterAttribute position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupFieldLinkUID, nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns the RETURN status only.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a security group member. The layout matches the other deletes, with retMsg at
		/// index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupMembers_DELETE")]
		public System.Nullable<int> spl_SecurityGroupMembers_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupMemberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupMemberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The ref retMsg is sent in as well as read back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Copies the procedure's byte back into the caller's retMsg.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The status comes back apart from retMsg.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Adds a user to a security group. Like the field link insert it has ten parameters, so
		/// the ref key nSecurityGroupMemberUID is the tenth.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupMembers_INSERT")]
		public System.Nullable<int> spl_SecurityGroupMembers_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupMemberUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nSecurityGroupMemberUID)
		{
			// nSecurityGroupUID and nUserUID are both Guids, so passing them in the wrong order
			// would compile and store reversed identifiers.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupMemberUID);
			// Index 9 is the tenth and last parameter, the new member key.
			nSecurityGroupMemberUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			// Returns the status after the output key is set.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists security group members as SecurityGroupMember entities, filtered by the procedure
		/// according to includeInactive.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupMembers_LIST")]
		public ISingleResult<SecurityGroupMember> spl_SecurityGroupMembers_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Runs dbo.spl_SecurityGroupMembers_LIST with its one integer argument.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The typed rows can be read in one pass only. Buffer them if they are needed again.
			return ((ISingleResult<SecurityGroupMember>)(result.ReturnValue));
		}
		#endregion
	}
}
#pragma warning restore 1591

/*
 * Maps SQL Server stored procedures onto methods of the data context, one method per procedure,
 * for facility-file records, facility-job links, facility-user links, formats and one help delete.
 * Each method passes its own reflected signature and its arguments to ExecuteMethodCall, which
 * reads the FunctionAttribute and ParameterAttribute metadata to build and run the procedure call
 * on the context's connection. Methods returning int? hand back the procedure's integer return
 * code, while the LIST and RETRIEVE methods return a one-pass sequence of mapped entity rows. Ref
 * parameters travel both ways: their incoming value is sent, and after the call the method copies
 * the database output back by its zero-based position.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Reflection;

namespace bravator.Models
{
	public partial class CymeToDataContext : global::System.Data.Linq.DataContext
	{
		/// <summary>
		/// Runs dbo.spl_FacilityFiles_DELETE with the record key and the updating user and facility
		/// keys. The fourth parameter, retMsg, is a ref, so it is sent as an input-output TinyInt
		/// whose value the procedure may change.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityFiles_DELETE")]
		public int? spl_FacilityFiles_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// GetCurrentMethod has to be called here, inside the mapped method itself: the
			// attributes on this method tell ExecuteMethodCall which procedure to run and how to
			// type each parameter, and moving the call into a shared helper would make it reflect
			// on the helper instead. Arguments must be listed in the same order as the method's
			// parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is zero-based and points at retMsg, the fourth parameter. Reading it back is
			// what makes the caller's ref variable show the procedure's output, since
			// ExecuteMethodCall only receives a copy of the value.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The procedure's integer return code arrives boxed in ReturnValue and is unboxed to
			// int?.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityFiles_INSERT with eleven parameters. The l-prefixed flags are plain
		/// Int values, not bits, and a null argument is sent as a database null. The last
		/// parameter, nFacilityFileUID, is a ref through which the procedure hands back a key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityFiles_INSERT")]
		public int? spl_FacilityFiles_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFacilityFileUID)
		{
			// nFacilityFileUID goes in with whatever value the caller holds, because ref
			// parameters are mapped as input-output rather than output only.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityFileUID);
			// Index 10 is the eleventh parameter: nFacilityUID 0, nFileUID 1, lPrivate 2, lActive
			// 3, lDeleted 4, lApproved 5, lAdded 6, nAddFacilityUID 7, nAddUserUID 8, nImportUID
			// 9, nFacilityFileUID 10. Adding a parameter before it means this index must move too,
			// or another parameter's value would be cast to Guid?.
			nFacilityFileUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityFiles_LIST, passing includeInactive as an Int, and maps each
		/// returned row onto a FacilityFile.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityFiles_LIST")]
		public ISingleResult<FacilityFile> spl_FacilityFiles_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The rows come back as an ISingleResult, which can be enumerated only once; a caller
			// that needs to walk them twice should copy them into a list first.
			return ((ISingleResult<FacilityFile>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up one key through dbo.spl_FacilityFiles_RETRIEVE. The result is still a sequence,
		/// so a caller expecting a single row has to take the first element and handle an empty
		/// result itself.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityFiles_RETRIEVE")]
		public ISingleResult<FacilityFile> spl_FacilityFiles_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityFileUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityFileUID);
			return ((ISingleResult<FacilityFile>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityFiles_UPDATE. Unlike the insert, every parameter is input only, the
		/// record key comes first, and the audit pair names the updating facility and user instead
		/// of the adding ones. Nothing is read back except the return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityFiles_UPDATE")]
		public int? spl_FacilityFiles_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Arguments follow the signature, so nUpdateFacilityUID comes before nUpdateUserUID,
			// the reverse of their order in the DELETE methods; callers passing positional
			// arguments must watch which of the two Guids goes where.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityFileUID, nFacilityUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as the facility-file delete, aimed at dbo.spl_FacilityJobLink_DELETE, with
		/// retMsg again the fourth parameter and a ref.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityJobLink_DELETE")]
		public int? spl_FacilityJobLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityJobLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityJobLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityJobLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg sits at index 3 here as well, since the parameter list has the same four
			// entries in the same order.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityJobLink_INSERT with twelve parameters, one more than the
		/// facility-file insert because it carries both nJobNumberUID and nWorkingFacilityUID, and
		/// lDefault takes the place of lPrivate.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityJobLink_INSERT")]
		public int? spl_FacilityJobLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkingFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDefault", DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityJobLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFacilityJobLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityJobLinkUID);
			// Index 11 because the output key is the twelfth parameter: nFacilityUID 0,
			// nJobNumberUID 1, nWorkingFacilityUID 2, the five flags 3 to 7, nAddFacilityUID 8,
			// nAddUserUID 9, nImportUID 10, nFacilityJobLinkUID 11.
			nFacilityJobLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityJobLink_LIST with includeInactive and maps each row onto a
		/// FacilityJobLink.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityJobLink_LIST")]
		public ISingleResult<FacilityJobLink> spl_FacilityJobLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// As with the other LIST methods, the ISingleResult can be read only once.
			return ((ISingleResult<FacilityJobLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves by nFacilityJobLinkUID through dbo.spl_FacilityJobLink_RETRIEVE, returning a
		/// sequence that may hold no rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityJobLink_RETRIEVE")]
		public ISingleResult<FacilityJobLink> spl_FacilityJobLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityJobLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityJobLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityJobLinkUID);
			return ((ISingleResult<FacilityJobLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityJobLink_UPDATE with twelve input-only parameters, the key first and
		/// the same facility, job and working-facility fields the insert takes.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityJobLink_UPDATE")]
		public int? spl_FacilityJobLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityJobLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityJobLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkingFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDefault", DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Only the return code is read back; no parameter here is a ref, so no
			// GetParameterValue call is needed.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityJobLinkUID, nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityUserLink_DELETE with the link key, the updating user and facility
		/// keys, and retMsg as the fourth, ref, parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityUserLink_DELETE")]
		public int? spl_FacilityUserLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUserLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUserLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again addresses retMsg.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityUserLink_INSERT with eleven parameters; nUserUID stands where the
		/// job-link insert has the job and working-facility pair, and nFacilityUserLinkUID is the
		/// ref output.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityUserLink_INSERT")]
		public int? spl_FacilityUserLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDefault", DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUserLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFacilityUserLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityUserLinkUID);
			// Index 10 is nFacilityUserLinkUID: nFacilityUID 0, nUserUID 1, the five flags 2 to 6,
			// nAddFacilityUID 7, nAddUserUID 8, nImportUID 9.
			nFacilityUserLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityUserLink_LIST with includeInactive and maps each row onto a
		/// FacilityUserLink.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityUserLink_LIST")]
		public ISingleResult<FacilityUserLink> spl_FacilityUserLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The returned ISingleResult is a single-pass sequence.
			return ((ISingleResult<FacilityUserLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves by nFacilityUserLinkUID through dbo.spl_FacilityUserLink_RETRIEVE; an unknown
		/// key yields an empty sequence rather than null from this method.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityUserLink_RETRIEVE")]
		public ISingleResult<FacilityUserLink> spl_FacilityUserLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUserLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUserLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID);
			return ((ISingleResult<FacilityUserLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_FacilityUserLink_UPDATE with eleven input-only parameters, key first, then
		/// the same fields the insert takes and the updating facility, user and import keys.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityUserLink_UPDATE")]
		public int? spl_FacilityUserLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUserLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUserLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDefault", DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Argument order must match the signature exactly, since ExecuteMethodCall pairs
			// values with parameters by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUserLinkUID, nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Formats_DELETE with the format key, the updating user and facility keys,
		/// and retMsg as the fourth, ref, parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Formats_DELETE")]
		public int? spl_Formats_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFormatUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg, as in every DELETE method here.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Formats_INSERT with ten parameters. cFormatUI is the only string parameter
		/// in the group and is declared as NVarChar(50); nScale is an Int; nFormatUID is the ref
		/// output key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Formats_INSERT")]
		public int? spl_Formats_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormatUI", DbType="NVarChar(50)")] string cFormatUI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScale", DbType="Int")] System.Nullable<int> nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFormatUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cFormatUI, nScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFormatUID);
			// Index 9 is nFormatUID: cFormatUI 0, nScale 1, lActive 2, lDeleted 3, lApproved 4,
			// lAdded 5, nAddFacilityUID 6, nAddUserUID 7, nImportUID 8. There is no facility or
			// link key, so the index is lower than in the other inserts.
			nFormatUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Formats_LIST with includeInactive and maps each row onto a Format.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Formats_LIST")]
		public ISingleResult<Format> spl_Formats_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast relies on the mapping metadata giving ReturnValue the type ISingleResult of
			// Format; changing the method's return type changes how rows are materialized.
			return ((ISingleResult<Format>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves by nFormatUID through dbo.spl_Formats_RETRIEVE, returning a sequence that may
		/// be empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Formats_RETRIEVE")]
		public ISingleResult<Format> spl_Formats_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFormatUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFormatUID);
			return ((ISingleResult<Format>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Formats_UPDATE with ten input-only parameters: the key, then cFormatUI and
		/// nScale, the flags, and the updating facility, user and import keys.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Formats_UPDATE")]
		public int? spl_Formats_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormatUI", DbType="NVarChar(50)")] string cFormatUI, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScale", DbType="Int")] System.Nullable<int> nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Only the return code is read back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFormatUID, cFormatUI, nScale, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Help_DELETE with the help key, the updating user and facility keys, and
		/// retMsg as the fourth, ref, parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Help_DELETE")]
		public int? spl_Help_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg; the caller's variable is overwritten with whatever the procedure
			// leaves there, which may be null.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

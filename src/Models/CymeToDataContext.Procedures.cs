#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class CymeToDataContext : global::System.Data.Linq.DataContext
	{
		/// <summary>
		/// The Name string is what the command runs, so renaming the C# method is harmless, but
		/// editing this string points the call at a different database object.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Procedures_DELETE")]
		public int? spl_Procedures_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// GetCurrentMethod must be evaluated inside this very method, because
			// ExecuteMethodCall reads the FunctionAttribute and ParameterAttributes from the
			// MethodInfo it receives; moving this call into a shared helper would hand it the
			// helper's metadata instead. The values are positional and must follow the declared
			// parameter order, including retMsg, whose incoming value is sent as well.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Reads the output by zero-based parameter position: nProcedureUID is 0,
			// nUpdateUserUID 1, nUpdateFacilityUID 2 and retMsg 3. Adding or reordering parameters
			// without changing this index would copy back the wrong value or fail the cast.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// ReturnValue holds the procedure's integer return code as a boxed object, and the
			// cast to int? lets a null come through without throwing.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// The DbType sizes such as NVarChar(150) and NVarChar(50) set the declared length of each
		/// string parameter, and a null argument for any nullable parameter is sent as a database
		/// NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Procedures_INSERT")]
		public int? spl_Procedures_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAttTemplateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAttTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApprovedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProcedureName", DbType="NVarChar(150)")] string cProcedureName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProcedureNumber", DbType="NVarChar(50)")] string cProcedureNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProcedureType", DbType="NVarChar(50)")] string cProcedureType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cVersion", DbType="NVarChar(50)")] string cVersion, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRevision", DbType="NVarChar(100)")] string cRevision, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tProcedureDate", DbType="DateTime")] System.Nullable<System.DateTime> tProcedureDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRevisionDate", DbType="DateTime")] System.Nullable<System.DateTime> tRevisionDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLocked", DbType="Int")] System.Nullable<int> lLocked, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nProcedureUID)
		{
			// Twenty-two values are passed in declaration order; ExecuteMethodCall takes them as
			// an object array, so a wrong order compiles whatever the types. The last value,
			// nProcedureUID, is in-out, so whatever the caller puts in it also travels to the
			// procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, lLocked, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nProcedureUID);
			// Copies the key back from position 21, the last of twenty-two zero-based slots (0 is
			// nCategoryUID, 21 is nProcedureUID). After the call the caller's variable holds
			// whatever the procedure wrote to this output, which lets a key come back without a
			// second query.
			nProcedureUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(21)));
			// Returns the procedure's integer return code, independent of the key copied back
			// above.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// includeInactive is an int rather than a bool, so the flag reaches the procedure as an
		/// Int parameter and its meaning is decided there.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Procedures_LIST")]
		public ISingleResult<Procedure> spl_Procedures_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// No output parameters here, so nothing is read back from result after execution.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// For a row-returning procedure ReturnValue is the result set, materialised into
			// Procedure objects as it is read. An ISingleResult from a stored procedure can be
			// enumerated only once, so callers that need the rows twice should copy them into a
			// list first.
			return ((ISingleResult<Procedure>)(result.ReturnValue));
		}

		/// <summary>
		/// Fetches by key through the same Procedure row mapping as the list call; if the procedure
		/// returns no rows the sequence is empty rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Procedures_RETRIEVE")]
		public ISingleResult<Procedure> spl_Procedures_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID)
		{
			// The single key is the only argument; a null Guid is sent as a database NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID);
			// Same single-pass result set as the list method; reading it with First throws on an
			// empty set, while FirstOrDefault returns null.
			return ((ISingleResult<Procedure>)(result.ReturnValue));
		}

		/// <summary>
		/// Takes the key first and has no ref parameter, so unlike insert and delete it returns
		/// only the procedure's return code. The audit pair is ordered nUpdateFacilityUID then
		/// nUpdateUserUID, the reverse of the delete methods, and since values travel by position
		/// the caller must match this order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Procedures_UPDATE")]
		public int? spl_Procedures_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAttTemplateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAttTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApprovedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProcedureName", DbType="NVarChar(150)")] string cProcedureName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProcedureNumber", DbType="NVarChar(50)")] string cProcedureNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProcedureType", DbType="NVarChar(50)")] string cProcedureType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cVersion", DbType="NVarChar(50)")] string cVersion, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRevision", DbType="NVarChar(100)")] string cRevision, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tProcedureDate", DbType="DateTime")] System.Nullable<System.DateTime> tProcedureDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRevisionDate", DbType="DateTime")] System.Nullable<System.DateTime> tRevisionDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLocked", DbType="Int")] System.Nullable<int> lLocked, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Twenty-two values in declaration order; because the two audit Guids share a type,
			// swapping them at a call site compiles and runs while sending each value into the
			// other parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProcedureUID, nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, lLocked, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns the procedure's return code unchanged.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Rows map onto ConfiguredInstrumentsWip. assets is an unbounded NVarChar(MAX) string, and
		/// cUserUID is sent as 36-character text rather than as a UniqueIdentifier, the exact
		/// length of a Guid written in its hyphenated form.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetAssetIntervals")]
		public ISingleResult<ConfiguredInstrumentsWip> GetAssetIntervals([global::System.Data.Linq.Mapping.ParameterAttribute(Name="assets", DbType="NVarChar(MAX)")] string assets, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUserUID", DbType="NVarChar(36)")] string cUserUID)
		{
			// Two string arguments in declared order; how the assets text is split or parsed is
			// decided by the procedure, not here.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), assets, cUserUID);
			// A single-pass sequence of ConfiguredInstrumentsWip rows, read as it is enumerated.
			return ((ISingleResult<ConfiguredInstrumentsWip>)(result.ReturnValue));
		}

		/// <summary>
		/// Same shape as the procedure delete: key, user, facility, then the retMsg output.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResultStandardLink_DELETE")]
		public int? spl_CallSheetResultStandardLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultStandardLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultStandardLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Four positional values; retMsg is both sent and received, so its starting value
			// reaches the procedure too.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultStandardLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg sits at zero-based position 3 after the key, user and facility Guids, the
			// same index the other delete methods use.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Return code of the delete procedure, separate from retMsg.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Inserts a link row joining a call-sheet result to a call-sheet standard link, with the
		/// key handed back through the trailing ref parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResultStandardLink_INSERT")]
		public int? spl_CallSheetResultStandardLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetStandardLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetStandardLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultStandardLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCallSheetResultStandardLinkUID)
		{
			// Ten values in declaration order, the last being the in-out key.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID, nCallSheetStandardLinkUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetResultStandardLinkUID);
			// Position 9 is the tenth and last parameter: nCallSheetResultUID 0,
			// nCallSheetStandardLinkUID 1, the four Int flags 2 to 5, the add-facility, add-user
			// and import Guids 6 to 8, and the key 9. Inserting a parameter anywhere before the
			// key shifts this index by one.
			nCallSheetResultStandardLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			// Return code of the insert procedure, independent of the key written back above.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Lists link rows; the Int flag works the same way as in the procedure list call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResultStandardLink_LIST")]
		public ISingleResult<CallSheetResultStandardLink> spl_CallSheetResultStandardLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Single Int argument and no output values to collect.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Single-pass result set of CallSheetResultStandardLink entities.
			return ((ISingleResult<CallSheetResultStandardLink>)(result.ReturnValue));
		}

		/// <summary>
		/// Retrieves a link by key through the same mapping as the list method.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResultStandardLink_RETRIEVE")]
		public ISingleResult<CallSheetResultStandardLink> spl_CallSheetResultStandardLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultStandardLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultStandardLinkUID)
		{
			// Only the key is passed; a null Guid goes to the procedure as NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultStandardLinkUID);
			// Returns the rows as a single-pass sequence; no rows gives an empty sequence.
			return ((ISingleResult<CallSheetResultStandardLink>)(result.ReturnValue));
		}

		/// <summary>
		/// As with the procedure update, facility precedes user in the audit pair and there is no
		/// output parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResultStandardLink_UPDATE")]
		public int? spl_CallSheetResultStandardLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultStandardLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultStandardLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetStandardLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetStandardLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Ten positional values; here the key leads, whereas in the insert it trails.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultStandardLinkUID, nCallSheetResultUID, nCallSheetStandardLinkUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Return code only; nothing is copied back to the caller.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// The key parameter uses the plural ProblemReports form, and SQL Server matches parameters
		/// by the name given in the attribute, so it must match the procedure's parameter exactly
		/// as written.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ProblemReports_DELETE")]
		public int? spl_ProblemReports_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProblemReportsUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProblemReportsUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Same four-value pattern as the other deletes, with retMsg last.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportsUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Output read from position 3, after the key, user and facility Guids.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Return code of the delete procedure.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Thirty-four parameters mixing Guid references, sized text, five DateTime values, three
		/// NVarChar(MAX) texts and six Int flags; here lLocked comes after lAdded, whereas the
		/// procedure methods put it before lActive.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ProblemReports_UPDATE")]
		public int? spl_ProblemReports_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProblemReportsUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProblemReportsUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeProcedureDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubmittedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubmittedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nApprovedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nApprovedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkingFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkingFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProblemNumber", DbType="NVarChar(50)")] string cProblemNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReferenceNumber", DbType="NVarChar(50)")] string cReferenceNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEngineer", DbType="NVarChar(50)")] string cEngineer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cArea", DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCategory", DbType="NVarChar(50)")] string cCategory, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProblemType", DbType="NVarChar(50)")] string cProblemType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStatusDate", DbType="DateTime")] System.Nullable<System.DateTime> tStatusDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tIssueDate", DbType="DateTime")] System.Nullable<System.DateTime> tIssueDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tSubmittedDate", DbType="DateTime")] System.Nullable<System.DateTime> tSubmittedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tResolvedDate", DbType="DateTime")] System.Nullable<System.DateTime> tResolvedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tClosedDate", DbType="DateTime")] System.Nullable<System.DateTime> tClosedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mProblem", DbType="NVarChar(MAX)")] string mProblem, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mLocalResponse", DbType="NVarChar(MAX)")] string mLocalResponse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mTechnicalResponse", DbType="NVarChar(MAX)")] string mTechnicalResponse, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSubmitted", DbType="Int")] System.Nullable<int> lSubmitted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLocked", DbType="Int")] System.Nullable<int> lLocked, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Thirty-four values passed strictly in declaration order; with many same-typed
			// neighbours, and an object array underneath, a misplaced argument still compiles, so
			// this list and the signature must be kept in step.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nProblemReportsUID, nProcedureUID, nTypeProcedureDefaultUID, nTypeUID, nSubmittedByUID, nApprovedByUID, nFacilityUID, nWorkingFacilityUID, nCallSheetUID, cAuthority, cProblemNumber, cReferenceNumber, cEngineer, cArea, cCategory, cProblemType, cStatus, tStatusDate, tIssueDate, tSubmittedDate, tResolvedDate, tClosedDate, mProblem, mLocalResponse, mTechnicalResponse, lSubmitted, lActive, lDeleted, lApproved, lAdded, lLocked, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns the procedure's return code; the restore after the class re-enables the
			// documentation warning for any code that follows.
			return ((int?)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

/*
 * Exposes SQL Server stored procedures for labor, license, manual template and package history
 * rows as typed methods on the LINQ to SQL data context. Each wrapper passes its own MethodInfo
 * and its arguments to ExecuteMethodCall. That call reads the Function and Parameter attributes to
 * name the procedure and type each parameter, then runs it on the context's connection. INSERT
 * wrappers copy a generated key back through a ref parameter, DELETE wrappers copy a byte status
 * back through retMsg, and LIST and RETRIEVE wrappers return typed row sequences. No call order is
 * enforced, though the key from an INSERT is what RETRIEVE, UPDATE and DELETE take to address that
 * row.
 */
namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Maps this method to dbo.spl_Labor_INSERT. Each ParameterAttribute name must match the
		/// procedure's own parameter name, and the DbType strings decide how values are sent:
		/// Decimal(18,2) for cost, rate and duration, and NVarChar(50) for cLaborAccount. nLaborUID
		/// is a ref parameter, so LINQ to SQL treats it as input/output: the caller's value is
		/// sent, and the procedure's value is read back afterwards.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Labor_INSERT")]
		public int? spl_Labor_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate", DbType="Decimal(18,2)")] System.Nullable<decimal> nRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLaborAccount", DbType="NVarChar(50)")] string cLaborAccount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDuration", DbType="Decimal(18,2)")] System.Nullable<decimal> nDuration, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStartTime", DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEndTime", DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLaborUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nLaborUID)
		{
			// Arguments must follow the method's parameter order, because ExecuteMethodCall pairs
			// each value with the parameter at the same position in the MethodInfo. A null in any
			// nullable argument is sent as a database null. GetCurrentMethod returns this wrapper
			// itself, which is how the attribute metadata above is found.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nUserUID, nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLaborUID);
			// GetParameterValue takes a zero-based position among the method's parameters.
			// nCallSheetUID is 0 and nLaborUID is the nineteenth parameter, so its index is 18.
			// Inserting or removing a parameter before it shifts that position, and this line
			// would then read a different parameter.
			nLaborUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(18)));
			// ReturnValue holds the integer the procedure returns, kept apart from any output
			// parameter. Casting to int? lets a missing value come back as null instead of
			// throwing.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Labor_LIST. includeInactive is passed as a plain Int, and how it filters
		/// rows is decided by the procedure, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Labor_LIST")]
		public ISingleResult<Labor> spl_Labor_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The procedure runs immediately on the context's connection, and for this result
			// shape the returned object carries the row set.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The ISingleResult<Labor> is a forward-only reader whose rows are materialised as
			// Labor objects. It can be enumerated only once, so callers that need the rows twice
			// must first copy them, for example with ToList.
			return ((ISingleResult<Labor>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Labor_RETRIEVE, keyed by the same nLaborUID that spl_Labor_INSERT writes
		/// back through its ref parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Labor_RETRIEVE")]
		public ISingleResult<Labor> spl_Labor_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLaborUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLaborUID)
		{
			// Has the same single-argument shape as the list call; it differs only in the
			// procedure named by the attribute and the value sent.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLaborUID);
			// A sequence is returned even for one key. The procedure decides how many rows it
			// holds, so a caller wanting one Labor must take it from the sequence.
			return ((ISingleResult<Labor>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Labor_UPDATE. Here the key nLaborUID comes first, while in the insert it
		/// comes last as an output. The other fields keep the insert's order, except that the audit
		/// pair becomes nUpdateFacilityUID and nUpdateUserUID. No parameter is ref, so only the
		/// return value is read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Labor_UPDATE")]
		public int? spl_Labor_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLaborUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLaborUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nRate", DbType="Decimal(18,2)")] System.Nullable<decimal> nRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLaborAccount", DbType="NVarChar(50)")] string cLaborAccount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDuration", DbType="Decimal(18,2)")] System.Nullable<decimal> nDuration, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStartTime", DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEndTime", DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The arguments mirror the parameter list position for position. Swapping two
			// arguments of the same type, such as the several Guid keys, still compiles but sends
			// each value under the wrong procedure parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLaborUID, nCallSheetUID, nUserUID, nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's return code is the only result. It is passed through as it is, and
			// the caller decides what it means.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Licenses_DELETE. The audit parameters come as nUpdateUserUID then
		/// nUpdateFacilityUID, the reverse of the UPDATE wrappers, so a caller passing them by
		/// position must follow each method's own order. retMsg is a TinyInt input/output
		/// parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Licenses_DELETE")]
		public int? spl_Licenses_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLicenseUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is included in the argument list because ref parameters are sent as input as
			// well as read back as output.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg's position: nLicenseUID 0, nUpdateUserUID 1, nUpdateFacilityUID 2,
			// retMsg 3. The value read back overwrites the caller's variable.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The integer return value is separate from retMsg. The caller gets the first as the
			// method result and the second through the ref argument.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Licenses_INSERT. iLicenseData is a System.Data.Linq.Binary sent as
		/// VarBinary(MAX), so the whole byte payload travels in one parameter. cApplication and
		/// cModule are declared NVarChar(255) and NVarChar(50), and the new key comes back through
		/// the ref nLicenseUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Licenses_INSERT")]
		public int? spl_Licenses_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cApplication", DbType="NVarChar(255)")] string cApplication, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModule", DbType="NVarChar(50)")] string cModule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iLicenseData", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iLicenseData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nLicenseUID)
		{
			// The eleven arguments are in declaration order and end with nLicenseUID, so its
			// position matches the index read on the next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cApplication, cModule, iLicenseData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLicenseUID);
			// With cApplication at 0, nLicenseUID is the eleventh parameter and so has index 10.
			nLicenseUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			// The return code is handled the same way as in the other insert wrappers and is kept
			// apart from the key written back above.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Licenses_LIST and takes the same includeInactive Int flag as the labor
		/// list.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Licenses_LIST")]
		public ISingleResult<License> spl_Licenses_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Runs the procedure at once on the context's connection, sending only the flag.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows come back as License objects in a once-only ISingleResult, so callers must
			// buffer it before enumerating it again.
			return ((ISingleResult<License>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Licenses_RETRIEVE, addressed by the key that spl_Licenses_INSERT writes
		/// back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Licenses_RETRIEVE")]
		public ISingleResult<License> spl_Licenses_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLicenseUID)
		{
			// Only the key is sent; the procedure chooses which columns to return.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUID);
			// Returns the same once-only sequence type as the list, whatever number of rows the
			// procedure yields.
			return ((ISingleResult<License>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_Licenses_UPDATE. The key comes first, then the full set of license
		/// fields, so every update call carries the iLicenseData payload along with the flags and
		/// audit values.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Licenses_UPDATE")]
		public int? spl_Licenses_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLicenseUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLicenseUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cApplication", DbType="NVarChar(255)")] string cApplication, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModule", DbType="NVarChar(50)")] string cModule, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iLicenseData", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iLicenseData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The eleven values follow the parameter list exactly. nUpdateFacilityUID comes before
			// nUpdateUserUID here, as in the other UPDATE wrappers.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLicenseUID, cApplication, cModule, iLicenseData, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return value is read back, because no parameter is ref.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_ManualTemplates_DELETE. It uses the same key, user, facility and retMsg
		/// layout as the license delete, with user before facility.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplates_DELETE")]
		public int? spl_ManualTemplates_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is passed so its incoming value is sent, and the output can be read from the
			// same position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again, because retMsg is the fourth parameter after the key, user and
			// facility.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code and retMsg are handed back separately, one as the result and one
			// through the ref argument.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_ManualTemplates_INSERT. mNotes is declared NText, unlike cTemplateName,
		/// which is limited to NVarChar(100). lAllowActual and lIsTransducer are Int flags sent
		/// exactly as given, and the ref nManualTemplateUID receives the new key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplates_INSERT")]
		public int? spl_ManualTemplates_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTemplateName", DbType="NVarChar(100)")] string cTemplateName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NText")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAllowActual", DbType="Int")] System.Nullable<int> lAllowActual, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lIsTransducer", DbType="Int")] System.Nullable<int> lIsTransducer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nManualTemplateUID)
		{
			// The twelve arguments are in declaration order, with the ref key last so it lines up
			// with the index read next.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nManualTemplateUID);
			// cTemplateName is index 0, so nManualTemplateUID, the twelfth parameter, is index 11.
			nManualTemplateUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			// The return value is cast to int? in the same way as in the other inserts.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_ManualTemplates_LIST and takes the includeInactive flag shared by every
		/// list wrapper.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplates_LIST")]
		public ISingleResult<ManualTemplate> spl_ManualTemplates_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Executed immediately, sending only the flag.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows arrive as ManualTemplate objects in a single-pass result.
			return ((ISingleResult<ManualTemplate>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_ManualTemplates_RETRIEVE, keyed by the nManualTemplateUID that the
		/// insert writes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplates_RETRIEVE")]
		public ISingleResult<ManualTemplate> spl_ManualTemplates_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateUID)
		{
			// Sends only the key.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID);
			// A sequence is returned even for one key, and the caller picks out the row.
			return ((ISingleResult<ManualTemplate>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_ManualTemplates_UPDATE. It takes the same fields as the insert, with the
		/// key moved to the front and the audit pair renamed to the update facility and user.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplates_UPDATE")]
		public int? spl_ManualTemplates_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTemplateName", DbType="NVarChar(100)")] string cTemplateName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NText")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAllowActual", DbType="Int")] System.Nullable<int> lAllowActual, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lIsTransducer", DbType="Int")] System.Nullable<int> lIsTransducer, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Twelve values in parameter order. The compiler cannot catch two swapped int flags,
			// such as lActive and lDeleted, so their positions must be kept.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return code comes back, because nothing here is ref.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_PackageHistory_DELETE. It shares the delete layout: key, then user, then
		/// facility, then a TinyInt retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PackageHistory_DELETE")]
		public int? spl_PackageHistory_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageHistoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPackageHistoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Four arguments in parameter order, including retMsg as an input/output value.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageHistoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is again at index 3: key 0, user 1, facility 2.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code is passed through unchanged as the method result.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_PackageHistory_INSERT. nPackageType is a TinyInt, so only 0 through 255
		/// fit its byte? type. iPackageImage is sent as VarBinary(MAX). tExportDate and tImportDate
		/// go as SQL DateTime, which starts in 1753, so DateTime.MinValue is out of range. The
		/// sixteen parameters end with the ref key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PackageHistory_INSERT")]
		public int? spl_PackageHistory_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageNumber", DbType="Int")] System.Nullable<int> nPackageNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSourceName", DbType="NVarChar(50)")] string cSourceName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageType", DbType="TinyInt")] System.Nullable<byte> nPackageType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tExportDate", DbType="DateTime")] System.Nullable<System.DateTime> tExportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tImportDate", DbType="DateTime")] System.Nullable<System.DateTime> tImportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iPackageImage", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iPackageImage, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageHistoryUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPackageHistoryUID)
		{
			// The sixteen values are in declaration order, ending with nPackageHistoryUID.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerUID, nWorkstationUID, nPackageNumber, cSourceName, nPackageType, tExportDate, tImportDate, iPackageImage, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPackageHistoryUID);
			// With nServerUID at 0, nPackageHistoryUID, the sixteenth parameter, is index 15.
			nPackageHistoryUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(15)));
			// The return value is handled like the other inserts and kept apart from the
			// written-back key.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_PackageHistory_LIST, filtered only by includeInactive.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PackageHistory_LIST")]
		public ISingleResult<PackageHistory> spl_PackageHistory_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Executed immediately, sending only the flag.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows come back as PackageHistory objects, including any image column the procedure
			// selects, in a once-only result.
			return ((ISingleResult<PackageHistory>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_PackageHistory_RETRIEVE, keyed by nPackageHistoryUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PackageHistory_RETRIEVE")]
		public ISingleResult<PackageHistory> spl_PackageHistory_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageHistoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPackageHistoryUID)
		{
			// Sends only the key.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageHistoryUID);
			// Returns a sequence, and the caller takes the row it needs.
			return ((ISingleResult<PackageHistory>)(result.ReturnValue));
		}

		/// <summary>
		/// Maps to dbo.spl_PackageHistory_UPDATE. The key comes first, then the same sixteen-field
		/// layout as the insert, with the audit pair as update facility and update user, so the
		/// package image is resent on every update.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PackageHistory_UPDATE")]
		public int? spl_PackageHistory_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageHistoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPackageHistoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWorkstationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nWorkstationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageNumber", DbType="Int")] System.Nullable<int> nPackageNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSourceName", DbType="NVarChar(50)")] string cSourceName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPackageType", DbType="TinyInt")] System.Nullable<byte> nPackageType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tExportDate", DbType="DateTime")] System.Nullable<System.DateTime> tExportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tImportDate", DbType="DateTime")] System.Nullable<System.DateTime> tImportDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iPackageImage", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iPackageImage, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Sixteen values in parameter order. The Guid and int arguments sit next to others of
			// the same type, so a swap would compile unnoticed.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPackageHistoryUID, nServerUID, nWorkstationUID, nPackageNumber, cSourceName, nPackageType, tExportDate, tImportDate, iPackageImage, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the procedure's return code is returned, because no parameter is ref.
			return ((int?)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

/*
 * Calls SQL Server stored procedures for estimates, estimate items and ExDef records through LINQ
 * to SQL, with one wrapper method per procedure. Each wrapper passes its own MethodInfo and its
 * arguments to ExecuteMethodCall. That call reads the Function and Parameter attributes to build
 * the command, so the attribute names and the order of the C# parameters together define what is
 * sent. Insert wrappers pass the new key as a ref parameter and copy back the value the procedure
 * leaves in it, and delete wrappers copy back a TinyInt retMsg the same way. List and retrieve
 * wrappers return lazily read row sets of the mapped entity types, and every other wrapper returns
 * the procedure's integer return value.
 */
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
		/// Maps the method to dbo.spl_EstimateItems_INSERT. Each ParameterAttribute gives the SQL
		/// parameter name and declared type, so the C# names could change without changing the
		/// call, but the parameter order could not: both the argument list below and the index read
		/// back afterwards depend on it. The final parameter is ref, which LINQ to SQL sends as an
		/// input-output parameter. The caller's current value goes in, and the value the procedure
		/// assigns comes back out.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_EstimateItems_INSERT")]
		public int? spl_EstimateItems_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeProcedureDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContractUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContractUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReference", DbType="NVarChar(50)")] string cReference, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotal", DbType="Decimal(18,2)")] System.Nullable<decimal> nTotal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(1000)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lEstISOCert", DbType="Int")] System.Nullable<int> lEstISOCert, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateItemUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nEstimateItemUID)
		{
			// GetCurrentMethod hands LINQ to SQL this wrapper's own metadata, so the arguments
			// must follow the declared order exactly. Swapping two of the same type, such as nCost
			// and nTotal, would still compile but would send each value to the other SQL
			// parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID, nTypeUID, nTypeProcedureDefaultUID, nProcedureUID, nContractUID, nPartUID, cReference, cDescription, nCost, nTotal, nQuantity, mNotes, lEstISOCert, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nEstimateItemUID);
			// Index 20 is the zero-based position of nEstimateItemUID among the 21 parameters:
			// nEstimateUID is 0, nImportUID is 19 and the key is 20. Adding or removing a
			// parameter before it means this number must change too. Otherwise another parameter's
			// value is read back, and the cast throws when that value is not a Guid.
			nEstimateItemUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(20)));
			// This is the procedure's integer RETURN value, passed through as is; a null
			// ReturnValue becomes null rather than zero.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_EstimateItems_LIST. includeInactive is sent as SQL Int, and what 0, 1 or
		/// null select is decided inside the procedure, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_EstimateItems_LIST")]
		public ISingleResult<EstimateItem> spl_EstimateItems_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Runs the procedure with its single filter argument. No output parameters are
			// declared, so the row set is the whole answer.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The ISingleResult reads rows as it is enumerated and can be enumerated only once; a
			// second pass throws. A caller needing the rows twice must copy them first, for
			// example with ToList. It is also IDisposable, so it should be disposed when done.
			return ((ISingleResult<EstimateItem>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_EstimateItems_RETRIEVE, which takes one key and yields EstimateItem
		/// rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_EstimateItems_RETRIEVE")]
		public ISingleResult<EstimateItem> spl_EstimateItems_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateItemUID)
		{
			// Only the key is sent, and nothing is read back besides the result set.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateItemUID);
			// Returns a sequence even though one key is given. A caller wanting a single item has
			// to handle zero or several rows itself, for example with FirstOrDefault, and the
			// single-enumeration rule of the list methods applies here too.
			return ((ISingleResult<EstimateItem>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_EstimateItems_UPDATE. The key comes first here, whereas the insert takes
		/// it last as ref. The audit pair becomes nUpdateFacilityUID then nUpdateUserUID in place
		/// of nAddFacilityUID then nAddUserUID. The fields between share the insert's order and
		/// declared types, so a column added to one procedure has to be added at the matching
		/// position in both wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_EstimateItems_UPDATE")]
		public int? spl_EstimateItems_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeProcedureDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeProcedureDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nProcedureUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContractUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContractUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReference", DbType="NVarChar(50)")] string cReference, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotal", DbType="Decimal(18,2)")] System.Nullable<decimal> nTotal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(1000)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lEstISOCert", DbType="Int")] System.Nullable<int> lEstISOCert, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Sends all 21 arguments in declared order, from nEstimateItemUID through nImportUID.
			// No parameter is ref, so nothing but the return value comes back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateItemUID, nEstimateUID, nTypeUID, nTypeProcedureDefaultUID, nProcedureUID, nContractUID, nPartUID, cReference, cDescription, nCost, nTotal, nQuantity, mNotes, lEstISOCert, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's RETURN value as int?, unchanged; any meaning of particular values
			// belongs to the procedure.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_Estimates_DELETE. The key is sent with the updating user and facility,
		/// in that order, which is the reverse of the facility-then-user order in the insert and
		/// update wrappers. retMsg is a ref TinyInt, so it travels as an input-output parameter and
		/// returns the byte the procedure assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Estimates_DELETE")]
		public int? spl_Estimates_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg has to stay the fourth argument, because the read on the next line takes
			// index 3. Its incoming value is also sent to the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg after nEstimateUID (0), nUpdateUserUID (1) and nUpdateFacilityUID
			// (2). The caller's variable is overwritten only here, after the command has run, so
			// an exception from ExecuteMethodCall leaves it as it was.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returned separately from retMsg, so a caller can inspect both the RETURN value and
			// the output byte.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_Estimates_INSERT, with 31 parameters. nCustomerDiscount is declared
		/// Decimal(18,4) while nTotal is Decimal(18,2), and the two note fields are NVarChar(MAX)
		/// rather than fixed-length. The last parameter, nEstimateUID, is ref and returns the key
		/// the procedure assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Estimates_INSERT")]
		public int? spl_Estimates_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimatorUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimatorUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLabAcceptedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLabAcceptedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEstimateNumber", DbType="NVarChar(50)")] string cEstimateNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAcceptedBy", DbType="NVarChar(50)")] string cAcceptedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEstimateStatus", DbType="NVarChar(50)")] string cEstimateStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAccountType", DbType="NVarChar(50)")] string cAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCustomerDiscount", DbType="Decimal(18,4)")] System.Nullable<decimal> nCustomerDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotal", DbType="Decimal(18,2)")] System.Nullable<decimal> nTotal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstDeliveryDays", DbType="Int")] System.Nullable<int> nEstDeliveryDays, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAccepted", DbType="Int")] System.Nullable<int> lAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLabAccepted", DbType="Int")] System.Nullable<int> lLabAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tExpirationDate", DbType="DateTime")] System.Nullable<System.DateTime> tExpirationDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEstimateDate", DbType="DateTime")] System.Nullable<System.DateTime> tEstimateDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStartDate", DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEndDate", DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tAcceptedDate", DbType="DateTime")] System.Nullable<System.DateTime> tAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLabAcceptedDate", DbType="DateTime")] System.Nullable<System.DateTime> tLabAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mLabNotes", DbType="NVarChar(MAX)")] string mLabNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mCustomerNotes", DbType="NVarChar(MAX)")] string mCustomerNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nEstimateUID)
		{
			// Sends the 31 arguments in declared order. The six date parameters sit together as
			// DateTime, and a reorder among them would still compile while sending dates to the
			// wrong columns.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, lAccepted, lLabAccepted, tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nEstimateUID);
			// Index 30 is nEstimateUID, the 31st and last parameter: nFacilityUID is 0,
			// tLabAcceptedDate is 20 and nImportUID is 29. The caller's ref variable is replaced
			// with the procedure's output, so any value passed in is lost after the call.
			nEstimateUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(30)));
			// The procedure's RETURN value as int?, separate from the key copied back above.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_Estimates_LIST. It has the same shape as the estimate item list, with
		/// each row materialized as an Estimate.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Estimates_LIST")]
		public ISingleResult<Estimate> spl_Estimates_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// includeInactive is the only argument, and its interpretation, including null, rests
			// with the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// A once-only, disposable sequence of Estimate rows, read as the caller enumerates it.
			return ((ISingleResult<Estimate>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_Estimates_RETRIEVE, which is looked up by nEstimateUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Estimates_RETRIEVE")]
		public ISingleResult<Estimate> spl_Estimates_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateUID)
		{
			// Only the key is sent; no output parameter is declared.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID);
			// A sequence of Estimate rows rather than one object, so the caller decides how to
			// treat zero or several rows.
			return ((ISingleResult<Estimate>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_Estimates_UPDATE. As with estimate items, the key moves to the front,
		/// and the add audit pair becomes nUpdateFacilityUID, nUpdateUserUID. That gives 31
		/// parameters, the same count as the insert, with the fields between in the same order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Estimates_UPDATE")]
		public int? spl_Estimates_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimatorUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimatorUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLabAcceptedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLabAcceptedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEstimateNumber", DbType="NVarChar(50)")] string cEstimateNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAcceptedBy", DbType="NVarChar(50)")] string cAcceptedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEstimateStatus", DbType="NVarChar(50)")] string cEstimateStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAccountType", DbType="NVarChar(50)")] string cAccountType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCustomerDiscount", DbType="Decimal(18,4)")] System.Nullable<decimal> nCustomerDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTotal", DbType="Decimal(18,2)")] System.Nullable<decimal> nTotal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstDeliveryDays", DbType="Int")] System.Nullable<int> nEstDeliveryDays, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAccepted", DbType="Int")] System.Nullable<int> lAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLabAccepted", DbType="Int")] System.Nullable<int> lLabAccepted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tExpirationDate", DbType="DateTime")] System.Nullable<System.DateTime> tExpirationDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEstimateDate", DbType="DateTime")] System.Nullable<System.DateTime> tEstimateDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tStartDate", DbType="DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tEndDate", DbType="DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tAcceptedDate", DbType="DateTime")] System.Nullable<System.DateTime> tAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLabAcceptedDate", DbType="DateTime")] System.Nullable<System.DateTime> tLabAcceptedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mLabNotes", DbType="NVarChar(MAX)")] string mLabNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mCustomerNotes", DbType="NVarChar(MAX)")] string mCustomerNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// All 31 arguments are sent in declared order. Nothing is ref, so no values return
			// through parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateUID, nFacilityUID, nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, lAccepted, lLabAccepted, tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's RETURN value, passed through as int?.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_ExDef_DELETE. It has the same four-parameter shape as the estimate
		/// delete: key, updating user, updating facility, then an input-output TinyInt retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ExDef_DELETE")]
		public int? spl_ExDef_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nExDefUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg must remain fourth, because it is read back by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nExDefUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg after nExDefUID, nUpdateUserUID and nUpdateFacilityUID. The byte's
			// meaning is defined by the procedure.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// RETURN value of the procedure, as int?.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_ExDef_INSERT, with 16 parameters. It carries both cDataType as
		/// NVarChar(50) and nDataType as Int, which are separate parameters with nothing here tying
		/// one to the other, plus nOrder and lVisible. The final ref nExDefUID returns the key the
		/// procedure assigns.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ExDef_INSERT")]
		public int? spl_ExDef_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExType", DbType="NVarChar(50)")] string cExType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExName", DbType="NVarChar(50)")] string cExName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDisplayName", DbType="NVarChar(50)")] string cDisplayName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDataType", DbType="NVarChar(50)")] string cDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataType", DbType="Int")] System.Nullable<int> nDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lVisible", DbType="Int")] System.Nullable<int> lVisible, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nExDefUID)
		{
			// Arguments go in declared order. The five leading NVarChar(50) strings are easy to
			// swap unnoticed, since any order compiles.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, lVisible, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nExDefUID);
			// Index 15 is nExDefUID: cExType is 0, nDataType is 5, lAdded is 11 and nImportUID is
			// 14. Inserting a parameter before it means this number must rise by one.
			nExDefUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(15)));
			// The procedure's RETURN value as int?; the new key is delivered only through the ref
			// parameter above.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_ExDef_LIST, with rows materialized as ExDef.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ExDef_LIST")]
		public ISingleResult<ExDef> spl_ExDef_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Passes the single includeInactive filter; its handling belongs to the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// A lazily read sequence that can be enumerated once and should be disposed after use.
			return ((ISingleResult<ExDef>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_ExDef_RETRIEVE, keyed by nExDefUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ExDef_RETRIEVE")]
		public ISingleResult<ExDef> spl_ExDef_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nExDefUID)
		{
			// Only the key is sent; no output parameters are read.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nExDefUID);
			// Returned as a sequence of ExDef rows, so the caller handles an empty or multi-row
			// result itself.
			return ((ISingleResult<ExDef>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Maps to dbo.spl_ExDef_UPDATE. The key is first, the add audit pair becomes
		/// nUpdateFacilityUID then nUpdateUserUID, and the 16 parameters match the insert's count
		/// and field order.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ExDef_UPDATE")]
		public int? spl_ExDef_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExDefUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nExDefUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExType", DbType="NVarChar(50)")] string cExType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExName", DbType="NVarChar(50)")] string cExName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDisplayName", DbType="NVarChar(50)")] string cDisplayName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDataType", DbType="NVarChar(50)")] string cDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataType", DbType="Int")] System.Nullable<int> nDataType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lVisible", DbType="Int")] System.Nullable<int> lVisible, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Sends the 16 arguments in declared order, from nExDefUID through nImportUID. With no
			// ref parameter, nothing is copied back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nExDefUID, cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, lVisible, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's RETURN value, passed to the caller as int?.
			return ((int?)(result.ReturnValue));
		}
	}
}

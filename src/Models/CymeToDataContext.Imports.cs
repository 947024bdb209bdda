/*
 * Exposes a set of SQL Server stored procedures, covering types, import runs, import setups and
 * servers, as typed methods on a LINQ to SQL DataContext partial class. Each method carries
 * FunctionAttribute and ParameterAttribute metadata, then passes its own MethodInfo and its
 * arguments, in declaration order, to ExecuteMethodCall, which reads that metadata to build and
 * run the procedure command. The INSERT, UPDATE and DELETE wrappers return the procedure's integer
 * return status, and those with a ref parameter copy an output value back from the result by its
 * zero-based parameter index. The LIST and RETRIEVE wrappers return an ISingleResult that maps
 * rows to Import or ImportSetup objects and can be enumerated only once. The methods keep no state
 * of their own beyond the DataContext they run on, and require no calling order among themselves.
 */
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

        #region spl_Types_UPDATE
        /// <summary>
        /// The Name here is the exact procedure that runs, schema included. Each ParameterAttribute
        /// Name becomes the SQL parameter name, and its DbType sets the SQL type and size sent for
        /// that argument. Renaming the C# parameters changes nothing on the database side, but
        /// editing a Name or DbType must match the procedure's signature. This wrapper takes 29
        /// arguments and has no ref parameter, so nothing is read back except the return value.
        /// cWeight is declared as NVarChar(50), so a weight travels as text, not as a number.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Types_UPDATE")]
public System.Nullable<int> spl_Types_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSubCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImageUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImageUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManufacturerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManufacturerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReplacementCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nReplacementCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModelNumber", DbType="NVarChar(50)")] string cModelNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPartNumber", DbType="NVarChar(50)")] string cPartNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStockNumber", DbType="NVarChar(50)")] string cStockNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cClass", DbType="NVarChar(50)")] string cClass, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFamily", DbType="NVarChar(50)")] string cFamily, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeight", DbType="NVarChar(50)")] string cWeight, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeightUOM", DbType="NVarChar(50)")] string cWeightUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDimension", DbType="NVarChar(50)")] string cDimension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cArea", DbType="NVarChar(50)")] string cArea, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mAccuracy", DbType="NVarChar(MAX)")] string mAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mUncertaintyNotes", DbType="NVarChar(MAX)")] string mUncertaintyNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mReceivingNotes", DbType="NVarChar(MAX)")] string mReceivingNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
{
	// GetCurrentMethod hands ExecuteMethodCall this very method, which is where it finds the
	// mapping attributes above. The argument list is paired with the method's parameters by
	// position, so it must keep exactly the declared order; swapping two values of the same type,
	// such as two nullable Guids, still compiles but sends each value under the other parameter's
	// name. A null argument is sent as a database NULL.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nCategoryUID, nSubCategoryUID, nImageUID, nManufacturerUID, nItemCost, nReplacementCost, cModelNumber, cDescription, cPartNumber, cStockNumber, cAuthority, cClass, cFamily, cWeight, cWeightUOM, cDimension, cArea, mAccuracy, mUncertaintyNotes, mReceivingNotes, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
	// For a wrapper declared to return a nullable int, ReturnValue holds the integer from the
	// procedure's RETURN statement, not a count of affected rows, so its meaning is whatever the
	// procedure's own code assigns.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_Types_UPDATE

        #region spl_Imports_DELETE
        /// <summary>
        /// Maps to dbo.spl_Imports_DELETE. Unlike the UPDATE wrappers, the user id comes before the
        /// facility id here, so callers have to pass the two Guid arguments in this order. retMsg
        /// is a ref TinyInt, which LINQ to SQL treats as an input/output parameter.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Imports_DELETE")]
public System.Nullable<int> spl_Imports_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
{
	// retMsg goes in fourth position, which gives it index 3 in the parameter list; whatever the
	// caller passes is also sent in as the parameter's input value.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
	// GetParameterValue(3) reads the value of the fourth parameter after the procedure has run and
	// writes it back into the caller's variable. The index counts from zero over this method's
	// parameters, so adding or moving a parameter ahead of retMsg means updating this number;
	// otherwise the wrong value is read back.
	retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
	// The return status and retMsg are two separate channels. A caller can check both, and neither
	// is derived from the other in this code.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_Imports_DELETE

        #region spl_Imports_INSERT
        /// <summary>
        /// Maps to dbo.spl_Imports_INSERT. cFileName is capped at NVarChar(248), and tRunDateTime
        /// goes out as a SQL DateTime. The final nImportUID is a ref parameter, so the new record's
        /// key comes back through it rather than through the return value.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Imports_INSERT")]
public System.Nullable<int> spl_Imports_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(248)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRunDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tRunDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nImportUID)
{
	// nImportUID is the tenth argument, at index 9. The caller's current value, which is often
	// null before an insert, is sent as the parameter's input value.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, cFileName, tRunDateTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID);
	// After execution, the value the procedure left in the tenth parameter (index 9) replaces the
	// caller's nImportUID. For example, a caller passes null and, once the call returns, holds
	// whatever Guid the procedure assigned, or null if it assigned none. This index must move if a
	// parameter is inserted before nImportUID.
	nImportUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
	// The integer return status goes back separately from the output key, so a caller that needs
	// the new id must read the ref variable and not this value.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_Imports_INSERT

        #region spl_Imports_LIST
        /// <summary>
        /// Maps to dbo.spl_Imports_LIST. Rows are materialized as Import objects. includeInactive
        /// is sent as a plain Int, and any filtering it controls happens inside the procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Imports_LIST")]
public ISingleResult<Import> spl_Imports_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
{
	// With only one argument, the position rule is trivial here. The command runs when this call
	// is made, but rows are read from the result only as it is enumerated.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
	// The ISingleResult streams Import objects from the open result. Enumerating it a second time
	// throws InvalidOperationException, so a caller that needs several passes should copy it first
	// with ToList or ToArray.
	return ((ISingleResult<Import>)(result.ReturnValue));
}
        #endregion spl_Imports_LIST

        #region spl_Imports_RETRIEVE
        /// <summary>
        /// Maps to dbo.spl_Imports_RETRIEVE. Even though it is keyed by one id, the return type is
        /// still a row sequence of Import, so the caller has to pick the single row, for example
        /// with FirstOrDefault, which yields null when no row matches.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Imports_RETRIEVE")]
public ISingleResult<Import> spl_Imports_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
{
	// A null nImportUID is sent as a database NULL; what the procedure returns in that case
	// depends on its own code.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID);
	// The same one-pass rule holds as for the LIST wrappers: the result can be enumerated only
	// once.
	return ((ISingleResult<Import>)(result.ReturnValue));
}
        #endregion spl_Imports_RETRIEVE

        #region spl_Imports_UPDATE
        /// <summary>
        /// Maps to dbo.spl_Imports_UPDATE. The key nImportUID comes first here and is a plain
        /// input, unlike the INSERT wrapper where it is the trailing ref output. Facility comes
        /// before user, which is the reverse of the DELETE wrappers.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Imports_UPDATE")]
public System.Nullable<int> spl_Imports_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(248)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRunDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tRunDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID)
{
	// All ten arguments pass in declaration order. There is no output parameter, so the arguments
	// are never read back after the call.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID, nImportSetupUID, cFileName, tRunDateTime, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID);
	// Only the procedure's RETURN status comes back; a caller learns nothing else about the
	// outcome from this wrapper.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_Imports_UPDATE

        #region spl_ImportSetups_DELETE
        /// <summary>
        /// Maps to dbo.spl_ImportSetups_DELETE. It mirrors the import delete: id, then user, then
        /// facility, then ref retMsg as a TinyInt input/output parameter.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportSetups_DELETE")]
public System.Nullable<int> spl_ImportSetups_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
{
	// retMsg is again the fourth argument, index 3. Its incoming value is sent to the procedure as
	// the parameter's input.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
	// GetParameterValue(3) copies the procedure's output for retMsg back to the caller. This index
	// has to stay in step with retMsg's position in the parameter list.
	retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
	// The return status is returned independently of retMsg.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_ImportSetups_DELETE

        #region spl_ImportSetups_INSERT
        /// <summary>
        /// Maps to dbo.spl_ImportSetups_INSERT, which takes 24 parameters. Several text settings
        /// use fixed-length NChar types: a separator of 5, four date formats of 10 each, and a file
        /// extension of 3. A fixed-length column typically pads shorter values with spaces when
        /// they are stored, so callers comparing these values later may need to trim them. The
        /// trailing nImportSetupUID is the ref output that receives the new setup's key.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportSetups_INSERT")]
public System.Nullable<int> spl_ImportSetups_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSeparator", DbType="NChar(5)")] string cSeparator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat1", DbType="NChar(10)")] string cDateFormat1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat2", DbType="NChar(10)")] string cDateFormat2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat3", DbType="NChar(10)")] string cDateFormat3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat4", DbType="NChar(10)")] string cDateFormat4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileExtension", DbType="NChar(3)")] string cFileExtension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTimezone", DbType="NVarChar(32)")] string cTimezone, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAutomatedOrder", DbType="Int")] System.Nullable<int> nAutomatedOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSkipHeaderRows", DbType="Int")] System.Nullable<int> nSkipHeaderRows, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAutomated", DbType="Int")] System.Nullable<int> lAutomated, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lConvertToCaps", DbType="Int")] System.Nullable<int> lConvertToCaps, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUpdateExistingData", DbType="Int")] System.Nullable<int> lUpdateExistingData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseTab", DbType="Int")] System.Nullable<int> lUseTab, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseInCalStandardsOnly", DbType="Int")] System.Nullable<int> lUseInCalStandardsOnly, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nImportSetupUID)
{
	// nImportSetupUID is the last of 24 arguments. Counting from zero, nImportDefinitionUID is 0,
	// the four date formats are 2 to 5, lActive is 16, nImportUID is 22 and nImportSetupUID is 23.
	// That is why the read-back on the next line uses 23.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, cSeparator, cDateFormat1, cDateFormat2, cDateFormat3, cDateFormat4, cDescription, cFileExtension, cTimezone, nAutomatedOrder, nSkipHeaderRows, lAutomated, lConvertToCaps, lUpdateExistingData, lUseTab, lUseInCalStandardsOnly, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportSetupUID);
	// The value at index 23, the twenty-fourth parameter, replaces the caller's nImportSetupUID
	// after the call. Inserting any parameter ahead of it shifts this index by one.
	nImportSetupUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(23)));
	// The return status stays separate from the new key in nImportSetupUID.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_ImportSetups_INSERT

        #region spl_ImportSetups_LIST
        /// <summary>
        /// Maps to dbo.spl_ImportSetups_LIST. Rows are materialized as ImportSetup objects, and
        /// includeInactive is passed through as an Int.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportSetups_LIST")]
public ISingleResult<ImportSetup> spl_ImportSetups_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
{
	// The single argument maps to the procedure's includeInactive parameter.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
	// The ImportSetup sequence can be enumerated once only; materialize it if it is needed more
	// than once.
	return ((ISingleResult<ImportSetup>)(result.ReturnValue));
}
        #endregion spl_ImportSetups_LIST

        #region spl_ImportSetups_RETRIEVE
        /// <summary>
        /// Maps to dbo.spl_ImportSetups_RETRIEVE. It returns a sequence rather than a single
        /// object, so zero, one or several ImportSetup rows are possible, depending on the
        /// procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportSetups_RETRIEVE")]
public ISingleResult<ImportSetup> spl_ImportSetups_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportSetupUID)
{
	// nImportSetupUID is sent as the only input; null becomes a database NULL.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID);
	// Rows are read lazily as the ISingleResult is enumerated, so it has to be consumed while this
	// DataContext can still reach the database.
	return ((ISingleResult<ImportSetup>)(result.ReturnValue));
}
        #endregion spl_ImportSetups_RETRIEVE

        #region spl_ImportSetups_UPDATE
        /// <summary>
        /// Maps to dbo.spl_ImportSetups_UPDATE. Its parameters match the INSERT wrapper's settings,
        /// except that the key nImportSetupUID moves to the front as a plain input, and the add
        /// facility and user ids are replaced by update ones. The trailing nImportUID is a plain
        /// input here, not an output.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportSetups_UPDATE")]
public System.Nullable<int> spl_ImportSetups_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSeparator", DbType="NChar(5)")] string cSeparator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat1", DbType="NChar(10)")] string cDateFormat1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat2", DbType="NChar(10)")] string cDateFormat2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat3", DbType="NChar(10)")] string cDateFormat3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDateFormat4", DbType="NChar(10)")] string cDateFormat4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileExtension", DbType="NChar(3)")] string cFileExtension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTimezone", DbType="NVarChar(32)")] string cTimezone, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAutomatedOrder", DbType="Int")] System.Nullable<int> nAutomatedOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSkipHeaderRows", DbType="Int")] System.Nullable<int> nSkipHeaderRows, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAutomated", DbType="Int")] System.Nullable<int> lAutomated, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lConvertToCaps", DbType="Int")] System.Nullable<int> lConvertToCaps, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUpdateExistingData", DbType="Int")] System.Nullable<int> lUpdateExistingData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseTab", DbType="Int")] System.Nullable<int> lUseTab, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUseInCalStandardsOnly", DbType="Int")] System.Nullable<int> lUseInCalStandardsOnly, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
{
	// All 24 arguments go through in declaration order. Because many neighbouring parameters share
	// a type, such as the four date-format strings or the seven nullable int flags, a misordered
	// argument still compiles.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, nImportDefinitionUID, cSeparator, cDateFormat1, cDateFormat2, cDateFormat3, cDateFormat4, cDescription, cFileExtension, cTimezone, nAutomatedOrder, nSkipHeaderRows, lAutomated, lConvertToCaps, lUpdateExistingData, lUseTab, lUseInCalStandardsOnly, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
	// As with the other UPDATE wrappers, no parameter is read back; only the integer return status
	// is available.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_ImportSetups_UPDATE

        #region spl_Servers_DELETE
        /// <summary>
        /// Maps to dbo.spl_Servers_DELETE. It follows the same shape as the other deletes: id,
        /// user, facility, and then ref retMsg as a TinyInt.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Servers_DELETE")]
public System.Nullable<int> spl_Servers_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
{
	// retMsg stays in the fourth position, matching the index used on the following line.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
	// GetParameterValue(3) returns the procedure's output for retMsg to the caller's variable.
	retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
	// The return status comes back as a separate value, next to retMsg.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_Servers_DELETE

        #region spl_Servers_UPDATE
        /// <summary>
        /// Maps to dbo.spl_Servers_UPDATE, which takes 27 parameters. nServerNumber is
        /// Decimal(18,0), so it carries no fractional digits. cExportUserName and cExportPassword
        /// go out as ordinary NVarChar(50) parameters, with no special handling in this code.
        /// mNotes and mProductCodes are NVarChar(MAX).
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Servers_UPDATE")]
public System.Nullable<int> spl_Servers_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServerNumber", DbType="Decimal(18,0)")] System.Nullable<decimal> nServerNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cServerName", DbType="NVarChar(100)")] string cServerName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStatus", DbType="NVarChar(50)")] string cStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportAction", DbType="NVarChar(50)")] string cExportAction, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportLocation", DbType="NVarChar(200)")] string cExportLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportUserName", DbType="NVarChar(50)")] string cExportUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExportPassword", DbType="NVarChar(50)")] string cExportPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReferenceNumber", DbType="NVarChar(50)")] string cReferenceNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInterval", DbType="Int")] System.Nullable<int> nInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastProcessed", DbType="DateTime")] System.Nullable<System.DateTime> tLastProcessed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextScheduled", DbType="DateTime")] System.Nullable<System.DateTime> tNextScheduled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mProductCodes", DbType="NVarChar(MAX)")] string mProductCodes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCompanyName", DbType="NVarChar(255)")] string cCompanyName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContactName", DbType="NVarChar(128)")] string cContactName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTelephone", DbType="NVarChar(50)")] string cTelephone, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMailingAddress", DbType="NVarChar(255)")] string cMailingAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCountry", DbType="NVarChar(255)")] string cCountry, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cZip", DbType="NVarChar(50)")] string cZip, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
{
	// All 27 arguments are passed positionally in declaration order. nImportUID is the last input,
	// and there are no output parameters.
	IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nServerUID, nServerNumber, cServerName, cStatus, cExportAction, cExportLocation, cExportUserName, cExportPassword, cReferenceNumber, nInterval, tLastProcessed, tNextScheduled, mNotes, mProductCodes, cCompanyName, cContactName, cTelephone, cMailingAddress, cCountry, cZip, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
	// Only the procedure's RETURN status reaches the caller; the server fields sent in are not
	// read back.
	return ((System.Nullable<int>)(result.ReturnValue));
}
        #endregion spl_Servers_UPDATE
	}
}

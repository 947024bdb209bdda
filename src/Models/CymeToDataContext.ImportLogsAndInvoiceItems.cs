/*
 * Exposes SQL Server stored procedures for import definitions, import logs, invoice item details,
 * invoice items and invoices as typed methods on the LINQ to SQL data context. Each wrapper passes
 * its own MethodInfo and its argument values to ExecuteMethodCall, which reads the
 * FunctionAttribute and ParameterAttribute metadata to build the procedure call and run it through
 * the context. LIST and RETRIEVE wrappers return an ISingleResult of rows mapped to an entity
 * type. INSERT, UPDATE and DELETE wrappers return the procedure's integer return value. INSERT and
 * DELETE wrappers also copy one output parameter back into a ref argument, read by its zero-based
 * position in the method signature.
 */
namespace bravator.Models {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Reflection;
    using System.Linq.Expressions;
    using System;
    
    public partial class CymeToDataContext : System.Data.Linq.DataContext
    {
    	
        /// <summary>
        /// The Name in FunctionAttribute is what gets sent to the server, so renaming the C# method
        /// leaves the call unchanged, while editing this Name points the wrapper at a different
        /// procedure.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitions_LIST")]
        public ISingleResult<ImportDefinition> spl_ImportDefinitions_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            // GetCurrentMethod has to be called inside this very method, because it yields this
            // wrapper's MethodInfo, whose attributes describe the procedure and its parameters.
            // Moving the call into a shared helper would make ExecuteMethodCall read the helper's
            // metadata instead. A null includeInactive is sent as SQL NULL, and its meaning is
            // left to the procedure.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // Rows come back typed by the ImportDefinition mapping. An ISingleResult can be
            // enumerated only once, so a caller that needs several passes should first copy it,
            // for example with ToList.
            return ((ISingleResult<ImportDefinition>)(result.ReturnValue));
        }

        /// <summary>
        /// The key is a nullable Guid, so a null key is not rejected here and is sent to the
        /// procedure as SQL NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitions_RETRIEVE")]
        public ISingleResult<ImportDefinition> spl_ImportDefinitions_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionUID)
        {
            // The single argument lines up with the single ParameterAttribute above, which binds
            // it to the procedure's nImportDefinitionUID parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID);
            // No row count is checked, so the sequence may hold zero or several rows as far as
            // this code goes; the caller decides whether to take the first row or treat an empty
            // result as missing.
            return ((ISingleResult<ImportDefinition>)(result.ReturnValue));
        }

        /// <summary>
        /// The values passed below must stay in the same order as this signature, because
        /// ExecuteMethodCall pairs the nth value with the nth parameter's attribute. The SQL
        /// parameter is chosen by the attribute Name, not by the C# name. nImportUID comes last
        /// here, after the update user.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitions_UPDATE")]
        public System.Nullable<int> spl_ImportDefinitions_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            // lActive, lDeleted, lApproved and lAdded are ints typed as SQL Int, not bools, and
            // are forwarded unchanged; nothing here limits them to 0 or 1.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, cDescription, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // ReturnValue is the integer the procedure RETURNs, boxed as an object, and the cast
            // unboxes it to int?. What its values mean is set in the procedure, not here.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// DELETE takes the update user before the update facility, while the UPDATE wrappers take
        /// the facility before the user. Both are Guids, so a positional call with the two swapped
        /// still compiles but hands each id to the other parameter.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportLogs_DELETE")]
        public System.Nullable<int> spl_ImportLogs_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // Because retMsg is declared ref, LINQ to SQL binds it as an output parameter, and its
            // current value is also sent in, as SQL NULL when it is null.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // Index 3 is retMsg's zero-based position among the four method parameters
            // (nImportLogUID 0, nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3), so adding a
            // parameter before it means changing this index. If the procedure leaves it NULL,
            // retMsg becomes null. TinyInt holds 0 through 255.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            // The return value and retMsg are separate: this wrapper returns one and writes the
            // other into the caller's variable.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// cLog is typed NText, so the log text has no declared length cap, unlike the NVarChar
        /// parameters elsewhere in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportLogs_INSERT")]
        public System.Nullable<int> spl_ImportLogs_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLog", DbType="NText")] string cLog, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nImportLogUID)
        {
            // The caller's current nImportLogUID goes in as the last value, in its output slot,
            // and the procedure's value is read back from that same slot below.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportUID, cLog, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportLogUID);
            // Index 8 counts from zero over the nine parameters: nImportUID 0, cLog 1, the four
            // flags 2 to 5, nAddFacilityUID 6, nAddUserUID 7, nImportLogUID 8. The procedure's id
            // reaches the caller only through the ref argument, once this line has run.
            nImportLogUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(8)));
            // The id is handed back through the ref argument, and the int? returned here is only
            // the procedure's return status.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Follows the same pattern as the import definition list, with rows mapped to ImportLog
        /// instead.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportLogs_LIST")]
        public ISingleResult<ImportLog> spl_ImportLogs_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            // includeInactive is forwarded as given, so null and 0 reach the procedure as
            // different values.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // The same once-only enumeration rule applies to this ImportLog sequence.
            return ((ISingleResult<ImportLog>)(result.ReturnValue));
        }

        /// <summary>
        /// The lookup key is the same Guid that spl_ImportLogs_INSERT hands back through its ref
        /// argument.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportLogs_RETRIEVE")]
        public ISingleResult<ImportLog> spl_ImportLogs_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportLogUID)
        {
            // A null key is not rejected here and is sent to the procedure as SQL NULL.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportLogUID);
            // The row count is left unchecked, so callers must handle an empty or multi-row result
            // themselves.
            return ((ISingleResult<ImportLog>)(result.ReturnValue));
        }

        /// <summary>
        /// UPDATE takes the log key first and the import key second. Both are Guids, so swapping
        /// them still compiles but passes each one to the other's parameter. INSERT, by contrast,
        /// takes only the import key and hands the log key back.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportLogs_UPDATE")]
        public System.Nullable<int> spl_ImportLogs_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLog", DbType="NText")] string cLog, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID)
        {
            // Nine values go in signature order. There is no ref parameter, so the procedure's
            // changes come back only through the return value.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportLogUID, nImportUID, cLog, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID);
            // The int? returned here is the procedure's RETURN value, unboxed.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Same shape as spl_ImportLogs_DELETE: the key, the update user, the update facility, and
        /// retMsg as the fourth parameter.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItemDetails_DELETE")]
        public System.Nullable<int> spl_InvoiceItemDetails_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemDetailUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceItemDetailUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // retMsg is sent as an input/output value together with the three Guids.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemDetailUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // Index 3 is again retMsg, the fourth of four parameters. It is null if the procedure
            // leaves it NULL.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            // The return status comes back separately from the retMsg value written above.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Cost and extended amount are Decimal(12,2), which allows ten digits before the point and
        /// two after, so 9,999,999,999.99 is the largest value the parameter type carries. Quantity
        /// is Decimal(18,2), with sixteen digits before the point. cDescription is declared as at
        /// most 100 characters and cTransActionType as at most 50.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItemDetails_INSERT")]
        public System.Nullable<int> spl_InvoiceItemDetails_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetPartLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetPartLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAdjustedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAdjustedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExtendedAmount", DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTransActionType", DbType="NVarChar(50)")] string cTransActionType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemDetailUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nInvoiceItemDetailUID)
        {
            // Seventeen values are passed in signature order, with nInvoiceItemDetailUID last in
            // its output slot. nExtendedAmount is sent as given; nothing here derives it from
            // nCost and nQuantity.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nInvoiceItemDetailUID);
            // Index 16 is the last of the seventeen parameters, counted 0 to 16: nCallSheetUID 0
            // through nImportUID 15, then nInvoiceItemDetailUID 16. Adding or removing any
            // parameter before it shifts this index.
            nInvoiceItemDetailUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(16)));
            // The new detail id is in the ref argument by now; this return is only the procedure's
            // status.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Rows map to InvoiceItemDetail; includeInactive is forwarded unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItemDetails_LIST")]
        public ISingleResult<InvoiceItemDetail> spl_InvoiceItemDetails_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            // Only one value is passed, which matches the single ParameterAttribute on this
            // method.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // The cast matches the declared return type, and the sequence can be enumerated only
            // once.
            return ((ISingleResult<InvoiceItemDetail>)(result.ReturnValue));
        }

        /// <summary>
        /// Looks up one detail by the id that the INSERT wrapper returns through its ref argument.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItemDetails_RETRIEVE")]
        public ISingleResult<InvoiceItemDetail> spl_InvoiceItemDetails_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemDetailUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceItemDetailUID)
        {
            // A null id is sent as SQL NULL rather than being rejected here.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemDetailUID);
            // The row count is not checked; an empty sequence is how a missing detail would reach
            // the caller.
            return ((ISingleResult<InvoiceItemDetail>)(result.ReturnValue));
        }

        /// <summary>
        /// UPDATE puts nInvoiceItemDetailUID first, so every field shifts one place compared with
        /// INSERT, where the id is last. The decimal and string limits are the same as in INSERT.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItemDetails_UPDATE")]
        public System.Nullable<int> spl_InvoiceItemDetails_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemDetailUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceItemDetailUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetPartLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetPartLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAdjustedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAdjustedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExtendedAmount", DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTransActionType", DbType="NVarChar(50)")] string cTransActionType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            // The seventeen values must keep this signature order for the attribute pairing to
            // hold; nImportUID stays last.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemDetailUID, nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // No output parameter is read back, so this return value is the only result.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Same four-parameter delete shape, with retMsg fourth and the update user before the
        /// update facility.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItems_DELETE")]
        public System.Nullable<int> spl_InvoiceItems_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // retMsg is bound as an output parameter whose current value is also sent.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // Index 3 is retMsg's zero-based position among the four parameters.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            // The return status and retMsg reach the caller by separate channels.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// nTaxRate is Decimal(12,3), allowing three decimals such as 0.075, one more than the
        /// money fields. lTaxable is an Int flag, and nDiscount and nExtendedAmount are sent as
        /// given, so no tax or discount arithmetic happens in this wrapper.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItems_INSERT")]
        public System.Nullable<int> spl_InvoiceItems_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLaborUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLaborUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAdjustedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAdjustedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExtendedAmount", DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaxable", DbType="Int")] System.Nullable<int> lTaxable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscount", DbType="Decimal(12,2)")] System.Nullable<decimal> nDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTransActionType", DbType="NVarChar(50)")] string cTransActionType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nInvoiceItemUID)
        {
            // Twenty-two values are passed in signature order, ending with nInvoiceItemUID in its
            // output slot.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceUID, nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nInvoiceItemUID);
            // Index 21 is the last of twenty-two parameters counted from zero: nInvoiceUID 0,
            // nCallSheetUID 1, through nImportUID 20, then nInvoiceItemUID 21. Inserting a
            // parameter anywhere before it means raising this index.
            nInvoiceItemUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(21)));
            // The new item id is in the ref argument by now; the returned int? is the procedure's
            // status.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Rows map to InvoiceItem, and includeInactive is forwarded unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItems_LIST")]
        public ISingleResult<InvoiceItem> spl_InvoiceItems_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            // The single value pairs with the single ParameterAttribute.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // The sequence is read-once, like every ISingleResult in this class.
            return ((ISingleResult<InvoiceItem>)(result.ReturnValue));
        }

        /// <summary>
        /// Fetches an item by the id that the INSERT wrapper returns through its ref argument.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItems_RETRIEVE")]
        public ISingleResult<InvoiceItem> spl_InvoiceItems_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceItemUID)
        {
            // A null id reaches the procedure as SQL NULL.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemUID);
            // The caller must treat an empty sequence as a missing item, because nothing here
            // checks the row count.
            return ((ISingleResult<InvoiceItem>)(result.ReturnValue));
        }

        /// <summary>
        /// UPDATE puts nInvoiceItemUID first, so every field sits one place later than in INSERT,
        /// and the update facility comes before the update user. nImportUID stays last.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_InvoiceItems_UPDATE")]
        public System.Nullable<int> spl_InvoiceItems_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLaborUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLaborUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAdjustedByUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAdjustedByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(12,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTaxRate", DbType="Decimal(12,3)")] System.Nullable<decimal> nTaxRate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nExtendedAmount", DbType="Decimal(12,2)")] System.Nullable<decimal> nExtendedAmount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaxable", DbType="Int")] System.Nullable<int> lTaxable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDiscount", DbType="Decimal(12,2)")] System.Nullable<decimal> nDiscount, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(100)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTransActionType", DbType="NVarChar(50)")] string cTransActionType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            // All twenty-two values must follow the signature order exactly, because a shifted
            // value would bind to the neighbouring procedure parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceItemUID, nInvoiceUID, nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // No output is read back, so this status is the call's only result.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Same four-parameter delete shape as the other DELETE wrappers, with retMsg fourth.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Invoices_DELETE")]
        public System.Nullable<int> spl_Invoices_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInvoiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nInvoiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // retMsg goes in as the fourth value, bound as an output parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nInvoiceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // Index 3 is retMsg's zero-based position among the four parameters, and it is null if
            // the procedure leaves it NULL.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            // The return status comes back separately from the retMsg value written above.
            return ((System.Nullable<int>)(result.ReturnValue));
        }
    }
}

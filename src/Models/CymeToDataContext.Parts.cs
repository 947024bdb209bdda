/*
 * Wraps five stored procedures for parts (delete, insert, list, retrieve and update) as methods on
 * a partial LINQ to SQL data context, and adds a static lookup that fetches a record of any model
 * type by name. Each wrapper passes its own arguments to ExecuteMethodCall, which reads the
 * FunctionAttribute and ParameterAttribute on that method to build the procedure call. Output
 * values are copied back into ref arguments, and the procedure's integer return value or its rows
 * are cast and handed to the caller. The static Retrieve takes no context: it resolves a type in
 * the models namespace through reflection and calls that type's own public static Retrieve with
 * the given GUID.
 */
namespace bravator.Models
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Reflection;
    using System.Linq.Expressions;
    using System;
    using System.Data.Services.Common;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// AttributeMappingSource builds its mapping from attributes in code, such as the
		/// FunctionAttribute and ParameterAttribute on the methods below, rather than from an
		/// external mapping file. Being static, this one field is shared by every instance of the
		/// context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();


        
        /// <summary>
        /// The Name in FunctionAttribute is the exact procedure that LINQ to SQL executes. Each
        /// ParameterAttribute ties a C# argument to a procedure parameter name and SQL type, so
        /// renaming a C# parameter alone leaves the call unchanged.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Parts_DELETE")]
        public System.Nullable<int> spl_Parts_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> 
        nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<
        byte> retMsg)
        {
            // GetCurrentMethod hands LINQ to SQL this method's metadata, so the attributes above
            // decide the procedure and parameter types. The values after it bind by position to
            // the method's parameters, so they must stay in the same order as the signature.
            // Because retMsg is declared ref, it is sent as an input-output parameter and its
            // value before the call is passed in too.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID, nUpdateUserUID, 
                nUpdateFacilityUID, retMsg);
            // Index 3 is the zero-based position of retMsg in the parameter list (nPartUID 0,
            // nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3). Adding or reordering parameters
            // ahead of it would make this read a different value. The TinyInt output arrives as a
            // nullable byte.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            // ReturnValue carries the procedure's integer RETURN value, which is separate from the
            // retMsg output parameter.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        
        /// <summary>
        /// The signature has 44 parameters, and the trailing ref nPartUID is the only one that
        /// brings a value back. Text fields are declared NVarChar(50), except mNotes, which is
        /// NVarChar(MAX). The decimals declared Decimal(18,0) (reorder quantity and the sold
        /// counts) carry no decimal places, while the others carry two.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Parts_INSERT")]
        public System.Nullable<int> spl_Parts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManufacturerUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nManufacturerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInventoryByUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nInventoryByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nStorageLabUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nStorageLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(50)")] string cDescription, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhysicalLocation", DbType="NVarChar(50)")] string cPhysicalLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSupplier", DbType="NVarChar(50)")] string cSupplier, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStockNumber", DbType="NVarChar(50)")] string cStockNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLastPurchaseAmount", DbType="NVarChar(50)")] string cLastPurchaseAmount, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPartNumber", DbType="NVarChar(50)")] string cPartNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLeadTime", DbType="NVarChar(50)")] string cLeadTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cClass", DbType="NVarChar(50)")] string cClass, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGroup", DbType="NVarChar(50)")] string cGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFamily", DbType="NVarChar(50)")] string cFamily, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUOM", DbType="NVarChar(50)")] string cUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCostmethod", DbType="NVarChar(50)")] string cCostmethod, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeight", DbType="NVarChar(50)")] string cWeight, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShippingCode", DbType="NVarChar(50)")] string cShippingCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantityonhand", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantityonhand, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nForeignItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nForeignItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantityReOrder", DbType="Decimal(18,0)")] System.Nullable<decimal> nQuantityReOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrderLevel", DbType="Decimal(18,2)")] System.Nullable<decimal> nOrderLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nItemPrice", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSoldToDate", DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSoldFromDate", DbType="Decimal(18,0)")] System.Nullable<
        decimal> nSoldFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSoldLastYear", DbType="Decimal(18,0)")] System.Nullable<
        decimal> nSoldLastYear, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastDatePurchased", DbType="DateTime")] System.Nullable<
        System.DateTime> tLastDatePurchased, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tSellFromDate", DbType="DateTime")] System.Nullable<
        System.DateTime> tSellFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tActiveDate", DbType="DateTime")] System.Nullable<
        System.DateTime> tActiveDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tInventoryDate", DbType="DateTime")] System.Nullable<
        System.DateTime> tInventoryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaxable", DbType="Int")] System.Nullable<
        int> lTaxable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lShippable", DbType="Int")] System.Nullable<int> lShippable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNonTracked", DbType="Int")] System.Nullable<int> 
        lNonTracked, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDiscontinued", DbType="Int")] System.Nullable<int> lDiscontinued, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<
        int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] ref System.Nullable<
        System.Guid> nPartUID)
        {
            // The values are passed in exactly the signature's order, because ExecuteMethodCall
            // matches them to parameters by position, not by name. nPartUID is last here,
            // mirroring its place in the signature, and it goes out as an input-output parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManufacturerUID, nCategoryUID, 
                nInventoryByUID, nStorageLabUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber, cLastPurchaseAmount, cPartNumber, cLeadTime, 
                cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost, nQuantityReOrder, 
                nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate, lTaxable, 
                lShippable, lNonTracked, lDiscontinued, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPartUID);
            // Index 43 is nPartUID's zero-based slot: the 44 parameters run 0 to 43, and nPartUID
            // is the last. If a parameter is inserted before it, this index must move with it, or
            // the caller gets some other parameter's value cast to a nullable Guid.
            nPartUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(43)));
            // The procedure's integer RETURN value is returned; the new part's key comes only
            // through the ref argument set on the line above.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        
        /// <summary>
        /// LINQ to SQL maps each returned row onto a Part by matching column names to Part's mapped
        /// members. The includeInactive flag is sent as a SQL Int, not a bit.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Parts_LIST")]
        public ISingleResult<Part> spl_Parts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> 
        includeInactive)
        {
            // The single argument binds to includeInactive; a null value is passed to the
            // procedure as a database null.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // An ISingleResult from LINQ to SQL can be enumerated only once. A caller that needs
            // the rows more than once should copy them, for example with ToList.
            return ((ISingleResult<Part>)(result.ReturnValue));
        }

        
        /// <summary>
        /// Returns the same Part row shape as the list procedure, filtered by the one key that is
        /// passed.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Parts_RETRIEVE")]
        public ISingleResult<Part> spl_Parts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nPartUID)
        {
            // The key is the only argument. The procedure's rows come back in ReturnValue rather
            // than as output parameters.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID);
            // Even for a single key the result is a sequence; a caller gets zero rows or more and
            // must pick from them, for example with FirstOrDefault.
            return ((ISingleResult<Part>)(result.ReturnValue));
        }

        
        /// <summary>
        /// The update signature matches the insert one, except that nPartUID moves to the front as
        /// a plain input, and the update user and facility keys replace the add user and facility
        /// keys. No parameter is ref, so nothing but the return code comes back.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Parts_UPDATE")]
        public System.Nullable<int> spl_Parts_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManufacturerUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nManufacturerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nInventoryByUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nInventoryByUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nStorageLabUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nStorageLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(50)")] string cDescription, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhysicalLocation", DbType="NVarChar(50)")] string cPhysicalLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSupplier", DbType="NVarChar(50)")] string cSupplier, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStockNumber", DbType="NVarChar(50)")] string cStockNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLastPurchaseAmount", DbType="NVarChar(50)")] string cLastPurchaseAmount, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPartNumber", DbType="NVarChar(50)")] string cPartNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLeadTime", DbType="NVarChar(50)")] string cLeadTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cClass", DbType="NVarChar(50)")] string cClass, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGroup", DbType="NVarChar(50)")] string cGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFamily", DbType="NVarChar(50)")] string cFamily, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUOM", DbType="NVarChar(50)")] string cUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCostmethod", DbType="NVarChar(50)")] string cCostmethod, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWeight", DbType="NVarChar(50)")] string cWeight, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShippingCode", DbType="NVarChar(50)")] string cShippingCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantityonhand", DbType="Decimal(18,2)")] System.Nullable<decimal> nQuantityonhand, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nForeignItemCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nForeignItemCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantityReOrder", DbType="Decimal(18,0)")] System.Nullable<decimal> nQuantityReOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrderLevel", DbType="Decimal(18,2)")] System.Nullable<decimal> nOrderLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nItemPrice", DbType="Decimal(18,2)")] System.Nullable<decimal> nItemPrice, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSoldToDate", DbType="Decimal(18,0)")] System.Nullable<decimal> nSoldToDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSoldFromDate", DbType="Decimal(18,0)")] System.Nullable<
        decimal> nSoldFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSoldLastYear", DbType="Decimal(18,0)")] System.Nullable<
        decimal> nSoldLastYear, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLastDatePurchased", DbType="DateTime")] System.Nullable<
        System.DateTime> tLastDatePurchased, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tSellFromDate", DbType="DateTime")] System.Nullable<
        System.DateTime> tSellFromDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tActiveDate", DbType="DateTime")] System.Nullable<
        System.DateTime> tActiveDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tInventoryDate", DbType="DateTime")] System.Nullable<
        System.DateTime> tInventoryDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaxable", DbType="Int")] System.Nullable<
        int> lTaxable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lShippable", DbType="Int")] System.Nullable<int> lShippable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNonTracked", DbType="Int")] System.Nullable<int> 
        lNonTracked, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDiscontinued", DbType="Int")] System.Nullable<int> lDiscontinued, 
        [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<
        int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<
        System.Guid> nImportUID)
        {
            // The argument order must match the signature exactly, starting with nPartUID, since
            // binding is positional. A null for any nullable argument reaches the procedure as a
            // database null, not as "leave unchanged"; what the procedure then does is up to the
            // procedure.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPartUID, nManufacturerUID, nCategoryUID, 
                nInventoryByUID, nStorageLabUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber, cLastPurchaseAmount, cPartNumber, cLeadTime, 
                cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost, nQuantityReOrder, 
                nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate, lTaxable, 
                lShippable, lNonTracked, lDiscontinued, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // With no ref parameters, the integer RETURN value is the only feedback from the
            // update.
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Dispatches by type name, with no compile-time link to any model. For example, model
        /// "Part" resolves to the type named bravator.Models.Part, and that type's static Retrieve
        /// is called with uid. The result comes back as object, so the caller must cast it to the
        /// type it expects.
        /// </summary>
        public static object Retrieve(string model, Guid uid) {
            // The false argument makes a missing type return null instead of throwing. The true
            // argument makes the lookup ignore case, so a model name in any casing matches. A name
            // without an assembly only resolves types in the calling assembly and mscorlib. The
            // lowercase "bravator.Models" prefix must match the namespace exactly as declared, or
            // every lookup fails.
            System.Type objtype = System.Type.GetType("bravator.Models." + model, false, true);

            // The localized message text is followed directly by the model name, so the name
            // passed in can be seen in the error.
            if (objtype == null) throw new System.Exception(bravator.Helpers.L.__("COULD_NOT_FIND_TABLE_MSG") + model);

            // Only public static methods named Retrieve qualify; instance methods are ignored. If
            // the type declares more than one public static Retrieve overload, GetMethod throws
            // AmbiguousMatchException instead of choosing one.
            MethodInfo method = objtype.GetMethod("Retrieve", BindingFlags.Public | BindingFlags.Static);
            // This is reached when the type exists but has no public static Retrieve, and the
            // exception message again ends with the model name.
            if (method == null) throw new System.Exception(bravator.Helpers.L.__("COULD_NOT_FIND_RETRIEVE_METHOD_FOR_TABLE_MSG") + model);

            // The target is null because the method is static, and uid is boxed as the only
            // argument. If the found method does not take exactly one Guid-compatible parameter,
            // Invoke throws. Any exception raised inside that Retrieve reaches the caller wrapped
            // in a TargetInvocationException.
            object ret_val = method.Invoke(null, new object[] { uid });
            return ret_val;
        }
    }

}
#pragma warning restore 1591

/*
 * Exposes SQL Server stored procedures as typed methods on the LINQ to SQL data context: insert,
 * list and retrieve for addresses; delete, update, insert, list and retrieve for the FacilityEX
 * record; and delete for manual template rows. Each method passes its own MethodInfo and its
 * arguments to ExecuteMethodCall. That call reads the Function and Parameter attributes on the
 * method to build the procedure call, so the attributes, not the C# names, decide what reaches the
 * database. A wrapper whose procedure has an output parameter reads it back from the result by its
 * zero-based position. Wrappers for row-returning procedures hand back an ISingleResult of Address
 * or FacilityEx, and the others return the procedure's integer return value. The class keeps no
 * state of its own between calls beyond what the DataContext base holds.
 */
namespace bravator.Models
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data.Services;
    using System.Data.Services.Common;
    using System.Linq.Expressions;
    using System.Reflection;
    
    
    public partial class CymeToDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Inserts one address row for a facility and reports the new key through the ref
        /// nAddressUID. The Name in each ParameterAttribute is the procedure parameter it binds to,
        /// and the DbType sets the SQL type sent. Text goes as NVarChar of the stated size, the
        /// flags lActive, lDeleted, lApproved and lAdded go as Int, and the identifiers go as
        /// UniqueIdentifier. Renaming a C# parameter is harmless, but changing a Name or DbType
        /// changes the call the server receives.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Addresses_INSERT")]
        public System.Nullable<int> spl_Addresses_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress1", DbType="NVarChar(100)")] string cAddress1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress2", DbType="NVarChar(100)")] string cAddress2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress3", DbType="NVarChar(100)")] string cAddress3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAddress4", DbType="NVarChar(100)")] string cAddress4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCity", DbType="NVarChar(100)")] string cCity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cState", DbType="NVarChar(100)")] string cState, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cZip", DbType="NVarChar(100)")] string cZip, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCountry", DbType="NVarChar(100)")] string cCountry, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone1", DbType="NVarChar(100)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone2", DbType="NVarChar(100)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFax", DbType="NVarChar(100)")] string cFax, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail", DbType="NVarChar(100)")] string cEmail, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddressUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAddressUID)
        {
            // GetCurrentMethod returns this very method, so LINQ to SQL maps the argument list
            // against this signature. The arguments must appear in the same order as the declared
            // parameters, or values bind to the wrong procedure parameters. nAddressUID is passed
            // in with its current value because it is a ref parameter, and its final value is only
            // read back from the result below.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAddressUID);
            // Index 22 is the zero-based position of nAddressUID among the 23 declared parameters:
            // nFacilityUID is 0, cType is 1, cAddress1 to cAddress4 are 2 to 5, and so on up to
            // nImportUID at 21. Adding, removing or reordering a parameter before it shifts this
            // index, and the cast would then read a different value.
            nAddressUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(22)));
            // The procedure's RETURN value is unboxed as a nullable int. It is not the new key,
            // which only comes back through nAddressUID.
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Lists address rows, each materialized as an Address entity. includeInactive goes to the
        /// procedure as an Int, and how it filters rows is decided in the procedure, not here.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Addresses_LIST")]
        public ISingleResult<Address> spl_Addresses_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            // Only the single includeInactive argument is passed, matching the one declared
            // parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // The returned ISingleResult is a LINQ to SQL result sequence. It can be enumerated
            // only once, so a caller that needs the rows twice should copy them into a list first.
            return ((ISingleResult<Address>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Fetches the address rows for one nAddressUID as Address entities. The result is a
        /// sequence rather than a single object, so a caller must itself take the first row or
        /// handle an empty result when the key matches nothing.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Addresses_RETRIEVE")]
        public ISingleResult<Address> spl_Addresses_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddressUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddressUID)
        {
            // The key goes as a UniqueIdentifier, and a null Guid is sent as a database null.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAddressUID);
            return ((ISingleResult<Address>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Deletes one FacilityEX record and records which user and facility made the change. The
        /// procedure writes a status byte into the ref retMsg. Its meaning is defined by the
        /// procedure, and this wrapper only carries it back.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityEX_DELETE")]
        public System.Nullable<int> spl_FacilityEX_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityEXUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityEXUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // retMsg is both sent and returned, so the value the caller puts in goes to the
            // procedure as the parameter's input.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityEXUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // Position 3 is retMsg, the fourth of the four declared parameters. It is read from
            // the result after execution so the caller's variable holds the procedure's output.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            // The integer return value is separate from retMsg, and a caller that wants the
            // outcome may need to check both.
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Updates one FacilityEX record identified by nFacilityEXUID, with nFacilityUID second and
        /// then the generic field groups. The groups are 25 text fields (cField3 and cField25 are
        /// NVarChar(100), the rest NVarChar(50)), 10 DateTime fields, 10 decimal fields, 10 Int
        /// fields and 2 NVarChar(MAX) fields. The decimals carry different scales: nField1 to
        /// nField3 and nField10 have none, nField4 to nField6 have two digits, and nField7 to
        /// nField9 have six. For example, 3.125 passed as nField4 goes out as a Decimal(18,2)
        /// parameter, not at its full precision. The record ends with the status flags and the
        /// update user, facility and import identifiers.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityEX_UPDATE")]
        public System.Nullable<int> spl_FacilityEX_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityEXUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityEXUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField1", DbType="NVarChar(50)")] string cField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField2", DbType="NVarChar(50)")] string cField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField3", DbType="NVarChar(100)")] string cField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField4", DbType="NVarChar(50)")] string cField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField5", DbType="NVarChar(50)")] string cField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField6", DbType="NVarChar(50)")] string cField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField7", DbType="NVarChar(50)")] string cField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField8", DbType="NVarChar(50)")] string cField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField9", DbType="NVarChar(50)")] string cField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField10", DbType="NVarChar(50)")] string cField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField11", DbType="NVarChar(50)")] string cField11, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField12", DbType="NVarChar(50)")] string cField12, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField13", DbType="NVarChar(50)")] string cField13, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField14", DbType="NVarChar(50)")] string cField14, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField15", DbType="NVarChar(50)")] string cField15, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField16", DbType="NVarChar(50)")] string cField16, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField17", DbType="NVarChar(50)")] string cField17, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField18", DbType="NVarChar(50)")] string cField18, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField19", DbType="NVarChar(50)")] string cField19, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField20", DbType="NVarChar(50)")] string cField20, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField21", DbType="NVarChar(50)")] string cField21, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField22", DbType="NVarChar(50)")] string cField22, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField23", DbType="NVarChar(50)")] string cField23, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField24", DbType="NVarChar(50)")] string cField24, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField25", DbType="NVarChar(100)")] string cField25, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField1", DbType="DateTime")] System.Nullable<System.DateTime> tField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField2", DbType="DateTime")] System.Nullable<System.DateTime> tField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField3", DbType="DateTime")] System.Nullable<System.DateTime> tField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField4", DbType="DateTime")] System.Nullable<System.DateTime> tField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField5", DbType="DateTime")] System.Nullable<System.DateTime> tField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField6", DbType="DateTime")] System.Nullable<System.DateTime> tField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField7", DbType="DateTime")] System.Nullable<System.DateTime> tField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField8", DbType="DateTime")] System.Nullable<System.DateTime> tField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField9", DbType="DateTime")] System.Nullable<System.DateTime> tField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField10", DbType="DateTime")] System.Nullable<System.DateTime> tField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField1", DbType="Decimal(18,0)")] System.Nullable<decimal> nField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField2", DbType="Decimal(18,0)")] System.Nullable<decimal> nField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField3", DbType="Decimal(18,0)")] System.Nullable<decimal> nField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField4", DbType="Decimal(18,2)")] System.Nullable<decimal> nField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField5", DbType="Decimal(18,2)")] System.Nullable<decimal> nField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField6", DbType="Decimal(18,2)")] System.Nullable<decimal> nField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField7", DbType="Decimal(18,6)")] System.Nullable<decimal> nField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField8", DbType="Decimal(18,6)")] System.Nullable<decimal> nField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField9", DbType="Decimal(18,6)")] System.Nullable<decimal> nField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField10", DbType="Decimal(18,0)")] System.Nullable<decimal> nField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField1", DbType="Int")] System.Nullable<int> lField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField2", DbType="Int")] System.Nullable<int> lField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField3", DbType="Int")] System.Nullable<int> lField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField4", DbType="Int")] System.Nullable<int> lField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField5", DbType="Int")] System.Nullable<int> lField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField6", DbType="Int")] System.Nullable<int> lField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField7", DbType="Int")] System.Nullable<int> lField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField8", DbType="Int")] System.Nullable<int> lField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField9", DbType="Int")] System.Nullable<int> lField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField10", DbType="Int")] System.Nullable<int> lField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mField1", DbType="NVarChar(MAX)")] string mField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mField2", DbType="NVarChar(MAX)")] string mField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            // The argument order mirrors the declared order exactly, 66 values in all. It differs
            // from the INSERT wrapper: the key comes first here, and the audit identifiers are the
            // update pair rather than the add pair. Copying an argument list between the two
            // methods would therefore misbind values.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityEXUID, nFacilityUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            // No ref parameter exists here, so nothing is read back by index. The caller only gets
            // the procedure's return value.
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Inserts a FacilityEX record for nFacilityUID using the same field groups, sizes and
        /// decimal scales as the UPDATE wrapper. The add facility, add user and import identifiers
        /// replace the update pair, and the generated key comes back in the ref nFacilityEXUID.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityEX_INSERT")]
        public System.Nullable<int> spl_FacilityEX_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField1", DbType="NVarChar(50)")] string cField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField2", DbType="NVarChar(50)")] string cField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField3", DbType="NVarChar(100)")] string cField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField4", DbType="NVarChar(50)")] string cField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField5", DbType="NVarChar(50)")] string cField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField6", DbType="NVarChar(50)")] string cField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField7", DbType="NVarChar(50)")] string cField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField8", DbType="NVarChar(50)")] string cField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField9", DbType="NVarChar(50)")] string cField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField10", DbType="NVarChar(50)")] string cField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField11", DbType="NVarChar(50)")] string cField11, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField12", DbType="NVarChar(50)")] string cField12, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField13", DbType="NVarChar(50)")] string cField13, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField14", DbType="NVarChar(50)")] string cField14, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField15", DbType="NVarChar(50)")] string cField15, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField16", DbType="NVarChar(50)")] string cField16, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField17", DbType="NVarChar(50)")] string cField17, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField18", DbType="NVarChar(50)")] string cField18, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField19", DbType="NVarChar(50)")] string cField19, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField20", DbType="NVarChar(50)")] string cField20, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField21", DbType="NVarChar(50)")] string cField21, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField22", DbType="NVarChar(50)")] string cField22, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField23", DbType="NVarChar(50)")] string cField23, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField24", DbType="NVarChar(50)")] string cField24, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField25", DbType="NVarChar(100)")] string cField25, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField1", DbType="DateTime")] System.Nullable<System.DateTime> tField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField2", DbType="DateTime")] System.Nullable<System.DateTime> tField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField3", DbType="DateTime")] System.Nullable<System.DateTime> tField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField4", DbType="DateTime")] System.Nullable<System.DateTime> tField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField5", DbType="DateTime")] System.Nullable<System.DateTime> tField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField6", DbType="DateTime")] System.Nullable<System.DateTime> tField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField7", DbType="DateTime")] System.Nullable<System.DateTime> tField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField8", DbType="DateTime")] System.Nullable<System.DateTime> tField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField9", DbType="DateTime")] System.Nullable<System.DateTime> tField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tField10", DbType="DateTime")] System.Nullable<System.DateTime> tField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField1", DbType="Decimal(18,0)")] System.Nullable<decimal> nField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField2", DbType="Decimal(18,0)")] System.Nullable<decimal> nField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField3", DbType="Decimal(18,0)")] System.Nullable<decimal> nField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField4", DbType="Decimal(18,2)")] System.Nullable<decimal> nField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField5", DbType="Decimal(18,2)")] System.Nullable<decimal> nField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField6", DbType="Decimal(18,2)")] System.Nullable<decimal> nField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField7", DbType="Decimal(18,6)")] System.Nullable<decimal> nField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField8", DbType="Decimal(18,6)")] System.Nullable<decimal> nField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField9", DbType="Decimal(18,6)")] System.Nullable<decimal> nField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nField10", DbType="Decimal(18,0)")] System.Nullable<decimal> nField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField1", DbType="Int")] System.Nullable<int> lField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField2", DbType="Int")] System.Nullable<int> lField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField3", DbType="Int")] System.Nullable<int> lField3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField4", DbType="Int")] System.Nullable<int> lField4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField5", DbType="Int")] System.Nullable<int> lField5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField6", DbType="Int")] System.Nullable<int> lField6, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField7", DbType="Int")] System.Nullable<int> lField7, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField8", DbType="Int")] System.Nullable<int> lField8, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField9", DbType="Int")] System.Nullable<int> lField9, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lField10", DbType="Int")] System.Nullable<int> lField10, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mField1", DbType="NVarChar(MAX)")] string mField1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mField2", DbType="NVarChar(MAX)")] string mField2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityEXUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFacilityEXUID)
        {
            // nFacilityEXUID is the last argument, as in the declaration, because it is the
            // procedure's output parameter. Inserting a new parameter anywhere before it changes
            // its position in the result.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityEXUID);
            // Index 65 is nFacilityEXUID's zero-based position. nFacilityUID is 0, cField1 to
            // cField25 are 1 to 25, tField1 to tField10 are 26 to 35, nField1 to nField10 are 36
            // to 45, and lField1 to lField10 are 46 to 55. After that come mField1 and mField2 at
            // 56 and 57, the four flags at 58 to 61, and the three audit identifiers at 62 to 64.
            nFacilityEXUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(65)));
            // As with the address insert, the return value is distinct from the new key written
            // into nFacilityEXUID.
            return ((System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Lists FacilityEX rows as FacilityEx entities. includeInactive is passed straight to the
        /// procedure, which decides which rows come back.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityEX_LIST")]
        public ISingleResult<FacilityEx> spl_FacilityEX_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            // Only includeInactive is passed, matching the single declared parameter.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            // The cast assumes the procedure's result columns map onto FacilityEx. The sequence
            // can be read only once.
            return ((ISingleResult<FacilityEx>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Fetches the rows matching one nFacilityEXUID. A key with no match yields an empty
        /// sequence rather than null or an exception from this method.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityEX_RETRIEVE")]
        public ISingleResult<FacilityEx> spl_FacilityEX_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityEXUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityEXUID)
        {
            // The single Guid argument binds to the procedure's nFacilityEXUID parameter by the
            // attribute Name.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityEXUID);
            return ((ISingleResult<FacilityEx>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Deletes one manual template row and records the updating user and facility, following
        /// the same four-parameter pattern as the FacilityEX delete. The status comes back in the
        /// ref retMsg, and the procedure's return value is returned.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplateRows_DELETE")]
        public System.Nullable<int> spl_ManualTemplateRows_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateRowUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            // The argument order must stay key, user, facility, retMsg so that retMsg remains at
            // position 3 for the read below.
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            // retMsg is read from position 3 after execution, overwriting the caller's input value
            // with whatever the procedure set.
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
    }
}

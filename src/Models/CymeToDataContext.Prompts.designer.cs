using System.Data.Linq;
using System.Reflection;

namespace bravator.Models
{
    public partial class CymeToDataContext : System.Data.Linq.DataContext
    {
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_TypePartsLink_UPDATE")]
        public System.Nullable<int> spl_TypePartsLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypePartLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypePartLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypePartLinkUID, nTypeUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_TypePartsLink_INSERT")]
        public System.Nullable<int> spl_TypePartsLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypePartLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nTypePartLinkUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypePartLinkUID);
            nTypePartLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_TypePartsLink_LIST")]
        public ISingleResult<TypePartsLink> spl_TypePartsLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<TypePartsLink>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_TypePartsLink_RETRIEVE")]
        public ISingleResult<TypePartsLink> spl_TypePartsLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypePartLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypePartLinkUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypePartLinkUID);
            return ((ISingleResult<TypePartsLink>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Types_DELETE")]
        public System.Nullable<int> spl_Types_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptColumns_DELETE")]
        public System.Nullable<int> spl_PromptColumns_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptColumnUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptColumns_INSERT")]
        public System.Nullable<int> spl_PromptColumns_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(128)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptColumnUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPromptColumnUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTableUID, cColumnName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPromptColumnUID);
            nPromptColumnUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptColumns_LIST")]
        public ISingleResult<PromptColumn> spl_PromptColumns_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<PromptColumn>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptColumns_RETRIEVE")]
        public ISingleResult<PromptColumn> spl_PromptColumns_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptColumnUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptColumnUID);
            return ((ISingleResult<PromptColumn>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptColumns_UPDATE")]
        public System.Nullable<int> spl_PromptColumns_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(128)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptColumnUID, nPromptTableUID, cColumnName, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptFields_DELETE")]
        public System.Nullable<int> spl_PromptFields_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptFieldUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptFieldUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptFieldUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptFields_INSERT")]
        public System.Nullable<int> spl_PromptFields_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cVariable", DbType="NVarChar(50)")] string cVariable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrdinal", DbType="Int")] System.Nullable<int> nOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lRequired", DbType="Int")] System.Nullable<int> lRequired, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lReadOnly", DbType="Int")] System.Nullable<int> lReadOnly, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lMakeBlank", DbType="Int")] System.Nullable<int> lMakeBlank, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptFieldUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPromptFieldUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptUID, nPromptColumnUID, cVariable, nOrdinal, lRequired, lReadOnly, lMakeBlank, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPromptFieldUID);
            nPromptFieldUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(14)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptFields_LIST")]
        public ISingleResult<PromptField> spl_PromptFields_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<PromptField>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptFields_RETRIEVE")]
        public ISingleResult<PromptField> spl_PromptFields_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptFieldUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptFieldUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptFieldUID);
            return ((ISingleResult<PromptField>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptFields_UPDATE")]
        public System.Nullable<int> spl_PromptFields_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptFieldUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptFieldUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cVariable", DbType="NVarChar(50)")] string cVariable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrdinal", DbType="Int")] System.Nullable<int> nOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lRequired", DbType="Int")] System.Nullable<int> lRequired, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lReadOnly", DbType="Int")] System.Nullable<int> lReadOnly, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lMakeBlank", DbType="Int")] System.Nullable<int> lMakeBlank, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptFieldUID, nPromptUID, nPromptColumnUID, cVariable, nOrdinal, lRequired, lReadOnly, lMakeBlank, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Prompts_DELETE")]
        public System.Nullable<int> spl_Prompts_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Prompts_INSERT")]
        public System.Nullable<int> spl_Prompts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPromptName", DbType="NVarChar(150)")] string cPromptName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPromptUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTypeUID, cPromptName, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPromptUID);
            nPromptUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Prompts_LIST")]
        public ISingleResult<Prompt> spl_Prompts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
            return ((ISingleResult<Prompt>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Prompts_RETRIEVE")]
        public ISingleResult<Prompt> spl_Prompts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptUID);
            return ((ISingleResult<Prompt>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Prompts_UPDATE")]
        public System.Nullable<int> spl_Prompts_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPromptName", DbType="NVarChar(150)")] string cPromptName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptUID, nPromptTypeUID, cPromptName, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
            return ((System.Nullable<int>)(result.ReturnValue));
        }

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTables_DELETE")]
        public System.Nullable<int> spl_PromptTables_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPromptTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTableUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
            retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
            return ((System.Nullable<int>)(result.ReturnValue));
        }
    }
}

namespace bravator.Models {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTables_INSERT")]
		public int? spl_PromptTables_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPromptTableUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cTableName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPromptTableUID);
			nPromptTableUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(8)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTables_LIST")]
		public ISingleResult<PromptTable> spl_PromptTables_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PromptTable>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTables_RETRIEVE")]
		public ISingleResult<PromptTable> spl_PromptTables_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTableUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTableUID);
			return ((ISingleResult<PromptTable>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTables_UPDATE")]
		public int? spl_PromptTables_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTableUID, cTableName, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTypes_DELETE")]
		public int? spl_PromptTypes_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTypeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTypes_INSERT")]
		public int? spl_PromptTypes_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string cPromptTypeDisplay, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? nPromptValue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPromptTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cPromptTypeDisplay, nPromptValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPromptTypeUID);
			nPromptTypeUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTypes_LIST")]
		public ISingleResult<PromptType> spl_PromptTypes_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<PromptType>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTypes_RETRIEVE")]
		public ISingleResult<PromptType> spl_PromptTypes_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTypeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTypeUID);
			return ((ISingleResult<PromptType>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PromptTypes_UPDATE")]
		public int? spl_PromptTypes_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPromptTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string cPromptTypeDisplay, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? nPromptValue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPromptTypeUID, cPromptTypeDisplay, nPromptValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertEngineConfig_DELETE")]
		public int? spl_AlertEngineConfig_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertEngineConfigUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEngineConfigUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertEngineConfig_UPDATE")]
		public int? spl_AlertEngineConfig_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertEngineConfigUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cEmailUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cEmailPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cEmailAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cSmtpHostName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cFromName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cGlobalCC, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cGlobalBCC, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cLanguage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? nPort, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lUseSSL, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEngineConfigUID, cEmailUserName, cEmailPassword, cEmailAddress, cSmtpHostName, cFromName, cGlobalCC, cGlobalBCC, cLanguage, nPort, lUseSSL, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertEngineConfig_INSERT")]
		public int? spl_AlertEngineConfig_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cEmailUserName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cEmailPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cEmailAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cSmtpHostName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cFromName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cGlobalCC, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cGlobalBCC, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cLanguage, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? nPort, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lUseSSL, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAlertEngineConfigUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cEmailUserName, cEmailPassword, cEmailAddress, cSmtpHostName, cFromName, cGlobalCC, cGlobalBCC, cLanguage, nPort, lUseSSL, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertEngineConfigUID);
			nAlertEngineConfigUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(17)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertEngineConfig_LIST")]
		public ISingleResult<AlertEngineConfig> spl_AlertEngineConfig_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AlertEngineConfig>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AlertEngineConfig_RETRIEVE")]
		public ISingleResult<AlertEngineConfig> spl_AlertEngineConfig_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAlertEngineConfigUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEngineConfigUID);
			return ((ISingleResult<AlertEngineConfig>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityContactLink_DELETE")]
		public int? spl_FacilityContactLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityContactLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityContactLink_UPDATE")]
		public int? spl_FacilityContactLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityContactLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID, nFacilityUID, nContactUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityContactLink_INSERT")]
		public int? spl_FacilityContactLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFacilityContactLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityUID, nContactUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFacilityContactLinkUID);
			nFacilityContactLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityContactLink_LIST")]
		public ISingleResult<FacilityContactLink> spl_FacilityContactLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] int? includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<FacilityContactLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_FacilityContactLink_RETRIEVE")]
		public ISingleResult<FacilityContactLink> spl_FacilityContactLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityContactLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityContactLinkUID);
			return ((ISingleResult<FacilityContactLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CacheAuditDisplay2")]
		public int? spl_CacheAuditDisplay2([global::System.Data.Linq.Mapping.ParameterAttribute(Name="RecordUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> recordUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="TableName", DbType="NVarChar(128)")] string tableName)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), recordUID, tableName);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.udf_GET_AuditDisplay", IsComposable=true)]
		public string udf_GET_AuditDisplay([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nRecordUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nRecordUID);
			return ((string)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.udf_UCIData_GetLabel", IsComposable=true)]
		public string udf_UCIData_GetLabel([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCustomerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLabUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLabType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cControl)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID, nCustomerUID, nLabUID, cLabType, cMode, cControl);
			return ((string)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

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
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Help_INSERT")]
		public System.Nullable<int> spl_Help_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpParentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTitle", DbType="NVarChar(250)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nHelpUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpParentUID, cTitle, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nHelpUID);
			nHelpUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Help_LIST")]
		public ISingleResult<Help> spl_Help_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Help>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Help_RETRIEVE")]
		public ISingleResult<Help> spl_Help_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpUID);
			return ((ISingleResult<Help>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Help_UPDATE")]
		public System.Nullable<int> spl_Help_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpParentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTitle", DbType="NVarChar(250)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpUID, nHelpParentUID, cTitle, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_HelpNode_DELETE")]
		public System.Nullable<int> spl_HelpNode_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpNodeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpNodeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpNodeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_HelpNode_INSERT")]
		public System.Nullable<int> spl_HelpNode_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpParentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(150)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cView", DbType="NVarChar(150)")] string cView, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTitle", DbType="NVarChar(150)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContent", DbType="NVarChar(MAX)")] string cContent, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpNodeUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nHelpNodeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpParentUID, cModel, cView, cTitle, cContent, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nHelpNodeUID);
			nHelpNodeUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(12)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_HelpNode_LIST")]
		public ISingleResult<HelpNode> spl_HelpNode_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<HelpNode>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_HelpNode_RETRIEVE")]
		public ISingleResult<HelpNode> spl_HelpNode_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpNodeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpNodeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpNodeUID);
			return ((ISingleResult<HelpNode>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_HelpNode_UPDATE")]
		public System.Nullable<int> spl_HelpNode_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpNodeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpNodeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nHelpParentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nHelpParentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(150)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cView", DbType="NVarChar(150)")] string cView, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTitle", DbType="NVarChar(150)")] string cTitle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContent", DbType="NVarChar(MAX)")] string cContent, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nHelpNodeUID, nHelpParentUID, cModel, cView, cTitle, cContent, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefaults_DELETE")]
		public System.Nullable<int> spl_ImportDefaults_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefaultUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefaults_INSERT")]
		public System.Nullable<int> spl_ImportDefaults_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(128)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDefaultRecordUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDefaultRecordUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nImportDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportSetupUID, cTableName, cColumnName, nDefaultRecordUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportDefaultUID);
			nImportDefaultUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefaults_LIST")]
		public ISingleResult<ImportDefault> spl_ImportDefaults_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ImportDefault>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefaults_RETRIEVE")]
		public ISingleResult<ImportDefault> spl_ImportDefaults_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefaultUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefaultUID);
			return ((ISingleResult<ImportDefault>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefaults_UPDATE")]
		public System.Nullable<int> spl_ImportDefaults_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefaultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefaultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportSetupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportSetupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(128)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDefaultRecordUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDefaultRecordUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefaultUID, nImportSetupUID, cTableName, cColumnName, nDefaultRecordUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitionFields_DELETE")]
		public System.Nullable<int> spl_ImportDefinitionFields_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionFieldUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionFieldUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitionFields_INSERT")]
		public System.Nullable<int> spl_ImportDefinitionFields_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTable", DbType="NVarChar(128)")] string cTable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(128)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nImportDefinitionFieldUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, nOrder, cTable, cField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportDefinitionFieldUID);
			nImportDefinitionFieldUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitionFields_LIST")]
		public ISingleResult<ImportDefinitionField> spl_ImportDefinitionFields_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ImportDefinitionField>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitionFields_RETRIEVE")]
		public ISingleResult<ImportDefinitionField> spl_ImportDefinitionFields_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionFieldUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionFieldUID);
			return ((ISingleResult<ImportDefinitionField>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitionFields_UPDATE")]
		public System.Nullable<int> spl_ImportDefinitionFields_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionFieldUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionFieldUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTable", DbType="NVarChar(128)")] string cTable, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(128)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionFieldUID, nImportDefinitionUID, nOrder, cTable, cField, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitions_DELETE")]
		public System.Nullable<int> spl_ImportDefinitions_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportDefinitionUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nImportDefinitionUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ImportDefinitions_INSERT")]
		public System.Nullable<int> spl_ImportDefinitions_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(200)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportDefinitionUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nImportDefinitionUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nImportDefinitionUID);
			nImportDefinitionUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(8)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

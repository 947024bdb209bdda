namespace bravator.Models
{
	using System.Data.Linq;
	using System.Reflection;
	using System;

	
	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableConfigTableColumns_UPDATE")]
		public System.Nullable<int> spl_AvailableConfigTableColumns_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableConfigTableColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableColumnName", DbType="NVarChar(128)")] string cTableColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID, nConfigTableUID, nUCIDataUID, cTableColumnName, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Calendar_DELETE")]
		public System.Nullable<int> spl_Calendar_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCalendarUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCalendarUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Calendar_INSERT")]
		public System.Nullable<int> spl_Calendar_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaskComplete", DbType="Int")] System.Nullable<int> lTaskComplete, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNonWorkday", DbType="Int")] System.Nullable<int> lNonWorkday, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tTaskDueDate", DbType="DateTime")] System.Nullable<System.DateTime> tTaskDueDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTaskSubject", DbType="NVarChar(1000)")] string cTaskSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCalendarUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), lTaskComplete, lNonWorkday, tTaskDueDate, cTaskSubject, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCalendarUID);
			nCalendarUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(12)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Calendar_LIST")]
		public ISingleResult<Calendar> spl_Calendar_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Calendar>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Calendar_RETRIEVE")]
		public ISingleResult<Calendar> spl_Calendar_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCalendarUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCalendarUID);
			return ((ISingleResult<Calendar>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Calendar_UPDATE")]
		public System.Nullable<int> spl_Calendar_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCalendarUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCalendarUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lTaskComplete", DbType="Int")] System.Nullable<int> lTaskComplete, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lNonWorkday", DbType="Int")] System.Nullable<int> lNonWorkday, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tTaskDueDate", DbType="DateTime")] System.Nullable<System.DateTime> tTaskDueDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTaskSubject", DbType="NVarChar(1000)")] string cTaskSubject, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCalendarUID, lTaskComplete, lNonWorkday, tTaskDueDate, cTaskSubject, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetAccreditationLink_DELETE")]
		public System.Nullable<int> spl_CallSheetAccreditationLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAccreditationLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAccreditationLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAccreditationLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_CallSheetAccreditationLink_INSERT")]
        public System.Nullable<int> spl_CallSheetAccreditationLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAccreditationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAccreditationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAccreditationLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCallSheetAccreditationLinkUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nAccreditationUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetAccreditationLinkUID);
			nCallSheetAccreditationLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_CallSheetAccreditationLink_LIST")]
        public ISingleResult<CallSheetAccreditationLink> spl_CallSheetAccreditationLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetAccreditationLink>)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_CallSheetAccreditationLink_RETRIEVE")]
        public ISingleResult<CallSheetAccreditationLink> spl_CallSheetAccreditationLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAccreditationLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAccreditationLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAccreditationLinkUID);
			return ((ISingleResult<CallSheetAccreditationLink>)(result.ReturnValue));
		}

        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_CallSheetAccreditationLink_UPDATE")]
        public System.Nullable<int> spl_CallSheetAccreditationLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAccreditationLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAccreditationLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAccreditationUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAccreditationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAccreditationLinkUID, nCallSheetUID, nAccreditationUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetAttributes_DELETE")]
		public System.Nullable<int> spl_CallSheetAttributes_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAttributeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAttributeUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetAttributes_INSERT")]
		public System.Nullable<int> spl_CallSheetAttributes_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileType", DbType="NVarChar(50)")] string cFileType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(50)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFilePath", DbType="NVarChar(50)")] string cFilePath, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iFile", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCallSheetAttributeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID, cFileType, cFileName, cFilePath, iFile, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetAttributeUID);
			nCallSheetAttributeUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(12)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetAttributes_LIST")]
		public ISingleResult<CallSheetAttribute> spl_CallSheetAttributes_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetAttribute>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetAttributes_RETRIEVE")]
		public ISingleResult<CallSheetAttribute> spl_CallSheetAttributes_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAttributeUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAttributeUID);
			return ((ISingleResult<CallSheetAttribute>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetAttributes_UPDATE")]
		public System.Nullable<int> spl_CallSheetAttributes_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetAttributeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAttributeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileType", DbType="NVarChar(50)")] string cFileType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFileName", DbType="NVarChar(50)")] string cFileName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFilePath", DbType="NVarChar(50)")] string cFilePath, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="iFile", DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetAttributeUID, nFileUID, cFileType, cFileName, cFilePath, iFile, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetEx_DELETE")]
		public System.Nullable<int> spl_CallSheetEx_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetExUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}	
}
#pragma warning restore 1591

#pragma warning disable 1591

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
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.GetTableIdField")]
		public ISingleResult<GetTableIdFieldResult> GetTableIdField([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tableName", DbType = "NVarChar(128)")] string tableName)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tableName);
			return ((ISingleResult<GetTableIdFieldResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_NextCount")]
		public ISingleResult<spl_NextCountResult> spl_NextCount([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "CounterName", DbType = "VarChar(50)")] string counterName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RetValue", DbType = "VarChar(50)")] ref string retValue)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), counterName, retValue);
			retValue = ((string)(result.GetParameterValue(1)));
			return ((ISingleResult<spl_NextCountResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_FindScreens_UpdateToolbar")]
		public System.Nullable<int> spl_FindScreens_UpdateToolbar([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cContext", DbType = "NVarChar(MAX)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nBarcodeToggled", DbType = "Int")] System.Nullable<int> nBarcodeToggled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nRememberToggled", DbType = "Int")] System.Nullable<int> nRememberToggled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nShowInactiveToggled", DbType = "Int")] System.Nullable<int> nShowInactiveToggled, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUserUID", DbType = "Decimal(18,1)")] System.Nullable<decimal> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nFacilityUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, nBarcodeToggled, nRememberToggled, nShowInactiveToggled, nUserUID, nFacilityUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_checkout")]
		public System.Nullable<int> sp_checkout([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFacilityString", DbType = "NVarChar(MAX)")] string nFacilityString)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFacilityString);
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.LastCallSheetUID", IsComposable = true)]
		public System.Nullable<decimal> LastCallSheetUID([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "AssetUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> assetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "CallSheetType", DbType = "VarChar(50)")] string callSheetType)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), assetUID, callSheetType);
			return ((System.Nullable<decimal>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Facilities_GetFacilitiesForPortalUser")]
		public ISingleResult<spl_Facilities_GetFacilitiesForPortalUserResult> spl_Facilities_GetFacilitiesForPortalUser([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUserUID", DbType = "Decimal(18,0)")] System.Nullable<decimal> nUserUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
			return ((ISingleResult<spl_Facilities_GetFacilitiesForPortalUserResult>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.GetTranslatedComboData")]
		public ISingleResult<GetTranslatedComboData> GetTranslatedComboData([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Table", DbType = "NVarChar(128)")] string Table, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Column", DbType = "NVarChar(128)")] string Column, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Locale", DbType = "NVarChar(20)")] string Locale)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), Table, Column, Locale);
			return ((ISingleResult<GetTranslatedComboData>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accounts_DELETE")]
		public System.Nullable<int> spl_Accounts_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccountUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAccountUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccountUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accounts_INSERT")]
		public System.Nullable<int> spl_Accounts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cUsername", DbType = "NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cPassword", DbType = "NVarChar(50)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cAccessLevel", DbType = "NVarChar(4)")] string cAccessLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lLabProblemManager", DbType = "Int")] System.Nullable<int> lLabProblemManager, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccountUID", DbType = "UniqueIdentifier")] ref System.Nullable<System.Guid> nAccountUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cUsername, cPassword, cAccessLevel, lLabProblemManager, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAccountUID);
			nAccountUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accounts_LIST")]
		public ISingleResult<Account> spl_Accounts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Account>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accounts_RETRIEVE")]
		public ISingleResult<Account> spl_Accounts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccountUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAccountUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccountUID);
			return ((ISingleResult<Account>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accounts_UPDATE")]
		public System.Nullable<int> spl_Accounts_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccountUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAccountUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cUsername", DbType = "NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cPassword", DbType = "NVarChar(50)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cAccessLevel", DbType = "NVarChar(4)")] string cAccessLevel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lLabProblemManager", DbType = "Int")] System.Nullable<int> lLabProblemManager, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccountUID, cUsername, cPassword, cAccessLevel, lLabProblemManager, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accreditations_DELETE")]
		public System.Nullable<int> spl_Accreditations_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccreditationUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAccreditationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accreditations_INSERT")]
		public System.Nullable<int> spl_Accreditations_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nCategoryUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nSubCategoryUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFileUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cCode", DbType = "NVarChar(50)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cDescription", DbType = "NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cType", DbType = "NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tStartDate", DbType = "DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tEndDate", DbType = "DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "mNotes", DbType = "NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccreditationUID", DbType = "UniqueIdentifier")] ref System.Nullable<System.Guid> nAccreditationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAccreditationUID);
			nAccreditationUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(16)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accreditations_LIST")]
		public ISingleResult<Accreditation> spl_Accreditations_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Accreditation>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accreditations_RETRIEVE")]
		public ISingleResult<Accreditation> spl_Accreditations_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccreditationUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAccreditationUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID);
			return ((ISingleResult<Accreditation>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Accreditations_UPDATE")]
		public System.Nullable<int> spl_Accreditations_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAccreditationUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAccreditationUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nCategoryUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nSubCategoryUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nSubCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nFileUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cCode", DbType = "NVarChar(50)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cDescription", DbType = "NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cType", DbType = "NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tStartDate", DbType = "DateTime")] System.Nullable<System.DateTime> tStartDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tEndDate", DbType = "DateTime")] System.Nullable<System.DateTime> tEndDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "mNotes", DbType = "NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAccreditationUID, nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_AlertEvents_DELETE")]
		public System.Nullable<int> spl_AlertEvents_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAlertEventUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAlertEventUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEventUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_AlertEvents_INSERT")]
		public System.Nullable<int> spl_AlertEvents_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAlertUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nIntervalType", DbType = "NVarChar(10)")] string nIntervalType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nIntervalTarget", DbType = "Int")] System.Nullable<int> nIntervalTarget, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tDeliveryTime", DbType = "DateTime")] System.Nullable<System.DateTime> tDeliveryTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tPriorRunTime", DbType = "DateTime")] System.Nullable<System.DateTime> tPriorRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tNextRunTime", DbType = "DateTime")] System.Nullable<System.DateTime> tNextRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cDayOfWeek", DbType = "NVarChar(7)")] string cDayOfWeek, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAddUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAlertEventUID", DbType = "UniqueIdentifier")] ref System.Nullable<System.Guid> nAlertEventUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertUID, nIntervalType, nIntervalTarget, tDeliveryTime, tPriorRunTime, tNextRunTime, cDayOfWeek, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAlertEventUID);
			nAlertEventUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(14)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_AlertEvents_LIST")]
		public ISingleResult<AlertEvent> spl_AlertEvents_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "includeInactive", DbType = "Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AlertEvent>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_AlertEvents_RETRIEVE")]
		public ISingleResult<AlertEvent> spl_AlertEvents_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAlertEventUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAlertEventUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEventUID);
			return ((ISingleResult<AlertEvent>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_AlertEvents_UPDATE")]
		public System.Nullable<int> spl_AlertEvents_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAlertEventUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAlertEventUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAlertUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAlertUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nIntervalType", DbType = "NVarChar(10)")] string nIntervalType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nIntervalTarget", DbType = "Int")] System.Nullable<int> nIntervalTarget, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tDeliveryTime", DbType = "DateTime")] System.Nullable<System.DateTime> tDeliveryTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tPriorRunTime", DbType = "DateTime")] System.Nullable<System.DateTime> tPriorRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tNextRunTime", DbType = "DateTime")] System.Nullable<System.DateTime> tNextRunTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cDayOfWeek", DbType = "NVarChar(7)")] string cDayOfWeek, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lActive", DbType = "Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lDeleted", DbType = "Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lApproved", DbType = "Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "lAdded", DbType = "Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nImportUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertEventUID, nAlertUID, nIntervalType, nIntervalTarget, tDeliveryTime, tPriorRunTime, tNextRunTime, cDayOfWeek, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_AlertParameters_DELETE")]
		public System.Nullable<int> spl_AlertParameters_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nAlertParameterUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nAlertParameterUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateUserUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "nUpdateFacilityUID", DbType = "UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "retMsg", DbType = "TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAlertParameterUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

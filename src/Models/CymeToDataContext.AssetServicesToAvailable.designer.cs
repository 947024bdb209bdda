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
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AssetLog_UPDATE")]
		public int? spl_AssetLog_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhysicalLocation", DbType="NVarChar(50)")] string cPhysicalLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDisposition", DbType="NVarChar(50)")] string cDisposition, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cChangedBy", DbType="NVarChar(50)")] string cChangedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cChangeNotes", DbType="NVarChar(200)")] string cChangeNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cBarcode", DbType="NVarChar(100)")] string cBarcode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cID", DbType="NVarChar(100)")] string cID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tLogDate", DbType="DateTime")] System.Nullable<System.DateTime> tLogDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAssetActive", DbType="Int")] System.Nullable<int> lAssetActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetLogUID, nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AssetServices_DELETE")]
		public int? spl_AssetServices_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetServiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetServiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AssetServices_INSERT")]
		public int? spl_AssetServices_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServiceTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInterval", DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cIntervalUOM", DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetServiceUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAssetServiceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, nServiceTypeUID, tMaintDate, tNextMaintDate, cInterval, cIntervalUOM, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAssetServiceUID);
			nAssetServiceUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(13)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AssetServices_LIST")]
		public ISingleResult<AssetService> spl_AssetServices_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AssetService>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AssetServices_RETRIEVE")]
		public ISingleResult<AssetService> spl_AssetServices_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetServiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetServiceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID);
			return ((ISingleResult<AssetService>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AssetServices_UPDATE")]
		public int? spl_AssetServices_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetServiceUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetServiceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nServiceTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nServiceTypeUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tNextMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tNextMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cInterval", DbType="NVarChar(50)")] string cInterval, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cIntervalUOM", DbType="NVarChar(50)")] string cIntervalUOM, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetServiceUID, nAssetUID, nServiceTypeUID, tMaintDate, tNextMaintDate, cInterval, cIntervalUOM, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AuditLink_DELETE")]
		public int? spl_AuditLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuditLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAuditLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAuditLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AuditLink_INSERT")]
		public int? spl_AuditLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(50)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReturnValue", DbType="NVarChar(50)")] string cReturnValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mCustomSelect", DbType="NVarChar(MAX)")] string mCustomSelect, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuditLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAuditLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cColumnName, cTableName, cReturnValue, mCustomSelect, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAuditLinkUID);
			nAuditLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AuditLink_LIST")]
		public ISingleResult<AuditLink> spl_AuditLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AuditLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AuditLink_RETRIEVE")]
		public ISingleResult<AuditLink> spl_AuditLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuditLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAuditLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAuditLinkUID);
			return ((ISingleResult<AuditLink>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AuditLink_UPDATE")]
		public int? spl_AuditLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAuditLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAuditLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cColumnName", DbType="NVarChar(50)")] string cColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(50)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReturnValue", DbType="NVarChar(50)")] string cReturnValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mCustomSelect", DbType="NVarChar(MAX)")] string mCustomSelect, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAuditLinkUID, cColumnName, cTableName, cReturnValue, mCustomSelect, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableComboData_DELETE")]
		public int? spl_AvailableComboData_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableComboData_INSERT")]
		public int? spl_AvailableComboData_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cText", DbType="NVarChar(50)")] string cText, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cItemData", DbType="NVarChar(50)")] string cItemData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableComboDataUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAvailableComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cText, cItemData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAvailableComboDataUID);
			nAvailableComboDataUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableComboData_LIST")]
		public ISingleResult<AvailableComboData> spl_AvailableComboData_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AvailableComboData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableComboData_RETRIEVE")]
		public ISingleResult<AvailableComboData> spl_AvailableComboData_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID);
			return ((ISingleResult<AvailableComboData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableComboData_UPDATE")]
		public int? spl_AvailableComboData_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cText", DbType="NVarChar(50)")] string cText, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cItemData", DbType="NVarChar(50)")] string cItemData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, cText, cItemData, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableConfigTableColumns_DELETE")]
		public int? spl_AvailableConfigTableColumns_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableConfigTableColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableConfigTableColumns_INSERT")]
		public int? spl_AvailableConfigTableColumns_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableColumnName", DbType="NVarChar(128)")] string cTableColumnName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableConfigTableColumnUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nAvailableConfigTableColumnUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableUID, nUCIDataUID, cTableColumnName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nAvailableConfigTableColumnUID);
			nAvailableConfigTableColumnUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableConfigTableColumns_LIST")]
		public ISingleResult<AvailableConfigTableColumn> spl_AvailableConfigTableColumns_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<AvailableConfigTableColumn>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_AvailableConfigTableColumns_RETRIEVE")]
		public ISingleResult<AvailableConfigTableColumn> spl_AvailableConfigTableColumns_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableConfigTableColumnUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID);
			return ((ISingleResult<AvailableConfigTableColumn>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

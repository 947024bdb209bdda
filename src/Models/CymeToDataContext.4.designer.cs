namespace bravator.Models
{
	using System.Data.Linq;
	using global::System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;

	public partial class CymeToDataContext : global::System.Data.Linq.DataContext
	{
		public System.Data.Linq.Table<CallSheetPartsLink> CallSheetPartsLink
		{
			get
			{
				return this.GetTable<CallSheetPartsLink>();
			}
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetPartsLink_INSERT")]
		public int? spl_CallSheetPartsLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tUsedDate", DbType="DateTime")] System.Nullable<System.DateTime> tUsedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetPartLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCallSheetPartLinkUID)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetPartLinkUID);
			nCallSheetPartLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(13)));
			return ((int?)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetPartsLink_LIST")]
		public ISingleResult<CallSheetPartsLink> spl_CallSheetPartsLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetPartsLink>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetPartsLink_RETRIEVE")]
		public ISingleResult<CallSheetPartsLink> spl_CallSheetPartsLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetPartLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetPartLinkUID)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID);
			return ((ISingleResult<CallSheetPartsLink>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetPartsLink_UPDATE")]
		public int? spl_CallSheetPartsLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetPartLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetPartLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPartUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPartUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nJobNumberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nJobNumberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tUsedDate", DbType="DateTime")] System.Nullable<System.DateTime> tUsedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nQuantity", DbType="Int")] System.Nullable<int> nQuantity, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCost", DbType="Decimal(18,2)")] System.Nullable<decimal> nCost, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetPartLinkUID, nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetReadings_DELETE")]
		public int? spl_CallSheetReadings_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetReadingUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetReadingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetReadings_INSERT")]
		public int? spl_CallSheetReadings_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingName", DbType="NVarChar(50)")] string cReadingName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStepNumber", DbType="NVarChar(50)")] string cStepNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMinimum", DbType="NVarChar(50)")] string cMinimum, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMaximum", DbType="NVarChar(50)")] string cMaximum, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNominal", DbType="NVarChar(50)")] string cNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAsFound", DbType="NVarChar(50)")] string cAsFound, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAsLeft", DbType="NVarChar(50)")] string cAsLeft, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cItemNote", DbType="NVarChar(100)")] string cItemNote, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMeasurementType", DbType="NVarChar(10)")] string cMeasurementType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMinimumAdj", DbType="NVarChar(50)")] string cMinimumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMaximumAdj", DbType="NVarChar(50)")] string cMaximumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFoundInTolerance", DbType="NVarChar(50)")] string cFoundInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLeftInTolerance", DbType="NVarChar(50)")] string cLeftInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lFoundSOT", DbType="Int")] System.Nullable<int> lFoundSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLeftSOT", DbType="Int")] System.Nullable<int> lLeftSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetReadingUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCallSheetReadingUID)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetUID, nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, cMeasurementType, cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetReadingUID);
			nCallSheetReadingUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(26)));
			return ((int?)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetReadings_LIST")]
		public ISingleResult<CallSheetReading> spl_CallSheetReadings_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<CallSheetReading>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetReadings_RETRIEVE")]
		public ISingleResult<CallSheetReading> spl_CallSheetReadings_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetReadingUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetReadingUID)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetReadingUID);
			return ((ISingleResult<CallSheetReading>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetReadings_UPDATE")]
		public int? spl_CallSheetReadings_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetReadingUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingName", DbType="NVarChar(50)")] string cReadingName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cStepNumber", DbType="NVarChar(50)")] string cStepNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMinimum", DbType="NVarChar(50)")] string cMinimum, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMaximum", DbType="NVarChar(50)")] string cMaximum, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cNominal", DbType="NVarChar(50)")] string cNominal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAsFound", DbType="NVarChar(50)")] string cAsFound, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAsLeft", DbType="NVarChar(50)")] string cAsLeft, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cItemNote", DbType="NVarChar(100)")] string cItemNote, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMeasurementType", DbType="NVarChar(10)")] string cMeasurementType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMinimumAdj", DbType="NVarChar(50)")] string cMinimumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMaximumAdj", DbType="NVarChar(50)")] string cMaximumAdj, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFoundInTolerance", DbType="NVarChar(50)")] string cFoundInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLeftInTolerance", DbType="NVarChar(50)")] string cLeftInTolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lFoundSOT", DbType="Int")] System.Nullable<int> lFoundSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lLeftSOT", DbType="Int")] System.Nullable<int> lLeftSOT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetReadingUID, nCallSheetUID, nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, cMeasurementType, cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, lHeader, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResultEx_DELETE")]
		public int? spl_CallSheetResultEx_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultExUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultExUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nCallSheetResultExUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Reflection;
using System.Linq.Expressions;
using System;

namespace bravator.Models
{
	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UCIData_DELETE")]
		public System.Nullable<int> spl_UCIData_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}

		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UCIData_INSERT")]
		public System.Nullable<int> spl_UCIData_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nUCIDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cModel, cField, cProperty, cValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUCIDataUID);
			nUCIDataUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UCIData_LIST")]
		public ISingleResult<UCIData> spl_UCIData_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<UCIData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UCIData_RETRIEVE")]
		public ISingleResult<UCIData> spl_UCIData_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID);
			return ((ISingleResult<UCIData>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UCIData_UPDATE")]
		public System.Nullable<int> spl_UCIData_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID, cModel, cField, cProperty, cValue, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Units_DELETE")]
		public System.Nullable<int> spl_Units_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Units_INSERT")]
		public System.Nullable<int> spl_Units_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUnitType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cUnitSymbol, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cBaseUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(1)")] string cPrefix, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAtTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReferenceImpedence, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(25,6)")] System.Nullable<decimal> nConversionFactor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nUnitUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitType, cUnitSymbol, cBaseUnit, cPrefix, cAtTemperature, cReferenceImpedence, nCode, nConversionFactor, nScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUnitUID);
			nUnitUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(16)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Units_LIST")]
		public ISingleResult<Unit> spl_Units_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<Unit>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Units_RETRIEVE")]
		public ISingleResult<Unit> spl_Units_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUnitUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitUID);
			return ((ISingleResult<Unit>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Units_UPDATE")]
		public System.Nullable<int> spl_Units_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nUnitType, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cUnitSymbol, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cBaseUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(1)")] string cPrefix, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAtTemperature, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cReferenceImpedence, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nCode, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(25,6)")] System.Nullable<decimal> nConversionFactor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,6)")] System.Nullable<decimal> nScale, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUnitUID, nUnitType, cUnitSymbol, cBaseUnit, cPrefix, cAtTemperature, cReferenceImpedence, nCode, nConversionFactor, nScale, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UserPreferences_DELETE")]
		public System.Nullable<int> spl_UserPreferences_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserPreferenceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserPreferenceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UserPreferences_INSERT")]
		public System.Nullable<int> spl_UserPreferences_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cForm, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cValue2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nValue1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nValue2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nUserPreferenceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, nContextElementUID, cForm, cControl, cProperty, cValue, cValue2, nValue1, nValue2, cContext, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUserPreferenceUID);
			nUserPreferenceUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(18)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UserPreferences_LIST")]
		public ISingleResult<UserPreference> spl_UserPreferences_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<UserPreference>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UserPreferences_RETRIEVE")]
		public ISingleResult<UserPreference> spl_UserPreferences_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserPreferenceUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserPreferenceUID);
			return ((ISingleResult<UserPreference>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_UserPreferences_UPDATE")]
		public System.Nullable<int> spl_UserPreferences_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserPreferenceUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cForm, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cValue2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nValue1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nValue2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserPreferenceUID, nUserUID, nContextElementUID, cForm, cControl, cProperty, cValue, cValue2, nValue1, nValue2, cContext, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Users_DELETE")]
		public System.Nullable<int> spl_Users_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Users_INSERT")]
		public System.Nullable<int> spl_Users_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManagerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFirstName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cLastName, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cInitials, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cEmail1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cEmail2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cUsername, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(100)")] string cPassword, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cEmployeeNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cTechStampNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cPayGrade, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tLastLogin, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lInspectionRate, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nUserUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nUserUID);
			nUserUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(22)));
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Users_LIST")]
		public ISingleResult<User> spl_Users_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<User>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Users_RETRIEVE")]
		public ISingleResult<User> spl_Users_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUserUID);
			return ((ISingleResult<User>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

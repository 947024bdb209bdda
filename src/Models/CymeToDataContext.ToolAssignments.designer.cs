#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Reflection;

	public partial class CymeToDataContext : System.Data.Linq.DataContext {
		[Function(Name="dbo.spl_ToolAssignmentEx_UPDATE", IsComposable=false)]
		public int? spl_ToolAssignmentEx_UPDATE([Parameter(Name="nToolAssignmentExUID", DbType="UniqueIdentifier")] System.Guid? nToolAssignmentExUID, [Parameter(Name="nToolAssignmentUID", DbType="UniqueIdentifier")] System.Guid? nToolAssignmentUID, [Parameter(Name="cField1", DbType="NVarChar(50)")] string cField1, [Parameter(Name="cField2", DbType="NVarChar(50)")] string cField2, [Parameter(Name="cField3", DbType="NVarChar(50)")] string cField3, [Parameter(Name="cField4", DbType="NVarChar(50)")] string cField4, [Parameter(Name="cField5", DbType="NVarChar(50)")] string cField5, [Parameter(Name="cField6", DbType="NVarChar(50)")] string cField6, [Parameter(Name="cField7", DbType="NVarChar(50)")] string cField7, [Parameter(Name="cField8", DbType="NVarChar(50)")] string cField8, [Parameter(Name="cField9", DbType="NVarChar(50)")] string cField9, [Parameter(Name="cField10", DbType="NVarChar(50)")] string cField10, [Parameter(Name="cField11", DbType="NVarChar(50)")] string cField11, [Parameter(Name="cField12", DbType="NVarChar(50)")] string cField12, [Parameter(Name="cField13", DbType="NVarChar(50)")] string cField13, [Parameter(Name="cField14", DbType="NVarChar(50)")] string cField14, [Parameter(Name="cField15", DbType="NVarChar(50)")] string cField15, [Parameter(Name="cField16", DbType="NVarChar(50)")] string cField16, [Parameter(Name="cField17", DbType="NVarChar(50)")] string cField17, [Parameter(Name="cField18", DbType="NVarChar(50)")] string cField18, [Parameter(Name="cField19", DbType="NVarChar(50)")] string cField19, [Parameter(Name="cField20", DbType="NVarChar(50)")] string cField20, [Parameter(Name="cField21", DbType="NVarChar(150)")] string cField21, [Parameter(Name="cField22", DbType="NVarChar(150)")] string cField22, [Parameter(Name="cField23", DbType="NVarChar(150)")] string cField23, [Parameter(Name="cField24", DbType="NVarChar(150)")] string cField24, [Parameter(Name="cField25", DbType="NVarChar(150)")] string cField25, [Parameter(Name="tField1", DbType="DateTime")] System.Nullable<System.DateTime> tField1, [Parameter(Name="tField2", DbType="DateTime")] System.Nullable<System.DateTime> tField2, [Parameter(Name="tField3", DbType="DateTime")] System.Nullable<System.DateTime> tField3, [Parameter(Name="tField4", DbType="DateTime")] System.Nullable<System.DateTime> tField4, [Parameter(Name="tField5", DbType="DateTime")] System.Nullable<System.DateTime> tField5, [Parameter(Name="tField6", DbType="DateTime")] System.Nullable<System.DateTime> tField6, [Parameter(Name="tField7", DbType="DateTime")] System.Nullable<System.DateTime> tField7, [Parameter(Name="tField8", DbType="DateTime")] System.Nullable<System.DateTime> tField8, [Parameter(Name="tField9", DbType="DateTime")] System.Nullable<System.DateTime> tField9, [Parameter(Name="tField10", DbType="DateTime")] System.Nullable<System.DateTime> tField10, [Parameter(Name="nField1", DbType="Decimal(18,0)")] System.Nullable<decimal> nField1, [Parameter(Name="nField2", DbType="Decimal(18,0)")] System.Nullable<decimal> nField2, [Parameter(Name="nField3", DbType="Decimal(18,0)")] System.Nullable<decimal> nField3, [Parameter(Name="nField4", DbType="Decimal(18,2)")] System.Nullable<decimal> nField4, [Parameter(Name="nField5", DbType="Decimal(18,2)")] System.Nullable<decimal> nField5, [Parameter(Name="nField6", DbType="Decimal(18,2)")] System.Nullable<decimal> nField6, [Parameter(Name="nField7", DbType="Decimal(18,6)")] System.Nullable<decimal> nField7, [Parameter(Name="nField8", DbType="Decimal(18,6)")] System.Nullable<decimal> nField8, [Parameter(Name="nField9", DbType="Decimal(18,6)")] System.Nullable<decimal> nField9, [Parameter(Name="nField10", DbType="Decimal(18,0)")] System.Nullable<decimal> nField10, [Parameter(Name="lField1", DbType="Int")] System.Nullable<int> lField1, [Parameter(Name="lField2", DbType="Int")] System.Nullable<int> lField2, [Parameter(Name="lField3", DbType="Int")] System.Nullable<int> lField3, [Parameter(Name="lField4", DbType="Int")] System.Nullable<int> lField4, [Parameter(Name="lField5", DbType="Int")] System.Nullable<int> lField5, [Parameter(Name="lField6", DbType="Int")] System.Nullable<int> lField6, [Parameter(Name="lField7", DbType="Int")] System.Nullable<int> lField7, [Parameter(Name="lField8", DbType="Int")] System.Nullable<int> lField8, [Parameter(Name="lField9", DbType="Int")] System.Nullable<int> lField9, [Parameter(Name="lField10", DbType="Int")] System.Nullable<int> lField10, [Parameter(Name="mField1", DbType="NVarChar(MAX)")] string mField1, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentExUID, nToolAssignmentUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignmentFiles_DELETE", IsComposable=false)]
		public int? spl_ToolAssignmentFiles_DELETE([Parameter(Name="nToolAssignmentFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentFileUID, [Parameter(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignmentFiles_INSERT", IsComposable=false)]
		public int? spl_ToolAssignmentFiles_INSERT([Parameter(Name="nToolAssignmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentUID, [Parameter(Name="nFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [Parameter(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [Parameter(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [Parameter(Name="nToolAssignmentFileUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nToolAssignmentFileUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nToolAssignmentFileUID);
			nToolAssignmentFileUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignmentFiles_LIST", IsComposable=false)]
		public ISingleResult<ToolAssignmentFile> spl_ToolAssignmentFiles_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ToolAssignmentFile>)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignmentFiles_RETRIEVE", IsComposable=false)]
		public ISingleResult<ToolAssignmentFile> spl_ToolAssignmentFiles_RETRIEVE([Parameter(Name="nToolAssignmentFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentFileUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID);
			return ((ISingleResult<ToolAssignmentFile>)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignmentFiles_UPDATE", IsComposable=false)]
		public int? spl_ToolAssignmentFiles_UPDATE([Parameter(Name="nToolAssignmentFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentFileUID, [Parameter(Name="nToolAssignmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentUID, [Parameter(Name="nFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [Parameter(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentFileUID, nToolAssignmentUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignments_DELETE", IsComposable=false)]
		public int? spl_ToolAssignments_DELETE([Parameter(Name="nToolAssignmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentUID, [Parameter(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignments_INSERT", IsComposable=false)]
		public int? spl_ToolAssignments_INSERT([Parameter(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [Parameter(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [Parameter(Name="cAssignmentNumber", DbType="NVarChar(50)")] string cAssignmentNumber, [Parameter(Name="cAssignedLocation", DbType="NVarChar(50)")] string cAssignedLocation, [Parameter(Name="tLoanDate", DbType="DateTime")] System.Nullable<System.DateTime> tLoanDate, [Parameter(Name="tExpectedReturnDate", DbType="DateTime")] System.Nullable<System.DateTime> tExpectedReturnDate, [Parameter(Name="tReturnDate", DbType="DateTime")] System.Nullable<System.DateTime> tReturnDate, [Parameter(Name="nUseCount", DbType="Int")] System.Nullable<int> nUseCount, [Parameter(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [Parameter(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [Parameter(Name="nToolAssignmentUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nToolAssignmentUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nToolAssignmentUID);
			nToolAssignmentUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(16)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignments_LIST", IsComposable=false)]
		public ISingleResult<ToolAssignment> spl_ToolAssignments_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ToolAssignment>)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignments_RETRIEVE", IsComposable=false)]
		public ISingleResult<ToolAssignment> spl_ToolAssignments_RETRIEVE([Parameter(Name="nToolAssignmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID);
			return ((ISingleResult<ToolAssignment>)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_ToolAssignments_UPDATE", IsComposable=false)]
		public int? spl_ToolAssignments_UPDATE([Parameter(Name="nToolAssignmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToolAssignmentUID, [Parameter(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [Parameter(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [Parameter(Name="cAssignmentNumber", DbType="NVarChar(50)")] string cAssignmentNumber, [Parameter(Name="cAssignedLocation", DbType="NVarChar(50)")] string cAssignedLocation, [Parameter(Name="tLoanDate", DbType="DateTime")] System.Nullable<System.DateTime> tLoanDate, [Parameter(Name="tExpectedReturnDate", DbType="DateTime")] System.Nullable<System.DateTime> tExpectedReturnDate, [Parameter(Name="tReturnDate", DbType="DateTime")] System.Nullable<System.DateTime> tReturnDate, [Parameter(Name="nUseCount", DbType="Int")] System.Nullable<int> nUseCount, [Parameter(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [Parameter(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [Parameter(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nToolAssignmentUID, nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_TypeFiles_DELETE", IsComposable=false)]
		public int? spl_TypeFiles_DELETE([Parameter(Name="nTypeFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeFileUID, [Parameter(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [Parameter(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [Parameter(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_TypeFiles_INSERT", IsComposable=false)]
		public int? spl_TypeFiles_INSERT([Parameter(Name="nTypeUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeUID, [Parameter(Name="nFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, [Parameter(Name="lPrivate", DbType="Int")] System.Nullable<int> lPrivate, [Parameter(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [Parameter(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [Parameter(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [Parameter(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [Parameter(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [Parameter(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [Parameter(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [Parameter(Name="nTypeFileUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nTypeFileUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nTypeFileUID);
			nTypeFileUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(10)));
			return ((int?)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_TypeFiles_LIST", IsComposable=false)]
		public ISingleResult<TypeFile> spl_TypeFiles_LIST([Parameter(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<TypeFile>)(result.ReturnValue));
		}
		
		[Function(Name="dbo.spl_TypeFiles_RETRIEVE", IsComposable=false)]
		public ISingleResult<TypeFile> spl_TypeFiles_RETRIEVE([Parameter(Name="nTypeFileUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTypeFileUID) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nTypeFileUID);
			return ((ISingleResult<TypeFile>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Sends all thirteen arguments as inputs. With no ref parameter, the returned integer is
		/// the only value the caller gets back. Note the order near the end: update facility comes
		/// before update user, then the import key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetStandardLink_UPDATE")]
		public int? spl_CallSheetStandardLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetStandardLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetStandardLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMaintDate", DbType="DateTime")] System.Nullable<System.DateTime> tMaintDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tMaintNextDate", DbType="DateTime")] System.Nullable<System.DateTime> tMaintNextDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLastStandardCallSheetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLastStandardCallSheetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// GetCurrentMethod must run inside this method, because LINQ to SQL reads the
			// FunctionAttribute and ParameterAttribute of the MethodInfo it is given; calling it
			// from a shared helper would hand over the helper's metadata instead. Arguments are
			// matched to parameters by position, so the order here must follow the signature
			// exactly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetStandardLinkUID, nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The cast expects an integer return value. A null ReturnValue unboxes to a null int?
			// rather than throwing, so callers should check for null before treating the code as a
			// number.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Delete wrappers take the row key plus the updating user and facility, in that order.
		/// retMsg is mapped as a TinyInt ref parameter, so the procedure can hand back a one-byte
		/// status in addition to its return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Category_DELETE")]
		public int? spl_Category_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is sent as an input with whatever value the caller set. It sits fourth so
			// that its position matches the index read back on the next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue uses the zero-based position in the method signature: retMsg is
			// the fourth parameter, so its index is 3. Adding or reordering parameters without
			// changing this index would read the wrong parameter or fail the cast to byte?.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code comes back only after retMsg has been overwritten, so the caller's
			// variable holds the procedure's output, or null, once the call returns.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Insert wrapper whose new key comes back through the ref nCategoryUID, the last
		/// parameter; whatever the caller put there is still sent as an input. The DbType strings
		/// fix the declared parameter sizes, e.g. cCode as NVarChar(10), cDescription as
		/// NVarChar(80) and cType as NVarChar(20). nNumber is Decimal(18,2), which keeps two
		/// decimal places.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Category_INSERT")]
		public int? spl_Category_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(80)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCode", DbType="NVarChar(10)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(20)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nNumber", DbType="Decimal(18,2)")] System.Nullable<decimal> nNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCategoryUID)
		{
			// nCategoryUID must stay last in this argument list to line up with the ref parameter
			// and the index read back below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cDescription, cCode, cType, nNumber, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCategoryUID);
			// nCategoryUID is the twelfth parameter, so its zero-based index is 11. The caller
			// reads the new key from its own variable after the call returns.
			nCategoryUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns an ISingleResult&lt;Category&gt;, which maps each row to a Category by column
		/// name and can be enumerated only once. Materialize it, for example with ToList, if the
		/// rows are needed more than once. includeInactive is passed through unchanged, so the
		/// procedure alone decides how its value affects which rows come back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Category_LIST")]
		public ISingleResult<Category> spl_Category_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Here ReturnValue holds the result set rather than an integer, because the method's
			// declared return type is ISingleResult<Category>; the cast only changes the static
			// type.
			return ((ISingleResult<Category>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes one key but returns the same result-set type as the list call. A caller wanting a
		/// single Category still has to enumerate, e.g. with FirstOrDefault, and gets null when no
		/// row comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Category_RETRIEVE")]
		public ISingleResult<Category> spl_Category_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID);
			return ((ISingleResult<Category>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the key first, then the same fields as the insert, but with update facility and
		/// user in place of add facility and user, and no output parameter. The update order is
		/// facility then user, while the delete takes user then facility, so positional callers
		/// must follow each signature separately.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Category_UPDATE")]
		public int? spl_Category_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCategoryUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCategoryUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(80)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCode", DbType="NVarChar(10)")] string cCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(20)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nNumber", DbType="Decimal(18,2)")] System.Nullable<decimal> nNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Twelve arguments in signature order. Swapping nUpdateFacilityUID and nUpdateUserUID
			// here would send each value under the other's parameter name.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCategoryUID, cDescription, cCode, cType, nNumber, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as the category delete. The key is nComboDataUID, and retMsg is again the
		/// fourth parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboData_DELETE")]
		public int? spl_ComboData_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg, the fourth of four parameters. It is read back into the caller's
			// variable just as in the category delete.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fourteen parameters, with the new key last as a ref value. cAuthority and cModel are
		/// declared NVarChar(50), cField NVarChar(100), and nOrder is a plain Int passed through
		/// unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboData_INSERT")]
		public int? spl_ComboData_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nComboDataUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nComboDataUID)
		{
			// The argument order matches the signature, with nComboDataUID last so that it lines
			// up with the index read back next.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nComboDataUID);
			// nComboDataUID is the fourteenth parameter, so its zero-based index is 13. If a
			// parameter is inserted before it, this index has to move with it.
			nComboDataUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(13)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns ComboData rows as a single-pass result set. includeInactive is forwarded as is,
		/// and a null argument is sent to the procedure as a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboData_LIST")]
		public ISingleResult<ComboData> spl_ComboData_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ComboData>)(result.ReturnValue));
		}
		
		/// <summary>
		/// One key in and a result set out. An unknown key gives an empty sequence rather than an
		/// exception from this method.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboData_RETRIEVE")]
		public ISingleResult<ComboData> spl_ComboData_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nComboDataUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID);
			// The cast fixes the element type to ComboData; the row-to-entity mapping follows that
			// type's column mappings.
			return ((ISingleResult<ComboData>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fourteen inputs: the key first, then the same fields as the insert, then update
		/// facility, update user and import key. No value is read back apart from the return code.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboData_UPDATE")]
		public int? spl_ComboData_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableComboDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableComboDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The positional order must match the signature, since ExecuteMethodCall binds the
			// values to the ParameterAttribute names by index.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nComboDataUID, nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Delete for the link rows. The key parameter is named nLinkUID, and retMsg is the fourth
		/// parameter and is read back at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboDataLink_DELETE")]
		public int? spl_ComboDataLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 points at retMsg; the three inputs before it occupy indexes 0 to 2.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes two model and field pairs, each model NVarChar(50) and each field NVarChar(100),
		/// plus the usual flag and audit inputs. The new key is returned through the twelfth
		/// parameter, nLinkUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboDataLink_INSERT")]
		public int? spl_ComboDataLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLinkModel", DbType="NVarChar(50)")] string cLinkModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLinkField", DbType="NVarChar(100)")] string cLinkField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cModel, cField, cLinkModel, cLinkField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nLinkUID);
			// nLinkUID is at zero-based index 11, the same position as the key in the category
			// insert, because both signatures have twelve parameters.
			nLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns ComboDataLink rows as a result set that can be enumerated only once. The meaning
		/// of includeInactive is left entirely to the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboDataLink_LIST")]
		public ISingleResult<ComboDataLink> spl_ComboDataLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ComboDataLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieves by nLinkUID and returns the same result-set type as the list call, so callers
		/// pick the single row themselves.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboDataLink_RETRIEVE")]
		public ISingleResult<ComboDataLink> spl_ComboDataLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLinkUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID);
			return ((ISingleResult<ComboDataLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Twelve inputs with nLinkUID first and no output parameter. As with the other updates,
		/// update facility comes before update user.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ComboDataLink_UPDATE")]
		public int? spl_ComboDataLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cModel", DbType="NVarChar(50)")] string cModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cField", DbType="NVarChar(100)")] string cField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLinkModel", DbType="NVarChar(50)")] string cLinkModel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLinkField", DbType="NVarChar(100)")] string cLinkField, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The order must mirror the signature; a mismatch silently binds values to the wrong
			// named parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nLinkUID, cModel, cField, cLinkModel, cLinkField, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The key parameter is the singular nConfigTableColumnUID, although the procedure name is
		/// plural. retMsg is again the fourth parameter, at index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTableColumns_DELETE")]
		public int? spl_ConfigTableColumns_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableColumnUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Reads the status byte back at index 3, just as the other delete wrappers do.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Ten parameters, with nOrder as the only field besides the available-column key and the
		/// flag and audit inputs. The new key comes back through the last parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTableColumns_INSERT")]
		public int? spl_ConfigTableColumns_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableConfigTableColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableColumnUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nConfigTableColumnUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nAvailableConfigTableColumnUID, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nConfigTableColumnUID);
			// nConfigTableColumnUID is the tenth parameter, so its zero-based index is 9. This is
			// the only insert here whose read-back index is below 11.
			nConfigTableColumnUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The result element type is the singular ConfigTableColumn. Each row is mapped to it and
		/// the sequence can be read only once.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTableColumns_LIST")]
		public ISingleResult<ConfigTableColumn> spl_ConfigTableColumns_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<ConfigTableColumn>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up one ConfigTableColumn by key; no matching row yields an empty result set.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTableColumns_RETRIEVE")]
		public ISingleResult<ConfigTableColumn> spl_ConfigTableColumns_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableColumnUID)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableColumnUID);
			// The cast only narrows the static type of ReturnValue to the ConfigTableColumn result
			// set; enumeration still follows the single-pass rule above.
			return ((ISingleResult<ConfigTableColumn>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

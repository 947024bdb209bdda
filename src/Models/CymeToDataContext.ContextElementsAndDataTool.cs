/*
 * Exposes named database stored procedures as typed methods on the LINQ to SQL data context. They
 * cover context element links, context elements, data check SQL rows, data tool logs and one
 * estimate item delete. Each method passes its own MethodInfo and its arguments to
 * ExecuteMethodCall, which reads the FunctionAttribute to choose the procedure and each
 * ParameterAttribute to name and type the matching database parameter. Read methods return an
 * ISingleResult of rows mapped onto an entity class, and write methods return the procedure's
 * integer return value. Output values come back through ref parameters, which are copied out of
 * the result by position after the call.
 */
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
		/// <summary>
		/// The procedure is chosen by the Name in this attribute, not by the C# method name, so the
		/// method can be renamed safely but editing the attribute changes which procedure runs. The
		/// single nullable Guid is the only value sent, and a null becomes a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElementLink_RETRIEVE")]
		public ISingleResult<ContextElementLink> spl_ContextElementLink_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementLinkUID)
		{
			// GetCurrentMethod gives ExecuteMethodCall this method's own metadata, so the
			// attributes above supply the procedure and parameter names. The values that follow
			// must appear in the same order as the declared parameters; here there is only one.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextElementLinkUID);
			// The ISingleResult streams ContextElementLink rows as the caller reads them. Like any
			// LINQ to SQL procedure result, it can be enumerated only once, so a caller that needs
			// the rows twice should copy them into a list first.
			return ((ISingleResult<ContextElementLink>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes fifteen values, and each one is bound to its procedure parameter by the Name in
		/// its ParameterAttribute. None of them is ref, so nothing is read back from the call
		/// except the return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElementLink_UPDATE")]
		public int? spl_ContextElementLink_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cOperator", DbType="NVarChar(50)")] string cOperator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHidden", DbType="Int")] System.Nullable<int> lHidden, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nActivation", DbType="Int")] System.Nullable<int> nActivation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDefault", DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Positions in this array follow the declared parameter order. Here facility comes
			// before user, the reverse of the delete methods, and because both are Guid? a swap
			// would still compile but bind the wrong values.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextElementLinkUID, nContextUID, nContextElementUID, cOperator, nOrder, lHidden, nActivation, lDefault, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// ReturnValue holds the procedure's return value boxed as object. The cast unboxes it
			// to int?, and a null ReturnValue becomes a null int? rather than an exception.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// retMsg is a ref parameter, which LINQ to SQL treats as input-output. The caller's value
		/// is sent in, and whatever the procedure leaves in that parameter is available afterward
		/// through the result.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElements_DELETE")]
		public int? spl_ContextElements_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Putting retMsg in the object array only supplies its incoming value.
			// ExecuteMethodCall cannot write through to the caller's variable, which is why the
			// next line copies the value back explicitly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextElementUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is the zero-based position of retMsg in the declared list: 0 is the UID, 1
			// the user, 2 the facility and 3 retMsg. If parameters are added before retMsg or
			// reordered, this index has to move with them.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes eighteen parameters, with the new row's Guid last as a ref value for the procedure
		/// to fill in. Unlike the update, the audit Guids are the add facility and add user pair.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElements_INSERT")]
		public int? spl_ContextElements_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(MAX)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDefaultLabel", DbType="NVarChar(50)")] string cDefaultLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWidth", DbType="Int")] System.Nullable<int> nWidth, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cForm", DbType="NVarChar(50)")] string cForm, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControl", DbType="NVarChar(50)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormat", DbType="NVarChar(50)")] string cFormat, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nStyle", DbType="Int")] System.Nullable<int> nStyle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTextAlign", DbType="Int")] System.Nullable<int> nTextAlign, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nContextElementUID)
		{
			// The ref argument goes into the object array by value. ExecuteMethodCall therefore
			// sees the caller's current nContextElementUID but cannot change the caller's variable
			// directly.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle, nTextAlign, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nContextElementUID);
			// Traced position: nUCIDataUID is 0, and the input values count up to nImportUID at
			// 16, which puts nContextElementUID at 17. This assignment is the only way the caller
			// receives the Guid the procedure set.
			nContextElementUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(17)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The only argument is an Int flag named includeInactive. This method does no filtering of
		/// its own; it forwards whatever integer or null it receives.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElements_LIST")]
		public ISingleResult<ContextElement> spl_ContextElements_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The procedure runs during this call, and its rows are read from the result as the
			// caller enumerates them.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Result columns are materialized as ContextElement objects through that class's
			// mapping, the same element type returned by the retrieve method below.
			return ((ISingleResult<ContextElement>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns the same result shape as the list method, but the input is one nullable Guid
		/// instead of a flag.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElements_RETRIEVE")]
		public ISingleResult<ContextElement> spl_ContextElements_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementUID)
		{
			// Each call executes the procedure again, so repeated calls never reuse rows from an
			// earlier result.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextElementUID);
			return ((ISingleResult<ContextElement>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Mirrors the insert's data columns but puts the row key first and has no ref parameter,
		/// so no output is copied back. The audit pair here is the update facility and update user.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElements_UPDATE")]
		public int? spl_ContextElements_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUCIDataUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUCIDataUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cProperty", DbType="NVarChar(50)")] string cProperty, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cValue", DbType="NVarChar(MAX)")] string cValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDefaultLabel", DbType="NVarChar(50)")] string cDefaultLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nWidth", DbType="Int")] System.Nullable<int> nWidth, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cForm", DbType="NVarChar(50)")] string cForm, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cControl", DbType="NVarChar(50)")] string cControl, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFormat", DbType="NVarChar(50)")] string cFormat, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nStyle", DbType="Int")] System.Nullable<int> nStyle, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTextAlign", DbType="Int")] System.Nullable<int> nTextAlign, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Passes eighteen values in declared order. cValue is sized NVarChar(MAX) while the
			// other text fields are NVarChar(50), as set by their ParameterAttribute DbType
			// strings rather than by the C# string type.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextElementUID, nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle, nTextAlign, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// A null ReturnValue yields a null result, so callers should test HasValue before
			// reading it.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Has the same three-input, one-ref shape as the context element delete, so retMsg again
		/// sits at zero-based index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataCheckSQL_DELETE")]
		public int? spl_DataCheckSQL_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataCheckSQLUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Arguments go in the order key, user, facility, retMsg, matching the signature. An
			// update call with the same audit Guids would take them in the opposite order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckSQLUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// The value is read back from position 3 and unboxed to byte?, which matches the
			// TinyInt DbType declared on retMsg.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// cFunctionName is sized NVarChar(100), and both mSQL and mNotes are NVarChar(MAX). These
		/// DbType strings decide the parameter types sent to the server.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataCheckSQL_INSERT")]
		public int? spl_DataCheckSQL_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionName", DbType="NVarChar(100)")] string cFunctionName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mSQL", DbType="NVarChar(MAX)")] string mSQL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nDataCheckSQLUID)
		{
			// Passes twelve values in declared order, with the current value of the ref key last.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckUID, cFunctionName, mSQL, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nDataCheckSQLUID);
			// Counting from nDataCheckUID at 0 up to nImportUID at 10 puts the ref key at 11, so
			// this reads back the Guid the procedure set for the new row.
			nDataCheckSQLUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(11)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes the same includeInactive flag as the other list methods here, but the rows map
		/// onto DataCheckSQL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataCheckSQL_LIST")]
		public ISingleResult<DataCheckSQL> spl_DataCheckSQL_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Every call produces a fresh ISingleResult by rerunning the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The cast relies on the FunctionAttribute mapping producing DataCheckSQL rows.
			// Changing the element type here without changing the method's declared return type
			// would make this cast fail at run time.
			return ((ISingleResult<DataCheckSQL>)(result.ReturnValue));
		}

		/// <summary>
		/// Takes one nullable Guid; a null is sent as a database NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataCheckSQL_RETRIEVE")]
		public ISingleResult<DataCheckSQL> spl_DataCheckSQL_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataCheckSQLUID)
		{
			// The MethodInfo passed here is what ties this call to dbo.spl_DataCheckSQL_RETRIEVE
			// through the attribute above.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckSQLUID);
			return ((ISingleResult<DataCheckSQL>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes twelve parameters, led by the row key. As with every update method here, only the
		/// return value comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataCheckSQL_UPDATE")]
		public int? spl_DataCheckSQL_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckSQLUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataCheckSQLUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataCheckUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataCheckUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionName", DbType="NVarChar(100)")] string cFunctionName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mSQL", DbType="NVarChar(MAX)")] string mSQL, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The key comes first, then the parent Guid, text fields, four flags, facility, user
			// and import, exactly as declared.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataCheckSQLUID, nDataCheckUID, cFunctionName, mSQL, mNotes, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Follows the common delete shape of key, user, facility and a ref retMsg.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataToolLogs_DELETE")]
		public int? spl_DataToolLogs_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataToolLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataToolLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is passed in with its current value, so callers can pass null when they have
			// nothing to send.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataToolLogUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Position 3 holds retMsg for the same reason as in the other deletes: it is the
			// fourth declared parameter.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// cLog is typed NText, unlike the NVarChar(MAX) used for long text elsewhere in this
		/// class. The ref key is the last of ten parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataToolLogs_INSERT")]
		public int? spl_DataToolLogs_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLog", DbType="NText")] string cLog, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataToolLogUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nDataToolLogUID)
		{
			// Passes ten values in declared order, ending with the caller's current
			// nDataToolLogUID.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cType, cLog, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nDataToolLogUID);
			// Traced position: cType is 0, cLog 1, the four flags 2 to 5, add facility 6, add user
			// 7 and import 8, so the returned log key is read from index 9.
			nDataToolLogUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns DataToolLog rows, driven by the same includeInactive flag as the other list
		/// methods.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataToolLogs_LIST")]
		public ISingleResult<DataToolLog> spl_DataToolLogs_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The flag is passed through unchanged, including null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			return ((ISingleResult<DataToolLog>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up rows by a single nullable Guid and returns them as DataToolLog.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataToolLogs_RETRIEVE")]
		public ISingleResult<DataToolLog> spl_DataToolLogs_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataToolLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataToolLogUID)
		{
			// Only one argument follows the MethodInfo because the method declares only one
			// parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataToolLogUID);
			return ((ISingleResult<DataToolLog>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes ten parameters with no ref value, so nothing is copied back after the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_DataToolLogs_UPDATE")]
		public int? spl_DataToolLogs_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nDataToolLogUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nDataToolLogUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLog", DbType="NText")] string cLog, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The value order must match the declaration: the key, then type and log, the four
			// flags, update facility, update user and import.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nDataToolLogUID, cType, cLog, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The one estimate item method here. It keeps the same delete shape as the others, so the
		/// retMsg position stays at 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_EstimateItems_DELETE")]
		public int? spl_EstimateItems_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nEstimateItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nEstimateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Sends the key, user, facility and the incoming retMsg in declared order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nEstimateItemUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Copies the procedure's retMsg back to the caller, because writing it into the
			// argument array alone would not reach the caller's variable.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The int? return is independent of retMsg; callers that need both must read the
			// return value and the ref parameter separately.
			return ((int?)(result.ReturnValue));
		}
	}
}

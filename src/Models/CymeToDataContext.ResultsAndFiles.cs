/*
 * Exposes stored procedures for call sheet results, manual template row tolerances and files as
 * typed methods on a LINQ to SQL data context. Each method hands its own MethodInfo and arguments
 * to ExecuteMethodCall, which reads the Function and Parameter attributes to build and run the
 * procedure call. INSERT methods read back the new key from a ref parameter, DELETE methods read
 * back a status byte, and LIST and RETRIEVE return mapped rows. No state is shared between calls
 * beyond the context's connection.
 */
namespace bravator.Models
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	using System;
	
	/// <summary>
	/// Stored procedures
	/// </summary>
	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		#region CallSheetResult stored procedures
		/// <summary>
		/// The Name in this attribute, not the C# method name, picks the procedure that runs, so
		/// the method can be renamed without touching the database side. The procedure must exist
		/// with these parameter names and types.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResults_INSERT")]
		public int? spl_CallSheetResults_INSERT(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTechnicianUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nRunAtFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAttTemplateUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultOrdinal, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cWorkstationName, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(300)")] string cDescription, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStatus, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDataOrigin, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetResultType, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lRun, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nCallSheetResultUID)
		{
			// ExecuteMethodCall matches arguments to the declared parameters by position, so this
			// list must follow the signature exactly. Passing this and the current MethodInfo is
			// how LINQ to SQL finds the mapping attributes. A null argument goes to the procedure
			// as a database NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetUID, nProcedureUID, nTechnicianUID, nRunAtFacilityUID, nAttTemplateUID, nCallSheetResultOrdinal, cWorkstationName, cDescription, cStatus, cDataOrigin, cCallSheetResultType, tStartTime, tEndTime, mNotes, lRun, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nCallSheetResultUID);
			// The ref parameter is sent as input/output, so whatever the caller passed in also
			// reaches the procedure; after the call it is replaced by the value the procedure left
			// there. Index 22 is the zero-based position of nCallSheetResultUID among the 23
			// parameters (nCallSheetUID is 0, nImportUID is 21). Adding or reordering a parameter
			// shifts this index.
			nCallSheetResultUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(22)));
			// ReturnValue carries the procedure's integer RETURN status, not a row count or the
			// new key. It is null when the procedure returns nothing, which is why the type is
			// int?.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// The Int flag includeInactive is passed through unchanged. Any filtering it causes
		/// happens inside the procedure, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResults_LIST")]
		public ISingleResult<CallSheetResult> spl_CallSheetResults_LIST(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			// With a single Int argument, the mapping needs only one parameter attribute. The
			// procedure's result columns must line up with the CallSheetResult mapping for the
			// cast below to produce entities.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// For a method declared as ISingleResult<T>, ReturnValue holds the result set mapped
			// to T. An ISingleResult can be enumerated only once, so a caller that needs the rows
			// twice should copy them into a list first.
			return ((ISingleResult<CallSheetResult>)(result.ReturnValue));
		}

		/// <summary>
		/// The key is the only input, so one parameter attribute maps the whole call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResults_RETRIEVE")]
		public ISingleResult<CallSheetResult> spl_CallSheetResults_RETRIEVE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultUID)
		{
			// A null key is passed as a database NULL. What comes back in that case depends
			// entirely on the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID);
			// The sequence may hold zero rows when no CallSheetResult matches the key. Callers
			// that expect one row should use something like SingleOrDefault rather than assume the
			// sequence is non-empty.
			return ((ISingleResult<CallSheetResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Unlike INSERT, the key comes first and is input only, and the audit parameters are the
		/// update user and facility rather than the add ones. There is no output parameter, so
		/// nothing is read back except the return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_CallSheetResults_UPDATE")]
		public int? spl_CallSheetResults_UPDATE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nProcedureUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTechnicianUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nRunAtFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAttTemplateUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(18,0)")] System.Nullable<decimal> nCallSheetResultOrdinal, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cWorkstationName, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(300)")] string cDescription, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cStatus, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cDataOrigin, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cCallSheetResultType, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tStartTime, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> tEndTime, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lRun, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// There are 23 arguments in signature order, starting with nCallSheetResultUID. A
			// mismatch between this list and the declared parameters would bind values to the
			// wrong procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID, nCallSheetUID, nProcedureUID, nTechnicianUID, nRunAtFacilityUID, nAttTemplateUID, nCallSheetResultOrdinal, cWorkstationName, cDescription, cStatus, cDataOrigin, cCallSheetResultType, tStartTime, tEndTime, mNotes, lRun, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the procedure's RETURN status is available. Whether the row existed, or was
			// changed, has to be told from that status, since no count or output value is read.
			return ((int?)(result.ReturnValue));
		}
		#endregion
		
		#region ManualTemplateRowTolerance stored procedures
		/// <summary>
		/// The retMsg ref parameter is mapped as TinyInt, so the procedure's reply is a single byte
		/// held in a nullable byte.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplateRowTolerances_DELETE")]
		public int? spl_ManualTemplateRowTolerances_DELETE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowToleranceUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is at position 3 and is sent as input/output. The value the caller passes in
			// therefore reaches the procedure before being overwritten.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowToleranceUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg's zero-based position after the key and the two audit parameters.
			// It stays null when the procedure leaves the output parameter unset.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return status is separate from retMsg, and a caller may need to check both.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// The eight Float parameters map to double?, and the l flags are plain Int, not bit. Any
		/// value stored in a flag is passed through as given, with no range check here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplateRowTolerances_UPDATE")]
		public int? spl_ManualTemplateRowTolerances_UPDATE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowToleranceUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReadingErrorPercent, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFullScaleErrorPercent, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFloor, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nInputMin, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nInputMax, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nOutputMin, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nOutputMax, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lIsTransducer, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lReadingErrorIsPpm, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lFullScaleErrorIsPpm, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lUseGreaterOfReadingFullScale, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// There are 20 arguments in signature order, beginning with the key. The ordering of
			// the double arguments matters most here, because swapping two of them compiles
			// cleanly yet stores the wrong numbers.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowToleranceUID, nManualTemplateRowUID, nReadingErrorPercent, nFullScaleErrorPercent, nFloor, nInputMin, nInputMax, nOutputMin, nOutputMax, lIsTransducer, lReadingErrorIsPpm, lFullScaleErrorIsPpm, lUseGreaterOfReadingFullScale, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the RETURN status comes back; the updated row is not returned and must be
			// fetched through RETRIEVE if needed.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// This parameter list is the UPDATE list without the leading key, with add audit
		/// parameters in place of the update ones, and with the new key moved to a trailing ref
		/// parameter.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplateRowTolerances_INSERT")]
		public int? spl_ManualTemplateRowTolerances_INSERT(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nReadingErrorPercent, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFullScaleErrorPercent, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nFloor, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nInputMin, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nInputMax, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nOutputMin, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> nOutputMax, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lIsTransducer, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lReadingErrorIsPpm, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lFullScaleErrorIsPpm, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lUseGreaterOfReadingFullScale, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nManualTemplateRowToleranceUID)
		{
			// nManualTemplateRowToleranceUID is passed last, at position 19, matching its place in
			// the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowUID, nReadingErrorPercent, nFullScaleErrorPercent, nFloor, nInputMin, nInputMax, nOutputMin, nOutputMax, lIsTransducer, lReadingErrorIsPpm, lFullScaleErrorIsPpm, lUseGreaterOfReadingFullScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nManualTemplateRowToleranceUID);
			// Index 19 follows from the 19 input parameters before it (nManualTemplateRowUID is 0,
			// nImportUID is 18). The caller's variable receives whatever key the procedure
			// assigned, or null if it assigned none.
			nManualTemplateRowToleranceUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(19)));
			// The return status and the output key are independent. A caller should not take a
			// non-null key as proof that the status reports success.
			return ((int?)(result.ReturnValue));
		}

		/// <summary>
		/// This is the same list pattern as the call sheet results, mapped to
		/// ManualTemplateRowTolerance entities.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplateRowTolerances_LIST")]
		public ISingleResult<ManualTemplateRowTolerance> spl_ManualTemplateRowTolerances_LIST(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			// includeInactive is forwarded unchanged, and its meaning is decided by the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The result set is read through the ManualTemplateRowTolerance mapping and can be
			// enumerated only once.
			return ((ISingleResult<ManualTemplateRowTolerance>)(result.ReturnValue));
		}

		/// <summary>
		/// This retrieves tolerance rows by their own key, not by the owning nManualTemplateRowUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ManualTemplateRowTolerances_RETRIEVE")]
		public ISingleResult<ManualTemplateRowTolerance> spl_ManualTemplateRowTolerances_RETRIEVE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowToleranceUID)
		{
			// This is a single positional argument. Null is sent as a database NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateRowToleranceUID);
			// Zero or more rows may come back, so callers should not assume exactly one.
			return ((ISingleResult<ManualTemplateRowTolerance>)(result.ReturnValue));
		}
		#endregion
		
		#region File stored procedures
		/// <summary>
		/// The DELETE signature matches the tolerance DELETE: key, update user, update facility,
		/// then a TinyInt ref status.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Files_DELETE")]
		public int? spl_Files_DELETE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// This is the same call as the other methods, written with global-qualified type
			// names; the behaviour is identical. retMsg sits at position 3 and is sent as
			// input/output.
			global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), nFileUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again matches retMsg's position after the three Guid inputs.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The integer RETURN status is returned separately from the byte left in retMsg.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// The file content travels as a VarBinary(MAX) Binary in iFile, alongside path and name
		/// strings, so one call can carry both the metadata and the bytes. The declared sizes are
		/// 150 characters for cFileName, 4000 for cFilePath and 32 for cMd5.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Files_INSERT")]
		public int? spl_Files_INSERT(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAttributeUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFileType, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cFileName, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] string cFilePath, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string cMd5, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAuthority, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nAccessLevel, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lCheckedOut, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lUrl, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nFileUID)
		{
			// These are 20 arguments in signature order, and iFile sits at position 8 between
			// nAccessLevel and mNotes. Keeping that position matters, because a misplaced Binary
			// would be bound to a parameter of a different type.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManualTemplateUID, nCallSheetAttributeUID, cFileType, cFileName, cFilePath, cMd5, cAuthority, nAccessLevel, iFile, mNotes, lCheckedOut, lUrl, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nFileUID);
			// Index 19 is nFileUID's position after the 19 inputs, with nManualTemplateUID at 0
			// and nImportUID at 18. It receives the key the procedure produced.
			nFileUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(19)));
			// The RETURN status is returned as-is. The new key reaches the caller only through the
			// ref argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// This returns mapped File entities. File here is the model type in this namespace, not
		/// System.IO.File.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Files_LIST")]
		public ISingleResult<File> spl_Files_LIST(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> includeInactive)
		{
			// includeInactive is the only argument and is passed through without interpretation.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows are materialised through the File mapping, including whatever columns the
			// procedure selects. The sequence can be enumerated only once.
			return ((ISingleResult<File>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This looks up file rows by nFileUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Files_RETRIEVE")]
		public ISingleResult<File> spl_Files_RETRIEVE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID)
		{
			// A single positional argument is passed, and null becomes a database NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID);
			// An empty sequence means no row was returned for the key.
			return ((ISingleResult<File>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The parameter order mirrors INSERT with the key moved to the front and update audit
		/// parameters at the end. iFile is sent as part of every update, so the caller decides what
		/// content value goes with each call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Files_UPDATE")]
		public int? spl_Files_UPDATE(
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFileUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetAttributeUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cFileType, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(150)")] string cFileName, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] string cFilePath, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(32)")] string cMd5, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string cAuthority, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> nAccessLevel, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary iFile, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string mNotes, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lCheckedOut, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lUrl, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lActive, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lDeleted, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lApproved, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> lAdded, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, 
			[global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// These are 20 arguments in signature order, with nFileUID first and iFile at position
			// 9. Any change to the signature must be mirrored here, position by position.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFileUID, nManualTemplateUID, nCallSheetAttributeUID, cFileType, cFileName, cFilePath, cMd5, cAuthority, nAccessLevel, iFile, mNotes, lCheckedOut, lUrl, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the procedure's RETURN status comes back; no output parameters are read for
			// updates.
			return ((int?)(result.ReturnValue));
		}
		#endregion
	}
}
#pragma warning restore 1591

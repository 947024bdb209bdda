/*
 * Maps stored procedures for points, point standard readings and point standards onto typed
 * methods of the partial data context, so callers can run a procedure as an ordinary method call.
 * Every method passes its own reflection handle and its arguments to ExecuteMethodCall, which
 * reads the Function and Parameter attributes on that method to name the procedure and type each
 * argument before running it. Insert, update and delete methods return the procedure's integer
 * return code. Insert methods also pass the new key back through a ref argument, and delete
 * methods pass back a status byte the same way. List and retrieve methods return a row sequence
 * that can be read only once, and warning 1591 (missing XML comments on public members) is turned
 * off for the file and restored at its end.
 */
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
		#region Methods
		
		/// <summary>
		/// Runs dbo.spl_Points_DELETE for one point key, along with the acting user and facility
		/// keys. Because retMsg is declared ref, it is an in-out parameter: the caller's value is
		/// sent, and the procedure's value replaces it. The user key comes before the facility key
		/// here, which is the reverse of the update methods below, so callers passing arguments by
		/// position must keep the order straight.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Points_DELETE")]
		public int? spl_Points_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// GetCurrentMethod returns this very method, and ExecuteMethodCall builds the command
			// from the FunctionAttribute and ParameterAttribute on it. The argument list must
			// therefore stay in step with the signature, and moving this body into a shared helper
			// would hand over the wrong method and lose the mapping.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Output values are read by zero-based position in the parameter list: nPointUID is 0,
			// nUpdateUserUID 1, nUpdateFacilityUID 2 and retMsg 3. Adding or reordering a
			// parameter shifts this index, and reading a Guid slot here would fail the cast to
			// byte.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// ReturnValue is the procedure's RETURN code boxed as an object; casting to int? keeps
			// a null without throwing, which a cast to plain int would not.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Points_INSERT with every column of a new point row. These include a unit
		/// key and a format key for each measured value (UUT, reference, cardinal point,
		/// correction, UUT range, system accuracy), plus the ordinal, texts, flags and the adding
		/// facility, user and import keys. The length in each string's DbType, such as
		/// NVarChar(150) for the label or NVarChar(10) for the designation, sets the declared
		/// parameter size. nClaim is Decimal(18,0), whose scale of zero leaves no digits after the
		/// point, and the l-prefixed flags travel as Int.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Points_INSERT")]
		public int? spl_Points_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateRowUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCardinalPointUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCardinalPointFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCorrectionUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCorrectionFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTRangeUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTRangeFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemAccuracyUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemAccuracyFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointOrdinal", DbType="Int")] System.Nullable<int> nPointOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tPointDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tPointDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointLabel", DbType="NVarChar(150)")] string cPointLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointStatusFlags", DbType="NVarChar(50)")] string cPointStatusFlags, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointPassFailStatus", DbType="NVarChar(50)")] string cPointPassFailStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionSelectCode", DbType="NVarChar(50)")] string cFunctionSelectCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUT", DbType="Float")] System.Nullable<double> nUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReference", DbType="Float")] System.Nullable<double> nReference, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPoint", DbType="Float")] System.Nullable<double> nCardinalPoint, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrection", DbType="Float")] System.Nullable<double> nCorrection, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointDescription", DbType="NVarChar(300)")] string cPointDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemarks", DbType="NVarChar(300)")] string cRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cOverrideRemarks", DbType="NVarChar(300)")] string cOverrideRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDesignation", DbType="NVarChar(10)")] string cDesignation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTagId", DbType="NVarChar(50)")] string cTagId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRange", DbType="Float")] System.Nullable<double> nUUTRange, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSetTime", DbType="Float")] System.Nullable<double> nSetTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCondition", DbType="NVarChar(50)")] string cCondition, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracy", DbType="Float")] System.Nullable<double> nSystemAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nClaim", DbType="Decimal(18,0)")] System.Nullable<decimal> nClaim, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAccredited", DbType="Int")] System.Nullable<int> lAccredited, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrinted", DbType="Int")] System.Nullable<int> lPrinted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUUTIsFixed", DbType="Int")] System.Nullable<int> lUUTIsFixed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lOverride", DbType="Int")] System.Nullable<int> lOverride, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPointUID)
		{
			// Arguments are listed in exactly the signature's order, since ExecuteMethodCall pairs
			// them with the mapped parameters by position. There are 48 values, and the last one,
			// nPointUID, is also sent in because it is an in-out parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nCallSheetResultUID, nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, lAccredited, lPrinted, lUUTIsFixed, lOverride, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointUID);
			// nPointUID is the 48th parameter, so its zero-based index is 47 (the 47 plain inputs
			// occupy 0 through 46); the caller's variable is overwritten with the value the
			// procedure leaves there.
			nPointUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(47)));
			// Only the integer return code comes back here; the new key reaches the caller solely
			// through the ref argument assigned above.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Points_LIST and maps each returned row onto Point; includeInactive is an
		/// Int parameter, so the caller passes a number rather than a bool, and a null is sent as a
		/// database null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Points_LIST")]
		public ISingleResult<Point> spl_Points_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The method has no ref parameter, so nothing is read back by index afterwards; the
			// rows themselves are the result.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// For a procedure mapped to a row type, ReturnValue holds an ISingleResult that
			// streams rows from the reader. It can be enumerated only once, so a caller that needs
			// the rows twice must copy them first, for example with ToList.
			return ((ISingleResult<Point>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Points_RETRIEVE for one point key and maps rows onto Point. The return type
		/// is still a sequence, so a caller wanting one record takes the first element and must
		/// handle the case of no rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Points_RETRIEVE")]
		public ISingleResult<Point> spl_Points_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointUID)
		{
			// The key is sent as UniqueIdentifier; no check runs before the call, so a null key
			// goes to the procedure as a database null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID);
			// Same one-pass rule as the list method: enumerate the result once, and do so before
			// the context is disposed, because rows are pulled from its connection as they are
			// read.
			return ((ISingleResult<Point>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_Points_UPDATE with the point key first, then the same 44 row values as the
		/// insert in the same order, then the updating facility, user and import keys. Every column
		/// is an argument on each call, and this method has no notion of unchanged fields, so the
		/// procedure receives exactly what the caller passes for every other column. No parameter
		/// is ref, so only the return code comes back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Points_UPDATE")]
		public int? spl_Points_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCallSheetResultUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCallSheetResultUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManualTemplateRowUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManualTemplateRowUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReferenceUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReferenceFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReferenceFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCardinalPointUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPointFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCardinalPointFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCorrectionUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrectionFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nCorrectionFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTRangeUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRangeFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUUTRangeFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemAccuracyUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracyFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSystemAccuracyFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nTemplateItemUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nTemplateItemUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointOrdinal", DbType="Int")] System.Nullable<int> nPointOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tPointDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tPointDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointLabel", DbType="NVarChar(150)")] string cPointLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointStatusFlags", DbType="NVarChar(50)")] string cPointStatusFlags, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointPassFailStatus", DbType="NVarChar(50)")] string cPointPassFailStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFunctionSelectCode", DbType="NVarChar(50)")] string cFunctionSelectCode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUT", DbType="Float")] System.Nullable<double> nUUT, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReference", DbType="Float")] System.Nullable<double> nReference, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCardinalPoint", DbType="Float")] System.Nullable<double> nCardinalPoint, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nCorrection", DbType="Float")] System.Nullable<double> nCorrection, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPointDescription", DbType="NVarChar(300)")] string cPointDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRemarks", DbType="NVarChar(300)")] string cRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cOverrideRemarks", DbType="NVarChar(300)")] string cOverrideRemarks, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDesignation", DbType="NVarChar(10)")] string cDesignation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTagId", DbType="NVarChar(50)")] string cTagId, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUUTRange", DbType="Float")] System.Nullable<double> nUUTRange, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSetTime", DbType="Float")] System.Nullable<double> nSetTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCondition", DbType="NVarChar(50)")] string cCondition, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSystemAccuracy", DbType="Float")] System.Nullable<double> nSystemAccuracy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nClaim", DbType="Decimal(18,0)")] System.Nullable<decimal> nClaim, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAccredited", DbType="Int")] System.Nullable<int> lAccredited, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lPrinted", DbType="Int")] System.Nullable<int> lPrinted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lUUTIsFixed", DbType="Int")] System.Nullable<int> lUUTIsFixed, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lOverride", DbType="Int")] System.Nullable<int> lOverride, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHeader", DbType="Int")] System.Nullable<int> lHeader, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// 48 values are passed by position, matching the signature. Facility comes before user
			// here, unlike the delete methods, and both are Guid?, so swapping them at a call site
			// still compiles but sends each key to the other's slot.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointUID, nCallSheetResultUID, nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, lAccredited, lPrinted, lUUTIsFixed, lOverride, lHeader, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// With no output parameter to read, the integer return code is the only outcome, and a
			// null is kept rather than turned into zero.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_PointStandardReadings_DELETE for one reading key. It has the same
		/// four-parameter shape as the point delete: key, user, facility, then the in-out retMsg
		/// byte.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointStandardReadings_DELETE")]
		public int? spl_PointStandardReadings_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardReadingUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointStandardReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// Passes this method's own reflection handle so the attributes above drive the
			// command; the current value of retMsg is sent in along with the three keys.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardReadingUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg is the fourth parameter, index 3, and the byte the procedure returns replaces
			// the caller's variable.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the RETURN code as int?; together with retMsg, the caller has two separate
			// results to inspect.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_PointStandardReadings_INSERT to add one reading under a point standard. The
		/// arguments are the standard, unit, format and asset keys, the ordinal, the numeric
		/// reading as Float, its time, three NVarChar(50) texts, four Int flags and the adding
		/// facility, user and import keys. The new reading's key comes back through the ref
		/// nPointStandardReadingUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointStandardReadings_INSERT")]
		public int? spl_PointStandardReadings_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReadingUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReadingFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingOrdinal", DbType="Int")] System.Nullable<int> nReadingOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReading", DbType="Float")] System.Nullable<double> nReading, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tReadingDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tReadingDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingUnit", DbType="NVarChar(50)")] string cReadingUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingLabel", DbType="NVarChar(50)")] string cReadingLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingType", DbType="NVarChar(50)")] string cReadingType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardReadingUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nPointStandardReadingUID)
		{
			// There are 18 arguments in signature order, and the trailing ref key is sent with its
			// incoming value as well.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardUID, nReadingUnitUID, nReadingFormatUID, nAssetUID, nReadingOrdinal, nReading, tReadingDateTime, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nPointStandardReadingUID);
			// The key is the 18th parameter, so its index is 17 (17 inputs at 0 through 16);
			// adding a parameter ahead of it means this index must move with it.
			nPointStandardReadingUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(17)));
			// The return code is separate from the new key, which reaches the caller only through
			// the ref argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_PointStandardReadings_LIST, mapping each row onto PointStandardReading;
		/// includeInactive is a nullable Int, as in the point list.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointStandardReadings_LIST")]
		public ISingleResult<PointStandardReading> spl_PointStandardReadings_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// One input and no ref parameter, so nothing is read back by index.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Returns the one-pass row sequence; enumerating it a second time throws, so
			// materialize it if it is needed again.
			return ((ISingleResult<PointStandardReading>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_PointStandardReadings_RETRIEVE for one reading key. It returns a sequence,
		/// which the caller reduces to a single row after checking that it is not empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointStandardReadings_RETRIEVE")]
		public ISingleResult<PointStandardReading> spl_PointStandardReadings_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardReadingUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointStandardReadingUID)
		{
			// A null key is not rejected here; it is sent to the procedure as a database null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardReadingUID);
			// Rows are read from the connection as the caller pulls them, so this must be
			// enumerated before the context is disposed.
			return ((ISingleResult<PointStandardReading>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_PointStandardReadings_UPDATE with the reading key, the same 14 row values
		/// as the insert in the same order, then the facility, user and import keys. Every column
		/// is passed on each call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointStandardReadings_UPDATE")]
		public int? spl_PointStandardReadings_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardReadingUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointStandardReadingUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingUnitUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReadingUnitUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingFormatUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nReadingFormatUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAssetUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAssetUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReadingOrdinal", DbType="Int")] System.Nullable<int> nReadingOrdinal, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nReading", DbType="Float")] System.Nullable<double> nReading, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tReadingDateTime", DbType="DateTime")] System.Nullable<System.DateTime> tReadingDateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingUnit", DbType="NVarChar(50)")] string cReadingUnit, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingLabel", DbType="NVarChar(50)")] string cReadingLabel, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReadingType", DbType="NVarChar(50)")] string cReadingType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// 18 values are passed by position. As in the point update, facility comes before
			// user, and both are Guid?, so a swap would not be caught at compile time.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardReadingUID, nPointStandardUID, nReadingUnitUID, nReadingFormatUID, nAssetUID, nReadingOrdinal, nReading, tReadingDateTime, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return code is reported; nothing is read back from the parameters.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// Runs dbo.spl_PointStandards_DELETE for one point standard key, with the same user,
		/// facility and in-out retMsg layout as the other delete methods in this file.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_PointStandards_DELETE")]
		public int? spl_PointStandards_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nPointStandardUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nPointStandardUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// This method's handle carries the procedure name and parameter types, and the four
			// arguments follow the signature's order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nPointStandardUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// retMsg sits at index 3 here, as in the other two deletes, and the value the
			// procedure sets replaces the caller's.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the RETURN code as int? and keeps a null; the status byte above is a
			// separate result.
			return ((int?)(result.ReturnValue));
		}
		#endregion
	}
}
#pragma warning restore 1591

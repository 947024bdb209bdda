/*
 * Exposes stored procedures for security groups, security group members and shipments as typed
 * methods on the LINQ to SQL data context. Every method follows the same path: it passes its own
 * MethodInfo and its arguments to ExecuteMethodCall. The mapping attributes on that method then
 * decide which procedure runs and how each argument becomes a SQL parameter. Read methods return
 * the procedure's rows as a single result set. Write methods return the procedure's integer return
 * value, and some of them copy an output parameter back into a ref argument after the call.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Reflection;
using System.Linq.Expressions;

namespace bravator.Models
{
	public partial class CymeToDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// The FunctionAttribute name must match the procedure in the database exactly, because
		/// LINQ to SQL resolves the procedure from this attribute when the method is called.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupMembers_RETRIEVE")]
		public ISingleResult<SecurityGroupMember> spl_SecurityGroupMembers_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupMemberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupMemberUID)
		{
			// GetCurrentMethod hands over this method's own metadata, so the attributes on this
			// method and its parameter list drive the call. The arguments are matched to the
			// parameters by position, so their order here must follow the declaration order.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID);
			// The rows are read lazily into SecurityGroupMember objects. An ISingleResult can be
			// enumerated only once, so a caller that needs the rows again must copy them, for
			// example with ToList.
			return ((ISingleResult<SecurityGroupMember>)(result.ReturnValue));
		}
		
		/// <summary>
		/// A caller that passes null for one of these nullable arguments sends a database null for
		/// that parameter. How the procedure treats a null, for example whether it keeps the stored
		/// value, is decided in the procedure and not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroupMembers_UPDATE")]
		public int? spl_SecurityGroupMembers_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupMemberUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupMemberUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The ten arguments are passed in the same order as the ten declared parameters.
			// Adding, removing or reordering a parameter therefore means changing both the
			// signature and this argument list together.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupMemberUID, nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// The procedure's integer return code comes back as the return value and is cast to
			// int?. No result rows are read for this call.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// retMsg is passed by ref, and LINQ to SQL maps a ref parameter to a SQL parameter that
		/// goes in and comes back out. The procedure can therefore report a status code through it
		/// alongside its return value.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroups_DELETE")]
		public int? spl_SecurityGroups_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The current value of retMsg is sent in as the input side of the output parameter,
			// together with the three identifying arguments.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue uses zero-based positions in the declared parameter list. Position
			// 3 is the fourth parameter, retMsg, so this index must change if any parameter is
			// inserted before it.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code is separate from retMsg, so a caller that wants the procedure's full
			// outcome should check both.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// nSecurityGroupUID is the last parameter and is passed by ref. It receives the identifier
		/// the procedure produces for the new group, and the value the caller passes in is still
		/// sent as input.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroups_INSERT")]
		public int? spl_SecurityGroups_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGroupName", DbType="NVarChar(50)")] string cGroupName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSystemGroup", DbType="Int")] System.Nullable<int> lSystemGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nSecurityGroupUID)
		{
			// The argument order matches the declaration order, which places the ref identifier
			// tenth.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nSecurityGroupUID);
			// Position 9 is the tenth parameter, nSecurityGroupUID. After the call, the caller's
			// variable holds whatever the procedure wrote to that output parameter.
			nSecurityGroupUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			// Whatever the procedure returns as its return value comes back to the caller as a
			// nullable int.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is an Int rather than a bool, so the caller passes a numeric flag. How
		/// the procedure reads that number, including null, is decided on the database side.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroups_LIST")]
		public ISingleResult<SecurityGroup> spl_SecurityGroups_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// This is the only argument, so it maps to the procedure's single parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Each row is mapped onto a SecurityGroup by its column names. Like every
			// ISingleResult, this sequence can be enumerated only once.
			return ((ISingleResult<SecurityGroup>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Looks up rows by a single group identifier. A null argument is sent as a database null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroups_RETRIEVE")]
		public ISingleResult<SecurityGroup> spl_SecurityGroups_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupUID)
		{
			// The call runs the procedure as soon as this line executes, and only reading the rows
			// is deferred.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID);
			// The caller receives a sequence rather than one object, so a missing group shows up
			// as an empty sequence, and callers must handle that case themselves.
			return ((ISingleResult<SecurityGroup>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The parameter order here differs from the insert method: the group identifier comes
		/// first and is input only, and the update user and facility take the place of the add user
		/// and facility.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_SecurityGroups_UPDATE")]
		public int? spl_SecurityGroups_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSecurityGroupUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nSecurityGroupUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cGroupName", DbType="NVarChar(50)")] string cGroupName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lSystemGroup", DbType="Int")] System.Nullable<int> lSystemGroup, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// The ten arguments line up positionally with the ten declared parameters. cGroupName
			// is sent as NVarChar(50), as the parameter's DbType states.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nSecurityGroupUID, cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// No output parameters exist on this procedure, so the return code is the only
			// feedback.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// This has the same shape as the security group delete: three identifying inputs plus the
		/// ref status byte retMsg in the fourth position.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Shipments_DELETE")]
		public int? spl_Shipments_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nShipmentUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The current value of retMsg is sent in as the input side of the parameter before the
			// procedure runs.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nShipmentUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again selects retMsg, the fourth declared parameter, and copies the
			// procedure's value back to the caller.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return code is cast to int? and is independent of the retMsg status.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// This takes 59 parameters, and only the last one, nShipmentUID, is passed by ref to
		/// receive the new shipment's identifier. The five numbered groups of container, type,
		/// description, weight and cube fields are all strings, so no numeric checking happens
		/// before the call.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Shipments_INSERT")]
		public int? spl_Shipments_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nFromUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nFromUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nToUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nToUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nMarkForUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nMarkForUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nSheets", DbType="Int")] System.Nullable<int> nSheets, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mFromAddress", DbType="NVarChar(700)")] string mFromAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mToAddress", DbType="NVarChar(700)")] string mToAddress, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mMarkFor", DbType="NVarChar(700)")] string mMarkFor, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tReceivedDate", DbType="DateTime")] System.Nullable<System.DateTime> tReceivedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRequisitionDate", DbType="DateTime")] System.Nullable<System.DateTime> tRequisitionDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tRequiredDate", DbType="DateTime")] System.Nullable<System.DateTime> tRequiredDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="tShippedDate", DbType="DateTime")] System.Nullable<System.DateTime> tShippedDate, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLocation", DbType="NVarChar(50)")] string cLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipFromLocation", DbType="NVarChar(50)")] string cShipFromLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipToLocation", DbType="NVarChar(50)")] string cShipToLocation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipmentName", DbType="NVarChar(50)")] string cShipmentName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipmentType", DbType="NVarChar(50)")] string cShipmentType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAppropriationData", DbType="NVarChar(50)")] string cAppropriationData, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cRequisitionNumber", DbType="NVarChar(50)")] string cRequisitionNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPriority", DbType="NVarChar(50)")] string cPriority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cAuthority", DbType="NVarChar(50)")] string cAuthority, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cShipMode", DbType="NVarChar(50)")] string cShipMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDesignator", DbType="NVarChar(50)")] string cDesignator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cIssuedBy", DbType="NVarChar(50)")] string cIssuedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cReceivedBy", DbType="NVarChar(50)")] string cReceivedBy, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers1", DbType="NVarChar(50)")] string cTotalContainers1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers2", DbType="NVarChar(50)")] string cTotalContainers2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers3", DbType="NVarChar(50)")] string cTotalContainers3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers4", DbType="NVarChar(50)")] string cTotalContainers4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalContainers5", DbType="NVarChar(50)")] string cTotalContainers5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers1", DbType="NVarChar(50)")] string cTypeContainers1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers2", DbType="NVarChar(50)")] string cTypeContainers2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers3", DbType="NVarChar(50)")] string cTypeContainers3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers4", DbType="NVarChar(50)")] string cTypeContainers4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTypeContainers5", DbType="NVarChar(50)")] string cTypeContainers5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc1", DbType="NVarChar(50)")] string cContainerDesc1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc2", DbType="NVarChar(50)")] string cContainerDesc2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc3", DbType="NVarChar(50)")] string cContainerDesc3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc4", DbType="NVarChar(50)")] string cContainerDesc4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContainerDesc5", DbType="NVarChar(50)")] string cContainerDesc5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight1", DbType="NVarChar(50)")] string cTotalWeight1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight2", DbType="NVarChar(50)")] string cTotalWeight2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight3", DbType="NVarChar(50)")] string cTotalWeight3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight4", DbType="NVarChar(50)")] string cTotalWeight4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalWeight5", DbType="NVarChar(50)")] string cTotalWeight5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube1", DbType="NVarChar(50)")] string cTotalCube1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube2", DbType="NVarChar(50)")] string cTotalCube2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube3", DbType="NVarChar(50)")] string cTotalCube3, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube4", DbType="NVarChar(50)")] string cTotalCube4, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTotalCube5", DbType="NVarChar(50)")] string cTotalCube5, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lShipped", DbType="Int")] System.Nullable<int> lShipped, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nShipmentUID)
		{
			// The argument list must mirror the 59 declared parameters one for one. A single field
			// added or moved in either place shifts every later position, including the output
			// index read below.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nFromUID, nToUID, nMarkForUID, nSheets, mFromAddress, mToAddress, mMarkFor, mNotes, tReceivedDate, tRequisitionDate, tRequiredDate, tShippedDate, cLocation, cShipFromLocation, cShipToLocation, cShipmentName, cShipmentType, cAppropriationData, cRequisitionNumber, cPriority, cAuthority, cShipMode, cDesignator, cIssuedBy, cReceivedBy, cTotalContainers1, cTotalContainers2, cTotalContainers3, cTotalContainers4, cTotalContainers5, cTypeContainers1, cTypeContainers2, cTypeContainers3, cTypeContainers4, cTypeContainers5, cContainerDesc1, cContainerDesc2, cContainerDesc3, cContainerDesc4, cContainerDesc5, cTotalWeight1, cTotalWeight2, cTotalWeight3, cTotalWeight4, cTotalWeight5, cTotalCube1, cTotalCube2, cTotalCube3, cTotalCube4, cTotalCube5, lShipped, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nShipmentUID);
			// Index 58 comes from the count: 4 leading identifiers and counts, 4 address and note
			// strings, 4 dates, 13 single strings, 25 numbered fields, 5 flags, and 3 audit
			// identifiers make 58 parameters at indexes 0 to 57. nShipmentUID therefore sits at
			// index 58.
			nShipmentUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(58)));
			// Returns the procedure's integer result, with the new shipment identifier already
			// stored in the ref argument.
			return ((int?)(result.ReturnValue));
		}
		
		/// <summary>
		/// This uses the same numeric includeInactive flag as the security group list, and it
		/// returns Shipment rows.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Shipments_LIST")]
		public ISingleResult<Shipment> spl_Shipments_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The procedure runs immediately, and the returned rows are consumed later by whoever
			// enumerates the result.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Each row is mapped by column name onto Shipment, and the sequence can be enumerated
			// only once.
			return ((ISingleResult<Shipment>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches shipments by a single shipment identifier, with the result delivered as a
		/// sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Shipments_RETRIEVE")]
		public ISingleResult<Shipment> spl_Shipments_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nShipmentUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nShipmentUID)
		{
			// Passing null sends a database null for nShipmentUID, and the procedure decides what
			// rows, if any, that yields.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nShipmentUID);
			// An unknown identifier shows up as an empty sequence rather than a null or an
			// exception, so callers should check for no rows.
			return ((ISingleResult<Shipment>)(result.ReturnValue));
		}
	}
}

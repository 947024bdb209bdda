/*
 * Exposes SQL Server stored procedures as typed methods on the CymeToDataContext LINQ to SQL
 * context. The procedures cover config table columns, config tables, contacts, contexts and
 * context element links. Each method carries FunctionAttribute and ParameterAttribute metadata,
 * passes itself to ExecuteMethodCall through reflection and sends its arguments in declared order.
 * Update procedures return only the procedure's integer return value. Insert procedures also
 * return the new row key through a trailing ref Guid, and delete procedures return a status byte
 * through a trailing ref retMsg; both are read back by position. List and retrieve procedures
 * return ISingleResult sequences of mapped entity types, and the connection belongs to the
 * DataContext base. Warning 1591 (missing XML comments on public members) is suppressed here and
 * restored after the class.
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
		
		/// <summary>
		/// Sends ten nullable arguments to the column update procedure. A null argument goes to the
		/// procedure as SQL NULL rather than being left out, so whether NULL keeps or clears a
		/// stored value is decided inside the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTableColumns_UPDATE")]
		public System.Nullable<int> spl_ConfigTableColumns_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAvailableConfigTableColumnUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAvailableConfigTableColumnUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// ExecuteMethodCall pairs these arguments by position with the ParameterAttribute
			// entries read from GetCurrentMethod. Reordering the argument list without reordering
			// the method's parameters would send values to the wrong procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableColumnUID, nAvailableConfigTableColumnUID, nOrder, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Unboxing into int? gives null when ReturnValue is null and the integer otherwise; a
			// value of any other type would throw InvalidCastException here.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// This delete takes nUpdateUserUID before nUpdateFacilityUID, while the update and insert
		/// methods put facility before user. Both are Guid?, so a positional call with the two
		/// swapped still compiles; named arguments keep them straight.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTables_DELETE")]
		public System.Nullable<int> spl_ConfigTables_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is passed in as well as read back because a ref parameter maps to an
			// input/output procedure parameter, so the caller's incoming value reaches the
			// procedure too.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// GetParameterValue counts zero-based over the method's parameters: nConfigTableUID 0,
			// nUpdateUserUID 1, nUpdateFacilityUID 2, retMsg 3. Inserting a parameter before
			// retMsg would require this index to move with it.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The output parameter and the return value come from the same execution result, so
			// reading both after one call is enough.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes twelve input values plus the ref key last. The from and where clause strings are
		/// declared NVarChar(4000), and the table name and UID column name are declared
		/// NVarChar(128).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTables_INSERT")]
		public System.Nullable<int> spl_ConfigTables_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFromClause", DbType="NVarChar(4000)")] string cFromClause, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWhereClause", DbType="NVarChar(4000)")] string cWhereClause, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUIDColumn", DbType="NVarChar(128)")] string cUIDColumn, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScope", DbType="Int")] System.Nullable<int> nScope, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nConfigTableUID)
		{
			// nConfigTableUID must stay last in this list so that its position matches the index
			// read back on the next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cTableName, cFromClause, cWhereClause, cUIDColumn, nScope, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nConfigTableUID);
			// With thirteen parameters at positions 0 to 12, index 12 is the ref key. The caller's
			// variable is overwritten with whatever the procedure leaves there, null included.
			nConfigTableUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(12)));
			// The key arrives through the ref parameter, so the int returned here is only the
			// procedure's status value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// includeInactive is an int passed straight through; any filtering on it happens in the
		/// procedure, not here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTables_LIST")]
		public ISingleResult<ConfigTable> spl_ConfigTables_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// Only one argument is sent, matching the single declared procedure parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The rows are materialised into ConfigTable by matching result column names to mapped
			// members. An ISingleResult can be enumerated only once, so a caller that needs the
			// rows twice should copy them first, for example with ToList.
			return ((ISingleResult<ConfigTable>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Retrieval by key still yields a sequence rather than one entity. An unknown key gives an
		/// empty sequence, so callers should take FirstOrDefault rather than assume a row.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTables_RETRIEVE")]
		public ISingleResult<ConfigTable> spl_ConfigTables_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableUID)
		{
			// The key is sent as a nullable Guid; a null key goes to the procedure as NULL.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableUID);
			// Same one-pass sequence as the list method; rows are mapped into ConfigTable the same
			// way.
			return ((ISingleResult<ConfigTable>)(result.ReturnValue));
		}
				
		/// <summary>
		/// Takes the key first, then the same editable fields as the insert, then the update audit
		/// pair. Nothing is returned by ref, so the caller keeps the key it passed in.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ConfigTables_UPDATE")]
		public System.Nullable<int> spl_ConfigTables_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nConfigTableUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nConfigTableUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cTableName", DbType="NVarChar(128)")] string cTableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFromClause", DbType="NVarChar(4000)")] string cFromClause, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cWhereClause", DbType="NVarChar(4000)")] string cWhereClause, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cUIDColumn", DbType="NVarChar(128)")] string cUIDColumn, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nScope", DbType="Int")] System.Nullable<int> nScope, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Thirteen arguments in declared order, key first; the order must track the parameter
			// list for the positional mapping.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nConfigTableUID, cTableName, cFromClause, cWhereClause, cUIDColumn, nScope, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns only the procedure's status value; changed rows are not read back, so a
			// fresh retrieve is needed to see stored results.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as the config table delete: key, then user, then facility, then the ref
		/// status byte.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Contacts_DELETE")]
		public System.Nullable<int> spl_Contacts_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg is sent in its current state and then replaced by the procedure's output
			// value.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContactUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is the fourth parameter, retMsg, after nContactUID, nUpdateUserUID and
			// nUpdateFacilityUID.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The int return and retMsg are separate outputs; callers reading only one of them
			// ignore the other.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// The widest insert in this group, at 24 parameters. Most text fields are NVarChar(50),
		/// the two email fields NVarChar(100) and mNotes NVarChar(MAX). The new key comes back
		/// through the final ref nContactUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Contacts_INSERT")]
		public System.Nullable<int> spl_Contacts_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManagerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManagerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFirstName", DbType="NVarChar(50)")] string cFirstName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMiddleName", DbType="NVarChar(50)")] string cMiddleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLastName", DbType="NVarChar(50)")] string cLastName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSuffix", DbType="NVarChar(50)")] string cSuffix, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone1", DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone2", DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExtension", DbType="NVarChar(50)")] string cExtension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFax", DbType="NVarChar(50)")] string cFax, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail1", DbType="NVarChar(100)")] string cEmail1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail2", DbType="NVarChar(100)")] string cEmail2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCellPhone", DbType="NVarChar(50)")] string cCellPhone, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nContactUID)
		{
			// Twenty-four values in declared order. Because most arguments share the types string
			// or Guid?, a misordered edit still compiles and only shows up as data in the wrong
			// columns.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nManagerUID, nUserUID, cFirstName, cMiddleName, cLastName, cSuffix, cDescription, cType, cPhone1, cPhone2, cExtension, cFax, mNotes, cEmail1, cEmail2, cCellPhone, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nContactUID);
			// Positions run 0 to 23 over the 24 parameters, so 23 is nContactUID, the last one.
			nContactUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(23)));
			// The int here is the procedure's return value, not the new key, which is written to
			// nContactUID above.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists contacts; the includeInactive value is interpreted by the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Contacts_LIST")]
		public ISingleResult<Contact> spl_Contacts_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// The single argument lines up with the one ParameterAttribute on this method.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The one-pass sequence is mapped into Contact objects by column name.
			return ((ISingleResult<Contact>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches by nContactUID; a missing key gives an empty sequence rather than null.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Contacts_RETRIEVE")]
		public ISingleResult<Contact> spl_Contacts_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID)
		{
			// The key is forwarded unchanged to the procedure.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContactUID);
			// Enumerate once, or copy the rows before reuse.
			return ((ISingleResult<Contact>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Key first, then the same 23 fields as the insert minus its ref key, ending with the
		/// update audit pair and nImportUID; no output parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Contacts_UPDATE")]
		public System.Nullable<int> spl_Contacts_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContactUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContactUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nManagerUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nManagerUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFirstName", DbType="NVarChar(50)")] string cFirstName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMiddleName", DbType="NVarChar(50)")] string cMiddleName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cLastName", DbType="NVarChar(50)")] string cLastName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cSuffix", DbType="NVarChar(50)")] string cSuffix, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cDescription", DbType="NVarChar(50)")] string cDescription, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cType", DbType="NVarChar(50)")] string cType, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone1", DbType="NVarChar(50)")] string cPhone1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cPhone2", DbType="NVarChar(50)")] string cPhone2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cExtension", DbType="NVarChar(50)")] string cExtension, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cFax", DbType="NVarChar(50)")] string cFax, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="mNotes", DbType="NVarChar(MAX)")] string mNotes, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail1", DbType="NVarChar(100)")] string cEmail1, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cEmail2", DbType="NVarChar(100)")] string cEmail2, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cCellPhone", DbType="NVarChar(50)")] string cCellPhone, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Twenty-four arguments in declared order, with nContactUID leading here whereas it
			// trails in the insert.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContactUID, nManagerUID, nUserUID, cFirstName, cMiddleName, cLastName, cSuffix, cDescription, cType, cPhone1, cPhone2, cExtension, cFax, mNotes, cEmail1, cEmail2, cCellPhone, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Only the return status comes back; the contact as stored must be fetched again
			// through the retrieve method.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a context row with the same user-then-facility order as the other deletes and a
		/// ref status byte.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Context_DELETE")]
		public System.Nullable<int> spl_Context_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// retMsg goes in as an input/output value and is replaced on the next line.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 again addresses retMsg, after nContextUID, nUpdateUserUID and
			// nUpdateFacilityUID.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// Returns the procedure's status value, null if none is reported.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Ten parameters: two NVarChar(50) strings, four int flags, the add audit pair, nImportUID
		/// and the ref key.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Context_INSERT")]
		public System.Nullable<int> spl_Context_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(50)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nContextUID)
		{
			// nContextUID stays last so that its position matches the output index read next.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), cContext, cMode, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nContextUID);
			// Ten parameters occupy positions 0 to 9, so 9 reads back nContextUID.
			nContextUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
			// Status only; the new key is already in nContextUID.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists contexts through the same includeInactive pass-through as the other list methods.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Context_LIST")]
		public ISingleResult<Context> spl_Context_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// One argument, one declared parameter.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// Rows are mapped into Context objects and can be enumerated a single time.
			return ((ISingleResult<Context>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fetches one context by key, delivered as a possibly empty sequence.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Context_RETRIEVE")]
		public ISingleResult<Context> spl_Context_RETRIEVE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextUID)
		{
			// The key is forwarded as given, NULL if null.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextUID);
			// Take the first element or check for none; the sequence does not throw on zero rows.
			return ((ISingleResult<Context>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Key first, then cContext and cMode, the four int flags, the update audit pair and
		/// nImportUID.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_Context_UPDATE")]
		public System.Nullable<int> spl_Context_UPDATE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cContext", DbType="NVarChar(50)")] string cContext, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cMode", DbType="NVarChar(50)")] string cMode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID)
		{
			// Ten arguments in declared order; none are read back after the call.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextUID, cContext, cMode, lActive, lDeleted, lApproved, lAdded, nUpdateFacilityUID, nUpdateUserUID, nImportUID);
			// Returns only the status value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Deletes a context element link with the same argument layout as the other deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElementLink_DELETE")]
		public System.Nullable<int> spl_ContextElementLink_DELETE([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementLinkUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementLinkUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nUpdateFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nUpdateFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="retMsg", DbType="TinyInt")] ref System.Nullable<byte> retMsg)
		{
			// The status byte is sent in before being overwritten by the procedure's output.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextElementLinkUID, nUpdateUserUID, nUpdateFacilityUID, retMsg);
			// Index 3 is retMsg, the fourth parameter.
			retMsg = ((System.Nullable<byte>)(result.GetParameterValue(3)));
			// The return value is independent of retMsg and may be null.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Fifteen parameters. Besides the two linked keys it carries cOperator, nOrder, lHidden,
		/// nActivation and lDefault ahead of the shared flag and audit fields, with the ref link
		/// key last.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElementLink_INSERT")]
		public System.Nullable<int> spl_ContextElementLink_INSERT([global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nContextElementUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="cOperator", DbType="NVarChar(50)")] string cOperator, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nOrder", DbType="Int")] System.Nullable<int> nOrder, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lHidden", DbType="Int")] System.Nullable<int> lHidden, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nActivation", DbType="Int")] System.Nullable<int> nActivation, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDefault", DbType="Int")] System.Nullable<int> lDefault, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lActive", DbType="Int")] System.Nullable<int> lActive, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lDeleted", DbType="Int")] System.Nullable<int> lDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lApproved", DbType="Int")] System.Nullable<int> lApproved, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="lAdded", DbType="Int")] System.Nullable<int> lAdded, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddFacilityUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddFacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nAddUserUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nAddUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nImportUID", DbType="UniqueIdentifier")] System.Nullable<System.Guid> nImportUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="nContextElementLinkUID", DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> nContextElementLinkUID)
		{
			// Fifteen values in declared order; several adjacent int? arguments mean a swapped
			// pair compiles without complaint.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), nContextUID, nContextElementUID, cOperator, nOrder, lHidden, nActivation, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, nContextElementLinkUID);
			// Positions 0 to 14 over fifteen parameters put nContextElementLinkUID at index 14.
			nContextElementLinkUID = ((System.Nullable<System.Guid>)(result.GetParameterValue(14)));
			// The new link key is in the ref parameter; this is only the procedure's return value.
			return ((System.Nullable<int>)(result.ReturnValue));
		}
		
		/// <summary>
		/// Lists context element links, passing includeInactive straight to the procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.spl_ContextElementLink_LIST")]
		public ISingleResult<ContextElementLink> spl_ContextElementLink_LIST([global::System.Data.Linq.Mapping.ParameterAttribute(Name="includeInactive", DbType="Int")] System.Nullable<int> includeInactive)
		{
			// One argument, matched to the single ParameterAttribute.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), includeInactive);
			// The result is a one-pass sequence of ContextElementLink rows mapped by column name;
			// copy it before enumerating again.
			return ((ISingleResult<ContextElementLink>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591

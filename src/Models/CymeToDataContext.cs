/*
 * Exposes the metteam database through LINQ to SQL with one DataContext subclass. Its Table<T>
 * properties each return the table for one mapped entity type, and its methods call stored
 * procedures and functions by reflecting over their own attributes. A static connection string is
 * read lazily from configuration unless a caller sets it first, and every instance built with the
 * parameterless constructor shares it. Queries built on the tables run only when enumerated.
 * Inserts and deletes queue in the context's change tracker until SubmitChanges writes them, and
 * procedure wrappers copy output parameters back into their ref arguments after each call.
 */
using System;
using System.Data;
using System.Reflection;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Configuration;

namespace bravator.Models
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="metteam")]
	public partial class CymeToDataContext : System.Data.Linq.DataContext {
        /// <summary>
        /// Static, so one cached value serves every context in the process; null or empty means
        /// nothing has been loaded or assigned yet.
        /// </summary>
        private static String connectionString = null;
        /// <summary>
        /// The getter loads lazily: the first read with no value pulls the MetTrack_Dev entry from
        /// the application's configuration and keeps it. A caller needing another database can
        /// assign a string before building contexts, and later parameterless contexts use that
        /// value instead.
        /// </summary>
        public static String ConnectionString { get
            {
                // Null and empty both count as unset, so assigning either makes the next read go
                // back to configuration. Configuration must contain an entry named MetTrack_Dev;
                // if it does not, the indexer yields null and reading its ConnectionString throws.
                if (string.IsNullOrEmpty(connectionString))
                    connectionString = ConfigurationManager.ConnectionStrings["MetTrack_Dev"].ConnectionString;
                return connectionString;
            }
            // Assigning affects only contexts created afterwards; a context already built keeps
            // the SqlConnection it was given.
            set  { connectionString = value;} }
        /// <summary>
        /// Builds a fresh SqlConnection from the shared static string and pairs it with the
        /// mappingSource member, so each context owns its own connection object even though all of
        /// them share one string.
        /// </summary>
        public CymeToDataContext() : base(new Microsoft.Data.SqlClient.SqlConnection(ConnectionString), mappingSource) { }
        /// <summary>
        /// Wraps an explicit connection string in a Microsoft.Data.SqlClient connection without
        /// touching the shared static value, so one context can target another database while
        /// others keep the default.
        /// </summary>
        public CymeToDataContext(string connection) : base(new Microsoft.Data.SqlClient.SqlConnection(connection), mappingSource) { }
        /// <summary>
        /// Takes any ADO.NET connection as given; DataContext opens it when a command needs it and,
        /// if it started closed, closes it again afterwards.
        /// </summary>
        public CymeToDataContext(IDbConnection connection) : base(connection, mappingSource) { }
        /// <summary>
        /// Here the mappingSource parameter shadows the member of the same name, so the caller's
        /// mapping, not the default one, reaches the base constructor.
        /// </summary>
        public CymeToDataContext(string connection, MappingSource mappingSource) : base(new Microsoft.Data.SqlClient.SqlConnection(connection), mappingSource) { }
        /// <summary>
        /// Caller supplies both connection and mapping; this overload only passes them through,
        /// which suits callers that already manage an open connection or transaction.
        /// </summary>
        public CymeToDataContext(IDbConnection connection, MappingSource mappingSource) : base(connection, mappingSource) { }
        #region Data lookups

        /// <summary>
        /// Each table property follows this shape. GetTable&lt;T&gt; returns the Table&lt;T&gt; for
        /// entity type T on this context, and its mapping comes from T's attributes or the mapping
        /// source, not from the property name. Reading the property runs no SQL; a query runs only
        /// when its result is enumerated, for example Accounts.Where(...).ToList().
        /// </summary>
        public Table<Models.Account> Accounts {
            get {
                return this.GetTable<Models.Account>();
            }
        }

        /// <summary>
        /// Reading a table property repeatedly is cheap: DataContext keeps one Table&lt;T&gt; per
        /// entity type, so two reads return the same object.
        /// </summary>
        public Table<Models.Accreditation> Accreditations {
            get
            {
                return this.GetTable<Models.Accreditation>();
            }
        }

        /// <summary>
        /// Rows fetched here are tracked by identity when the type has a primary key and tracking
        /// is on, so two queries returning the same key give back the same AlertEvent instance.
        /// </summary>
        public Table<Models.AlertEvent> AlertEvents {
            get {
                return this.GetTable<Models.AlertEvent>();
            }
        }


        public Table<Models.AlertParameter> AlertParameters {
            get {
                return this.GetTable<Models.AlertParameter>();
            }
        }

        public Table<Models.AlertRecipient> AlertRecipients {
            get {
                return this.GetTable<Models.AlertRecipient>();
            }
        }

        /// <summary>
        /// InsertOnSubmit and DeleteOnSubmit on this table only queue work; nothing reaches the
        /// database until SubmitChanges is called on this same context.
        /// </summary>
        public Table<Models.Alert> Alerts
        {
            get
            {
                return this.GetTable<Models.Alert>();
            }
        }

        /// <summary>
        /// Property names do not follow one pattern (AssetEx is singular, AssetServices plural),
        /// and callers reach each table by its property name, so renaming one breaks every caller
        /// using it.
        /// </summary>
        public Table<Models.AssetEx> AssetEx {
            get {
                return this.GetTable<Models.AssetEx>();
            }
        }

        public Table<Models.AssetLog> AssetLog {
            get {
                return this.GetTable<Models.AssetLog>();
            }
        }

        public Table<Models.AssetService> AssetServices {
            get {
                return this.GetTable<Models.AssetService>();
            }
        }

        public Table<Models.AuditLink> AuditLink {
            get {
                return this.GetTable<Models.AuditLink>();
            }
        }

        public Table<Models.AvailableComboData> AvailableComboData {
            get {
                return this.GetTable<Models.AvailableComboData>();
            }
        }

        /// <summary>
        /// AvailableConfigTableColumns and ConfigTableColumns return distinct entity types, so
        /// objects loaded through one are never the tracked objects of the other.
        /// </summary>
        public Table<Models.AvailableConfigTableColumn> AvailableConfigTableColumns {
            get
            {
                return this.GetTable<Models.AvailableConfigTableColumn>();
            }
        }

        public Table<Models.Calendar> Calendar {
            get {
                return this.GetTable<Models.Calendar>();
            }
        }

        public Table<Models.CallSheetAccreditationLink> CallSheetAccreditationLink {
            get {
                return this.GetTable<Models.CallSheetAccreditationLink>();
            }
        }

        public Table<Models.CallSheetAttribute> CallSheetAttributes {
            get {
                return this.GetTable<Models.CallSheetAttribute>();
            }
        }

        public Table<Models.CallSheetEx> CallSheetEx {
            get {
                return this.GetTable<Models.CallSheetEx>();
            }
        }

        public Table<Models.CallSheetPartsLink> CallSheetPartsLink {
            get {
                return this.GetTable<Models.CallSheetPartsLink>();
            }
        }

public Table<Models.CallSheetReading> CallSheetReadings {
            get {
                return this.GetTable<Models.CallSheetReading>();
            }
        }

public Table<Models.CallSheetResultEx> CallSheetResultEx {
            get {
                return this.GetTable<Models.CallSheetResultEx>();
            }
        }

        public Table<Models.CallSheetResult> CallSheetResults {
            get
            {
                return this.GetTable<Models.CallSheetResult>();
            }
        }

        public Table<Models.CallSheetStandardLink> CallSheetStandardLink {
            get {
                return this.GetTable<Models.CallSheetStandardLink>();
            }
        }

        public Table<Models.Category> Category {
            get {
                return this.GetTable<Models.Category>();
            }
        }

        public Table<Models.ComboData> ComboData {
            get {
                return this.GetTable<Models.ComboData>();
            }
        }

        public Table<Models.ComboDataLink> ComboDataLink {
            get {
                return this.GetTable<Models.ComboDataLink>();
            }
        }

        public Table<Models.ConfigTableColumn> ConfigTableColumns {
            get
            {
                return this.GetTable<Models.ConfigTableColumn>();
            }
        }

        public Table<Models.ConfigTable> ConfigTables {
            get {
                return this.GetTable<Models.ConfigTable>();
            }
        }

        public Table<Models.Contact> Contacts {
            get
            {
                return this.GetTable<Models.Contact>();
            }
        }

        public Table<Models.Context> Context {
            get
            {
                return this.GetTable<Models.Context>();
            }
        }

        public Table<Models.ContextElementLink> ContextElementLink {
            get {
                return this.GetTable<Models.ContextElementLink>();
            }
        }

        public Table<Models.ContextElement> ContextElements {
            get
            {
                return this.GetTable<Models.ContextElement>();
            }
        }

        public Table<Models.DataCheckSQL> DataCheckSQL {
            get
            {
                return this.GetTable<Models.DataCheckSQL>();
            }
        }

        public Table<Models.DataToolLog> DataToolLogs
        {
            get
            {
                return this.GetTable<Models.DataToolLog>();
            }
        }

        public Table<Models.EstimateItem> EstimateItems {
            get
            {
                return this.GetTable<Models.EstimateItem>();
            }
        }

        /// <summary>
        /// Estimates and EstimateItems go through the same context, so rows read from both share
        /// one connection and one change tracker, and a single SubmitChanges writes pending changes
        /// to both.
        /// </summary>
        public Table<Models.Estimate> Estimates {
            get {
                return this.GetTable<Models.Estimate>();
            }
        }

        public Table<Models.ExDef> ExDef
        {
            get
            {
                return this.GetTable<Models.ExDef>();
            }
        }

        public Table<Models.FacilityContactLink> FacilityContactLink {
            get {
                return this.GetTable<Models.FacilityContactLink>();
            }
        }

        public Table<Models.FacilityFile> FacilityFiles
        {
            get
            {
                return this.GetTable<Models.FacilityFile>();
            }
        }

        public Table<Models.FacilityJobLink> FacilityJobLink
        {
            get
            {
                return this.GetTable<Models.FacilityJobLink>();
            }
        }

        public Table<Models.FacilityUserLink> FacilityUserLink
        {
            get
            {
                return this.GetTable<Models.FacilityUserLink>();
            }
        }

        public Table<Models.Format> Formats
        {
            get
            {
                return this.GetTable<Models.Format>();
            }
        }

        public Table<Models.Help> Help
        {
            get
            {
                return this.GetTable<Models.Help>();
            }
        }

        public Table<Models.HelpNode> HelpNode
        {
            get
            {
                return this.GetTable<Models.HelpNode>();
            }
        }

        public Table<Models.ImportDefault> ImportDefaults
        {
            get
            {
                return this.GetTable<Models.ImportDefault>();
            }
        }

        public Table<Models.ImportDefinitionField> ImportDefinitionFields
        {
            get
            {
                return this.GetTable<Models.ImportDefinitionField>();
            }
        }

        public Table<Models.ImportDefinition> ImportDefinitions
        {
            get
            {
                return this.GetTable<Models.ImportDefinition>();
            }
        }

        public Table<Models.ImportLog> ImportLogs
        {
            get
            {
                return this.GetTable<Models.ImportLog>();
            }
        }

        public Table<Models.InvoiceItemDetail> InvoiceItemDetails {
            get {
                return this.GetTable<Models.InvoiceItemDetail>();
            }
        }

        public Table<Models.InvoiceItem> InvoiceItems {
            get {
                return this.GetTable<Models.InvoiceItem>();
            }
        }

        /// <summary>
        /// A Table&lt;T&gt; handed out here is tied to this context's lifetime; querying it after
        /// the context is disposed throws ObjectDisposedException.
        /// </summary>
        public Table<Models.Invoice> Invoices {
            get {
                return this.GetTable<Models.Invoice>();
            }
        }

        public Table<Models.JobNumberFile> JobNumberFiles
        {
            get
            {
                return this.GetTable<Models.JobNumberFile>();
            }
        }

        public Table<Models.JobNumber> JobNumbers {
            get {
                return this.GetTable<Models.JobNumber>();
            }
        }

        public Table<Models.Labor> Labor {
            get {
                return this.GetTable<Models.Labor>();
            }
        }

        public Table<Models.License> Licenses {
            get
            {
                return this.GetTable<Models.License>();
            }
        }

        public Table<Models.ManualTemplate> ManualTemplates {
            get {
                return this.GetTable<Models.ManualTemplate>();
            }
        }
            
        public Table<Models.PackageHistory> PackageHistory
        {
            get
            {
                return this.GetTable<Models.PackageHistory>();
            }
        }
        public Table<Models.PackageTable> PackageTables {
            get {
                return this.GetTable<Models.PackageTable>();

            }
        }

        public Table<Models.PartEx> PartEx {
            get {
                return this.GetTable<Models.PartEx>();
            }
        }

        public Table<Models.PartFile> PartFiles
        {
            get
            {
                return this.GetTable<Models.PartFile>();
            }
        }

        public Table<Models.PointAmbient> PointAmbients {
            get {
                return this.GetTable<Models.PointAmbient>();
            }
        }

        public Table<Models.PointExLogical> PointExLogicals
        {
            get
            {
                return this.GetTable<Models.PointExLogical>();
            }
        }

        public Table<Models.PointExNumeric> PointExNumerics {
            get {
                return this.GetTable<Models.PointExNumeric>();
            }
        }

        public Table<Models.PointExString> PointExStrings {
            get {
                return this.GetTable<Models.PointExString>();
            }
        }

        public Table<Models.PointReading> PointReadings {
            get {
                return this.GetTable<Models.PointReading>();
            }
        }

        public Table<Models.Point> Points {
            get {
                return this.GetTable<Models.Point>();
            }
        }

        public Table<Models.PointStandardReading> PointStandardReadings {
            get {
                return this.GetTable<Models.PointStandardReading>();
            }
        }

        public Table<Models.PointStandard> PointStandards {
            get {
                return this.GetTable<Models.PointStandard>();
            }
        }

        public Table<Models.PointStatistic> PointStatistics {
            get {
                return this.GetTable<Models.PointStatistic>();
            }
        }

        public Table<Models.PointTolerance> PointTolerances {
            get {
                return this.GetTable<Models.PointTolerance>();
            }
        }

        public Table<Models.PointUncertainty> PointUncertainties {
            get {
                return this.GetTable<Models.PointUncertainty>();
            }
        }

        public Table<Models.Pricing> Pricing {
            get
            {
                return this.GetTable<Models.Pricing>();
            }
        }

        public Table<Models.ProblemReportEx> ProblemReportEx {
            get {
                return this.GetTable<Models.ProblemReportEx>();
            }
        }

        public Table<Models.ProblemReportFile> ProblemReportFiles
        {
            get
            {
                return this.GetTable<Models.ProblemReportFile>();
            }
        }

        public Table<Models.ProcedureEx> ProcedureEx {
            get {
                return this.GetTable<Models.ProcedureEx>();
            }
        }

        public Table<Models.ProcedureFile> ProcedureFiles {
            get {
                return this.GetTable<Models.ProcedureFile>();
            }
        }

        public Table<Models.ProcedurePartDefault> ProcedurePartDefaults {
            get {
                return this.GetTable<Models.ProcedurePartDefault>();
            }
        }

        public Table<Models.ProcedureStandard> ProcedureStandards {
            get {
                return this.GetTable<Models.ProcedureStandard>();
            }
        }

        public Table<Models.QuickNote> QuickNotes {
            get {
                return this.GetTable<Models.QuickNote>();
            }
        }

        public Table<Models.SecurityGroupFieldLink> SecurityGroupFieldLinks {
            get {
                return this.GetTable<Models.SecurityGroupFieldLink>();
            }
        }

        public Table<Models.SecurityGroupMember> SecurityGroupMembers {
            get {
                return this.GetTable<Models.SecurityGroupMember>();
            }
        }

        public Table<Models.SecurityGroup> SecurityGroups {
            get {
                return this.GetTable<Models.SecurityGroup>();
            }
        }

        public Table<Models.Shipment> Shipments {
            get {
                return this.GetTable<Models.Shipment>();
            }
        }

        public Table<Models.SubCategory> SubCategory {
            get {
                return this.GetTable<Models.SubCategory>();
            }
        }

        /// <summary>
        /// A tracked object is not overwritten by a later query that returns the same row, so
        /// values changed in the database by others stay invisible to a long-lived context until
        /// Refresh is called.
        /// </summary>
        public Table<Models.SystemCounter> SystemCounters {
            get {
                return this.GetTable<Models.SystemCounter>();
            }
        }

        public Table<Models.SystemDefault> SystemDefaults {
            get {
                return this.GetTable<Models.SystemDefault>();
            }
        }

        public Table<Models.TemplateItem> TemplateItems {
            get {
                return this.GetTable<Models.TemplateItem>();
            }
        }

        public Table<Models.ToolAssignmentEx> ToolAssignmentEx {
            get {
                return this.GetTable<Models.ToolAssignmentEx>();
            }
        }

        public Table<Models.ToolAssignmentFile> ToolAssignmentFiles
        {
            get
            {
                return this.GetTable<Models.ToolAssignmentFile>();
            }
        }

        public Table<Models.ToolAssignment> ToolAssignments {
            get {
                return this.GetTable<Models.ToolAssignment>();
            }
        }

        public Table<Models.TypeFile> TypeFiles
        {
            get
            {
                return this.GetTable<Models.TypeFile>();
            }
        }

        public Table<Models.TypeProcedureDefault> TypeProcedureDefaults {
            get {
                return this.GetTable<Models.TypeProcedureDefault>();
            }
        }

        public Table<Models.TypesEx> TypesEx {
            get {
                return this.GetTable<Models.TypesEx>();
            }
        }

        public Table<Models.UCIData> UCIData {
            get {
                return this.GetTable<Models.UCIData>();
            }
        }

        public Table<Models.Unit> Units {
            get {
                return this.GetTable<Models.Unit>();
            }
        }

        public Table<Models.UserPreference> UserPreferences {
            get {
                return this.GetTable<Models.UserPreference>();
            }
        }

        /// <summary>
        /// DataContext is not thread-safe: threads may share the static connection string, but each
        /// should build its own context rather than share one.
        /// </summary>
        public Table<Models.User> Users {
            get {
                return this.GetTable<Models.User>();
            }
        }

        public Table<Models.Validation> Validations {
            get {
                return this.GetTable<Models.Validation>();
            }
        }

        public Table<Models.Workstation> Workstations {
            get
            {
                return this.GetTable<Models.Workstation>();
            }
        }

        public Table<Models.AlertParameterSheet> AlertParameterSheet {
            get {
                return this.GetTable<Models.AlertParameterSheet>();
            }
        }

        /// <summary>
        /// vw_Assets and Assets further down return different entity types, so a row loaded through
        /// one is a separate tracked object from a row loaded through the other, even when their
        /// key values match.
        /// </summary>
        public Table<Models.vw_Asset> vw_Assets {
            get {
                return this.GetTable<Models.vw_Asset>();
            }
        }

        public Table<Models.vw_AssetsWithService> vw_AssetsWithServices {
            get {
                return this.GetTable<Models.vw_AssetsWithService>();
            }
        }

        public Table<Models.vw_CallSheetReading> vw_CallSheetReadings {
            get {
                return this.GetTable<Models.vw_CallSheetReading>();
            }
        }

        public Table<Models.vw_CallSheetResultEx> vw_CallSheetResultEx {
            get {
                return this.GetTable<Models.vw_CallSheetResultEx>();
            }
        }

        public Table<Models.vw_ConfigTableColumn> vw_ConfigTableColumns {
            get {
                return this.GetTable<Models.vw_ConfigTableColumn>();
            }
        }

        public Table<Models.vw_DataToolDelWIP> vw_DataToolDelWIP {
            get {
                return this.GetTable<Models.vw_DataToolDelWIP>();
            }
        }

        public Table<Models.vw_DataToolDupsWIPLabel> vw_DataToolDupsWIPLabels {
            get {
                return this.GetTable<Models.vw_DataToolDupsWIPLabel>();
            }
        }

        public Table<Models.vw_PointExNumeric> vw_PointExNumerics {
            get {
                return this.GetTable<Models.vw_PointExNumeric>();
            }
        }

        public Table<Models.vw_PointReading> vw_PointReadings {
            get {
                return this.GetTable<Models.vw_PointReading>();
            }
        }

        public Table<Models.vw_PointStatistic> vw_PointStatistics {
            get {
                return this.GetTable<Models.vw_PointStatistic>();
            }
        }

        public Table<Models.vw_PointUncertainty> vw_PointUncertainties {
            get {
                return this.GetTable<Models.vw_PointUncertainty>();
            }
        }

        public Table<Models.vw_PointTolerance> vw_PointTolerances {
            get {
                return this.GetTable<Models.vw_PointTolerance>();
            }
        }

        public Table<Models.vw_Point> vw_Points {
            get {
                return this.GetTable<Models.vw_Point>();
            }
        }

        public Table<Models.vw_ToolAssignment> vw_ToolAssignments {
            get {
                return this.GetTable<Models.vw_ToolAssignment>();
            }
        }

        public Table<Models.vw_Type> vw_Types {
            get {
                return this.GetTable<Models.vw_Type>();
            }
        }

        /// <summary>
        /// SubmitChanges writes pending changes for every table of this context together, inside
        /// one transaction when the caller supplies none, so a failure in one table rolls back the
        /// rest.
        /// </summary>
        public Table<Models.Security> Security {
            get {
                return this.GetTable<Models.Security>();
            }
        }

        public Table<Models.vw_DataToolConflictWIP> vw_DataToolConflictWIP {
            get {
                return this.GetTable<Models.vw_DataToolConflictWIP>();
            }
        }
        public Table<Models.vw_DataToolDupsWIP> vw_DataToolDupsWIP {
            get {
                return this.GetTable<Models.vw_DataToolDupsWIP>();
            }
        }

        public Table<Models.ConfigFile> ConfigFiles
        {
            get
            {
                return this.GetTable<Models.ConfigFile>();
            }
        }

        public Table<Models.Translation> Translations
        {
            get
            {
                return this.GetTable<Models.Translation>();
            }
        }

        public Table<Models.vw_FileMd5> vw_FileMd5 {
            get
            {
                return this.GetTable<Models.vw_FileMd5>();
            }
        }
        #endregion
        #region Full Table Mappings
        /// <summary>
        /// The source regions only group the properties; they change nothing about mapping or
        /// behaviour, and a property moved between regions works the same.
        /// </summary>
        public Table<Models.Address> Addresses {
            get {
                return this.GetTable<Models.Address>();
            }
        }

        public Table<Models.FacilityEx> FacilityEX {
            get {
                return this.GetTable<Models.FacilityEx>();
            }
        }

        /// <summary>
        /// Models.Type is the entity type from this namespace, not System.Type, even though using
        /// System is in scope; keep the qualification if the class ever moves out of this
        /// namespace.
        /// </summary>
        public Table<Models.Type> Types {
            get {
                return this.GetTable<Models.Type>();
            }
        }

        public Table<Models.ManualTemplateRow> ManualTemplateRows
        {
            get
            {
                return this.GetTable<Models.ManualTemplateRow>();
            }
        }

        public Table<Models.ShipmentItem> ShipmentItems {
            get {
                return this.GetTable<Models.ShipmentItem>();
            }
        }
  
        public Table<Models.Import> Imports
        {
            get
            {
                return this.GetTable<Models.Import>();
            }
        }

        public Table<Models.ImportSetup> ImportSetups {
            get {
                return this.GetTable<Models.ImportSetup>();
            }
        }

        public Table<Models.Server> Servers {
            get {
                return this.GetTable<Models.Server>();
            }
        }

        public Table<Models.CallSheetFile> CallSheetFiles
        {
            get
            {
                return this.GetTable<Models.CallSheetFile>();
            }
        }

        public Table<Models.AssetFile> AssetFiles
        {
            get
            {
                return this.GetTable<Models.AssetFile>();
            }
        }

        public Table<Models.ManualTemplateRowTolerance> ManualTemplateRowTolerances
        {
            get
            {
                return this.GetTable<Models.ManualTemplateRowTolerance>();
            }
        }

        /// <summary>
        /// Models.File is the entity type, kept apart by name from System.IO.File, which is not
        /// imported in this file.
        /// </summary>
        public Table<Models.File> Files
        {
            get
            {
                return this.GetTable<Models.File>();
            }
        }

        public Table<Models.Procedure> Procedures
        {
            get
            {
                return this.GetTable<Models.Procedure>();
            }
        }

        public Table<Models.ConfiguredInstrumentsWip> ConfiguredInstrumentsWip
        {
            get
            {
                return this.GetTable<Models.ConfiguredInstrumentsWip>();
            }
        }

        public Table<Models.CallSheetResultStandardLink> CallSheetResultStandardLink
        {
            get
            {
                return this.GetTable<Models.CallSheetResultStandardLink>();
            }
        }

        public Table<Models.ProblemReport> ProblemReports
        {
            get
            {
                return this.GetTable<Models.ProblemReport>();
            }
        }

        public Table<Models.Asset> Assets
        {
            get
            {
                return this.GetTable<Models.Asset>();
            }
        }

        public Table<Models.vw_ExtendedDataDetail> vw_ExtendedDataDetails
        {
            get
            {
                return this.GetTable<Models.vw_ExtendedDataDetail>();
            }
        }

        public Table<Models.TypePartsLink> TypePartsLink
        {
            get
            {
                return this.GetTable<Models.TypePartsLink>();
            }
        }

        #endregion
        #region Prompts and Alerts

        /// <summary>
        /// These one-line accessors behave exactly like the multi-line ones above; each still
        /// returns GetTable&lt;T&gt; for its type.
        /// </summary>
        public Table<Models.PromptColumn> PromptColumns
        {
            get {return this.GetTable<Models.PromptColumn>();}
        }
        public Table<Models.PromptField> PromptFields
        {
            get { return this.GetTable<Models.PromptField>(); }
        }
        public Table<Models.Prompt> Prompts
        {
            get { return this.GetTable<Models.Prompt>(); }
        }
        public Table<Models.PromptTable> PromptTables
        {
            get { return this.GetTable<Models.PromptTable>(); }
        }
        public Table<Models.PromptType> PromptTypes
        {
            get { return this.GetTable<Models.PromptType>(); }
        }

        public Table<Models.AlertEngineConfig> AlertEngineConfig
        {
            get
            {
                return this.GetTable<Models.AlertEngineConfig>();
            }
        }

        #endregion
        #region TMGR Table Mappings
        public Table<Models.Facility> Facilities
        {
            get
            {
                return this.GetTable<Models.Facility>();
            }
        }

        public Table<Models.LicenseUsageHistory> LicenseUsageHistory
        {
            get
            {
                return this.GetTable<Models.LicenseUsageHistory>();
            }
        }

        /// <summary>
        /// From here on, type names appear without the Models. prefix; lookup starts in
        /// bravator.Models, the class's own namespace, so they reach the same place as the
        /// qualified names.
        /// </summary>
        public Table<MobileConfig> MobileConfig
        {
            get { return this.GetTable<MobileConfig>(); }
        }

        public Table<ServiceType> ServiceTypes
        {
            get
            {
                return this.GetTable<ServiceType>();
            }
        }

        public Table<CallSheetLog> CallSheetLog
        {
            get { return this.GetTable<CallSheetLog>(); }
        }

        /// <summary>
        /// ApiTokens and vw_ApiTokens return different types, so their objects are tracked
        /// independently, and changing one does not alter an already loaded object of the other.
        /// </summary>
        public Table<ApiToken> ApiTokens
        {
            get { return this.GetTable<ApiToken>(); }
        }

        public Table<vw_ApiToken> vw_ApiTokens
        {
            get { return this.GetTable<vw_ApiToken>(); }
        }

        public Table<CallSheet> CallSheets
        {
            get { return this.GetTable<CallSheet>(); }
        }

        public Table<vw_CallSheet> vw_CallSheets
        {
            get { return this.GetTable<vw_CallSheet>(); }
        }

        public Table<Part> Parts
        {
            get { return this.GetTable<Part>(); }
        }

        #endregion
        #region Function Mappings

        /// <summary>
        /// IsComposable marks this as a database function that LINQ to SQL can also translate when
        /// it is used inside a query. ExecuteMethodCall reads the Function and Parameter attributes
        /// from the MethodInfo it is given, so the argument order passed below must match this
        /// parameter list.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.mvcGetUID", IsComposable = true)]
        public global::System.Nullable<decimal> mvcGetUID([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TableName", DbType = "VarChar(50)")] string tableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "Location", DbType = "VarChar(50)")] string location, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ShortNumber", DbType = "Bit")] global::System.Nullable<bool> shortNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RecordID", DbType = "Decimal(18,0)")] ref global::System.Nullable<decimal> recordID) {
            // GetCurrentMethod must run inside this very method because it yields this method's
            // MethodInfo, whose attributes drive the call; moving it into a shared helper would
            // hand over the helper's attributes instead.
            global::System.Data.Linq.IExecuteResult result = this.ExecuteMethodCall(this, ((global::System.Reflection.MethodInfo)(global::System.Reflection.MethodInfo.GetCurrentMethod())), tableName, location, shortNumber, recordID);
            // Output is read back by zero-based argument position: tableName 0, location 1,
            // shortNumber 2, recordID 3. Reordering the parameters without changing this index
            // copies the wrong value into recordID.
            recordID = ((global::System.Nullable<decimal>)(result.GetParameterValue(3)));
            // The function's own result, cast to a nullable decimal so a database NULL comes back
            // as null.
            return ((global::System.Nullable<decimal>)(result.ReturnValue));
        }

        /// <summary>
        /// Rows are mapped onto GetSearchColumnsForTableResult by column name, and the returned
        /// ISingleResult can be enumerated only once, so callers that need the rows twice should
        /// materialise them with ToList first.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.GetSearchColumnsForTable")]
        public ISingleResult<GetSearchColumnsForTableResult> GetSearchColumnsForTable([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TableName", DbType = "nvarchar(128)")] string TableName) {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), TableName);
            return ((ISingleResult<GetSearchColumnsForTableResult>)(result.ReturnValue));
        }

        /// <summary>
        /// Ten arguments go in declared order. The key travels as text alongside
        /// IsPrimaryKeyString, and UpdateTime is also sent as varchar(50), so callers format the
        /// time as a string themselves.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_CheckAndDelete")]
        public global::System.Nullable<int> sp_CheckAndDelete([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "MarkDeleted", DbType = "bit")] global::System.Nullable<bool> MarkDeleted, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TableName", DbType = "varchar(50)")] string TableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "PrimaryKeyValue", DbType = "varchar(50)")] string PrimaryKeyValue, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "IsPrimaryKeyString", DbType = "bit")] global::System.Nullable<bool> IsPrimaryKeyString, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TableExceptions", DbType = "varchar(200)")] string TableExceptions, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "ExceptDeletions", DbType = "bit")] global::System.Nullable<bool> ExceptDeletions, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "FacilityUID", DbType = "varchar(50)")] string FacilityUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "UpdateUserUID", DbType = "varchar(50)")] string UpdateUserUID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "UpdateTime", DbType = "varchar(50)")] string UpdateTime, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "RetMsg", DbType = "tinyint")] ref global::System.Nullable<byte> RetMsg) {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), MarkDeleted, TableName, PrimaryKeyValue, IsPrimaryKeyString, TableExceptions, ExceptDeletions, FacilityUID, UpdateUserUID, UpdateTime, RetMsg);
            // RetMsg is the tenth argument, index 9 with MarkDeleted at 0, so its output tinyint
            // is copied into the caller's ref variable after the call.
            RetMsg = ((global::System.Nullable<byte>)(result.GetParameterValue(9)));
            // The procedure's integer return code, which comes back separately from the RetMsg
            // output.
            return ((global::System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// cmode is char(6) and sep char(1), both fixed-length, so SQL Server pads shorter values
        /// with spaces. There is no output parameter, so only the return code comes back.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_Export_Or_import_Table")]
        public global::System.Nullable<int> sp_Export_Or_import_Table([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "dbName", DbType = "varchar(30)")] string dbName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "tbName", DbType = "varchar(30)")] string tbName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "filePath", DbType = "varchar(80)")] string filePath, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "cmode", DbType = "char(6)")] string cmode, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "sep", DbType = "char(1)")] string sep, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "usr", DbType = "varchar(30)")] string usr, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "pwd", DbType = "varchar(30)")] string pwd) {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), dbName, tbName, filePath, cmode, sep, usr, pwd);
            return ((global::System.Nullable<int>)(result.ReturnValue));
        }

        /// <summary>
        /// Four varchar(100) inputs and no ref parameters; the only thing this method reports to
        /// its caller is the procedure's return code.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.sp_Generate_Excel_With_Columns")]
        public global::System.Nullable<int> sp_Generate_Excel_With_Columns([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "db_name", DbType = "varchar(100)")] string db_name, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "table_name", DbType = "varchar(100)")] string table_name, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "file_name", DbType = "varchar(100)")] string file_name, [global::System.Data.Linq.Mapping.ParameterAttribute(Name = "connection_info", DbType = "varchar(100)")] string connection_info)
        {
            IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), db_name, table_name, file_name, connection_info);
            return ((global::System.Nullable<int>)(result.ReturnValue));
        }
        
        /// <summary>
        /// Same shape as GetSearchColumnsForTable: one table name in and a once-only ISingleResult
        /// out, whose rows map onto GetGridHeadersResult by column name.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.GetGridHeaders")]
        public ISingleResult<GetGridHeadersResult> GetGridHeaders([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TableName", DbType = "nvarchar(128)")] string TableName) {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), TableName);
			return ((ISingleResult<GetGridHeadersResult>)(result.ReturnValue));
		}

        /// <summary>
        /// Unlike mvcGetUID, this is mapped as a plain stored procedure, not composable, so it
        /// cannot appear inside a translated query. It hands RetUID back as a string through its
        /// ref argument.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_NextUID")]
        public global::System.Nullable<int> spl_NextUID([global::System.Data.Linq.Mapping.ParameterAttribute(Name="TableName", DbType="varchar(50)")] string TableName, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="LocationID", DbType="varchar(50)")] string LocationID, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="ShortNumber", DbType="bit")] global::System.Nullable<bool> ShortNumber, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="RetUID", DbType="varchar(50)")] ref string RetUID)
        {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), TableName, LocationID, ShortNumber, RetUID);
			// RetUID is the fourth argument, index 3, after TableName 0, LocationID 1 and
			// ShortNumber 2.
			RetUID = ((string)(result.GetParameterValue(3)));
			// The procedure's return code; the value callers usually want arrives in RetUID
			// instead.
			return ((global::System.Nullable<int>)(result.ReturnValue));
		}

        /// <summary>
        /// TypeUID is declared Decimal(18,2), so values sent keep up to two decimal places, whereas
        /// mvcGetUID's RecordID uses Decimal(18,0).
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.spl_Types_GetExtendedData")]
        public ISingleResult<spl_Types_GetExtendedDataResult> spl_Types_GetExtendedData([global::System.Data.Linq.Mapping.ParameterAttribute(Name = "TypeUID", DbType = "Decimal(18,2)")] System.Nullable<decimal> TypeUID)
        {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), TypeUID);
			return ((ISingleResult<spl_Types_GetExtendedDataResult>)(result.ReturnValue));
		}
        
        /// <summary>
        /// The attribute's Name, not the C# parameter name, is what the procedure receives, so
        /// renaming the C# parameter is harmless while changing the attribute Name is not.
        /// </summary>
        [global::System.Data.Linq.Mapping.FunctionAttribute(Name = "dbo.GetTableColumnInfo")]
        public ISingleResult<GetTableColumnInfoResult> GetTableColumnInfo([global::System.Data.Linq.Mapping.ParameterAttribute(Name="tableName", DbType="NVarChar(128)")] string tableName)
        {
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tableName);
			return ((ISingleResult<GetTableColumnInfoResult>)(result.ReturnValue));
		}
        #endregion Function Mappings
    }
}

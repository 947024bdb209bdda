/*
 * Exposes the mapped tables of a LINQ to SQL data context as queryables and applies WCF Data
 * Services create, update and delete requests to them through IUpdatable. Every queryable property
 * and SaveChanges first require a request header "token" that holds a reserved license for at
 * least one ModuleType, and fail with a 401 otherwise. The IUpdatable callbacks change the entity
 * objects in memory and record each MetTrackModel as inserted, updated or deleted in three lists.
 * SaveChanges then replays those lists inside one database transaction: deletes first, then
 * updates, then inserts. Any validation failure rolls everything back and leaves the messages in
 * ValidationErrors.
 */
namespace bravator.Models {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Data.Linq.Mapping;
    using System.Data.Odbc;
    using System.Data.Services;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Web;
    using System.Web.Mvc;

    using bravator.Helpers;

    public class CymeToRemoteDataContext : IDisposable, IUpdatable {
        /// <summary>
        /// Underlying LINQ to SQL context; every queryable property reads from it, and SaveChanges
        /// binds its transaction to it. It is created in the constructor and released by Dispose.
        /// </summary>
        protected CymeToDataContext db;
        /// <summary>
        /// Models built by CreateResource. SetValue and the collection callbacks skip any model
        /// already here, so a new record is only inserted and never also updated.
        /// </summary>
        private List<MetTrackModel> insertedRecords = new List<MetTrackModel>();
        /// <summary>
        /// Existing models changed through SetValue, SetReference or the collection callbacks. Each
        /// one is listed once, because of the Contains check before every Add.
        /// </summary>
        private List<MetTrackModel> updatedRecords = new List<MetTrackModel>();
        /// <summary>
        /// Models queued by DeleteResource, without duplicates. SaveChanges deletes them before it
        /// applies any update or insert.
        /// </summary>
        private List<MetTrackModel> deletedRecords = new List<MetTrackModel>();
        /// <summary>
        /// Filled only by getValidationErrors when SaveChanges stops on an invalid record. Entries
        /// are appended and never removed in this class, so it can hold messages from more than one
        /// save.
        /// </summary>
        private List<ValidationError> validationErrors = new List<ValidationError>();

        public CymeToRemoteDataContext() {
            db = new CymeToDataContext();
        }


        /// <summary>
        /// Each queryable property below follows the same pattern: FilterQuery checks the request
        /// token and throws 401 if it is missing or not reserved, then hands back the context's
        /// table unchanged, cast back to its typed form. The check runs on every property access,
        /// not once per context.
        /// </summary>
        public IQueryable<Account> Accounts {
            get { return (IQueryable<Account>)this.FilterQuery(db.Accounts); }
        }

        public IQueryable<Accreditation> Accreditations {
            get { return (IQueryable<Accreditation>)this.FilterQuery(db.Accreditations); }
        }
        public IQueryable<AlertEvent> AlertEvents {
            get { return (IQueryable<AlertEvent>)this.FilterQuery(db.AlertEvents); }
        }
        public IQueryable<AlertParameter> AlertParameters {
            get { return (IQueryable<AlertParameter>)this.FilterQuery(db.AlertParameters); }
        }
        public IQueryable<AlertRecipient> AlertRecipients {
            get { return (IQueryable<AlertRecipient>)this.FilterQuery(db.AlertRecipients); }
        }
        public IQueryable<Alert> Alerts {
            get { return (IQueryable<Alert>)this.FilterQuery(db.Alerts); }
        }
        public IQueryable<AssetEx> AssetEx {
            get { return (IQueryable<AssetEx>)this.FilterQuery(db.AssetEx); }
        }
        public IQueryable<AssetLog> AssetLog {
            get { return (IQueryable<AssetLog>)this.FilterQuery(db.AssetLog); }
        }
        public IQueryable<AssetService> AssetServices {
            get { return (IQueryable<AssetService>)this.FilterQuery(db.AssetServices); }
        }
        public IQueryable<AuditLink> AuditLink {
            get { return (IQueryable<AuditLink>)this.FilterQuery(db.AuditLink); }
        }

        public IQueryable<AvailableComboData> AvailableComboData {
            get { return (IQueryable<AvailableComboData>)this.FilterQuery(db.AvailableComboData); }
        }

        public IQueryable<AvailableConfigTableColumn> AvailableConfigTableColumns {
            get { return (IQueryable<AvailableConfigTableColumn>)this.FilterQuery(db.AvailableConfigTableColumns); }
        }

        public IQueryable<Calendar> Calendar {
            get { return (IQueryable<Calendar>)this.FilterQuery(db.Calendar); }
        }

        public IQueryable<CallSheetAccreditationLink> CallSheetAccreditationLink {
            get { return (IQueryable<CallSheetAccreditationLink>)this.FilterQuery(db.CallSheetAccreditationLink); }
        }
        public IQueryable<CallSheetAttribute> CallSheetAttributes {
            get { return (IQueryable<CallSheetAttribute>)this.FilterQuery(db.CallSheetAttributes); }
        }


        public IQueryable<CallSheetEx> CallSheetEx {
            get { return (IQueryable<CallSheetEx>)this.FilterQuery(db.CallSheetEx); }
        }

        public IQueryable<CallSheetPartsLink> CallSheetPartsLink {
            get { return (IQueryable<CallSheetPartsLink>)this.FilterQuery(db.CallSheetPartsLink); }
        }

        public IQueryable<CallSheetReading> CallSheetReadings {
            get { return (IQueryable<CallSheetReading>)this.FilterQuery(db.CallSheetReadings); }
        }

        public IQueryable<CallSheetResultEx> CallSheetResultEx {
            get { return (IQueryable<CallSheetResultEx>)this.FilterQuery(db.CallSheetResultEx); }
        }
        public IQueryable<CallSheetResult> CallSheetResults {
            get { return (IQueryable<CallSheetResult>)this.FilterQuery(db.CallSheetResults); }
        }

        public IQueryable<CallSheetStandardLink> CallSheetStandardLink {
            get { return (IQueryable<CallSheetStandardLink>)this.FilterQuery(db.CallSheetStandardLink); }
        }
        public IQueryable<Category> Category {
            get { return (IQueryable<Category>)this.FilterQuery(db.Category); }
        }

        public IQueryable<ComboData> ComboData {
            get { return (IQueryable<ComboData>)this.FilterQuery(db.ComboData); }
        }

        public IQueryable<ComboDataLink> ComboDataLink {
            get { return (IQueryable<ComboDataLink>)this.FilterQuery(db.ComboDataLink); }
        }

        public IQueryable<ConfigTableColumn> ConfigTableColumns {
            get { return (IQueryable<ConfigTableColumn>)this.FilterQuery(db.ConfigTableColumns); }
        }

        public IQueryable<ConfigTable> ConfigTables {
            get { return (IQueryable<ConfigTable>)this.FilterQuery(db.ConfigTables); }
        }

        public IQueryable<Contact> Contacts {
            get { return (IQueryable<Contact>)this.FilterQuery(db.Contacts); }
        }
        public IQueryable<Context> Context {
            get {
                return (IQueryable<Context>)this.FilterQuery(db.Context);
            }
        }

        public IQueryable<ContextElementLink> ContextElementLink {
            get { return (IQueryable<ContextElementLink>)this.FilterQuery(db.ContextElementLink); }
        }

        public IQueryable<ContextElement> ContextElements {
            get { return (IQueryable<ContextElement>)this.FilterQuery(db.ContextElements); }
        }

        public IQueryable<DataCheckSQL> DataCheckSQL {
            get { return (IQueryable<DataCheckSQL>)this.FilterQuery(db.DataCheckSQL); }
        }


        public IQueryable<DataToolLog> DataToolLogs {
            get { return (IQueryable<DataToolLog>)this.FilterQuery(db.DataToolLogs); }
        }

        public IQueryable<EstimateItem> EstimateItems {
            get { return (IQueryable<EstimateItem>)this.FilterQuery(db.EstimateItems); }
        }

        public IQueryable<Estimate> Estimates {
            get { return (IQueryable<Estimate>)this.FilterQuery(db.Estimates); }
        }

        public IQueryable<ExDef> ExDef {
            get { return (IQueryable<ExDef>)this.FilterQuery(db.ExDef); }
        }
        public IQueryable<FacilityContactLink> FacilityContactLink {
            get { return (IQueryable<FacilityContactLink>)this.FilterQuery(db.FacilityContactLink); }
        }
        public IQueryable<FacilityFile> FacilityFiles {
            get { return (IQueryable<FacilityFile>)this.FilterQuery(db.FacilityFiles); }
        }
        public IQueryable<FacilityJobLink> FacilityJobLink {
            get { return (IQueryable<FacilityJobLink>)this.FilterQuery(db.FacilityJobLink); }
        }
        public IQueryable<FacilityUserLink> FacilityUserLink {
            get { return (IQueryable<FacilityUserLink>)this.FilterQuery(db.FacilityUserLink); }
        }
        public IQueryable<Format> Formats {
            get { return (IQueryable<Format>)this.FilterQuery(db.Formats); }
        }

        public IQueryable<Help> Help {
            get { return (IQueryable<Help>)this.FilterQuery(db.Help); }
        }


        public IQueryable<HelpNode> HelpNode {
            get { return (IQueryable<HelpNode>)this.FilterQuery(db.HelpNode); }
        }


        public IQueryable<ImportDefault> ImportDefaults {
            get { return (IQueryable<ImportDefault>)this.FilterQuery(db.ImportDefaults); }
        }

        public IQueryable<ImportDefinitionField> ImportDefinitionFields {
            get { return (IQueryable<ImportDefinitionField>)this.FilterQuery(db.ImportDefinitionFields); }
        }

        public IQueryable<ImportDefinition> ImportDefinitions {
            get { return (IQueryable<ImportDefinition>)this.FilterQuery(db.ImportDefinitions); }
        }

        public IQueryable<ImportLog> ImportLogs {
            get { return (IQueryable<ImportLog>)this.FilterQuery(db.ImportLogs); }
        }

        public IQueryable<InvoiceItemDetail> InvoiceItemDetails {
            get { return (IQueryable<InvoiceItemDetail>)this.FilterQuery(db.InvoiceItemDetails); }
        }

        public IQueryable<InvoiceItem> InvoiceItems {
            get { return (IQueryable<InvoiceItem>)this.FilterQuery(db.InvoiceItems); }
        }

        public IQueryable<Invoice> Invoices {
            get { return (IQueryable<Invoice>)this.FilterQuery(db.Invoices); }
        }
        public IQueryable<JobNumberFile> JobNumberFiles {
            get { return (IQueryable<JobNumberFile>)this.FilterQuery(db.JobNumberFiles); }
        }
        public IQueryable<JobNumber> JobNumbers {
            get { return (IQueryable<JobNumber>)this.FilterQuery(db.JobNumbers); }
        }

        public IQueryable<Labor> Labor {
            get { return (IQueryable<Labor>)this.FilterQuery(db.Labor); }
        }

        public IQueryable<License> Licenses {
            get { return (IQueryable<License>)this.FilterQuery(db.Licenses); }
        }


        public IQueryable<ManualTemplate> ManualTemplates {
            get { return (IQueryable<ManualTemplate>)this.FilterQuery(db.ManualTemplates); }
        }

        public IQueryable<PackageHistory> PackageHistory {
            get { return (IQueryable<PackageHistory>)this.FilterQuery(db.PackageHistory); }
        }

        public IQueryable<PackageTable> PackageTables {
            get { return (IQueryable<PackageTable>)this.FilterQuery(db.PackageTables); }
        }
        public IQueryable<PartEx> PartEx {
            get { return (IQueryable<PartEx>)this.FilterQuery(db.PartEx); }
        }
        public IQueryable<PartFile> PartFiles {
            get { return (IQueryable<PartFile>)this.FilterQuery(db.PartFiles); }
        }
        public IQueryable<PointAmbient> PointAmbients {
            get { return (IQueryable<PointAmbient>)this.FilterQuery(db.PointAmbients); }
        }
        public IQueryable<PointExLogical> PointExLogicals {
            get { return (IQueryable<PointExLogical>)this.FilterQuery(db.PointExLogicals); }
        }
        public IQueryable<PointExNumeric> PointExNumerics {
            get { return (IQueryable<PointExNumeric>)this.FilterQuery(db.PointExNumerics); }
        }
        public IQueryable<PointExString> PointExStrings {
            get { return (IQueryable<PointExString>)this.FilterQuery(db.PointExStrings); }
        }
        public IQueryable<PointReading> PointReadings {
            get { return (IQueryable<PointReading>)this.FilterQuery(db.PointReadings); }
        }
        public IQueryable<Point> Points {
            get { return (IQueryable<Point>)this.FilterQuery(db.Points); }
        }
        public IQueryable<PointStandardReading> PointStandardReadings {
            get { return (IQueryable<PointStandardReading>)this.FilterQuery(db.PointStandardReadings); }
        }
        public IQueryable<PointStandard> PointStandards {
            get { return (IQueryable<PointStandard>)this.FilterQuery(db.PointStandards); }
        }
        public IQueryable<PointStatistic> PointStatistics {
            get { return (IQueryable<PointStatistic>)this.FilterQuery(db.PointStatistics); }
        }
        public IQueryable<PointTolerance> PointTolerances {
            get { return (IQueryable<PointTolerance>)this.FilterQuery(db.PointTolerances); }
        }
        public IQueryable<PointUncertainty> PointUncertainties {
            get { return (IQueryable<PointUncertainty>)this.FilterQuery(db.PointUncertainties); }
        }

        public IQueryable<Pricing> Pricing {
            get { return (IQueryable<Pricing>)this.FilterQuery(db.Pricing); }
        }

        public IQueryable<ProblemReportEx> ProblemReportEx {
            get { return (IQueryable<ProblemReportEx>)this.FilterQuery(db.ProblemReportEx); }
        }
        public IQueryable<ProblemReportFile> ProblemReportFiles {
            get { return (IQueryable<ProblemReportFile>)this.FilterQuery(db.ProblemReportFiles); }
        }
        public IQueryable<ProcedureEx> ProcedureEx {
            get { return (IQueryable<ProcedureEx>)this.FilterQuery(db.ProcedureEx); }
        }
        public IQueryable<ProcedureFile> ProcedureFiles {
            get { return (IQueryable<ProcedureFile>)this.FilterQuery(db.ProcedureFiles); }
        }
        public IQueryable<ProcedurePartDefault> ProcedurePartDefaults {
            get { return (IQueryable<ProcedurePartDefault>)this.FilterQuery(db.ProcedurePartDefaults); }
        }
        public IQueryable<ProcedureStandard> ProcedureStandards {
            get { return (IQueryable<ProcedureStandard>)this.FilterQuery(db.ProcedureStandards); }
        }

        public IQueryable<QuickNote> QuickNotes {
            get { return (IQueryable<QuickNote>)this.FilterQuery(db.QuickNotes); }
        }

        public IQueryable<SecurityGroupFieldLink> SecurityGroupFieldLinks {
            get { return (IQueryable<SecurityGroupFieldLink>)this.FilterQuery(db.SecurityGroupFieldLinks); }
        }
        public IQueryable<SecurityGroupMember> SecurityGroupMembers {
            get { return (IQueryable<SecurityGroupMember>)this.FilterQuery(db.SecurityGroupMembers); }
        }
        public IQueryable<SecurityGroup> SecurityGroups {
            get { return (IQueryable<SecurityGroup>)this.FilterQuery(db.SecurityGroups); }
        }

        public IQueryable<Shipment> Shipments {
            get { return (IQueryable<Shipment>)this.FilterQuery(db.Shipments); }
        }
        public IQueryable<SubCategory> SubCategory {
            get { return (IQueryable<SubCategory>)this.FilterQuery(db.SubCategory); }
        }

        public IQueryable<SystemCounter> SystemCounters {
            get { return (IQueryable<SystemCounter>)this.FilterQuery(db.SystemCounters); }
        }
        public IQueryable<SystemDefault> SystemDefaults {
            get { return (IQueryable<SystemDefault>)this.FilterQuery(db.SystemDefaults); }
        }

        public IQueryable<TemplateItem> TemplateItems {
            get { return (IQueryable<TemplateItem>)this.FilterQuery(db.TemplateItems); }
        }

        public IQueryable<ToolAssignmentEx> ToolAssignmentEx {
            get { return (IQueryable<ToolAssignmentEx>)this.FilterQuery(db.ToolAssignmentEx); }
        }
        public IQueryable<ToolAssignmentFile> ToolAssignmentFiles {
            get { return (IQueryable<ToolAssignmentFile>)this.FilterQuery(db.ToolAssignmentFiles); }
        }
        public IQueryable<ToolAssignment> ToolAssignments {
            get { return (IQueryable<ToolAssignment>)this.FilterQuery(db.ToolAssignments); }
        }
        public IQueryable<TypeFile> TypeFiles {
            get { return (IQueryable<TypeFile>)this.FilterQuery(db.TypeFiles); }
        }
        public IQueryable<TypeProcedureDefault> TypeProcedureDefaults {
            get { return (IQueryable<TypeProcedureDefault>)this.FilterQuery(db.TypeProcedureDefaults); }
        }
        public IQueryable<TypesEx> TypesEx {
            get { return (IQueryable<TypesEx>)this.FilterQuery(db.TypesEx); }
        }
        public IQueryable<UCIData> UCIData {
            get { return (IQueryable<UCIData>)this.FilterQuery(db.UCIData); }
        }
        public IQueryable<Unit> Units {
            get { return (IQueryable<Unit>)this.FilterQuery(db.Units); }
        }

        public IQueryable<UserPreference> UserPreferences {
            get { return (IQueryable<UserPreference>)this.FilterQuery(db.UserPreferences); }
        }

        public IQueryable<User> Users {
            get { return (IQueryable<User>)this.FilterQuery(db.Users); }
        }

        public IQueryable<Validation> Validations {
            get { return (IQueryable<Validation>)this.FilterQuery(db.Validations); }
        }
        public IQueryable<Workstation> Workstations {
            get { return (IQueryable<Workstation>)this.FilterQuery(db.Workstations); }
        }

        public IQueryable<AlertParameterSheet> AlertParameterSheet {
            get { return (IQueryable<AlertParameterSheet>)this.FilterQuery(db.AlertParameterSheet); }
        }

        public IQueryable<Security> Security {
            get { return (IQueryable<Security>)this.FilterQuery(db.Security); }
        }

        public IQueryable<ConfigFile> ConfigFiles {
            get { return (IQueryable<ConfigFile>)this.FilterQuery(db.ConfigFiles); }
        }
        public IQueryable<Translation> Translations {
            get { return (IQueryable<Translation>)this.FilterQuery(db.Translations); }
        }

        public IQueryable<Address> Addresses {
            get { return (IQueryable<Address>)this.FilterQuery(db.Addresses); }
        }

        public IQueryable<FacilityEx> FacilityEX {
            get { return (IQueryable<FacilityEx>)this.FilterQuery(db.FacilityEX); }
        }
        /// <summary>
        /// Type here is the model class from this namespace, which hides System.Type inside it;
        /// that is why the reflection code further down spells out System.Type.
        /// </summary>
        public IQueryable<Type> Types {
            get { return (IQueryable<Type>)this.FilterQuery(db.Types); }
        }

        public IQueryable<ManualTemplateRow> ManualTemplateRows {
            get { return (IQueryable<ManualTemplateRow>)this.FilterQuery(db.ManualTemplateRows); }
        }
        public IQueryable<ShipmentItem> ShipmentItems {
            get { return (IQueryable<ShipmentItem>)this.FilterQuery(db.ShipmentItems); }
        }



        public IQueryable<Import> Imports {
            get { return (IQueryable<Import>)this.FilterQuery(db.Imports); }
        }
        public IQueryable<ImportSetup> ImportSetups {
            get { return (IQueryable<ImportSetup>)this.FilterQuery(db.ImportSetups); }
        }



        public IQueryable<Server> Servers {
            get { return (IQueryable<Server>)this.FilterQuery(db.Servers); }
        }

        public IQueryable<CallSheetFile> CallSheetFiles {
            get { return (IQueryable<CallSheetFile>)this.FilterQuery(db.CallSheetFiles); }
        }

        public IQueryable<AssetFile> AssetFiles {
            get { return (IQueryable<AssetFile>)this.FilterQuery(db.AssetFiles); }
        }

        public IQueryable<ManualTemplateRowTolerance> ManualTemplateRowTolerances {
            get { return (IQueryable<ManualTemplateRowTolerance>)this.FilterQuery(db.ManualTemplateRowTolerances); }
        }

        public IQueryable<bravator.Models.File> Files {
            get { return (IQueryable<global::bravator.Models.File>)this.FilterQuery(db.Files); }
        }

        public IQueryable<Procedure> Procedures {
            get { return (IQueryable<Procedure>)this.FilterQuery(db.Procedures); }
        }

        public IQueryable<ConfiguredInstrumentsWip> ConfiguredInstrumentsWip {
            get { return (IQueryable<ConfiguredInstrumentsWip>)this.FilterQuery(db.ConfiguredInstrumentsWip); }
        }

        public IQueryable<CallSheetResultStandardLink> CallSheetResultStandardLink {
            get { return (IQueryable<CallSheetResultStandardLink>)this.FilterQuery(db.CallSheetResultStandardLink); }
        }

        public IQueryable<ProblemReport> ProblemReports {
            get { return (IQueryable<ProblemReport>)this.FilterQuery(db.ProblemReports); }
        }

        public IQueryable<global::bravator.Models.Asset> Assets {
            get { return (IQueryable<Asset>)this.FilterQuery(db.Assets); }
        }

        public IQueryable<TypePartsLink> TypePartsLink {
            get { return (IQueryable<TypePartsLink>)this.FilterQuery(db.TypePartsLink); }
        }

        public IQueryable<PromptColumn> PromptColumns {
            get { return (IQueryable<PromptColumn>)this.FilterQuery(db.PromptColumns); }
        }

        public IQueryable<PromptField> PromptFields {
            get { return (IQueryable<PromptField>)this.FilterQuery(db.PromptFields); }
        }

        public IQueryable<Prompt> Prompts {
            get { return (IQueryable<Prompt>)this.FilterQuery(db.Prompts); }
        }

        public IQueryable<PromptTable> PromptTables {
            get { return (IQueryable<PromptTable>)this.FilterQuery(db.PromptTables); }
        }

        public IQueryable<PromptType> PromptTypes {
            get { return (IQueryable<PromptType>)this.FilterQuery(db.PromptTypes); }
        }

        public IQueryable<AlertEngineConfig> AlertEngineConfig {
            get { return (IQueryable<AlertEngineConfig>)this.FilterQuery(db.AlertEngineConfig); }
        }

        public IQueryable<global::bravator.Models.Facility> Facilities {
            get { return (IQueryable<Facility>)this.FilterQuery(db.Facilities); }
        }

        public IQueryable<global::bravator.Models.LicenseUsageHistory> LicenseUsageHistory {
            get { return (IQueryable<LicenseUsageHistory>)this.FilterQuery(db.LicenseUsageHistory); }
        }

        public IQueryable<MobileConfig> MobileConfig {
            get { return (IQueryable<MobileConfig>)this.FilterQuery(db.MobileConfig); }
        }

        public IQueryable<ServiceType> ServiceTypes {
            get { return (IQueryable<ServiceType>)this.FilterQuery(db.ServiceTypes); }
        }

        public IQueryable<CallSheetLog> CallSheetLog {
            get { return (IQueryable<CallSheetLog>)this.FilterQuery(db.CallSheetLog); }
        }

        public IQueryable<ApiToken> ApiTokens {
            get { return (IQueryable<ApiToken>)this.FilterQuery(db.ApiTokens); }
        }

        public IQueryable<CallSheet> CallSheets {
            get { return (IQueryable<CallSheet>)this.FilterQuery(db.CallSheets); }
        }

        public IQueryable<Part> Parts {
            get { return (IQueryable<Part>)this.FilterQuery(db.Parts); }
        }

        /// <summary>
        /// Public disposal path; it releases the underlying data context through the protected
        /// overload.
        /// </summary>
        public void Dispose() {
            Dispose(true);
        }

        /// <summary>
        /// With disposing true, the data context is disposed and finalization is suppressed. A call
        /// with false does nothing, so a subclass that overrides this must call base to release db.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                db.Dispose();
                GC.SuppressFinalize(this);
            }
        }

        public IQueryable<vw_AssetsWithService> vw_AssetsWithServices {
            get {
                return (IQueryable<vw_AssetsWithService>)this.FilterQuery(db.vw_AssetsWithServices);
            }
        }

        public IQueryable<vw_FileMd5> vw_FileMd5 {
            get { return (IQueryable<vw_FileMd5>)this.FilterQuery(db.vw_FileMd5); }
        }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see messages added by a later
        /// failed SaveChanges.
        /// </summary>
        public List<ValidationError> ValidationErrors {
            get { return validationErrors; }
        }

        /// <summary>
        /// Builds an empty instance of the named type for a POST. Only MetTrackModel instances are
        /// tracked, so an instance of any other type is returned but never written by SaveChanges.
        /// </summary>
        object IUpdatable.CreateResource(string containerName, string fullTypeName) {
            // The true argument makes GetType throw when the name does not resolve, instead of
            // returning null. The name must also be resolvable from this assembly's context.
            System.Type t = System.Type.GetType(fullTypeName, true);
            object model = Activator.CreateInstance(t);
            if (model is MetTrackModel) insertedRecords.Add((MetTrackModel)model);
            return model;
        }

        /// <summary>
        /// Resolves a query that must name exactly one entity. No result gives a 404
        /// DataServiceException, and SingleOrDefault itself throws if the query yields more than
        /// one.
        /// </summary>
        object IUpdatable.GetResource(IQueryable query, string fullTypeName) {
            object obj = query.Cast<object>().SingleOrDefault();
            if (obj == null) {
                throw new DataServiceException(404, "The query must return a single resource");
            }
            // A null type name skips the check. Otherwise the runtime type's FullName must match
            // exactly, so an instance of a derived type is rejected with a plain Exception.
            if (fullTypeName != null && obj.GetType().FullName != fullTypeName) {
                throw new Exception("Unexpected type for resource");
            }
            return obj;
        }

        /// <summary>
        /// Puts a resource back to defaults in place and returns the same object. Every
        /// ColumnAttribute property except primary keys gets the value that a newly constructed
        /// instance of the same type holds. Properties without ColumnAttribute, such as
        /// associations, keep their values.
        /// </summary>
        object IUpdatable.ResetResource(object resource) {
            System.Type t = resource.GetType();
            object newObj = Activator.CreateInstance(t);
            // Property descriptors come from the type descriptor for this resource, so any custom
            // descriptor provider registered for the type decides which properties are visited.
            var td = TypeDescriptor.GetProvider(t).GetTypeDescriptor(resource);
            List<PropertyDescriptor> props = td.GetProperties().Cast<PropertyDescriptor>().ToList();
            CustomModelMetadataProvider metaProvider = new CustomModelMetadataProvider();
            foreach (PropertyDescriptor p in props) {
                ColumnAttribute prop = p.Attributes.OfType<ColumnAttribute>().FirstOrDefault();
                // Keys are kept so the reset object still identifies the same row. Non-column
                // properties are skipped entirely.
                if (prop == null || prop.IsPrimaryKey) continue;
                p.SetValue(resource, p.GetValue(newObj));
            }
            return resource;
        }

        /// <summary>
        /// Writes the property by name and, for a tracked model that is neither new nor already
        /// queued, queues it for update. For example, a PATCH that sets two fields on one existing
        /// record adds that record to updatedRecords only once.
        /// </summary>
        void IUpdatable.SetValue(object targetResource, string propertyName, object propertyValue) {
            targetResource.SetPropertyByName(propertyName, propertyValue);
            if (targetResource is MetTrackModel) {
                if (!updatedRecords.Contains(targetResource) && !insertedRecords.Contains(targetResource) )
                    updatedRecords.Add((MetTrackModel)targetResource);
            }
        }

        /// <summary>
        /// Reads the named property through the same by-name helper that SetValue uses.
        /// </summary>
        object IUpdatable.GetValue(object targetResource, string propertyName) {
            return targetResource.GetPropertyValueByName(propertyName);
        }

        /// <summary>
        /// A single-valued navigation property is set exactly like a scalar one, so the reference
        /// change also queues the model for update.
        /// </summary>
        void IUpdatable.SetReference(object targetResource, string propertyName, object propertyValue) {
            ((IUpdatable)this).SetValue(targetResource, propertyName, propertyValue);
        }

        /// <summary>
        /// Appends to a collection navigation property. The property must exist and return an
        /// object that implements IList; a missing property throws, and a non-list or null value
        /// fails at the cast or the Add.
        /// </summary>
        void IUpdatable.AddReferenceToCollection(object targetResource, string propertyName, object resourceToBeAdded) {
            var prop = targetResource.GetType().GetProperty(propertyName);
            if (prop == null)
                throw new Exception("Can't find property " + propertyName);
            var list = (System.Collections.IList)prop.GetValue(targetResource, null);
            list.Add(resourceToBeAdded);

            // The parent model is queued for update like a scalar change, unless it is new or
            // already queued.
            if (targetResource is MetTrackModel) {
                if (!updatedRecords.Contains(targetResource) && !insertedRecords.Contains(targetResource) )
                    updatedRecords.Add((MetTrackModel)targetResource);
            }
        }

        /// <summary>
        /// The mirror of AddReferenceToCollection, with the same requirements on the property. The
        /// parent is queued for update, not the removed child.
        /// </summary>
        void IUpdatable.RemoveReferenceFromCollection(object targetResource, string propertyName, object resourceToBeRemoved) {
            var prop = targetResource.GetType().GetProperty(propertyName);
            if (prop == null)
                throw new Exception("Can't find property");
            var list = (System.Collections.IList)prop.GetValue(targetResource, null);
            list.Remove(resourceToBeRemoved);

            if (targetResource is MetTrackModel) {
                if (!updatedRecords.Contains(targetResource) && !insertedRecords.Contains(targetResource) )
                    updatedRecords.Add((MetTrackModel)targetResource);
            }
        }

        /// <summary>
        /// Only queues the model. Nothing reaches the database until SaveChanges, and a resource
        /// that is not a MetTrackModel is ignored.
        /// </summary>
        void IUpdatable.DeleteResource(object targetResource) {
            if (targetResource is MetTrackModel) {
                MetTrackModel item = (MetTrackModel)targetResource;
                if (!deletedRecords.Contains(item)) {
                    deletedRecords.Add(item);
                }
            }
        }

        /// <summary>
        /// Applies every queued change in one transaction: deletes, then updates, then inserts.
        /// Validation failure rolls back and returns without an exception, so a caller must check
        /// ValidationErrors to tell failure from success. An exception thrown inside the using
        /// block leaves the transaction uncommitted.
        /// </summary>
        void IUpdatable.SaveChanges() {
            // Validate API token
            validateSecurity();
            // Runs before any record is touched, so the session user is in place for the rest of
            // the save. It sets nothing when the userid header does not match the token's sign-in,
            // and the save still goes on.
            SetCurrentUser();
            // The connection is opened explicitly so that a transaction can be started on it and
            // shared by every later command.
            db.Connection.Open();
            using (DbTransaction dbt = db.Connection.BeginTransaction()) {
                // Binding the transaction to the context makes each Delete, Update and Insert
                // below run inside it, so a single Rollback or Commit covers all of them.
                db.Transaction = dbt;
                // delete records
                foreach (var item in deletedRecords) {
                    // The record is stamped as updated before its delete, inside the same
                    // transaction.
                    item.UpdateControlFields(db, MetTrackModel.StampType.UpdateStamp);
                    byte rc = item.Delete(db);
                    switch (rc) {
                        case 0: // deleted successfully
                            break;
                        case 1: // deleted successfully with warnings
                            break;
                        case 2: // cannot delete, not found
                            throw new DataServiceException("The record to be deleted could not be located");
                        default:
                            throw new DataServiceException("An unknown error occured while deleting the record");
                    }
                }

                // Updates run after all deletes. Each record is validated on its column values as
                // they stand, before foreign keys are copied in from referenced objects.
                foreach (var item in updatedRecords) {
                    ModelStateDictionary state = buildModelState(item);
                    item.Validate(db, state, null);
                    if (!state.IsValid) {
                        getValidationErrors(state);
                        // if item is not valid, roll everythign back and return
                        dbt.Rollback();
                        return;
                    }
                    // Copies key values from referenced objects into this model's key properties
                    // just before it is written.
                    updateForeignKeys(item);

                    item.Update(db);
                    // Runs after Update, so child collections receive the parent key value the
                    // model holds after that call.
                    updateModelRelationships(item);
                }
                // Inserts come last and use the same validate, copy keys, write and propagate
                // sequence as updates.
                foreach (var item in insertedRecords) {
                    ModelStateDictionary state = buildModelState(item);
                    item.Validate(db, state, null);
                    if (!state.IsValid) {
                        getValidationErrors(state);
                        // if item is not valid, roll everythign back and return
                        dbt.Rollback();
                        return;
                    }
                    updateForeignKeys(item);

                    Guid rc = item.Insert(db);
                    updateModelRelationships(item);
                }
                // Reached only when every record validated and no call threw.
                dbt.Commit();
            }
        }

        /// <summary>
        /// Resources handed to the data service are the entity objects themselves, so no
        /// translation is needed.
        /// </summary>
        object IUpdatable.ResolveResource(object resource) {
            return resource;
        }

        void IUpdatable.ClearChanges() {
        }

        /// <summary>
        /// Flattens model state into ValidationError entries, one per error message, keyed by
        /// property name. A property with two errors yields two entries that share the same Field.
        /// </summary>
        private void getValidationErrors(ModelStateDictionary state) {
            foreach (KeyValuePair<string, ModelState> pair in state) {
                ModelState s = pair.Value;
                foreach (ModelError e in s.Errors) {
                    validationErrors.Add(new ValidationError { Field = pair.Key, Message = e.ErrorMessage });
                }
            }
        }

        /// <summary>
        /// For each association property marked as a foreign key, reads the object held in the
        /// backing field named by Storage and copies its OtherKey value into this model's ThisKey
        /// property. For example, with ThisKey "ParentID" and OtherKey "ID", a referenced object
        /// whose ID is 7 sets the model's ParentID to 7.
        /// </summary>
        private void updateForeignKeys(MetTrackModel model) {

            // Only the first AssociationAttribute on each property is used, including inherited
            // attributes.
            IEnumerable<AssociationAttribute> LinqProperties = model.GetType().GetProperties()
                .Where(p => p.GetCustomAttributes(typeof(AssociationAttribute), true).Length > 0)
                .Select(p => (AssociationAttribute)p.GetCustomAttributes(typeof(AssociationAttribute), true).First());
            foreach (AssociationAttribute assoc in LinqProperties) {
                if (!assoc.IsForeignKey) continue; // Update foreign keys
                // Storage names a field rather than a property, so the value is read through
                // reflection on the field, public or not.
                object target = getField(model, assoc.Storage);
                // An empty backing field leaves the key property as it was.
                if (target != null) {
                    Debug.WriteLine("Updating foreign key: " + assoc.ToJSON());
                    var otherVal = target.GetPropertyValueByName(assoc.OtherKey);
                    model.SetPropertyByName(assoc.ThisKey, otherVal);
                }

            }
        }

        /// <summary>
        /// For each association that is not a foreign key, treats the backing field as a child
        /// collection and writes this model's ThisKey value into every child's OtherKey property.
        /// For example, a parent with key 12 and three children sets each child's OtherKey to 12.
        /// Only the in-memory children change; this method does not save them.
        /// </summary>
        private void updateModelRelationships(MetTrackModel model) {
            IEnumerable<AssociationAttribute> LinqProperties = model.GetType().GetProperties()
                .Where(p => p.GetCustomAttributes(typeof(AssociationAttribute), true).Length > 0)
                .Select(p => (AssociationAttribute)p.GetCustomAttributes(typeof(AssociationAttribute), true).First());
            foreach (AssociationAttribute assoc in LinqProperties) {
                if (assoc.IsForeignKey) continue; // ignore
                // The field must hold an IList, or the cast throws InvalidCastException. A missing
                // field gives null and is skipped.
                System.Collections.IList target = (System.Collections.IList)getField(model, assoc.Storage);
                if (target == null || target.Count == 0) continue; // No data

                // Read once before the loop, so every child receives the same value.
                object thisVal = model.GetPropertyValueByName(assoc.ThisKey);
                foreach (var item in target) {
                    item.SetPropertyByName(assoc.OtherKey, thisVal);
                }
            }
        }

        /// <summary>
        /// Builds a ModelStateDictionary with one entry per ColumnAttribute property, keyed by
        /// property name. Each entry holds the raw value and any required or length errors from
        /// validateField. The result is then passed to the model's own Validate, which can add
        /// further errors.
        /// </summary>
        private ModelStateDictionary buildModelState(MetTrackModel model) {
            ModelStateDictionary dict = new ModelStateDictionary();
            PropertyInfo[] props = model.GetType().GetProperties();
            foreach (var p in props) {
                // Properties without ColumnAttribute are not mapped columns and are left out of
                // validation.
                object prop = p.GetCustomAttributes(typeof(ColumnAttribute), true).FirstOrDefault();
                if (prop == null) continue;
                object val = p.GetValue(model, null);
                // The attempted value is the raw value's ToString under the current culture, or
                // null when the value is null.
                ModelState state = new ModelState {
                    Value = new ValueProviderResult(val, val != null ? val.ToString() : null, System.Globalization.CultureInfo.CurrentCulture)
                };
                validateField(state.Errors, p, val);
                dict.Add(p.Name, state);
            }
            return dict;
        }

        /// <summary>
        /// Applies two metadata rules: a null value fails when the property is required, and a
        /// non-null value fails when its string form is longer than the MaxLength entry. For
        /// example, with MaxLength 10, an 11-character value adds "exceeds the maximum length of
        /// 10".
        /// </summary>
        private void validateField(ModelErrorCollection errors, PropertyInfo prop, object value) {
            CustomModelMetadataProvider metaProvider = new CustomModelMetadataProvider();
            Func<object> accessor = () => value;
            ModelMetadata meta = metaProvider.GetMetadataForProperty(accessor, prop.DeclaringType, prop.Name);
            // A null value is only checked for being required, so the length rule never applies to
            // it.
            if (value == null) {
                if (meta.IsRequired) {
                    errors.Add("This field is required");
                }
            } else {
                if (meta.AdditionalValues.ContainsKey("MaxLength")) {
                    string val = value.ToString();
                    // The stored MaxLength must be a boxed int; any other type makes this unboxing
                    // cast throw.
                    int maxLength = (int)meta.AdditionalValues["MaxLength"];
                    // A MaxLength of -1 means no limit, and only strings strictly longer than the
                    // limit fail.
                    if (maxLength != -1 && val.Length > maxLength) {
                        errors.Add(string.Format("This value exceeds the maximum length of {0}", maxLength));
                    }
                }
            }
        }

        /// <summary>
        /// Every queryable property passes through here, so the token check runs on each access.
        /// The query is returned as is, with no added filter.
        /// </summary>
        private IQueryable FilterQuery<T>(IQueryable<T> query) where T : class {
            // Validate API token
            validateSecurity();

            if (query.ElementType == typeof(Asset)) {
            }
            return query;
        }

        /// <summary>
        /// Reads an instance field by name, public or not. It returns null when the object is null,
        /// the field does not exist, or the field holds null, so callers cannot tell these cases
        /// apart.
        /// </summary>
        private static object getField(object obj, string fieldName) {
            if (obj == null) return null;
            FieldInfo field = obj.GetType().GetField(fieldName, BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            if (field != null) return field.GetValue(obj);
            return null;
        }

        /// <summary>
        /// Requires the "token" header to hold a license reserved for at least one ModuleType
        /// value. A missing or empty header fails before any license is checked, and every failure
        /// is a 401 DataServiceException.
        /// </summary>
        private static void validateSecurity() {
            HttpRequest request = HttpContext.Current.Request;
            // Depends on HttpContext.Current, so this can only run on a thread that is serving an
            // ASP.NET request.
            var token = request.Headers["token"];
            // The token is a sign-in's access_token, valid while that sign-in holds its seat.
            if (string.IsNullOrEmpty(token) || !Enum.GetValues(typeof(ModuleType)).Cast<ModuleType>().Any(t => Licensing.IsLicenseReserved(t, token)))
            {
                throw new DataServiceException(401, "Invalid security token");
            }
        }

        /// <summary>
        /// Puts a NorbetraUser into the session for the GUID in the "userid" header. This happens
        /// only when that GUID parses and matches the UserUID of some module license reserved under
        /// the request's token. When nothing matches, the session is left unchanged and no error is
        /// raised.
        /// </summary>
        private static void SetCurrentUser() {
            
            HttpRequest request = HttpContext.Current.Request;
            // A missing or malformed header makes TryParse fail, and the method then does nothing.
            var UserId = request.Headers["userid"];
            Guid gUserId;
            // Only the user whose sign-in the token belongs to.
            if (Guid.TryParse(UserId, out gUserId) && Enum.GetValues(typeof(ModuleType)).Cast<ModuleType>().Any(t =>
                Licensing.IsLicenseReserved(t, request.Headers["token"]) && Licensing.GetLicenseUsageData(t, request.Headers["token"]).UserUID == gUserId)) {
                // Reached only after the token check. Because of short-circuiting,
                // GetLicenseUsageData is only called for module types where the token is reserved.
                User u = Models.User.Retrieve(gUserId);
                
                // Requires session state to be enabled for this request, since Session would
                // otherwise be null.
                HttpContext.Current.Session["user"] = new NorbetraUser(u);
            }
            
        }


        /// <summary>
        /// Decrypts the given authentication token using the same RSA Private Key used by MetTrackWeb Services
        /// </summary>
        private static string decryptAuthToken(string token) {
            // The provider comes from the Encryption helper and is disposed when this block exits.
            using (System.Security.Cryptography.RSACryptoServiceProvider crypto = bravator.Helpers.Encryption.GetCryptoProvider()) {
                try {
                    // The token is expected as hex text of the ciphertext; HexStringToBytes turns
                    // it into raw bytes.
                    var data = HexStringToBytes(token);
                    // The false argument selects PKCS#1 v1.5 padding rather than OAEP.
                    var plain = crypto.Decrypt(data, false);
                    // Decrypted bytes are read as ASCII, with leading and trailing whitespace
                    // removed.
                    return (" " + System.Text.Encoding.ASCII.GetString(plain)).Trim();
                } catch (Exception) {
                    throw new Exception("Invalid password format");
                }
            }
        }

        /// <summary>
        /// Converts hex text to bytes two characters at a time. Odd-length input gets a leading
        /// zero, so "ABC" becomes "0ABC" and yields the bytes 0x0A and 0xBC. A null string throws
        /// when its length is read.
        /// </summary>
        private static byte[] HexStringToBytes(string hex) {
            if (hex.Length == 0) {
                // An empty string yields one zero byte rather than an empty array.
                return new byte[] { 0 };
            }

            if (hex.Length % 2 == 1) {
                hex = "0" + hex;
            }

            // Length is even here, so half of it is the exact byte count.
            var arr = new byte[hex.Length / 2];

            for (int i = 0; i < hex.Length / 2; ++i) {
                // AllowHexSpecifier accepts upper and lower case digits without a prefix, and any
                // non-hex pair throws FormatException.
                arr[i] = byte.Parse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return arr;
        }
    }
}

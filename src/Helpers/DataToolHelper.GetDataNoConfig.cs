/*
 * Builds the text of a SQL SELECT for one record of a named table, returning a few descriptive
 * columns, often with columns from a parent or linked table beside them. Flat tables get a fixed
 * string with the record key formatted into its WHERE clause. Child tables start from text that
 * SqlHelper.GenerateTableQuery returns for a parent table, or from another branch of this same
 * method, and patch it with String.Replace. Each patch drops the parent's UID column, adds child
 * columns before FROM, inserts LEFT JOINs before WHERE, and then moves the filter onto the child's
 * key column. Names without their own branch fall through to a query over the whole table. The
 * method returns the query as text and does not execute it.
 */
using Fluke.Calibration.Logger;
using bravator.Models;
using System;
using System.Data.Linq.SqlClient;
using System.Data.SqlClient;

namespace bravator.Helpers
{
    public partial class DataToolHelper
    {
        /// <summary>
        /// A "cheat" version of SqlHelper.GenerateTableQuery for the purpose of 
        /// getting an unprocessed query of each table with no UID/UIDOrdinal columns. The query
        /// has no array substitution points (%##) and there is no configuration table for it.
        /// </summary>
        private static string GetDataNoConfig(CymeToDataContext db, string tableName, Guid recordUID)
        {
            // Holds the text while the composed branches patch it step by step. The flat branches
            // return a formatted literal directly and never use it.
            string retVal = string.Empty;
            // A C# string switch compares exactly and is case-sensitive, so a name must match a
            // label letter for letter. A null name matches no label and reaches default.
            switch (tableName)
            {
                case "Accounts":
                    // Formatting a Guid into {0} writes its hyphenated 36-character form. The
                    // quotes around {0} make it a string literal that is compared with the key
                    // column. Every flat branch below follows this pattern.
                    return string.Format("SELECT [cUsername] FROM [dbo].[Accounts] WHERE [nAccountUID] = '{0}' ", recordUID);
                case "AlertEvents":
                    // The WHERE column is unqualified. SQL Server resolves it only while exactly
                    // one of the joined tables has a column with that name.
                    return string.Format("SELECT al.[cAlertName], al.[cAlertDescription], ale.[nIntervalType], ale.[nIntervalTarget], ale.[cDayOfWeek] FROM [dbo].[Alerts] al JOIN [dbo].[AlertEvents] ale ON al.[nAlertUID] = ale.[nAlertUID] WHERE [nAlertEventUID] = '{0}' ", recordUID);
                case "AlertParameters":
                    // Starts from the finished AlertRecipients query. That text already holds the
                    // Contacts columns, the alr and al joins and the key, so the al alias used by
                    // the joins added below is already defined.
                    retVal = GetDataNoConfig(db, "AlertRecipients", recordUID);
                    // Replace rewrites every " FROM " in the text. This step therefore assumes the
                    // AlertRecipients text contains it only once, in the main select, so that the
                    // parameter and sheet columns are added to that list.
                    retVal = retVal.Replace(" FROM ", ", alp.[cName], alp.[cValue], alp.[cType], alps.[cDescription] FROM ");
                    // The new joins go just before WHERE, which places them after the alr and al
                    // joins from AlertRecipients; they have to follow those joins because alp
                    // joins on al.[nAlertUID]. LEFT JOIN keeps the alert row when it has no
                    // parameter or sheet row.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[AlertParameters] alp ON al.[nAlertUID] = alp.[nAlertUID] LEFT JOIN [dbo].[AlertParameterSheet] alps ON alp.[nAlertParameterSheetUID] = alps.[nAlertParameterSheetUID] WHERE ");
                    // Matches the exact text that the AlertRecipients branch wrote, including its
                    // trailing space, and moves the filter from the recipient key to the parameter
                    // key. If that text ever differs, nothing is replaced and the query still
                    // filters on nAlertRecipientUID.
                    retVal = retVal.Replace(" WHERE alr.[nAlertRecipientUID] ", " WHERE alp.[nAlertParameterUID] ");
                    return string.Format(retVal, recordUID);
                case "AlertParameterSheets":
                    return string.Format("SELECT alps.[cDescription], al.[cAlertName], al.[cAlertDescription] FROM [dbo].[AlertParameterSheet] alps JOIN [dbo].[Alerts] al ON alps.[nAlertParameterSheetUID] = al.[nAlertParameterSheetUID] WHERE alps.[nAlertParameterSheetUID] = '{0}' ", recordUID);
                case "AlertRecipients":
                    // The Contacts query is the base. Each Replace below depends on its exact
                    // wording, such as the ct alias and the ", ct.nContactUID AS [UID]" entry in
                    // its column list. This branch is also the base for AlertParameters.
                    retVal = SqlHelper.GenerateTableQuery(db, "Contacts", false, recordUID);
                    // Removes the UID column so that only descriptive columns remain. If the
                    // generated wording differs, Replace finds nothing and the column stays in the
                    // output.
                    retVal = retVal.Replace(", ct.nContactUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", al.[cAlertName], al.[cAlertDescription] FROM ");
                    // Links the contact to its recipient rows and their alerts. Inserting the
                    // joins at " WHERE " keeps the SELECT ... FROM ... JOIN ... WHERE order
                    // without parsing the SQL.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[AlertRecipients] alr ON alr.[nContactUID] = ct.[nContactUID] LEFT JOIN [dbo].[Alerts] al ON al.[nAlertUID] = alr.[nAlertUID] WHERE ");
                    // Moves the filter from the contact key to the recipient key, and whatever
                    // followed ct.nContactUID stays after the new column. The replacement ends
                    // with a space that AlertParameters matches, so both strings must be changed
                    // together.
                    retVal = retVal.Replace(" WHERE ct.nContactUID", " WHERE alr.[nAlertRecipientUID] ");
                    // This branch passes the patched text through string.Format with the key. Most
                    // other branches built on GenerateTableQuery return their text without that
                    // step.
                    return string.Format(retVal, recordUID);
                case "Alerts":
                    return string.Format("SELECT al.[cAlertName], al.[cAlertDescription] FROM [dbo].[Alerts] al WHERE [nAlertUID] = '{0}' ", recordUID);
                case "AssetEx":
                    // The Assets query is the base. Each child branch built this way removes the
                    // parent UID column, adds child columns before FROM, joins the child before
                    // WHERE, and then retargets the filter.
                    retVal = SqlHelper.GenerateTableQuery(db, "Assets", false, recordUID);
                    retVal = retVal.Replace(", a.nAssetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", ax.[cField1] FROM ");
                    // The join is a LEFT JOIN, but the next step filters on a column of ax. An
                    // asset with no matching AssetEx row is therefore filtered out, so rows come
                    // back only when the child key exists. The same holds for every branch with
                    // this pattern.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[AssetEx] ax ON a.[nAssetUID] = ax.[nAssetUID] WHERE ");
                    // The match is on "a.nAssetUID" exactly as GenerateTableQuery writes it. If
                    // the base text names the column differently, the filter stays on the asset
                    // key and no error is raised.
                    retVal = retVal.Replace(" WHERE a.nAssetUID", " WHERE ax.[nAssetExUID] ");
                    // Returned without string.Format, so the key appears only where
                    // GenerateTableQuery placed it.
                    return retVal;
                case "AssetLog":
                    // The base is the same Assets query as AssetEx, but no AssetLog column is
                    // added. The result is the Assets columns of the asset that owns the log
                    // entry.
                    retVal = SqlHelper.GenerateTableQuery(db, "Assets", false, recordUID);
                    retVal = retVal.Replace(", a.nAssetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[AssetLog] alg ON a.[nAssetUID] = alg.[nAssetUID] WHERE ");
                    retVal = retVal.Replace(" WHERE a.nAssetUID", " WHERE alg.[nAssetLogUID] ");
                    return retVal;
                case "AuditLink":
                    return string.Format("SELECT aul.[cColumnName], aul.[cTableName], aul.[cReturnValue] FROM [dbo].[AuditLink] aul WHERE [nAuditLinkUID] = '{0}' ", recordUID);
                case "AvailableConfigTableColumn":
                    // This branch uses the same select and joins as ConfigTableColumns, and only
                    // the unqualified key column in WHERE differs. That column must resolve to
                    // exactly one of the view and ConfigTables.
                    return string.Format("SELECT ct.[cTableName], ctc.[cTableColumnName] FROM [dbo].[vw_ConfigTableColumns] ctc JOIN [dbo].[ConfigTables] ct ON ctc.nConfigTableUID = ct.nConfigTableUID WHERE [nAvailableConfigTableColumnUID] = '{0}' ", recordUID);
                case "CallSheetAccreditationLink":
                    // The CallSheets query is the base for every CallSheet child branch and for
                    // Labor. Their Replace calls all expect the cs alias and ", cs.nCallSheetUID
                    // AS [UID]" in its text.
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", acc.[cCode] , acc.[cDescription], acc.[cType] FROM ");
                    // Reaches the accreditation in two steps: first the link table on the call
                    // sheet key, then Accreditations on the link's accreditation key. Both are
                    // LEFT JOINs and sit before WHERE.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetAccreditationLink] csal ON cs.[nCallSheetUID] = csal.[nCallSheetUID] LEFT JOIN [dbo].[Accreditations] acc ON csal.[nAccreditationUID] = acc.[nAccreditationUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE csal.[nCallSheetAccreditationLinkUID] ");
                    return retVal;
                case "CallSheetAttributes":
                    return string.Format("SELECT [cFileName], [cFileType] FROM [dbo].[CallSheetAttributes] WHERE [nCallSheetAttributeUID] = '{0}' ", recordUID);
                case "CallSheetEx":
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", csx.[cField1] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetEx] csx ON cs.[nCallSheetUID] = csx.[nCallSheetUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE csx.[nCallSheetExUID] ");
                    return retVal;
                case "CallSheetFiles":
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    // The AS aliases give the file columns the names cFileName and cFileType.
                    // Every Files-based branch here returns file columns under those same names.
                    retVal = retVal.Replace(" FROM ", ", fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM ");
                    // Files is reached through the CallSheetFiles link row, so the filter on
                    // csf.[nCallSheetFileUID] selects one link and the file it points to.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetFiles] csf ON cs.[nCallSheetUID] = csf.[nCallSheetUID] LEFT JOIN [dbo].[Files] fil ON csf.[nFileUID] = fil.[nFileUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE csf.[nCallSheetFileUID] ");
                    return retVal;
                case "CallSheetLog":
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", csl.[cStatus], csl.[cType] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetLog] csl ON cs.[nCallSheetUID] = csl.[nCallSheetUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE csl.[nCallSheetLogUID] ");
                    return retVal;
                case "CallSheetPartsLink":
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", pt.cPartNumber FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetPartsLink] cspl ON cs.[nCallSheetUID] = cspl.[nCallSheetUID] LEFT JOIN [dbo].[Parts] pt ON cspl.[nPartUID] = pt.[nPartUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE cspl.[nCallSheetPartLinkUID] ");
                    return retVal;
                case "CallSheetReadings":
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    // Adds only the reading name, so the result is the call sheet columns plus the
                    // name of that one reading.
                    retVal = retVal.Replace(" FROM ", ", csrd.cReadingName FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetReadings] csrd ON cs.[nCallSheetUID] = csrd.[nCallSheetUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE csrd.[nCallSheetReadingUID] ");
                    return retVal;
                case "CallSheetResultEx":
                    // Builds on the CallSheetResults branch, which has already rewritten the
                    // CallSheets query and joined csrt. This branch adds one more layer on top.
                    retVal = GetDataNoConfig(db, "CallSheetResults", recordUID);                    
                    retVal = retVal.Replace(" FROM ", ", csrtx.cField001 FROM ");
                    // csrtx joins on csrt, so it must follow the csrt join that the inner call
                    // placed before WHERE. The inner text has a single " WHERE ", so the new join
                    // lands right after the csrt join.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetResultEx] csrtx ON csrt.[nCallSheetResultUID] = csrtx.[nCallSheetResultUID] WHERE ");
                    // Matches " WHERE csrt.[nCallSheetResultUID]" as written by the
                    // CallSheetResults branch. If that branch's replacement text changes, this
                    // match fails silently and the filter stays on the result key.
                    retVal = retVal.Replace(" WHERE csrt.[nCallSheetResultUID]", " WHERE csrtx.[nCallSheetResultExUID] ");
                    return retVal;
                case "CallSheetResults":
                    // This branch is also the base for CallSheetResultEx, which depends on the
                    // exact text of the filter it writes below.
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", csrt.cDescription FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetResults] csrt ON cs.[nCallSheetUID] = csrt.[nCallSheetUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE csrt.[nCallSheetResultUID] ");
                    return retVal;
                case "CallSheetStandardLink":
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", std.[cBarcode] AS [cStdBarcode] FROM ");
                    // The standard is an Assets row reached through the link table's nAssetUID.
                    // Joining Assets under the alias std keeps that row apart from any other table
                    // in the base text, and its barcode is returned as cStdBarcode.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[CallSheetStandardLink] cssl ON cs.[nCallSheetUID] = cssl.[nCallSheetUID] LEFT JOIN [dbo].[Assets] std ON cssl.[nAssetUID] = std.[nAssetUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE cssl.[nCallSheetStandardLinkUID] ");
                    return retVal;
                case "ComboDataLink":
                    // The ComboDataLink table is keyed by nLinkUID rather than a column named
                    // after the table.
                    return string.Format("SELECT [cModel], [cField], [cLinkModel], [cLinkField] FROM [dbo].[ComboDataLink] WHERE [nLinkUID] = '{0}' ", recordUID);
                case "ConfigTableColumns":
                    return string.Format("SELECT ct.[cTableName], ctc.[cTableColumnName] FROM [dbo].[vw_ConfigTableColumns] ctc JOIN [dbo].[ConfigTables] ct ON ctc.nConfigTableUID = ct.nConfigTableUID WHERE [nConfigTableColumnUID] = '{0}' ", recordUID);
                case "ConfigTables":
                    return string.Format("SELECT [cTableName] FROM [dbo].[ConfigTables] WHERE [nConfigTableUID] = '{0}' ", recordUID);
                case "ContextElementLink":
                    // Filters on the link key, so this returns one row: the context and the
                    // element joined to that link.
                    return string.Format("SELECT ctx.[cContext], ce.[cProperty], ce.[cValue] FROM [dbo].[ContextElements] ce JOIN [dbo].[ContextElementLink] cel ON ce.[nContextElementUID] = cel.[nContextElementUID] JOIN [dbo].[Context] ctx ON cel.[nContextUID] = ctx.[nContextUID] WHERE cel.[nContextElementLinkUID] = '{0}' ", recordUID);
                case "ContextElements":
                    // This branch uses the same select as ContextElementLink but filters on the
                    // element key. The element is joined through ContextElementLink with inner
                    // JOINs, so it returns one row per link of the element and no row when the
                    // element has no link.
                    return string.Format("SELECT ctx.[cContext], ce.[cProperty], ce.[cValue] FROM [dbo].[ContextElements] ce JOIN [dbo].[ContextElementLink] cel ON ce.[nContextElementUID] = cel.[nContextElementUID] JOIN [dbo].[Context] ctx ON cel.[nContextUID] = ctx.[nContextUID] WHERE ce.[nContextElementUID] = '{0}' ", recordUID);
                case "Contexts":
                    return string.Format("SELECT [cContext] FROM [dbo].[Context] WHERE [nContextUID] = '{0}' ", recordUID);
                case "DataToolLogs":
                    return string.Format("SELECT [cType], [tAddTime] FROM [dbo].[DataToolLogs] WHERE [nDataToolLogUID] = '{0}' ", recordUID);
                case "EstimateItems":
                    retVal = SqlHelper.GenerateTableQuery(db, "Estimates", false, recordUID);
                    // The Estimates query is the base, and the child key is retargeted to
                    // esti.[nEstimateItemUID] below.
                    retVal = retVal.Replace(", est.nEstimateUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", esti.cDescription FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[EstimateItems] esti ON est.[nEstimateUID] = esti.[nEstimateUID] WHERE ");
                    retVal = retVal.Replace(" WHERE est.nEstimateUID", " WHERE esti.[nEstimateItemUID] ");
                    return retVal;
                case "ExDef":
                    return string.Format("SELECT [cExType], [cExName], [cDisplayName] FROM [dbo].[ExDef] WHERE [nExDefUID] = '{0}' ", recordUID);
                case "FacilityContactLink":
                    // The Facilities query is the base for the Facility child branches. They
                    // expect the fac alias and ", fac.nFacilityUID AS [UID]" in its text.
                    retVal = SqlHelper.GenerateTableQuery(db, "Facilities", false, recordUID);
                    retVal = retVal.Replace(", fac.nFacilityUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", ct.[cEmail2] FROM ");
                    // Contacts is reached through the link row and adds only its cEmail2 column to
                    // the facility columns.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[FacilityContactLink] fcl ON fac.[nFacilityUID] = fcl.[nFacilityUID] LEFT JOIN [Contacts] ct ON fcl.[nContactUID] = ct.[nContactUID] WHERE ");
                    retVal = retVal.Replace(" WHERE fac.nFacilityUID", " WHERE fcl.[nFacilityContactLinkUID] ");
                    return retVal;
                case "FacilityEX":
                // Both spellings share one body because switch matching is case-sensitive. Either
                // name produces the same query against [FacilityEX].
                case "FacilityEx":
                    retVal = SqlHelper.GenerateTableQuery(db, "Facilities", false, recordUID);
                    retVal = retVal.Replace(", fac.nFacilityUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", facx.[cField1] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[FacilityEX] facx ON fac.[nFacilityUID] = facx.[nFacilityUID] WHERE ");
                    retVal = retVal.Replace(" WHERE fac.nFacilityUID", " WHERE facx.[nFacilityEXUID] ");
                    return retVal;
                case "FacilityFiles":
                    retVal = SqlHelper.GenerateTableQuery(db, "Facilities", false, recordUID);
                    retVal = retVal.Replace(", fac.nFacilityUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[FacilityFiles] ff ON fac.[nFacilityUID] = ff.[nFacilityUID] LEFT JOIN [dbo].[Files] fil ON ff.[nFileUID] = fil.[nFileUID] WHERE ");
                    retVal = retVal.Replace(" WHERE fac.nFacilityUID", " WHERE ff.[nFacilityFileUID] ");
                    return retVal;
                case "FacilityUserLink":
                    retVal = SqlHelper.GenerateTableQuery(db, "Facilities", false, recordUID);
                    retVal = retVal.Replace(", fac.nFacilityUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", usr.cUserName FROM ");
                    // The user is reached through the link row, and only the user name is added to
                    // the facility columns.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[FacilityUserLink] ful ON fac.[nFacilityUID] = ful.[nFacilityUID] LEFT JOIN [Users] usr ON ful.[nUserUID] = usr.[nUserUID] WHERE ");
                    retVal = retVal.Replace(" WHERE fac.nFacilityUID", " WHERE ful.[nFacilityUserLinkUID] ");
                    return retVal;
                case "Formats":
                    return string.Format("SELECT [cFormatUI] FROM [dbo].[Formats] WHERE [nFormatUID] = '{0}' ", recordUID);
                case "Help":
                    return string.Format("SELECT [cTitle] FROM [dbo].[Help] WHERE [nHelpUID] = '{0}' ", recordUID);
                case "HelpNode":
                    return string.Format("SELECT [cModel], [cView], [cTitle] FROM [dbo].[HelpNode] WHERE [nHelpNodeUID] = '{0}' ", recordUID);
                case "ImportDefaults":
                    return string.Format("SELECT [cTableName], [cColumnName] FROM [dbo].[ImportDefaults] WHERE [nImportDefaultUID] = '{0}' ", recordUID);
                case "ImportDefinitionFields":
                    // Joins the field to its definition so that the definition's description
                    // appears next to the field's table and column names.
                    return string.Format("SELECT id.[cDescription], idf.[cTable], idf.[cField] FROM [dbo].[ImportDefinitionFields] idf JOIN [dbo].[ImportDefinitions] id ON idf.[nImportDefinitionUID] = id.[nImportDefinitionUID] WHERE [nImportDefinitionFieldUID] = '{0}' ", recordUID);
                case "ImportDefinitions":
                    return string.Format("SELECT [cDescription] FROM [dbo].[ImportDefinitions] WHERE [nImportDefinitionUID] = '{0}' ", recordUID);
                case "ImportLogs":
                    // Only Imports columns are selected, so a log entry is shown by the file name
                    // and run time of its import. An inner JOIN means a log whose import row is
                    // missing returns nothing.
                    return string.Format("SELECT imp.[cFileName], imp.[tRunDateTime] FROM [dbo].[ImportLogs] impl JOIN [dbo].[Imports] imp ON impl.[nImportUID] = imp.[nImportUID] WHERE [nImportLogUID] = '{0}' ", recordUID);
                case "Imports":
                    return string.Format("SELECT [cFileName], [tRunDateTime] FROM [dbo].[Imports] WHERE [nImportUID] = '{0}' ", recordUID);
                case "ImportSetups":
                    return string.Format("SELECT [cDescription] FROM [dbo].[ImportSetups] WHERE [nImportSetupUID] = '{0}' ", recordUID);
                case "InvoiceItemDetails":
                    // The Invoices query is the base, and this branch and InvoiceItems differ only
                    // in the child table and alias they join.
                    retVal = SqlHelper.GenerateTableQuery(db, "Invoices", false, recordUID);
                    retVal = retVal.Replace(", inv.nInvoiceUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", iid.cDescription FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[InvoiceItemDetails] iid ON inv.[nInvoiceUID] = iid.[nInvoiceUID] WHERE ");
                    retVal = retVal.Replace(" WHERE inv.nInvoiceUID", " WHERE iid.[nInvoiceItemDetailUID] ");
                    return retVal;
                case "InvoiceItems":
                    retVal = SqlHelper.GenerateTableQuery(db, "Invoices", false, recordUID);
                    retVal = retVal.Replace(", inv.nInvoiceUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", ii.cDescription FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[InvoiceItems] ii ON inv.[nInvoiceUID] = ii.[nInvoiceUID] WHERE ");
                    retVal = retVal.Replace(" WHERE inv.nInvoiceUID", " WHERE ii.[nInvoiceItemUID] ");
                    return retVal;
                case "JobNumberFiles":
                    // The JobNumbers query is the base. Files is reached through the
                    // JobNumberFiles link row, following the same pattern as the other *Files
                    // branches.
                    retVal = SqlHelper.GenerateTableQuery(db, "JobNumbers", false, recordUID);
                    retVal = retVal.Replace(", job.nJobNumberUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[JobNumberFiles] jnf ON job.[nJobNumberUID] = jnf.[nJobNumberUID] LEFT JOIN [dbo].[Files] fil ON jnf.[nFileUID] = fil.[nFileUID] WHERE ");
                    retVal = retVal.Replace(" WHERE job.nJobNumberUID", " WHERE jnf.[nJobNumberFileUID] ");
                    return retVal;
                case "Labor":
                    // Labor rows hang off call sheets, so the CallSheets query is the base even
                    // though the table name does not say so.
                    retVal = SqlHelper.GenerateTableQuery(db, "CallSheets", false, recordUID);
                    retVal = retVal.Replace(", cs.nCallSheetUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", l.[cLaborAccount] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[Labor] l ON cs.[nCallSheetUID] = l.[nCallSheetUID] WHERE ");
                    retVal = retVal.Replace(" WHERE cs.nCallSheetUID", " WHERE l.[nLaborUID] ");
                    return retVal;
                case "Licenses":
                    return string.Format("SELECT [cModule] FROM [dbo].[Licenses] WHERE [nLicenseUID] = '{0}' ", recordUID);
                case "ManualTemplateRows":
                    return string.Format("SELECT mtr.[cDescription], mt.[cTemplateName] FROM [dbo].[ManualTemplateRows] mtr JOIN [dbo].[ManualTemplates] mt ON mtr.[nManualTemplateUID] = mt.[nManualTemplateUID] WHERE [nManualTemplateRowUID] = '{0}' ", recordUID);
                case "ManualTemplates":
                    return string.Format("SELECT [cTemplateName] FROM [dbo].[ManualTemplates] WHERE [nManualTemplateUID] = '{0}' ", recordUID);
                case "PackageHistory":
                    // CONVERT turns the two key columns into text and returns them under the names
                    // Server and PackageType.
                    return string.Format("SELECT CONVERT(NVARCHAR, [nServerUID]) AS [Server], CONVERT(NVARCHAR, [nPackageType]) AS [PackageType] FROM [dbo].[PackageHistory] WHERE [nPackageHistoryUID] = '{0}' ", recordUID);
                case "PackageTables":
                    return string.Format("SELECT [cTableName] FROM [dbo].[PackageTables] WHERE [nPackageTableUID] = '{0}' ", recordUID);
                case "PartEx":
                    // The Parts query is the base for PartEx and PartFiles, which expect the pt
                    // alias and ", pt.nPartUID AS [UID]".
                    retVal = SqlHelper.GenerateTableQuery(db, "Parts", false, recordUID);
                    retVal = retVal.Replace(", pt.nPartUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", ptx.[cField1] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[PartEx] ptx ON pt.[nPartUID] = ptx.[nPartUID] WHERE ");
                    retVal = retVal.Replace(" WHERE pt.nPartUID", " WHERE ptx.[nPartExUID] ");
                    return retVal;
                case "PartFiles":
                    retVal = SqlHelper.GenerateTableQuery(db, "Parts", false, recordUID);
                    retVal = retVal.Replace(", pt.nPartUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[PartFiles] pf ON pt.[nPartUID] = pf.[nPartUID] LEFT JOIN [dbo].[Files] fil ON pf.[nFileUID] = fil.[nFileUID] WHERE ");
                    retVal = retVal.Replace(" WHERE pt.nPartUID", " WHERE pf.[nPartFileUID] ");
                    return retVal;
                case "PointAmbients":
                    // Each Point child branch shows the parent point's description and remarks
                    // with an inner JOIN filtered on the child key. A child row whose point is
                    // missing returns nothing.
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks] FROM [dbo].[Points] pt JOIN [dbo].[PointAmbients] pa ON pt.[nPointUID] = pa.[nPointUID] WHERE pa.[nPointAmbientUID] = '{0}' ", recordUID);
                case "PointExLogicals":
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks] FROM [dbo].[Points] pt JOIN [dbo].[PointExLogicals] pel ON pt.[nPointUID] = pel.[nPointUID] WHERE pel.[nPointExLogicalUID] = '{0}' ", recordUID);
                case "PointExNumerics":
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks] FROM [dbo].[Points] pt JOIN [dbo].[PointExNumerics] pen ON pt.[nPointUID] = pen.[nPointUID] WHERE pen.[nPointExNumericUID] = '{0}' ", recordUID);
                case "PointExStrings":
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks] FROM [dbo].[Points] pt JOIN [dbo].[PointExStrings] pes ON pt.[nPointUID] = pes.[nPointUID] WHERE pes.[nPointExStringUID] = '{0}' ", recordUID);
                case "PointReadings":
                    // Adds the reading's own columns to the point columns. Because the filter is
                    // on the reading key, the result is a single row.
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks], prd.[nReadingOrdinal], prd.[nReading], prd.[cReadingUnit], prd.[cReadingLabel], prd.[cReadingType] FROM [dbo].[Points] pt JOIN [dbo].[PointReadings] prd ON pt.[nPointUID] = prd.[nPointUID] WHERE prd.[nPointReadingUID] = '{0}' ", recordUID);
                case "Points":
                    return string.Format("SELECT [cPointDescription], [cRemarks] FROM [dbo].[Points] WHERE [nPointUID] = '{0}' ", recordUID);
                case "PointStandardReadings":
                    // Starts from the finished PointStandards query, which already has the key
                    // formatted in and joins Points and Assets.
                    retVal = GetDataNoConfig(db, "PointStandards", recordUID);
                    retVal = retVal.Replace(" FROM ", ", psrd.[nReadingOrdinal], psrd.[nReading], psrd.[cReadingUnit], psrd.[cReadingLabel], psrd.[cReadingType] FROM ");
                    // psrd joins on pstd, an alias defined only in the PointStandards text, so
                    // this join depends on that branch keeping the alias.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[PointStandardReadings] psrd ON pstd.[nPointStandardUID] = psrd.[nPointStandardUID] WHERE ");
                    // The PointStandards filter names [nPointStandardUID] without a qualifier.
                    // Once psrd is joined, both pstd and psrd have that column, so replacing the
                    // filter with the child key also removes an ambiguous name. The match is
                    // exact, so changing the WHERE in PointStandards breaks it.
                    retVal = retVal.Replace(" WHERE [nPointStandardUID]", " WHERE psrd.[nPointStandardReadingUID] ");
                    return retVal;
                case "PointStandards":
                    // Inner JOINs on Points and Assets mean a point standard whose point or asset
                    // is missing yields no row. This text is also the base of
                    // PointStandardReadings, so its aliases and WHERE wording must stay as that
                    // branch expects.
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks], std.[cBarcode] FROM [dbo].[PointStandards] pstd JOIN [dbo].[Points] pt ON pstd.[nPointUID] = pt.[nPointUID] JOIN [dbo].[Assets] std ON pstd.[nAssetUID] = std.[nAssetUID] WHERE [nPointStandardUID] = '{0}' ", recordUID);
                case "PointStatistics":
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks] FROM [dbo].[Points] pt JOIN [dbo].[PointStatistics] ps ON pt.[nPointUID] = ps.[nPointUID] WHERE ps.[nPointStatisticUID] = '{0}' ", recordUID);
                case "PointTolerances":
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks] FROM [dbo].[Points] pt JOIN [dbo].[PointTolerances] ptol ON pt.[nPointUID] = ptol.[nPointUID] WHERE ptol.[nPointToleranceUID] = '{0}' ", recordUID);
                case "PointUncertainties":
                    return string.Format("SELECT pt.[cPointDescription], pt.[cRemarks] FROM [dbo].[Points] pt JOIN [dbo].[PointUncertainties] pun ON pt.[nPointUID] = pun.[nPointUID] WHERE pun.[nPointUncertaintyUID] = '{0}' ", recordUID);
                case "Pricing":
                    // The TypeProcedureDefaults query is the base, and Facilities is joined as
                    // cust through the pricing row to add the facility name.
                    retVal = SqlHelper.GenerateTableQuery(db, "TypeProcedureDefaults", false, recordUID);
                    retVal = retVal.Replace(", tpd.nTypeProcedureDefaultUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", cust.[cFacilityName] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[Pricing] pri ON tpd.[nTypeProcedureDefaultUID] = pri.[nTypeProcedureDefaultUID] LEFT JOIN [Facilities] cust ON pri.[nFacilityUID] = cust.[nFacilityUID] WHERE ");
                    retVal = retVal.Replace(" WHERE tpd.nTypeProcedureDefaultUID", " WHERE pri.[nPricingUID] ");
                    return retVal;
                case "ProblemReportEx":
                    // The problem number is joined from ProblemReports, whose key column here is
                    // nProblemReportsUID with a plural in the name.
                    return string.Format("SELECT pr.[cProblemNumber], prx.[cField1] FROM [dbo].[ProblemReports] pr JOIN [dbo].[ProblemReportEx] prx ON pr.[nProblemReportsUID] = prx.[nProblemReportsUID] WHERE prx.[nProblemReportExUID] = '{0}' ", recordUID);
                case "ProblemReportFiles":
                    return string.Format("SELECT pr.[cProblemNumber], fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM [dbo].[ProblemReports] pr JOIN [dbo].[ProblemReportFiles] prf ON pr.[nProblemReportsUID] = prf.[nProblemReportsUID] JOIN [dbo].[Files] fil ON prf.[nFileUID] = fil.[nFileUID] WHERE prf.[nProblemReportFileUID] = '{0}' ", recordUID);
                case "ProblemReports":
                    return string.Format("SELECT [cProblemNumber] FROM [dbo].[ProblemReports] WHERE [nProblemReportsUID] = '{0}' ", recordUID);
                case "ProcedureEx":
                    retVal = SqlHelper.GenerateTableQuery(db, "Procedures", false, recordUID);
                    // The Procedures query is the base for the three Procedure child branches,
                    // which expect the pro alias and ", pro.nProcedureUID AS [UID]".
                    retVal = retVal.Replace(", pro.nProcedureUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", prox.[cField1] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[ProcedureEx] prox ON pro.[nProcedureUID] = prox.[nProcedureUID] WHERE ");
                    retVal = retVal.Replace(" WHERE pro.nProcedureUID", " WHERE prox.[nProcedureExUID] ");
                    return retVal;
                case "ProcedureFiles":
                    retVal = SqlHelper.GenerateTableQuery(db, "Procedures", false, recordUID);
                    retVal = retVal.Replace(", pro.nProcedureUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[ProcedureFiles] prf ON pro.[nProcedureUID] = prf.[nProcedureUID] LEFT JOIN [dbo].[Files] fil ON prf.[nFileUID] = fil.[nFileUID] WHERE ");
                    retVal = retVal.Replace(" WHERE pro.nProcedureUID", " WHERE prf.[nProcedureFileUID] ");
                    return retVal;
                case "ProcedureStandards":
                    retVal = SqlHelper.GenerateTableQuery(db, "Procedures", false, recordUID);
                    retVal = retVal.Replace(", pro.nProcedureUID AS [UID]", string.Empty);
                    // The type's description and model number are added, and the manufacturer's
                    // facility name is returned as cTypeManufacturer. The aliases keep these
                    // columns apart from the procedure's own columns.
                    retVal = retVal.Replace(" FROM ", ", typ.cDescription AS [cTypeDescription], typ.cModelNumber AS [cTypeModelNumber], man.cFacilityName AS [cTypeManufacturer] FROM ");
                    // Facilities is joined as man through Types.nManufacturerUID, so the
                    // manufacturer comes from the type that the standard points to and not from
                    // the procedure.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[ProcedureStandards] pstd ON pro.[nProcedureUID] = pstd.[nProcedureUID] LEFT JOIN [dbo].[Types] typ ON pstd.[nTypeUID] = typ.[nTypeUID] LEFT JOIN [dbo].[Facilities] man ON typ.[nManufacturerUID] = man.[nFacilityUID] WHERE ");
                    retVal = retVal.Replace(" WHERE pro.nProcedureUID", " WHERE pstd.[nProcedureStandardUID] ");
                    return retVal;
                case "QuickNotes":
                    return string.Format("SELECT [cNoteName] FROM [dbo].[QuickNotes] WHERE [nQuickNoteUID] = '{0}' ", recordUID);
                case "SecurityGroupFieldLinks":
                    // The inner JOINs through the link row return the group name with the linked
                    // UCIData row. A link whose group or UCIData row is missing returns nothing.
                    return string.Format("SELECT g.[cGroupName], uci.[cModel], uci.[cField], uci.[cProperty], uci.[cValue] FROM [dbo].[SecurityGroups] g JOIN [dbo].[SecurityGroupFieldLinks] sgfl ON g.[nSecurityGroupUID] = sgfl.[nSecurityGroupUID] JOIN [dbo].[UCIData] uci ON sgfl.[nUCIDataUID] = uci.[nUCIDataUID] WHERE [nSecurityGroupFieldLinkUID] = '{0}' ", recordUID);
                case "SecurityGroupMembers":
                    // Shows a membership as group name plus user name. Both joins are inner, so a
                    // member row whose group or user is missing returns nothing.
                    return string.Format("SELECT g.[cGroupName], usr.[cUserName] FROM [dbo].[SecurityGroups] g JOIN [dbo].[SecurityGroupMembers] sgm ON g.[nSecurityGroupUID] = sgm.[nSecurityGroupUID] JOIN [dbo].[Users] usr ON sgm.[nUserUID] = usr.[nUserUID] WHERE [nSecurityGroupMemberUID] = '{0}' ", recordUID);
                case "SecurityGroups":
                    return string.Format("SELECT [cGroupName] FROM [dbo].[SecurityGroups] WHERE [nSecurityGroupUID] = '{0}' ", recordUID);
                case "Servers":
                    return string.Format("SELECT [cServerName] FROM [dbo].[Servers] WHERE [nServerUID] = '{0}' ", recordUID);
                case "ShipmentItems":
                    return string.Format("SELECT [cNomenclature], [cModelNumber], [cSerialNumber], [cBarcode] FROM [dbo].[ShipmentItems] WHERE [nShipmentItemUID] = '{0}' ", recordUID);
                case "SystemCounters":
                    return string.Format("SELECT [cTableName] FROM [dbo].[SystemCounters] WHERE [nSystemCounterUID] = '{0}' ", recordUID);
                case "SystemDefaults":
                    return string.Format("SELECT [cProperty], [cValue] FROM [dbo].[SystemDefaults] WHERE [nSystemDefaultUID] = '{0}' ", recordUID);
                case "TemplateItems":
                    // Files is joined with an inner JOIN, so a template item whose nFileUID has no
                    // Files row returns no row.
                    return string.Format("SELECT ti.[cReadingName], fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM [dbo].[TemplateItems] ti JOIN [dbo].[Files] fil ON ti.[nFileUID] = fil.[nFileUID] WHERE [nTemplateItemUID] = '{0}' ", recordUID);
                case "ToolAssignmentEx":
                    return string.Format("SELECT ta.[cAssignmentNumber], tax.[cField1] FROM [dbo].[ToolAssignments] ta JOIN [dbo].[ToolAssignmentEx] tax ON ta.[nToolAssignmentUID] = tax.[nToolAssignmentUID] WHERE tax.[nToolAssignmentExUID] = '{0}' ", recordUID);
                case "ToolAssignmentFiles":
                    return string.Format("SELECT ta.[cAssignmentNumber], fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM [dbo].[ToolAssignments] ta JOIN [dbo].[ToolAssignmentFiles] taf ON ta.[nToolAssignmentUID] = taf.[nToolAssignmentUID] JOIN [dbo].[Files] fil ON taf.[nFileUID] = fil.[nFileUID] WHERE taf.[nToolAssignmentFileUID] = '{0}' ", recordUID);
                case "ToolAssignments":
                    return string.Format("SELECT [cAssignmentNumber] FROM [dbo].[ToolAssignments] WHERE [nToolAssignmentUID] = '{0}' ", recordUID);
                case "Translations":
                    return string.Format("SELECT [cKey], [cLocale] FROM [dbo].[Translations] WHERE [nTranslationUID] = '{0}' ", recordUID);
                case "TypeFiles":
                    // The Types query is the base for TypeFiles and TypesEx, which expect the ty
                    // alias and ", ty.nTypeUID AS [UID]".
                    retVal = SqlHelper.GenerateTableQuery(db, "Types", false, recordUID);
                    retVal = retVal.Replace(", ty.nTypeUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", fil.cFileName AS [cFileName], fil.cFileType AS [cFileType] FROM ");
                    // Unlike the other *Files branches, Files is joined here with an inner JOIN
                    // after the LEFT JOIN. A TypeFiles row whose file is missing therefore returns
                    // nothing.
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[TypeFiles] tyf ON ty.[nTypeUID] = tyf.[nTypeUID] JOIN [dbo].[Files] fil ON tyf.[nFileUID] = fil.[nFileUID] WHERE ");
                    retVal = retVal.Replace(" WHERE ty.nTypeUID", " WHERE tyf.[nTypeFileUID] ");
                    return retVal;
                case "TypesEx":
                    retVal = SqlHelper.GenerateTableQuery(db, "Types", false, recordUID);
                    retVal = retVal.Replace(", ty.nTypeUID AS [UID]", string.Empty);
                    retVal = retVal.Replace(" FROM ", ", tyx.[cField1] FROM ");
                    retVal = retVal.Replace(" WHERE ", " LEFT JOIN [dbo].[TypesEx] tyx ON ty.[nTypeUID] = tyx.[nTypeUID] WHERE ");
                    retVal = retVal.Replace(" WHERE ty.nTypeUID", " WHERE tyx.[nTypeExUID] ");
                    return retVal;
                case "UCIData":
                    return string.Format("SELECT [cModel] ,[cField] ,[cProperty] ,[cValue] FROM [dbo].[UCIData] WHERE [nUCIDataUID] = '{0}' ", recordUID);
                case "UserPreferences":
                    // The selected columns are unqualified, so each must exist in only one of
                    // Users and UserPreferences for SQL Server to resolve it.
                    return string.Format("SELECT [cUserName], [cForm], [cControl], [cProperty], [cValue] FROM [dbo].[Users] usr JOIN [dbo].[UserPreferences] usrp ON usr.[nUserUID] = usrp.[nUserUID] WHERE [nUserPreferenceUID] = '{0}' ", recordUID);
                case "Workstations":
                    return string.Format("SELECT [cWorkstationName] FROM [dbo].[Workstations] WHERE [nWorkstationUID] = '{0}' ", recordUID);
                // Any name without its own label, null included, gets a query for the whole table
                // with no WHERE. recordUID is unused on this path, and every row comes back.
                default:
                    // Doubling "]" keeps the name inside a single bracketed identifier, and a null
                    // name becomes an empty one. For example, "Log]x" gives SELECT * FROM
                    // [dbo].[Log]]x], which SQL Server reads as the table named Log]x.
                    return string.Format("SELECT * FROM [dbo].[{0}]", (tableName ?? string.Empty).Replace("]", "]]"));
            }
        }        
    }
}

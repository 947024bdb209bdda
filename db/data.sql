-- The rows the program needs to start and sign in. First user: admin / admin (cPassword = Encryption.HashPassword("admin", nUserUID)).
SET @f = 'a0000000-0000-4000-8000-000000000002', @u = 'a0000000-0000-4000-8000-000000000001', @now = NOW(3);
INSERT INTO Version (nVersionUID, cVersion, lActive, tUpdateTime) VALUES (UUID(), '1.0.0', -1, @now);
INSERT INTO Facilities (nFacilityUID, cFacilityName, cFacilityType, cFacilityNumber, lLab, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (@f, 'Main Laboratory', 'Lab', '1', -1, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO Users (nUserUID, cFirstName, cLastName, cInitials, cUsername, cPassword, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (@u, 'System', 'Administrator', 'SA', 'admin', '5E093D37F6021D1E1B1BF5E879B745B11A427775', 0, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO FacilityUserLink (nFacilityUserLinkUID, nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (UUID(), @f, @u, -1, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO SecurityGroups (nSecurityGroupUID, cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES ('a0000000-0000-4000-8000-000000000003', 'Administrator', -1, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now),
         ('a0000000-0000-4000-8000-000000000004', 'Configuration', -1, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO SecurityGroupMembers (nSecurityGroupMemberUID, nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), g.nSecurityGroupUID, @u, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM SecurityGroups g;
INSERT INTO Servers (nServerUID, nServerNumber, cServerName, cStatus, cCompanyName, cContactName, cTelephone, cMailingAddress, cCountry, cZip, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (UUID(), 1, 'Server 1', 'Active', '', '', '', '', '', '', -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO SystemDefaults (nSystemDefaultUID, cProperty, cValue, nOrder, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (UUID(), 'Auditing', '0', 1, 0, -1, 0, 0, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.n, 'EN', k.k, k.v, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 1 n, 'INVALID_USER_NAME_OR_PASSWORD_MSG' k, 'The user name or password is not valid.' v UNION ALL
    SELECT 2, 'THE_USER_NAME_OR_PASSWORD_PROVIDED_IS_INCORRECT_MSG', 'The user name or password provided is incorrect.' UNION ALL
    SELECT 3, 'INCORRECT_PASSWORD_MSG', 'The password is incorrect.' UNION ALL
    SELECT 4, 'INVALID_LOGIN_INFORMATION_MSG', 'The log-on information is not valid.' UNION ALL
    SELECT 5, 'INVALID_USER_ACCOUNT_MSG', 'This user account is not valid.' UNION ALL
    SELECT 6, 'LOGIN_DATABASE_MISMATCH', 'The database version does not match the application version.' UNION ALL
    SELECT 7, 'ACCESS_DENIED_INVALID_SECURITY_GROUPS', 'Access denied: the user belongs to no valid security group.' UNION ALL
    SELECT 8, 'FAILED_TO_RESERVE_LICENSE_MSG', 'No licence could be reserved for this connection.' UNION ALL
    SELECT 9, 'ALL_USER_LICENSES_ARE_CURRENTLY_IN_USE_MSG', 'All user licences are in use.' UNION ALL
    SELECT 10, 'VALID_APPLICATION_LICENSE_COULD_NOT_BE_FOUND_MSG', 'No valid application licence was found.' UNION ALL
    SELECT 11, 'APPLICATION_LICENSE_EXPIRED_MSG', 'The application licence has expired.' UNION ALL
    SELECT 12, 'WORKSTATION_NAME_MISSING_MSG', 'The workstation name is missing.' UNION ALL
    SELECT 13, 'INVALID_PASSWORD_FORMAT_MSG', 'The password format is not valid.' UNION ALL
    SELECT 14, 'LOG_ON', 'Log On' UNION ALL
    SELECT 15, 'USER_NAME', 'User name' UNION ALL
    SELECT 16, 'PASSWORD', 'Password' UNION ALL
    SELECT 17, 'LOG_OFF', 'Log Off' UNION ALL
    SELECT 18, 'HOME', 'Home' UNION ALL
    SELECT 19, 'YOU_HAVE_BEEN_LOGGED_OFF', 'You have been logged off.' UNION ALL
    SELECT 20, 'CHANGE_PASSWORD', 'Change Password' UNION ALL
    SELECT 21, 'CURRENT_PASSWORD', 'Current password' UNION ALL
    SELECT 22, 'NEW_PASSWORD', 'New password' UNION ALL
    SELECT 23, 'PASSWORD_CHANGED', 'The password has been changed.' UNION ALL
    SELECT 24, 'SELECT', 'Select' UNION ALL
    SELECT 25, 'SELECT_ACTIVE_FACILITY', 'Select the active facility' UNION ALL
    SELECT 26, 'UNAUTHORIZED', 'Unauthorized' UNION ALL
    SELECT 27, 'UNAUTHORIZED_MSG', 'You are not authorized to view this page.' UNION ALL
    SELECT 28, 'NOT_LICENSED', 'Not Licensed' UNION ALL
    SELECT 29, 'NOT_LICENSED_MSG', 'No valid licence was found for this module.' UNION ALL
    SELECT 30, 'DEMO_EXPIRED', 'Trial Expired' UNION ALL
    SELECT 31, 'DEMO_EXPIRED_MSG', 'The trial period has ended.' UNION ALL
    SELECT 32, 'RENDER_ERROR', 'Error' UNION ALL
    SELECT 33, 'RENDER_ERROR_MSG', 'An error occurred while processing the request.' UNION ALL
    SELECT 34, 'UNSUPPORTED', 'Unsupported' UNION ALL
    SELECT 35, 'UNSUPPORTED_MSG', 'This browser is not supported.') k;
-- The folders the imports and the report lists use (@files: the folder beside the database's, made by db/start.sh),
-- and the alert engine's and the mobile instance's settings rows, which the program reads by their fixed keys.
INSERT INTO SystemDefaults (nSystemDefaultUID, cProperty, cValue, nOrder, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.p, k.v, 1, 0, -1, 0, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 'Import - Data Directory' AS p, CONCAT(@files, '/import') AS v UNION ALL
    SELECT 'Reports - Default Reports directory', CONCAT(@files, '/reports') UNION ALL
    SELECT 'Reports - Default System directory', CONCAT(@files, '/reports')) k;
INSERT INTO AlertEngineConfig (nAlertEngineConfigUID, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('da0927ba-5cc0-4bda-9121-4b3b3e1ccfd1', -1, @f, @u, @f, @u);
INSERT INTO MobileConfig (nMobileConfigUID, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('97cbf366-5d63-4ef2-9f42-5f972bc01dd5', -1, @f, @u, @f, @u);
-- The rows the program reads by the fixed keys of GuidHelper.KnownGuids: the blank unit and format, the procedures
-- the result-file imports file their results under, and the manual point entry and decimal separator preferences.
INSERT INTO Units (nUnitUID, cUnitSymbol, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('5f8106e3-cc5a-47d0-8db9-2a0724b56530', '', -1, @f, @u, @f, @u);
INSERT INTO Formats (nFormatUID, cFormatUI, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('7ad29f3b-115f-46bd-8bd6-256bc603b7e0', '', -1, @f, @u, @f, @u);
INSERT INTO Procedures (nProcedureUID, cProcedureName, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('fb698595-b954-4759-bdb7-a71f8f673d7f', 'MET/TEMP II Import', -1, @f, @u, @f, @u),
         ('d41d2e62-ebe9-4aab-819a-26cd646969d9', 'Compass Import', -1, @f, @u, @f, @u);
INSERT INTO UserPreferences (nUserPreferenceUID, nUserUID, cProperty, cValue, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('49e27c51-05a0-4335-881a-ed446a26c333', @u, 'Manual Point Entry', '0', -1, @f, @u, @f, @u),
         ('754a5710-db59-4a2a-a367-1a1fc274ae6f', @u, 'Decimal Separator', '.', -1, @f, @u, @f, @u);
-- The reports each print names (placeholder files in src/Reporting/System, copied by db/start.sh into the report folder):
-- the receiving and returning lists (nOrder 0 runs once for the group, any other once a work order), the tool room, recall,
-- certificate and work-order reports.
INSERT INTO SystemDefaults (nSystemDefaultUID, cProperty, cValue, nOrder, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.p, k.v, 1, 0, -1, 0, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 'Receiving' AS p, 'Receiving.rpt' AS v UNION ALL
    SELECT 'Returning', 'Returning.rpt' UNION ALL
    SELECT 'ToolRoomReport', 'ToolRoom.rpt' UNION ALL
    SELECT 'Recall', 'Recall.rpt' UNION ALL
    SELECT 'Recall - No group', 'RecallNoGroup.rpt' UNION ALL
    SELECT 'Recall - Customer Portal', 'RecallCustomerPortal.rpt' UNION ALL
    SELECT 'Cert - Standard', 'CalCert.rpt' UNION ALL
    SELECT 'Work Order Report', 'Worksheet_UID.rpt') k;
-- The mobile check-in folder: InitiateCheckIn unzips a mobile side's backup there (db/start.sh makes it).
UPDATE MobileConfig SET cCheckInDirectory = CONCAT(@files, '/checkin') WHERE nMobileConfigUID = '97cbf366-5d63-4ef2-9f42-5f972bc01dd5';
-- The prompt types a prompt is saved under (Prompt/Save finds them by display text; Prompt/Create presets the first).
INSERT INTO PromptTypes (nPromptTypeUID, cPromptTypeDisplay, nPromptValue, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('9361a172-acd7-4e20-8e50-a21d1f413915', 'PRE_PROMPT', 1, -1, @f, @u, @f, @u),
         ('794aa6bc-577d-4c07-ade6-a861bbb18f4a', 'PASS_PROMPT', 2, -1, @f, @u, @f, @u),
         ('98c92fb6-42e7-4a0f-be24-fe14702ef9e0', 'FAIL_PROMPT', 3, -1, @f, @u, @f, @u);
-- The labels of the asset fields bulk receiving matches on (its choices and progress lines show them).
INSERT INTO UCIData (nUCIDataUID, cModel, cField, cProperty, cValue, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('3c1e7a52-0b6d-4f4e-9d2a-6a1f0c8e5b01', 'Assets', 'cBarcode', 'Label', 'Asset Number', -1, @f, @u, @f, @u),
         ('3c1e7a52-0b6d-4f4e-9d2a-6a1f0c8e5b02', 'Assets', 'cID', 'Label', 'Asset ID', -1, @f, @u, @f, @u),
         ('3c1e7a52-0b6d-4f4e-9d2a-6a1f0c8e5b03', 'Assets', 'cSerialNumber', 'Label', 'Serial Number', -1, @f, @u, @f, @u);
-- The sign-in mode (0 forms, 1/2 Windows, 3/4 SAML2; set on the SystemDefault screen) and the labels of its pages.
INSERT INTO SystemDefaults (nSystemDefaultUID, cProperty, cValue, nOrder, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (UUID(), 'Login - Use Windows Authentication', '0', 1, 0, -1, 0, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.n, 'EN', k.k, k.v, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 2101 n, 'AUTO_LOGIN_ERROR_MSG' k, 'No Windows user with an account here was signed in: log on with a user name and password.' v UNION ALL
    SELECT 2102, 'CHECK_DIRECTORY_PASSWORD', 'Check the password with the directory' UNION ALL
    SELECT 2103, 'DIRECTORY_PASSWORD_ACCEPTED', 'The directory accepted the password.' UNION ALL
    SELECT 2104, 'AD_CONNECTION_ERROR_MSG', 'The directory connection (ADConnection) is not configured.' UNION ALL
    SELECT 2105, 'NOT_VALIDATE_PASSWORD_MSG', 'The password could not be validated.') k;
-- The data tool's tables (those its duplicate merge handles) in their plainest form: the whole table, its rows not
-- deleted, its key; and, to choose the duplicate markers from, every column of each but the key and the record stamps.
INSERT INTO ConfigTables (nConfigTableUID, cTableName, cFromClause, cWhereClause, cUIDColumn, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  SELECT UUID(), t.n, CONCAT('FROM ', t.n), 'WHERE lDeleted = 0', c.COLUMN_NAME, -1, @f, @u, @f, @u FROM (SELECT 'Accreditations' n UNION ALL
    SELECT 'Addresses' UNION ALL SELECT 'Assets' UNION ALL SELECT 'AssetServices' UNION ALL SELECT 'AvailableComboData' UNION ALL SELECT 'Calendar' UNION ALL
    SELECT 'CallSheets' UNION ALL SELECT 'Category' UNION ALL SELECT 'ComboData' UNION ALL SELECT 'Contacts' UNION ALL SELECT 'DataCheckSQL' UNION ALL
    SELECT 'Estimates' UNION ALL SELECT 'Facilities' UNION ALL SELECT 'FacilityJobLink' UNION ALL SELECT 'Files' UNION ALL SELECT 'Invoices' UNION ALL
    SELECT 'JobNumbers' UNION ALL SELECT 'Parts' UNION ALL SELECT 'ProcedurePartDefaults' UNION ALL SELECT 'Procedures' UNION ALL SELECT 'ServiceTypes' UNION ALL
    SELECT 'Shipments' UNION ALL SELECT 'SubCategory' UNION ALL SELECT 'TypeProcedureDefaults' UNION ALL SELECT 'Types' UNION ALL SELECT 'Units' UNION ALL
    SELECT 'Users' UNION ALL SELECT 'Validations') t
  JOIN information_schema.COLUMNS c ON c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = t.n AND c.COLUMN_KEY = 'PRI';
INSERT INTO AvailableConfigTableColumns (nAvailableConfigTableColumnUID, nConfigTableUID, cTableColumnName, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  SELECT UUID(), t.nConfigTableUID, c.COLUMN_NAME, -1, @f, @u, @f, @u
  FROM ConfigTables t JOIN information_schema.COLUMNS c ON c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = t.cTableName
  WHERE c.COLUMN_NAME <> t.cUIDColumn AND c.COLUMN_NAME NOT IN ('lActive', 'lDeleted', 'lApproved', 'lAdded', 'nAddFacilityUID', 'nAddUserUID',
    'tAddTime', 'nUpdateFacilityUID', 'nUpdateUserUID', 'tUpdateTime', 'tMobileTime', 'tSystemUpdateTime', 'nImportUID');
-- The help tree: one category of the screens, each node naming its screen (its help page in Content/help_doc).
INSERT INTO Help (nHelpUID, cTitle, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  VALUES ('b0000000-0000-4000-8000-000000000001', 'Screens', -1, @f, @u, @f, @u);
INSERT INTO HelpNode (nHelpNodeUID, nHelpParentUID, cModel, cView, cTitle, cContent, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  SELECT UUID(), 'b0000000-0000-4000-8000-000000000001', h.m, h.v, h.t,
    CONCAT('<p>', h.c, '</p><p><a href="/Help/GetHelp?theModel=', h.m, '&amp;theView=', h.v, '">', h.t, '</a></p>'), -1, @f, @u, @f, @u FROM (
    SELECT 'Asset' m, 'Find' v, 'Assets' t, 'Find, open and receive the instruments the laboratory keeps.' c UNION ALL
    SELECT 'CallSheet', 'Edit', 'Work orders', 'Open, unlock and save the work order of an asset.' UNION ALL
    SELECT 'DataTool', 'Edit', 'Data tool', 'Remove deleted records, merge duplicates and purge old data.' UNION ALL
    SELECT 'Auditing', 'ViewLog', 'Audit trail', 'The changes made to a record.' UNION ALL
    SELECT 'Help', 'About', 'About', 'The version and the licence of the program.') h;
-- English texts of the messages the code formats with values (String.Format(L.__(key), ...)), with their placeholders.
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.n, 'EN', k.k, k.v, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 1001 n, 'ADDRESS_FOUND_MSG' k, 'Address found: {0}' v UNION ALL
    SELECT 1002, 'ADDRESS_UPDATED_MSG', 'Address updated: {0}' UNION ALL
    SELECT 1003, 'ALREADY_ASSIGNED_ASSET_MSG', 'Asset {0} is already assigned to {1} since {2}.' UNION ALL
    SELECT 1004, 'ALREADY_EXISTS_IN_THE_SYSTEM_MSG', '{0} already exists in the system.' UNION ALL
    SELECT 1005, 'ARE_YOU_SURE_YOU_WANT_TO_UPDATE_PRICE_MSG', 'Are you sure you want to update the price to {0}?' UNION ALL
    SELECT 1006, 'ASSET_EX_FOUND_MSG', 'Asset extended data found for {0} ({1})' UNION ALL
    SELECT 1007, 'ASSET_EX_UPDATED_FOR_MSG', 'Asset extended data updated for {0} ({1})' UNION ALL
    SELECT 1008, 'ASSET_FILE_FOUND_FOR_MSG', 'Asset file found: {0}' UNION ALL
    SELECT 1009, 'ASSET_FILE_UPDATED_MSG', 'Asset file updated: asset {0}, file {1}' UNION ALL
    SELECT 1010, 'ASSET_FOUND_MSG', 'Asset found: {0} ({1})' UNION ALL
    SELECT 1011, 'ASSET_LOG_FOUND_MSG', 'Asset log found for {0} ({1})' UNION ALL
    SELECT 1012, 'ASSET_LOG_NOT_DEFINED_ERORR_MSG', 'No asset log could be found or made for {0}.' UNION ALL
    SELECT 1013, 'ASSET_LOG_UPDATED_FOR_MSG', 'Asset log updated for {0} ({1})' UNION ALL
    SELECT 1014, 'ASSET_SERVICE_DELETED_MSG', 'Asset service of {0} deleted' UNION ALL
    SELECT 1015, 'ASSET_SERVICE_FOUND_FOR_MSG', 'Asset service {0} found for {1} ({2})' UNION ALL
    SELECT 1016, 'ASSET_SERVICE_UPDATED_MSG', 'Asset service {0} updated for {1} ({2})' UNION ALL
    SELECT 1017, 'ASSET_UNDELETED_MSG', 'Asset restored: {0} ({1})' UNION ALL
    SELECT 1018, 'ASSET_UPDATED_MSG', 'Asset updated: {0} ({1})' UNION ALL
    SELECT 1019, 'AVAILABLE_COMBO_DATA_FOUND_MSG', 'List value found: {0}' UNION ALL
    SELECT 1020, 'BATCH_A_WORK_ORDER_VALIDATION_ERROR', 'Work order {0} did not pass validation.' UNION ALL
    SELECT 1021, 'BATCH_MANY_WORK_ORDERS_VALIDATION_ERROR', '{0} work orders did not pass validation.' UNION ALL
    SELECT 1022, 'CALLSHEET_FILE_FOUND_FOR_MSG', 'Work order file found: {0}' UNION ALL
    SELECT 1023, 'CALLSHEET_FILE_UPDATED_MSG', 'Work order file updated: work order {0}, file {1}' UNION ALL
    SELECT 1024, 'CANNOT_IMPORT_TABLE_FIELD', 'The field {0}.{1} cannot be imported.' UNION ALL
    SELECT 1025, 'CANNOT_LOCATED_REPORT_TEXT', 'The report {0} cannot be found.' UNION ALL
    SELECT 1026, 'CATEGORY_FOUND_MSG', 'Category found: {0}' UNION ALL
    SELECT 1027, 'COMBO_DATA_FOUND_MSG', 'List value {0} found for {1}' UNION ALL
    SELECT 1028, 'CONTACT_FOUND_MSG', 'Contact found: {0}' UNION ALL
    SELECT 1029, 'CONTACT_UPDATED_MSG', 'Contact updated: {0}' UNION ALL
    SELECT 1030, 'COULD_NOT_FIND_DATA_DEFINITION_FOR_MSG', 'No extended data definition was found for {0}.' UNION ALL
    SELECT 1031, 'COULD_NOT_RETRIEVE_METADATA_FOR_MSG', 'The metadata of {0} could not be read.' UNION ALL
    SELECT 1032, 'FACILITY_CONTACT_LINK_FOUND_FOR_MSG', 'Facility contact link found for {0}' UNION ALL
    SELECT 1033, 'FACILITY_CONTACT_LINK_UPDATED_MSG', 'Facility contact link updated for {0}' UNION ALL
    SELECT 1034, 'FACILITY_EX_FOUND_MSG', 'Facility extended data found for {0}' UNION ALL
    SELECT 1035, 'FACILITY_EX_UPDATED_FOR_MSG', 'Facility extended data updated for {0}' UNION ALL
    SELECT 1036, 'FACILITY_FLAGS_UPDATED_MSG', 'Facility settings updated: {0}' UNION ALL
    SELECT 1037, 'FACILITY_FOUND_MSG', 'Facility found: {0}' UNION ALL
    SELECT 1038, 'FACILITY_UPDATED_MSG', 'Facility updated: {0}' UNION ALL
    SELECT 1039, 'FACILITY_USER_LINK_FOUND_FOR_MSG', 'Facility user link found for {0}' UNION ALL
    SELECT 1040, 'FACILITY_USER_LINK_UPDATED_MSG', 'Facility user link updated: facility {0}, user {1}' UNION ALL
    SELECT 1041, 'FILE_FOUND_MSG', 'File found: {0}' UNION ALL
    SELECT 1042, 'FILE_UPDATED_FOR_MSG', 'File updated: {0}' UNION ALL
    SELECT 1043, 'FOREIGN_KEY_INFORMATION_IS_NOT_AVAILABLE_FOR_MSG', 'No foreign key information is available for {0}.' UNION ALL
    SELECT 1044, 'FORMAT_NOT_FOUND_FOR_SCALE_MSG', 'No format was found for the scale {0}.' UNION ALL
    SELECT 1045, 'IMPORT_COMPLETE_TXT', 'Import complete in {0}.' UNION ALL
    SELECT 1046, 'IMPORT_MISSING_NULL_VALUE_MSG', '{0} of work order {1} was empty: the import time was used.' UNION ALL
    SELECT 1047, 'IMPORT_MISSING_TECH_SIGNATURE_MSG', 'Work order {0} has no technician signature.' UNION ALL
    SELECT 1048, 'IMPORT_REPLACE_FIELD_MSG', '{0} of work order {1} replaced: {2} becomes {3}.' UNION ALL
    SELECT 1049, 'IMPORT_TECH_SIGNATURE_NOT_INCLUDED_MSG', 'The technician signature of work order {0} is not in the import.' UNION ALL
    SELECT 1050, 'INITIATED_SYSTEM_WIDE_BROADCAST_MSG', '{0} sent a message to all users: {1}' UNION ALL
    SELECT 1051, 'INVALID_STORAGE_LAB', '{0} is not a valid storage laboratory.' UNION ALL
    SELECT 1052, 'INVOICE_FOUND_MSG', 'Invoice found: {0}' UNION ALL
    SELECT 1053, 'IS_REQUIRED_MSG', '{0} is required.' UNION ALL
    SELECT 1054, 'ITEM_FOUND_MSG', '{0} found: {1}' UNION ALL
    SELECT 1055, 'JOB_NUMBER_FOUND_MSG', 'Job number found: {0}' UNION ALL
    SELECT 1056, 'JOB_NUMBER_UPDATED_MSG', 'Job number updated: {0}' UNION ALL
    SELECT 1057, 'LABOR_FOUND_MSG', 'Labor found: {0}' UNION ALL
    SELECT 1058, 'LABOR_UPDATED_MSG', 'Labor updated: {0}' UNION ALL
    SELECT 1059, 'MASTER_WORK_ORDER_NUMBER_TEXT', 'Master work order: {0}' UNION ALL
    SELECT 1060, 'MASTER_WORK_ORDER_WAS_MSG', 'Batch processed from the master work order: {0} {1}, {2} {3}' UNION ALL
    SELECT 1061, 'MET_TEAM_APPLICATION_LICENSE_WARNING_MSG', 'The application licence expires in {0} days.' UNION ALL
    SELECT 1062, 'MOBILE_APPLICATION_LICENSE_WARNING_MSG', 'The mobile licence expires in {0} days.' UNION ALL
    SELECT 1063, 'MUST_BE_AFTER_MAINT_DATE_MSG', '{0} must be after {1}.' UNION ALL
    SELECT 1064, 'NEW_ADDRESS_CREATED_MSG', 'New address created: {0}' UNION ALL
    SELECT 1065, 'NEW_ASSET_CREATED_MSG', 'New asset created: {0}' UNION ALL
    SELECT 1066, 'NEW_ASSET_EX_CREATED_FOR_MSG', 'New asset extended data created for {0} ({1})' UNION ALL
    SELECT 1067, 'NEW_ASSET_FILE_CREATED_FOR_MSG', 'New asset file created for {0}' UNION ALL
    SELECT 1068, 'NEW_ASSET_FILE_CREATED_MSG', 'New asset file created: asset {0}, file {1}' UNION ALL
    SELECT 1069, 'NEW_ASSET_LOG_CREATED_FOR_MSG', 'New asset log created for {0} ({1})' UNION ALL
    SELECT 1070, 'NEW_ASSET_SERVICE_CREATED_FOR_MSG', 'New asset service {0} created for {1} ({2})' UNION ALL
    SELECT 1071, 'NEW_AVAILABLE_COMBO_DATA_CREATED_MSG', 'New list value created: {0}' UNION ALL
    SELECT 1072, 'NEW_CALLSHEET_FILE_CREATED_FOR_MSG', 'New work order file created for {0}' UNION ALL
    SELECT 1073, 'NEW_CALLSHEET_FILE_CREATED_MSG', 'New work order file created: work order {0}, file {1}' UNION ALL
    SELECT 1074, 'NEW_CATEGORY_CREATED_MSG', 'New category created: {0}' UNION ALL
    SELECT 1075, 'NEW_COMBO_DATA_CREATED_MSG', 'New list value {0} created for {1}' UNION ALL
    SELECT 1076, 'NEW_CONTACT_CREATED_MSG', 'New contact created: {0}' UNION ALL
    SELECT 1077, 'NEW_FACILITY_CONTACT_LINK_CREATED_FOR_MSG', 'New facility contact link created for {0}' UNION ALL
    SELECT 1078, 'NEW_FACILITY_CREATED_MSG', 'New facility created: {0}' UNION ALL
    SELECT 1079, 'NEW_FACILITY_EX_CREATED_FOR_MSG', 'New facility extended data created for {0}' UNION ALL
    SELECT 1080, 'NEW_FACILITY_USER_LINK_CREATED_FOR_MSG', 'New facility user link created for {0}' UNION ALL
    SELECT 1081, 'NEW_FILE_CREATED_FOR_MSG', 'New file created: {0}' UNION ALL
    SELECT 1082, 'NEW_INVOICE_CREATED_MSG', 'New invoice created: {0}' UNION ALL
    SELECT 1083, 'NEW_ITEM_CREATED_MSG', 'New {0} created: {1}' UNION ALL
    SELECT 1084, 'NEW_JOB_NUMBER_CREATED_MSG', 'New job number created: {0}' UNION ALL
    SELECT 1085, 'NEW_LABOR_CREATED_MSG', 'New labor created: {0}' UNION ALL
    SELECT 1086, 'NEW_PART_CREATED_MSG', 'New part created: {0}' UNION ALL
    SELECT 1087, 'NEW_POINT_AMBIENT_CREATED_FOR_MSG', 'New ambient conditions created for point {0}' UNION ALL
    SELECT 1088, 'NEW_POINT_CREATED_MSG', 'New point created: {0}' UNION ALL
    SELECT 1089, 'NEW_POINT_EX_LOGICAL_CREATED_FOR_MSG', 'New logical point data created for {0}' UNION ALL
    SELECT 1090, 'NEW_POINT_EX_NUMERIC_CREATED_FOR_MSG', 'New numeric point data created for {0}' UNION ALL
    SELECT 1091, 'NEW_POINT_EX_STRING_CREATED_FOR_MSG', 'New text point data created for {0}' UNION ALL
    SELECT 1092, 'NEW_POINT_READING_CREATED_FOR_MSG', 'New point reading created for {0}' UNION ALL
    SELECT 1093, 'NEW_POINT_STATISTIC_CREATED_FOR_MSG', 'New point statistic created for {0}' UNION ALL
    SELECT 1094, 'NEW_POINT_TOLERANCE_CREATED_FOR_MSG', 'New point tolerance created for {0}' UNION ALL
    SELECT 1095, 'NEW_POINT_UNCERTAINTY_CREATED_FOR_MSG', 'New point uncertainty created for {0}' UNION ALL
    SELECT 1096, 'NEW_PROCEDURE_CREATED_MSG', 'New procedure created: {0}' UNION ALL
    SELECT 1097, 'NEW_SERVICE_TYPE_CREATED_MSG', 'New service type created: {0} ({1})' UNION ALL
    SELECT 1098, 'NEW_SUB_CATEGORY_CREATED_MSG', 'New subcategory created: {0}' UNION ALL
    SELECT 1099, 'NEW_TOOL_ASSIGNMENT_CREATED_FOR_MSG', 'New tool assignment created for {0}' UNION ALL
    SELECT 1100, 'NEW_TOOL_ASSIGNMENT_CREATED_MSG', 'New tool assignment created: {0}' UNION ALL
    SELECT 1101, 'NEW_TOOL_ASSIGNMENT_EX_CREATED_FOR_MSG', 'New tool assignment extended data created for {0}' UNION ALL
    SELECT 1102, 'NEW_TYPES_EX_CREATED_FOR_MSG', 'New type extended data created for {0}' UNION ALL
    SELECT 1103, 'NEW_TYPE_CREATED_MSG', 'New type created: {0}' UNION ALL
    SELECT 1104, 'NEW_TYPE_PART_LINK_CREATED_FOR_MSG', 'New type part link created for {0}' UNION ALL
    SELECT 1105, 'NEW_TYPE_PART_LINK_CREATED_MSG', 'New type part link created: type {0}, part {1}' UNION ALL
    SELECT 1106, 'NEW_TYPE_PROCEDURE_DEFAULT_CREATED_FOR_MSG', 'New type procedure default created: type {0}, procedure {1}' UNION ALL
    SELECT 1107, 'NEW_TYPE_PROCEDURE_DEFAULT_CREATED_MSG', 'New type procedure default created: type {0}, procedure {1}' UNION ALL
    SELECT 1108, 'NEW_UNIT_CREATED_MSG', 'New unit created: {0}' UNION ALL
    SELECT 1109, 'NEW_USER_CREATED_MSG', 'New user created: {0}' UNION ALL
    SELECT 1110, 'NEW_WORK_ORDER_CREATED_FOR_MSG', 'New work order created for {0} ({1})' UNION ALL
    SELECT 1111, 'NEW_WORK_ORDER_CREATED_MSG', 'New work order created: {0}' UNION ALL
    SELECT 1112, 'NEW_WORK_ORDER_EX_CREATED_FOR_MSG', 'New work order extended data created for {0}' UNION ALL
    SELECT 1113, 'NEW_WORK_ORDER_PART_LINK_CREATED_FOR_MSG', 'New work order part link created for {0}' UNION ALL
    SELECT 1114, 'NEW_WORK_ORDER_PART_LINK_CREATED_MSG', 'New work order part link created: work order {0}, part {1}' UNION ALL
    SELECT 1115, 'NEW_WORK_ORDER_RESULT_CREATED_FOR_MSG', 'New work order result created for {0}' UNION ALL
    SELECT 1116, 'NEW_WORK_ORDER_RESULT_CREATED_MSG', 'New work order result created: {0}' UNION ALL
    SELECT 1117, 'NEW_WORK_ORDER_RESULT_STANDARD_LINK_CREATED_FOR_MSG', 'New result standard link created for {0}' UNION ALL
    SELECT 1118, 'NEW_WORK_ORDER_RESULT_STANDARD_LINK_CREATED_MSG', 'New result standard link created: standard link {0}, result {1}' UNION ALL
    SELECT 1119, 'NEW_WORK_ORDER_STANDARD_LINK_CREATED_FOR_MSG', 'New work order standard link created for {0}' UNION ALL
    SELECT 1120, 'PART_FOUND_MSG', 'Part found: {0}' UNION ALL
    SELECT 1121, 'PART_UPDATED_MSG', 'Part updated: {0}' UNION ALL
    SELECT 1122, 'POINT_AMBIENT_FOUND_MSG', 'Ambient conditions found for point {0}' UNION ALL
    SELECT 1123, 'POINT_AMBIENT_UPDATED_FOR_MSG', 'Ambient conditions updated for point {0}' UNION ALL
    SELECT 1124, 'POINT_EX_LOGICAL_FOUND_MSG', 'Logical point data found for {0}' UNION ALL
    SELECT 1125, 'POINT_EX_LOGICAL_UPDATED_FOR_MSG', 'Logical point data updated for {0}' UNION ALL
    SELECT 1126, 'POINT_EX_NUMERIC_FOUND_MSG', 'Numeric point data found for {0}' UNION ALL
    SELECT 1127, 'POINT_EX_NUMERIC_UPDATED_FOR_MSG', 'Numeric point data updated for {0}' UNION ALL
    SELECT 1128, 'POINT_EX_STRING_FOUND_MSG', 'Text point data found for {0}' UNION ALL
    SELECT 1129, 'POINT_EX_STRING_UPDATED_FOR_MSG', 'Text point data updated for {0}' UNION ALL
    SELECT 1130, 'POINT_FOUND_MSG', 'Point found: {0}' UNION ALL
    SELECT 1131, 'POINT_READING_UPDATED_FOR_MSG', 'Point reading updated for {0}' UNION ALL
    SELECT 1132, 'POINT_STATISTIC_FOUND_FOR_MSG', 'Point statistic found for {0}' UNION ALL
    SELECT 1133, 'POINT_STATISTIC_UPDATED_FOR_MSG', 'Point statistic updated for {0}' UNION ALL
    SELECT 1134, 'POINT_TOLERANCE_UPDATED_FOR_MSG', 'Point tolerance updated for {0}' UNION ALL
    SELECT 1135, 'POINT_UNCERTAINTY_FOUND_MSG', 'Point uncertainty found for {0}' UNION ALL
    SELECT 1136, 'POINT_UNCERTAINTY_UPDATED_FOR_MSG', 'Point uncertainty updated for {0}' UNION ALL
    SELECT 1137, 'POINT_UPDATED_MSG', 'Point updated: {0}' UNION ALL
    SELECT 1138, 'PROCEDURE_FOUND_MSG', 'Procedure found: {0}' UNION ALL
    SELECT 1139, 'PROCEDURE_UPDATED_MSG', 'Procedure updated: {0}' UNION ALL
    SELECT 1140, 'PROCESSING_TABLE', 'Processing table {0}: {1} records' UNION ALL
    SELECT 1141, 'PROCESS_TEST_POINT', 'Processing test point {0} of {1}' UNION ALL
    SELECT 1142, 'RECORDS_WERE_PROCESSED_MSG', '{0} records were processed.' UNION ALL
    SELECT 1143, 'SEPARATOR_NOT_FOUND_IN_DATA_FILE_MSG', 'The separator {0} was not found in the data file.' UNION ALL
    SELECT 1144, 'SERVICE_TYPE_FOUND_MSG', 'Service type found: {0} ({1})' UNION ALL
    SELECT 1145, 'SERVICE_TYPE_UPDATED_MSG', 'Service type updated: {0} ({1})' UNION ALL
    SELECT 1146, 'STANDARD_HAS_EXCEEDED_THE_USE_COUNT_TEXT', 'The standard {0} has exceeded its use count.' UNION ALL
    SELECT 1147, 'STANDARD_HAS_NO_DUE_DATE_TEXT', 'The standard {0} has no due date.' UNION ALL
    SELECT 1148, 'STANDARD_NO_SCHEDULED_CALIBRATION_SERVICES_TEXT', 'The standard {0} has no scheduled calibration service.' UNION ALL
    SELECT 1149, 'STANDARD_OVERDUE_ON_THE_SERVICE_DATE_TEXT', 'The standard {0} is overdue on the service date.' UNION ALL
    SELECT 1150, 'STARTING_REDUCE_CLEANUP', 'Starting the purge of old records from {0}' UNION ALL
    SELECT 1151, 'SUB_CATEGORY_FOUND_MSG', 'Subcategory found: {0}' UNION ALL
    SELECT 1152, 'SUCCESSFULLY_REMOVED_N_RECORDS', '{0} records removed.' UNION ALL
    SELECT 1153, 'SUCCESSFULLY_REMOVED_N_RECORDS_HOWEVER', '{0} records removed; {1} could not be removed (see the log).' UNION ALL
    SELECT 1154, 'TABLE_FIELD_NOT_RECOGNIZED', 'The field {0}.{1} is not recognized.' UNION ALL
    SELECT 1155, 'THIS_ASSET_ALREADY_HAS_SERVICE_TYPE_OF_MSG', 'This asset already has a service of the type {0}.' UNION ALL
    SELECT 1156, 'THIS_MODULE_CANNOT_BE_REGISTERED_IN', 'cannot be registered in {0}.' UNION ALL
    SELECT 1157, 'TOOL_ASSIGNMENT_EX_FOUND_MSG', 'Tool assignment extended data found for {0}' UNION ALL
    SELECT 1158, 'TOOL_ASSIGNMENT_EX_UPDATED_FOR_MSG', 'Tool assignment extended data updated for {0}' UNION ALL
    SELECT 1159, 'TOOL_ASSIGNMENT_FOUND_FOR_MSG', 'Tool assignment found for {0}' UNION ALL
    SELECT 1160, 'TOOL_ASSIGNMENT_UPDATED_MSG', 'Tool assignment updated: {0}' UNION ALL
    SELECT 1161, 'TOO_LONG_MAXIMUM_LENGTH_IS_MSG', 'Too long: the maximum length is {0}.' UNION ALL
    SELECT 1162, 'TYPES_EX_FOUND_MSG', 'Type extended data found for {0}' UNION ALL
    SELECT 1163, 'TYPES_EX_UPDATED_FOR_MSG', 'Type extended data updated for {0}' UNION ALL
    SELECT 1164, 'TYPE_FOUND_MSG', 'Type found: {0}' UNION ALL
    SELECT 1165, 'TYPE_PART_LINK_FOUND_FOR_MSG', 'Type part link found: {0}' UNION ALL
    SELECT 1166, 'TYPE_PART_LINK_UPDATED_MSG', 'Type part link updated: type {0}, part {1}' UNION ALL
    SELECT 1167, 'TYPE_PROCEDURE_DEFAULT_FOUND_FOR_MSG', 'Type procedure default found: type {0}, procedure {1}' UNION ALL
    SELECT 1168, 'TYPE_PROCEDURE_DEFAULT_UPDATED_MSG', 'Type procedure default updated: type {0}, procedure {1}' UNION ALL
    SELECT 1169, 'TYPE_UPDATED_MSG', 'Type updated: {0}' UNION ALL
    SELECT 1170, 'UNHANDLED_DATA_TYPE_DISCOVERED_MSG', 'Unhandled data type: {0}' UNION ALL
    SELECT 1171, 'UNIT_FOUND_MSG', 'Unit found: {0}' UNION ALL
    SELECT 1172, 'UNIT_UNDELETED_MSG', 'Unit restored: {0}' UNION ALL
    SELECT 1173, 'UNIT_UPDATED_MSG', 'Unit updated: {0}' UNION ALL
    SELECT 1174, 'UNKNOWN_TYPE_MSG', 'Unknown type: {0}' UNION ALL
    SELECT 1175, 'UPDATED_RECORDS_IN_BULK', '{0} records of {1} processed' UNION ALL
    SELECT 1176, 'USER_FOUND_MSG', 'User found: {0}' UNION ALL
    SELECT 1177, 'USER_TEXT_HAS_PERFORMED_BULK_CHANGE_OPERATION_TEXT', '{0} made a bulk change on {1}.' UNION ALL
    SELECT 1178, 'USER_UPDATED_MSG', 'User updated: {0}' UNION ALL
    SELECT 1179, 'UTC_TO_LOCAL_OFFSET_APPLIED', 'Times converted from UTC to the time zone {0}.' UNION ALL
    SELECT 1180, 'WARNING_NO_FILE_MSG', 'Warning: the file {0} does not exist.' UNION ALL
    SELECT 1181, 'WORK_ORDER_DELETED_MSG', 'Work order deleted: {0}' UNION ALL
    SELECT 1182, 'WORK_ORDER_EX_DELETED_MSG', 'Work order extended data deleted for {0}' UNION ALL
    SELECT 1183, 'WORK_ORDER_EX_FOUND_FOR_MSG', 'Work order extended data found for {0}' UNION ALL
    SELECT 1184, 'WORK_ORDER_EX_UPDATED_FOR_MSG', 'Work order extended data updated for {0}' UNION ALL
    SELECT 1185, 'WORK_ORDER_FOUND_FOR_MSG', 'Work order found for {0}' UNION ALL
    SELECT 1186, 'WORK_ORDER_NUMBER_TEXT', 'Work order: {0}' UNION ALL
    SELECT 1187, 'WORK_ORDER_PART_LINK_FOUND_FOR_MSG', 'Work order part link found: {0}' UNION ALL
    SELECT 1188, 'WORK_ORDER_PART_LINK_UPDATED_MSG', 'Work order part link updated: work order {0}, part {1}' UNION ALL
    SELECT 1189, 'WORK_ORDER_PREFIX_MSG', 'Work order {0}:' UNION ALL
    SELECT 1190, 'WORK_ORDER_RESULT_FOUND_FOR_MSG', 'Work order result found: {0}' UNION ALL
    SELECT 1191, 'WORK_ORDER_RESULT_STANDARD_LINK_FOUND_FOR_MSG', 'Result standard link found for {0}' UNION ALL
    SELECT 1192, 'WORK_ORDER_RESULT_STANDARD_LINK_UPDATED_MSG', 'Result standard link updated: standard link {0}, result {1}' UNION ALL
    SELECT 1193, 'WORK_ORDER_RESULT_UPDATED_MSG', 'Work order result updated: {0}' UNION ALL
    SELECT 1194, 'WORK_ORDER_STANDARD_LINK_FOUND_FOR_MSG', 'Work order standard link found: {0}' UNION ALL
    SELECT 1195, 'WORK_ORDER_STANDARD_LINK_UPDATED_MSG', 'Work order standard link updated: standard link {0}, result {1}' UNION ALL
    SELECT 1196, 'WORK_ORDER_UPDATED_MSG', 'Work order updated: {0}' UNION ALL
    SELECT 1197, 'YOU_MUST_REGISTER_A_LICENSE_BEFORE', 'You must register a {0} or {1} licence before registering {2}.' UNION ALL
    SELECT 1198, 'RECORD_UPDATED', 'Record updated: {0}' UNION ALL
    SELECT 1199, 'RECORD_MARKED_LDELETED', 'Record marked as deleted: {0}' UNION ALL
    SELECT 1200, 'RECORD_DELETED', 'Record deleted: {0}' UNION ALL
    SELECT 1201, 'RECORD_TO_KEEP', 'Record kept: {0}' UNION ALL
    SELECT 1202, 'SUCCESSFULLY_PROCESSED_WORKORDERS_MSG', '{0} work orders processed.') k;
-- The automated import: the security group whose members start the watchdog at their log-on (AuthenticationController
-- checks this UID), and the folder the import engine takes an imported record's attached files from.
INSERT INTO SecurityGroups (nSecurityGroupUID, cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES ('0c6709b1-1633-4759-b372-f6027aa561f3', 'Automated Import', -1, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO SystemDefaults (nSystemDefaultUID, cProperty, cValue, nOrder, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (UUID(), 'Import - Files Directory', CONCAT(@files, '/import/files'), 1, 0, -1, 0, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
-- The screens' labels and menu entries (English).
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.n, 'EN', k.k, k.v, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 2200 n, 'ABOUT' k, 'About' v UNION ALL
    SELECT 2201, 'ACCREDITATIONS', 'Accreditations' UNION ALL
    SELECT 2202, 'ADD', 'Add' UNION ALL
    SELECT 2203, 'ALERTS', 'Alerts' UNION ALL
    SELECT 2204, 'ALERT_ENGINE', 'Alert engine' UNION ALL
    SELECT 2205, 'AN_OCCURED_PLEASE_TRY_AGAIN_MSG', 'An error occurred, please try again.' UNION ALL
    SELECT 2206, 'API_TOKENS', 'API tokens' UNION ALL
    SELECT 2207, 'ARCHIVE_LOG_FILES', 'Archive log files' UNION ALL
    SELECT 2208, 'ASSETS', 'Assets' UNION ALL
    SELECT 2209, 'ASSET_SERVICES', 'Asset services' UNION ALL
    SELECT 2210, 'ATTACH_FILE', 'Attach file' UNION ALL
    SELECT 2211, 'BACK', 'Back' UNION ALL
    SELECT 2212, 'BOOT_USER', 'Boot user' UNION ALL
    SELECT 2213, 'BULK_CHANGE', 'Bulk change' UNION ALL
    SELECT 2214, 'BUSINESS_STATUS', 'Business status' UNION ALL
    SELECT 2215, 'CALENDAR', 'Calendar' UNION ALL
    SELECT 2216, 'CANCEL', 'Cancel' UNION ALL
    SELECT 2217, 'CATEGORIES', 'Categories' UNION ALL
    SELECT 2218, 'COMPANY_NAME', 'Company name' UNION ALL
    SELECT 2219, 'CONFIGURATION', 'Configuration' UNION ALL
    SELECT 2220, 'CONTACTS', 'Contacts' UNION ALL
    SELECT 2221, 'CONTACT_NAME', 'Contact name' UNION ALL
    SELECT 2222, 'COUNTRY', 'Country' UNION ALL
    SELECT 2223, 'CURRENT_CERT', 'Current certificate' UNION ALL
    SELECT 2224, 'DATA_CHECKS', 'Data checks' UNION ALL
    SELECT 2225, 'DATA_SHEET', 'Data sheet' UNION ALL
    SELECT 2226, 'DATA_TOOL', 'Data tool' UNION ALL
    SELECT 2227, 'DELETE', 'Delete' UNION ALL
    SELECT 2307, 'DELINQUENT', 'Delinquent' UNION ALL
    SELECT 2228, 'DROP_DOWN_LISTS', 'Drop down lists' UNION ALL
    SELECT 2229, 'EXPORT', 'Export' UNION ALL
    SELECT 2230, 'EXTENDED_DATA', 'Extended data' UNION ALL
    SELECT 2231, 'FACILITIES', 'Facilities' UNION ALL
    SELECT 2232, 'FACILITY', 'Facility' UNION ALL
    SELECT 2233, 'FILE', 'File' UNION ALL
    SELECT 2234, 'FILES', 'Files' UNION ALL
    SELECT 2235, 'FIND', 'Find' UNION ALL
    SELECT 2236, 'GENERATE_REQUEST', 'Generate request' UNION ALL
    SELECT 2237, 'GOLD_NUMBER', 'Gold number' UNION ALL
    SELECT 2238, 'HELP', 'Help' UNION ALL
    SELECT 2239, 'IMPORT', 'Import' UNION ALL
    SELECT 2240, 'IMPORT_DEFINITIONS', 'Import definitions' UNION ALL
    SELECT 2241, 'IMPORT_LICENSE', 'Import license' UNION ALL
    SELECT 2242, 'IMPORT_SETUPS', 'Import setups' UNION ALL
    SELECT 2243, 'INSTRUMENT_ATTRIBUTES', 'Instrument attributes' UNION ALL
    SELECT 2244, 'INVALID_RECORD_SELECTED', 'The record selected is not valid.' UNION ALL
    SELECT 2245, 'INVALID_SOURCE_FILE_MSG', 'The source file is not valid.' UNION ALL
    SELECT 2246, 'INVOICES', 'Invoices' UNION ALL
    SELECT 2247, 'JOB_NUMBERS', 'Job numbers' UNION ALL
    SELECT 2248, 'LABOR', 'Labor' UNION ALL
    SELECT 2249, 'LAST_ACTIVITY', 'Last activity' UNION ALL
    SELECT 2250, 'LICENSES', 'Licenses' UNION ALL
    SELECT 2251, 'LICENSE_REQUEST', 'License request' UNION ALL
    SELECT 2252, 'LICENSE_TYPE', 'License type' UNION ALL
    SELECT 2253, 'LOAD', 'Load' UNION ALL
    SELECT 2254, 'LOGGED_IN_USERS', 'Logged in users' UNION ALL
    SELECT 2255, 'LOG_NOTES', 'Log notes' UNION ALL
    SELECT 2256, 'MAILING_ADDRESS', 'Mailing address' UNION ALL
    SELECT 2257, 'MANUAL_TEMPLATES', 'Manual templates' UNION ALL
    SELECT 2258, 'MANUAL_TEMPLATE_ROWS', 'Manual template rows' UNION ALL
    SELECT 2259, 'MOBILE_CONFIGURATION', 'Mobile configuration' UNION ALL
    SELECT 2260, 'MY_WORK', 'My work' UNION ALL
    SELECT 2261, 'OK', 'OK' UNION ALL
    SELECT 2262, 'PARAMETERS', 'Parameters' UNION ALL
    SELECT 2263, 'PARTS', 'Parts' UNION ALL
    SELECT 2264, 'PREVIEW', 'Preview' UNION ALL
    SELECT 2265, 'PRICING', 'Pricing' UNION ALL
    SELECT 2266, 'PRINT', 'Print' UNION ALL
    SELECT 2267, 'PRINT_CERTIFICATES_IN_BATCH', 'Print certificates in batch' UNION ALL
    SELECT 2268, 'PRIVATE', 'Private' UNION ALL
    SELECT 2269, 'PROBLEM_REPORTS', 'Problem reports' UNION ALL
    SELECT 2270, 'PROCEDURES', 'Procedures' UNION ALL
    SELECT 2271, 'PRODUCT_CODES', 'Product codes' UNION ALL
    SELECT 2272, 'PROMPT', 'Prompt' UNION ALL
    SELECT 2273, 'PROMPTS', 'Prompts' UNION ALL
    SELECT 2274, 'QUICK_NOTES', 'Quick notes' UNION ALL
    SELECT 2275, 'QUOTE', 'Quote' UNION ALL
    SELECT 2276, 'QUOTES', 'Quotes' UNION ALL
    SELECT 2277, 'RECALL', 'Recall' UNION ALL
    SELECT 2278, 'RECEIVING', 'Receiving' UNION ALL
    SELECT 2279, 'REGISTER_LICENSE', 'Register license' UNION ALL
    SELECT 2280, 'REMOVE', 'Remove' UNION ALL
    SELECT 2281, 'REPORTS', 'Reports' UNION ALL
    SELECT 2282, 'RESULTS', 'Results' UNION ALL
    SELECT 2283, 'RETURNING', 'Returning' UNION ALL
    SELECT 2284, 'SAVE', 'Save' UNION ALL
    SELECT 2285, 'SAVED', 'Saved' UNION ALL
    SELECT 2286, 'SCHEDULE', 'Schedule' UNION ALL
    SELECT 2287, 'SCREEN_CONFIGURATION', 'Screen configuration' UNION ALL
    SELECT 2288, 'SECURITY_GROUPS', 'Security groups' UNION ALL
    SELECT 2289, 'SEND_LICENSE_REQUEST_TO', 'Send license request to' UNION ALL
    SELECT 2290, 'SERVICES', 'Services' UNION ALL
    SELECT 2291, 'SERVICE_TYPES', 'Service types' UNION ALL
    SELECT 2292, 'SHIPMENT', 'Shipment' UNION ALL
    SELECT 2293, 'SHIPMENTS', 'Shipments' UNION ALL
    SELECT 2294, 'SHIPMENT_ITEMS', 'Shipment items' UNION ALL
    SELECT 2295, 'SIGNATURES', 'Signatures' UNION ALL
    SELECT 2296, 'SIGN_IN', 'Sign in' UNION ALL
    SELECT 2297, 'STANDARDS', 'Standards' UNION ALL
    SELECT 2298, 'SYSTEM_DEFAULTS', 'System defaults' UNION ALL
    SELECT 2299, 'TECHNICIAN_ASSIGNMENT', 'Technician assignment' UNION ALL
    SELECT 2300, 'TELEPHONE', 'Telephone' UNION ALL
    SELECT 2301, 'TOOL_ASSIGNMENTS', 'Tool assignments' UNION ALL
    SELECT 2302, 'TYPES', 'Types' UNION ALL
    SELECT 2303, 'WORKSTATION', 'Workstation' UNION ALL
    SELECT 2304, 'WORK_ORDERS', 'Work orders' UNION ALL
    SELECT 2305, 'ZIP', 'ZIP code' UNION ALL
    SELECT 2306, 'CHECK_OUT', 'Check out') k;

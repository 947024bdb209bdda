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
    SELECT 'Reports - Default System directory', CONCAT(@files, '/systemreports')) k;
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
-- The tables and columns a prompt field names, in their plainest form: the tables the work order's dynamic form writes
-- (CallSheetController.DynamicForm: the work order, its asset and their extended data), every column of each but the key and the record stamps.
INSERT INTO PromptTables (nPromptTableUID, cTableName, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  SELECT UUID(), t.n, -1, @f, @u, @f, @u FROM (SELECT 'CallSheets' n UNION ALL SELECT 'CallSheetEx' UNION ALL SELECT 'Assets' UNION ALL SELECT 'AssetEx') t;
INSERT INTO PromptColumns (nPromptColumnUID, nPromptTableUID, cColumnName, lActive, nAddFacilityUID, nAddUserUID, nUpdateFacilityUID, nUpdateUserUID)
  SELECT UUID(), t.nPromptTableUID, c.COLUMN_NAME, -1, @f, @u, @f, @u
  FROM PromptTables t JOIN information_schema.COLUMNS c ON c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = t.cTableName
  WHERE c.COLUMN_KEY <> 'PRI' AND c.COLUMN_NAME NOT IN ('lActive', 'lDeleted', 'lApproved', 'lAdded', 'nAddFacilityUID', 'nAddUserUID',
    'tAddTime', 'nUpdateFacilityUID', 'nUpdateUserUID', 'tUpdateTime', 'tMobileTime', 'tSystemUpdateTime', 'nImportUID')
  ORDER BY t.cTableName, c.ORDINAL_POSITION;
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
    SELECT 2308, 'DELINQUENT', 'Delinquent' UNION ALL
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
    SELECT 2307, 'PDF', 'PDF' UNION ALL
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
-- English texts of the messages, labels and choices the code looks up (L.__, also through a delete result's in-use key, a
-- validation attribute's message and a string's __()) that had none. A few are followed by a value the code appends.
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.n, 'EN', k.k, k.v, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 3001 n, 'ACCESS_DENIED_USER_DOES_NOT_HAVE_ADMINISTRATOR_PERMISSIONS_MSG' k, 'Access denied: the user does not have administrator permissions.' v UNION ALL
    SELECT 3002, 'ACCESS_DENIED_USER_DOES_NOT_HAVE_CONFIGURATION_PERMISSION_MSG', 'Access denied: the user does not have configuration permission.' UNION ALL
    SELECT 3003, 'Accreditation', 'Accreditation' UNION ALL
    SELECT 3004, 'ACCREDITATION_SAVED', 'Accreditation saved.' UNION ALL
    SELECT 3005, 'ADDRESS_FACILITY_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the address''s facility (Addresses.nFacilityUID).' UNION ALL
    SELECT 3006, 'ADDRESS_MISSING_DEFINITION_ERROR_MSG', 'The import definition does not map the address (Addresses.cAddress1).' UNION ALL
    SELECT 3007, 'ADDRESS_NOT_DEFINED_ERROR_MSG', 'The address could not be found or created.' UNION ALL
    SELECT 3008, 'ADDRESS_TYPE_MISSING_DEFINITION_ERROR_MSG', 'The import definition does not map the address type (Addresses.cType).' UNION ALL
    SELECT 3009, 'ADD_ONE_SHIPMENT_ITEM_BEFORE_MARKING_THIS_RECORD_AS_SHIPPED_MSG', 'Add at least one shipment item before marking this shipment as shipped.' UNION ALL
    SELECT 3010, 'ADMINISTRATION_EVENT_TITLE', 'Message from the administrator' UNION ALL
    SELECT 3011, 'ALERT_NAME_EXISTS_MSG', 'An alert with this name already exists.' UNION ALL
    SELECT 3012, 'All My Facilities', 'All My Facilities' UNION ALL
    SELECT 3013, 'AN_ERROR_HAS_OCCURED_MSG', 'An error has occurred: ' UNION ALL
    SELECT 3014, 'AN_ERROR_OCCURED_MSG', 'An error occurred.' UNION ALL
    SELECT 3015, 'AN_ERROR_SAVING_THE_DAT_MSG', 'An error occurred while saving the data.' UNION ALL
    SELECT 3016, 'ASSET', 'Asset' UNION ALL
    SELECT 3017, 'ASSETLOG_BARCODE_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the asset log''s asset number (AssetLog.cBarcode).' UNION ALL
    SELECT 3018, 'ASSETLOG_CHANGED_BY_MISSING_IN_DEFINITION_MSG', 'The import definition does not map who made the asset log entry (AssetLog.cChangedBy).' UNION ALL
    SELECT 3019, 'ASSETLOG_LOG_DATE_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the asset log date (AssetLog.tLogDate).' UNION ALL
    SELECT 3020, 'ASSETSERVICE_SAVED_MSG', 'Asset service saved.' UNION ALL
    SELECT 3021, 'ASSET_CANNOT_BE_RECEIVED_MSG', 'This asset cannot be received.' UNION ALL
    SELECT 3022, 'ASSET_DOES_NOT_EXIST_MSG', 'The asset does not exist' UNION ALL
    SELECT 3023, 'ASSET_EX_NOT_DEFINED_ERROR_MSG', 'The asset''s extended data could not be found or created.' UNION ALL
    SELECT 3024, 'ASSET_NOT_DEFINED_ERROR_MSG', 'The asset could not be determined from the imported data.' UNION ALL
    SELECT 3025, 'ASSET_SAVED_MSG', 'Asset saved.' UNION ALL
    SELECT 3026, 'ASSET_SERVICE_MAINTENANCE_DATE_MISSING_DEFINITION_MSG', 'The import definition does not map the asset service''s service date (AssetServices.tMaintDate).' UNION ALL
    SELECT 3027, 'ASSET_SERVICE_NOT_DEFINED_ERROR_MSG', 'The asset service could not be found or created.' UNION ALL
    SELECT 3028, 'ASSET_SERVICE_SERVICE_TYPE_MISSING_DEFINITION_MSG', 'The import definition does not map the asset service''s service type (AssetServices.nServiceTypeUID).' UNION ALL
    SELECT 3029, 'ASSOCIATED_WORK_ORDER_CLOSED_MSG', 'The work order this record belongs to is closed.' UNION ALL
    SELECT 3030, 'AUTOMATED_ORDER_DUP', 'Another automated import setup already has this order.' UNION ALL
    SELECT 3031, 'AUTOMATED_ORDER_GT_ZERO', 'The automated order must be greater than zero.' UNION ALL
    SELECT 3032, 'AVAILABLECOMBODATA_SAVED_MSG', 'Drop down list item saved.' UNION ALL
    SELECT 3033, 'BARCODE', 'Barcode' UNION ALL
    SELECT 3034, 'BATCH_WORK_ORDERS_VALIDATION_ERROR', 'These work orders did not pass validation:' UNION ALL
    SELECT 3035, 'BEGINNING_OF_MONTH', 'Beginning of Month' UNION ALL
    SELECT 3036, 'CALENDAR_SAVED_MSG', 'Calendar entry saved.' UNION ALL
    SELECT 3037, 'CALLSHEETLOG_SAVED_MSG', 'Work order log saved.' UNION ALL
    SELECT 3038, 'CALLSHEETPARTSLINK_SAVED_MSG', 'Work order part saved.' UNION ALL
    SELECT 3039, 'CALLSHEET_SAVED_MSG', 'Work order saved.' UNION ALL
    SELECT 3040, 'CALL_SHEET_EX_NOT_DEFINED_ERROR_MSG', 'The work order''s extended data could not be found or created.' UNION ALL
    SELECT 3041, 'CALL_SHEET_RESULT_STANDARD_LINK_NOT_DEFINED_ERROR_MSG', 'The link between the work order result and its standard could not be found or created.' UNION ALL
    SELECT 3042, 'CANNOT_ALTER_THE_RELATIONSHIP_ITEM_MSG', 'This item is part of a relationship and cannot be changed.' UNION ALL
    SELECT 3043, 'CANNOT_BE_EMPTY_MSG', 'This value cannot be empty.' UNION ALL
    SELECT 3044, 'CANNOT_BE_IN_THE_FUTURE_MSG', 'This cannot be in the future.' UNION ALL
    SELECT 3045, 'CANNOT_BE_MORE_THAN_24_HOURS_MSG', 'The duration cannot be more than 24 hours.' UNION ALL
    SELECT 3046, 'CANNOT_LINK_THAT_ITEM_MSG', 'That item cannot be linked.' UNION ALL
    SELECT 3047, 'CANNOT_SET_ACTIVE_FACILITY_TO_FACILITY_THAT_HAS_NOT_BEEN_ASSIGNED_USER_MSG', 'The active facility cannot be set to a facility the user is not assigned to.' UNION ALL
    SELECT 3048, 'CATEGORYNAME_ALREADY_USED_MSG', 'This category name is already used.' UNION ALL
    SELECT 3049, 'CATEGORY_SAVED_MSG', 'Category saved.' UNION ALL
    SELECT 3050, 'Checklist', 'Checklist' UNION ALL
    SELECT 3051, 'CLOSE_THE_CALLSHEET_AND_TRY_AGAIN_MSG', 'Close the work order and try again.' UNION ALL
    SELECT 3052, 'COLUMN_TO_USE_NOT_FOUND_MSG', 'The column to use was not found in the file.' UNION ALL
    SELECT 3053, 'COMBINED_WORK_ORDER_COMPRISING_TEXT', 'This combined work order comprises the following work orders:' UNION ALL
    SELECT 3054, 'COMPASS_DATA_FILE_DISCREPANCY_CONFIRMATION', 'The instrument in the data file does not match the asset. Compare them below before you continue.' UNION ALL
    SELECT 3055, 'CONTACT_MISSING_DEFINITION_ERROR_MSG', 'The import definition does not map the contact (Contacts.cEmail2).' UNION ALL
    SELECT 3056, 'CONTACT_NOT_DEFINED_ERROR_MSG', 'The contact could not be found or created.' UNION ALL
    SELECT 3057, 'CONTACT_SAVED_MSG', 'Contact saved.' UNION ALL
    SELECT 3058, 'CONTENT_UNAVAILABLE_MSG', 'This content is not available.' UNION ALL
    SELECT 3059, 'COPY', 'Copy' UNION ALL
    SELECT 3060, 'COULD_NOT_FIND_INVOICE_PLEASE_TRY_AGAIN', 'The invoice could not be found. Please try again.' UNION ALL
    SELECT 3061, 'COULD_NOT_FIND_RETRIEVE_METHOD_FOR_TABLE_MSG', 'No Retrieve method was found for the table: ' UNION ALL
    SELECT 3062, 'COULD_NOT_FIND_TABLE_MSG', 'The table could not be found: ' UNION ALL
    SELECT 3063, 'COULD_NOT_LOAD_GRID_DATA_ERRORMSG', 'The grid data could not be loaded.' UNION ALL
    SELECT 3064, 'COULD_NOT_LOCATED_SHIPMENT_RECORD_MSG', 'The shipment record could not be located.' UNION ALL
    SELECT 3065, 'COULD_NOT_LOCATE_ADDRESS_MSG', 'Could not locate the address.' UNION ALL
    SELECT 3066, 'COULD_NOT_LOCATE_RECORD_TO_DELETE_PLEASE_TRY_AGAIN', 'Could not locate the record to delete. Please try again.' UNION ALL
    SELECT 3067, 'CRYSTAL_NOT_RENDER_FILENAME_NOT_SUPPLIED_MSG', 'The report cannot be rendered: no file name was supplied.' UNION ALL
    SELECT 3068, 'CRYSTAL_REPORT_DIDNOT_RETURN_EXPECTED_VALUE_MSG', 'The report did not return the expected value.' UNION ALL
    SELECT 3069, 'CSSL_REPLACED_MSG', 'The standard''s service and due dates were read again; results that use it:' UNION ALL
    SELECT 3070, 'CURRENT_EXPORT_CERT_NOT_ACTIVE', 'The current export certificate is not active.' UNION ALL
    SELECT 3071, 'CURRENT_PRINT_CERT_NOT_ACTIVE', 'The current print certificate is not active.' UNION ALL
    SELECT 3072, 'CUSTOM REPORTS', 'Custom reports' UNION ALL
    SELECT 3073, 'Customer', 'Customer' UNION ALL
    SELECT 3074, 'DATA_FILE_IS_EMPTY', 'The data file is empty.' UNION ALL
    SELECT 3075, 'DATA_NOT_FOUND_MSG', 'The data was not found.' UNION ALL
    SELECT 3076, 'DATA_TEXT', 'Data' UNION ALL
    SELECT 3077, 'DATE_CANNOT_BE_IN_THE_FUTURE_ERROR_MESSAGE', 'The date cannot be in the future.' UNION ALL
    SELECT 3078, 'DEFAULT_REPORTS_DIRECTORY_MSG', 'Default reports directory' UNION ALL
    SELECT 3079, 'DEFAULT_SYSTEM_DIRECTORY_MSG', 'Default system directory' UNION ALL
    SELECT 3080, 'DELETE_RECORD_SUPPORTING_OTHER_RECORDS_SAVED_MSG', 'This record cannot be deleted: other records depend on it.' UNION ALL
    SELECT 3081, 'DEMO_LICENSE_OK_BUTTON_MSG', 'Click OK to continue with the trial.' UNION ALL
    SELECT 3082, 'Due Date', 'Due Date' UNION ALL
    SELECT 3083, 'EDIT', 'Edit' UNION ALL
    SELECT 3084, 'END_OF_MONTH', 'End of Month' UNION ALL
    SELECT 3085, 'ENTER_VALID_UNIT', 'Enter a valid unit.' UNION ALL
    SELECT 3086, 'ERROR', 'Error' UNION ALL
    SELECT 3087, 'ERROR_ATTEMPTING_GENERATE_REPORT_MSG', 'An error occurred while generating the report.' UNION ALL
    SELECT 3088, 'ERROR_INVALID_NTYPEPROCEDUREDEFAULTUID_IN_THE_RETRIEVE_METHOD', 'No type procedure default has the key given to' UNION ALL
    SELECT 3089, 'ERROR_READING_SETTING_FROM_APPLICATION_SETTINGS', 'could not be read from the application settings.' UNION ALL
    SELECT 3090, 'ERROR_RECORD_NOT_FOUND_PLEASE_TRY_AGAIN_MSG', 'Error: the record was not found. Please try again.' UNION ALL
    SELECT 3091, 'ERROR_THE_FILES_GRID_CANNOT_BE_LOADED', 'Error: the files grid cannot be loaded.' UNION ALL
    SELECT 3092, 'ERROR_THE_TYPEPROCEDUREDEFAULT_GRID_IN_THE_TYPE_SCREEN_CANNOT_BE_LOADED', 'Error: the grid of default procedures on the type screen cannot be loaded.' UNION ALL
    SELECT 3093, 'ERROR_TITLE', 'Error' UNION ALL
    SELECT 3094, 'ERROR_WHILE_UPDATING_QUANTITY_MSG', 'An error occurred while updating the quantity.' UNION ALL
    SELECT 3095, 'ESTIMATEITEM_SAVED_MSG', 'Quote item saved.' UNION ALL
    SELECT 3096, 'EXCLUDING_TXT', 'excluding' UNION ALL
    SELECT 3097, 'EXPECTED_DATA_TYPE', 'Expected data type' UNION ALL
    SELECT 3098, 'EX_DEF_INVALID_DATA_TYPE', 'This data type is not valid for the extended field.' UNION ALL
    SELECT 3099, 'FACILITYJOBLINK_SAVED_MSG', 'Facility job number saved.' UNION ALL
    SELECT 3100, 'FACILITYUSERLINK_SAVED_MSG', 'Facility user saved.' UNION ALL
    SELECT 3101, 'FACILITY_CONTACT_LINK_NOT_DEFINED_ERROR_MSG', 'The link between the facility and the contact could not be found or created.' UNION ALL
    SELECT 3102, 'FACILITY_EX_NOT_DEFINED_ERROR_MSG', 'The facility''s extended data could not be found or created.' UNION ALL
    SELECT 3103, 'FACILITY_JOB_LINK_ALREADY_EXISTS', 'This job number is already linked to the facility.' UNION ALL
    SELECT 3104, 'FACILITY_NAME_MISSING_DEFINITION_MSG', 'The import definition does not map the facility name (Facilities.cFacilityName).' UNION ALL
    SELECT 3105, 'FACILITY_NOT_DEFINED_ERROR_MSG', 'The facility could not be found or created.' UNION ALL
    SELECT 3106, 'FACILITY_SAVED_MSG', 'Facility saved.' UNION ALL
    SELECT 3107, 'FACILITY_USER_LINK_NOT_DEFINED_ERROR_MSG', 'The link between the facility and the user could not be found or created.' UNION ALL
    SELECT 3108, 'FAILED_CREATE_SHIPMENT_MSG', 'The shipment could not be created.' UNION ALL
    SELECT 3109, 'FAILED_GENERATE_SCHEMA_MSG', 'The schema could not be generated.' UNION ALL
    SELECT 3110, 'FAILED_LOCATE_RECORD_TO_DELETE_MSG', 'Failed to locate the record to delete.' UNION ALL
    SELECT 3111, 'FAILED_TO_CREATE_NEW_RECORD_PLEASE_TRY_AGAIN', 'Failed to create the new record. Please try again.' UNION ALL
    SELECT 3112, 'FAILED_TO_DELETE_RECORD_ARE_YOU_SURE_THIS_RECORD_EXISTS', 'Failed to delete the record. Are you sure it exists?' UNION ALL
    SELECT 3113, 'FAILED_TO_PROCESS_RECORD', 'Failed to process the record.' UNION ALL
    SELECT 3114, 'FAILED_TO_PROCESS_RECORDS_MSG', 'Failed to process the records.' UNION ALL
    SELECT 3115, 'FAIL_PROMPT', 'Fail prompt' UNION ALL
    SELECT 3116, 'Field', 'Field' UNION ALL
    SELECT 3117, 'FILE_DOES_NOT_EXIST_MSG', 'The file does not exist.' UNION ALL
    SELECT 3118, 'FILE_EXTENSION', 'File extension' UNION ALL
    SELECT 3119, 'FILE_EXTENSION_DUP', 'Another automated import setup already uses this file extension.' UNION ALL
    SELECT 3120, 'FILE_MISSING_IN_DEFINITION_ERROR_MSG', 'The import definition does not map the file name.' UNION ALL
    SELECT 3121, 'FILE_NOT_DEFINED_ERROR_MSG', 'The file could not be found or created.' UNION ALL
    SELECT 3122, 'FILE_REMOVED_AND_DELETED', 'The file was removed and deleted.' UNION ALL
    SELECT 3123, 'FILE_SAVED', 'File saved.' UNION ALL
    SELECT 3124, 'FILE_TYPE_MISSING_IN_DEFINITION_ERROR_MSG', 'The import definition maps files but not their file type (Files.cFileType).' UNION ALL
    SELECT 3125, 'FILE_UPLOAD_ERROR_TOO_BIG', 'The file could not be uploaded: it is too big.' UNION ALL
    SELECT 3126, 'FROM', 'From' UNION ALL
    SELECT 3127, 'Image', 'Image' UNION ALL
    SELECT 3128, 'IMPORT_CANCELED_MSG', 'Import canceled.' UNION ALL
    SELECT 3129, 'IMPORT_CANCELED_USER_MSG', 'The import was canceled by the user.' UNION ALL
    SELECT 3130, 'INDICATED_ATTRIBUTE_DOES_NOT_EXIST_MSG', 'The indicated attribute does not exist.' UNION ALL
    SELECT 3131, 'INDICATED_FILE_DOES_NOT_EXIST_MSG', 'The indicated file does not exist.' UNION ALL
    SELECT 3132, 'INVALID_DATE_FORMAT_MSG', 'The date format is not valid' UNION ALL
    SELECT 3133, 'INVALID_FILE_NAME_DETECTED', 'An invalid file name was detected.' UNION ALL
    SELECT 3134, 'INVALID_ID', 'The key is not valid.' UNION ALL
    SELECT 3135, 'INVALID_IDENTIFIER', 'The identifier is not valid.' UNION ALL
    SELECT 3136, 'INVALID_LICENSE_DATA', 'The licence data is not valid.' UNION ALL
    SELECT 3137, 'INVALID_LICENSE_DATA_VERSION', 'The licence data is for another version of the application.' UNION ALL
    SELECT 3138, 'INVALID_LIST_ERROR_MSG', 'The list is not valid.' UNION ALL
    SELECT 3139, 'INVALID_ORDER_VALUE_MSG', 'The order value is not valid.' UNION ALL
    SELECT 3140, 'INVALID_RECORD_MSG', 'Invalid record.' UNION ALL
    SELECT 3141, 'INVALID_URL_FILE', 'The file path does not agree with the URL setting.' UNION ALL
    SELECT 3142, 'INVALID_VALUE', 'The value is not valid.' UNION ALL
    SELECT 3143, 'Job Number', 'Job Number' UNION ALL
    SELECT 3144, 'JOB_NUMBER_MISSING_DEFINITION_MSG', 'The import definition does not map the job number (JobNumbers.cJobOrderNumber).' UNION ALL
    SELECT 3145, 'JOB_NUMBER_NOT_DEFINED_ERROR_MSG', 'The job number could not be found or created.' UNION ALL
    SELECT 3146, 'JOB_NUMBER_REQUIRED_TEXT', 'A job number is required.' UNION ALL
    SELECT 3147, 'KEY', 'Key' UNION ALL
    SELECT 3148, 'LABOR_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the labor account (Labor.cLaborAccount).' UNION ALL
    SELECT 3149, 'LABOR_NOT_DEFINED_ERROR_MSG', 'The labor record could not be found or created.' UNION ALL
    SELECT 3150, 'LABOR_SAVED', 'Labor saved.' UNION ALL
    SELECT 3151, 'LICENSE_REGISTER_BUTTON_MSG', 'Click Register to register a licence.' UNION ALL
    SELECT 3152, 'LICENSE_RESET_MESSAGE', 'This release needs a new licence: the existing licences have been reset.' UNION ALL
    SELECT 3153, 'LOG_SESSION_EXPIRED_MESSAGE', 'Your session has expired. Please log on again.' UNION ALL
    SELECT 3154, 'Manual Template', 'Manual Template' UNION ALL
    SELECT 3155, 'MANUAL_TEMPLATE_NAME_MISSING_IN_DEFINITION_ERROR_MSG', 'The import definition does not map the manual template name.' UNION ALL
    SELECT 3156, 'MANUAL_TEMPLATE_NOT_DEFINED_ERROR_MSG', 'The manual template could not be found or created.' UNION ALL
    SELECT 3157, 'MANUAL_TEMPLATE_ROW_NOT_DEFINED_ERROR_MSG', 'The manual template row could not be found or created.' UNION ALL
    SELECT 3158, 'MANUAL_TEMPLATE_ROW_NOT_FOUND', 'The manual template row was not found.' UNION ALL
    SELECT 3159, 'MANUAL_TEMPLATE_ROW_ORDINAL_MISSING_IN_DEFINITION_ERROR_MSG', 'The import definition does not map the manual template row''s ordinal.' UNION ALL
    SELECT 3160, 'MANUAL_TEMPLATE_UNSUPPORTED_ROW_TYPE', 'This manual template row type is not supported.' UNION ALL
    SELECT 3161, 'MANUFACTURER', 'Manufacturer' UNION ALL
    SELECT 3162, 'MARK_PRIVATE', 'Mark private' UNION ALL
    SELECT 3163, 'MARK_PUBLIC', 'Mark public' UNION ALL
    SELECT 3164, 'MEASUREMENT_NAN', 'The measurement is not a number.' UNION ALL
    SELECT 3165, 'MERGE_PDF_FILE_EMPTY_MSG', 'The PDF file to merge is empty.' UNION ALL
    SELECT 3166, 'MET_TEAM_APPLICATION_LICENSE_APPLIED_DATE_MSG', 'The application licence is not valid yet: its start date is in the future.' UNION ALL
    SELECT 3167, 'MET_TEAM_APPLICATION_LICENSE_EXPIRED_MSG', 'The application licence has expired.' UNION ALL
    SELECT 3168, 'MISSING_VALUE_ON_LINE_MSG', 'Missing value on line' UNION ALL
    SELECT 3169, 'Model Number', 'Model Number' UNION ALL
    SELECT 3170, 'MULTIPLE_MATCHING_ASSETS_FOUND_MSG', 'More than one matching asset was found.' UNION ALL
    SELECT 3171, 'MUST_BE_GREATER_THAN_0_MSG', 'This must be greater than 0.' UNION ALL
    SELECT 3172, 'MUST_SPECIFY_A_COUNTER_NAME', 'A counter name must be specified.' UNION ALL
    SELECT 3173, 'No', 'No' UNION ALL
    SELECT 3174, 'None', 'None' UNION ALL
    SELECT 3175, 'NOT_AUTHORIZED_TO_USE_METCAL_MSG', 'You are not authorized to use MetCal.' UNION ALL
    SELECT 3176, 'NOT_CURRENT_CERT', 'Not current certificate' UNION ALL
    SELECT 3177, 'NOT_RECALL_SERVICE_MSG', 'This service type is not a recall service.' UNION ALL
    SELECT 3178, 'NOT_VALID_NUMBER_MSG', 'This is not a valid number.' UNION ALL
    SELECT 3179, 'NO_ASSET_FIELDS_SELECTED_MSG', 'No asset fields are selected.' UNION ALL
    SELECT 3180, 'NO_CALLSHEETS_FIELDS_SELECTED_MSG', 'No work order fields are selected.' UNION ALL
    SELECT 3181, 'NO_CALLSHEETS_WERE_SPECIFIED_MSG', 'No work orders were specified.' UNION ALL
    SELECT 3182, 'NO_FILE_ATTACHED_MSG', 'No file is attached.' UNION ALL
    SELECT 3183, 'NO_FILE_TYPE_WHEN_MT', 'Do not map a file type (Files.cFileType) when the definition imports manual templates.' UNION ALL
    SELECT 3184, 'NO_LOG_FILES_TO_ARCHIVE_MSG', 'There are no log files to archive.' UNION ALL
    SELECT 3185, 'NO_MATCHING_ASSET_FOUND_MSG', 'No matching asset was found.' UNION ALL
    SELECT 3186, 'NO_MATCHING_LOOKUP_VALUE_ERROR_MSG', 'No matching lookup value was found.' UNION ALL
    SELECT 3187, 'NO_RECORDS_SELECTED', 'No records selected' UNION ALL
    SELECT 3188, 'NO_RECORDS_TO_DISPLAY', 'No records to display' UNION ALL
    SELECT 3189, 'NO_WORK_ORDERS_HAVE_BEEN_SELECTED_MSG', 'No work orders have been selected.' UNION ALL
    SELECT 3190, 'ONE_SIGNATURE_IS_REQUIRED_MSG', 'At least one signature is required.' UNION ALL
    SELECT 3191, 'ONLY_ADMIN_FACILITY_CANT_BE_INACTIVE_MSG', 'This facility is an administrator''s only facility and cannot be made inactive.' UNION ALL
    SELECT 3192, 'OOT', 'Out of tolerance' UNION ALL
    SELECT 3193, 'Part', 'Part' UNION ALL
    SELECT 3194, 'PART_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the part number (Parts.cPartNumber).' UNION ALL
    SELECT 3195, 'PART_NOT_DEFINED_ERROR_MSG', 'The part could not be found or created.' UNION ALL
    SELECT 3196, 'PART_SAVED_MSG', 'Part saved.' UNION ALL
    SELECT 3197, 'PASSWORD_SAVED', 'Password saved.' UNION ALL
    SELECT 3198, 'PASS_PROMPT', 'Pass prompt' UNION ALL
    SELECT 3199, 'PDF_MERGE_FAILED_MSG', 'The PDF files could not be merged.' UNION ALL
    SELECT 3200, 'PLEASE_CONFIGURE_FOLLOWING_SYSTEM_DEFAULTS_MSG', 'Please configure the following system defaults before configuring alerts:' UNION ALL
    SELECT 3201, 'PLEASE_ENSURE_MASTER_RECORD_IS_SELECTED_MSG', 'Please make sure a master work order is selected.' UNION ALL
    SELECT 3202, 'POINT_AMBIENT_NOT_DEFINED_ERROR_MSG', 'The point''s ambient conditions could not be found or created.' UNION ALL
    SELECT 3203, 'POINT_DESCRIPTION_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the point description (Points.cPointDescription).' UNION ALL
    SELECT 3204, 'POINT_EX_LOGICAL_NOT_DEFINED_ERROR_MSG', 'The point''s extended logical data could not be found or created.' UNION ALL
    SELECT 3205, 'POINT_EX_NUMERIC_NOT_DEFINED_ERROR_MSG', 'The point''s extended numeric data could not be found or created.' UNION ALL
    SELECT 3206, 'POINT_EX_STRING_NOT_DEFINED_ERROR_MSG', 'The point''s extended text data could not be found or created.' UNION ALL
    SELECT 3207, 'POINT_NOT_DEFINED_ERROR_MSG', 'The point could not be found or created.' UNION ALL
    SELECT 3208, 'POINT_ORDINAL_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the point ordinal (Points.nPointOrdinal).' UNION ALL
    SELECT 3209, 'POINT_READING_NOT_DEFINED_ERROR_MSG', 'The point reading could not be found or created.' UNION ALL
    SELECT 3210, 'POINT_READING_ORDINAL_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the reading ordinal (PointReadings.nReadingOrdinal).' UNION ALL
    SELECT 3211, 'POINT_STATISTIC_NOT_DEFINED_ERROR_MSG', 'The point statistics could not be found or created.' UNION ALL
    SELECT 3212, 'POINT_TOLERANCE_NOT_DEFINED_ERROR_MSG', 'The point tolerance could not be found or created.' UNION ALL
    SELECT 3213, 'POINT_UNCERTAINTY_NOT_DEFINED_ERROR_MSG', 'The point uncertainty could not be found or created.' UNION ALL
    SELECT 3214, 'PREVIOUS_SUNDAY', 'Previous Sunday' UNION ALL
    SELECT 3215, 'PRE_PROMPT', 'Pre-prompt' UNION ALL
    SELECT 3216, 'PRICING_SAVED_MSG', 'Pricing saved.' UNION ALL
    SELECT 3217, 'Problem Report', 'Problem Report' UNION ALL
    SELECT 3218, 'PROBLEMREPORTFILE_SAVED_MSG', 'Problem report file saved.' UNION ALL
    SELECT 3219, 'PROBLEMREPORT_SAVED_MSG', 'Problem report saved.' UNION ALL
    SELECT 3220, 'PROBLEM_REPORT_DOES_NOT_EXIST_MSG', 'The problem report does not exist.' UNION ALL
    SELECT 3221, 'Procedure', 'Procedure' UNION ALL
    SELECT 3222, 'PROCEDURE_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the procedure name (Procedures.cProcedureName).' UNION ALL
    SELECT 3223, 'PROCEDURE_NOT_DEFINED_ERROR_MSG', 'The procedure could not be found or created.' UNION ALL
    SELECT 3224, 'PROCEDURE_SAVED_MSG', 'Procedure saved.' UNION ALL
    SELECT 3225, 'PROCESS_FAILED_FOR_FOLLOWING_REASON_MSG', 'The process failed for the following reason:' UNION ALL
    SELECT 3226, 'PROCESS_TEXT', 'Process' UNION ALL
    SELECT 3227, 'Project', 'Project' UNION ALL
    SELECT 3228, 'PUBLIC', 'Public' UNION ALL
    SELECT 3229, 'QC_SIGNATURE_NOT_APPLIED_MSG', 'QC signature not applied: the work order has no technician signature.' UNION ALL
    SELECT 3230, 'QC_SIGNATURE_REMOVED_MSG', 'QC signature removed.' UNION ALL
    SELECT 3231, 'QC_SIGNATURE_REPLACED_MSG', 'QC signature replaced.' UNION ALL
    SELECT 3232, 'QC_SIGNATURE_TEXT', 'QC signature' UNION ALL
    SELECT 3233, 'QUICKNOTE_SAVED_MSG', 'Quick note saved.' UNION ALL
    SELECT 3234, 'QUOTE_SAVED_MSG', 'Quote saved.' UNION ALL
    SELECT 3235, 'READING_COMPASS_DATA_FILE', 'Reading the data file...' UNION ALL
    SELECT 3236, 'RECORD_CANNOT_BE_DELETED_CHECK_FOR_PROBLEM_REPORTS_MSG', 'The record cannot be deleted. Check for problem reports that refer to it.' UNION ALL
    SELECT 3237, 'RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG', 'The record cannot be deleted: other data refers to it.' UNION ALL
    SELECT 3238, 'RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG', 'The record cannot be deleted: other records in the system use it.' UNION ALL
    SELECT 3239, 'RECORD_COULD_NOT_BE_FOUND_MSG', 'The record could not be found.' UNION ALL
    SELECT 3240, 'RECORD_DOES_NOT_EXIST_MSG', 'The record does not exist.' UNION ALL
    SELECT 3241, 'RECORD_NOT_LOCATED_MSG', 'The record could not be located.' UNION ALL
    SELECT 3242, 'RECORD_SUCCESSFULLY_DELETED_MSG', 'The record was deleted.' UNION ALL
    SELECT 3243, 'REPRINT_THE_REPORT_IS_NOT_AVAILABLE_MSG', 'A reprint of the report is not available.' UNION ALL
    SELECT 3244, 'REVIEW_NOTES_BEFORE_CONTINUING', 'Review these receiving notes before continuing:' UNION ALL
    SELECT 3245, 'RHT_INI_FILE_ACCESS_DENIED_MSG', 'Access to the temperature and humidity file was denied.' UNION ALL
    SELECT 3246, 'RHT_INI_FILE_ERROR', 'The temperature and humidity file could not be opened:' UNION ALL
    SELECT 3247, 'RHT_INI_FILE_EXCEPTION', 'The temperature and humidity file could not be read:' UNION ALL
    SELECT 3248, 'RHT_INI_FILE_INVALID_FORMAT_OR_NO_DATA', 'The temperature and humidity file has an invalid format or holds no data.' UNION ALL
    SELECT 3249, 'RHT_INI_FILE_NO DATA', 'The temperature and humidity file holds no readings.' UNION ALL
    SELECT 3250, 'RHT_INI_FILE_NOT_FOUND_MSG', 'The temperature and humidity file was not found.' UNION ALL
    SELECT 3251, 'SAVED_RECORD', 'Record saved.' UNION ALL
    SELECT 3252, 'SECURITYGROUP_SAVED_MSG', 'Security group saved.' UNION ALL
    SELECT 3253, 'SECURITY_GROUP_NO_CHANGE_DEFAULTS', 'The system security groups cannot be changed.' UNION ALL
    SELECT 3254, 'SEPARATOR', 'Separator' UNION ALL
    SELECT 3255, 'SEPARATOR_MAY_BE_INCORRECT_SELECTED_MSG', 'The separator selected may be incorrect' UNION ALL
    SELECT 3256, 'Serial Number', 'Serial Number' UNION ALL
    SELECT 3257, 'Service Date', 'Service Date' UNION ALL
    SELECT 3258, 'SERVICE_TYPE_NOT_DEFINED_ERROR_MSG', 'The service type could not be found or created.' UNION ALL
    SELECT 3259, 'SERVICE_TYPE_SERVICE_NAME_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the service name (ServiceTypes.cServiceName).' UNION ALL
    SELECT 3260, 'SERVICE_TYPE_SERVICE_TYPE_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the service type (ServiceTypes.cServiceType).' UNION ALL
    SELECT 3261, 'Session object destroyed', 'The unlock session has ended.' UNION ALL
    SELECT 3262, 'SHIPMENTITEM_SAVED_MSG', 'Shipment item saved.' UNION ALL
    SELECT 3263, 'SHIPMENT_SAVED_MSG', 'Shipment saved.' UNION ALL
    SELECT 3264, 'SHOWING_OF', 'Showing {0} - {1} of {2}' UNION ALL
    SELECT 3265, 'SPECIFY_SHIP_DATE_IF_YOU_WANT_TO_MARK_RECORD_SHIPPED_MSG', 'Specify a ship date to mark this shipment as shipped.' UNION ALL
    SELECT 3266, 'STANDARD', 'Standard' UNION ALL
    SELECT 3267, 'STANDARD_NO_PRINT', 'Standard/No Print' UNION ALL
    SELECT 3268, 'STARTING_DELETED_CLEANUP', 'Starting the cleanup of deleted records' UNION ALL
    SELECT 3269, 'STARTING_DUPLICATE_CLEANUP', 'Starting the cleanup of duplicate records' UNION ALL
    SELECT 3270, 'STARTING_IMPORT_MSG', 'Starting import' UNION ALL
    SELECT 3271, 'STATUS_IN_ORDER_TO_CHANGE_LOCATION_MSG', 'A status is required in order to change the location.' UNION ALL
    SELECT 3272, 'SUB_CATEGORY_NAME_HAS_ALREADY_BEEN_USED_MSG', 'This subcategory name has already been used.' UNION ALL
    SELECT 3273, 'SUB_CATEGORY_SAVED_MSG', 'Subcategory saved.' UNION ALL
    SELECT 3274, 'SUCCESS', 'Success' UNION ALL
    SELECT 3275, 'SUCCESSFULLY_ASSIGNED_CALLSHEET_RECORDS', 'The work orders were assigned.' UNION ALL
    SELECT 3276, 'SUCCESSFULLY_UPDATED_ALL_ASSETS_MSG', 'All assets were updated.' UNION ALL
    SELECT 3277, 'SUGGESTED_MSG', 'Suggested' UNION ALL
    SELECT 3278, 'SYSTEM_RECORD_CANNOT_BE_DELETED_MSG', 'A system record cannot be deleted.' UNION ALL
    SELECT 3279, 'SYSTEM_REPORTS', 'System reports' UNION ALL
    SELECT 3280, 'Task Complete', 'Task complete' UNION ALL
    SELECT 3281, 'TECHNICIAN_SIGNATURE_REPLACED_MSG', 'Technician signature replaced.' UNION ALL
    SELECT 3282, 'TECH_SIGNATURE_TEXT', 'Technician signature' UNION ALL
    SELECT 3283, 'THERE_ARE_MULTIPLE_CONTRACT_PRICING_RECORDS_UNABLE_TO_DETERMINE_WHICH_APPLIES', 'There are several contract pricing records; which one applies cannot be determined.' UNION ALL
    SELECT 3284, 'THE_END_DATE_MUST_BE_AFTER_THE_START_DATE', 'The end date must be after the start date.' UNION ALL
    SELECT 3285, 'THE_SYSTEM_DEFAULT_TOOLROOMREPORT_WAS_NOT_SETUP_PROPERLY', 'The tool room report system default is not set up properly.' UNION ALL
    SELECT 3286, 'THIS_DATA_CHECK_CANNOT_BE_RUN_FROM_CODE_IT_IS_NOT_SET_AS', 'This data check cannot be run from code: it is not set as runnable.' UNION ALL
    SELECT 3287, 'THIS_RECORD_WILL_BE_SAVED_MSG', 'This record will be saved, but alerts cannot run until these settings are configured.' UNION ALL
    SELECT 3288, 'THIS_SERVICE_NAME_ALREADY_EXISTS_MSG', 'This service name already exists.' UNION ALL
    SELECT 3289, 'THIS_VALUE_IS_REQUIRED_MSG', 'This value is required.' UNION ALL
    SELECT 3290, 'THIS_WORK_ORDER_IS_LOCKED_MSG', 'This work order is locked.' UNION ALL
    SELECT 3291, 'Tool Assignment', 'Tool Assignment' UNION ALL
    SELECT 3292, 'TOOL_ASSIGNMENT_EX_NOT_DEFINED_ERROR_MSG', 'The tool assignment''s extended data could not be found or created.' UNION ALL
    SELECT 3293, 'TOOL_ASSIGNMENT_LOAN_DATE_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the loan date (ToolAssignments.tLoanDate).' UNION ALL
    SELECT 3294, 'TOOL_ASSIGNMENT_NOT_DEFINED_ERROR_MSG', 'The tool assignment could not be found or created.' UNION ALL
    SELECT 3295, 'Type', 'Type' UNION ALL
    SELECT 3296, 'TypePartsLink_SAVED_MSG', 'Type part saved.' UNION ALL
    SELECT 3297, 'TYPES_EX_NOT_DEFINED_ERROR_MSG', 'The type''s extended data could not be found or created.' UNION ALL
    SELECT 3298, 'TYPE_DESC_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the type description (Types.cDescription).' UNION ALL
    SELECT 3299, 'TYPE_MANUFACTURER_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the type''s manufacturer (Types.nManufacturerUID).' UNION ALL
    SELECT 3300, 'TYPE_MODEL_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the model number (Types.cModelNumber).' UNION ALL
    SELECT 3301, 'TYPE_NOT_DEFINED_ERROR_MSG', 'The type could not be found or created.' UNION ALL
    SELECT 3302, 'TYPE_PROCEDURE_DEFAULT_NOT_DEFINED_ERROR_MSG', 'The type''s default procedure could not be found or created.' UNION ALL
    SELECT 3303, 'TYPE_SAVED', 'Type saved.' UNION ALL
    SELECT 3304, 'UNABLE_TO_READ_COMPASS_DATA_FILE', 'The data file could not be read.' UNION ALL
    SELECT 3305, 'UNABLE_TO_UNLOCK', 'Unable to unlock the record.' UNION ALL
    SELECT 3306, 'UNEXPECTED_ERROR', 'An unexpected error occurred.' UNION ALL
    SELECT 3307, 'UNIT_ALREADY_EXISTS_MSG', 'This unit already exists.' UNION ALL
    SELECT 3308, 'UNIT_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the unit (Units.cBaseUnit).' UNION ALL
    SELECT 3309, 'UNIT_NOT_DEFINED_ERROR_MSG', 'The unit could not be found or created.' UNION ALL
    SELECT 3310, 'UNSUPPORTED_COLUMN_TYPE', 'This column type is not supported.' UNION ALL
    SELECT 3311, 'UOM_NONE_MUST_BE_ZERO', 'When the interval unit is None, the interval must be 0.' UNION ALL
    SELECT 3312, 'UPDATES_ARE_DISABLED_MSG', 'Updates of existing data are disabled.' UNION ALL
    SELECT 3313, 'UPDATES_ARE_ENABLED_MSG', 'Updates of existing data are enabled.' UNION ALL
    SELECT 3314, 'USER_ATTEMPTED_TO_USE_AN_UNLICENSED_MODULE_MSG', 'The user attempted to use a module that is not licensed.' UNION ALL
    SELECT 3315, 'USER_DEFINED_VALUE', 'User defined value' UNION ALL
    SELECT 3316, 'USER_ERROR_STATUS_MSG', 'The invoice amounts could not be updated.' UNION ALL
    SELECT 3317, 'USER_EXISTS_ERROR', 'A user with this user name already exists.' UNION ALL
    SELECT 3318, 'USER_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the user name (Users.cUserName).' UNION ALL
    SELECT 3319, 'USER_MUST_BE_ASSIGNED_TO_AT_LEAST_ONE_FACILITY_MSG', 'The user must be assigned to at least one facility.' UNION ALL
    SELECT 3320, 'USER_NOT_DEFINED_ERROR_MSG', 'The user could not be found or created.' UNION ALL
    SELECT 3321, 'USE_SKIP_FOR_COLUMNS_TO_IGNORE_MSG', 'Every column must be mapped: use Skip for the columns to ignore.' UNION ALL
    SELECT 3322, 'VALIDATING_IMPORT_DEFINITIONS_MSG', 'Validating the import definitions...' UNION ALL
    SELECT 3323, 'VALIDATING_IMPORT_SETUP_MSG', 'Validating the import setup...' UNION ALL
    SELECT 3324, 'VALIDATIONS_FAILED_MSG', 'Validation failed.' UNION ALL
    SELECT 3325, 'VALIDATION_CERT_ERROR', 'The certificate files could not be created.' UNION ALL
    SELECT 3326, 'VALIDATION_ERROR_MSG_UNIQUE', 'This value must be unique.' UNION ALL
    SELECT 3327, 'VALIDATION_FIELD_REQUIRED', 'This field is required.' UNION ALL
    SELECT 3328, 'VALUE', 'Value' UNION ALL
    SELECT 3329, 'Work Order', 'Work Order' UNION ALL
    SELECT 3330, 'WORK_ORDER_CANNOT_BE_COMPLETE_MSG', 'The work order cannot be completed under this job number.' UNION ALL
    SELECT 3331, 'WORK_ORDER_DOES_NOT_EXIST', 'The work order does not exist.' UNION ALL
    SELECT 3332, 'WORK_ORDER_DOES_NOT_EXIST_MSG', 'The work order does not exist.' UNION ALL
    SELECT 3333, 'WORK_ORDER_IS_CLOSED_MSG', 'The work order is closed.' UNION ALL
    SELECT 3334, 'WORK_ORDER_MAINT_DATE_MISSING_IN_DEFINITION_MSG', 'The import definition does not map the work order''s service date (CallSheets.tMaintDate).' UNION ALL
    SELECT 3335, 'WORK_ORDER_NOT_DEFINED_ERROR_MSG', 'The work order could not be found or created.' UNION ALL
    SELECT 3336, 'WORK_ORDER_WAS_USED_AS_MASTER_MSG', 'This work order was used as the master for these work orders:' UNION ALL
    SELECT 3337, 'Yes', 'Yes' UNION ALL
    SELECT 3338, 'YOU_CANNOT_ADD_AN_EXISTING_RECORD_MSG', 'You cannot add a record that already exists.' UNION ALL
    SELECT 3339, 'YOU_CANNOT_SUPPLY_BLANK_FACILITY_NAME_MSG', 'The facility name cannot be blank.' UNION ALL
    SELECT 3340, 'YOU_MUST_SELECT_SERVICE_TYPE_MSG', 'You must select a service type.' UNION ALL
    SELECT 3341, 'YOU_MUST_SUPPLY_DESCRIPTION_MSG', 'You must supply a description.' UNION ALL
    SELECT 3342, 'YOU_MUST_SUPPLY_JOB_NUMBER_MSG', 'You must supply a job number.' UNION ALL
    SELECT 3343, 'YOU_MUST_SUPPLY_PART_NUMBER_MSG', 'You must supply a part number.' UNION ALL
    SELECT 3344, 'YOU_MUST_SUPPLY_PROCEDURE_NAME_MSG', 'You must supply a procedure name.' UNION ALL
    SELECT 3345, 'YOU_MUST_SUPPLY_SERVICE_NAME_MSG', 'You must supply a service name.') k;
-- The administration screens' labels (English).
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.n, 'EN', k.k, k.v, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 3400 n, 'SAVE_ROLES' k, 'Save roles' v UNION ALL
    SELECT 3401, 'NEW_SECURITY_GROUP', 'New security group' UNION ALL
    SELECT 3402, 'CLIENT_SCREENS', 'Client screens' UNION ALL
    SELECT 3403, 'VALIDATE', 'Validate' UNION ALL
    SELECT 3404, 'EXECUTE_SQL', 'Execute SQL' UNION ALL
    SELECT 3405, 'RUN', 'Run' UNION ALL
    SELECT 3406, 'CLONE', 'Clone' UNION ALL
    SELECT 3407, 'AUDIT_LOG', 'Audit log' UNION ALL
    SELECT 3408, 'UPDATE_REASON', 'Update reason') k;
-- The master-data screens' labels and messages (English).
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  SELECT UUID(), k.n, 'EN', k.k, k.v, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now FROM (
    SELECT 2900 n, 'NAME' k, 'Name' v UNION ALL
    SELECT 2901, 'SUB_CATEGORIES', 'Sub-categories' UNION ALL
    SELECT 2906, 'ADDRESSES', 'Addresses' UNION ALL
    SELECT 2907, 'RELATIONSHIPS', 'Relationships' UNION ALL
    SELECT 2908, 'ATTACH', 'Attach' UNION ALL
    SELECT 2909, 'UPLOAD', 'Upload' UNION ALL
    SELECT 2910, 'USERS', 'Users' UNION ALL
    SELECT 2911, 'DEFAULT', 'Default' UNION ALL
    SELECT 2912, 'CREATE', 'Create' UNION ALL
    SELECT 2913, 'FACILITY_JOB_LINK_REPLACE_DEFAULT_MSG', 'This facility and working facility have a default job number already: make this one the default instead?' UNION ALL
    SELECT 2914, 'QUANTITY_ON_HAND', 'Quantity on hand' UNION ALL
    SELECT 2915, 'ALTERNATE', 'Alternate' UNION ALL
    SELECT 2916, 'LOCKED', 'Locked' UNION ALL
    SELECT 2917, 'UNLOCK', 'Unlock') k;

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
-- The automated import: the security group whose members start the watchdog at their log-on (AuthenticationController
-- checks this UID), and the folder the import engine takes an imported record's attached files from.
INSERT INTO SecurityGroups (nSecurityGroupUID, cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES ('0c6709b1-1633-4759-b372-f6027aa561f3', 'Automated Import', -1, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);
INSERT INTO SystemDefaults (nSystemDefaultUID, cProperty, cValue, nOrder, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, nUpdateFacilityUID, nUpdateUserUID, tUpdateTime, tMobileTime)
  VALUES (UUID(), 'Import - Files Directory', CONCAT(@files, '/import/files'), 1, 0, -1, 0, -1, 0, -1, 0, @f, @u, @now, @f, @u, @now, @now);

-- The procedures and functions with logic of their own (they replace the empty ones in procs.sql).
DELIMITER $$

-- MariaDB has no table-valued functions: the SqlClient stand-in CALLs this first, then reads the temporary table.
CREATE OR REPLACE PROCEDURE udf_GetUCIGridByContext(IN cContext VARCHAR(500), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN cMode VARCHAR(50), IN nUserUID CHAR(36), IN AllColumns INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS udf_GetUCIGridByContext;
  CREATE TEMPORARY TABLE udf_GetUCIGridByContext AS
  SELECT ce.nContextElementUID, ce.cProperty, ce.cValue,
    COALESCE(udf_UCIData_GetLabel(ce.nUCIDataUID, nCustomerUID, nLabUID, cLabType, cMode, ce.cControl), ce.cDefaultLabel) AS cDefaultLabel,
    ce.cDefaultLabel AS cCeDefaultLabel, ce.nWidth, ce.cForm, ce.cControl, ce.cFormat, ce.nStyle, ce.nTextAlign, ce.nUCIDataUID,
    c.nContextUID, c.cContext, c.cMode, l.nContextElementLinkUID, l.cOperator, l.nOrder, l.lHidden, l.nActivation, l.lDefault
  FROM Context c
  JOIN ContextElementLink l ON l.nContextUID = c.nContextUID AND l.lActive <> 0 AND l.lDeleted = 0
  JOIN ContextElements ce ON ce.nContextElementUID = l.nContextElementUID AND ce.lActive <> 0 AND ce.lDeleted = 0
  WHERE c.cContext = cContext AND c.lActive <> 0 AND c.lDeleted = 0 AND (c.cMode IS NULL OR c.cMode = '' OR c.cMode = cMode)
  ORDER BY CASE WHEN ce.cValue LIKE 'SELECT%' THEN 0 ELSE 1 END, IFNULL(l.nOrder, -1);
END$$

CREATE OR REPLACE FUNCTION udf_UCIData_GetLabel(nUCIDataUID CHAR(36), nCustomerUID CHAR(36), nLabUID CHAR(36), cLabType VARCHAR(50), cMode VARCHAR(50), cControl VARCHAR(50)) RETURNS VARCHAR(150) READS SQL DATA
RETURN (SELECT u.cValue FROM UCIData u WHERE u.nUCIDataUID = nUCIDataUID AND u.lActive <> 0 AND u.lDeleted = 0 AND u.cProperty = 'Label' LIMIT 1)$$

CREATE OR REPLACE PROCEDURE spl_GetActiveContextElementsForContext(IN cContext VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT ce.nContextElementUID, ce.cProperty, ce.cValue, ce.cFormat, ce.nStyle, ce.nTextAlign, l.nContextElementLinkUID, IFNULL(l.lDefault, 0) AS lDefault, l.nOrder
  FROM Context c
  JOIN ContextElementLink l ON l.nContextUID = c.nContextUID AND l.lActive <> 0 AND l.lDeleted = 0
  JOIN ContextElements ce ON ce.nContextElementUID = l.nContextElementUID AND ce.lActive <> 0 AND ce.lDeleted = 0
  WHERE c.cContext = cContext AND c.lActive <> 0 AND c.lDeleted = 0 AND ce.cProperty IS NOT NULL
  ORDER BY IFNULL(l.nOrder, -1);
END$$

CREATE OR REPLACE PROCEDURE spl_GetRawGridSQLByContext(IN cContext VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT ce.cValue AS `SQL`
  FROM Context c
  JOIN ContextElementLink l ON l.nContextUID = c.nContextUID AND l.lActive <> 0 AND l.lDeleted = 0
  JOIN ContextElements ce ON ce.nContextElementUID = l.nContextElementUID AND ce.lActive <> 0 AND ce.lDeleted = 0
  WHERE c.cContext = cContext AND c.lActive <> 0 AND c.lDeleted = 0 AND TRIM(ce.cValue) LIKE 'SELECT%'
  LIMIT 1;
END$$

CREATE OR REPLACE PROCEDURE spl_FindScreens_GetDefaultSearchCriteria(IN cContext VARCHAR(1000), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN cMode VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT ce.*
  FROM Context c
  JOIN ContextElementLink l ON l.nContextUID = c.nContextUID AND l.lActive <> 0 AND l.lDeleted = 0 AND l.lDefault <> 0
  JOIN ContextElements ce ON ce.nContextElementUID = l.nContextElementUID AND ce.lActive <> 0 AND ce.lDeleted = 0
  WHERE c.cContext = cContext AND c.lActive <> 0 AND c.lDeleted = 0 AND ce.cValue IS NOT NULL
  ORDER BY IFNULL(l.nOrder, -1);
END$$

CREATE OR REPLACE PROCEDURE spl_FindScreens_GetSearchCriteria(IN cContext LONGTEXT, IN nUserUID CHAR(36), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN cMode VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT ce.nContextElementUID, ce.cValue, ce.cDefaultLabel, ce.cForm AS cForm_ContextElement, ce.cControl AS cControl_ContextElement, ce.cFormat, ce.nStyle, ce.nTextAlign,
    p.cForm AS cForm_UserPreference, p.cControl AS cControl_UserPreference, p.cValue AS SearchValue, p.nValue1 AS StartsWith, p.nValue2 AS Exact, p.nOrder
  FROM UserPreferences p
  JOIN ContextElements ce ON ce.nContextElementUID = p.nContextElementUID
  WHERE p.nUserUID = nUserUID AND p.cForm = 'frmFind' AND p.cContext = cContext AND p.lActive <> 0 AND p.lDeleted = 0
  ORDER BY p.nOrder;
END$$

CREATE OR REPLACE PROCEDURE spl_GetFindScreenSettings(IN nUserUID CHAR(36), IN cContext VARCHAR(200), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT p.cControl, IFNULL(p.cValue, '0') AS cValue
  FROM UserPreferences p
  WHERE p.nUserUID = nUserUID AND p.cContext = cContext AND p.cControl IN ('ID_Barcode', 'ID_Remember', 'ID_ShowInactive') AND p.lActive <> 0 AND p.lDeleted = 0;
END$$

CREATE OR REPLACE PROCEDURE spl_GetScreenConfig(IN `Model` VARCHAR(255), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN `Mode` VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT CAST(ROW_NUMBER() OVER (ORDER BY u.cField) AS SIGNED) AS rowIndex, u.cField AS fieldName,
    MAX(CASE WHEN u.cProperty = 'Label' THEN u.cValue END) AS fieldLabel,
    MAX(CASE WHEN u.cProperty = 'Tooltip' THEN u.cValue END) AS fieldTooltip,
    MAX(CASE WHEN u.cProperty = 'Visible' THEN u.cValue NOT IN ('0', 'False') END) AS isVisible,
    MAX(CASE WHEN u.cProperty = 'Enabled' THEN u.cValue NOT IN ('0', 'False') END) AS isEnabled,
    MAX(CASE WHEN u.cProperty = 'ControlType' THEN u.cValue END) AS renderType
  FROM UCIData u
  WHERE u.cModel = `Model` AND u.cField IS NOT NULL AND u.lActive <> 0 AND u.lDeleted = 0
  GROUP BY u.cField;
END$$

CREATE OR REPLACE PROCEDURE spl_GetFieldSecurityConfig(IN `Model` VARCHAR(255), IN Field VARCHAR(255), IN `Mode` VARCHAR(255), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT CAST(ROW_NUMBER() OVER (ORDER BY g.cGroupName) AS SIGNED) AS rowIndex, g.nSecurityGroupUID, g.cGroupName, g.lSystemGroup,
    MAX(u.cProperty = 'Visible') AS lVisible, MAX(u.cProperty = 'Enabled') AS lEnabled
  FROM UCIData u
  JOIN SecurityGroupFieldLinks f ON f.nUCIDataUID = u.nUCIDataUID AND f.lActive <> 0 AND f.lDeleted = 0
  JOIN SecurityGroups g ON g.nSecurityGroupUID = f.nSecurityGroupUID AND g.lActive <> 0 AND g.lDeleted = 0
  WHERE u.cModel = `Model` AND u.cField = Field AND u.cProperty IN ('Enabled', 'Visible') AND u.lActive <> 0 AND u.lDeleted = 0
  GROUP BY g.nSecurityGroupUID, g.cGroupName, g.lSystemGroup;
END$$

CREATE OR REPLACE PROCEDURE spl_GetSecurityGroupsForUser(IN nUserUID CHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  -- every group, checked where the user is a member (the membership screen's list)
  SELECT g.cGroupName, g.nSecurityGroupUID,
    CASE WHEN EXISTS (SELECT 1 FROM SecurityGroupMembers m WHERE m.nSecurityGroupUID = g.nSecurityGroupUID
      AND m.nUserUID = nUserUID AND m.lActive <> 0 AND m.lDeleted = 0) THEN 1 ELSE 0 END AS `checked`
  FROM SecurityGroups g WHERE g.lActive <> 0 AND g.lDeleted = 0;
END$$

CREATE OR REPLACE PROCEDURE spl_Facilities_GetFacilitiesForUser(IN nUserUID CHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT f.nFacilityUID, f.cFacilityName, f.cFacilityType, f.cFacilityNumber, l.lDefault
  FROM FacilityUserLink l
  JOIN Facilities f ON f.nFacilityUID = l.nFacilityUID AND f.lDeleted = 0
  WHERE l.nUserUID = nUserUID AND l.lActive <> 0 AND l.lDeleted = 0
  ORDER BY f.cFacilityName;
END$$

CREATE OR REPLACE PROCEDURE spl_Facility_Relationship_List(IN nFacilityUID CHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  WITH RECURSIVE tree AS (
    SELECT f.nFacilityUID, f.nParentFacilityUID, f.cFacilityName, 0 AS nLevel FROM Facilities f WHERE f.nFacilityUID = nFacilityUID
    UNION ALL
    SELECT c.nFacilityUID, c.nParentFacilityUID, c.cFacilityName, t.nLevel + 1 FROM Facilities c JOIN tree t ON c.nParentFacilityUID = t.nFacilityUID
    WHERE c.lDeleted = 0 AND t.nLevel < 50)
  SELECT * FROM tree ORDER BY nLevel;
END$$

CREATE OR REPLACE PROCEDURE spl_Asset_Relationship_List(IN nAssetUID CHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  WITH RECURSIVE tree AS (
    SELECT a.nAssetUID, a.nParentUID, a.cBarcode, 0 AS nLevel FROM Assets a WHERE a.nAssetUID = nAssetUID
    UNION ALL
    SELECT c.nAssetUID, c.nParentUID, c.cBarcode, t.nLevel + 1 FROM Assets c JOIN tree t ON c.nParentUID = t.nAssetUID
    WHERE c.lDeleted = 0 AND t.nLevel < 50)
  SELECT * FROM tree ORDER BY nLevel;
END$$

CREATE OR REPLACE PROCEDURE spl_GetComboDataValues(IN `Table` VARCHAR(250), IN `Column` VARCHAR(250), IN FacilityUID CHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT a.cText
  FROM ComboData d
  JOIN AvailableComboData a ON a.nAvailableComboDataUID = d.nAvailableComboDataUID AND a.lActive <> 0 AND a.lDeleted = 0
  WHERE d.cModel = `Table` AND d.cField = `Column` AND d.lActive <> 0 AND d.lDeleted = 0
    AND ((FacilityUID IS NULL AND d.nFacilityUID IS NULL) OR d.nFacilityUID = FacilityUID) AND a.cText IS NOT NULL
  ORDER BY d.nOrder, a.cText;
END$$

CREATE OR REPLACE PROCEDURE spl_Types_GetAssetCount(IN TypeUID CHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT COUNT(*) AS `Count` FROM Assets a WHERE a.nTypeUID = TypeUID AND a.lDeleted = 0;
END$$

CREATE OR REPLACE PROCEDURE spl_GetDefaultProcedure(IN nTypeUID CHAR(36), IN cServiceName VARCHAR(50), IN cServiceType VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT d.cInterval, d.cIntervalUOM, d.cMaintenanceType, d.nStandardTime, d.nStandardPrice, p.cProcedureName, p.cProcedureNumber, d.nProcedureUID, d.nTypeProcedureDefaultUID
  FROM TypeProcedureDefaults d
  JOIN Procedures p ON p.nProcedureUID = d.nProcedureUID AND p.lDeleted = 0
  WHERE d.nTypeUID = nTypeUID AND d.lActive <> 0 AND d.lDeleted = 0 AND (cServiceName IS NULL OR cServiceName = '' OR d.cMaintenanceType = cServiceName)
  ORDER BY d.nOrder;
END$$

-- the next number of a counter, kept as text in SystemCounters; at least 9 characters
CREATE OR REPLACE PROCEDURE spl_NextUID(IN TableName VARCHAR(50), IN LocationID VARCHAR(50), IN ShortNumber TINYINT(1), INOUT RetUID VARCHAR(50), OUT RETURN_VALUE INT)
BEGIN
  DECLARE n DECIMAL(18,0);
  SET RETURN_VALUE = 0;
  SELECT CAST(IFNULL(NULLIF(s.cCurrentCount, ''), '0') AS DECIMAL(18,0)) INTO n FROM SystemCounters s
    WHERE UPPER(s.cTableName) = UPPER(TableName) AND IFNULL(s.cLocationID, '') = IFNULL(LocationID, '') AND s.lDeleted = 0 LIMIT 1 FOR UPDATE;
  IF n IS NULL THEN
    SET n = 1;
    INSERT INTO SystemCounters (nSystemCounterUID, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, tAddTime, tUpdateTime, tMobileTime)
      VALUES (UUID(), LocationID, UPPER(TableName), '1', -1, 0, 0, 0, NOW(3), NOW(3), NOW(3));
  ELSE
    SET n = n + 1;
    UPDATE SystemCounters s SET s.cCurrentCount = CAST(n AS CHAR), s.tUpdateTime = NOW(3)
      WHERE UPPER(s.cTableName) = UPPER(TableName) AND IFNULL(s.cLocationID, '') = IFNULL(LocationID, '') AND s.lDeleted = 0;
  END IF;
  SET RetUID = CONCAT(IFNULL(LocationID, ''), LPAD(CAST(n AS CHAR), 9, '0'));
END$$

CREATE OR REPLACE PROCEDURE spl_GetStandardUseCount(IN nAssetUID CHAR(36), IN tMaintDate DATETIME(3), IN tNextMaintDate DATETIME(3), INOUT UseCount INT, OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT COUNT(*) INTO UseCount FROM CallSheetStandardLink l
  WHERE l.nAssetUID = nAssetUID AND l.lDeleted = 0 AND l.tAddTime >= IFNULL(tMaintDate, '1950-01-01') AND (tNextMaintDate IS NULL OR l.tAddTime <= tNextMaintDate);
END$$

CREATE OR REPLACE PROCEDURE spl_DataTool_SetSelected(IN tableName VARCHAR(128), IN md5 VARCHAR(32), IN uid CHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  UPDATE DataToolDupsWIP w SET w.Winner = uid WHERE w.TableName = tableName AND w.MD5 = md5;
END$$

CREATE OR REPLACE PROCEDURE spl_DataToolDeleteTempData(OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  DELETE FROM DataToolDelWIP;
  DELETE FROM DataToolDupsWIP;
  DELETE FROM DataToolLogWip;
END$$

-- readable text for any record key: the cache that spl_CacheAuditDisplay2 fills
CREATE OR REPLACE FUNCTION udf_GET_AuditDisplay(nRecordUID CHAR(36)) RETURNS VARCHAR(255) READS SQL DATA
RETURN IFNULL((SELECT a.cDisplay FROM AuditDisplayCache a WHERE a.nRecordUID = nRecordUID LIMIT 1), nRecordUID)$$

CREATE OR REPLACE PROCEDURE spl_CacheAuditDisplay2(IN RecordUID CHAR(36), IN TableName VARCHAR(128), OUT RETURN_VALUE INT)
BEGIN
  DECLARE k, d VARCHAR(128);
  SET RETURN_VALUE = 0;
  SELECT MIN(c.COLUMN_NAME) INTO k FROM information_schema.COLUMNS c
    WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = TableName AND c.COLUMN_KEY = 'PRI';
  SELECT c.COLUMN_NAME INTO d FROM information_schema.COLUMNS c
    WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = TableName AND c.DATA_TYPE = 'varchar' AND c.COLUMN_NAME LIKE 'c%'
    ORDER BY c.COLUMN_NAME NOT IN ('cBarcode', 'cUsername', 'cFacilityName', 'cName', 'cNumber'), c.ORDINAL_POSITION LIMIT 1;
  IF k IS NOT NULL AND d IS NOT NULL THEN
    SET @sql = CONCAT('REPLACE INTO AuditDisplayCache (nRecordUID, cTableName, cDisplay) SELECT t.`', k, '`, ?, t.`', d, '` FROM `', TableName, '` t WHERE t.`', k, '` = ?');
    SET @t = TableName, @r = RecordUID;
    PREPARE s FROM @sql;
    EXECUTE s USING @t, @r;
    DEALLOCATE PREPARE s;
  END IF;
END$$

CREATE OR REPLACE FUNCTION udf_get_nformatuidfromscale(x INT) RETURNS CHAR(36) READS SQL DATA
RETURN (SELECT f.nFormatUID FROM Formats f WHERE f.nScale = x AND f.lDeleted = 0 LIMIT 1)$$

CREATE OR REPLACE PROCEDURE GetTableColumnInfo(IN tableName VARCHAR(128), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT c.COLUMN_NAME AS `key`,
    CASE WHEN c.COLUMN_TYPE = 'char(36)' THEN 'uniqueidentifier' WHEN c.DATA_TYPE IN ('varchar', 'longtext', 'text') THEN 'varchar' WHEN c.DATA_TYPE = 'double' THEN 'float'
      WHEN c.COLUMN_TYPE = 'tinyint(1)' THEN 'bit' ELSE c.DATA_TYPE END AS `type`,
    CAST(LEAST(IFNULL(c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION), 2147483647) AS SIGNED) AS `length`, c.COLUMN_NAME AS label,
    CAST(LEAST(IFNULL(c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION), 2147483647) AS SIGNED) AS prec
  FROM information_schema.COLUMNS c WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = REPLACE(tableName, 'dbo.', '') ORDER BY c.ORDINAL_POSITION;
END$$

CREATE OR REPLACE PROCEDURE GetTableIdField(IN tableName VARCHAR(128), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT c.COLUMN_NAME AS name FROM information_schema.COLUMNS c
  WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = REPLACE(tableName, 'dbo.', '') AND c.COLUMN_KEY = 'PRI' ORDER BY c.ORDINAL_POSITION;
END$$

CREATE OR REPLACE PROCEDURE GetGridHeaders(IN TableName VARCHAR(128), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  SELECT c.COLUMN_NAME AS name FROM information_schema.COLUMNS c
  WHERE c.TABLE_SCHEMA = DATABASE() AND c.TABLE_NAME = REPLACE(TableName, 'dbo.', '') ORDER BY c.ORDINAL_POSITION;
END$$

-- the soft-deleted rows up to EndDate's day (that day too), per table; tables that others refer to come last
CREATE OR REPLACE PROCEDURE spl_Find_Deleted(IN EndDate DATETIME(3), OUT RETURN_VALUE INT)
BEGIN
  DECLARE done INT DEFAULT 0;
  DECLARE t, k VARCHAR(128);
  DECLARE n INT;
  DECLARE c CURSOR FOR
    SELECT p.TABLE_NAME, p.COLUMN_NAME, (SELECT COUNT(*) FROM information_schema.COLUMNS r WHERE r.TABLE_SCHEMA = p.TABLE_SCHEMA AND r.COLUMN_NAME = p.COLUMN_NAME AND r.TABLE_NAME <> p.TABLE_NAME)
    FROM information_schema.COLUMNS p
    JOIN information_schema.TABLES b ON b.TABLE_SCHEMA = p.TABLE_SCHEMA AND b.TABLE_NAME = p.TABLE_NAME AND b.TABLE_TYPE = 'BASE TABLE'
    WHERE p.TABLE_SCHEMA = DATABASE() AND p.COLUMN_KEY = 'PRI'
      AND EXISTS (SELECT 1 FROM information_schema.COLUMNS d WHERE d.TABLE_SCHEMA = p.TABLE_SCHEMA AND d.TABLE_NAME = p.TABLE_NAME AND d.COLUMN_NAME = 'lDeleted')
      AND EXISTS (SELECT 1 FROM information_schema.COLUMNS d WHERE d.TABLE_SCHEMA = p.TABLE_SCHEMA AND d.TABLE_NAME = p.TABLE_NAME AND d.COLUMN_NAME = 'tUpdateTime');
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
  SET RETURN_VALUE = 0;
  DELETE FROM DataToolDelWIP;
  OPEN c;
  l: LOOP
    FETCH c INTO t, k, n;
    IF done THEN LEAVE l; END IF;
    SET @sql = CONCAT('INSERT INTO DataToolDelWIP (TableName, UIDColumn, nCount, UIDs, nOrder) SELECT ?, ?, COUNT(*), GROUP_CONCAT(x.`', k, '`), ? FROM `', t, '` x WHERE x.lDeleted <> 0 AND DATE(x.tUpdateTime) <= ? HAVING COUNT(*) > 0');
    SET @t = t, @k = k, @n = n, @e = EndDate;
    PREPARE s FROM @sql;
    EXECUTE s USING @t, @k, @n, @e;
    DEALLOCATE PREPARE s;
  END LOOP;
  CLOSE c;
END$$

-- the groups of rows alike in the columns chosen for their table (ConfigTableColumns), one row a group, keyed by
-- the hash of those columns; DataToolConflictWIP counts each group for the record selection
CREATE OR REPLACE PROCEDURE spl_Find_Duplicates(OUT RETURN_VALUE INT)
BEGIN
  DECLARE done INT DEFAULT 0;
  DECLARE tn, kc VARCHAR(128);
  DECLARE fc, wc VARCHAR(4000);
  DECLARE cols LONGTEXT;
  DECLARE c CURSOR FOR
    SELECT ct.cTableName, ct.cFromClause, ct.cWhereClause, ct.cUIDColumn,
      GROUP_CONCAT(CONCAT('IFNULL(', a.cTableColumnName, ', '''')') ORDER BY ctc.nOrder SEPARATOR ', ')
    FROM ConfigTables ct
    JOIN AvailableConfigTableColumns a ON a.nConfigTableUID = ct.nConfigTableUID AND a.lActive <> 0 AND a.lDeleted = 0
    JOIN ConfigTableColumns ctc ON ctc.nAvailableConfigTableColumnUID = a.nAvailableConfigTableColumnUID AND ctc.lActive <> 0 AND ctc.lDeleted = 0
    WHERE ct.lActive <> 0 AND ct.lDeleted = 0
    GROUP BY ct.nConfigTableUID, ct.cTableName, ct.cFromClause, ct.cWhereClause, ct.cUIDColumn;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
  SET RETURN_VALUE = 0, SESSION group_concat_max_len = 16777216;
  DELETE FROM DataToolDupsWIP;
  DELETE FROM DataToolConflictWIP;
  OPEN c;
  l: LOOP
    FETCH c INTO tn, fc, wc, kc, cols;
    IF done THEN LEAVE l; END IF;
    SET @sql = CONCAT('INSERT INTO DataToolDupsWIP (TableName, MD5, nCount, UIDs) SELECT ?, d.h, COUNT(*), GROUP_CONCAT(d.u) FROM (SELECT UPPER(MD5(CONCAT_WS(''|'', ',
      cols, '))) AS h, ', kc, ' AS u ', fc, ' ', wc, ') d GROUP BY d.h HAVING COUNT(*) > 1');
    SET @t = tn;
    PREPARE s FROM @sql;
    EXECUTE s USING @t;
    DEALLOCATE PREPARE s;
  END LOOP;
  CLOSE c;
  INSERT INTO DataToolConflictWIP (TableName, MD5, nCount) SELECT w.TableName, w.MD5, w.nCount FROM DataToolDupsWIP w;
END$$

-- the data tool's logs written since StartDate (all of them without one)
CREATE OR REPLACE PROCEDURE spl_Find_DataToolLogs(IN StartDate DATETIME(3), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  DELETE FROM DataToolLogWip;
  INSERT INTO DataToolLogWip (nDataToolLogUID, cType, tAddTime)
  SELECT l.nDataToolLogUID, l.cType, l.tAddTime FROM DataToolLogs l WHERE l.lDeleted = 0 AND (StartDate IS NULL OR l.tAddTime >= StartDate);
END$$

-- each listed asset's service interval, from its type's first default procedure, kept per user in ConfiguredInstrumentsWip
CREATE OR REPLACE PROCEDURE GetAssetIntervals(IN assets LONGTEXT, IN cUserUID VARCHAR(36), OUT RETURN_VALUE INT)
BEGIN
  SET RETURN_VALUE = 0;
  DELETE w FROM ConfiguredInstrumentsWip w WHERE w.cUserUID = cUserUID;
  INSERT INTO ConfiguredInstrumentsWip (nConfiguredInstrumentsWipUID, cUserUID, nAssetUID, cBarcode, cInterval, cIntervalUOM)
  SELECT UUID(), cUserUID, a.nAssetUID, a.cBarcode,
    (SELECT d.cInterval FROM TypeProcedureDefaults d WHERE d.nTypeUID = a.nTypeUID AND d.lActive <> 0 AND d.lDeleted = 0 ORDER BY d.nOrder LIMIT 1),
    (SELECT d.cIntervalUOM FROM TypeProcedureDefaults d WHERE d.nTypeUID = a.nTypeUID AND d.lActive <> 0 AND d.lDeleted = 0 ORDER BY d.nOrder LIMIT 1)
  FROM Assets a WHERE FIND_IN_SET(a.nAssetUID, REPLACE(REPLACE(assets, ' ', ''), ';', ',')) > 0;
  SELECT w.* FROM ConfiguredInstrumentsWip w WHERE w.cUserUID = cUserUID;
END$$

DELIMITER ;

CREATE TABLE AuditDisplayCache (nRecordUID CHAR(36) NOT NULL PRIMARY KEY, cTableName VARCHAR(128), cDisplay VARCHAR(255));
CREATE TABLE IF NOT EXISTS DataToolDelWIP (TableName VARCHAR(128), TableNameDisplay VARCHAR(128), UIDColumn VARCHAR(128), nCount INT, UIDs LONGTEXT, nOrder INT);
CREATE TABLE IF NOT EXISTS DataToolDupsWIP (TableName VARCHAR(128), TableNameDisplay VARCHAR(128), MD5 VARCHAR(32), nCount INT, UIDs LONGTEXT, Winner CHAR(36));
CREATE TABLE IF NOT EXISTS DataToolLogWip (nDataToolLogUID CHAR(36) NOT NULL PRIMARY KEY, cType VARCHAR(50), tAddTime DATETIME(3));
CREATE TABLE IF NOT EXISTS Version (nVersionUID CHAR(36) NOT NULL PRIMARY KEY, cVersion VARCHAR(50), lActive INT NOT NULL, tUpdateTime DATETIME(3));

-- What the helpers' T-SQL reads from SQL Server's catalogue
CREATE TABLE DatabaseInfo (service_broker_guid CHAR(36) NOT NULL);
INSERT INTO DatabaseInfo VALUES (UUID());
CREATE FUNCTION DB_NAME() RETURNS VARCHAR(64) RETURN DATABASE();
CREATE FUNCTION OBJECT_ID(n VARCHAR(255)) RETURNS VARCHAR(255) RETURN LOWER(REPLACE(REPLACE(REPLACE(IF(n LIKE '%.%', SUBSTRING_INDEX(n, '.', -1), n), '[', ''), ']', ''), '`', ''));
-- The tables' names as the schema writes them: with lower_case_table_names the catalogue holds them in lower case,
-- and OBJECT_NAME gives them back as declared (the import engine matches the tables it maps by name).
CREATE TABLE TableNames (cName VARCHAR(128) NOT NULL PRIMARY KEY);
INSERT INTO TableNames VALUES ('Accounts'), ('Accreditations'), ('Addresses'), ('AlertEngineConfig'), ('AlertEvents'), ('AlertParameters'), ('AlertParameterSheet'), ('AlertRecipients'), ('Alerts'), ('ApiTokens'), ('AssetEx'), ('AssetFiles'), ('AssetLog'), ('Assets'), ('AssetServices'), ('AuditLink'), ('AvailableComboData'), ('AvailableConfigTableColumns'), ('Calendar'), ('CallSheetAccreditationLink'), ('CallSheetAttributes'), ('CallSheetEx'), ('CallSheetFiles'), ('CallSheetLog'), ('CallSheetPartsLink'), ('CallSheetReadings'), ('CallSheetResultEx'), ('CallSheetResults'), ('CallSheetResultStandardLink'), ('CallSheets'), ('CallSheetStandardLink'), ('Category'), ('ComboData'), ('ComboDataLink'), ('ConfigFiles'), ('ConfigTableColumns'), ('ConfigTables'), ('ConfiguredInstrumentsWip'), ('Contacts'), ('Context'), ('ContextElementLink'), ('ContextElements'), ('DataCheckSQL'), ('DataToolLogs'), ('EstimateItems'), ('Estimates'), ('ExDef'), ('Facilities'), ('FacilityContactLink'), ('FacilityEX'), ('FacilityFiles'), ('FacilityJobLink'), ('FacilityUserLink'), ('Files'), ('Formats'), ('Help'), ('HelpNode'), ('ImportDefaults'), ('ImportDefinitionFields'), ('ImportDefinitions'), ('ImportLogs'), ('Imports'), ('ImportSetups'), ('InvoiceItemDetails'), ('InvoiceItems'), ('Invoices'), ('JobNumberFiles'), ('JobNumbers'), ('Labor'), ('Licenses'), ('LicenseUsageHistory'), ('ManualTemplateRows'), ('ManualTemplateRowTolerances'), ('ManualTemplates'), ('MobileConfig'), ('PackageHistory'), ('PackageTables'), ('PartEx'), ('PartFiles'), ('Parts'), ('PointAmbients'), ('PointExLogicals'), ('PointExNumerics'), ('PointExStrings'), ('PointReadings'), ('Points'), ('PointStandardReadings'), ('PointStandards'), ('PointStatistics'), ('PointTolerances'), ('PointUncertainties'), ('Pricing'), ('ProblemReportEx'), ('ProblemReportFiles'), ('ProblemReports'), ('ProcedureEx'), ('ProcedureFiles'), ('ProcedurePartDefaults'), ('Procedures'), ('ProcedureStandards'), ('PromptColumns'), ('PromptFields'), ('Prompts'), ('PromptTables'), ('PromptTypes'), ('QuickNotes'), ('Security'), ('SecurityGroupFieldLinks'), ('SecurityGroupMembers'), ('SecurityGroups'), ('Servers'), ('ServiceTypes'), ('ShipmentItems'), ('Shipments'), ('SubCategory'), ('SystemCounters'), ('SystemDefaults'), ('TemplateItems'), ('ToolAssignmentEx'), ('ToolAssignmentFiles'), ('ToolAssignments'), ('Translations'), ('TypeFiles'), ('TypePartsLink'), ('TypeProcedureDefaults'), ('Types'), ('TypesEx'), ('UCIData'), ('Units'), ('UserPreferences'), ('Users'), ('Validations'), ('Workstations'), ('DataToolConflictWIP'), ('DataToolDelWIP'), ('DataToolDupsWIP'), ('AuditTables'), ('AuditColumns'), ('AuditLog'), ('AuditHistory2'), ('AuditLogDetail'), ('AuditLogNText'), ('AuditConfig'), ('Guid_Users'), ('PackageFields');
CREATE FUNCTION OBJECT_NAME(n VARCHAR(255)) RETURNS VARCHAR(255) RETURN IFNULL((SELECT t.cName FROM TableNames t WHERE t.cName = n), n);
CREATE FUNCTION HashBytes(a VARCHAR(20), s LONGTEXT) RETURNS CHAR(32) RETURN UPPER(MD5(s));
CREATE VIEW sysobjects AS SELECT LOWER(t.TABLE_NAME) AS id, t.TABLE_NAME AS name FROM information_schema.TABLES t WHERE t.TABLE_SCHEMA = 'dbo';
CREATE VIEW syscolumns AS SELECT LOWER(c.TABLE_NAME) AS id, c.COLUMN_NAME AS name, c.COLUMN_TYPE AS xtype, c.ORDINAL_POSITION AS colid FROM information_schema.COLUMNS c WHERE c.TABLE_SCHEMA = 'dbo';
CREATE VIEW systypes AS SELECT DISTINCT c.COLUMN_TYPE AS xtype, CASE c.COLUMN_TYPE WHEN 'char(36)' THEN 'uniqueidentifier' WHEN 'longtext' THEN 'ntext' WHEN 'double' THEN 'float'
  WHEN 'datetime(3)' THEN 'datetime' WHEN 'tinyint(1)' THEN 'bit' WHEN 'tinyint(3) unsigned' THEN 'tinyint' WHEN 'longblob' THEN 'varbinary' WHEN 'int(11)' THEN 'int'
  ELSE IF(c.DATA_TYPE = 'varchar', 'nvarchar', c.DATA_TYPE) END AS name FROM information_schema.COLUMNS c WHERE c.TABLE_SCHEMA = 'dbo';
CREATE VIEW syscomments AS SELECT r.ROUTINE_NAME AS id, r.ROUTINE_DEFINITION AS text, 1 AS colid FROM information_schema.ROUTINES r WHERE r.ROUTINE_SCHEMA = 'dbo';
CREATE OR REPLACE VIEW sys.tables AS SELECT LOWER(t.TABLE_NAME) AS object_id, t.TABLE_NAME AS name FROM information_schema.TABLES t WHERE t.TABLE_SCHEMA = 'dbo' AND t.TABLE_TYPE = 'BASE TABLE';
CREATE OR REPLACE VIEW sys.columns AS SELECT LOWER(c.TABLE_NAME) AS object_id, c.COLUMN_NAME AS name, c.ORDINAL_POSITION AS column_id FROM information_schema.COLUMNS c WHERE c.TABLE_SCHEMA = 'dbo';
CREATE OR REPLACE VIEW sys.databases AS SELECT s.SCHEMA_NAME AS name, 'Latin1_General_CI_AS' AS collation_name, i.service_broker_guid FROM information_schema.SCHEMATA s JOIN dbo.DatabaseInfo i;
CREATE OR REPLACE VIEW sys.database_files AS SELECT 0 AS type, 'dbo' AS physical_name;

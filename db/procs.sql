-- Procedures the data contexts declare and the models call (generated).
DELIMITER $$
CREATE PROCEDURE spl_Facilities_INSERT(IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nParentFacilityUID CHAR(36), IN nRate1 DECIMAL(18,4), IN nRate2 DECIMAL(18,4), IN nRate3 DECIMAL(18,4), IN nTaxRate DECIMAL(12,3), IN cFacilityName VARCHAR(100), IN cFacilityType VARCHAR(50), IN cFacilityNumber VARCHAR(100), IN cFacilityWebSite VARCHAR(255), IN cTaxNumber VARCHAR(50), IN cIndustryCode VARCHAR(50), IN cCompanyCode VARCHAR(50), IN cDivision VARCHAR(50), IN cDistrict VARCHAR(50), IN cAccountNumber VARCHAR(50), IN cFedNumber VARCHAR(50), IN lManufacturer INT, IN lCustomer INT, IN lSubContractor INT, IN lLab INT, IN lHandHeldUse INT, IN lNoRecall INT, IN lNoTax INT, IN lInspectionRate INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFacilityUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFacilityUID = UUID();
INSERT INTO Facilities (nFacilityUID, nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFacilityUID, nCategoryUID, nSubCategoryUID, nParentFacilityUID, nRate1, nRate2, nRate3, nTaxRate, cFacilityName, cFacilityType, cFacilityNumber, cFacilityWebSite, cTaxNumber, cIndustryCode, cCompanyCode, cDivision, cDistrict, cAccountNumber, cFedNumber, lManufacturer, lCustomer, lSubContractor, lLab, lHandHeldUse, lNoRecall, lNoTax, lInspectionRate, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Facilities_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Facilities t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Facilities_RETRIEVE(IN nFacilityUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Facilities t WHERE t.nFacilityUID = nFacilityUID;
END$$
CREATE PROCEDURE spl_Facilities_UPDATE(IN nFacilityUID CHAR(36), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nParentFacilityUID CHAR(36), IN nRate1 DECIMAL(18,4), IN nRate2 DECIMAL(18,4), IN nRate3 DECIMAL(18,4), IN nTaxRate DECIMAL(12,3), IN cFacilityName VARCHAR(100), IN cFacilityType VARCHAR(50), IN cFacilityNumber VARCHAR(100), IN cFacilityWebSite VARCHAR(255), IN cTaxNumber VARCHAR(50), IN cIndustryCode VARCHAR(50), IN cCompanyCode VARCHAR(50), IN cDivision VARCHAR(50), IN cDistrict VARCHAR(50), IN cAccountNumber VARCHAR(50), IN cFedNumber VARCHAR(50), IN lManufacturer INT, IN lCustomer INT, IN lSubContractor INT, IN lLab INT, IN lHandHeldUse INT, IN lNoRecall INT, IN lNoTax INT, IN lInspectionRate INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Facilities t SET t.nCategoryUID = nCategoryUID, t.nSubCategoryUID = nSubCategoryUID, t.nParentFacilityUID = nParentFacilityUID, t.nRate1 = nRate1, t.nRate2 = nRate2, t.nRate3 = nRate3, t.nTaxRate = nTaxRate, t.cFacilityName = cFacilityName, t.cFacilityType = cFacilityType, t.cFacilityNumber = cFacilityNumber, t.cFacilityWebSite = cFacilityWebSite, t.cTaxNumber = cTaxNumber, t.cIndustryCode = cIndustryCode, t.cCompanyCode = cCompanyCode, t.cDivision = cDivision, t.cDistrict = cDistrict, t.cAccountNumber = cAccountNumber, t.cFedNumber = cFedNumber, t.lManufacturer = lManufacturer, t.lCustomer = lCustomer, t.lSubContractor = lSubContractor, t.lLab = lLab, t.lHandHeldUse = lHandHeldUse, t.lNoRecall = lNoRecall, t.lNoTax = lNoTax, t.lInspectionRate = lInspectionRate, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFacilityUID = nFacilityUID;
END$$
CREATE PROCEDURE spl_Facilities_DELETE(IN nFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Facilities t WHERE t.nFacilityUID = nFacilityUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Addresses r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Assets r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheets r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ComboData r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Estimates r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Invoices r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Pricing r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReports r WHERE r.nFacilityUID = nFacilityUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Facilities t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFacilityUID = nFacilityUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_LicenseUsageHistory_DELETE(IN nLicenseUsageHistoryUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM LicenseUsageHistory t WHERE t.nLicenseUsageHistoryUID = nLicenseUsageHistoryUID) THEN SET retMsg = 2;
ELSE
  UPDATE LicenseUsageHistory t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nLicenseUsageHistoryUID = nLicenseUsageHistoryUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_LicenseUsageHistory_UPDATE(IN nLicenseUsageHistoryUID CHAR(36), IN cModule VARCHAR(50), IN nInUseCount DECIMAL(18,0), IN nTotalCount DECIMAL(18,0), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE LicenseUsageHistory t SET t.cModule = IFNULL(cModule, t.cModule), t.nInUseCount = IFNULL(nInUseCount, t.nInUseCount), t.nTotalCount = IFNULL(nTotalCount, t.nTotalCount), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nLicenseUsageHistoryUID = nLicenseUsageHistoryUID;
END$$
CREATE PROCEDURE spl_LicenseUsageHistory_INSERT(IN cModule VARCHAR(50), IN nInUseCount DECIMAL(18,0), IN nTotalCount DECIMAL(18,0), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nLicenseUsageHistoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nLicenseUsageHistoryUID = UUID();
INSERT INTO LicenseUsageHistory (nLicenseUsageHistoryUID, cModule, nInUseCount, nTotalCount, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nLicenseUsageHistoryUID, IFNULL(cModule, ''), IFNULL(nInUseCount, 0), IFNULL(nTotalCount, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_LicenseUsageHistory_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM LicenseUsageHistory t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_LicenseUsageHistory_RETRIEVE(IN nLicenseUsageHistoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM LicenseUsageHistory t WHERE t.nLicenseUsageHistoryUID = nLicenseUsageHistoryUID;
END$$
CREATE PROCEDURE udf_GetUCIGridByContext(IN cContext VARCHAR(500), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN cMode VARCHAR(50), IN nUserUID CHAR(36), IN AllColumns INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nContextElementUID, CAST(NULL AS CHAR(50)) AS cProperty, CAST(NULL AS CHAR) AS cValue, CAST(NULL AS CHAR(50)) AS cDefaultLabel, CAST(NULL AS CHAR(50)) AS cCeDefaultLabel, CAST(NULL AS SIGNED) AS nWidth, CAST(NULL AS CHAR(50)) AS cForm, CAST(NULL AS CHAR(50)) AS cControl, CAST(NULL AS CHAR(50)) AS cFormat, CAST(NULL AS SIGNED) AS nStyle, CAST(NULL AS SIGNED) AS nTextAlign, CAST(NULL AS CHAR(36)) AS nUCIDataUID, CAST(NULL AS CHAR(36)) AS nContextUID, CAST(NULL AS CHAR(50)) AS cContext, CAST(NULL AS CHAR(50)) AS cMode, CAST(NULL AS CHAR(36)) AS nContextElementLinkUID, CAST(NULL AS CHAR(50)) AS cOperator, CAST(NULL AS SIGNED) AS nOrder, CAST(NULL AS SIGNED) AS lHidden, CAST(NULL AS SIGNED) AS nActivation, CAST(NULL AS SIGNED) AS lDefault FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_MobileConfig_DELETE(IN nMobileConfigUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM MobileConfig t WHERE t.nMobileConfigUID = nMobileConfigUID) THEN SET retMsg = 2;
ELSE
  UPDATE MobileConfig t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nMobileConfigUID = nMobileConfigUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_MobileConfig_UPDATE(IN nMobileConfigUID CHAR(36), IN cCheckOutDirectory VARCHAR(300), IN cCheckInDirectory VARCHAR(300), IN cMetCalSharedFilesDirectory VARCHAR(300), IN lReceivingOnSite INT, IN lUserCertificate INT, IN cUserCertificateFile VARCHAR(300), IN cUserCertificatePassword VARCHAR(300), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE MobileConfig t SET t.cCheckOutDirectory = IFNULL(cCheckOutDirectory, t.cCheckOutDirectory), t.cCheckInDirectory = IFNULL(cCheckInDirectory, t.cCheckInDirectory), t.cMetCalSharedFilesDirectory = IFNULL(cMetCalSharedFilesDirectory, t.cMetCalSharedFilesDirectory), t.lReceivingOnSite = IFNULL(lReceivingOnSite, t.lReceivingOnSite), t.lUserCertificate = IFNULL(lUserCertificate, t.lUserCertificate), t.cUserCertificateFile = cUserCertificateFile, t.cUserCertificatePassword = cUserCertificatePassword, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nMobileConfigUID = nMobileConfigUID;
END$$
CREATE PROCEDURE spl_MobileConfig_INSERT(IN cCheckOutDirectory VARCHAR(300), IN cCheckInDirectory VARCHAR(300), IN cMetCalSharedFilesDirectory VARCHAR(300), IN lReceivingOnSite INT, IN lUserCertificate INT, IN cUserCertificateFile VARCHAR(300), IN cUserCertificatePassword VARCHAR(300), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nMobileConfigUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nMobileConfigUID = UUID();
INSERT INTO MobileConfig (nMobileConfigUID, cCheckOutDirectory, cCheckInDirectory, cMetCalSharedFilesDirectory, lReceivingOnSite, lUserCertificate, cUserCertificateFile, cUserCertificatePassword, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nMobileConfigUID, IFNULL(cCheckOutDirectory, ''), IFNULL(cCheckInDirectory, ''), IFNULL(cMetCalSharedFilesDirectory, ''), IFNULL(lReceivingOnSite, 0), IFNULL(lUserCertificate, 0), cUserCertificateFile, cUserCertificatePassword, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_MobileConfig_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM MobileConfig t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Invoices_INSERT(IN nFacilityUID CHAR(36), IN nShipToUID CHAR(36), IN nJobNumberUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nShipmentUID CHAR(36), IN cInvoiceNo VARCHAR(50), IN cStatus VARCHAR(50), IN cAccountType VARCHAR(50), IN cFOB VARCHAR(100), IN nDiscount DECIMAL(12,2), IN nTaxRate DECIMAL(12,3), IN nTaxAmount DECIMAL(18,3), IN nInvoiceAmount DECIMAL(12,2), IN nDiscountAmount DECIMAL(12,2), IN nPaidAmount DECIMAL(12,2), IN nBalance DECIMAL(12,2), IN nShippingCost DECIMAL(12,2), IN nHandlingCost DECIMAL(12,2), IN nVATRate DECIMAL(10,3), IN nVATAmount DECIMAL(10,3), IN tInvoiceDate DATETIME(3), IN lBilled INT, IN lClosed INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nInvoiceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nInvoiceUID = UUID();
INSERT INTO Invoices (nInvoiceUID, nFacilityUID, nShipToUID, nJobNumberUID, nWorkingFacilityUID, nShipmentUID, cInvoiceNo, cStatus, cAccountType, cFOB, nDiscount, nTaxRate, nTaxAmount, nInvoiceAmount, nDiscountAmount, nPaidAmount, nBalance, nShippingCost, nHandlingCost, nVATRate, nVATAmount, tInvoiceDate, lBilled, lClosed, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nInvoiceUID, IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), nShipToUID, nJobNumberUID, IFNULL(nWorkingFacilityUID, '00000000-0000-0000-0000-000000000000'), nShipmentUID, cInvoiceNo, cStatus, cAccountType, cFOB, nDiscount, nTaxRate, nTaxAmount, nInvoiceAmount, nDiscountAmount, nPaidAmount, nBalance, nShippingCost, nHandlingCost, nVATRate, nVATAmount, tInvoiceDate, lBilled, lClosed, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Invoices_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Invoices t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Invoices_RETRIEVE(IN nInvoiceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Invoices t WHERE t.nInvoiceUID = nInvoiceUID;
END$$
CREATE PROCEDURE spl_Invoices_UPDATE(IN nInvoiceUID CHAR(36), IN nFacilityUID CHAR(36), IN nShipToUID CHAR(36), IN nJobNumberUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nShipmentUID CHAR(36), IN cInvoiceNo VARCHAR(50), IN cStatus VARCHAR(50), IN cAccountType VARCHAR(50), IN cFOB VARCHAR(100), IN nDiscount DECIMAL(12,2), IN nTaxRate DECIMAL(12,3), IN nTaxAmount DECIMAL(18,3), IN nInvoiceAmount DECIMAL(12,2), IN nDiscountAmount DECIMAL(12,2), IN nPaidAmount DECIMAL(12,2), IN nBalance DECIMAL(12,2), IN nShippingCost DECIMAL(12,2), IN nHandlingCost DECIMAL(12,2), IN nVATRate DECIMAL(10,3), IN nVATAmount DECIMAL(10,3), IN tInvoiceDate DATETIME(3), IN lBilled INT, IN lClosed INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Invoices t SET t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nShipToUID = nShipToUID, t.nJobNumberUID = nJobNumberUID, t.nWorkingFacilityUID = IFNULL(nWorkingFacilityUID, t.nWorkingFacilityUID), t.nShipmentUID = nShipmentUID, t.cInvoiceNo = cInvoiceNo, t.cStatus = cStatus, t.cAccountType = cAccountType, t.cFOB = cFOB, t.nDiscount = nDiscount, t.nTaxRate = nTaxRate, t.nTaxAmount = nTaxAmount, t.nInvoiceAmount = nInvoiceAmount, t.nDiscountAmount = nDiscountAmount, t.nPaidAmount = nPaidAmount, t.nBalance = nBalance, t.nShippingCost = nShippingCost, t.nHandlingCost = nHandlingCost, t.nVATRate = nVATRate, t.nVATAmount = nVATAmount, t.tInvoiceDate = tInvoiceDate, t.lBilled = lBilled, t.lClosed = lClosed, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nInvoiceUID = nInvoiceUID;
END$$
CREATE PROCEDURE spl_JobNumberFiles_DELETE(IN nJobNumberFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM JobNumberFiles t WHERE t.nJobNumberFileUID = nJobNumberFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE JobNumberFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nJobNumberFileUID = nJobNumberFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_JobNumberFiles_INSERT(IN nJobNumberUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nJobNumberFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nJobNumberFileUID = UUID();
INSERT INTO JobNumberFiles (nJobNumberFileUID, nJobNumberUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nJobNumberFileUID, IFNULL(nJobNumberUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_JobNumberFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM JobNumberFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_JobNumberFiles_RETRIEVE(IN nJobNumberFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM JobNumberFiles t WHERE t.nJobNumberFileUID = nJobNumberFileUID;
END$$
CREATE PROCEDURE spl_JobNumberFiles_UPDATE(IN nJobNumberFileUID CHAR(36), IN nJobNumberUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE JobNumberFiles t SET t.nJobNumberUID = IFNULL(nJobNumberUID, t.nJobNumberUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nJobNumberFileUID = nJobNumberFileUID;
END$$
CREATE PROCEDURE spl_JobNumbers_DELETE(IN nJobNumberUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM JobNumbers t WHERE t.nJobNumberUID = nJobNumberUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheetPartsLink r WHERE r.nJobNumberUID = nJobNumberUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheets r WHERE r.nJobNumberUID = nJobNumberUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Estimates r WHERE r.nJobNumberUID = nJobNumberUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityJobLink r WHERE r.nJobNumberUID = nJobNumberUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM InvoiceItems r WHERE r.nJobNumberUID = nJobNumberUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Invoices r WHERE r.nJobNumberUID = nJobNumberUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Labor r WHERE r.nJobNumberUID = nJobNumberUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE JobNumbers t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nJobNumberUID = nJobNumberUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_JobNumbers_INSERT(IN nFundingAuthorityUID CHAR(36), IN nProjectUID CHAR(36), IN nAmount DECIMAL(18,2), IN nMinAmount DECIMAL(18,2), IN nAllocateAmount DECIMAL(18,2), IN nUsedAmount DECIMAL(18,2), IN cJobOrderNumber VARCHAR(50), IN cClientAuthCode VARCHAR(50), IN tStartDate DATETIME(3), IN tEndDate DATETIME(3), IN mNotes LONGTEXT, IN lLevelOfEffort INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nJobNumberUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nJobNumberUID = UUID();
INSERT INTO JobNumbers (nJobNumberUID, nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes, lLevelOfEffort, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nJobNumberUID, nFundingAuthorityUID, nProjectUID, nAmount, nMinAmount, nAllocateAmount, nUsedAmount, cJobOrderNumber, cClientAuthCode, tStartDate, tEndDate, mNotes, lLevelOfEffort, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_JobNumbers_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM JobNumbers t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_JobNumbers_RETRIEVE(IN nJobNumberUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM JobNumbers t WHERE t.nJobNumberUID = nJobNumberUID;
END$$
CREATE PROCEDURE spl_JobNumbers_UPDATE(IN nJobNumberUID CHAR(36), IN nFundingAuthorityUID CHAR(36), IN nProjectUID CHAR(36), IN nAmount DECIMAL(18,2), IN nMinAmount DECIMAL(18,2), IN nAllocateAmount DECIMAL(18,2), IN nUsedAmount DECIMAL(18,2), IN cJobOrderNumber VARCHAR(50), IN cClientAuthCode VARCHAR(50), IN tStartDate DATETIME(3), IN tEndDate DATETIME(3), IN mNotes LONGTEXT, IN lLevelOfEffort INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE JobNumbers t SET t.nFundingAuthorityUID = nFundingAuthorityUID, t.nProjectUID = nProjectUID, t.nAmount = nAmount, t.nMinAmount = nMinAmount, t.nAllocateAmount = nAllocateAmount, t.nUsedAmount = nUsedAmount, t.cJobOrderNumber = cJobOrderNumber, t.cClientAuthCode = cClientAuthCode, t.tStartDate = tStartDate, t.tEndDate = tEndDate, t.mNotes = mNotes, t.lLevelOfEffort = lLevelOfEffort, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nJobNumberUID = nJobNumberUID;
END$$
CREATE PROCEDURE spl_Labor_DELETE(IN nLaborUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Labor t WHERE t.nLaborUID = nLaborUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM InvoiceItems r WHERE r.nLaborUID = nLaborUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Labor t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nLaborUID = nLaborUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProblemReportEx_INSERT(IN nProblemReportsUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(50), IN cField22 VARCHAR(50), IN cField23 VARCHAR(50), IN cField24 VARCHAR(50), IN cField25 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProblemReportExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProblemReportExUID = UUID();
INSERT INTO ProblemReportEx (nProblemReportExUID, nProblemReportsUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProblemReportExUID, IFNULL(nProblemReportsUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ProblemReportEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProblemReportEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ProblemReportEx_RETRIEVE(IN nProblemReportExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProblemReportEx t WHERE t.nProblemReportExUID = nProblemReportExUID;
END$$
CREATE PROCEDURE spl_ProblemReportEx_UPDATE(IN nProblemReportExUID CHAR(36), IN nProblemReportsUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(50), IN cField22 VARCHAR(50), IN cField23 VARCHAR(50), IN cField24 VARCHAR(50), IN cField25 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ProblemReportEx t SET t.nProblemReportsUID = IFNULL(nProblemReportsUID, t.nProblemReportsUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.cField11 = cField11, t.cField12 = cField12, t.cField13 = cField13, t.cField14 = cField14, t.cField15 = cField15, t.cField16 = cField16, t.cField17 = cField17, t.cField18 = cField18, t.cField19 = cField19, t.cField20 = cField20, t.cField21 = cField21, t.cField22 = cField22, t.cField23 = cField23, t.cField24 = cField24, t.cField25 = cField25, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.tField6 = tField6, t.tField7 = tField7, t.tField8 = tField8, t.tField9 = tField9, t.tField10 = tField10, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.mField2 = mField2, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProblemReportExUID = nProblemReportExUID;
END$$
CREATE PROCEDURE spl_ProblemReportFiles_DELETE(IN nProblemReportFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ProblemReportFiles t WHERE t.nProblemReportFileUID = nProblemReportFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE ProblemReportFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProblemReportFileUID = nProblemReportFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProblemReportFiles_INSERT(IN nProblemReportsUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProblemReportFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProblemReportFileUID = UUID();
INSERT INTO ProblemReportFiles (nProblemReportFileUID, nProblemReportsUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProblemReportFileUID, IFNULL(nProblemReportsUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ProblemReportFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProblemReportFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ProblemReportFiles_RETRIEVE(IN nProblemReportFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProblemReportFiles t WHERE t.nProblemReportFileUID = nProblemReportFileUID;
END$$
CREATE PROCEDURE spl_ProblemReportFiles_UPDATE(IN nProblemReportFileUID CHAR(36), IN nProblemReportsUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ProblemReportFiles t SET t.nProblemReportsUID = IFNULL(nProblemReportsUID, t.nProblemReportsUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProblemReportFileUID = nProblemReportFileUID;
END$$
CREATE PROCEDURE spl_ProcedureEx_DELETE(IN nProcedureExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ProcedureEx t WHERE t.nProcedureExUID = nProcedureExUID) THEN SET retMsg = 2;
ELSE
  UPDATE ProcedureEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProcedureExUID = nProcedureExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Points_DELETE(IN nPointUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Points t WHERE t.nPointUID = nPointUID) THEN SET retMsg = 2;
ELSE
  UPDATE Points t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointUID = nPointUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Points_INSERT(IN nCallSheetResultUID CHAR(36), IN nManualTemplateRowUID CHAR(36), IN nUUTUnitUID CHAR(36), IN nUUTFormatUID CHAR(36), IN nReferenceUnitUID CHAR(36), IN nReferenceFormatUID CHAR(36), IN nCardinalPointUnitUID CHAR(36), IN nCardinalPointFormatUID CHAR(36), IN nCorrectionUnitUID CHAR(36), IN nCorrectionFormatUID CHAR(36), IN nUUTRangeUnitUID CHAR(36), IN nUUTRangeFormatUID CHAR(36), IN nSystemAccuracyUnitUID CHAR(36), IN nSystemAccuracyFormatUID CHAR(36), IN nTemplateItemUID CHAR(36), IN nPointOrdinal INT, IN tPointDateTime DATETIME(3), IN cPointLabel VARCHAR(150), IN cPointStatusFlags VARCHAR(50), IN cPointPassFailStatus VARCHAR(50), IN cFunctionSelectCode VARCHAR(50), IN nUUT DOUBLE, IN nReference DOUBLE, IN nCardinalPoint DOUBLE, IN nCorrection DOUBLE, IN cPointDescription VARCHAR(300), IN cRemarks VARCHAR(300), IN cOverrideRemarks VARCHAR(300), IN cDesignation VARCHAR(10), IN cTagId VARCHAR(50), IN nUUTRange DOUBLE, IN nSetTime DOUBLE, IN cCondition VARCHAR(50), IN nSystemAccuracy DOUBLE, IN nClaim DECIMAL(18,0), IN lAccredited INT, IN lPrinted INT, IN lUUTIsFixed INT, IN lOverride INT, IN lHeader INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointUID = UUID();
INSERT INTO Points (nPointUID, nCallSheetResultUID, nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, lAccredited, lPrinted, lUUTIsFixed, lOverride, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointUID, IFNULL(nCallSheetResultUID, '00000000-0000-0000-0000-000000000000'), nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, IFNULL(lAccredited, 0), IFNULL(lPrinted, 0), IFNULL(lUUTIsFixed, 0), IFNULL(lOverride, 0), IFNULL(lHeader, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Points_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Points t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Points_RETRIEVE(IN nPointUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Points t WHERE t.nPointUID = nPointUID;
END$$
CREATE PROCEDURE spl_Points_UPDATE(IN nPointUID CHAR(36), IN nCallSheetResultUID CHAR(36), IN nManualTemplateRowUID CHAR(36), IN nUUTUnitUID CHAR(36), IN nUUTFormatUID CHAR(36), IN nReferenceUnitUID CHAR(36), IN nReferenceFormatUID CHAR(36), IN nCardinalPointUnitUID CHAR(36), IN nCardinalPointFormatUID CHAR(36), IN nCorrectionUnitUID CHAR(36), IN nCorrectionFormatUID CHAR(36), IN nUUTRangeUnitUID CHAR(36), IN nUUTRangeFormatUID CHAR(36), IN nSystemAccuracyUnitUID CHAR(36), IN nSystemAccuracyFormatUID CHAR(36), IN nTemplateItemUID CHAR(36), IN nPointOrdinal INT, IN tPointDateTime DATETIME(3), IN cPointLabel VARCHAR(150), IN cPointStatusFlags VARCHAR(50), IN cPointPassFailStatus VARCHAR(50), IN cFunctionSelectCode VARCHAR(50), IN nUUT DOUBLE, IN nReference DOUBLE, IN nCardinalPoint DOUBLE, IN nCorrection DOUBLE, IN cPointDescription VARCHAR(300), IN cRemarks VARCHAR(300), IN cOverrideRemarks VARCHAR(300), IN cDesignation VARCHAR(10), IN cTagId VARCHAR(50), IN nUUTRange DOUBLE, IN nSetTime DOUBLE, IN cCondition VARCHAR(50), IN nSystemAccuracy DOUBLE, IN nClaim DECIMAL(18,0), IN lAccredited INT, IN lPrinted INT, IN lUUTIsFixed INT, IN lOverride INT, IN lHeader INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Points t SET t.nCallSheetResultUID = IFNULL(nCallSheetResultUID, t.nCallSheetResultUID), t.nManualTemplateRowUID = nManualTemplateRowUID, t.nUUTUnitUID = nUUTUnitUID, t.nUUTFormatUID = nUUTFormatUID, t.nReferenceUnitUID = nReferenceUnitUID, t.nReferenceFormatUID = nReferenceFormatUID, t.nCardinalPointUnitUID = nCardinalPointUnitUID, t.nCardinalPointFormatUID = nCardinalPointFormatUID, t.nCorrectionUnitUID = nCorrectionUnitUID, t.nCorrectionFormatUID = nCorrectionFormatUID, t.nUUTRangeUnitUID = nUUTRangeUnitUID, t.nUUTRangeFormatUID = nUUTRangeFormatUID, t.nSystemAccuracyUnitUID = nSystemAccuracyUnitUID, t.nSystemAccuracyFormatUID = nSystemAccuracyFormatUID, t.nTemplateItemUID = nTemplateItemUID, t.nPointOrdinal = nPointOrdinal, t.tPointDateTime = tPointDateTime, t.cPointLabel = cPointLabel, t.cPointStatusFlags = cPointStatusFlags, t.cPointPassFailStatus = cPointPassFailStatus, t.cFunctionSelectCode = cFunctionSelectCode, t.nUUT = nUUT, t.nReference = nReference, t.nCardinalPoint = nCardinalPoint, t.nCorrection = nCorrection, t.cPointDescription = cPointDescription, t.cRemarks = cRemarks, t.cOverrideRemarks = cOverrideRemarks, t.cDesignation = cDesignation, t.cTagId = cTagId, t.nUUTRange = nUUTRange, t.nSetTime = nSetTime, t.cCondition = cCondition, t.nSystemAccuracy = nSystemAccuracy, t.nClaim = nClaim, t.lAccredited = IFNULL(lAccredited, t.lAccredited), t.lPrinted = IFNULL(lPrinted, t.lPrinted), t.lUUTIsFixed = IFNULL(lUUTIsFixed, t.lUUTIsFixed), t.lOverride = IFNULL(lOverride, t.lOverride), t.lHeader = IFNULL(lHeader, t.lHeader), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointUID = nPointUID;
END$$
CREATE PROCEDURE spl_PointStandardReadings_DELETE(IN nPointStandardReadingUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointStandardReadings t WHERE t.nPointStandardReadingUID = nPointStandardReadingUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointStandardReadings t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointStandardReadingUID = nPointStandardReadingUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointStandardReadings_INSERT(IN nPointStandardUID CHAR(36), IN nReadingUnitUID CHAR(36), IN nReadingFormatUID CHAR(36), IN nAssetUID CHAR(36), IN nReadingOrdinal INT, IN nReading DOUBLE, IN tReadingDateTime DATETIME(3), IN cReadingUnit VARCHAR(50), IN cReadingLabel VARCHAR(50), IN cReadingType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointStandardReadingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointStandardReadingUID = UUID();
INSERT INTO PointStandardReadings (nPointStandardReadingUID, nPointStandardUID, nReadingUnitUID, nReadingFormatUID, nAssetUID, nReadingOrdinal, nReading, tReadingDateTime, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointStandardReadingUID, IFNULL(nPointStandardUID, '00000000-0000-0000-0000-000000000000'), nReadingUnitUID, nReadingFormatUID, IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), nReadingOrdinal, nReading, tReadingDateTime, cReadingUnit, cReadingLabel, cReadingType, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointStandardReadings_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointStandardReadings t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointStandardReadings_RETRIEVE(IN nPointStandardReadingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointStandardReadings t WHERE t.nPointStandardReadingUID = nPointStandardReadingUID;
END$$
CREATE PROCEDURE spl_PointStandardReadings_UPDATE(IN nPointStandardReadingUID CHAR(36), IN nPointStandardUID CHAR(36), IN nReadingUnitUID CHAR(36), IN nReadingFormatUID CHAR(36), IN nAssetUID CHAR(36), IN nReadingOrdinal INT, IN nReading DOUBLE, IN tReadingDateTime DATETIME(3), IN cReadingUnit VARCHAR(50), IN cReadingLabel VARCHAR(50), IN cReadingType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointStandardReadings t SET t.nPointStandardUID = IFNULL(nPointStandardUID, t.nPointStandardUID), t.nReadingUnitUID = nReadingUnitUID, t.nReadingFormatUID = nReadingFormatUID, t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.nReadingOrdinal = nReadingOrdinal, t.nReading = nReading, t.tReadingDateTime = tReadingDateTime, t.cReadingUnit = cReadingUnit, t.cReadingLabel = cReadingLabel, t.cReadingType = cReadingType, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointStandardReadingUID = nPointStandardReadingUID;
END$$
CREATE PROCEDURE spl_PointStandards_DELETE(IN nPointStandardUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointStandards t WHERE t.nPointStandardUID = nPointStandardUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointStandards t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointStandardUID = nPointStandardUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PromptTables_INSERT(IN cTableName VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPromptTableUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPromptTableUID = UUID();
INSERT INTO PromptTables (nPromptTableUID, cTableName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPromptTableUID, IFNULL(cTableName, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PromptTables_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptTables t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PromptTables_RETRIEVE(IN nPromptTableUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptTables t WHERE t.nPromptTableUID = nPromptTableUID;
END$$
CREATE PROCEDURE spl_PromptTables_UPDATE(IN nPromptTableUID CHAR(36), IN cTableName VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PromptTables t SET t.cTableName = IFNULL(cTableName, t.cTableName), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPromptTableUID = nPromptTableUID;
END$$
CREATE PROCEDURE spl_PromptTypes_DELETE(IN nPromptTypeUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PromptTypes t WHERE t.nPromptTypeUID = nPromptTypeUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Prompts r WHERE r.nPromptTypeUID = nPromptTypeUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE PromptTypes t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPromptTypeUID = nPromptTypeUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PromptTypes_INSERT(IN cPromptTypeDisplay VARCHAR(20), IN nPromptValue INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPromptTypeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPromptTypeUID = UUID();
INSERT INTO PromptTypes (nPromptTypeUID, cPromptTypeDisplay, nPromptValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPromptTypeUID, IFNULL(cPromptTypeDisplay, ''), nPromptValue, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PromptTypes_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptTypes t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PromptTypes_RETRIEVE(IN nPromptTypeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptTypes t WHERE t.nPromptTypeUID = nPromptTypeUID;
END$$
CREATE PROCEDURE spl_PromptTypes_UPDATE(IN nPromptTypeUID CHAR(36), IN cPromptTypeDisplay VARCHAR(20), IN nPromptValue INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PromptTypes t SET t.cPromptTypeDisplay = IFNULL(cPromptTypeDisplay, t.cPromptTypeDisplay), t.nPromptValue = nPromptValue, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPromptTypeUID = nPromptTypeUID;
END$$
CREATE PROCEDURE spl_AlertEngineConfig_DELETE(IN nAlertEngineConfigUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AlertEngineConfig t WHERE t.nAlertEngineConfigUID = nAlertEngineConfigUID) THEN SET retMsg = 2;
ELSE
  UPDATE AlertEngineConfig t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAlertEngineConfigUID = nAlertEngineConfigUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AlertEngineConfig_UPDATE(IN nAlertEngineConfigUID CHAR(36), IN cEmailUserName VARCHAR(150), IN cEmailPassword VARCHAR(150), IN cEmailAddress VARCHAR(150), IN cSmtpHostName VARCHAR(150), IN cFromName VARCHAR(150), IN cGlobalCC VARCHAR(150), IN cGlobalBCC VARCHAR(150), IN cLanguage VARCHAR(150), IN nPort INT, IN lUseSSL INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AlertEngineConfig t SET t.cEmailUserName = IFNULL(cEmailUserName, t.cEmailUserName), t.cEmailPassword = IFNULL(cEmailPassword, t.cEmailPassword), t.cEmailAddress = IFNULL(cEmailAddress, t.cEmailAddress), t.cSmtpHostName = IFNULL(cSmtpHostName, t.cSmtpHostName), t.cFromName = IFNULL(cFromName, t.cFromName), t.cGlobalCC = cGlobalCC, t.cGlobalBCC = cGlobalBCC, t.cLanguage = cLanguage, t.nPort = IFNULL(nPort, t.nPort), t.lUseSSL = IFNULL(lUseSSL, t.lUseSSL), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAlertEngineConfigUID = nAlertEngineConfigUID;
END$$
CREATE PROCEDURE spl_AlertEngineConfig_INSERT(IN cEmailUserName VARCHAR(150), IN cEmailPassword VARCHAR(150), IN cEmailAddress VARCHAR(150), IN cSmtpHostName VARCHAR(150), IN cFromName VARCHAR(150), IN cGlobalCC VARCHAR(150), IN cGlobalBCC VARCHAR(150), IN cLanguage VARCHAR(150), IN nPort INT, IN lUseSSL INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAlertEngineConfigUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAlertEngineConfigUID = UUID();
INSERT INTO AlertEngineConfig (nAlertEngineConfigUID, cEmailUserName, cEmailPassword, cEmailAddress, cSmtpHostName, cFromName, cGlobalCC, cGlobalBCC, cLanguage, nPort, lUseSSL, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAlertEngineConfigUID, IFNULL(cEmailUserName, ''), IFNULL(cEmailPassword, ''), IFNULL(cEmailAddress, ''), IFNULL(cSmtpHostName, ''), IFNULL(cFromName, ''), cGlobalCC, cGlobalBCC, cLanguage, IFNULL(nPort, 0), IFNULL(lUseSSL, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AlertEngineConfig_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertEngineConfig t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AlertEngineConfig_RETRIEVE(IN nAlertEngineConfigUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertEngineConfig t WHERE t.nAlertEngineConfigUID = nAlertEngineConfigUID;
END$$
CREATE PROCEDURE spl_FacilityContactLink_DELETE(IN nFacilityContactLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM FacilityContactLink t WHERE t.nFacilityContactLinkUID = nFacilityContactLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE FacilityContactLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFacilityContactLinkUID = nFacilityContactLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_FacilityContactLink_UPDATE(IN nFacilityContactLinkUID CHAR(36), IN nFacilityUID CHAR(36), IN nContactUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE FacilityContactLink t SET t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nContactUID = IFNULL(nContactUID, t.nContactUID), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFacilityContactLinkUID = nFacilityContactLinkUID;
END$$
CREATE PROCEDURE spl_FacilityContactLink_INSERT(IN nFacilityUID CHAR(36), IN nContactUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFacilityContactLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFacilityContactLinkUID = UUID();
INSERT INTO FacilityContactLink (nFacilityContactLinkUID, nFacilityUID, nContactUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFacilityContactLinkUID, IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nContactUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_FacilityContactLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityContactLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_FacilityContactLink_RETRIEVE(IN nFacilityContactLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityContactLink t WHERE t.nFacilityContactLinkUID = nFacilityContactLinkUID;
END$$
CREATE PROCEDURE spl_CacheAuditDisplay2(IN RecordUID CHAR(36), IN TableName VARCHAR(128), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE FUNCTION udf_GET_AuditDisplay(nRecordUID CHAR(36)) RETURNS LONGTEXT READS SQL DATA
RETURN NULL$$
CREATE FUNCTION udf_UCIData_GetLabel(nUCIDataUID CHAR(36), nCustomerUID CHAR(36), nLabUID CHAR(36), cLabType VARCHAR(50), cMode VARCHAR(50), cControl VARCHAR(50)) RETURNS LONGTEXT READS SQL DATA
RETURN NULL$$
CREATE PROCEDURE spl_Types_UPDATE(IN nTypeUID CHAR(36), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nImageUID CHAR(36), IN nManufacturerUID CHAR(36), IN nItemCost DECIMAL(18,2), IN nReplacementCost DECIMAL(18,2), IN cModelNumber VARCHAR(50), IN cDescription VARCHAR(100), IN cPartNumber VARCHAR(50), IN cStockNumber VARCHAR(50), IN cAuthority VARCHAR(50), IN cClass VARCHAR(50), IN cFamily VARCHAR(50), IN cWeight VARCHAR(50), IN cWeightUOM VARCHAR(50), IN cDimension VARCHAR(50), IN cArea VARCHAR(50), IN mAccuracy LONGTEXT, IN mUncertaintyNotes LONGTEXT, IN mReceivingNotes LONGTEXT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Types t SET t.nCategoryUID = nCategoryUID, t.nSubCategoryUID = nSubCategoryUID, t.nImageUID = nImageUID, t.nManufacturerUID = nManufacturerUID, t.nItemCost = nItemCost, t.nReplacementCost = nReplacementCost, t.cModelNumber = cModelNumber, t.cDescription = cDescription, t.cPartNumber = cPartNumber, t.cStockNumber = cStockNumber, t.cAuthority = cAuthority, t.cClass = cClass, t.cFamily = cFamily, t.cWeight = cWeight, t.cWeightUOM = cWeightUOM, t.cDimension = cDimension, t.cArea = cArea, t.mAccuracy = mAccuracy, t.mUncertaintyNotes = mUncertaintyNotes, t.mReceivingNotes = mReceivingNotes, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nTypeUID = nTypeUID;
END$$
CREATE PROCEDURE spl_Imports_DELETE(IN nImportUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Imports t WHERE t.nImportUID = nImportUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Accounts r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Accreditations r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Addresses r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AlertEngineConfig r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AlertEvents r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AlertParameters r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AlertParameterSheet r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AlertRecipients r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Alerts r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ApiTokens r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AssetEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AssetFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Assets r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AssetServices r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AvailableComboData r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AvailableConfigTableColumns r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Calendar r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetAccreditationLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetAttributes r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetPartsLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetReadings r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetResultEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetResults r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetResultStandardLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheets r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetStandardLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Category r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ComboData r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ComboDataLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ConfigFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ConfigTableColumns r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ConfigTables r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Contacts r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Context r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ContextElementLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ContextElements r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM DataCheckSQL r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM EstimateItems r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Estimates r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ExDef r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Facilities r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityContactLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityEX r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityJobLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityUserLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Files r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Formats r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Help r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM HelpNode r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM InvoiceItemDetails r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM InvoiceItems r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Invoices r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM JobNumberFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM JobNumbers r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Labor r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Licenses r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ManualTemplateRows r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ManualTemplateRowTolerances r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ManualTemplates r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM MobileConfig r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PackageTables r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PartEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PartFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Parts r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointAmbients r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointExNumerics r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointExStrings r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointReadings r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Points r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointStandardReadings r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointStandards r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointStatistics r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointTolerances r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointUncertainties r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Pricing r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReportEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReportFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReports r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProcedureEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProcedureFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProcedurePartDefaults r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Procedures r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProcedureStandards r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PromptColumns r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PromptFields r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Prompts r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PromptTables r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PromptTypes r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM QuickNotes r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Security r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SecurityGroupFieldLinks r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SecurityGroupMembers r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SecurityGroups r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Servers r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ServiceTypes r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ShipmentItems r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Shipments r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SubCategory r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SystemCounters r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SystemDefaults r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TemplateItems r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ToolAssignmentEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ToolAssignmentFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ToolAssignments r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Translations r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TypeFiles r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TypePartsLink r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TypeProcedureDefaults r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Types r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TypesEx r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM UCIData r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Units r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM UserPreferences r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Users r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Validations r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Workstations r WHERE r.nImportUID = nImportUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Imports t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nImportUID = nImportUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Imports_INSERT(IN nImportSetupUID CHAR(36), IN cFileName VARCHAR(248), IN tRunDateTime DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), INOUT nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nImportUID = UUID();
INSERT INTO Imports (nImportUID, nImportSetupUID, cFileName, tRunDateTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nImportUID, IFNULL(nImportSetupUID, '00000000-0000-0000-0000-000000000000'), cFileName, tRunDateTime, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Imports_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Imports t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Imports_RETRIEVE(IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Imports t WHERE t.nImportUID = nImportUID;
END$$
CREATE PROCEDURE spl_Imports_UPDATE(IN nImportUID CHAR(36), IN nImportSetupUID CHAR(36), IN cFileName VARCHAR(248), IN tRunDateTime DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Imports t SET t.nImportSetupUID = IFNULL(nImportSetupUID, t.nImportSetupUID), t.cFileName = cFileName, t.tRunDateTime = tRunDateTime, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nImportUID = nImportUID;
END$$
CREATE PROCEDURE spl_ImportSetups_DELETE(IN nImportSetupUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ImportSetups t WHERE t.nImportSetupUID = nImportSetupUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM ImportDefaults r WHERE r.nImportSetupUID = nImportSetupUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Imports r WHERE r.nImportSetupUID = nImportSetupUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ImportSetups t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nImportSetupUID = nImportSetupUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ImportSetups_INSERT(IN nImportDefinitionUID CHAR(36), IN cSeparator VARCHAR(5), IN cDateFormat1 VARCHAR(10), IN cDateFormat2 VARCHAR(10), IN cDateFormat3 VARCHAR(10), IN cDateFormat4 VARCHAR(10), IN cDescription VARCHAR(200), IN cFileExtension VARCHAR(3), IN cTimezone VARCHAR(32), IN nAutomatedOrder INT, IN nSkipHeaderRows INT, IN lAutomated INT, IN lConvertToCaps INT, IN lUpdateExistingData INT, IN lUseTab INT, IN lUseInCalStandardsOnly INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nImportSetupUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nImportSetupUID = UUID();
INSERT INTO ImportSetups (nImportSetupUID, nImportDefinitionUID, cSeparator, cDateFormat1, cDateFormat2, cDateFormat3, cDateFormat4, cDescription, cFileExtension, cTimezone, nAutomatedOrder, nSkipHeaderRows, lAutomated, lConvertToCaps, lUpdateExistingData, lUseTab, lUseInCalStandardsOnly, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nImportSetupUID, IFNULL(nImportDefinitionUID, '00000000-0000-0000-0000-000000000000'), IFNULL(cSeparator, ''), IFNULL(cDateFormat1, ''), cDateFormat2, cDateFormat3, cDateFormat4, cDescription, cFileExtension, IFNULL(cTimezone, ''), IFNULL(nAutomatedOrder, 0), IFNULL(nSkipHeaderRows, 0), IFNULL(lAutomated, 0), IFNULL(lConvertToCaps, 0), IFNULL(lUpdateExistingData, 0), IFNULL(lUseTab, 0), IFNULL(lUseInCalStandardsOnly, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ImportSetups_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportSetups t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ImportSetups_RETRIEVE(IN nImportSetupUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportSetups t WHERE t.nImportSetupUID = nImportSetupUID;
END$$
CREATE PROCEDURE spl_ImportSetups_UPDATE(IN nImportSetupUID CHAR(36), IN nImportDefinitionUID CHAR(36), IN cSeparator VARCHAR(5), IN cDateFormat1 VARCHAR(10), IN cDateFormat2 VARCHAR(10), IN cDateFormat3 VARCHAR(10), IN cDateFormat4 VARCHAR(10), IN cDescription VARCHAR(200), IN cFileExtension VARCHAR(3), IN cTimezone VARCHAR(32), IN nAutomatedOrder INT, IN nSkipHeaderRows INT, IN lAutomated INT, IN lConvertToCaps INT, IN lUpdateExistingData INT, IN lUseTab INT, IN lUseInCalStandardsOnly INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ImportSetups t SET t.nImportDefinitionUID = IFNULL(nImportDefinitionUID, t.nImportDefinitionUID), t.cSeparator = IFNULL(cSeparator, t.cSeparator), t.cDateFormat1 = IFNULL(cDateFormat1, t.cDateFormat1), t.cDateFormat2 = cDateFormat2, t.cDateFormat3 = cDateFormat3, t.cDateFormat4 = cDateFormat4, t.cDescription = cDescription, t.cFileExtension = cFileExtension, t.cTimezone = IFNULL(cTimezone, t.cTimezone), t.nAutomatedOrder = IFNULL(nAutomatedOrder, t.nAutomatedOrder), t.nSkipHeaderRows = IFNULL(nSkipHeaderRows, t.nSkipHeaderRows), t.lAutomated = IFNULL(lAutomated, t.lAutomated), t.lConvertToCaps = IFNULL(lConvertToCaps, t.lConvertToCaps), t.lUpdateExistingData = IFNULL(lUpdateExistingData, t.lUpdateExistingData), t.lUseTab = IFNULL(lUseTab, t.lUseTab), t.lUseInCalStandardsOnly = IFNULL(lUseInCalStandardsOnly, t.lUseInCalStandardsOnly), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nImportSetupUID = nImportSetupUID;
END$$
CREATE PROCEDURE spl_Servers_DELETE(IN nServerUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Servers t WHERE t.nServerUID = nServerUID) THEN SET retMsg = 2;
ELSE
  UPDATE Servers t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nServerUID = nServerUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Servers_UPDATE(IN nServerUID CHAR(36), IN nServerNumber DECIMAL(18,0), IN cServerName VARCHAR(100), IN cStatus VARCHAR(50), IN cExportAction VARCHAR(50), IN cExportLocation VARCHAR(200), IN cExportUserName VARCHAR(50), IN cExportPassword VARCHAR(50), IN cReferenceNumber VARCHAR(50), IN nInterval INT, IN tLastProcessed DATETIME(3), IN tNextScheduled DATETIME(3), IN mNotes LONGTEXT, IN mProductCodes LONGTEXT, IN cCompanyName VARCHAR(255), IN cContactName VARCHAR(128), IN cTelephone VARCHAR(50), IN cMailingAddress VARCHAR(255), IN cCountry VARCHAR(255), IN cZip VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Servers t SET t.nServerNumber = IFNULL(nServerNumber, t.nServerNumber), t.cServerName = IFNULL(cServerName, t.cServerName), t.cStatus = cStatus, t.cExportAction = cExportAction, t.cExportLocation = cExportLocation, t.cExportUserName = cExportUserName, t.cExportPassword = cExportPassword, t.cReferenceNumber = cReferenceNumber, t.nInterval = nInterval, t.tLastProcessed = tLastProcessed, t.tNextScheduled = tNextScheduled, t.mNotes = mNotes, t.mProductCodes = mProductCodes, t.cCompanyName = IFNULL(cCompanyName, t.cCompanyName), t.cContactName = IFNULL(cContactName, t.cContactName), t.cTelephone = IFNULL(cTelephone, t.cTelephone), t.cMailingAddress = IFNULL(cMailingAddress, t.cMailingAddress), t.cCountry = IFNULL(cCountry, t.cCountry), t.cZip = IFNULL(cZip, t.cZip), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nServerUID = nServerUID;
END$$
CREATE PROCEDURE spl_AvailableConfigTableColumns_UPDATE(IN nAvailableConfigTableColumnUID CHAR(36), IN nConfigTableUID CHAR(36), IN nUCIDataUID CHAR(36), IN cTableColumnName VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AvailableConfigTableColumns t SET t.nConfigTableUID = IFNULL(nConfigTableUID, t.nConfigTableUID), t.nUCIDataUID = nUCIDataUID, t.cTableColumnName = IFNULL(cTableColumnName, t.cTableColumnName), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAvailableConfigTableColumnUID = nAvailableConfigTableColumnUID;
END$$
CREATE PROCEDURE spl_Calendar_DELETE(IN nCalendarUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Calendar t WHERE t.nCalendarUID = nCalendarUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheets r WHERE r.nCalendarUID = nCalendarUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Calendar t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCalendarUID = nCalendarUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Calendar_INSERT(IN lTaskComplete INT, IN lNonWorkday INT, IN tTaskDueDate DATETIME(3), IN cTaskSubject VARCHAR(1000), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCalendarUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCalendarUID = UUID();
INSERT INTO Calendar (nCalendarUID, lTaskComplete, lNonWorkday, tTaskDueDate, cTaskSubject, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCalendarUID, lTaskComplete, lNonWorkday, tTaskDueDate, cTaskSubject, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Calendar_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Calendar t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Calendar_RETRIEVE(IN nCalendarUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Calendar t WHERE t.nCalendarUID = nCalendarUID;
END$$
CREATE PROCEDURE spl_Calendar_UPDATE(IN nCalendarUID CHAR(36), IN lTaskComplete INT, IN lNonWorkday INT, IN tTaskDueDate DATETIME(3), IN cTaskSubject VARCHAR(1000), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Calendar t SET t.lTaskComplete = lTaskComplete, t.lNonWorkday = lNonWorkday, t.tTaskDueDate = tTaskDueDate, t.cTaskSubject = cTaskSubject, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCalendarUID = nCalendarUID;
END$$
CREATE PROCEDURE spl_CallSheetAccreditationLink_DELETE(IN nCallSheetAccreditationLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetAccreditationLink t WHERE t.nCallSheetAccreditationLinkUID = nCallSheetAccreditationLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetAccreditationLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetAccreditationLinkUID = nCallSheetAccreditationLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetAccreditationLink_INSERT(IN nCallSheetUID CHAR(36), IN nAccreditationUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetAccreditationLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetAccreditationLinkUID = UUID();
INSERT INTO CallSheetAccreditationLink (nCallSheetAccreditationLinkUID, nCallSheetUID, nAccreditationUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetAccreditationLinkUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAccreditationUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetAccreditationLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetAccreditationLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetAccreditationLink_RETRIEVE(IN nCallSheetAccreditationLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetAccreditationLink t WHERE t.nCallSheetAccreditationLinkUID = nCallSheetAccreditationLinkUID;
END$$
CREATE PROCEDURE spl_CallSheetAccreditationLink_UPDATE(IN nCallSheetAccreditationLinkUID CHAR(36), IN nCallSheetUID CHAR(36), IN nAccreditationUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetAccreditationLink t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.nAccreditationUID = IFNULL(nAccreditationUID, t.nAccreditationUID), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetAccreditationLinkUID = nCallSheetAccreditationLinkUID;
END$$
CREATE PROCEDURE spl_CallSheetAttributes_DELETE(IN nCallSheetAttributeUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetAttributes t WHERE t.nCallSheetAttributeUID = nCallSheetAttributeUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheets r WHERE r.nCallSheetAttributeUID = nCallSheetAttributeUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Files r WHERE r.nCallSheetAttributeUID = nCallSheetAttributeUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE CallSheetAttributes t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetAttributeUID = nCallSheetAttributeUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetAttributes_INSERT(IN nFileUID CHAR(36), IN cFileType VARCHAR(50), IN cFileName VARCHAR(50), IN cFilePath VARCHAR(50), IN iFile LONGBLOB, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetAttributeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetAttributeUID = UUID();
INSERT INTO CallSheetAttributes (nCallSheetAttributeUID, nFileUID, cFileType, cFileName, cFilePath, iFile, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetAttributeUID, nFileUID, cFileType, cFileName, cFilePath, iFile, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetAttributes_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetAttributes t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetAttributes_RETRIEVE(IN nCallSheetAttributeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetAttributes t WHERE t.nCallSheetAttributeUID = nCallSheetAttributeUID;
END$$
CREATE PROCEDURE spl_CallSheetAttributes_UPDATE(IN nCallSheetAttributeUID CHAR(36), IN nFileUID CHAR(36), IN cFileType VARCHAR(50), IN cFileName VARCHAR(50), IN cFilePath VARCHAR(50), IN iFile LONGBLOB, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetAttributes t SET t.nFileUID = nFileUID, t.cFileType = cFileType, t.cFileName = cFileName, t.cFilePath = cFilePath, t.iFile = iFile, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetAttributeUID = nCallSheetAttributeUID;
END$$
CREATE PROCEDURE spl_CallSheetEx_DELETE(IN nCallSheetExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetEx t WHERE t.nCallSheetExUID = nCallSheetExUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetExUID = nCallSheetExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_EstimateItems_INSERT(IN nEstimateUID CHAR(36), IN nTypeUID CHAR(36), IN nTypeProcedureDefaultUID CHAR(36), IN nProcedureUID CHAR(36), IN nContractUID CHAR(36), IN nPartUID CHAR(36), IN cReference VARCHAR(50), IN cDescription VARCHAR(100), IN nCost DECIMAL(18,2), IN nTotal DECIMAL(18,2), IN nQuantity DECIMAL(18,2), IN mNotes VARCHAR(1000), IN lEstISOCert INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nEstimateItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nEstimateItemUID = UUID();
INSERT INTO EstimateItems (nEstimateItemUID, nEstimateUID, nTypeUID, nTypeProcedureDefaultUID, nProcedureUID, nContractUID, nPartUID, cReference, cDescription, nCost, nTotal, nQuantity, mNotes, lEstISOCert, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nEstimateItemUID, IFNULL(nEstimateUID, '00000000-0000-0000-0000-000000000000'), nTypeUID, nTypeProcedureDefaultUID, nProcedureUID, nContractUID, nPartUID, cReference, cDescription, nCost, nTotal, nQuantity, mNotes, IFNULL(lEstISOCert, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_EstimateItems_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM EstimateItems t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_EstimateItems_RETRIEVE(IN nEstimateItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM EstimateItems t WHERE t.nEstimateItemUID = nEstimateItemUID;
END$$
CREATE PROCEDURE spl_EstimateItems_UPDATE(IN nEstimateItemUID CHAR(36), IN nEstimateUID CHAR(36), IN nTypeUID CHAR(36), IN nTypeProcedureDefaultUID CHAR(36), IN nProcedureUID CHAR(36), IN nContractUID CHAR(36), IN nPartUID CHAR(36), IN cReference VARCHAR(50), IN cDescription VARCHAR(100), IN nCost DECIMAL(18,2), IN nTotal DECIMAL(18,2), IN nQuantity DECIMAL(18,2), IN mNotes VARCHAR(1000), IN lEstISOCert INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE EstimateItems t SET t.nEstimateUID = IFNULL(nEstimateUID, t.nEstimateUID), t.nTypeUID = nTypeUID, t.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID, t.nProcedureUID = nProcedureUID, t.nContractUID = nContractUID, t.nPartUID = nPartUID, t.cReference = cReference, t.cDescription = cDescription, t.nCost = nCost, t.nTotal = nTotal, t.nQuantity = nQuantity, t.mNotes = mNotes, t.lEstISOCert = IFNULL(lEstISOCert, t.lEstISOCert), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nEstimateItemUID = nEstimateItemUID;
END$$
CREATE PROCEDURE spl_Estimates_DELETE(IN nEstimateUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Estimates t WHERE t.nEstimateUID = nEstimateUID) THEN SET retMsg = 2;
ELSE
  UPDATE Estimates t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nEstimateUID = nEstimateUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Estimates_INSERT(IN nFacilityUID CHAR(36), IN nEstimatorUID CHAR(36), IN nJobNumberUID CHAR(36), IN nLabAcceptedByUID CHAR(36), IN nCallSheetUID CHAR(36), IN nContactUID CHAR(36), IN cEstimateNumber VARCHAR(50), IN cAcceptedBy VARCHAR(50), IN cEstimateStatus VARCHAR(50), IN cAccountType VARCHAR(50), IN nCustomerDiscount DECIMAL(18,4), IN nTotal DECIMAL(18,2), IN nEstDeliveryDays INT, IN lAccepted INT, IN lLabAccepted INT, IN tExpirationDate DATETIME(3), IN tEstimateDate DATETIME(3), IN tStartDate DATETIME(3), IN tEndDate DATETIME(3), IN tAcceptedDate DATETIME(3), IN tLabAcceptedDate DATETIME(3), IN mLabNotes LONGTEXT, IN mCustomerNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nEstimateUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nEstimateUID = UUID();
INSERT INTO Estimates (nEstimateUID, nFacilityUID, nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, lAccepted, lLabAccepted, tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nEstimateUID, IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), nEstimatorUID, nJobNumberUID, nLabAcceptedByUID, nCallSheetUID, nContactUID, cEstimateNumber, cAcceptedBy, cEstimateStatus, cAccountType, nCustomerDiscount, nTotal, nEstDeliveryDays, IFNULL(lAccepted, 0), IFNULL(lLabAccepted, 0), tExpirationDate, tEstimateDate, tStartDate, tEndDate, tAcceptedDate, tLabAcceptedDate, mLabNotes, mCustomerNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Estimates_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Estimates t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Estimates_RETRIEVE(IN nEstimateUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Estimates t WHERE t.nEstimateUID = nEstimateUID;
END$$
CREATE PROCEDURE spl_Estimates_UPDATE(IN nEstimateUID CHAR(36), IN nFacilityUID CHAR(36), IN nEstimatorUID CHAR(36), IN nJobNumberUID CHAR(36), IN nLabAcceptedByUID CHAR(36), IN nCallSheetUID CHAR(36), IN nContactUID CHAR(36), IN cEstimateNumber VARCHAR(50), IN cAcceptedBy VARCHAR(50), IN cEstimateStatus VARCHAR(50), IN cAccountType VARCHAR(50), IN nCustomerDiscount DECIMAL(18,4), IN nTotal DECIMAL(18,2), IN nEstDeliveryDays INT, IN lAccepted INT, IN lLabAccepted INT, IN tExpirationDate DATETIME(3), IN tEstimateDate DATETIME(3), IN tStartDate DATETIME(3), IN tEndDate DATETIME(3), IN tAcceptedDate DATETIME(3), IN tLabAcceptedDate DATETIME(3), IN mLabNotes LONGTEXT, IN mCustomerNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Estimates t SET t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nEstimatorUID = nEstimatorUID, t.nJobNumberUID = nJobNumberUID, t.nLabAcceptedByUID = nLabAcceptedByUID, t.nCallSheetUID = nCallSheetUID, t.nContactUID = nContactUID, t.cEstimateNumber = cEstimateNumber, t.cAcceptedBy = cAcceptedBy, t.cEstimateStatus = cEstimateStatus, t.cAccountType = cAccountType, t.nCustomerDiscount = nCustomerDiscount, t.nTotal = nTotal, t.nEstDeliveryDays = nEstDeliveryDays, t.lAccepted = IFNULL(lAccepted, t.lAccepted), t.lLabAccepted = IFNULL(lLabAccepted, t.lLabAccepted), t.tExpirationDate = tExpirationDate, t.tEstimateDate = tEstimateDate, t.tStartDate = tStartDate, t.tEndDate = tEndDate, t.tAcceptedDate = tAcceptedDate, t.tLabAcceptedDate = tLabAcceptedDate, t.mLabNotes = mLabNotes, t.mCustomerNotes = mCustomerNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nEstimateUID = nEstimateUID;
END$$
CREATE PROCEDURE spl_ExDef_DELETE(IN nExDefUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ExDef t WHERE t.nExDefUID = nExDefUID) THEN SET retMsg = 2;
ELSE
  UPDATE ExDef t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nExDefUID = nExDefUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ExDef_INSERT(IN cExType VARCHAR(50), IN cExName VARCHAR(50), IN cDisplayName VARCHAR(50), IN cMode VARCHAR(50), IN cDataType VARCHAR(50), IN nDataType INT, IN nOrder INT, IN lVisible INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nExDefUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nExDefUID = UUID();
INSERT INTO ExDef (nExDefUID, cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, lVisible, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nExDefUID, cExType, cExName, cDisplayName, cMode, cDataType, nDataType, nOrder, IFNULL(lVisible, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ExDef_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ExDef t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ExDef_RETRIEVE(IN nExDefUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ExDef t WHERE t.nExDefUID = nExDefUID;
END$$
CREATE PROCEDURE spl_ExDef_UPDATE(IN nExDefUID CHAR(36), IN cExType VARCHAR(50), IN cExName VARCHAR(50), IN cDisplayName VARCHAR(50), IN cMode VARCHAR(50), IN cDataType VARCHAR(50), IN nDataType INT, IN nOrder INT, IN lVisible INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ExDef t SET t.cExType = cExType, t.cExName = cExName, t.cDisplayName = cDisplayName, t.cMode = cMode, t.cDataType = cDataType, t.nDataType = nDataType, t.nOrder = nOrder, t.lVisible = IFNULL(lVisible, t.lVisible), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nExDefUID = nExDefUID;
END$$
CREATE PROCEDURE spl_Labor_INSERT(IN nCallSheetUID CHAR(36), IN nUserUID CHAR(36), IN nJobNumberUID CHAR(36), IN nCost DECIMAL(18,2), IN nRate DECIMAL(18,2), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN cLaborAccount VARCHAR(50), IN nDuration DECIMAL(18,2), IN tStartTime DATETIME(3), IN tEndTime DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nLaborUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nLaborUID = UUID();
INSERT INTO Labor (nLaborUID, nCallSheetUID, nUserUID, nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nLaborUID, nCallSheetUID, IFNULL(nUserUID, '00000000-0000-0000-0000-000000000000'), nJobNumberUID, nCost, nRate, nCategoryUID, nSubCategoryUID, cLaborAccount, nDuration, tStartTime, tEndTime, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Labor_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Labor t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Labor_RETRIEVE(IN nLaborUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Labor t WHERE t.nLaborUID = nLaborUID;
END$$
CREATE PROCEDURE spl_Labor_UPDATE(IN nLaborUID CHAR(36), IN nCallSheetUID CHAR(36), IN nUserUID CHAR(36), IN nJobNumberUID CHAR(36), IN nCost DECIMAL(18,2), IN nRate DECIMAL(18,2), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN cLaborAccount VARCHAR(50), IN nDuration DECIMAL(18,2), IN tStartTime DATETIME(3), IN tEndTime DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Labor t SET t.nCallSheetUID = nCallSheetUID, t.nUserUID = IFNULL(nUserUID, t.nUserUID), t.nJobNumberUID = nJobNumberUID, t.nCost = nCost, t.nRate = nRate, t.nCategoryUID = nCategoryUID, t.nSubCategoryUID = nSubCategoryUID, t.cLaborAccount = cLaborAccount, t.nDuration = nDuration, t.tStartTime = tStartTime, t.tEndTime = tEndTime, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nLaborUID = nLaborUID;
END$$
CREATE PROCEDURE spl_Licenses_DELETE(IN nLicenseUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Licenses t WHERE t.nLicenseUID = nLicenseUID) THEN SET retMsg = 2;
ELSE
  UPDATE Licenses t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nLicenseUID = nLicenseUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Licenses_INSERT(IN cApplication VARCHAR(255), IN cModule VARCHAR(50), IN iLicenseData LONGBLOB, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nLicenseUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nLicenseUID = UUID();
INSERT INTO Licenses (nLicenseUID, cApplication, cModule, iLicenseData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nLicenseUID, IFNULL(cApplication, ''), IFNULL(cModule, ''), IFNULL(iLicenseData, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Licenses_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Licenses t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Licenses_RETRIEVE(IN nLicenseUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Licenses t WHERE t.nLicenseUID = nLicenseUID;
END$$
CREATE PROCEDURE spl_Licenses_UPDATE(IN nLicenseUID CHAR(36), IN cApplication VARCHAR(255), IN cModule VARCHAR(50), IN iLicenseData LONGBLOB, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Licenses t SET t.cApplication = IFNULL(cApplication, t.cApplication), t.cModule = IFNULL(cModule, t.cModule), t.iLicenseData = IFNULL(iLicenseData, t.iLicenseData), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nLicenseUID = nLicenseUID;
END$$
CREATE PROCEDURE spl_ManualTemplates_DELETE(IN nManualTemplateUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ManualTemplates t WHERE t.nManualTemplateUID = nManualTemplateUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Files r WHERE r.nManualTemplateUID = nManualTemplateUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ManualTemplates t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nManualTemplateUID = nManualTemplateUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ManualTemplates_INSERT(IN cTemplateName VARCHAR(100), IN mNotes LONGTEXT, IN lAllowActual INT, IN lIsTransducer INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nManualTemplateUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nManualTemplateUID = UUID();
INSERT INTO ManualTemplates (nManualTemplateUID, cTemplateName, mNotes, lAllowActual, lIsTransducer, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nManualTemplateUID, IFNULL(cTemplateName, ''), mNotes, IFNULL(lAllowActual, 0), IFNULL(lIsTransducer, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ManualTemplates_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ManualTemplates t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ManualTemplates_RETRIEVE(IN nManualTemplateUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ManualTemplates t WHERE t.nManualTemplateUID = nManualTemplateUID;
END$$
CREATE PROCEDURE spl_ManualTemplates_UPDATE(IN nManualTemplateUID CHAR(36), IN cTemplateName VARCHAR(100), IN mNotes LONGTEXT, IN lAllowActual INT, IN lIsTransducer INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ManualTemplates t SET t.cTemplateName = IFNULL(cTemplateName, t.cTemplateName), t.mNotes = mNotes, t.lAllowActual = IFNULL(lAllowActual, t.lAllowActual), t.lIsTransducer = IFNULL(lIsTransducer, t.lIsTransducer), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nManualTemplateUID = nManualTemplateUID;
END$$
CREATE PROCEDURE spl_PackageHistory_DELETE(IN nPackageHistoryUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PackageHistory t WHERE t.nPackageHistoryUID = nPackageHistoryUID) THEN SET retMsg = 2;
ELSE
  UPDATE PackageHistory t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPackageHistoryUID = nPackageHistoryUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PackageHistory_INSERT(IN nServerUID CHAR(36), IN nWorkstationUID CHAR(36), IN nPackageNumber INT, IN cSourceName VARCHAR(50), IN nPackageType TINYINT UNSIGNED, IN tExportDate DATETIME(3), IN tImportDate DATETIME(3), IN iPackageImage LONGBLOB, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPackageHistoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPackageHistoryUID = UUID();
INSERT INTO PackageHistory (nPackageHistoryUID, nServerUID, nWorkstationUID, nPackageNumber, cSourceName, nPackageType, tExportDate, tImportDate, iPackageImage, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPackageHistoryUID, IFNULL(nServerUID, '00000000-0000-0000-0000-000000000000'), nWorkstationUID, nPackageNumber, cSourceName, IFNULL(nPackageType, 0), tExportDate, tImportDate, iPackageImage, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PackageHistory_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PackageHistory t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PackageHistory_RETRIEVE(IN nPackageHistoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PackageHistory t WHERE t.nPackageHistoryUID = nPackageHistoryUID;
END$$
CREATE PROCEDURE spl_PackageHistory_UPDATE(IN nPackageHistoryUID CHAR(36), IN nServerUID CHAR(36), IN nWorkstationUID CHAR(36), IN nPackageNumber INT, IN cSourceName VARCHAR(50), IN nPackageType TINYINT UNSIGNED, IN tExportDate DATETIME(3), IN tImportDate DATETIME(3), IN iPackageImage LONGBLOB, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PackageHistory t SET t.nServerUID = IFNULL(nServerUID, t.nServerUID), t.nWorkstationUID = nWorkstationUID, t.nPackageNumber = nPackageNumber, t.cSourceName = cSourceName, t.nPackageType = IFNULL(nPackageType, t.nPackageType), t.tExportDate = tExportDate, t.tImportDate = tImportDate, t.iPackageImage = iPackageImage, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPackageHistoryUID = nPackageHistoryUID;
END$$
CREATE PROCEDURE spl_ProblemReports_INSERT(IN nProcedureUID CHAR(36), IN nTypeProcedureDefaultUID CHAR(36), IN nTypeUID CHAR(36), IN nSubmittedByUID CHAR(36), IN nApprovedByUID CHAR(36), IN nFacilityUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nCallSheetUID CHAR(36), IN cAuthority VARCHAR(50), IN cProblemNumber VARCHAR(50), IN cReferenceNumber VARCHAR(50), IN cEngineer VARCHAR(50), IN cArea VARCHAR(50), IN cCategory VARCHAR(50), IN cProblemType VARCHAR(50), IN cStatus VARCHAR(50), IN tStatusDate DATETIME(3), IN tIssueDate DATETIME(3), IN tSubmittedDate DATETIME(3), IN tResolvedDate DATETIME(3), IN tClosedDate DATETIME(3), IN mProblem LONGTEXT, IN mLocalResponse LONGTEXT, IN mTechnicalResponse LONGTEXT, IN lSubmitted INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN lLocked INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProblemReportsUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProblemReportsUID = UUID();
INSERT INTO ProblemReports (nProblemReportsUID, nProcedureUID, nTypeProcedureDefaultUID, nTypeUID, nSubmittedByUID, nApprovedByUID, nFacilityUID, nWorkingFacilityUID, nCallSheetUID, cAuthority, cProblemNumber, cReferenceNumber, cEngineer, cArea, cCategory, cProblemType, cStatus, tStatusDate, tIssueDate, tSubmittedDate, tResolvedDate, tClosedDate, mProblem, mLocalResponse, mTechnicalResponse, lSubmitted, lActive, lDeleted, lApproved, lAdded, lLocked, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProblemReportsUID, nProcedureUID, nTypeProcedureDefaultUID, nTypeUID, nSubmittedByUID, nApprovedByUID, nFacilityUID, nWorkingFacilityUID, nCallSheetUID, cAuthority, cProblemNumber, cReferenceNumber, cEngineer, cArea, cCategory, cProblemType, cStatus, tStatusDate, tIssueDate, tSubmittedDate, tResolvedDate, tClosedDate, mProblem, mLocalResponse, mTechnicalResponse, IFNULL(lSubmitted, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(lLocked, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ProblemReports_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProblemReports t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ProblemReports_RETRIEVE(IN nProblemReportsUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProblemReports t WHERE t.nProblemReportsUID = nProblemReportsUID;
END$$
CREATE PROCEDURE spl_Assets_DELETE(IN nAssetUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Assets t WHERE t.nAssetUID = nAssetUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheets r WHERE r.nAssetUID = nAssetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetStandardLink r WHERE r.nAssetUID = nAssetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointReadings r WHERE r.nAssetUID = nAssetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointStandardReadings r WHERE r.nAssetUID = nAssetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PointStandards r WHERE r.nAssetUID = nAssetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ShipmentItems r WHERE r.nAssetUID = nAssetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ToolAssignments r WHERE r.nAssetUID = nAssetUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Assets t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAssetUID = nAssetUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Assets_UPDATE(IN nAssetUID CHAR(36), IN nFacilityUID CHAR(36), IN nDepartmentUID CHAR(36), IN nTypeUID CHAR(36), IN nManufacturerUID CHAR(36), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nInventoryByUID CHAR(36), IN nParentUID CHAR(36), IN nMaintenanceFacUID CHAR(36), IN nAssignedFacUID CHAR(36), IN nAuthorizedFacUID CHAR(36), IN cBarcode VARCHAR(100), IN cID VARCHAR(100), IN cSerialNumber VARCHAR(50), IN cModelNumber VARCHAR(100), IN cPartNumber VARCHAR(50), IN cStockNumber VARCHAR(50), IN cStatus VARCHAR(50), IN cDisposition VARCHAR(50), IN cAssignedGroup VARCHAR(50), IN cClass VARCHAR(50), IN cGroup VARCHAR(50), IN cFamily VARCHAR(50), IN cStandardType VARCHAR(50), IN cDescription VARCHAR(100), IN cPhysicalLocation VARCHAR(50), IN cWeightUOM VARCHAR(50), IN cWeight VARCHAR(50), IN cDimension VARCHAR(50), IN cAssignedContact VARCHAR(150), IN cOptional1 VARCHAR(150), IN nReplacementCost DECIMAL(18,2), IN nItemCost DECIMAL(18,2), IN tInventoryDate DATETIME(3), IN tInServiceDate DATETIME(3), IN tStatusDate DATETIME(3), IN tPurchaseDate DATETIME(3), IN tAssignedGroupDate DATETIME(3), IN tWarrantyDate DATETIME(3), IN mWarrantyInfo LONGTEXT, IN mAccuracy LONGTEXT, IN mUncertaintyNotes LONGTEXT, IN mNotes LONGTEXT, IN lStandard INT, IN lRecallMaintenanceType INT, IN lInAbeyance INT, IN nAbeyanceInterval INT, IN nUseCount INT, IN nQuantity INT, IN lOnSite INT, IN lNonTracked INT, IN lOptional INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Assets t SET t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nDepartmentUID = nDepartmentUID, t.nTypeUID = IFNULL(nTypeUID, t.nTypeUID), t.nManufacturerUID = nManufacturerUID, t.nCategoryUID = nCategoryUID, t.nSubCategoryUID = nSubCategoryUID, t.nInventoryByUID = nInventoryByUID, t.nParentUID = nParentUID, t.nMaintenanceFacUID = nMaintenanceFacUID, t.nAssignedFacUID = nAssignedFacUID, t.nAuthorizedFacUID = nAuthorizedFacUID, t.cBarcode = cBarcode, t.cID = cID, t.cSerialNumber = cSerialNumber, t.cModelNumber = cModelNumber, t.cPartNumber = cPartNumber, t.cStockNumber = cStockNumber, t.cStatus = cStatus, t.cDisposition = cDisposition, t.cAssignedGroup = cAssignedGroup, t.cClass = cClass, t.cGroup = cGroup, t.cFamily = cFamily, t.cStandardType = cStandardType, t.cDescription = cDescription, t.cPhysicalLocation = cPhysicalLocation, t.cWeightUOM = cWeightUOM, t.cWeight = cWeight, t.cDimension = cDimension, t.cAssignedContact = cAssignedContact, t.cOptional1 = cOptional1, t.nReplacementCost = nReplacementCost, t.nItemCost = nItemCost, t.tInventoryDate = tInventoryDate, t.tInServiceDate = tInServiceDate, t.tStatusDate = tStatusDate, t.tPurchaseDate = tPurchaseDate, t.tAssignedGroupDate = tAssignedGroupDate, t.tWarrantyDate = tWarrantyDate, t.mWarrantyInfo = mWarrantyInfo, t.mAccuracy = mAccuracy, t.mUncertaintyNotes = mUncertaintyNotes, t.mNotes = mNotes, t.lStandard = lStandard, t.lRecallMaintenanceType = lRecallMaintenanceType, t.lInAbeyance = lInAbeyance, t.nAbeyanceInterval = nAbeyanceInterval, t.nUseCount = nUseCount, t.nQuantity = nQuantity, t.lOnSite = lOnSite, t.lNonTracked = lNonTracked, t.lOptional = IFNULL(lOptional, t.lOptional), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAssetUID = nAssetUID;
END$$
CREATE PROCEDURE spl_Assets_INSERT(IN nFacilityUID CHAR(36), IN nDepartmentUID CHAR(36), IN nTypeUID CHAR(36), IN nManufacturerUID CHAR(36), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nInventoryByUID CHAR(36), IN nParentUID CHAR(36), IN nMaintenanceFacUID CHAR(36), IN nAssignedFacUID CHAR(36), IN nAuthorizedFacUID CHAR(36), IN cBarcode VARCHAR(100), IN cID VARCHAR(100), IN cSerialNumber VARCHAR(50), IN cModelNumber VARCHAR(100), IN cPartNumber VARCHAR(50), IN cStockNumber VARCHAR(50), IN cStatus VARCHAR(50), IN cDisposition VARCHAR(50), IN cAssignedGroup VARCHAR(50), IN cClass VARCHAR(50), IN cGroup VARCHAR(50), IN cFamily VARCHAR(50), IN cStandardType VARCHAR(50), IN cDescription VARCHAR(100), IN cPhysicalLocation VARCHAR(50), IN cWeightUOM VARCHAR(50), IN cWeight VARCHAR(50), IN cDimension VARCHAR(50), IN cAssignedContact VARCHAR(150), IN cOptional1 VARCHAR(150), IN nReplacementCost DECIMAL(18,2), IN nItemCost DECIMAL(18,2), IN tInventoryDate DATETIME(3), IN tInServiceDate DATETIME(3), IN tStatusDate DATETIME(3), IN tPurchaseDate DATETIME(3), IN tAssignedGroupDate DATETIME(3), IN tWarrantyDate DATETIME(3), IN mWarrantyInfo LONGTEXT, IN mAccuracy LONGTEXT, IN mUncertaintyNotes LONGTEXT, IN mNotes LONGTEXT, IN lStandard INT, IN lRecallMaintenanceType INT, IN lInAbeyance INT, IN nAbeyanceInterval INT, IN nUseCount INT, IN nQuantity INT, IN lOnSite INT, IN lNonTracked INT, IN lOptional INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAssetUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAssetUID = UUID();
INSERT INTO Assets (nAssetUID, nFacilityUID, nDepartmentUID, nTypeUID, nManufacturerUID, nCategoryUID, nSubCategoryUID, nInventoryByUID, nParentUID, nMaintenanceFacUID, nAssignedFacUID, nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber, cPartNumber, cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass, cGroup, cFamily, cStandardType, cDescription, cPhysicalLocation, cWeightUOM, cWeight, cDimension, cAssignedContact, cOptional1, nReplacementCost, nItemCost, tInventoryDate, tInServiceDate, tStatusDate, tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo, mAccuracy, mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance, nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, lOptional, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAssetUID, IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), nDepartmentUID, IFNULL(nTypeUID, '00000000-0000-0000-0000-000000000000'), nManufacturerUID, nCategoryUID, nSubCategoryUID, nInventoryByUID, nParentUID, nMaintenanceFacUID, nAssignedFacUID, nAuthorizedFacUID, cBarcode, cID, cSerialNumber, cModelNumber, cPartNumber, cStockNumber, cStatus, cDisposition, cAssignedGroup, cClass, cGroup, cFamily, cStandardType, cDescription, cPhysicalLocation, cWeightUOM, cWeight, cDimension, cAssignedContact, cOptional1, nReplacementCost, nItemCost, tInventoryDate, tInServiceDate, tStatusDate, tPurchaseDate, tAssignedGroupDate, tWarrantyDate, mWarrantyInfo, mAccuracy, mUncertaintyNotes, mNotes, lStandard, lRecallMaintenanceType, lInAbeyance, nAbeyanceInterval, nUseCount, nQuantity, lOnSite, lNonTracked, IFNULL(lOptional, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Assets_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Assets t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Assets_RETRIEVE(IN nAssetUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Assets t WHERE t.nAssetUID = nAssetUID;
END$$
CREATE PROCEDURE spl_TypePartsLink_DELETE(IN nTypePartLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM TypePartsLink t WHERE t.nTypePartLinkUID = nTypePartLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE TypePartsLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nTypePartLinkUID = nTypePartLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointExLogicals_UPDATE(IN nPointExLogicalUID CHAR(36), IN nPointUID CHAR(36), IN lField001 INT, IN lField002 INT, IN lField003 INT, IN lField004 INT, IN lField005 INT, IN lField006 INT, IN lField007 INT, IN lField008 INT, IN lField009 INT, IN lField010 INT, IN lField011 INT, IN lField012 INT, IN lField013 INT, IN lField014 INT, IN lField015 INT, IN lField016 INT, IN lField017 INT, IN lField018 INT, IN lField019 INT, IN lField020 INT, IN lField021 INT, IN lField022 INT, IN lField023 INT, IN lField024 INT, IN lField025 INT, IN lField026 INT, IN lField027 INT, IN lField028 INT, IN lField029 INT, IN lField030 INT, IN lField031 INT, IN lField032 INT, IN lField033 INT, IN lField034 INT, IN lField035 INT, IN lField036 INT, IN lField037 INT, IN lField038 INT, IN lField039 INT, IN lField040 INT, IN lField041 INT, IN lField042 INT, IN lField043 INT, IN lField044 INT, IN lField045 INT, IN lField046 INT, IN lField047 INT, IN lField048 INT, IN lField049 INT, IN lField050 INT, IN lField051 INT, IN lField052 INT, IN lField053 INT, IN lField054 INT, IN lField055 INT, IN lField056 INT, IN lField057 INT, IN lField058 INT, IN lField059 INT, IN lField060 INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointExLogicals t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.lField001 = lField001, t.lField002 = lField002, t.lField003 = lField003, t.lField004 = lField004, t.lField005 = lField005, t.lField006 = lField006, t.lField007 = lField007, t.lField008 = lField008, t.lField009 = lField009, t.lField010 = lField010, t.lField011 = lField011, t.lField012 = lField012, t.lField013 = lField013, t.lField014 = lField014, t.lField015 = lField015, t.lField016 = lField016, t.lField017 = lField017, t.lField018 = lField018, t.lField019 = lField019, t.lField020 = lField020, t.lField021 = lField021, t.lField022 = lField022, t.lField023 = lField023, t.lField024 = lField024, t.lField025 = lField025, t.lField026 = lField026, t.lField027 = lField027, t.lField028 = lField028, t.lField029 = lField029, t.lField030 = lField030, t.lField031 = lField031, t.lField032 = lField032, t.lField033 = lField033, t.lField034 = lField034, t.lField035 = lField035, t.lField036 = lField036, t.lField037 = lField037, t.lField038 = lField038, t.lField039 = lField039, t.lField040 = lField040, t.lField041 = lField041, t.lField042 = lField042, t.lField043 = lField043, t.lField044 = lField044, t.lField045 = lField045, t.lField046 = lField046, t.lField047 = lField047, t.lField048 = lField048, t.lField049 = lField049, t.lField050 = lField050, t.lField051 = lField051, t.lField052 = lField052, t.lField053 = lField053, t.lField054 = lField054, t.lField055 = lField055, t.lField056 = lField056, t.lField057 = lField057, t.lField058 = lField058, t.lField059 = lField059, t.lField060 = lField060, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointExLogicalUID = nPointExLogicalUID;
END$$
CREATE PROCEDURE spl_PointExNumerics_DELETE(IN nPointExNumericUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointExNumerics t WHERE t.nPointExNumericUID = nPointExNumericUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointExNumerics t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointExNumericUID = nPointExNumericUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Shipments_UPDATE(IN nShipmentUID CHAR(36), IN nFromUID CHAR(36), IN nToUID CHAR(36), IN nMarkForUID CHAR(36), IN nSheets INT, IN mFromAddress VARCHAR(700), IN mToAddress VARCHAR(700), IN mMarkFor VARCHAR(700), IN mNotes LONGTEXT, IN tReceivedDate DATETIME(3), IN tRequisitionDate DATETIME(3), IN tRequiredDate DATETIME(3), IN tShippedDate DATETIME(3), IN cLocation VARCHAR(50), IN cShipFromLocation VARCHAR(50), IN cShipToLocation VARCHAR(50), IN cShipmentName VARCHAR(50), IN cShipmentType VARCHAR(50), IN cAppropriationData VARCHAR(50), IN cRequisitionNumber VARCHAR(50), IN cPriority VARCHAR(50), IN cAuthority VARCHAR(50), IN cShipMode VARCHAR(50), IN cDesignator VARCHAR(50), IN cIssuedBy VARCHAR(50), IN cReceivedBy VARCHAR(50), IN cTotalContainers1 VARCHAR(50), IN cTotalContainers2 VARCHAR(50), IN cTotalContainers3 VARCHAR(50), IN cTotalContainers4 VARCHAR(50), IN cTotalContainers5 VARCHAR(50), IN cTypeContainers1 VARCHAR(50), IN cTypeContainers2 VARCHAR(50), IN cTypeContainers3 VARCHAR(50), IN cTypeContainers4 VARCHAR(50), IN cTypeContainers5 VARCHAR(50), IN cContainerDesc1 VARCHAR(50), IN cContainerDesc2 VARCHAR(50), IN cContainerDesc3 VARCHAR(50), IN cContainerDesc4 VARCHAR(50), IN cContainerDesc5 VARCHAR(50), IN cTotalWeight1 VARCHAR(50), IN cTotalWeight2 VARCHAR(50), IN cTotalWeight3 VARCHAR(50), IN cTotalWeight4 VARCHAR(50), IN cTotalWeight5 VARCHAR(50), IN cTotalCube1 VARCHAR(50), IN cTotalCube2 VARCHAR(50), IN cTotalCube3 VARCHAR(50), IN cTotalCube4 VARCHAR(50), IN cTotalCube5 VARCHAR(50), IN lShipped INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Shipments t SET t.nFromUID = IFNULL(nFromUID, t.nFromUID), t.nToUID = IFNULL(nToUID, t.nToUID), t.nMarkForUID = nMarkForUID, t.nSheets = nSheets, t.mFromAddress = mFromAddress, t.mToAddress = mToAddress, t.mMarkFor = mMarkFor, t.mNotes = mNotes, t.tReceivedDate = tReceivedDate, t.tRequisitionDate = tRequisitionDate, t.tRequiredDate = tRequiredDate, t.tShippedDate = tShippedDate, t.cLocation = cLocation, t.cShipFromLocation = cShipFromLocation, t.cShipToLocation = cShipToLocation, t.cShipmentName = cShipmentName, t.cShipmentType = cShipmentType, t.cAppropriationData = cAppropriationData, t.cRequisitionNumber = cRequisitionNumber, t.cPriority = cPriority, t.cAuthority = cAuthority, t.cShipMode = cShipMode, t.cDesignator = cDesignator, t.cIssuedBy = cIssuedBy, t.cReceivedBy = cReceivedBy, t.cTotalContainers1 = cTotalContainers1, t.cTotalContainers2 = cTotalContainers2, t.cTotalContainers3 = cTotalContainers3, t.cTotalContainers4 = cTotalContainers4, t.cTotalContainers5 = cTotalContainers5, t.cTypeContainers1 = cTypeContainers1, t.cTypeContainers2 = cTypeContainers2, t.cTypeContainers3 = cTypeContainers3, t.cTypeContainers4 = cTypeContainers4, t.cTypeContainers5 = cTypeContainers5, t.cContainerDesc1 = cContainerDesc1, t.cContainerDesc2 = cContainerDesc2, t.cContainerDesc3 = cContainerDesc3, t.cContainerDesc4 = cContainerDesc4, t.cContainerDesc5 = cContainerDesc5, t.cTotalWeight1 = cTotalWeight1, t.cTotalWeight2 = cTotalWeight2, t.cTotalWeight3 = cTotalWeight3, t.cTotalWeight4 = cTotalWeight4, t.cTotalWeight5 = cTotalWeight5, t.cTotalCube1 = cTotalCube1, t.cTotalCube2 = cTotalCube2, t.cTotalCube3 = cTotalCube3, t.cTotalCube4 = cTotalCube4, t.cTotalCube5 = cTotalCube5, t.lShipped = IFNULL(lShipped, t.lShipped), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nShipmentUID = nShipmentUID;
END$$
CREATE PROCEDURE spl_SubCategory_DELETE(IN nSubCategoryUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM SubCategory t WHERE t.nSubCategoryUID = nSubCategoryUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Accreditations r WHERE r.nSubCategoryUID = nSubCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Assets r WHERE r.nSubCategoryUID = nSubCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheets r WHERE r.nSubCategoryUID = nSubCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Facilities r WHERE r.nSubCategoryUID = nSubCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Labor r WHERE r.nSubCategoryUID = nSubCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Types r WHERE r.nSubCategoryUID = nSubCategoryUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE SubCategory t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nSubCategoryUID = nSubCategoryUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_SubCategory_INSERT(IN nCategoryUID CHAR(36), IN cDescription VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nSubCategoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nSubCategoryUID = UUID();
INSERT INTO SubCategory (nSubCategoryUID, nCategoryUID, cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nSubCategoryUID, IFNULL(nCategoryUID, '00000000-0000-0000-0000-000000000000'), cDescription, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_SubCategory_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SubCategory t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_SubCategory_RETRIEVE(IN nSubCategoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SubCategory t WHERE t.nSubCategoryUID = nSubCategoryUID;
END$$
CREATE PROCEDURE spl_SubCategory_UPDATE(IN nSubCategoryUID CHAR(36), IN nCategoryUID CHAR(36), IN cDescription VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE SubCategory t SET t.nCategoryUID = IFNULL(nCategoryUID, t.nCategoryUID), t.cDescription = cDescription, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nSubCategoryUID = nSubCategoryUID;
END$$
CREATE PROCEDURE spl_SystemCounters_DELETE(IN nSystemCounterUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM SystemCounters t WHERE t.nSystemCounterUID = nSystemCounterUID) THEN SET retMsg = 2;
ELSE
  UPDATE SystemCounters t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nSystemCounterUID = nSystemCounterUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_SystemCounters_INSERT(IN nSystemCounter DECIMAL(18,0), IN cLocationID VARCHAR(50), IN cTableName VARCHAR(50), IN cCurrentCount VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nSystemCounterUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nSystemCounterUID = UUID();
INSERT INTO SystemCounters (nSystemCounterUID, nSystemCounter, cLocationID, cTableName, cCurrentCount, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nSystemCounterUID, IFNULL(nSystemCounter, 0), cLocationID, cTableName, cCurrentCount, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_SystemCounters_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SystemCounters t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_SystemCounters_RETRIEVE(IN nSystemCounterUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SystemCounters t WHERE t.nSystemCounterUID = nSystemCounterUID;
END$$
CREATE PROCEDURE spl_SystemCounters_UPDATE(IN nSystemCounterUID CHAR(36), IN nSystemCounter DECIMAL(18,0), IN cLocationID VARCHAR(50), IN cTableName VARCHAR(50), IN cCurrentCount VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE SystemCounters t SET t.nSystemCounter = IFNULL(nSystemCounter, t.nSystemCounter), t.cLocationID = cLocationID, t.cTableName = cTableName, t.cCurrentCount = cCurrentCount, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nSystemCounterUID = nSystemCounterUID;
END$$
CREATE PROCEDURE spl_SystemDefaults_DELETE(IN nSystemDefaultUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM SystemDefaults t WHERE t.nSystemDefaultUID = nSystemDefaultUID) THEN SET retMsg = 2;
ELSE
  UPDATE SystemDefaults t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nSystemDefaultUID = nSystemDefaultUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_SystemDefaults_INSERT(IN cAuthority VARCHAR(50), IN cProperty VARCHAR(50), IN cValue VARCHAR(150), IN nOrder INT, IN cAction VARCHAR(200), IN cGraphic VARCHAR(50), IN mNotes LONGTEXT, IN lLocal INT, IN lSystemic INT, IN lWarehouse INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nSystemDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nSystemDefaultUID = UUID();
INSERT INTO SystemDefaults (nSystemDefaultUID, cAuthority, cProperty, cValue, nOrder, cAction, cGraphic, mNotes, lLocal, lSystemic, lWarehouse, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nSystemDefaultUID, cAuthority, IFNULL(cProperty, ''), IFNULL(cValue, ''), IFNULL(nOrder, 0), cAction, cGraphic, mNotes, IFNULL(lLocal, 0), IFNULL(lSystemic, 0), IFNULL(lWarehouse, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_SystemDefaults_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SystemDefaults t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_SystemDefaults_RETRIEVE(IN nSystemDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SystemDefaults t WHERE t.nSystemDefaultUID = nSystemDefaultUID;
END$$
CREATE PROCEDURE spl_CallSheetResults_INSERT(IN nCallSheetUID CHAR(36), IN nProcedureUID CHAR(36), IN nTechnicianUID CHAR(36), IN nRunAtFacilityUID CHAR(36), IN nAttTemplateUID CHAR(36), IN nCallSheetResultOrdinal DECIMAL(18,0), IN cWorkstationName VARCHAR(50), IN cDescription VARCHAR(300), IN cStatus VARCHAR(50), IN cDataOrigin VARCHAR(50), IN cCallSheetResultType VARCHAR(50), IN tStartTime DATETIME(3), IN tEndTime DATETIME(3), IN mNotes LONGTEXT, IN lRun INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetResultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetResultUID = UUID();
INSERT INTO CallSheetResults (nCallSheetResultUID, nCallSheetUID, nProcedureUID, nTechnicianUID, nRunAtFacilityUID, nAttTemplateUID, nCallSheetResultOrdinal, cWorkstationName, cDescription, cStatus, cDataOrigin, cCallSheetResultType, tStartTime, tEndTime, mNotes, lRun, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetResultUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), nProcedureUID, nTechnicianUID, nRunAtFacilityUID, nAttTemplateUID, IFNULL(nCallSheetResultOrdinal, 0), cWorkstationName, cDescription, cStatus, cDataOrigin, cCallSheetResultType, tStartTime, tEndTime, mNotes, IFNULL(lRun, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetResults_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetResults t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetResults_RETRIEVE(IN nCallSheetResultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetResults t WHERE t.nCallSheetResultUID = nCallSheetResultUID;
END$$
CREATE PROCEDURE spl_CallSheetResults_UPDATE(IN nCallSheetResultUID CHAR(36), IN nCallSheetUID CHAR(36), IN nProcedureUID CHAR(36), IN nTechnicianUID CHAR(36), IN nRunAtFacilityUID CHAR(36), IN nAttTemplateUID CHAR(36), IN nCallSheetResultOrdinal DECIMAL(18,0), IN cWorkstationName VARCHAR(50), IN cDescription VARCHAR(300), IN cStatus VARCHAR(50), IN cDataOrigin VARCHAR(50), IN cCallSheetResultType VARCHAR(50), IN tStartTime DATETIME(3), IN tEndTime DATETIME(3), IN mNotes LONGTEXT, IN lRun INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetResults t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.nProcedureUID = nProcedureUID, t.nTechnicianUID = nTechnicianUID, t.nRunAtFacilityUID = nRunAtFacilityUID, t.nAttTemplateUID = nAttTemplateUID, t.nCallSheetResultOrdinal = IFNULL(nCallSheetResultOrdinal, t.nCallSheetResultOrdinal), t.cWorkstationName = cWorkstationName, t.cDescription = cDescription, t.cStatus = cStatus, t.cDataOrigin = cDataOrigin, t.cCallSheetResultType = cCallSheetResultType, t.tStartTime = tStartTime, t.tEndTime = tEndTime, t.mNotes = mNotes, t.lRun = IFNULL(lRun, t.lRun), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetResultUID = nCallSheetResultUID;
END$$
CREATE PROCEDURE spl_ManualTemplateRowTolerances_DELETE(IN nManualTemplateRowToleranceUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ManualTemplateRowTolerances t WHERE t.nManualTemplateRowToleranceUID = nManualTemplateRowToleranceUID) THEN SET retMsg = 2;
ELSE
  UPDATE ManualTemplateRowTolerances t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nManualTemplateRowToleranceUID = nManualTemplateRowToleranceUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ManualTemplateRowTolerances_UPDATE(IN nManualTemplateRowToleranceUID CHAR(36), IN nManualTemplateRowUID CHAR(36), IN nReadingErrorPercent DOUBLE, IN nFullScaleErrorPercent DOUBLE, IN nFloor DOUBLE, IN nInputMin DOUBLE, IN nInputMax DOUBLE, IN nOutputMin DOUBLE, IN nOutputMax DOUBLE, IN lIsTransducer INT, IN lReadingErrorIsPpm INT, IN lFullScaleErrorIsPpm INT, IN lUseGreaterOfReadingFullScale INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ManualTemplateRowTolerances t SET t.nManualTemplateRowUID = IFNULL(nManualTemplateRowUID, t.nManualTemplateRowUID), t.nReadingErrorPercent = nReadingErrorPercent, t.nFullScaleErrorPercent = nFullScaleErrorPercent, t.nFloor = nFloor, t.nInputMin = IFNULL(nInputMin, t.nInputMin), t.nInputMax = IFNULL(nInputMax, t.nInputMax), t.nOutputMin = nOutputMin, t.nOutputMax = nOutputMax, t.lIsTransducer = IFNULL(lIsTransducer, t.lIsTransducer), t.lReadingErrorIsPpm = IFNULL(lReadingErrorIsPpm, t.lReadingErrorIsPpm), t.lFullScaleErrorIsPpm = IFNULL(lFullScaleErrorIsPpm, t.lFullScaleErrorIsPpm), t.lUseGreaterOfReadingFullScale = IFNULL(lUseGreaterOfReadingFullScale, t.lUseGreaterOfReadingFullScale), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nManualTemplateRowToleranceUID = nManualTemplateRowToleranceUID;
END$$
CREATE PROCEDURE spl_ManualTemplateRowTolerances_INSERT(IN nManualTemplateRowUID CHAR(36), IN nReadingErrorPercent DOUBLE, IN nFullScaleErrorPercent DOUBLE, IN nFloor DOUBLE, IN nInputMin DOUBLE, IN nInputMax DOUBLE, IN nOutputMin DOUBLE, IN nOutputMax DOUBLE, IN lIsTransducer INT, IN lReadingErrorIsPpm INT, IN lFullScaleErrorIsPpm INT, IN lUseGreaterOfReadingFullScale INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nManualTemplateRowToleranceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nManualTemplateRowToleranceUID = UUID();
INSERT INTO ManualTemplateRowTolerances (nManualTemplateRowToleranceUID, nManualTemplateRowUID, nReadingErrorPercent, nFullScaleErrorPercent, nFloor, nInputMin, nInputMax, nOutputMin, nOutputMax, lIsTransducer, lReadingErrorIsPpm, lFullScaleErrorIsPpm, lUseGreaterOfReadingFullScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nManualTemplateRowToleranceUID, IFNULL(nManualTemplateRowUID, '00000000-0000-0000-0000-000000000000'), nReadingErrorPercent, nFullScaleErrorPercent, nFloor, IFNULL(nInputMin, 0), IFNULL(nInputMax, 0), nOutputMin, nOutputMax, IFNULL(lIsTransducer, 0), IFNULL(lReadingErrorIsPpm, 0), IFNULL(lFullScaleErrorIsPpm, 0), IFNULL(lUseGreaterOfReadingFullScale, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ManualTemplateRowTolerances_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ManualTemplateRowTolerances t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ManualTemplateRowTolerances_RETRIEVE(IN nManualTemplateRowToleranceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ManualTemplateRowTolerances t WHERE t.nManualTemplateRowToleranceUID = nManualTemplateRowToleranceUID;
END$$
CREATE PROCEDURE spl_Files_DELETE(IN nFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Files t WHERE t.nFileUID = nFileUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Accreditations r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM AssetFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetAttributes r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheetFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM JobNumberFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM PartFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReportFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProcedureFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TemplateItems r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ToolAssignmentFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TypeFiles r WHERE r.nFileUID = nFileUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Files t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFileUID = nFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Files_INSERT(IN nManualTemplateUID CHAR(36), IN nCallSheetAttributeUID CHAR(36), IN cFileType VARCHAR(50), IN cFileName VARCHAR(150), IN cFilePath VARCHAR(4000), IN cMd5 VARCHAR(32), IN cAuthority VARCHAR(50), IN nAccessLevel TINYINT UNSIGNED, IN iFile LONGBLOB, IN mNotes LONGTEXT, IN lCheckedOut INT, IN lUrl INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFileUID = UUID();
INSERT INTO Files (nFileUID, nManualTemplateUID, nCallSheetAttributeUID, cFileType, cFileName, cFilePath, cMd5, cAuthority, nAccessLevel, iFile, mNotes, lCheckedOut, lUrl, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFileUID, nManualTemplateUID, nCallSheetAttributeUID, cFileType, cFileName, cFilePath, cMd5, cAuthority, IFNULL(nAccessLevel, 0), iFile, mNotes, IFNULL(lCheckedOut, 0), IFNULL(lUrl, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Files_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Files t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Files_RETRIEVE(IN nFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Files t WHERE t.nFileUID = nFileUID;
END$$
CREATE PROCEDURE spl_Files_UPDATE(IN nFileUID CHAR(36), IN nManualTemplateUID CHAR(36), IN nCallSheetAttributeUID CHAR(36), IN cFileType VARCHAR(50), IN cFileName VARCHAR(150), IN cFilePath VARCHAR(4000), IN cMd5 VARCHAR(32), IN cAuthority VARCHAR(50), IN nAccessLevel TINYINT UNSIGNED, IN iFile LONGBLOB, IN mNotes LONGTEXT, IN lCheckedOut INT, IN lUrl INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Files t SET t.nManualTemplateUID = nManualTemplateUID, t.nCallSheetAttributeUID = nCallSheetAttributeUID, t.cFileType = cFileType, t.cFileName = cFileName, t.cFilePath = cFilePath, t.cMd5 = cMd5, t.cAuthority = cAuthority, t.nAccessLevel = IFNULL(nAccessLevel, t.nAccessLevel), t.iFile = iFile, t.mNotes = mNotes, t.lCheckedOut = IFNULL(lCheckedOut, t.lCheckedOut), t.lUrl = IFNULL(lUrl, t.lUrl), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFileUID = nFileUID;
END$$
CREATE PROCEDURE InsertPointExString(IN nPointExStringUID CHAR(36), IN nPointUID CHAR(36), IN cField001 VARCHAR(255), IN cField002 VARCHAR(255), IN cField003 VARCHAR(255), IN cField004 VARCHAR(255), IN cField005 VARCHAR(255), IN cField006 VARCHAR(255), IN cField007 VARCHAR(255), IN cField008 VARCHAR(255), IN cField009 VARCHAR(255), IN cField010 VARCHAR(255), IN cField011 VARCHAR(255), IN cField012 VARCHAR(255), IN cField013 VARCHAR(255), IN cField014 VARCHAR(255), IN cField015 VARCHAR(255), IN cField016 VARCHAR(255), IN cField017 VARCHAR(255), IN cField018 VARCHAR(255), IN cField019 VARCHAR(255), IN cField020 VARCHAR(255), IN cField021 VARCHAR(255), IN cField022 VARCHAR(255), IN cField023 VARCHAR(255), IN cField024 VARCHAR(255), IN cField025 VARCHAR(255), IN cField026 VARCHAR(255), IN cField027 VARCHAR(255), IN cField028 VARCHAR(255), IN cField029 VARCHAR(255), IN cField030 VARCHAR(255), IN cField031 VARCHAR(255), IN cField032 VARCHAR(255), IN cField033 VARCHAR(255), IN cField034 VARCHAR(255), IN cField035 VARCHAR(255), IN cField036 VARCHAR(255), IN cField037 VARCHAR(255), IN cField038 VARCHAR(255), IN cField039 VARCHAR(255), IN cField040 VARCHAR(255), IN cField041 VARCHAR(255), IN cField042 VARCHAR(255), IN cField043 VARCHAR(255), IN cField044 VARCHAR(255), IN cField045 VARCHAR(255), IN cField046 VARCHAR(255), IN cField047 VARCHAR(255), IN cField048 VARCHAR(255), IN cField049 VARCHAR(255), IN cField050 VARCHAR(255), IN cField051 VARCHAR(255), IN cField052 VARCHAR(255), IN cField053 VARCHAR(255), IN cField054 VARCHAR(255), IN cField055 VARCHAR(255), IN cField056 VARCHAR(255), IN cField057 VARCHAR(255), IN cField058 VARCHAR(255), IN cField059 VARCHAR(255), IN cField060 VARCHAR(255), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO PointExStrings (nPointExStringUID, nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointExStringUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE InsertPointReading(IN nPointReadingUID CHAR(36), IN nPointUID CHAR(36), IN nAssetUID CHAR(36), IN nReadingUnitUID CHAR(36), IN nReadingFormatUID CHAR(36), IN tReadingDateTime DATETIME(3), IN nReadingOrdinal INT, IN nReading DOUBLE, IN cReadingUnit VARCHAR(50), IN cReadingLabel VARCHAR(50), IN cReadingType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO PointReadings (nPointReadingUID, nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointReadingUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE InsertPointStatistic(IN nPointStatisticUID CHAR(36), IN nPointUID CHAR(36), IN nMinimumUUTUnitUID CHAR(36), IN nMinimumUUTFormatUID CHAR(36), IN nMaximumUUTUnitUID CHAR(36), IN nMaximumUUTFormatUID CHAR(36), IN nMinimumReferenceUnitUID CHAR(36), IN nMinimumReferenceFormatUID CHAR(36), IN nMaximumReferenceUnitUID CHAR(36), IN nMaximumReferenceFormatUID CHAR(36), IN nUUTStandardDeviationUnitUID CHAR(36), IN nUUTStandardDeviationFormatUID CHAR(36), IN nUUTRawStandardDeviationUnitUID CHAR(36), IN nUUTRawStandardDeviationFormatUID CHAR(36), IN nReferenceStandardDeviationUnitUID CHAR(36), IN nReferenceStandardDeviationFormatUID CHAR(36), IN nReference2StandardDeviationUnitUID CHAR(36), IN nReference2StandardDeviationFormatUID CHAR(36), IN nReferenceRawStandardDeviationUnitUID CHAR(36), IN nReferenceRawStandardDeviationFormatUID CHAR(36), IN nReferenceRaw2StandardDeviationUnitUID CHAR(36), IN nReferenceRaw2StandardDeviationFormatUID CHAR(36), IN nSampleRateUnitUID CHAR(36), IN nSampleRateFormatUID CHAR(36), IN nMinimumUUT DOUBLE, IN nMaximumUUT DOUBLE, IN nMinimumReference DOUBLE, IN nMaximumReference DOUBLE, IN nUUTStandardDeviation DOUBLE, IN nUUTRawStandardDeviation DOUBLE, IN nReferenceStandardDeviation DOUBLE, IN nReference2StandardDeviation DOUBLE, IN nReferenceRawStandardDeviation DOUBLE, IN nReferenceRaw2StandardDeviation DOUBLE, IN nNumberOfSamplesReference INT, IN nNumberOfSamplesUUT INT, IN nNumberOfSamplesDiscarded INT, IN nSampleRate DOUBLE, IN nChiSquared DOUBLE, IN lNoisy INT, IN lReliable INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO PointStatistics (nPointStatisticUID, nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointStatisticUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, IFNULL(nNumberOfSamplesUUT, 0), IFNULL(nNumberOfSamplesDiscarded, 0), nSampleRate, nChiSquared, IFNULL(lNoisy, 0), IFNULL(lReliable, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE InsertPointTolerance(IN nPointToleranceUID CHAR(36), IN nPointUID CHAR(36), IN nToleranceUnitUID CHAR(36), IN nToleranceFormatUID CHAR(36), IN nTolerancePositiveUnitUID CHAR(36), IN nTolerancePositiveFormatUID CHAR(36), IN nToleranceNegativeUnitUID CHAR(36), IN nToleranceNegativeFormatUID CHAR(36), IN nReferenceToleranceUnitUID CHAR(36), IN nReferenceToleranceFormatUID CHAR(36), IN nErrorUnitUID CHAR(36), IN nErrorFormatUID CHAR(36), IN nToleranceErrorUnitUID CHAR(36), IN nToleranceErrorFormatUID CHAR(36), IN nTolerance DOUBLE, IN nTolerancePositive DOUBLE, IN nToleranceNegative DOUBLE, IN cToleranceReference VARCHAR(50), IN nReferenceTolerance DOUBLE, IN nReadingErrorPercent DOUBLE, IN nReadingErrorReferencePercent DOUBLE, IN nFullScaleErrorPercent DOUBLE, IN nFullScaleErrorReferencePercent DOUBLE, IN nSetErrorPercent DOUBLE, IN nSetFullScaleErrorPercent DOUBLE, IN nToleranceErrorPercent DOUBLE, IN nError DOUBLE, IN nToleranceError DOUBLE, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO PointTolerances (nPointToleranceUID, nPointUID, nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointToleranceUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetResults_DELETE(IN nCallSheetResultUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetResults t WHERE t.nCallSheetResultUID = nCallSheetResultUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetResults t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetResultUID = nCallSheetResultUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_SystemDefaults_UPDATE(IN nSystemDefaultUID CHAR(36), IN cAuthority VARCHAR(50), IN cProperty VARCHAR(50), IN cValue VARCHAR(150), IN nOrder INT, IN cAction VARCHAR(200), IN cGraphic VARCHAR(50), IN mNotes LONGTEXT, IN lLocal INT, IN lSystemic INT, IN lWarehouse INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE SystemDefaults t SET t.cAuthority = cAuthority, t.cProperty = IFNULL(cProperty, t.cProperty), t.cValue = IFNULL(cValue, t.cValue), t.nOrder = IFNULL(nOrder, t.nOrder), t.cAction = cAction, t.cGraphic = cGraphic, t.mNotes = mNotes, t.lLocal = IFNULL(lLocal, t.lLocal), t.lSystemic = IFNULL(lSystemic, t.lSystemic), t.lWarehouse = IFNULL(lWarehouse, t.lWarehouse), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nSystemDefaultUID = nSystemDefaultUID;
END$$
CREATE PROCEDURE spl_TemplateItems_DELETE(IN nTemplateItemUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM TemplateItems t WHERE t.nTemplateItemUID = nTemplateItemUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheetReadings r WHERE r.nTemplateItemUID = nTemplateItemUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Points r WHERE r.nTemplateItemUID = nTemplateItemUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE TemplateItems t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nTemplateItemUID = nTemplateItemUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_TemplateItems_INSERT(IN nFileUID CHAR(36), IN cReadingName VARCHAR(50), IN cStepNumber VARCHAR(50), IN cMinimum VARCHAR(50), IN cMaximum VARCHAR(50), IN cNominal VARCHAR(50), IN cItemNote VARCHAR(100), IN cMeasurementType VARCHAR(10), IN nOrder INT, IN lHeader INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nTemplateItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nTemplateItemUID = UUID();
INSERT INTO TemplateItems (nTemplateItemUID, nFileUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cItemNote, cMeasurementType, nOrder, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nTemplateItemUID, IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cItemNote, IFNULL(cMeasurementType, ''), nOrder, IFNULL(lHeader, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_TemplateItems_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TemplateItems t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_TemplateItems_RETRIEVE(IN nTemplateItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TemplateItems t WHERE t.nTemplateItemUID = nTemplateItemUID;
END$$
CREATE PROCEDURE spl_TemplateItems_UPDATE(IN nTemplateItemUID CHAR(36), IN nFileUID CHAR(36), IN cReadingName VARCHAR(50), IN cStepNumber VARCHAR(50), IN cMinimum VARCHAR(50), IN cMaximum VARCHAR(50), IN cNominal VARCHAR(50), IN cItemNote VARCHAR(100), IN cMeasurementType VARCHAR(10), IN nOrder INT, IN lHeader INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE TemplateItems t SET t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.cReadingName = cReadingName, t.cStepNumber = cStepNumber, t.cMinimum = cMinimum, t.cMaximum = cMaximum, t.cNominal = cNominal, t.cItemNote = cItemNote, t.cMeasurementType = IFNULL(cMeasurementType, t.cMeasurementType), t.nOrder = nOrder, t.lHeader = IFNULL(lHeader, t.lHeader), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nTemplateItemUID = nTemplateItemUID;
END$$
CREATE PROCEDURE spl_ToolAssignmentEx_DELETE(IN nToolAssignmentExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ToolAssignmentEx t WHERE t.nToolAssignmentExUID = nToolAssignmentExUID) THEN SET retMsg = 2;
ELSE
  UPDATE ToolAssignmentEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nToolAssignmentExUID = nToolAssignmentExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ToolAssignmentEx_INSERT(IN nToolAssignmentUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(150), IN cField22 VARCHAR(150), IN cField23 VARCHAR(150), IN cField24 VARCHAR(150), IN cField25 VARCHAR(150), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nToolAssignmentExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nToolAssignmentExUID = UUID();
INSERT INTO ToolAssignmentEx (nToolAssignmentExUID, nToolAssignmentUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nToolAssignmentExUID, IFNULL(nToolAssignmentUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ToolAssignmentEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ToolAssignmentEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ToolAssignmentEx_RETRIEVE(IN nToolAssignmentExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ToolAssignmentEx t WHERE t.nToolAssignmentExUID = nToolAssignmentExUID;
END$$
CREATE PROCEDURE spl_MobileConfig_RETRIEVE(IN nMobileConfigUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM MobileConfig t WHERE t.nMobileConfigUID = nMobileConfigUID;
END$$
CREATE PROCEDURE spl_ServiceTypes_DELETE(IN nServiceTypeUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ServiceTypes t WHERE t.nServiceTypeUID = nServiceTypeUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM AssetServices r WHERE r.nServiceTypeUID = nServiceTypeUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ServiceTypes t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nServiceTypeUID = nServiceTypeUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ServiceTypes_INSERT(IN cServiceName VARCHAR(50), IN cServiceType VARCHAR(50), IN lRecalled INT, IN nOrder INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nServiceTypeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nServiceTypeUID = UUID();
INSERT INTO ServiceTypes (nServiceTypeUID, cServiceName, cServiceType, lRecalled, nOrder, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nServiceTypeUID, IFNULL(cServiceName, ''), IFNULL(cServiceType, ''), IFNULL(lRecalled, 0), nOrder, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ServiceTypes_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ServiceTypes t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ServiceTypes_RETRIEVE(IN nServiceTypeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ServiceTypes t WHERE t.nServiceTypeUID = nServiceTypeUID;
END$$
CREATE PROCEDURE spl_ServiceTypes_UPDATE(IN nServiceTypeUID CHAR(36), IN cServiceName VARCHAR(50), IN cServiceType VARCHAR(50), IN lRecalled INT, IN nOrder INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ServiceTypes t SET t.cServiceName = IFNULL(cServiceName, t.cServiceName), t.cServiceType = IFNULL(cServiceType, t.cServiceType), t.lRecalled = IFNULL(lRecalled, t.lRecalled), t.nOrder = nOrder, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nServiceTypeUID = nServiceTypeUID;
END$$
CREATE PROCEDURE spl_CallSheetLog_UPDATE(IN nCallSheetLogUID CHAR(36), IN nCallSheetUID CHAR(36), IN nUserUID CHAR(36), IN tDate DATETIME(3), IN cStatus VARCHAR(50), IN cType VARCHAR(50), IN cLocation VARCHAR(50), IN mLogNote LONGTEXT, IN tStatusEndDate DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetLog t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.nUserUID = IFNULL(nUserUID, t.nUserUID), t.tDate = IFNULL(tDate, t.tDate), t.cStatus = IFNULL(cStatus, t.cStatus), t.cType = IFNULL(cType, t.cType), t.cLocation = cLocation, t.mLogNote = mLogNote, t.tStatusEndDate = tStatusEndDate, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetLogUID = nCallSheetLogUID;
END$$
CREATE PROCEDURE spl_CallSheetLog_DELETE(IN nCallSheetLogUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetLog t WHERE t.nCallSheetLogUID = nCallSheetLogUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetLog t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetLogUID = nCallSheetLogUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetLog_INSERT(IN nCallSheetUID CHAR(36), IN nUserUID CHAR(36), IN tDate DATETIME(3), IN cStatus VARCHAR(50), IN cType VARCHAR(50), IN cLocation VARCHAR(50), IN mLogNote LONGTEXT, IN tStatusEndDate DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetLogUID = UUID();
INSERT INTO CallSheetLog (nCallSheetLogUID, nCallSheetUID, nUserUID, tDate, cStatus, cType, cLocation, mLogNote, tStatusEndDate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetLogUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(tDate, NOW(3)), IFNULL(cStatus, ''), IFNULL(cType, ''), cLocation, mLogNote, tStatusEndDate, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetLog_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetLog t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetLog_RETRIEVE(IN nCallSheetLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetLog t WHERE t.nCallSheetLogUID = nCallSheetLogUID;
END$$
CREATE PROCEDURE spl_ApiTokens_DELETE(IN nApiTokenUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ApiTokens t WHERE t.nApiTokenUID = nApiTokenUID) THEN SET retMsg = 2;
ELSE
  UPDATE ApiTokens t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nApiTokenUID = nApiTokenUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ApiTokens_INSERT(IN cTokenName VARCHAR(150), IN cToken VARCHAR(150), IN nUserUID CHAR(36), IN nUserFacilityUID CHAR(36), IN tLastAccessed DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nApiTokenUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nApiTokenUID = UUID();
INSERT INTO ApiTokens (nApiTokenUID, cTokenName, cToken, nUserUID, nUserFacilityUID, tLastAccessed, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nApiTokenUID, IFNULL(cTokenName, ''), IFNULL(cToken, ''), IFNULL(nUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nUserFacilityUID, '00000000-0000-0000-0000-000000000000'), tLastAccessed, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ApiTokens_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ApiTokens t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ApiTokens_RETRIEVE(IN nApiTokenUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ApiTokens t WHERE t.nApiTokenUID = nApiTokenUID;
END$$
CREATE PROCEDURE spl_ApiTokens_UPDATE(IN nApiTokenUID CHAR(36), IN cTokenName VARCHAR(150), IN cToken VARCHAR(150), IN nUserUID CHAR(36), IN nUserFacilityUID CHAR(36), IN tLastAccessed DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ApiTokens t SET t.cTokenName = IFNULL(cTokenName, t.cTokenName), t.cToken = IFNULL(cToken, t.cToken), t.nUserUID = IFNULL(nUserUID, t.nUserUID), t.nUserFacilityUID = IFNULL(nUserFacilityUID, t.nUserFacilityUID), t.tLastAccessed = tLastAccessed, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nApiTokenUID = nApiTokenUID;
END$$
CREATE PROCEDURE spl_CallSheets_DELETE(IN nCallSheetUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheets t WHERE t.nCallSheetUID = nCallSheetUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Estimates r WHERE r.nCallSheetUID = nCallSheetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM InvoiceItemDetails r WHERE r.nCallSheetUID = nCallSheetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM InvoiceItems r WHERE r.nCallSheetUID = nCallSheetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Labor r WHERE r.nCallSheetUID = nCallSheetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReports r WHERE r.nCallSheetUID = nCallSheetUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE CallSheets t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetUID = nCallSheetUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetStandardLink_UPDATE(IN nCallSheetStandardLinkUID CHAR(36), IN nCallSheetUID CHAR(36), IN nAssetUID CHAR(36), IN tMaintDate DATETIME(3), IN tMaintNextDate DATETIME(3), IN nLastStandardCallSheetUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetStandardLink t SET t.nCallSheetUID = nCallSheetUID, t.nAssetUID = nAssetUID, t.tMaintDate = tMaintDate, t.tMaintNextDate = tMaintNextDate, t.nLastStandardCallSheetUID = nLastStandardCallSheetUID, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetStandardLinkUID = nCallSheetStandardLinkUID;
END$$
CREATE PROCEDURE spl_Category_DELETE(IN nCategoryUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Category t WHERE t.nCategoryUID = nCategoryUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Accreditations r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Assets r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheets r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Facilities r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Labor r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Parts r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Procedures r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SubCategory r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Types r WHERE r.nCategoryUID = nCategoryUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Category t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCategoryUID = nCategoryUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Category_INSERT(IN cDescription VARCHAR(80), IN cCode VARCHAR(10), IN cType VARCHAR(20), IN nNumber DECIMAL(18,2), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCategoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCategoryUID = UUID();
INSERT INTO Category (nCategoryUID, cDescription, cCode, cType, nNumber, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCategoryUID, cDescription, cCode, cType, nNumber, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Category_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Category t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Category_RETRIEVE(IN nCategoryUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Category t WHERE t.nCategoryUID = nCategoryUID;
END$$
CREATE PROCEDURE spl_Category_UPDATE(IN nCategoryUID CHAR(36), IN cDescription VARCHAR(80), IN cCode VARCHAR(10), IN cType VARCHAR(20), IN nNumber DECIMAL(18,2), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Category t SET t.cDescription = cDescription, t.cCode = cCode, t.cType = cType, t.nNumber = nNumber, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCategoryUID = nCategoryUID;
END$$
CREATE PROCEDURE spl_ComboData_DELETE(IN nComboDataUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ComboData t WHERE t.nComboDataUID = nComboDataUID) THEN SET retMsg = 2;
ELSE
  UPDATE ComboData t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nComboDataUID = nComboDataUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ComboData_INSERT(IN nAvailableComboDataUID CHAR(36), IN nFacilityUID CHAR(36), IN cAuthority VARCHAR(50), IN cModel VARCHAR(50), IN cField VARCHAR(100), IN nOrder INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nComboDataUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nComboDataUID = UUID();
INSERT INTO ComboData (nComboDataUID, nAvailableComboDataUID, nFacilityUID, cAuthority, cModel, cField, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nComboDataUID, nAvailableComboDataUID, nFacilityUID, cAuthority, IFNULL(cModel, ''), cField, IFNULL(nOrder, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ComboData_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ComboData t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ComboData_RETRIEVE(IN nComboDataUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ComboData t WHERE t.nComboDataUID = nComboDataUID;
END$$
CREATE PROCEDURE spl_ComboData_UPDATE(IN nComboDataUID CHAR(36), IN nAvailableComboDataUID CHAR(36), IN nFacilityUID CHAR(36), IN cAuthority VARCHAR(50), IN cModel VARCHAR(50), IN cField VARCHAR(100), IN nOrder INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ComboData t SET t.nAvailableComboDataUID = nAvailableComboDataUID, t.nFacilityUID = nFacilityUID, t.cAuthority = cAuthority, t.cModel = IFNULL(cModel, t.cModel), t.cField = cField, t.nOrder = IFNULL(nOrder, t.nOrder), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nComboDataUID = nComboDataUID;
END$$
CREATE PROCEDURE spl_ComboDataLink_DELETE(IN nLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ComboDataLink t WHERE t.nLinkUID = nLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE ComboDataLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nLinkUID = nLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ComboDataLink_INSERT(IN cModel VARCHAR(50), IN cField VARCHAR(100), IN cLinkModel VARCHAR(50), IN cLinkField VARCHAR(100), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nLinkUID = UUID();
INSERT INTO ComboDataLink (nLinkUID, cModel, cField, cLinkModel, cLinkField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nLinkUID, IFNULL(cModel, ''), IFNULL(cField, ''), IFNULL(cLinkModel, ''), IFNULL(cLinkField, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ComboDataLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ComboDataLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ComboDataLink_RETRIEVE(IN nLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ComboDataLink t WHERE t.nLinkUID = nLinkUID;
END$$
CREATE PROCEDURE spl_ComboDataLink_UPDATE(IN nLinkUID CHAR(36), IN cModel VARCHAR(50), IN cField VARCHAR(100), IN cLinkModel VARCHAR(50), IN cLinkField VARCHAR(100), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ComboDataLink t SET t.cModel = IFNULL(cModel, t.cModel), t.cField = IFNULL(cField, t.cField), t.cLinkModel = IFNULL(cLinkModel, t.cLinkModel), t.cLinkField = IFNULL(cLinkField, t.cLinkField), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nLinkUID = nLinkUID;
END$$
CREATE PROCEDURE spl_ConfigTableColumns_DELETE(IN nConfigTableColumnUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ConfigTableColumns t WHERE t.nConfigTableColumnUID = nConfigTableColumnUID) THEN SET retMsg = 2;
ELSE
  UPDATE ConfigTableColumns t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nConfigTableColumnUID = nConfigTableColumnUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ConfigTableColumns_INSERT(IN nAvailableConfigTableColumnUID CHAR(36), IN nOrder INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nConfigTableColumnUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nConfigTableColumnUID = UUID();
INSERT INTO ConfigTableColumns (nConfigTableColumnUID, nAvailableConfigTableColumnUID, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nConfigTableColumnUID, IFNULL(nAvailableConfigTableColumnUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nOrder, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ConfigTableColumns_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ConfigTableColumns t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ConfigTableColumns_RETRIEVE(IN nConfigTableColumnUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ConfigTableColumns t WHERE t.nConfigTableColumnUID = nConfigTableColumnUID;
END$$
CREATE PROCEDURE GetTableIdField(IN tableName VARCHAR(128), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(128)) AS name FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_NextCount(IN CounterName VARCHAR(50), INOUT RetValue VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_FindScreens_UpdateToolbar(IN cContext LONGTEXT, IN nBarcodeToggled INT, IN nRememberToggled INT, IN nShowInactiveToggled INT, IN nUserUID DECIMAL(18,1), IN nFacilityUID DECIMAL(18,0), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE sp_checkout(IN nFacilityString LONGTEXT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE FUNCTION LastCallSheetUID(AssetUID DECIMAL(18,0), CallSheetType VARCHAR(50)) RETURNS DECIMAL(18,4) READS SQL DATA
RETURN NULL$$
CREATE PROCEDURE spl_Facilities_GetFacilitiesForPortalUser(IN nUserUID DECIMAL(18,0), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE GetTranslatedComboData(IN `Table` VARCHAR(128), IN `Column` VARCHAR(128), IN Locale VARCHAR(20), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_Accounts_DELETE(IN nAccountUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Accounts t WHERE t.nAccountUID = nAccountUID) THEN SET retMsg = 2;
ELSE
  UPDATE Accounts t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAccountUID = nAccountUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Accounts_INSERT(IN cUsername VARCHAR(50), IN cPassword VARCHAR(50), IN cAccessLevel VARCHAR(4), IN lLabProblemManager INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAccountUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAccountUID = UUID();
INSERT INTO Accounts (nAccountUID, cUsername, cPassword, cAccessLevel, lLabProblemManager, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAccountUID, cUsername, cPassword, cAccessLevel, lLabProblemManager, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Accounts_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Accounts t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Accounts_RETRIEVE(IN nAccountUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Accounts t WHERE t.nAccountUID = nAccountUID;
END$$
CREATE PROCEDURE spl_Accounts_UPDATE(IN nAccountUID CHAR(36), IN cUsername VARCHAR(50), IN cPassword VARCHAR(50), IN cAccessLevel VARCHAR(4), IN lLabProblemManager INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Accounts t SET t.cUsername = cUsername, t.cPassword = cPassword, t.cAccessLevel = cAccessLevel, t.lLabProblemManager = lLabProblemManager, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAccountUID = nAccountUID;
END$$
CREATE PROCEDURE spl_Accreditations_DELETE(IN nAccreditationUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Accreditations t WHERE t.nAccreditationUID = nAccreditationUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheetAccreditationLink r WHERE r.nAccreditationUID = nAccreditationUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Accreditations t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAccreditationUID = nAccreditationUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Accreditations_INSERT(IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nFileUID CHAR(36), IN cCode VARCHAR(50), IN cDescription VARCHAR(50), IN cType VARCHAR(50), IN tStartDate DATETIME(3), IN tEndDate DATETIME(3), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAccreditationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAccreditationUID = UUID();
INSERT INTO Accreditations (nAccreditationUID, nCategoryUID, nSubCategoryUID, nFileUID, cCode, cDescription, cType, tStartDate, tEndDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAccreditationUID, nCategoryUID, nSubCategoryUID, nFileUID, IFNULL(cCode, ''), cDescription, cType, tStartDate, tEndDate, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Accreditations_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Accreditations t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Accreditations_RETRIEVE(IN nAccreditationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Accreditations t WHERE t.nAccreditationUID = nAccreditationUID;
END$$
CREATE PROCEDURE spl_Accreditations_UPDATE(IN nAccreditationUID CHAR(36), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nFileUID CHAR(36), IN cCode VARCHAR(50), IN cDescription VARCHAR(50), IN cType VARCHAR(50), IN tStartDate DATETIME(3), IN tEndDate DATETIME(3), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Accreditations t SET t.nCategoryUID = nCategoryUID, t.nSubCategoryUID = nSubCategoryUID, t.nFileUID = nFileUID, t.cCode = IFNULL(cCode, t.cCode), t.cDescription = cDescription, t.cType = cType, t.tStartDate = tStartDate, t.tEndDate = tEndDate, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAccreditationUID = nAccreditationUID;
END$$
CREATE PROCEDURE spl_AlertEvents_DELETE(IN nAlertEventUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AlertEvents t WHERE t.nAlertEventUID = nAlertEventUID) THEN SET retMsg = 2;
ELSE
  UPDATE AlertEvents t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAlertEventUID = nAlertEventUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AlertEvents_INSERT(IN nAlertUID CHAR(36), IN nIntervalType VARCHAR(10), IN nIntervalTarget INT, IN tDeliveryTime DATETIME(3), IN tPriorRunTime DATETIME(3), IN tNextRunTime DATETIME(3), IN cDayOfWeek VARCHAR(7), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAlertEventUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAlertEventUID = UUID();
INSERT INTO AlertEvents (nAlertEventUID, nAlertUID, nIntervalType, nIntervalTarget, tDeliveryTime, tPriorRunTime, tNextRunTime, cDayOfWeek, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAlertEventUID, IFNULL(nAlertUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nIntervalType, ''), nIntervalTarget, IFNULL(tDeliveryTime, NOW(3)), tPriorRunTime, IFNULL(tNextRunTime, NOW(3)), cDayOfWeek, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AlertEvents_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertEvents t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AlertEvents_RETRIEVE(IN nAlertEventUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertEvents t WHERE t.nAlertEventUID = nAlertEventUID;
END$$
CREATE PROCEDURE spl_AlertEvents_UPDATE(IN nAlertEventUID CHAR(36), IN nAlertUID CHAR(36), IN nIntervalType VARCHAR(10), IN nIntervalTarget INT, IN tDeliveryTime DATETIME(3), IN tPriorRunTime DATETIME(3), IN tNextRunTime DATETIME(3), IN cDayOfWeek VARCHAR(7), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AlertEvents t SET t.nAlertUID = IFNULL(nAlertUID, t.nAlertUID), t.nIntervalType = IFNULL(nIntervalType, t.nIntervalType), t.nIntervalTarget = nIntervalTarget, t.tDeliveryTime = IFNULL(tDeliveryTime, t.tDeliveryTime), t.tPriorRunTime = tPriorRunTime, t.tNextRunTime = IFNULL(tNextRunTime, t.tNextRunTime), t.cDayOfWeek = cDayOfWeek, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAlertEventUID = nAlertEventUID;
END$$
CREATE PROCEDURE spl_AlertParameters_DELETE(IN nAlertParameterUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AlertParameters t WHERE t.nAlertParameterUID = nAlertParameterUID) THEN SET retMsg = 2;
ELSE
  UPDATE AlertParameters t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAlertParameterUID = nAlertParameterUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ToolAssignmentEx_UPDATE(IN nToolAssignmentExUID CHAR(36), IN nToolAssignmentUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(150), IN cField22 VARCHAR(150), IN cField23 VARCHAR(150), IN cField24 VARCHAR(150), IN cField25 VARCHAR(150), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ToolAssignmentEx t SET t.nToolAssignmentUID = IFNULL(nToolAssignmentUID, t.nToolAssignmentUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.cField11 = cField11, t.cField12 = cField12, t.cField13 = cField13, t.cField14 = cField14, t.cField15 = cField15, t.cField16 = cField16, t.cField17 = cField17, t.cField18 = cField18, t.cField19 = cField19, t.cField20 = cField20, t.cField21 = cField21, t.cField22 = cField22, t.cField23 = cField23, t.cField24 = cField24, t.cField25 = cField25, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.tField6 = tField6, t.tField7 = tField7, t.tField8 = tField8, t.tField9 = tField9, t.tField10 = tField10, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nToolAssignmentExUID = nToolAssignmentExUID;
END$$
CREATE PROCEDURE spl_ToolAssignmentFiles_DELETE(IN nToolAssignmentFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ToolAssignmentFiles t WHERE t.nToolAssignmentFileUID = nToolAssignmentFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE ToolAssignmentFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nToolAssignmentFileUID = nToolAssignmentFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ToolAssignmentFiles_INSERT(IN nToolAssignmentUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nToolAssignmentFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nToolAssignmentFileUID = UUID();
INSERT INTO ToolAssignmentFiles (nToolAssignmentFileUID, nToolAssignmentUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nToolAssignmentFileUID, IFNULL(nToolAssignmentUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ToolAssignmentFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ToolAssignmentFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ToolAssignmentFiles_RETRIEVE(IN nToolAssignmentFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ToolAssignmentFiles t WHERE t.nToolAssignmentFileUID = nToolAssignmentFileUID;
END$$
CREATE PROCEDURE spl_ToolAssignmentFiles_UPDATE(IN nToolAssignmentFileUID CHAR(36), IN nToolAssignmentUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ToolAssignmentFiles t SET t.nToolAssignmentUID = IFNULL(nToolAssignmentUID, t.nToolAssignmentUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nToolAssignmentFileUID = nToolAssignmentFileUID;
END$$
CREATE PROCEDURE spl_ToolAssignments_DELETE(IN nToolAssignmentUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ToolAssignments t WHERE t.nToolAssignmentUID = nToolAssignmentUID) THEN SET retMsg = 2;
ELSE
  UPDATE ToolAssignments t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nToolAssignmentUID = nToolAssignmentUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ToolAssignments_INSERT(IN nAssetUID CHAR(36), IN nContactUID CHAR(36), IN cAssignmentNumber VARCHAR(50), IN cAssignedLocation VARCHAR(50), IN tLoanDate DATETIME(3), IN tExpectedReturnDate DATETIME(3), IN tReturnDate DATETIME(3), IN nUseCount INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nToolAssignmentUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nToolAssignmentUID = UUID();
INSERT INTO ToolAssignments (nToolAssignmentUID, nAssetUID, nContactUID, cAssignmentNumber, cAssignedLocation, tLoanDate, tExpectedReturnDate, tReturnDate, nUseCount, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nToolAssignmentUID, IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), nContactUID, IFNULL(cAssignmentNumber, ''), cAssignedLocation, IFNULL(tLoanDate, NOW(3)), tExpectedReturnDate, tReturnDate, nUseCount, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ToolAssignments_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ToolAssignments t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ToolAssignments_RETRIEVE(IN nToolAssignmentUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ToolAssignments t WHERE t.nToolAssignmentUID = nToolAssignmentUID;
END$$
CREATE PROCEDURE spl_ToolAssignments_UPDATE(IN nToolAssignmentUID CHAR(36), IN nAssetUID CHAR(36), IN nContactUID CHAR(36), IN cAssignmentNumber VARCHAR(50), IN cAssignedLocation VARCHAR(50), IN tLoanDate DATETIME(3), IN tExpectedReturnDate DATETIME(3), IN tReturnDate DATETIME(3), IN nUseCount INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ToolAssignments t SET t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.nContactUID = nContactUID, t.cAssignmentNumber = IFNULL(cAssignmentNumber, t.cAssignmentNumber), t.cAssignedLocation = cAssignedLocation, t.tLoanDate = IFNULL(tLoanDate, t.tLoanDate), t.tExpectedReturnDate = tExpectedReturnDate, t.tReturnDate = tReturnDate, t.nUseCount = nUseCount, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nToolAssignmentUID = nToolAssignmentUID;
END$$
CREATE PROCEDURE spl_TypeFiles_DELETE(IN nTypeFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM TypeFiles t WHERE t.nTypeFileUID = nTypeFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE TypeFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nTypeFileUID = nTypeFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_TypeFiles_INSERT(IN nTypeUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nTypeFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nTypeFileUID = UUID();
INSERT INTO TypeFiles (nTypeFileUID, nTypeUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nTypeFileUID, IFNULL(nTypeUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_TypeFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypeFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_TypeFiles_RETRIEVE(IN nTypeFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypeFiles t WHERE t.nTypeFileUID = nTypeFileUID;
END$$
CREATE PROCEDURE spl_TypeFiles_UPDATE(IN nTypeFileUID CHAR(36), IN nTypeUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE TypeFiles t SET t.nTypeUID = IFNULL(nTypeUID, t.nTypeUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nTypeFileUID = nTypeFileUID;
END$$
CREATE PROCEDURE spl_TypeProcedureDefaults_DELETE(IN nTypeProcedureDefaultUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM TypeProcedureDefaults t WHERE t.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheets r WHERE r.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM EstimateItems r WHERE r.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Pricing r WHERE r.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReports r WHERE r.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE TypeProcedureDefaults t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_TypeProcedureDefaults_INSERT(IN nTypeUID CHAR(36), IN nProcedureUID CHAR(36), IN nAttTemplateUID CHAR(36), IN nStandardTime DECIMAL(18,2), IN nCalculatedTime DECIMAL(18,2), IN nPopulationCount DECIMAL(18,0), IN nStandardPrice DECIMAL(18,2), IN nISOCertFee DECIMAL(18,2), IN cInterval VARCHAR(50), IN cIntervalUOM VARCHAR(50), IN cMaintenanceType VARCHAR(50), IN cStandardTimeType VARCHAR(50), IN cCertFormat VARCHAR(50), IN nOrder INT, IN tSampleDate DATETIME(3), IN tSampleUpdate DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nTypeProcedureDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nTypeProcedureDefaultUID = UUID();
INSERT INTO TypeProcedureDefaults (nTypeProcedureDefaultUID, nTypeUID, nProcedureUID, nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, nISOCertFee, cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nTypeProcedureDefaultUID, IFNULL(nTypeUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nProcedureUID, '00000000-0000-0000-0000-000000000000'), nAttTemplateUID, nStandardTime, nCalculatedTime, nPopulationCount, nStandardPrice, IFNULL(nISOCertFee, 0), cInterval, cIntervalUOM, cMaintenanceType, cStandardTimeType, cCertFormat, nOrder, tSampleDate, tSampleUpdate, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_TypeProcedureDefaults_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypeProcedureDefaults t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_TypeProcedureDefaults_RETRIEVE(IN nTypeProcedureDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypeProcedureDefaults t WHERE t.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID;
END$$
CREATE PROCEDURE spl_TypeProcedureDefaults_UPDATE(IN nTypeProcedureDefaultUID CHAR(36), IN nTypeUID CHAR(36), IN nProcedureUID CHAR(36), IN nAttTemplateUID CHAR(36), IN nStandardTime DECIMAL(18,2), IN nCalculatedTime DECIMAL(18,2), IN nPopulationCount DECIMAL(18,0), IN nStandardPrice DECIMAL(18,2), IN nISOCertFee DECIMAL(18,2), IN cInterval VARCHAR(50), IN cIntervalUOM VARCHAR(50), IN cMaintenanceType VARCHAR(50), IN cStandardTimeType VARCHAR(50), IN cCertFormat VARCHAR(50), IN nOrder INT, IN tSampleDate DATETIME(3), IN tSampleUpdate DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE TypeProcedureDefaults t SET t.nTypeUID = IFNULL(nTypeUID, t.nTypeUID), t.nProcedureUID = IFNULL(nProcedureUID, t.nProcedureUID), t.nAttTemplateUID = nAttTemplateUID, t.nStandardTime = nStandardTime, t.nCalculatedTime = nCalculatedTime, t.nPopulationCount = nPopulationCount, t.nStandardPrice = nStandardPrice, t.nISOCertFee = IFNULL(nISOCertFee, t.nISOCertFee), t.cInterval = cInterval, t.cIntervalUOM = cIntervalUOM, t.cMaintenanceType = cMaintenanceType, t.cStandardTimeType = cStandardTimeType, t.cCertFormat = cCertFormat, t.nOrder = nOrder, t.tSampleDate = tSampleDate, t.tSampleUpdate = tSampleUpdate, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID;
END$$
CREATE PROCEDURE spl_TypesEx_DELETE(IN nTypeExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM TypesEx t WHERE t.nTypeExUID = nTypeExUID) THEN SET retMsg = 2;
ELSE
  UPDATE TypesEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nTypeExUID = nTypeExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_TypesEx_INSERT(IN nTypeUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN nField1 DECIMAL(18,2), IN nField2 DECIMAL(18,2), IN nField3 DECIMAL(18,6), IN nField4 DECIMAL(18,6), IN nField5 DECIMAL(18,6), IN nField6 DECIMAL(18,0), IN nField7 DECIMAL(18,0), IN nField8 DECIMAL(18,0), IN nField9 DECIMAL(18,0), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nTypeExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nTypeExUID = UUID();
INSERT INTO TypesEx (nTypeExUID, nTypeUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nTypeExUID, IFNULL(nTypeUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_TypesEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypesEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_TypesEx_RETRIEVE(IN nTypeExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypesEx t WHERE t.nTypeExUID = nTypeExUID;
END$$
CREATE PROCEDURE spl_TypesEx_UPDATE(IN nTypeExUID CHAR(36), IN nTypeUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN nField1 DECIMAL(18,2), IN nField2 DECIMAL(18,2), IN nField3 DECIMAL(18,6), IN nField4 DECIMAL(18,6), IN nField5 DECIMAL(18,6), IN nField6 DECIMAL(18,0), IN nField7 DECIMAL(18,0), IN nField8 DECIMAL(18,0), IN nField9 DECIMAL(18,0), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE TypesEx t SET t.nTypeUID = IFNULL(nTypeUID, t.nTypeUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.mField2 = mField2, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nTypeExUID = nTypeExUID;
END$$
CREATE PROCEDURE spl_ImportDefinitions_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportDefinitions t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ImportDefinitions_RETRIEVE(IN nImportDefinitionUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportDefinitions t WHERE t.nImportDefinitionUID = nImportDefinitionUID;
END$$
CREATE PROCEDURE spl_ImportDefinitions_UPDATE(IN nImportDefinitionUID CHAR(36), IN cDescription VARCHAR(200), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ImportDefinitions t SET t.cDescription = cDescription, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nImportDefinitionUID = nImportDefinitionUID;
END$$
CREATE PROCEDURE spl_ImportLogs_DELETE(IN nImportLogUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ImportLogs t WHERE t.nImportLogUID = nImportLogUID) THEN SET retMsg = 2;
ELSE
  UPDATE ImportLogs t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nImportLogUID = nImportLogUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ImportLogs_INSERT(IN nImportUID CHAR(36), IN cLog LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), INOUT nImportLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nImportLogUID = UUID();
INSERT INTO ImportLogs (nImportLogUID, nImportUID, cLog, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nImportLogUID, IFNULL(nImportUID, '00000000-0000-0000-0000-000000000000'), cLog, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ImportLogs_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportLogs t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ImportLogs_RETRIEVE(IN nImportLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportLogs t WHERE t.nImportLogUID = nImportLogUID;
END$$
CREATE PROCEDURE spl_ImportLogs_UPDATE(IN nImportLogUID CHAR(36), IN nImportUID CHAR(36), IN cLog LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ImportLogs t SET t.nImportUID = IFNULL(nImportUID, t.nImportUID), t.cLog = cLog, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nImportLogUID = nImportLogUID;
END$$
CREATE PROCEDURE spl_InvoiceItemDetails_DELETE(IN nInvoiceItemDetailUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM InvoiceItemDetails t WHERE t.nInvoiceItemDetailUID = nInvoiceItemDetailUID) THEN SET retMsg = 2;
ELSE
  UPDATE InvoiceItemDetails t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nInvoiceItemDetailUID = nInvoiceItemDetailUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_InvoiceItemDetails_INSERT(IN nCallSheetUID CHAR(36), IN nInvoiceUID CHAR(36), IN nCallSheetPartLinkUID CHAR(36), IN nAdjustedByUID CHAR(36), IN nCost DECIMAL(12,2), IN nQuantity DECIMAL(18,2), IN nExtendedAmount DECIMAL(12,2), IN cDescription VARCHAR(100), IN cTransActionType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nInvoiceItemDetailUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nInvoiceItemDetailUID = UUID();
INSERT INTO InvoiceItemDetails (nInvoiceItemDetailUID, nCallSheetUID, nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, nCost, nQuantity, nExtendedAmount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nInvoiceItemDetailUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), nInvoiceUID, nCallSheetPartLinkUID, nAdjustedByUID, IFNULL(nCost, 0), IFNULL(nQuantity, 0), IFNULL(nExtendedAmount, 0), IFNULL(cDescription, ''), IFNULL(cTransActionType, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_InvoiceItemDetails_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM InvoiceItemDetails t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_InvoiceItemDetails_RETRIEVE(IN nInvoiceItemDetailUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM InvoiceItemDetails t WHERE t.nInvoiceItemDetailUID = nInvoiceItemDetailUID;
END$$
CREATE PROCEDURE spl_InvoiceItemDetails_UPDATE(IN nInvoiceItemDetailUID CHAR(36), IN nCallSheetUID CHAR(36), IN nInvoiceUID CHAR(36), IN nCallSheetPartLinkUID CHAR(36), IN nAdjustedByUID CHAR(36), IN nCost DECIMAL(12,2), IN nQuantity DECIMAL(18,2), IN nExtendedAmount DECIMAL(12,2), IN cDescription VARCHAR(100), IN cTransActionType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE InvoiceItemDetails t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.nInvoiceUID = nInvoiceUID, t.nCallSheetPartLinkUID = nCallSheetPartLinkUID, t.nAdjustedByUID = nAdjustedByUID, t.nCost = IFNULL(nCost, t.nCost), t.nQuantity = IFNULL(nQuantity, t.nQuantity), t.nExtendedAmount = IFNULL(nExtendedAmount, t.nExtendedAmount), t.cDescription = IFNULL(cDescription, t.cDescription), t.cTransActionType = IFNULL(cTransActionType, t.cTransActionType), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nInvoiceItemDetailUID = nInvoiceItemDetailUID;
END$$
CREATE PROCEDURE spl_InvoiceItems_DELETE(IN nInvoiceItemUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM InvoiceItems t WHERE t.nInvoiceItemUID = nInvoiceItemUID) THEN SET retMsg = 2;
ELSE
  UPDATE InvoiceItems t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nInvoiceItemUID = nInvoiceItemUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_InvoiceItems_INSERT(IN nInvoiceUID CHAR(36), IN nCallSheetUID CHAR(36), IN nPartUID CHAR(36), IN nLaborUID CHAR(36), IN nJobNumberUID CHAR(36), IN nAdjustedByUID CHAR(36), IN nCost DECIMAL(12,2), IN nQuantity DECIMAL(18,2), IN nTaxRate DECIMAL(12,3), IN nExtendedAmount DECIMAL(12,2), IN lTaxable INT, IN nDiscount DECIMAL(12,2), IN cDescription VARCHAR(100), IN cTransActionType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nInvoiceItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nInvoiceItemUID = UUID();
INSERT INTO InvoiceItems (nInvoiceItemUID, nInvoiceUID, nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nInvoiceItemUID, IFNULL(nInvoiceUID, '00000000-0000-0000-0000-000000000000'), nCallSheetUID, nPartUID, nLaborUID, nJobNumberUID, nAdjustedByUID, nCost, nQuantity, nTaxRate, nExtendedAmount, lTaxable, nDiscount, cDescription, cTransActionType, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_InvoiceItems_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM InvoiceItems t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_InvoiceItems_RETRIEVE(IN nInvoiceItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM InvoiceItems t WHERE t.nInvoiceItemUID = nInvoiceItemUID;
END$$
CREATE PROCEDURE spl_InvoiceItems_UPDATE(IN nInvoiceItemUID CHAR(36), IN nInvoiceUID CHAR(36), IN nCallSheetUID CHAR(36), IN nPartUID CHAR(36), IN nLaborUID CHAR(36), IN nJobNumberUID CHAR(36), IN nAdjustedByUID CHAR(36), IN nCost DECIMAL(12,2), IN nQuantity DECIMAL(18,2), IN nTaxRate DECIMAL(12,3), IN nExtendedAmount DECIMAL(12,2), IN lTaxable INT, IN nDiscount DECIMAL(12,2), IN cDescription VARCHAR(100), IN cTransActionType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE InvoiceItems t SET t.nInvoiceUID = IFNULL(nInvoiceUID, t.nInvoiceUID), t.nCallSheetUID = nCallSheetUID, t.nPartUID = nPartUID, t.nLaborUID = nLaborUID, t.nJobNumberUID = nJobNumberUID, t.nAdjustedByUID = nAdjustedByUID, t.nCost = nCost, t.nQuantity = nQuantity, t.nTaxRate = nTaxRate, t.nExtendedAmount = nExtendedAmount, t.lTaxable = lTaxable, t.nDiscount = nDiscount, t.cDescription = cDescription, t.cTransActionType = cTransActionType, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nInvoiceItemUID = nInvoiceItemUID;
END$$
CREATE PROCEDURE spl_Invoices_DELETE(IN nInvoiceUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Invoices t WHERE t.nInvoiceUID = nInvoiceUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheets r WHERE r.nInvoiceUID = nInvoiceUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Invoices t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nInvoiceUID = nInvoiceUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointExStrings_DELETE(IN nPointExStringUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointExStrings t WHERE t.nPointExStringUID = nPointExStringUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointExStrings t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointExStringUID = nPointExStringUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointExStrings_INSERT(IN nPointUID CHAR(36), IN cField001 VARCHAR(255), IN cField002 VARCHAR(255), IN cField003 VARCHAR(255), IN cField004 VARCHAR(255), IN cField005 VARCHAR(255), IN cField006 VARCHAR(255), IN cField007 VARCHAR(255), IN cField008 VARCHAR(255), IN cField009 VARCHAR(255), IN cField010 VARCHAR(255), IN cField011 VARCHAR(255), IN cField012 VARCHAR(255), IN cField013 VARCHAR(255), IN cField014 VARCHAR(255), IN cField015 VARCHAR(255), IN cField016 VARCHAR(255), IN cField017 VARCHAR(255), IN cField018 VARCHAR(255), IN cField019 VARCHAR(255), IN cField020 VARCHAR(255), IN cField021 VARCHAR(255), IN cField022 VARCHAR(255), IN cField023 VARCHAR(255), IN cField024 VARCHAR(255), IN cField025 VARCHAR(255), IN cField026 VARCHAR(255), IN cField027 VARCHAR(255), IN cField028 VARCHAR(255), IN cField029 VARCHAR(255), IN cField030 VARCHAR(255), IN cField031 VARCHAR(255), IN cField032 VARCHAR(255), IN cField033 VARCHAR(255), IN cField034 VARCHAR(255), IN cField035 VARCHAR(255), IN cField036 VARCHAR(255), IN cField037 VARCHAR(255), IN cField038 VARCHAR(255), IN cField039 VARCHAR(255), IN cField040 VARCHAR(255), IN cField041 VARCHAR(255), IN cField042 VARCHAR(255), IN cField043 VARCHAR(255), IN cField044 VARCHAR(255), IN cField045 VARCHAR(255), IN cField046 VARCHAR(255), IN cField047 VARCHAR(255), IN cField048 VARCHAR(255), IN cField049 VARCHAR(255), IN cField050 VARCHAR(255), IN cField051 VARCHAR(255), IN cField052 VARCHAR(255), IN cField053 VARCHAR(255), IN cField054 VARCHAR(255), IN cField055 VARCHAR(255), IN cField056 VARCHAR(255), IN cField057 VARCHAR(255), IN cField058 VARCHAR(255), IN cField059 VARCHAR(255), IN cField060 VARCHAR(255), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointExStringUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointExStringUID = UUID();
INSERT INTO PointExStrings (nPointExStringUID, nPointUID, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointExStringUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, cField051, cField052, cField053, cField054, cField055, cField056, cField057, cField058, cField059, cField060, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointExStrings_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointExStrings t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointExStrings_RETRIEVE(IN nPointExStringUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointExStrings t WHERE t.nPointExStringUID = nPointExStringUID;
END$$
CREATE PROCEDURE spl_PointExStrings_UPDATE(IN nPointExStringUID CHAR(36), IN nPointUID CHAR(36), IN cField001 VARCHAR(255), IN cField002 VARCHAR(255), IN cField003 VARCHAR(255), IN cField004 VARCHAR(255), IN cField005 VARCHAR(255), IN cField006 VARCHAR(255), IN cField007 VARCHAR(255), IN cField008 VARCHAR(255), IN cField009 VARCHAR(255), IN cField010 VARCHAR(255), IN cField011 VARCHAR(255), IN cField012 VARCHAR(255), IN cField013 VARCHAR(255), IN cField014 VARCHAR(255), IN cField015 VARCHAR(255), IN cField016 VARCHAR(255), IN cField017 VARCHAR(255), IN cField018 VARCHAR(255), IN cField019 VARCHAR(255), IN cField020 VARCHAR(255), IN cField021 VARCHAR(255), IN cField022 VARCHAR(255), IN cField023 VARCHAR(255), IN cField024 VARCHAR(255), IN cField025 VARCHAR(255), IN cField026 VARCHAR(255), IN cField027 VARCHAR(255), IN cField028 VARCHAR(255), IN cField029 VARCHAR(255), IN cField030 VARCHAR(255), IN cField031 VARCHAR(255), IN cField032 VARCHAR(255), IN cField033 VARCHAR(255), IN cField034 VARCHAR(255), IN cField035 VARCHAR(255), IN cField036 VARCHAR(255), IN cField037 VARCHAR(255), IN cField038 VARCHAR(255), IN cField039 VARCHAR(255), IN cField040 VARCHAR(255), IN cField041 VARCHAR(255), IN cField042 VARCHAR(255), IN cField043 VARCHAR(255), IN cField044 VARCHAR(255), IN cField045 VARCHAR(255), IN cField046 VARCHAR(255), IN cField047 VARCHAR(255), IN cField048 VARCHAR(255), IN cField049 VARCHAR(255), IN cField050 VARCHAR(255), IN cField051 VARCHAR(255), IN cField052 VARCHAR(255), IN cField053 VARCHAR(255), IN cField054 VARCHAR(255), IN cField055 VARCHAR(255), IN cField056 VARCHAR(255), IN cField057 VARCHAR(255), IN cField058 VARCHAR(255), IN cField059 VARCHAR(255), IN cField060 VARCHAR(255), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointExStrings t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.cField001 = cField001, t.cField002 = cField002, t.cField003 = cField003, t.cField004 = cField004, t.cField005 = cField005, t.cField006 = cField006, t.cField007 = cField007, t.cField008 = cField008, t.cField009 = cField009, t.cField010 = cField010, t.cField011 = cField011, t.cField012 = cField012, t.cField013 = cField013, t.cField014 = cField014, t.cField015 = cField015, t.cField016 = cField016, t.cField017 = cField017, t.cField018 = cField018, t.cField019 = cField019, t.cField020 = cField020, t.cField021 = cField021, t.cField022 = cField022, t.cField023 = cField023, t.cField024 = cField024, t.cField025 = cField025, t.cField026 = cField026, t.cField027 = cField027, t.cField028 = cField028, t.cField029 = cField029, t.cField030 = cField030, t.cField031 = cField031, t.cField032 = cField032, t.cField033 = cField033, t.cField034 = cField034, t.cField035 = cField035, t.cField036 = cField036, t.cField037 = cField037, t.cField038 = cField038, t.cField039 = cField039, t.cField040 = cField040, t.cField041 = cField041, t.cField042 = cField042, t.cField043 = cField043, t.cField044 = cField044, t.cField045 = cField045, t.cField046 = cField046, t.cField047 = cField047, t.cField048 = cField048, t.cField049 = cField049, t.cField050 = cField050, t.cField051 = cField051, t.cField052 = cField052, t.cField053 = cField053, t.cField054 = cField054, t.cField055 = cField055, t.cField056 = cField056, t.cField057 = cField057, t.cField058 = cField058, t.cField059 = cField059, t.cField060 = cField060, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointExStringUID = nPointExStringUID;
END$$
CREATE PROCEDURE spl_PointReadings_DELETE(IN nPointReadingUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointReadings t WHERE t.nPointReadingUID = nPointReadingUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointReadings t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointReadingUID = nPointReadingUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointReadings_INSERT(IN nPointUID CHAR(36), IN nAssetUID CHAR(36), IN nReadingUnitUID CHAR(36), IN nReadingFormatUID CHAR(36), IN tReadingDateTime DATETIME(3), IN nReadingOrdinal INT, IN nReading DOUBLE, IN cReadingUnit VARCHAR(50), IN cReadingLabel VARCHAR(50), IN cReadingType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointReadingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointReadingUID = UUID();
INSERT INTO PointReadings (nPointReadingUID, nPointUID, nAssetUID, nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointReadingUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), nReadingUnitUID, nReadingFormatUID, tReadingDateTime, nReadingOrdinal, nReading, cReadingUnit, cReadingLabel, cReadingType, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointReadings_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointReadings t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointReadings_RETRIEVE(IN nPointReadingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointReadings t WHERE t.nPointReadingUID = nPointReadingUID;
END$$
CREATE PROCEDURE spl_PointReadings_UPDATE(IN nPointReadingUID CHAR(36), IN nPointUID CHAR(36), IN nAssetUID CHAR(36), IN nReadingUnitUID CHAR(36), IN nReadingFormatUID CHAR(36), IN tReadingDateTime DATETIME(3), IN nReadingOrdinal INT, IN nReading DOUBLE, IN cReadingUnit VARCHAR(50), IN cReadingLabel VARCHAR(50), IN cReadingType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointReadings t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.nReadingUnitUID = nReadingUnitUID, t.nReadingFormatUID = nReadingFormatUID, t.tReadingDateTime = tReadingDateTime, t.nReadingOrdinal = nReadingOrdinal, t.nReading = nReading, t.cReadingUnit = cReadingUnit, t.cReadingLabel = cReadingLabel, t.cReadingType = cReadingType, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointReadingUID = nPointReadingUID;
END$$
CREATE PROCEDURE spl_Users_UPDATE(IN nUserUID CHAR(36), IN nManagerUID CHAR(36), IN cFirstName VARCHAR(50), IN cLastName VARCHAR(50), IN cInitials VARCHAR(50), IN cEmail1 VARCHAR(100), IN cEmail2 VARCHAR(100), IN cPhone1 VARCHAR(50), IN cPhone2 VARCHAR(50), IN cUsername VARCHAR(50), IN cPassword VARCHAR(100), IN cEmployeeNumber VARCHAR(50), IN cTechStampNumber VARCHAR(50), IN cPayGrade VARCHAR(50), IN tLastLogin DATETIME(3), IN lInspectionRate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Users t SET t.nManagerUID = nManagerUID, t.cFirstName = cFirstName, t.cLastName = cLastName, t.cInitials = cInitials, t.cEmail1 = cEmail1, t.cEmail2 = cEmail2, t.cPhone1 = cPhone1, t.cPhone2 = cPhone2, t.cUsername = IFNULL(cUsername, t.cUsername), t.cPassword = IFNULL(cPassword, t.cPassword), t.cEmployeeNumber = cEmployeeNumber, t.cTechStampNumber = cTechStampNumber, t.cPayGrade = cPayGrade, t.tLastLogin = tLastLogin, t.lInspectionRate = IFNULL(lInspectionRate, t.lInspectionRate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nUserUID = nUserUID;
END$$
CREATE PROCEDURE spl_ExDef_GetExtendedDataDefinitions(IN `Type` VARCHAR(128), IN IncludeHidden INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nExDefUID, CAST(NULL AS CHAR(50)) AS cExType, CAST(NULL AS CHAR(50)) AS cExName, CAST(NULL AS CHAR(50)) AS cDisplayName, CAST(NULL AS CHAR(50)) AS cMode, CAST(NULL AS CHAR(50)) AS cDataType, CAST(NULL AS SIGNED) AS nDataType, CAST(NULL AS SIGNED) AS nOrder, CAST(NULL AS SIGNED) AS lVisible, CAST(NULL AS SIGNED) AS lActive, CAST(NULL AS SIGNED) AS lDeleted, CAST(NULL AS SIGNED) AS lApproved, CAST(NULL AS SIGNED) AS lAdded, CAST(NULL AS CHAR(36)) AS nAddFacilityUID, CAST(NULL AS CHAR(36)) AS nAddUserUID, CAST(NULL AS DATETIME(3)) AS tAddTime, CAST(NULL AS CHAR(36)) AS nUpdateFacilityUID, CAST(NULL AS CHAR(36)) AS nUpdateUserUID, CAST(NULL AS DATETIME(3)) AS tUpdateTime, CAST(NULL AS DATETIME(3)) AS tMobileTime, CAST(NULL AS DATETIME(3)) AS tSystemUpdateTime, CAST(NULL AS CHAR(36)) AS nImportUID FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_Facility_Relationship_List(IN nFacilityUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nFacilityUID, CAST(NULL AS CHAR(100)) AS cFacilityName FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_Asset_Relationship_List(IN nAssetUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nAssetUID, CAST(NULL AS CHAR(100)) AS cBarcode FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_Validations_DELETE(IN nValidationUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Validations t WHERE t.nValidationUID = nValidationUID) THEN SET retMsg = 2;
ELSE
  UPDATE Validations t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nValidationUID = nValidationUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Validations_INSERT(IN cFormName VARCHAR(50), IN cControlName VARCHAR(50), IN cProperty VARCHAR(50), IN cFunctionName VARCHAR(50), IN cFocusControl VARCHAR(50), IN nOrder INT, IN cMessage LONGTEXT, IN cCode LONGTEXT, IN cMode VARCHAR(50), IN lPromptType INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nValidationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nValidationUID = UUID();
INSERT INTO Validations (nValidationUID, cFormName, cControlName, cProperty, cFunctionName, cFocusControl, nOrder, cMessage, cCode, cMode, lPromptType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nValidationUID, IFNULL(cFormName, ''), IFNULL(cControlName, ''), cProperty, IFNULL(cFunctionName, ''), cFocusControl, IFNULL(nOrder, 0), cMessage, IFNULL(cCode, ''), IFNULL(cMode, ''), lPromptType, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Validations_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Validations t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Validations_RETRIEVE(IN nValidationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Validations t WHERE t.nValidationUID = nValidationUID;
END$$
CREATE PROCEDURE spl_Validations_UPDATE(IN nValidationUID CHAR(36), IN cFormName VARCHAR(50), IN cControlName VARCHAR(50), IN cProperty VARCHAR(50), IN cFunctionName VARCHAR(50), IN cFocusControl VARCHAR(50), IN nOrder INT, IN cMessage LONGTEXT, IN cCode LONGTEXT, IN cMode VARCHAR(50), IN lPromptType INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Validations t SET t.cFormName = IFNULL(cFormName, t.cFormName), t.cControlName = IFNULL(cControlName, t.cControlName), t.cProperty = cProperty, t.cFunctionName = IFNULL(cFunctionName, t.cFunctionName), t.cFocusControl = cFocusControl, t.nOrder = IFNULL(nOrder, t.nOrder), t.cMessage = cMessage, t.cCode = IFNULL(cCode, t.cCode), t.cMode = IFNULL(cMode, t.cMode), t.lPromptType = lPromptType, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nValidationUID = nValidationUID;
END$$
CREATE PROCEDURE spl_Workstations_DELETE(IN nWorkstationUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Workstations t WHERE t.nWorkstationUID = nWorkstationUID) THEN SET retMsg = 2;
ELSE
  UPDATE Workstations t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nWorkstationUID = nWorkstationUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Workstations_INSERT(IN cWorkstationName VARCHAR(50), IN cWorkstationId VARCHAR(50), IN cUserName VARCHAR(50), IN cMobileId VARCHAR(5), IN cRemoteServer VARCHAR(100), IN cMode VARCHAR(20), IN tLoginDate DATETIME(3), IN tLastLogin DATETIME(3), IN tMobileLoginDate DATETIME(3), IN tCheckoutDate DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nWorkstationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nWorkstationUID = UUID();
INSERT INTO Workstations (nWorkstationUID, cWorkstationName, cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nWorkstationUID, IFNULL(cWorkstationName, ''), cWorkstationId, cUserName, cMobileId, cRemoteServer, cMode, tLoginDate, tLastLogin, tMobileLoginDate, tCheckoutDate, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Workstations_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Workstations t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Workstations_RETRIEVE(IN nWorkstationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Workstations t WHERE t.nWorkstationUID = nWorkstationUID;
END$$
CREATE PROCEDURE spl_Workstations_UPDATE(IN nWorkstationUID CHAR(36), IN cWorkstationName VARCHAR(50), IN cWorkstationId VARCHAR(50), IN cUserName VARCHAR(50), IN cMobileId VARCHAR(5), IN cRemoteServer VARCHAR(100), IN cMode VARCHAR(20), IN tLoginDate DATETIME(3), IN tLastLogin DATETIME(3), IN tMobileLoginDate DATETIME(3), IN tCheckoutDate DATETIME(3), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Workstations t SET t.cWorkstationName = IFNULL(cWorkstationName, t.cWorkstationName), t.cWorkstationId = cWorkstationId, t.cUserName = cUserName, t.cMobileId = cMobileId, t.cRemoteServer = cRemoteServer, t.cMode = cMode, t.tLoginDate = tLoginDate, t.tLastLogin = tLastLogin, t.tMobileLoginDate = tMobileLoginDate, t.tCheckoutDate = tCheckoutDate, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nWorkstationUID = nWorkstationUID;
END$$
CREATE PROCEDURE spl_FindScreens_GetSearchCriteria(IN cContext LONGTEXT, IN nUserUID CHAR(36), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN cMode VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nContextElementUID, CAST(NULL AS CHAR) AS cValue, CAST(NULL AS CHAR(50)) AS cDefaultLabel, CAST(NULL AS CHAR(50)) AS cForm_ContextElement, CAST(NULL AS CHAR(50)) AS cControl_ContextElement, CAST(NULL AS CHAR(50)) AS cFormat, CAST(NULL AS SIGNED) AS nStyle, CAST(NULL AS SIGNED) AS nTextAlign, CAST(NULL AS CHAR(50)) AS cForm_UserPreference, CAST(NULL AS CHAR(50)) AS cControl_UserPreference, CAST(NULL AS CHAR(50)) AS SearchValue, CAST(NULL AS SIGNED) AS StartsWith, CAST(NULL AS SIGNED) AS Exact, CAST(NULL AS SIGNED) AS nOrder FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetActiveContextElementsForContext(IN cContext VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nContextElementUID, CAST(NULL AS CHAR(50)) AS cProperty, CAST(NULL AS CHAR) AS cValue, CAST(NULL AS CHAR(50)) AS cFormat, CAST(NULL AS SIGNED) AS nStyle, CAST(NULL AS SIGNED) AS nTextAlign, CAST(NULL AS CHAR(36)) AS nContextElementLinkUID, CAST(NULL AS SIGNED) AS lDefault, CAST(NULL AS SIGNED) AS nOrder FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_DataTool_SetSelected(IN tableName VARCHAR(128), IN md5 VARCHAR(32), IN uid CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_Find_Deleted(IN EndDate DATETIME(3), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_Find_Duplicates(OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_Find_DataToolLogs(IN StartDate DATETIME(3), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_DataToolDeleteTempData(OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_Facilities_GetFacilitiesForUser(IN nUserUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nFacilityUID, CAST(NULL AS CHAR(100)) AS cFacilityName FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetComboDataValues(IN `Table` VARCHAR(250), IN `Column` VARCHAR(250), IN FacilityUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(50)) AS cText FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_PointStandards_INSERT(IN nPointUID CHAR(36), IN nAssetUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointStandardUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointStandardUID = UUID();
INSERT INTO PointStandards (nPointStandardUID, nPointUID, nAssetUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointStandardUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointStandards_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointStandards t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointStandards_RETRIEVE(IN nPointStandardUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointStandards t WHERE t.nPointStandardUID = nPointStandardUID;
END$$
CREATE PROCEDURE spl_PointStandards_UPDATE(IN nPointStandardUID CHAR(36), IN nPointUID CHAR(36), IN nAssetUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointStandards t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointStandardUID = nPointStandardUID;
END$$
CREATE PROCEDURE spl_PointStatistics_DELETE(IN nPointStatisticUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointStatistics t WHERE t.nPointStatisticUID = nPointStatisticUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointStatistics t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointStatisticUID = nPointStatisticUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointStatistics_INSERT(IN nPointUID CHAR(36), IN nMinimumUUTUnitUID CHAR(36), IN nMinimumUUTFormatUID CHAR(36), IN nMaximumUUTUnitUID CHAR(36), IN nMaximumUUTFormatUID CHAR(36), IN nMinimumReferenceUnitUID CHAR(36), IN nMinimumReferenceFormatUID CHAR(36), IN nMaximumReferenceUnitUID CHAR(36), IN nMaximumReferenceFormatUID CHAR(36), IN nUUTStandardDeviationUnitUID CHAR(36), IN nUUTStandardDeviationFormatUID CHAR(36), IN nUUTRawStandardDeviationUnitUID CHAR(36), IN nUUTRawStandardDeviationFormatUID CHAR(36), IN nReferenceStandardDeviationUnitUID CHAR(36), IN nReferenceStandardDeviationFormatUID CHAR(36), IN nReference2StandardDeviationUnitUID CHAR(36), IN nReference2StandardDeviationFormatUID CHAR(36), IN nReferenceRawStandardDeviationUnitUID CHAR(36), IN nReferenceRawStandardDeviationFormatUID CHAR(36), IN nReferenceRaw2StandardDeviationUnitUID CHAR(36), IN nReferenceRaw2StandardDeviationFormatUID CHAR(36), IN nSampleRateUnitUID CHAR(36), IN nSampleRateFormatUID CHAR(36), IN nMinimumUUT DOUBLE, IN nMaximumUUT DOUBLE, IN nMinimumReference DOUBLE, IN nMaximumReference DOUBLE, IN nUUTStandardDeviation DOUBLE, IN nUUTRawStandardDeviation DOUBLE, IN nReferenceStandardDeviation DOUBLE, IN nReference2StandardDeviation DOUBLE, IN nReferenceRawStandardDeviation DOUBLE, IN nReferenceRaw2StandardDeviation DOUBLE, IN nNumberOfSamplesReference INT, IN nNumberOfSamplesUUT INT, IN nNumberOfSamplesDiscarded INT, IN nSampleRate DOUBLE, IN nChiSquared DOUBLE, IN lNoisy INT, IN lReliable INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointStatisticUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointStatisticUID = UUID();
INSERT INTO PointStatistics (nPointStatisticUID, nPointUID, nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, nNumberOfSamplesUUT, nNumberOfSamplesDiscarded, nSampleRate, nChiSquared, lNoisy, lReliable, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointStatisticUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nMinimumUUTUnitUID, nMinimumUUTFormatUID, nMaximumUUTUnitUID, nMaximumUUTFormatUID, nMinimumReferenceUnitUID, nMinimumReferenceFormatUID, nMaximumReferenceUnitUID, nMaximumReferenceFormatUID, nUUTStandardDeviationUnitUID, nUUTStandardDeviationFormatUID, nUUTRawStandardDeviationUnitUID, nUUTRawStandardDeviationFormatUID, nReferenceStandardDeviationUnitUID, nReferenceStandardDeviationFormatUID, nReference2StandardDeviationUnitUID, nReference2StandardDeviationFormatUID, nReferenceRawStandardDeviationUnitUID, nReferenceRawStandardDeviationFormatUID, nReferenceRaw2StandardDeviationUnitUID, nReferenceRaw2StandardDeviationFormatUID, nSampleRateUnitUID, nSampleRateFormatUID, nMinimumUUT, nMaximumUUT, nMinimumReference, nMaximumReference, nUUTStandardDeviation, nUUTRawStandardDeviation, nReferenceStandardDeviation, nReference2StandardDeviation, nReferenceRawStandardDeviation, nReferenceRaw2StandardDeviation, nNumberOfSamplesReference, IFNULL(nNumberOfSamplesUUT, 0), IFNULL(nNumberOfSamplesDiscarded, 0), nSampleRate, nChiSquared, IFNULL(lNoisy, 0), IFNULL(lReliable, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointStatistics_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointStatistics t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointStatistics_RETRIEVE(IN nPointStatisticUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointStatistics t WHERE t.nPointStatisticUID = nPointStatisticUID;
END$$
CREATE PROCEDURE spl_PointStatistics_UPDATE(IN nPointStatisticUID CHAR(36), IN nPointUID CHAR(36), IN nMinimumUUTUnitUID CHAR(36), IN nMinimumUUTFormatUID CHAR(36), IN nMaximumUUTUnitUID CHAR(36), IN nMaximumUUTFormatUID CHAR(36), IN nMinimumReferenceUnitUID CHAR(36), IN nMinimumReferenceFormatUID CHAR(36), IN nMaximumReferenceUnitUID CHAR(36), IN nMaximumReferenceFormatUID CHAR(36), IN nUUTStandardDeviationUnitUID CHAR(36), IN nUUTStandardDeviationFormatUID CHAR(36), IN nUUTRawStandardDeviationUnitUID CHAR(36), IN nUUTRawStandardDeviationFormatUID CHAR(36), IN nReferenceStandardDeviationUnitUID CHAR(36), IN nReferenceStandardDeviationFormatUID CHAR(36), IN nReference2StandardDeviationUnitUID CHAR(36), IN nReference2StandardDeviationFormatUID CHAR(36), IN nReferenceRawStandardDeviationUnitUID CHAR(36), IN nReferenceRawStandardDeviationFormatUID CHAR(36), IN nReferenceRaw2StandardDeviationUnitUID CHAR(36), IN nReferenceRaw2StandardDeviationFormatUID CHAR(36), IN nSampleRateUnitUID CHAR(36), IN nSampleRateFormatUID CHAR(36), IN nMinimumUUT DOUBLE, IN nMaximumUUT DOUBLE, IN nMinimumReference DOUBLE, IN nMaximumReference DOUBLE, IN nUUTStandardDeviation DOUBLE, IN nUUTRawStandardDeviation DOUBLE, IN nReferenceStandardDeviation DOUBLE, IN nReference2StandardDeviation DOUBLE, IN nReferenceRawStandardDeviation DOUBLE, IN nReferenceRaw2StandardDeviation DOUBLE, IN nNumberOfSamplesReference INT, IN nNumberOfSamplesUUT INT, IN nNumberOfSamplesDiscarded INT, IN nSampleRate DOUBLE, IN nChiSquared DOUBLE, IN lNoisy INT, IN lReliable INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointStatistics t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.nMinimumUUTUnitUID = nMinimumUUTUnitUID, t.nMinimumUUTFormatUID = nMinimumUUTFormatUID, t.nMaximumUUTUnitUID = nMaximumUUTUnitUID, t.nMaximumUUTFormatUID = nMaximumUUTFormatUID, t.nMinimumReferenceUnitUID = nMinimumReferenceUnitUID, t.nMinimumReferenceFormatUID = nMinimumReferenceFormatUID, t.nMaximumReferenceUnitUID = nMaximumReferenceUnitUID, t.nMaximumReferenceFormatUID = nMaximumReferenceFormatUID, t.nUUTStandardDeviationUnitUID = nUUTStandardDeviationUnitUID, t.nUUTStandardDeviationFormatUID = nUUTStandardDeviationFormatUID, t.nUUTRawStandardDeviationUnitUID = nUUTRawStandardDeviationUnitUID, t.nUUTRawStandardDeviationFormatUID = nUUTRawStandardDeviationFormatUID, t.nReferenceStandardDeviationUnitUID = nReferenceStandardDeviationUnitUID, t.nReferenceStandardDeviationFormatUID = nReferenceStandardDeviationFormatUID, t.nReference2StandardDeviationUnitUID = nReference2StandardDeviationUnitUID, t.nReference2StandardDeviationFormatUID = nReference2StandardDeviationFormatUID, t.nReferenceRawStandardDeviationUnitUID = nReferenceRawStandardDeviationUnitUID, t.nReferenceRawStandardDeviationFormatUID = nReferenceRawStandardDeviationFormatUID, t.nReferenceRaw2StandardDeviationUnitUID = nReferenceRaw2StandardDeviationUnitUID, t.nReferenceRaw2StandardDeviationFormatUID = nReferenceRaw2StandardDeviationFormatUID, t.nSampleRateUnitUID = nSampleRateUnitUID, t.nSampleRateFormatUID = nSampleRateFormatUID, t.nMinimumUUT = nMinimumUUT, t.nMaximumUUT = nMaximumUUT, t.nMinimumReference = nMinimumReference, t.nMaximumReference = nMaximumReference, t.nUUTStandardDeviation = nUUTStandardDeviation, t.nUUTRawStandardDeviation = nUUTRawStandardDeviation, t.nReferenceStandardDeviation = nReferenceStandardDeviation, t.nReference2StandardDeviation = nReference2StandardDeviation, t.nReferenceRawStandardDeviation = nReferenceRawStandardDeviation, t.nReferenceRaw2StandardDeviation = nReferenceRaw2StandardDeviation, t.nNumberOfSamplesReference = nNumberOfSamplesReference, t.nNumberOfSamplesUUT = IFNULL(nNumberOfSamplesUUT, t.nNumberOfSamplesUUT), t.nNumberOfSamplesDiscarded = IFNULL(nNumberOfSamplesDiscarded, t.nNumberOfSamplesDiscarded), t.nSampleRate = nSampleRate, t.nChiSquared = nChiSquared, t.lNoisy = IFNULL(lNoisy, t.lNoisy), t.lReliable = IFNULL(lReliable, t.lReliable), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointStatisticUID = nPointStatisticUID;
END$$
CREATE PROCEDURE spl_PointTolerances_DELETE(IN nPointToleranceUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointTolerances t WHERE t.nPointToleranceUID = nPointToleranceUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointTolerances t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointToleranceUID = nPointToleranceUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AssetLog_UPDATE(IN nAssetLogUID CHAR(36), IN nAssetUID CHAR(36), IN cPhysicalLocation VARCHAR(50), IN cDisposition VARCHAR(50), IN cChangedBy VARCHAR(50), IN cChangeNotes VARCHAR(200), IN cBarcode VARCHAR(100), IN cID VARCHAR(100), IN tNextMaintDate DATETIME(3), IN tLogDate DATETIME(3), IN lAssetActive INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AssetLog t SET t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.cPhysicalLocation = cPhysicalLocation, t.cDisposition = cDisposition, t.cChangedBy = IFNULL(cChangedBy, t.cChangedBy), t.cChangeNotes = cChangeNotes, t.cBarcode = cBarcode, t.cID = cID, t.tNextMaintDate = tNextMaintDate, t.tLogDate = IFNULL(tLogDate, t.tLogDate), t.lAssetActive = lAssetActive, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAssetLogUID = nAssetLogUID;
END$$
CREATE PROCEDURE spl_AssetServices_DELETE(IN nAssetServiceUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AssetServices t WHERE t.nAssetServiceUID = nAssetServiceUID) THEN SET retMsg = 2;
ELSE
  UPDATE AssetServices t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAssetServiceUID = nAssetServiceUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AssetServices_INSERT(IN nAssetUID CHAR(36), IN nServiceTypeUID CHAR(36), IN tMaintDate DATETIME(3), IN tNextMaintDate DATETIME(3), IN cInterval VARCHAR(50), IN cIntervalUOM VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAssetServiceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAssetServiceUID = UUID();
INSERT INTO AssetServices (nAssetServiceUID, nAssetUID, nServiceTypeUID, tMaintDate, tNextMaintDate, cInterval, cIntervalUOM, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAssetServiceUID, IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nServiceTypeUID, '00000000-0000-0000-0000-000000000000'), tMaintDate, tNextMaintDate, cInterval, cIntervalUOM, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AssetServices_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetServices t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AssetServices_RETRIEVE(IN nAssetServiceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetServices t WHERE t.nAssetServiceUID = nAssetServiceUID;
END$$
CREATE PROCEDURE spl_AssetServices_UPDATE(IN nAssetServiceUID CHAR(36), IN nAssetUID CHAR(36), IN nServiceTypeUID CHAR(36), IN tMaintDate DATETIME(3), IN tNextMaintDate DATETIME(3), IN cInterval VARCHAR(50), IN cIntervalUOM VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AssetServices t SET t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.nServiceTypeUID = IFNULL(nServiceTypeUID, t.nServiceTypeUID), t.tMaintDate = tMaintDate, t.tNextMaintDate = tNextMaintDate, t.cInterval = cInterval, t.cIntervalUOM = cIntervalUOM, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAssetServiceUID = nAssetServiceUID;
END$$
CREATE PROCEDURE spl_AuditLink_DELETE(IN nAuditLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AuditLink t WHERE t.nAuditLinkUID = nAuditLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE AuditLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAuditLinkUID = nAuditLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AuditLink_INSERT(IN cColumnName VARCHAR(50), IN cTableName VARCHAR(50), IN cReturnValue VARCHAR(50), IN mCustomSelect LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAuditLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAuditLinkUID = UUID();
INSERT INTO AuditLink (nAuditLinkUID, cColumnName, cTableName, cReturnValue, mCustomSelect, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAuditLinkUID, IFNULL(cColumnName, ''), IFNULL(cTableName, ''), IFNULL(cReturnValue, ''), mCustomSelect, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AuditLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AuditLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AuditLink_RETRIEVE(IN nAuditLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AuditLink t WHERE t.nAuditLinkUID = nAuditLinkUID;
END$$
CREATE PROCEDURE spl_AuditLink_UPDATE(IN nAuditLinkUID CHAR(36), IN cColumnName VARCHAR(50), IN cTableName VARCHAR(50), IN cReturnValue VARCHAR(50), IN mCustomSelect LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AuditLink t SET t.cColumnName = IFNULL(cColumnName, t.cColumnName), t.cTableName = IFNULL(cTableName, t.cTableName), t.cReturnValue = IFNULL(cReturnValue, t.cReturnValue), t.mCustomSelect = mCustomSelect, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAuditLinkUID = nAuditLinkUID;
END$$
CREATE PROCEDURE spl_AvailableComboData_DELETE(IN nAvailableComboDataUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AvailableComboData t WHERE t.nAvailableComboDataUID = nAvailableComboDataUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM ComboData r WHERE r.nAvailableComboDataUID = nAvailableComboDataUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE AvailableComboData t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAvailableComboDataUID = nAvailableComboDataUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AvailableComboData_INSERT(IN cText VARCHAR(50), IN cItemData VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAvailableComboDataUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAvailableComboDataUID = UUID();
INSERT INTO AvailableComboData (nAvailableComboDataUID, cText, cItemData, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAvailableComboDataUID, IFNULL(cText, ''), cItemData, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AvailableComboData_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AvailableComboData t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AvailableComboData_RETRIEVE(IN nAvailableComboDataUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AvailableComboData t WHERE t.nAvailableComboDataUID = nAvailableComboDataUID;
END$$
CREATE PROCEDURE spl_AvailableComboData_UPDATE(IN nAvailableComboDataUID CHAR(36), IN cText VARCHAR(50), IN cItemData VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AvailableComboData t SET t.cText = IFNULL(cText, t.cText), t.cItemData = cItemData, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAvailableComboDataUID = nAvailableComboDataUID;
END$$
CREATE PROCEDURE spl_AvailableConfigTableColumns_DELETE(IN nAvailableConfigTableColumnUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AvailableConfigTableColumns t WHERE t.nAvailableConfigTableColumnUID = nAvailableConfigTableColumnUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM ConfigTableColumns r WHERE r.nAvailableConfigTableColumnUID = nAvailableConfigTableColumnUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE AvailableConfigTableColumns t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAvailableConfigTableColumnUID = nAvailableConfigTableColumnUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AvailableConfigTableColumns_INSERT(IN nConfigTableUID CHAR(36), IN nUCIDataUID CHAR(36), IN cTableColumnName VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAvailableConfigTableColumnUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAvailableConfigTableColumnUID = UUID();
INSERT INTO AvailableConfigTableColumns (nAvailableConfigTableColumnUID, nConfigTableUID, nUCIDataUID, cTableColumnName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAvailableConfigTableColumnUID, IFNULL(nConfigTableUID, '00000000-0000-0000-0000-000000000000'), nUCIDataUID, IFNULL(cTableColumnName, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AvailableConfigTableColumns_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AvailableConfigTableColumns t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AvailableConfigTableColumns_RETRIEVE(IN nAvailableConfigTableColumnUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AvailableConfigTableColumns t WHERE t.nAvailableConfigTableColumnUID = nAvailableConfigTableColumnUID;
END$$
CREATE PROCEDURE spl_Servers_INSERT(IN nServerNumber DECIMAL(18,0), IN cServerName VARCHAR(100), IN cStatus VARCHAR(50), IN cExportAction VARCHAR(50), IN cExportLocation VARCHAR(200), IN cExportUserName VARCHAR(50), IN cExportPassword VARCHAR(50), IN cReferenceNumber VARCHAR(50), IN nInterval INT, IN tLastProcessed DATETIME(3), IN tNextScheduled DATETIME(3), IN mNotes LONGTEXT, IN mProductCodes LONGTEXT, IN cCompanyName VARCHAR(255), IN cContactName VARCHAR(128), IN cTelephone VARCHAR(50), IN cMailingAddress VARCHAR(255), IN cCountry VARCHAR(255), IN cZip VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nServerUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nServerUID = UUID();
INSERT INTO Servers (nServerUID, nServerNumber, cServerName, cStatus, cExportAction, cExportLocation, cExportUserName, cExportPassword, cReferenceNumber, nInterval, tLastProcessed, tNextScheduled, mNotes, mProductCodes, cCompanyName, cContactName, cTelephone, cMailingAddress, cCountry, cZip, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nServerUID, IFNULL(nServerNumber, 0), IFNULL(cServerName, ''), cStatus, cExportAction, cExportLocation, cExportUserName, cExportPassword, cReferenceNumber, nInterval, tLastProcessed, tNextScheduled, mNotes, mProductCodes, IFNULL(cCompanyName, ''), IFNULL(cContactName, ''), IFNULL(cTelephone, ''), IFNULL(cMailingAddress, ''), IFNULL(cCountry, ''), IFNULL(cZip, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Servers_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Servers t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Servers_RETRIEVE(IN nServerUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Servers t WHERE t.nServerUID = nServerUID;
END$$
CREATE PROCEDURE spl_CallSheetFiles_DELETE(IN nCallSheetFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetFiles t WHERE t.nCallSheetFileUID = nCallSheetFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetFileUID = nCallSheetFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetFiles_INSERT(IN nCallSheetUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lCert INT, IN lCertCurrent INT, IN lCertExport INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetFileUID = UUID();
INSERT INTO CallSheetFiles (nCallSheetFileUID, nCallSheetUID, nFileUID, lPrivate, lCert, lCertCurrent, lCertExport, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetFileUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lCert, 0), IFNULL(lCertCurrent, 0), IFNULL(lCertExport, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetFiles_RETRIEVE(IN nCallSheetFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetFiles t WHERE t.nCallSheetFileUID = nCallSheetFileUID;
END$$
CREATE PROCEDURE spl_CallSheetFiles_UPDATE(IN nCallSheetFileUID CHAR(36), IN nCallSheetUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lCert INT, IN lCertCurrent INT, IN lCertExport INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetFiles t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lCert = IFNULL(lCert, t.lCert), t.lCertCurrent = IFNULL(lCertCurrent, t.lCertCurrent), t.lCertExport = IFNULL(lCertExport, t.lCertExport), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetFileUID = nCallSheetFileUID;
END$$
CREATE PROCEDURE spl_AssetFiles_DELETE(IN nAssetFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AssetFiles t WHERE t.nAssetFileUID = nAssetFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE AssetFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAssetFileUID = nAssetFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AssetFiles_UPDATE(IN nAssetFileUID CHAR(36), IN nAssetUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AssetFiles t SET t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAssetFileUID = nAssetFileUID;
END$$
CREATE PROCEDURE spl_AssetFiles_INSERT(IN nAssetUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAssetFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAssetFileUID = UUID();
INSERT INTO AssetFiles (nAssetFileUID, nAssetUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAssetFileUID, IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AssetFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AssetFiles_RETRIEVE(IN nAssetFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetFiles t WHERE t.nAssetFileUID = nAssetFileUID;
END$$
CREATE PROCEDURE InsertPoint(IN nPointUID CHAR(36), IN nCallSheetResultUID CHAR(36), IN nManualTemplateRowUID CHAR(36), IN nUUTUnitUID CHAR(36), IN nUUTFormatUID CHAR(36), IN nReferenceUnitUID CHAR(36), IN nReferenceFormatUID CHAR(36), IN nCardinalPointUnitUID CHAR(36), IN nCardinalPointFormatUID CHAR(36), IN nCorrectionUnitUID CHAR(36), IN nCorrectionFormatUID CHAR(36), IN nUUTRangeUnitUID CHAR(36), IN nUUTRangeFormatUID CHAR(36), IN nSystemAccuracyUnitUID CHAR(36), IN nSystemAccuracyFormatUID CHAR(36), IN nTemplateItemUID CHAR(36), IN nPointOrdinal INT, IN tPointDateTime DATETIME(3), IN cPointLabel VARCHAR(150), IN cPointStatusFlags VARCHAR(50), IN cPointPassFailStatus VARCHAR(50), IN cFunctionSelectCode VARCHAR(50), IN nUUT DOUBLE, IN nReference DOUBLE, IN nCardinalPoint DOUBLE, IN nCorrection DOUBLE, IN cPointDescription VARCHAR(300), IN cRemarks VARCHAR(300), IN cOverrideRemarks VARCHAR(300), IN cDesignation VARCHAR(10), IN cTagId VARCHAR(50), IN nUUTRange DOUBLE, IN nSetTime DOUBLE, IN cCondition VARCHAR(50), IN nSystemAccuracy DOUBLE, IN nClaim DECIMAL(18,0), IN lAccredited INT, IN lPrinted INT, IN lUUTIsFixed INT, IN lOverride INT, IN lHeader INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO Points (nPointUID, nCallSheetResultUID, nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, lAccredited, lPrinted, lUUTIsFixed, lOverride, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nCallSheetResultUID, '00000000-0000-0000-0000-000000000000'), nManualTemplateRowUID, nUUTUnitUID, nUUTFormatUID, nReferenceUnitUID, nReferenceFormatUID, nCardinalPointUnitUID, nCardinalPointFormatUID, nCorrectionUnitUID, nCorrectionFormatUID, nUUTRangeUnitUID, nUUTRangeFormatUID, nSystemAccuracyUnitUID, nSystemAccuracyFormatUID, nTemplateItemUID, nPointOrdinal, tPointDateTime, cPointLabel, cPointStatusFlags, cPointPassFailStatus, cFunctionSelectCode, nUUT, nReference, nCardinalPoint, nCorrection, cPointDescription, cRemarks, cOverrideRemarks, cDesignation, cTagId, nUUTRange, nSetTime, cCondition, nSystemAccuracy, nClaim, IFNULL(lAccredited, 0), IFNULL(lPrinted, 0), IFNULL(lUUTIsFixed, 0), IFNULL(lOverride, 0), IFNULL(lHeader, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_SecurityGroupMembers_RETRIEVE(IN nSecurityGroupMemberUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SecurityGroupMembers t WHERE t.nSecurityGroupMemberUID = nSecurityGroupMemberUID;
END$$
CREATE PROCEDURE spl_SecurityGroupMembers_UPDATE(IN nSecurityGroupMemberUID CHAR(36), IN nSecurityGroupUID CHAR(36), IN nUserUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE SecurityGroupMembers t SET t.nSecurityGroupUID = IFNULL(nSecurityGroupUID, t.nSecurityGroupUID), t.nUserUID = IFNULL(nUserUID, t.nUserUID), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nSecurityGroupMemberUID = nSecurityGroupMemberUID;
END$$
CREATE PROCEDURE spl_SecurityGroups_DELETE(IN nSecurityGroupUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM SecurityGroups t WHERE t.nSecurityGroupUID = nSecurityGroupUID) THEN SET retMsg = 2;
ELSE
  UPDATE SecurityGroups t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nSecurityGroupUID = nSecurityGroupUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_SecurityGroups_INSERT(IN cGroupName VARCHAR(50), IN lSystemGroup INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nSecurityGroupUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nSecurityGroupUID = UUID();
INSERT INTO SecurityGroups (nSecurityGroupUID, cGroupName, lSystemGroup, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nSecurityGroupUID, cGroupName, IFNULL(lSystemGroup, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_SecurityGroups_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SecurityGroups t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_SecurityGroups_RETRIEVE(IN nSecurityGroupUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SecurityGroups t WHERE t.nSecurityGroupUID = nSecurityGroupUID;
END$$
CREATE PROCEDURE spl_SecurityGroups_UPDATE(IN nSecurityGroupUID CHAR(36), IN cGroupName VARCHAR(50), IN lSystemGroup INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE SecurityGroups t SET t.cGroupName = cGroupName, t.lSystemGroup = IFNULL(lSystemGroup, t.lSystemGroup), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nSecurityGroupUID = nSecurityGroupUID;
END$$
CREATE PROCEDURE spl_Shipments_DELETE(IN nShipmentUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Shipments t WHERE t.nShipmentUID = nShipmentUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Invoices r WHERE r.nShipmentUID = nShipmentUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Shipments t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nShipmentUID = nShipmentUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Shipments_INSERT(IN nFromUID CHAR(36), IN nToUID CHAR(36), IN nMarkForUID CHAR(36), IN nSheets INT, IN mFromAddress VARCHAR(700), IN mToAddress VARCHAR(700), IN mMarkFor VARCHAR(700), IN mNotes LONGTEXT, IN tReceivedDate DATETIME(3), IN tRequisitionDate DATETIME(3), IN tRequiredDate DATETIME(3), IN tShippedDate DATETIME(3), IN cLocation VARCHAR(50), IN cShipFromLocation VARCHAR(50), IN cShipToLocation VARCHAR(50), IN cShipmentName VARCHAR(50), IN cShipmentType VARCHAR(50), IN cAppropriationData VARCHAR(50), IN cRequisitionNumber VARCHAR(50), IN cPriority VARCHAR(50), IN cAuthority VARCHAR(50), IN cShipMode VARCHAR(50), IN cDesignator VARCHAR(50), IN cIssuedBy VARCHAR(50), IN cReceivedBy VARCHAR(50), IN cTotalContainers1 VARCHAR(50), IN cTotalContainers2 VARCHAR(50), IN cTotalContainers3 VARCHAR(50), IN cTotalContainers4 VARCHAR(50), IN cTotalContainers5 VARCHAR(50), IN cTypeContainers1 VARCHAR(50), IN cTypeContainers2 VARCHAR(50), IN cTypeContainers3 VARCHAR(50), IN cTypeContainers4 VARCHAR(50), IN cTypeContainers5 VARCHAR(50), IN cContainerDesc1 VARCHAR(50), IN cContainerDesc2 VARCHAR(50), IN cContainerDesc3 VARCHAR(50), IN cContainerDesc4 VARCHAR(50), IN cContainerDesc5 VARCHAR(50), IN cTotalWeight1 VARCHAR(50), IN cTotalWeight2 VARCHAR(50), IN cTotalWeight3 VARCHAR(50), IN cTotalWeight4 VARCHAR(50), IN cTotalWeight5 VARCHAR(50), IN cTotalCube1 VARCHAR(50), IN cTotalCube2 VARCHAR(50), IN cTotalCube3 VARCHAR(50), IN cTotalCube4 VARCHAR(50), IN cTotalCube5 VARCHAR(50), IN lShipped INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nShipmentUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nShipmentUID = UUID();
INSERT INTO Shipments (nShipmentUID, nFromUID, nToUID, nMarkForUID, nSheets, mFromAddress, mToAddress, mMarkFor, mNotes, tReceivedDate, tRequisitionDate, tRequiredDate, tShippedDate, cLocation, cShipFromLocation, cShipToLocation, cShipmentName, cShipmentType, cAppropriationData, cRequisitionNumber, cPriority, cAuthority, cShipMode, cDesignator, cIssuedBy, cReceivedBy, cTotalContainers1, cTotalContainers2, cTotalContainers3, cTotalContainers4, cTotalContainers5, cTypeContainers1, cTypeContainers2, cTypeContainers3, cTypeContainers4, cTypeContainers5, cContainerDesc1, cContainerDesc2, cContainerDesc3, cContainerDesc4, cContainerDesc5, cTotalWeight1, cTotalWeight2, cTotalWeight3, cTotalWeight4, cTotalWeight5, cTotalCube1, cTotalCube2, cTotalCube3, cTotalCube4, cTotalCube5, lShipped, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nShipmentUID, IFNULL(nFromUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nToUID, '00000000-0000-0000-0000-000000000000'), nMarkForUID, nSheets, mFromAddress, mToAddress, mMarkFor, mNotes, tReceivedDate, tRequisitionDate, tRequiredDate, tShippedDate, cLocation, cShipFromLocation, cShipToLocation, cShipmentName, cShipmentType, cAppropriationData, cRequisitionNumber, cPriority, cAuthority, cShipMode, cDesignator, cIssuedBy, cReceivedBy, cTotalContainers1, cTotalContainers2, cTotalContainers3, cTotalContainers4, cTotalContainers5, cTypeContainers1, cTypeContainers2, cTypeContainers3, cTypeContainers4, cTypeContainers5, cContainerDesc1, cContainerDesc2, cContainerDesc3, cContainerDesc4, cContainerDesc5, cTotalWeight1, cTotalWeight2, cTotalWeight3, cTotalWeight4, cTotalWeight5, cTotalCube1, cTotalCube2, cTotalCube3, cTotalCube4, cTotalCube5, IFNULL(lShipped, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Shipments_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Shipments t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Shipments_RETRIEVE(IN nShipmentUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Shipments t WHERE t.nShipmentUID = nShipmentUID;
END$$
CREATE PROCEDURE spl_AssetEx_INSERT(IN nAssetUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(100), IN cField22 VARCHAR(100), IN cField23 VARCHAR(100), IN cField24 VARCHAR(100), IN cField25 VARCHAR(100), IN cField26 VARCHAR(100), IN cField27 VARCHAR(100), IN cField28 VARCHAR(100), IN cField29 VARCHAR(100), IN cField30 VARCHAR(100), IN cField31 VARCHAR(150), IN cField32 VARCHAR(150), IN cField33 VARCHAR(150), IN cField34 VARCHAR(150), IN cField35 VARCHAR(150), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAssetExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAssetExUID = UUID();
INSERT INTO AssetEx (nAssetExUID, nAssetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, cField26, cField27, cField28, cField29, cField30, cField31, cField32, cField33, cField34, cField35, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAssetExUID, IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, cField26, cField27, cField28, cField29, cField30, cField31, cField32, cField33, cField34, cField35, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AssetEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AssetEx_RETRIEVE(IN nAssetExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetEx t WHERE t.nAssetExUID = nAssetExUID;
END$$
CREATE PROCEDURE spl_AssetEx_UPDATE(IN nAssetExUID CHAR(36), IN nAssetUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(100), IN cField22 VARCHAR(100), IN cField23 VARCHAR(100), IN cField24 VARCHAR(100), IN cField25 VARCHAR(100), IN cField26 VARCHAR(100), IN cField27 VARCHAR(100), IN cField28 VARCHAR(100), IN cField29 VARCHAR(100), IN cField30 VARCHAR(100), IN cField31 VARCHAR(150), IN cField32 VARCHAR(150), IN cField33 VARCHAR(150), IN cField34 VARCHAR(150), IN cField35 VARCHAR(150), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AssetEx t SET t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.cField11 = cField11, t.cField12 = cField12, t.cField13 = cField13, t.cField14 = cField14, t.cField15 = cField15, t.cField16 = cField16, t.cField17 = cField17, t.cField18 = cField18, t.cField19 = cField19, t.cField20 = cField20, t.cField21 = cField21, t.cField22 = cField22, t.cField23 = cField23, t.cField24 = cField24, t.cField25 = cField25, t.cField26 = cField26, t.cField27 = cField27, t.cField28 = cField28, t.cField29 = cField29, t.cField30 = cField30, t.cField31 = cField31, t.cField32 = cField32, t.cField33 = cField33, t.cField34 = cField34, t.cField35 = cField35, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.tField6 = tField6, t.tField7 = tField7, t.tField8 = tField8, t.tField9 = tField9, t.tField10 = tField10, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.mField2 = mField2, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAssetExUID = nAssetExUID;
END$$
CREATE PROCEDURE spl_AssetLog_DELETE(IN nAssetLogUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AssetLog t WHERE t.nAssetLogUID = nAssetLogUID) THEN SET retMsg = 2;
ELSE
  UPDATE AssetLog t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAssetLogUID = nAssetLogUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AssetLog_INSERT(IN nAssetUID CHAR(36), IN cPhysicalLocation VARCHAR(50), IN cDisposition VARCHAR(50), IN cChangedBy VARCHAR(50), IN cChangeNotes VARCHAR(200), IN cBarcode VARCHAR(100), IN cID VARCHAR(100), IN tNextMaintDate DATETIME(3), IN tLogDate DATETIME(3), IN lAssetActive INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAssetLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAssetLogUID = UUID();
INSERT INTO AssetLog (nAssetLogUID, nAssetUID, cPhysicalLocation, cDisposition, cChangedBy, cChangeNotes, cBarcode, cID, tNextMaintDate, tLogDate, lAssetActive, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAssetLogUID, IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), cPhysicalLocation, cDisposition, IFNULL(cChangedBy, ''), cChangeNotes, cBarcode, cID, tNextMaintDate, IFNULL(tLogDate, NOW(3)), lAssetActive, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AssetLog_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetLog t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AssetLog_RETRIEVE(IN nAssetLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AssetLog t WHERE t.nAssetLogUID = nAssetLogUID;
END$$
CREATE PROCEDURE spl_Parts_DELETE(IN nPartUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Parts t WHERE t.nPartUID = nPartUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheetPartsLink r WHERE r.nPartUID = nPartUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM EstimateItems r WHERE r.nPartUID = nPartUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM InvoiceItems r WHERE r.nPartUID = nPartUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProcedurePartDefaults r WHERE r.nPartUID = nPartUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TypePartsLink r WHERE r.nPartUID = nPartUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Parts t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPartUID = nPartUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Parts_INSERT(IN nManufacturerUID CHAR(36), IN nCategoryUID CHAR(36), IN nInventoryByUID CHAR(36), IN nStorageLabUID CHAR(36), IN cDescription VARCHAR(50), IN cPhysicalLocation VARCHAR(50), IN cSupplier VARCHAR(50), IN cStockNumber VARCHAR(50), IN cLastPurchaseAmount VARCHAR(50), IN cPartNumber VARCHAR(50), IN cLeadTime VARCHAR(50), IN cClass VARCHAR(50), IN cGroup VARCHAR(50), IN cFamily VARCHAR(50), IN cUOM VARCHAR(50), IN cCostmethod VARCHAR(50), IN cWeight VARCHAR(50), IN cShippingCode VARCHAR(50), IN nQuantityonhand DECIMAL(18,2), IN nItemCost DECIMAL(18,2), IN nForeignItemCost DECIMAL(18,2), IN nQuantityReOrder DECIMAL(18,0), IN nOrderLevel DECIMAL(18,2), IN nItemPrice DECIMAL(18,2), IN nSoldToDate DECIMAL(18,0), IN nSoldFromDate DECIMAL(18,0), IN nSoldLastYear DECIMAL(18,0), IN tLastDatePurchased DATETIME(3), IN tSellFromDate DATETIME(3), IN tActiveDate DATETIME(3), IN tInventoryDate DATETIME(3), IN lTaxable INT, IN lShippable INT, IN lNonTracked INT, IN lDiscontinued INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPartUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPartUID = UUID();
INSERT INTO Parts (nPartUID, nManufacturerUID, nCategoryUID, nInventoryByUID, nStorageLabUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber, cLastPurchaseAmount, cPartNumber, cLeadTime, cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost, nQuantityReOrder, nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate, lTaxable, lShippable, lNonTracked, lDiscontinued, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPartUID, nManufacturerUID, nCategoryUID, nInventoryByUID, nStorageLabUID, cDescription, cPhysicalLocation, cSupplier, cStockNumber, cLastPurchaseAmount, cPartNumber, cLeadTime, cClass, cGroup, cFamily, cUOM, cCostmethod, cWeight, cShippingCode, nQuantityonhand, nItemCost, nForeignItemCost, nQuantityReOrder, nOrderLevel, nItemPrice, nSoldToDate, nSoldFromDate, nSoldLastYear, tLastDatePurchased, tSellFromDate, tActiveDate, tInventoryDate, IFNULL(lTaxable, 0), IFNULL(lShippable, 0), lNonTracked, lDiscontinued, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Parts_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Parts t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Parts_RETRIEVE(IN nPartUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Parts t WHERE t.nPartUID = nPartUID;
END$$
CREATE PROCEDURE spl_Parts_UPDATE(IN nPartUID CHAR(36), IN nManufacturerUID CHAR(36), IN nCategoryUID CHAR(36), IN nInventoryByUID CHAR(36), IN nStorageLabUID CHAR(36), IN cDescription VARCHAR(50), IN cPhysicalLocation VARCHAR(50), IN cSupplier VARCHAR(50), IN cStockNumber VARCHAR(50), IN cLastPurchaseAmount VARCHAR(50), IN cPartNumber VARCHAR(50), IN cLeadTime VARCHAR(50), IN cClass VARCHAR(50), IN cGroup VARCHAR(50), IN cFamily VARCHAR(50), IN cUOM VARCHAR(50), IN cCostmethod VARCHAR(50), IN cWeight VARCHAR(50), IN cShippingCode VARCHAR(50), IN nQuantityonhand DECIMAL(18,2), IN nItemCost DECIMAL(18,2), IN nForeignItemCost DECIMAL(18,2), IN nQuantityReOrder DECIMAL(18,0), IN nOrderLevel DECIMAL(18,2), IN nItemPrice DECIMAL(18,2), IN nSoldToDate DECIMAL(18,0), IN nSoldFromDate DECIMAL(18,0), IN nSoldLastYear DECIMAL(18,0), IN tLastDatePurchased DATETIME(3), IN tSellFromDate DATETIME(3), IN tActiveDate DATETIME(3), IN tInventoryDate DATETIME(3), IN lTaxable INT, IN lShippable INT, IN lNonTracked INT, IN lDiscontinued INT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Parts t SET t.nManufacturerUID = nManufacturerUID, t.nCategoryUID = nCategoryUID, t.nInventoryByUID = nInventoryByUID, t.nStorageLabUID = nStorageLabUID, t.cDescription = cDescription, t.cPhysicalLocation = cPhysicalLocation, t.cSupplier = cSupplier, t.cStockNumber = cStockNumber, t.cLastPurchaseAmount = cLastPurchaseAmount, t.cPartNumber = cPartNumber, t.cLeadTime = cLeadTime, t.cClass = cClass, t.cGroup = cGroup, t.cFamily = cFamily, t.cUOM = cUOM, t.cCostmethod = cCostmethod, t.cWeight = cWeight, t.cShippingCode = cShippingCode, t.nQuantityonhand = nQuantityonhand, t.nItemCost = nItemCost, t.nForeignItemCost = nForeignItemCost, t.nQuantityReOrder = nQuantityReOrder, t.nOrderLevel = nOrderLevel, t.nItemPrice = nItemPrice, t.nSoldToDate = nSoldToDate, t.nSoldFromDate = nSoldFromDate, t.nSoldLastYear = nSoldLastYear, t.tLastDatePurchased = tLastDatePurchased, t.tSellFromDate = tSellFromDate, t.tActiveDate = tActiveDate, t.tInventoryDate = tInventoryDate, t.lTaxable = IFNULL(lTaxable, t.lTaxable), t.lShippable = IFNULL(lShippable, t.lShippable), t.lNonTracked = lNonTracked, t.lDiscontinued = lDiscontinued, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPartUID = nPartUID;
END$$
CREATE PROCEDURE spl_PointUncertainties_INSERT(IN nPointUID CHAR(36), IN nGuardBandLowerUnitUID CHAR(36), IN nGuardBandLowerFormatUID CHAR(36), IN nGuardBandUpperUnitUID CHAR(36), IN nGuardBandUpperFormatUID CHAR(36), IN nUncertaintyUnitUID CHAR(36), IN nUncertaintyFormatUID CHAR(36), IN nUncertaintyExpandedUnitUID CHAR(36), IN nUncertaintyExpandedFormatUID CHAR(36), IN nUncertaintyDominantUnitUID CHAR(36), IN nUncertaintyDominantFormatUID CHAR(36), IN nUncertaintyStandardUnitUID CHAR(36), IN nUncertaintyStandardFormatUID CHAR(36), IN nLowerLimitUnitUID CHAR(36), IN nLowerLimitFormatUID CHAR(36), IN nUpperLimitUnitUID CHAR(36), IN nUpperLimitFormatUID CHAR(36), IN nUncertaintyParameter1UnitUID CHAR(36), IN nUncertaintyParameter1FormatUID CHAR(36), IN nUncertaintyParameter2UnitUID CHAR(36), IN nUncertaintyParameter2FormatUID CHAR(36), IN nUncertaintyParameter3UnitUID CHAR(36), IN nUncertaintyParameter3FormatUID CHAR(36), IN nUncertaintyParameter4UnitUID CHAR(36), IN nUncertaintyParameter4FormatUID CHAR(36), IN nUncertaintyParameter5UnitUID CHAR(36), IN nUncertaintyParameter5FormatUID CHAR(36), IN nUncertaintyParameter6UnitUID CHAR(36), IN nUncertaintyParameter6FormatUID CHAR(36), IN nUncertaintyParameter7UnitUID CHAR(36), IN nUncertaintyParameter7FormatUID CHAR(36), IN nUncertaintyParameter8UnitUID CHAR(36), IN nUncertaintyParameter8FormatUID CHAR(36), IN nUncertaintyParameter9UnitUID CHAR(36), IN nUncertaintyParameter9FormatUID CHAR(36), IN nUncertaintyParameter10UnitUID CHAR(36), IN nUncertaintyParameter10FormatUID CHAR(36), IN nModifier1UnitUID CHAR(36), IN nModifier1FormatUID CHAR(36), IN nModifier2UnitUID CHAR(36), IN nModifier2FormatUID CHAR(36), IN nS1UnitUID CHAR(36), IN nS1FormatUID CHAR(36), IN nS2UnitUID CHAR(36), IN nS2FormatUID CHAR(36), IN cGuardBandMethod VARCHAR(32), IN nGuardBandLower DOUBLE, IN nGuardBandUpper DOUBLE, IN cUncertaintyMethod VARCHAR(50), IN nUncertainty DOUBLE, IN nUncertaintyExpanded DOUBLE, IN nUncertaintyDominant DOUBLE, IN nUncertaintyStandard DOUBLE, IN nLowerLimit DOUBLE, IN nUpperLimit DOUBLE, IN nCoverageFactor DOUBLE, IN nSystemCoverageFactor DOUBLE, IN nConfidenceLevel DOUBLE, IN cStudentsT VARCHAR(32), IN nUncertaintyParameter1 DOUBLE, IN nUncertaintyParameter2 DOUBLE, IN nUncertaintyParameter3 DOUBLE, IN nUncertaintyParameter4 DOUBLE, IN nUncertaintyParameter5 DOUBLE, IN nUncertaintyParameter6 DOUBLE, IN nUncertaintyParameter7 DOUBLE, IN nUncertaintyParameter8 DOUBLE, IN nUncertaintyParameter9 DOUBLE, IN nUncertaintyParameter10 DOUBLE, IN cSensitivity1 VARCHAR(32), IN cSensitivity2 VARCHAR(32), IN cSensitivity3 VARCHAR(32), IN cSensitivity4 VARCHAR(32), IN cSensitivity5 VARCHAR(32), IN cSensitivity6 VARCHAR(32), IN cSensitivity7 VARCHAR(32), IN cSensitivity8 VARCHAR(32), IN cSensitivity9 VARCHAR(32), IN cSensitivity10 VARCHAR(32), IN cDegreesOfFreedom1 VARCHAR(16), IN cDegreesOfFreedom2 VARCHAR(16), IN cDegreesOfFreedom3 VARCHAR(16), IN cDegreesOfFreedom4 VARCHAR(16), IN cDegreesOfFreedom5 VARCHAR(16), IN cDegreesOfFreedom6 VARCHAR(16), IN cDegreesOfFreedom7 VARCHAR(16), IN cDegreesOfFreedom8 VARCHAR(16), IN cDegreesOfFreedom9 VARCHAR(16), IN cDegreesOfFreedom10 VARCHAR(16), IN nModifier1 DOUBLE, IN nModifier2 DOUBLE, IN nS1 DOUBLE, IN nS2 DOUBLE, IN cEquilibrationParameters VARCHAR(50), IN lStudentsT INT, IN lDominant INT, IN lWelchSatterthwaite INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointUncertaintyUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointUncertaintyUID = UUID();
INSERT INTO PointUncertainties (nPointUncertaintyUID, nPointUID, nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, lStudentsT, lDominant, lWelchSatterthwaite, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointUncertaintyUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, IFNULL(lStudentsT, 0), IFNULL(lDominant, 0), IFNULL(lWelchSatterthwaite, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointUncertainties_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointUncertainties t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointUncertainties_RETRIEVE(IN nPointUncertaintyUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointUncertainties t WHERE t.nPointUncertaintyUID = nPointUncertaintyUID;
END$$
CREATE FUNCTION mvcGetUID(TableName VARCHAR(50), Location VARCHAR(50), ShortNumber TINYINT(1), RecordID DECIMAL(18,0)) RETURNS LONGTEXT READS SQL DATA
RETURN NULL$$
CREATE PROCEDURE GetSearchColumnsForTable(IN TableName VARCHAR(128), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE sp_CheckAndDelete(IN MarkDeleted TINYINT(1), IN TableName VARCHAR(50), IN PrimaryKeyValue VARCHAR(50), IN IsPrimaryKeyString TINYINT(1), IN TableExceptions VARCHAR(200), IN ExceptDeletions TINYINT(1), IN FacilityUID VARCHAR(50), IN UpdateUserUID VARCHAR(50), IN UpdateTime VARCHAR(50), INOUT RetMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE sp_Export_Or_import_Table(IN dbName VARCHAR(30), IN tbName VARCHAR(30), IN filePath VARCHAR(80), IN cmode VARCHAR(6), IN sep VARCHAR(1), IN usr VARCHAR(30), IN pwd VARCHAR(30), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE sp_Generate_Excel_With_Columns(IN db_name VARCHAR(100), IN table_name VARCHAR(100), IN file_name VARCHAR(100), IN connection_info VARCHAR(100), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE GetGridHeaders(IN TableName VARCHAR(128), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_NextUID(IN TableName VARCHAR(50), IN LocationID VARCHAR(50), IN ShortNumber TINYINT(1), INOUT RetUID VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_Types_GetExtendedData(IN TypeUID DECIMAL(18,2), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE GetTableColumnInfo(IN tableName VARCHAR(128), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(128)) AS `key`, CAST(NULL AS CHAR(128)) AS label, CAST(NULL AS CHAR(128)) AS `type`, CAST(NULL AS SIGNED) AS length, CAST(NULL AS SIGNED) AS prec FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_ManualTemplateRows_INSERT(IN nManualTemplateUID CHAR(36), IN nNominalUnitUID CHAR(36), IN nRefUnitUID CHAR(36), IN cDescription VARCHAR(100), IN cLabel VARCHAR(50), IN cNominal VARCHAR(100), IN cRefNominal VARCHAR(100), IN cStep VARCHAR(20), IN cUncertaintyNotes VARCHAR(500), IN nLowerLimit DOUBLE, IN nOrdinal INT, IN nResolution INT, IN nRowType INT, IN nTur DOUBLE, IN nUncertainty DOUBLE, IN nUpperLimit DOUBLE, IN lUUTIsSource INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nManualTemplateRowUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nManualTemplateRowUID = UUID();
INSERT INTO ManualTemplateRows (nManualTemplateRowUID, nManualTemplateUID, nNominalUnitUID, nRefUnitUID, cDescription, cLabel, cNominal, cRefNominal, cStep, cUncertaintyNotes, nLowerLimit, nOrdinal, nResolution, nRowType, nTur, nUncertainty, nUpperLimit, lUUTIsSource, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nManualTemplateRowUID, IFNULL(nManualTemplateUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nNominalUnitUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nRefUnitUID, '00000000-0000-0000-0000-000000000000'), cDescription, cLabel, cNominal, cRefNominal, cStep, cUncertaintyNotes, nLowerLimit, nOrdinal, nResolution, IFNULL(nRowType, 0), nTur, nUncertainty, nUpperLimit, IFNULL(lUUTIsSource, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ManualTemplateRows_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ManualTemplateRows t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ManualTemplateRows_RETRIEVE(IN nManualTemplateRowUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ManualTemplateRows t WHERE t.nManualTemplateRowUID = nManualTemplateRowUID;
END$$
CREATE PROCEDURE spl_ManualTemplateRows_UPDATE(IN nManualTemplateRowUID CHAR(36), IN nManualTemplateUID CHAR(36), IN nNominalUnitUID CHAR(36), IN nRefUnitUID CHAR(36), IN cDescription VARCHAR(100), IN cLabel VARCHAR(50), IN cNominal VARCHAR(100), IN cRefNominal VARCHAR(100), IN cStep VARCHAR(20), IN cUncertaintyNotes VARCHAR(500), IN nLowerLimit DOUBLE, IN nOrdinal INT, IN nResolution INT, IN nRowType INT, IN nTur DOUBLE, IN nUncertainty DOUBLE, IN nUpperLimit DOUBLE, IN lUUTIsSource INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ManualTemplateRows t SET t.nManualTemplateUID = IFNULL(nManualTemplateUID, t.nManualTemplateUID), t.nNominalUnitUID = IFNULL(nNominalUnitUID, t.nNominalUnitUID), t.nRefUnitUID = IFNULL(nRefUnitUID, t.nRefUnitUID), t.cDescription = cDescription, t.cLabel = cLabel, t.cNominal = cNominal, t.cRefNominal = cRefNominal, t.cStep = cStep, t.cUncertaintyNotes = cUncertaintyNotes, t.nLowerLimit = nLowerLimit, t.nOrdinal = nOrdinal, t.nResolution = nResolution, t.nRowType = IFNULL(nRowType, t.nRowType), t.nTur = nTur, t.nUncertainty = nUncertainty, t.nUpperLimit = nUpperLimit, t.lUUTIsSource = IFNULL(lUUTIsSource, t.lUUTIsSource), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nManualTemplateRowUID = nManualTemplateRowUID;
END$$
CREATE PROCEDURE spl_ShipmentItems_DELETE(IN nShipmentItemUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ShipmentItems t WHERE t.nShipmentItemUID = nShipmentItemUID) THEN SET retMsg = 2;
ELSE
  UPDATE ShipmentItems t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nShipmentItemUID = nShipmentItemUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ShipmentItems_INSERT(IN nShipmentUID CHAR(36), IN nAssetUID CHAR(36), IN cNomenclature VARCHAR(50), IN cModelNumber VARCHAR(50), IN cSerialNumber VARCHAR(50), IN cBarcode VARCHAR(50), IN cNSN VARCHAR(50), IN cUnitofIssue VARCHAR(50), IN cSupplyAction VARCHAR(50), IN cTypeContainer VARCHAR(50), IN cContainerNumber VARCHAR(50), IN nUnitPrice DECIMAL(18,2), IN nTotalCost DECIMAL(18,2), IN nQuantity INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nShipmentItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nShipmentItemUID = UUID();
INSERT INTO ShipmentItems (nShipmentItemUID, nShipmentUID, nAssetUID, cNomenclature, cModelNumber, cSerialNumber, cBarcode, cNSN, cUnitofIssue, cSupplyAction, cTypeContainer, cContainerNumber, nUnitPrice, nTotalCost, nQuantity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nShipmentItemUID, nShipmentUID, nAssetUID, cNomenclature, cModelNumber, cSerialNumber, cBarcode, cNSN, cUnitofIssue, cSupplyAction, cTypeContainer, cContainerNumber, IFNULL(nUnitPrice, 0), IFNULL(nTotalCost, 0), IFNULL(nQuantity, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ShipmentItems_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ShipmentItems t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ShipmentItems_RETRIEVE(IN nShipmentItemUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ShipmentItems t WHERE t.nShipmentItemUID = nShipmentItemUID;
END$$
CREATE PROCEDURE spl_ShipmentItems_UPDATE(IN nShipmentItemUID CHAR(36), IN nShipmentUID CHAR(36), IN nAssetUID CHAR(36), IN cNomenclature VARCHAR(50), IN cModelNumber VARCHAR(50), IN cSerialNumber VARCHAR(50), IN cBarcode VARCHAR(50), IN cNSN VARCHAR(50), IN cUnitofIssue VARCHAR(50), IN cSupplyAction VARCHAR(50), IN cTypeContainer VARCHAR(50), IN cContainerNumber VARCHAR(50), IN nUnitPrice DECIMAL(18,2), IN nTotalCost DECIMAL(18,2), IN nQuantity INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ShipmentItems t SET t.nShipmentUID = nShipmentUID, t.nAssetUID = nAssetUID, t.cNomenclature = cNomenclature, t.cModelNumber = cModelNumber, t.cSerialNumber = cSerialNumber, t.cBarcode = cBarcode, t.cNSN = cNSN, t.cUnitofIssue = cUnitofIssue, t.cSupplyAction = cSupplyAction, t.cTypeContainer = cTypeContainer, t.cContainerNumber = cContainerNumber, t.nUnitPrice = IFNULL(nUnitPrice, t.nUnitPrice), t.nTotalCost = IFNULL(nTotalCost, t.nTotalCost), t.nQuantity = IFNULL(nQuantity, t.nQuantity), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nShipmentItemUID = nShipmentItemUID;
END$$
CREATE PROCEDURE spl_Types_INSERT(IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nImageUID CHAR(36), IN nManufacturerUID CHAR(36), IN nItemCost DECIMAL(18,2), IN nReplacementCost DECIMAL(18,2), IN cModelNumber VARCHAR(50), IN cDescription VARCHAR(100), IN cPartNumber VARCHAR(50), IN cStockNumber VARCHAR(50), IN cAuthority VARCHAR(50), IN cClass VARCHAR(50), IN cFamily VARCHAR(50), IN cWeight VARCHAR(50), IN cWeightUOM VARCHAR(50), IN cDimension VARCHAR(50), IN cArea VARCHAR(50), IN mAccuracy LONGTEXT, IN mUncertaintyNotes LONGTEXT, IN mReceivingNotes LONGTEXT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nTypeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nTypeUID = UUID();
INSERT INTO Types (nTypeUID, nCategoryUID, nSubCategoryUID, nImageUID, nManufacturerUID, nItemCost, nReplacementCost, cModelNumber, cDescription, cPartNumber, cStockNumber, cAuthority, cClass, cFamily, cWeight, cWeightUOM, cDimension, cArea, mAccuracy, mUncertaintyNotes, mReceivingNotes, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nTypeUID, nCategoryUID, nSubCategoryUID, nImageUID, nManufacturerUID, nItemCost, nReplacementCost, cModelNumber, cDescription, cPartNumber, cStockNumber, cAuthority, cClass, cFamily, cWeight, cWeightUOM, cDimension, cArea, mAccuracy, mUncertaintyNotes, mReceivingNotes, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Types_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Types t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Types_RETRIEVE(IN nTypeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Types t WHERE t.nTypeUID = nTypeUID;
END$$
CREATE PROCEDURE spl_UCIData_DELETE(IN nUCIDataUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM UCIData t WHERE t.nUCIDataUID = nUCIDataUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM AvailableConfigTableColumns r WHERE r.nUCIDataUID = nUCIDataUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ContextElements r WHERE r.nUCIDataUID = nUCIDataUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SecurityGroupFieldLinks r WHERE r.nUCIDataUID = nUCIDataUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE UCIData t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nUCIDataUID = nUCIDataUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_UCIData_INSERT(IN cModel VARCHAR(150), IN cField VARCHAR(50), IN cProperty VARCHAR(50), IN cValue VARCHAR(150), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nUCIDataUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nUCIDataUID = UUID();
INSERT INTO UCIData (nUCIDataUID, cModel, cField, cProperty, cValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nUCIDataUID, cModel, cField, cProperty, cValue, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_UCIData_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM UCIData t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_UCIData_RETRIEVE(IN nUCIDataUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM UCIData t WHERE t.nUCIDataUID = nUCIDataUID;
END$$
CREATE PROCEDURE spl_UCIData_UPDATE(IN nUCIDataUID CHAR(36), IN cModel VARCHAR(150), IN cField VARCHAR(50), IN cProperty VARCHAR(50), IN cValue VARCHAR(150), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE UCIData t SET t.cModel = cModel, t.cField = cField, t.cProperty = cProperty, t.cValue = cValue, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nUCIDataUID = nUCIDataUID;
END$$
CREATE PROCEDURE spl_Units_DELETE(IN nUnitUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Units t WHERE t.nUnitUID = nUnitUID) THEN SET retMsg = 2;
ELSE
  UPDATE Units t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nUnitUID = nUnitUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Units_INSERT(IN nUnitType DECIMAL(18,0), IN cUnitSymbol VARCHAR(50), IN cBaseUnit VARCHAR(50), IN cPrefix VARCHAR(1), IN cAtTemperature VARCHAR(50), IN cReferenceImpedence VARCHAR(50), IN nCode INT, IN nConversionFactor DECIMAL(25,6), IN nScale DECIMAL(18,6), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nUnitUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nUnitUID = UUID();
INSERT INTO Units (nUnitUID, nUnitType, cUnitSymbol, cBaseUnit, cPrefix, cAtTemperature, cReferenceImpedence, nCode, nConversionFactor, nScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nUnitUID, IFNULL(nUnitType, 0), IFNULL(cUnitSymbol, ''), IFNULL(cBaseUnit, ''), cPrefix, cAtTemperature, cReferenceImpedence, IFNULL(nCode, 0), IFNULL(nConversionFactor, 0), nScale, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Units_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Units t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Units_RETRIEVE(IN nUnitUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Units t WHERE t.nUnitUID = nUnitUID;
END$$
CREATE PROCEDURE spl_Units_UPDATE(IN nUnitUID CHAR(36), IN nUnitType DECIMAL(18,0), IN cUnitSymbol VARCHAR(50), IN cBaseUnit VARCHAR(50), IN cPrefix VARCHAR(1), IN cAtTemperature VARCHAR(50), IN cReferenceImpedence VARCHAR(50), IN nCode INT, IN nConversionFactor DECIMAL(25,6), IN nScale DECIMAL(18,6), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Units t SET t.nUnitType = IFNULL(nUnitType, t.nUnitType), t.cUnitSymbol = IFNULL(cUnitSymbol, t.cUnitSymbol), t.cBaseUnit = IFNULL(cBaseUnit, t.cBaseUnit), t.cPrefix = cPrefix, t.cAtTemperature = cAtTemperature, t.cReferenceImpedence = cReferenceImpedence, t.nCode = IFNULL(nCode, t.nCode), t.nConversionFactor = IFNULL(nConversionFactor, t.nConversionFactor), t.nScale = nScale, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nUnitUID = nUnitUID;
END$$
CREATE PROCEDURE spl_UserPreferences_DELETE(IN nUserPreferenceUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM UserPreferences t WHERE t.nUserPreferenceUID = nUserPreferenceUID) THEN SET retMsg = 2;
ELSE
  UPDATE UserPreferences t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nUserPreferenceUID = nUserPreferenceUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_UserPreferences_INSERT(IN nUserUID CHAR(36), IN nContextElementUID CHAR(36), IN cForm VARCHAR(50), IN cControl VARCHAR(50), IN cProperty VARCHAR(50), IN cValue VARCHAR(150), IN cValue2 VARCHAR(50), IN nValue1 INT, IN nValue2 INT, IN cContext VARCHAR(50), IN nOrder INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nUserPreferenceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nUserPreferenceUID = UUID();
INSERT INTO UserPreferences (nUserPreferenceUID, nUserUID, nContextElementUID, cForm, cControl, cProperty, cValue, cValue2, nValue1, nValue2, cContext, nOrder, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nUserPreferenceUID, IFNULL(nUserUID, '00000000-0000-0000-0000-000000000000'), nContextElementUID, IFNULL(cForm, ''), IFNULL(cControl, ''), IFNULL(cProperty, ''), IFNULL(cValue, ''), cValue2, nValue1, nValue2, cContext, nOrder, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_UserPreferences_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM UserPreferences t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_UserPreferences_RETRIEVE(IN nUserPreferenceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM UserPreferences t WHERE t.nUserPreferenceUID = nUserPreferenceUID;
END$$
CREATE PROCEDURE spl_UserPreferences_UPDATE(IN nUserPreferenceUID CHAR(36), IN nUserUID CHAR(36), IN nContextElementUID CHAR(36), IN cForm VARCHAR(50), IN cControl VARCHAR(50), IN cProperty VARCHAR(50), IN cValue VARCHAR(150), IN cValue2 VARCHAR(50), IN nValue1 INT, IN nValue2 INT, IN cContext VARCHAR(50), IN nOrder INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE UserPreferences t SET t.nUserUID = IFNULL(nUserUID, t.nUserUID), t.nContextElementUID = nContextElementUID, t.cForm = IFNULL(cForm, t.cForm), t.cControl = IFNULL(cControl, t.cControl), t.cProperty = IFNULL(cProperty, t.cProperty), t.cValue = IFNULL(cValue, t.cValue), t.cValue2 = cValue2, t.nValue1 = nValue1, t.nValue2 = nValue2, t.cContext = cContext, t.nOrder = nOrder, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nUserPreferenceUID = nUserPreferenceUID;
END$$
CREATE PROCEDURE spl_Users_DELETE(IN nUserUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Users t WHERE t.nUserUID = nUserUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM ApiTokens r WHERE r.nUserUID = nUserUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Contacts r WHERE r.nUserUID = nUserUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityUserLink r WHERE r.nUserUID = nUserUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Labor r WHERE r.nUserUID = nUserUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM SecurityGroupMembers r WHERE r.nUserUID = nUserUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Users t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nUserUID = nUserUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Users_INSERT(IN nManagerUID CHAR(36), IN cFirstName VARCHAR(50), IN cLastName VARCHAR(50), IN cInitials VARCHAR(50), IN cEmail1 VARCHAR(100), IN cEmail2 VARCHAR(100), IN cPhone1 VARCHAR(50), IN cPhone2 VARCHAR(50), IN cUsername VARCHAR(50), IN cPassword VARCHAR(100), IN cEmployeeNumber VARCHAR(50), IN cTechStampNumber VARCHAR(50), IN cPayGrade VARCHAR(50), IN tLastLogin DATETIME(3), IN lInspectionRate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nUserUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nUserUID = UUID();
INSERT INTO Users (nUserUID, nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, cUsername, cPassword, cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, lInspectionRate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nUserUID, nManagerUID, cFirstName, cLastName, cInitials, cEmail1, cEmail2, cPhone1, cPhone2, IFNULL(cUsername, ''), IFNULL(cPassword, ''), cEmployeeNumber, cTechStampNumber, cPayGrade, tLastLogin, IFNULL(lInspectionRate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Users_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Users t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Users_RETRIEVE(IN nUserUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Users t WHERE t.nUserUID = nUserUID;
END$$
CREATE PROCEDURE spl_PartFiles_DELETE(IN nPartFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PartFiles t WHERE t.nPartFileUID = nPartFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE PartFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPartFileUID = nPartFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PartFiles_INSERT(IN nPartUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPartFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPartFileUID = UUID();
INSERT INTO PartFiles (nPartFileUID, nPartUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPartFileUID, IFNULL(nPartUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PartFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PartFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PartFiles_RETRIEVE(IN nPartFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PartFiles t WHERE t.nPartFileUID = nPartFileUID;
END$$
CREATE PROCEDURE spl_PartFiles_UPDATE(IN nPartFileUID CHAR(36), IN nPartUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PartFiles t SET t.nPartUID = IFNULL(nPartUID, t.nPartUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPartFileUID = nPartFileUID;
END$$
CREATE PROCEDURE spl_PointAmbients_DELETE(IN nPointAmbientUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointAmbients t WHERE t.nPointAmbientUID = nPointAmbientUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointAmbients t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointAmbientUID = nPointAmbientUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointAmbients_INSERT(IN nPointUID CHAR(36), IN nAmbientPressureUnitUID CHAR(36), IN nAmbientPressureFormatUID CHAR(36), IN nAmbientTemperatureUnitUID CHAR(36), IN nAmbientTemperatureFormatUID CHAR(36), IN nAmbientHumidityUnitUID CHAR(36), IN nAmbientHumidityFormatUID CHAR(36), IN nAmbientPressure DOUBLE, IN nAmbientTemperature DOUBLE, IN nAmbientHumidity DOUBLE, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointAmbientUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointAmbientUID = UUID();
INSERT INTO PointAmbients (nPointAmbientUID, nPointUID, nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointAmbientUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nAmbientPressureUnitUID, nAmbientPressureFormatUID, nAmbientTemperatureUnitUID, nAmbientTemperatureFormatUID, nAmbientHumidityUnitUID, nAmbientHumidityFormatUID, nAmbientPressure, nAmbientTemperature, nAmbientHumidity, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointAmbients_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointAmbients t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointAmbients_RETRIEVE(IN nPointAmbientUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointAmbients t WHERE t.nPointAmbientUID = nPointAmbientUID;
END$$
CREATE PROCEDURE spl_PointAmbients_UPDATE(IN nPointAmbientUID CHAR(36), IN nPointUID CHAR(36), IN nAmbientPressureUnitUID CHAR(36), IN nAmbientPressureFormatUID CHAR(36), IN nAmbientTemperatureUnitUID CHAR(36), IN nAmbientTemperatureFormatUID CHAR(36), IN nAmbientHumidityUnitUID CHAR(36), IN nAmbientHumidityFormatUID CHAR(36), IN nAmbientPressure DOUBLE, IN nAmbientTemperature DOUBLE, IN nAmbientHumidity DOUBLE, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointAmbients t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.nAmbientPressureUnitUID = nAmbientPressureUnitUID, t.nAmbientPressureFormatUID = nAmbientPressureFormatUID, t.nAmbientTemperatureUnitUID = nAmbientTemperatureUnitUID, t.nAmbientTemperatureFormatUID = nAmbientTemperatureFormatUID, t.nAmbientHumidityUnitUID = nAmbientHumidityUnitUID, t.nAmbientHumidityFormatUID = nAmbientHumidityFormatUID, t.nAmbientPressure = nAmbientPressure, t.nAmbientTemperature = nAmbientTemperature, t.nAmbientHumidity = nAmbientHumidity, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointAmbientUID = nPointAmbientUID;
END$$
CREATE PROCEDURE spl_PointExLogicals_DELETE(IN nPointExLogicalUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointExLogicals t WHERE t.nPointExLogicalUID = nPointExLogicalUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointExLogicals t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointExLogicalUID = nPointExLogicalUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointExLogicals_INSERT(IN nPointUID CHAR(36), IN lField001 INT, IN lField002 INT, IN lField003 INT, IN lField004 INT, IN lField005 INT, IN lField006 INT, IN lField007 INT, IN lField008 INT, IN lField009 INT, IN lField010 INT, IN lField011 INT, IN lField012 INT, IN lField013 INT, IN lField014 INT, IN lField015 INT, IN lField016 INT, IN lField017 INT, IN lField018 INT, IN lField019 INT, IN lField020 INT, IN lField021 INT, IN lField022 INT, IN lField023 INT, IN lField024 INT, IN lField025 INT, IN lField026 INT, IN lField027 INT, IN lField028 INT, IN lField029 INT, IN lField030 INT, IN lField031 INT, IN lField032 INT, IN lField033 INT, IN lField034 INT, IN lField035 INT, IN lField036 INT, IN lField037 INT, IN lField038 INT, IN lField039 INT, IN lField040 INT, IN lField041 INT, IN lField042 INT, IN lField043 INT, IN lField044 INT, IN lField045 INT, IN lField046 INT, IN lField047 INT, IN lField048 INT, IN lField049 INT, IN lField050 INT, IN lField051 INT, IN lField052 INT, IN lField053 INT, IN lField054 INT, IN lField055 INT, IN lField056 INT, IN lField057 INT, IN lField058 INT, IN lField059 INT, IN lField060 INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointExLogicalUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointExLogicalUID = UUID();
INSERT INTO PointExLogicals (nPointExLogicalUID, nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointExLogicalUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointExLogicals_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointExLogicals t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointExLogicals_RETRIEVE(IN nPointExLogicalUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointExLogicals t WHERE t.nPointExLogicalUID = nPointExLogicalUID;
END$$
CREATE PROCEDURE spl_TypePartsLink_UPDATE(IN nTypePartLinkUID CHAR(36), IN nTypeUID CHAR(36), IN nPartUID CHAR(36), IN nQuantity INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE TypePartsLink t SET t.nTypeUID = IFNULL(nTypeUID, t.nTypeUID), t.nPartUID = IFNULL(nPartUID, t.nPartUID), t.nQuantity = nQuantity, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nTypePartLinkUID = nTypePartLinkUID;
END$$
CREATE PROCEDURE spl_TypePartsLink_INSERT(IN nTypeUID CHAR(36), IN nPartUID CHAR(36), IN nQuantity INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nTypePartLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nTypePartLinkUID = UUID();
INSERT INTO TypePartsLink (nTypePartLinkUID, nTypeUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nTypePartLinkUID, IFNULL(nTypeUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPartUID, '00000000-0000-0000-0000-000000000000'), nQuantity, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_TypePartsLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypePartsLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_TypePartsLink_RETRIEVE(IN nTypePartLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM TypePartsLink t WHERE t.nTypePartLinkUID = nTypePartLinkUID;
END$$
CREATE PROCEDURE spl_Types_DELETE(IN nTypeUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Types t WHERE t.nTypeUID = nTypeUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Assets r WHERE r.nTypeUID = nTypeUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheets r WHERE r.nTypeUID = nTypeUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM EstimateItems r WHERE r.nTypeUID = nTypeUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReports r WHERE r.nTypeUID = nTypeUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProcedureStandards r WHERE r.nTypeUID = nTypeUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Types t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nTypeUID = nTypeUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PromptColumns_DELETE(IN nPromptColumnUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PromptColumns t WHERE t.nPromptColumnUID = nPromptColumnUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM PromptFields r WHERE r.nPromptColumnUID = nPromptColumnUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE PromptColumns t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPromptColumnUID = nPromptColumnUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PromptColumns_INSERT(IN nPromptTableUID CHAR(36), IN cColumnName VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPromptColumnUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPromptColumnUID = UUID();
INSERT INTO PromptColumns (nPromptColumnUID, nPromptTableUID, cColumnName, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPromptColumnUID, IFNULL(nPromptTableUID, '00000000-0000-0000-0000-000000000000'), IFNULL(cColumnName, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PromptColumns_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptColumns t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PromptColumns_RETRIEVE(IN nPromptColumnUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptColumns t WHERE t.nPromptColumnUID = nPromptColumnUID;
END$$
CREATE PROCEDURE spl_PromptColumns_UPDATE(IN nPromptColumnUID CHAR(36), IN nPromptTableUID CHAR(36), IN cColumnName VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PromptColumns t SET t.nPromptTableUID = IFNULL(nPromptTableUID, t.nPromptTableUID), t.cColumnName = IFNULL(cColumnName, t.cColumnName), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPromptColumnUID = nPromptColumnUID;
END$$
CREATE PROCEDURE spl_PromptFields_DELETE(IN nPromptFieldUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PromptFields t WHERE t.nPromptFieldUID = nPromptFieldUID) THEN SET retMsg = 2;
ELSE
  UPDATE PromptFields t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPromptFieldUID = nPromptFieldUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PromptFields_INSERT(IN nPromptUID CHAR(36), IN nPromptColumnUID CHAR(36), IN cVariable VARCHAR(50), IN nOrdinal INT, IN lRequired INT, IN lReadOnly INT, IN lMakeBlank INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPromptFieldUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPromptFieldUID = UUID();
INSERT INTO PromptFields (nPromptFieldUID, nPromptUID, nPromptColumnUID, cVariable, nOrdinal, lRequired, lReadOnly, lMakeBlank, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPromptFieldUID, IFNULL(nPromptUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPromptColumnUID, '00000000-0000-0000-0000-000000000000'), cVariable, IFNULL(nOrdinal, 0), IFNULL(lRequired, 0), IFNULL(lReadOnly, 0), IFNULL(lMakeBlank, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PromptFields_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptFields t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PromptFields_RETRIEVE(IN nPromptFieldUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PromptFields t WHERE t.nPromptFieldUID = nPromptFieldUID;
END$$
CREATE PROCEDURE spl_PromptFields_UPDATE(IN nPromptFieldUID CHAR(36), IN nPromptUID CHAR(36), IN nPromptColumnUID CHAR(36), IN cVariable VARCHAR(50), IN nOrdinal INT, IN lRequired INT, IN lReadOnly INT, IN lMakeBlank INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PromptFields t SET t.nPromptUID = IFNULL(nPromptUID, t.nPromptUID), t.nPromptColumnUID = IFNULL(nPromptColumnUID, t.nPromptColumnUID), t.cVariable = cVariable, t.nOrdinal = IFNULL(nOrdinal, t.nOrdinal), t.lRequired = IFNULL(lRequired, t.lRequired), t.lReadOnly = IFNULL(lReadOnly, t.lReadOnly), t.lMakeBlank = IFNULL(lMakeBlank, t.lMakeBlank), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPromptFieldUID = nPromptFieldUID;
END$$
CREATE PROCEDURE spl_Prompts_DELETE(IN nPromptUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Prompts t WHERE t.nPromptUID = nPromptUID) THEN SET retMsg = 2;
ELSE
  UPDATE Prompts t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPromptUID = nPromptUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Prompts_INSERT(IN nPromptTypeUID CHAR(36), IN cPromptName VARCHAR(150), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPromptUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPromptUID = UUID();
INSERT INTO Prompts (nPromptUID, nPromptTypeUID, cPromptName, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPromptUID, IFNULL(nPromptTypeUID, '00000000-0000-0000-0000-000000000000'), IFNULL(cPromptName, ''), mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Prompts_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Prompts t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Prompts_RETRIEVE(IN nPromptUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Prompts t WHERE t.nPromptUID = nPromptUID;
END$$
CREATE PROCEDURE spl_Prompts_UPDATE(IN nPromptUID CHAR(36), IN nPromptTypeUID CHAR(36), IN cPromptName VARCHAR(150), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Prompts t SET t.nPromptTypeUID = IFNULL(nPromptTypeUID, t.nPromptTypeUID), t.cPromptName = IFNULL(cPromptName, t.cPromptName), t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPromptUID = nPromptUID;
END$$
CREATE PROCEDURE spl_PromptTables_DELETE(IN nPromptTableUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PromptTables t WHERE t.nPromptTableUID = nPromptTableUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM PromptColumns r WHERE r.nPromptTableUID = nPromptTableUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE PromptTables t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPromptTableUID = nPromptTableUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProcedureStandards_INSERT(IN nProcedureUID CHAR(36), IN nTypeUID CHAR(36), IN lAlternate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProcedureStandardUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProcedureStandardUID = UUID();
INSERT INTO ProcedureStandards (nProcedureStandardUID, nProcedureUID, nTypeUID, lAlternate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProcedureStandardUID, nProcedureUID, nTypeUID, IFNULL(lAlternate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ProcedureStandards_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedureStandards t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ProcedureStandards_RETRIEVE(IN nProcedureStandardUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedureStandards t WHERE t.nProcedureStandardUID = nProcedureStandardUID;
END$$
CREATE PROCEDURE spl_ProcedureStandards_UPDATE(IN nProcedureStandardUID CHAR(36), IN nProcedureUID CHAR(36), IN nTypeUID CHAR(36), IN lAlternate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ProcedureStandards t SET t.nProcedureUID = nProcedureUID, t.nTypeUID = nTypeUID, t.lAlternate = IFNULL(lAlternate, t.lAlternate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProcedureStandardUID = nProcedureStandardUID;
END$$
CREATE PROCEDURE spl_QuickNotes_DELETE(IN nQuickNoteUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM QuickNotes t WHERE t.nQuickNoteUID = nQuickNoteUID) THEN SET retMsg = 2;
ELSE
  UPDATE QuickNotes t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nQuickNoteUID = nQuickNoteUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_QuickNotes_INSERT(IN cControl VARCHAR(100), IN cNoteName VARCHAR(100), IN mNote LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nQuickNoteUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nQuickNoteUID = UUID();
INSERT INTO QuickNotes (nQuickNoteUID, cControl, cNoteName, mNote, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nQuickNoteUID, IFNULL(cControl, ''), IFNULL(cNoteName, ''), IFNULL(mNote, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_QuickNotes_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM QuickNotes t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_QuickNotes_RETRIEVE(IN nQuickNoteUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM QuickNotes t WHERE t.nQuickNoteUID = nQuickNoteUID;
END$$
CREATE PROCEDURE spl_QuickNotes_UPDATE(IN nQuickNoteUID CHAR(36), IN cControl VARCHAR(100), IN cNoteName VARCHAR(100), IN mNote LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE QuickNotes t SET t.cControl = IFNULL(cControl, t.cControl), t.cNoteName = IFNULL(cNoteName, t.cNoteName), t.mNote = IFNULL(mNote, t.mNote), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nQuickNoteUID = nQuickNoteUID;
END$$
CREATE PROCEDURE spl_Security_DELETE(IN nSecurityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Security t WHERE t.nSecurityUID = nSecurityUID) THEN SET retMsg = 2;
ELSE
  UPDATE Security t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nSecurityUID = nSecurityUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Security_INSERT(IN cFormName VARCHAR(50), IN cControlID VARCHAR(50), IN nSecurityLevel INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nSecurityUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nSecurityUID = UUID();
INSERT INTO Security (nSecurityUID, cFormName, cControlID, nSecurityLevel, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nSecurityUID, cFormName, cControlID, nSecurityLevel, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Security_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Security t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Security_RETRIEVE(IN nSecurityUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Security t WHERE t.nSecurityUID = nSecurityUID;
END$$
CREATE PROCEDURE spl_Security_UPDATE(IN nSecurityUID CHAR(36), IN cFormName VARCHAR(50), IN cControlID VARCHAR(50), IN nSecurityLevel INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Security t SET t.cFormName = cFormName, t.cControlID = cControlID, t.nSecurityLevel = nSecurityLevel, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nSecurityUID = nSecurityUID;
END$$
CREATE PROCEDURE spl_SecurityGroupFieldLinks_DELETE(IN nSecurityGroupFieldLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM SecurityGroupFieldLinks t WHERE t.nSecurityGroupFieldLinkUID = nSecurityGroupFieldLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE SecurityGroupFieldLinks t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nSecurityGroupFieldLinkUID = nSecurityGroupFieldLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_SecurityGroupFieldLinks_INSERT(IN nSecurityGroupUID CHAR(36), IN nUCIDataUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nSecurityGroupFieldLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nSecurityGroupFieldLinkUID = UUID();
INSERT INTO SecurityGroupFieldLinks (nSecurityGroupFieldLinkUID, nSecurityGroupUID, nUCIDataUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nSecurityGroupFieldLinkUID, IFNULL(nSecurityGroupUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nUCIDataUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_SecurityGroupFieldLinks_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SecurityGroupFieldLinks t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_SecurityGroupFieldLinks_RETRIEVE(IN nSecurityGroupFieldLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SecurityGroupFieldLinks t WHERE t.nSecurityGroupFieldLinkUID = nSecurityGroupFieldLinkUID;
END$$
CREATE PROCEDURE spl_SecurityGroupFieldLinks_UPDATE(IN nSecurityGroupFieldLinkUID CHAR(36), IN nSecurityGroupUID CHAR(36), IN nUCIDataUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE SecurityGroupFieldLinks t SET t.nSecurityGroupUID = IFNULL(nSecurityGroupUID, t.nSecurityGroupUID), t.nUCIDataUID = IFNULL(nUCIDataUID, t.nUCIDataUID), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nSecurityGroupFieldLinkUID = nSecurityGroupFieldLinkUID;
END$$
CREATE PROCEDURE spl_SecurityGroupMembers_DELETE(IN nSecurityGroupMemberUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM SecurityGroupMembers t WHERE t.nSecurityGroupMemberUID = nSecurityGroupMemberUID) THEN SET retMsg = 2;
ELSE
  UPDATE SecurityGroupMembers t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nSecurityGroupMemberUID = nSecurityGroupMemberUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_SecurityGroupMembers_INSERT(IN nSecurityGroupUID CHAR(36), IN nUserUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nSecurityGroupMemberUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nSecurityGroupMemberUID = UUID();
INSERT INTO SecurityGroupMembers (nSecurityGroupMemberUID, nSecurityGroupUID, nUserUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nSecurityGroupMemberUID, IFNULL(nSecurityGroupUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_SecurityGroupMembers_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM SecurityGroupMembers t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AlertParameters_INSERT(IN nAlertUID CHAR(36), IN nAlertRecipientUID CHAR(36), IN nAlertParameterSheetUID CHAR(36), IN cName VARCHAR(50), IN cValue VARCHAR(50), IN cType VARCHAR(50), IN lAcceptsMultipleValues INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAlertParameterUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAlertParameterUID = UUID();
INSERT INTO AlertParameters (nAlertParameterUID, nAlertUID, nAlertRecipientUID, nAlertParameterSheetUID, cName, cValue, cType, lAcceptsMultipleValues, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAlertParameterUID, nAlertUID, nAlertRecipientUID, nAlertParameterSheetUID, IFNULL(cName, ''), IFNULL(cValue, ''), IFNULL(cType, ''), IFNULL(lAcceptsMultipleValues, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AlertParameters_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertParameters t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AlertParameters_RETRIEVE(IN nAlertParameterUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertParameters t WHERE t.nAlertParameterUID = nAlertParameterUID;
END$$
CREATE PROCEDURE spl_AlertParameters_UPDATE(IN nAlertParameterUID CHAR(36), IN nAlertUID CHAR(36), IN nAlertRecipientUID CHAR(36), IN nAlertParameterSheetUID CHAR(36), IN cName VARCHAR(50), IN cValue VARCHAR(50), IN cType VARCHAR(50), IN lAcceptsMultipleValues INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AlertParameters t SET t.nAlertUID = nAlertUID, t.nAlertRecipientUID = nAlertRecipientUID, t.nAlertParameterSheetUID = nAlertParameterSheetUID, t.cName = IFNULL(cName, t.cName), t.cValue = IFNULL(cValue, t.cValue), t.cType = IFNULL(cType, t.cType), t.lAcceptsMultipleValues = IFNULL(lAcceptsMultipleValues, t.lAcceptsMultipleValues), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAlertParameterUID = nAlertParameterUID;
END$$
CREATE PROCEDURE spl_AlertParameterSheet_DELETE(IN nAlertParameterSheetUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AlertParameterSheet t WHERE t.nAlertParameterSheetUID = nAlertParameterSheetUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM AlertParameters r WHERE r.nAlertParameterSheetUID = nAlertParameterSheetUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Alerts r WHERE r.nAlertParameterSheetUID = nAlertParameterSheetUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE AlertParameterSheet t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAlertParameterSheetUID = nAlertParameterSheetUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AlertParameterSheet_INSERT(IN cDescription LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAlertParameterSheetUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAlertParameterSheetUID = UUID();
INSERT INTO AlertParameterSheet (nAlertParameterSheetUID, cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAlertParameterSheetUID, IFNULL(cDescription, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AlertParameterSheet_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertParameterSheet t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AlertParameterSheet_RETRIEVE(IN nAlertParameterSheetUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertParameterSheet t WHERE t.nAlertParameterSheetUID = nAlertParameterSheetUID;
END$$
CREATE PROCEDURE spl_AlertParameterSheet_UPDATE(IN nAlertParameterSheetUID CHAR(36), IN cDescription LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AlertParameterSheet t SET t.cDescription = IFNULL(cDescription, t.cDescription), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAlertParameterSheetUID = nAlertParameterSheetUID;
END$$
CREATE PROCEDURE spl_AlertRecipients_DELETE(IN nAlertRecipientUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AlertRecipients t WHERE t.nAlertRecipientUID = nAlertRecipientUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM AlertParameters r WHERE r.nAlertRecipientUID = nAlertRecipientUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE AlertRecipients t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAlertRecipientUID = nAlertRecipientUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_AlertRecipients_INSERT(IN nContactUID CHAR(36), IN nAlertUID CHAR(36), IN cEmailType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAlertRecipientUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAlertRecipientUID = UUID();
INSERT INTO AlertRecipients (nAlertRecipientUID, nContactUID, nAlertUID, cEmailType, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAlertRecipientUID, IFNULL(nContactUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAlertUID, '00000000-0000-0000-0000-000000000000'), IFNULL(cEmailType, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_AlertRecipients_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertRecipients t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_AlertRecipients_RETRIEVE(IN nAlertRecipientUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM AlertRecipients t WHERE t.nAlertRecipientUID = nAlertRecipientUID;
END$$
CREATE PROCEDURE spl_AlertRecipients_UPDATE(IN nAlertRecipientUID CHAR(36), IN nContactUID CHAR(36), IN nAlertUID CHAR(36), IN cEmailType VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE AlertRecipients t SET t.nContactUID = IFNULL(nContactUID, t.nContactUID), t.nAlertUID = IFNULL(nAlertUID, t.nAlertUID), t.cEmailType = IFNULL(cEmailType, t.cEmailType), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAlertRecipientUID = nAlertRecipientUID;
END$$
CREATE PROCEDURE spl_Alerts_DELETE(IN nAlertUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Alerts t WHERE t.nAlertUID = nAlertUID) THEN SET retMsg = 2;
ELSE
  UPDATE Alerts t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAlertUID = nAlertUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Alerts_INSERT(IN nAlertParameterSheetUID CHAR(36), IN nDataCheckUID CHAR(36), IN cAlertName VARCHAR(50), IN cAlertDescription VARCHAR(200), IN cAlertType VARCHAR(50), IN cReportName VARCHAR(50), IN cEmailSubject VARCHAR(200), IN cEmailBody LONGTEXT, IN cSQLQuery LONGTEXT, IN lSkipIfEmpty INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAlertUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAlertUID = UUID();
INSERT INTO Alerts (nAlertUID, nAlertParameterSheetUID, nDataCheckUID, cAlertName, cAlertDescription, cAlertType, cReportName, cEmailSubject, cEmailBody, cSQLQuery, lSkipIfEmpty, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAlertUID, nAlertParameterSheetUID, nDataCheckUID, IFNULL(cAlertName, ''), cAlertDescription, IFNULL(cAlertType, ''), IFNULL(cReportName, ''), IFNULL(cEmailSubject, ''), IFNULL(cEmailBody, ''), cSQLQuery, IFNULL(lSkipIfEmpty, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Alerts_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Alerts t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Alerts_RETRIEVE(IN nAlertUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Alerts t WHERE t.nAlertUID = nAlertUID;
END$$
CREATE PROCEDURE spl_Alerts_UPDATE(IN nAlertUID CHAR(36), IN nAlertParameterSheetUID CHAR(36), IN nDataCheckUID CHAR(36), IN cAlertName VARCHAR(50), IN cAlertDescription VARCHAR(200), IN cAlertType VARCHAR(50), IN cReportName VARCHAR(50), IN cEmailSubject VARCHAR(200), IN cEmailBody LONGTEXT, IN cSQLQuery LONGTEXT, IN lSkipIfEmpty INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Alerts t SET t.nAlertParameterSheetUID = nAlertParameterSheetUID, t.nDataCheckUID = nDataCheckUID, t.cAlertName = IFNULL(cAlertName, t.cAlertName), t.cAlertDescription = cAlertDescription, t.cAlertType = IFNULL(cAlertType, t.cAlertType), t.cReportName = IFNULL(cReportName, t.cReportName), t.cEmailSubject = IFNULL(cEmailSubject, t.cEmailSubject), t.cEmailBody = IFNULL(cEmailBody, t.cEmailBody), t.cSQLQuery = cSQLQuery, t.lSkipIfEmpty = IFNULL(lSkipIfEmpty, t.lSkipIfEmpty), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAlertUID = nAlertUID;
END$$
CREATE PROCEDURE spl_AssetEx_DELETE(IN nAssetExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM AssetEx t WHERE t.nAssetExUID = nAssetExUID) THEN SET retMsg = 2;
ELSE
  UPDATE AssetEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAssetExUID = nAssetExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProcedureEx_INSERT(IN nProcedureUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN nField1 DECIMAL(18,2), IN nField2 DECIMAL(18,2), IN nField3 DECIMAL(18,6), IN nField4 DECIMAL(18,6), IN nField5 DECIMAL(18,6), IN nField6 DECIMAL(18,0), IN nField7 DECIMAL(18,0), IN nField8 DECIMAL(18,0), IN nField9 DECIMAL(18,0), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProcedureExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProcedureExUID = UUID();
INSERT INTO ProcedureEx (nProcedureExUID, nProcedureUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProcedureExUID, IFNULL(nProcedureUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, tField1, tField2, tField3, tField4, tField5, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ProcedureEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedureEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ProcedureEx_RETRIEVE(IN nProcedureExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedureEx t WHERE t.nProcedureExUID = nProcedureExUID;
END$$
CREATE PROCEDURE spl_ProcedureEx_UPDATE(IN nProcedureExUID CHAR(36), IN nProcedureUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN nField1 DECIMAL(18,2), IN nField2 DECIMAL(18,2), IN nField3 DECIMAL(18,6), IN nField4 DECIMAL(18,6), IN nField5 DECIMAL(18,6), IN nField6 DECIMAL(18,0), IN nField7 DECIMAL(18,0), IN nField8 DECIMAL(18,0), IN nField9 DECIMAL(18,0), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ProcedureEx t SET t.nProcedureUID = IFNULL(nProcedureUID, t.nProcedureUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.mField2 = mField2, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProcedureExUID = nProcedureExUID;
END$$
CREATE PROCEDURE spl_ProcedureFiles_DELETE(IN nProcedureFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ProcedureFiles t WHERE t.nProcedureFileUID = nProcedureFileUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Procedures r WHERE r.nProcedureFileUID = nProcedureFileUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ProcedureFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProcedureFileUID = nProcedureFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProcedureFiles_INSERT(IN nProcedureUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProcedureFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProcedureFileUID = UUID();
INSERT INTO ProcedureFiles (nProcedureFileUID, nProcedureUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProcedureFileUID, IFNULL(nProcedureUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ProcedureFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedureFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ProcedureFiles_RETRIEVE(IN nProcedureFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedureFiles t WHERE t.nProcedureFileUID = nProcedureFileUID;
END$$
CREATE PROCEDURE spl_ProcedureFiles_UPDATE(IN nProcedureFileUID CHAR(36), IN nProcedureUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ProcedureFiles t SET t.nProcedureUID = IFNULL(nProcedureUID, t.nProcedureUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProcedureFileUID = nProcedureFileUID;
END$$
CREATE PROCEDURE spl_ProcedurePartDefaults_DELETE(IN nProcedurePartDefaultUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ProcedurePartDefaults t WHERE t.nProcedurePartDefaultUID = nProcedurePartDefaultUID) THEN SET retMsg = 2;
ELSE
  UPDATE ProcedurePartDefaults t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProcedurePartDefaultUID = nProcedurePartDefaultUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProcedurePartDefaults_INSERT(IN nProcedureUID CHAR(36), IN nPartUID CHAR(36), IN nQuantity DECIMAL(18,2), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProcedurePartDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProcedurePartDefaultUID = UUID();
INSERT INTO ProcedurePartDefaults (nProcedurePartDefaultUID, nProcedureUID, nPartUID, nQuantity, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProcedurePartDefaultUID, nProcedureUID, nPartUID, nQuantity, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ProcedurePartDefaults_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedurePartDefaults t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ProcedurePartDefaults_RETRIEVE(IN nProcedurePartDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ProcedurePartDefaults t WHERE t.nProcedurePartDefaultUID = nProcedurePartDefaultUID;
END$$
CREATE PROCEDURE spl_ProcedurePartDefaults_UPDATE(IN nProcedurePartDefaultUID CHAR(36), IN nProcedureUID CHAR(36), IN nPartUID CHAR(36), IN nQuantity DECIMAL(18,2), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ProcedurePartDefaults t SET t.nProcedureUID = nProcedureUID, t.nPartUID = nPartUID, t.nQuantity = nQuantity, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProcedurePartDefaultUID = nProcedurePartDefaultUID;
END$$
CREATE PROCEDURE spl_ProcedureStandards_DELETE(IN nProcedureStandardUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ProcedureStandards t WHERE t.nProcedureStandardUID = nProcedureStandardUID) THEN SET retMsg = 2;
ELSE
  UPDATE ProcedureStandards t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProcedureStandardUID = nProcedureStandardUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheets_RETRIEVE(IN nCallSheetUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheets t WHERE t.nCallSheetUID = nCallSheetUID;
END$$
CREATE PROCEDURE spl_CallSheets_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheets t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheets_INSERT(IN nGroupUID CHAR(36), IN nAssetUID CHAR(36), IN nTypeUID CHAR(36), IN nFacilityUID CHAR(36), IN nDepartmentUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nOwningLabUID CHAR(36), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nProcedureUID CHAR(36), IN nTypeProcedureDefaultUID CHAR(36), IN nAssignedTechUID CHAR(36), IN nTechnicianUID CHAR(36), IN nQCApprovedByUID CHAR(36), IN nTechnicianApprovedByUID CHAR(36), IN nReturnedByUID CHAR(36), IN nSubContractorUID CHAR(36), IN nJobNumberUID CHAR(36), IN nCalendarUID CHAR(36), IN nInvoiceUID CHAR(36), IN nCallSheetAttributeUID CHAR(36), IN nSubContHours DECIMAL(18,2), IN nSubContCost DECIMAL(18,2), IN nSubContLabCost DECIMAL(18,2), IN nCost DECIMAL(18,2), IN nAllocated DECIMAL(18,2), IN nAllocatedParts DECIMAL(18,2), IN cContactInfo VARCHAR(50), IN cInitialCondition VARCHAR(50), IN cServiceReason VARCHAR(50), IN cCallSheetType VARCHAR(50), IN cStickerType VARCHAR(50), IN cCallSheetStatus VARCHAR(50), IN cCallSheetNumber VARCHAR(50), IN cCertificationNumber VARCHAR(50), IN cInterval VARCHAR(50), IN cIntervalUOM VARCHAR(50), IN cTemperature VARCHAR(50), IN cTemperatureUOM VARCHAR(50), IN cHumidity VARCHAR(50), IN cHumidityUOM VARCHAR(50), IN cPressure VARCHAR(50), IN cPressureUOM VARCHAR(50), IN cLocation VARCHAR(50), IN cArea VARCHAR(50), IN cCertFormat VARCHAR(50), IN cWorkOrderResults VARCHAR(50), IN cReturnedTo VARCHAR(150), IN tOpenDate DATETIME(3), IN tRequiredDate DATETIME(3), IN tDelayDate DATETIME(3), IN tMaintDate DATETIME(3), IN tMaintNextDate DATETIME(3), IN tQCApprovedDate DATETIME(3), IN tTechnicianApprovedDate DATETIME(3), IN tClosedDate DATETIME(3), IN tReturnedDate DATETIME(3), IN nQuantity INT, IN nPriority INT, IN nTechnicianPriority INT, IN nRevision INT, IN lExpedite INT, IN lISOCert INT, IN lOnSite INT, IN lReturnNoMaint INT, IN lSubContracted INT, IN lOOT INT, IN lClosed INT, IN lDelayed INT, IN lCancelled INT, IN lOptional1 INT, IN lOptional2 INT, IN mCallSheetNotes LONGTEXT, IN mAccuracyNotes LONGTEXT, IN mUncertaintyNotes LONGTEXT, IN mSubContractorNotes LONGTEXT, IN mOOTNotes LONGTEXT, IN mStickerNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetUID = UUID();
INSERT INTO CallSheets (nCallSheetUID, nGroupUID, nAssetUID, nTypeUID, nFacilityUID, nDepartmentUID, nWorkingFacilityUID, nOwningLabUID, nCategoryUID, nSubCategoryUID, nProcedureUID, nTypeProcedureDefaultUID, nAssignedTechUID, nTechnicianUID, nQCApprovedByUID, nTechnicianApprovedByUID, nReturnedByUID, nSubContractorUID, nJobNumberUID, nCalendarUID, nInvoiceUID, nCallSheetAttributeUID, nSubContHours, nSubContCost, nSubContLabCost, nCost, nAllocated, nAllocatedParts, cContactInfo, cInitialCondition, cServiceReason, cCallSheetType, cStickerType, cCallSheetStatus, cCallSheetNumber, cCertificationNumber, cInterval, cIntervalUOM, cTemperature, cTemperatureUOM, cHumidity, cHumidityUOM, cPressure, cPressureUOM, cLocation, cArea, cCertFormat, cWorkOrderResults, cReturnedTo, tOpenDate, tRequiredDate, tDelayDate, tMaintDate, tMaintNextDate, tQCApprovedDate, tTechnicianApprovedDate, tClosedDate, tReturnedDate, nQuantity, nPriority, nTechnicianPriority, nRevision, lExpedite, lISOCert, lOnSite, lReturnNoMaint, lSubContracted, lOOT, lClosed, lDelayed, lCancelled, lOptional1, lOptional2, mCallSheetNotes, mAccuracyNotes, mUncertaintyNotes, mSubContractorNotes, mOOTNotes, mStickerNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetUID, nGroupUID, IFNULL(nAssetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nTypeUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), nDepartmentUID, nWorkingFacilityUID, nOwningLabUID, nCategoryUID, nSubCategoryUID, nProcedureUID, nTypeProcedureDefaultUID, nAssignedTechUID, nTechnicianUID, nQCApprovedByUID, nTechnicianApprovedByUID, nReturnedByUID, nSubContractorUID, nJobNumberUID, nCalendarUID, nInvoiceUID, nCallSheetAttributeUID, nSubContHours, nSubContCost, nSubContLabCost, nCost, nAllocated, nAllocatedParts, cContactInfo, cInitialCondition, cServiceReason, cCallSheetType, cStickerType, cCallSheetStatus, cCallSheetNumber, cCertificationNumber, cInterval, cIntervalUOM, cTemperature, cTemperatureUOM, cHumidity, cHumidityUOM, cPressure, cPressureUOM, cLocation, cArea, cCertFormat, cWorkOrderResults, cReturnedTo, tOpenDate, tRequiredDate, tDelayDate, tMaintDate, tMaintNextDate, tQCApprovedDate, tTechnicianApprovedDate, tClosedDate, tReturnedDate, nQuantity, nPriority, nTechnicianPriority, nRevision, lExpedite, lISOCert, lOnSite, lReturnNoMaint, lSubContracted, lOOT, lClosed, lDelayed, lCancelled, IFNULL(lOptional1, 0), IFNULL(lOptional2, 0), mCallSheetNotes, mAccuracyNotes, mUncertaintyNotes, mSubContractorNotes, mOOTNotes, mStickerNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheets_UPDATE(IN nCallSheetUID CHAR(36), IN nGroupUID CHAR(36), IN nAssetUID CHAR(36), IN nTypeUID CHAR(36), IN nFacilityUID CHAR(36), IN nDepartmentUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nOwningLabUID CHAR(36), IN nCategoryUID CHAR(36), IN nSubCategoryUID CHAR(36), IN nProcedureUID CHAR(36), IN nTypeProcedureDefaultUID CHAR(36), IN nAssignedTechUID CHAR(36), IN nTechnicianUID CHAR(36), IN nQCApprovedByUID CHAR(36), IN nTechnicianApprovedByUID CHAR(36), IN nReturnedByUID CHAR(36), IN nSubContractorUID CHAR(36), IN nJobNumberUID CHAR(36), IN nCalendarUID CHAR(36), IN nInvoiceUID CHAR(36), IN nCallSheetAttributeUID CHAR(36), IN nSubContHours DECIMAL(18,2), IN nSubContCost DECIMAL(18,2), IN nSubContLabCost DECIMAL(18,2), IN nCost DECIMAL(18,2), IN nAllocated DECIMAL(18,2), IN nAllocatedParts DECIMAL(18,2), IN cContactInfo VARCHAR(50), IN cInitialCondition VARCHAR(50), IN cServiceReason VARCHAR(50), IN cCallSheetType VARCHAR(50), IN cStickerType VARCHAR(50), IN cCallSheetStatus VARCHAR(50), IN cCallSheetNumber VARCHAR(50), IN cCertificationNumber VARCHAR(50), IN cInterval VARCHAR(50), IN cIntervalUOM VARCHAR(50), IN cTemperature VARCHAR(50), IN cTemperatureUOM VARCHAR(50), IN cHumidity VARCHAR(50), IN cHumidityUOM VARCHAR(50), IN cPressure VARCHAR(50), IN cPressureUOM VARCHAR(50), IN cLocation VARCHAR(50), IN cArea VARCHAR(50), IN cCertFormat VARCHAR(50), IN cWorkOrderResults VARCHAR(50), IN cReturnedTo VARCHAR(150), IN tOpenDate DATETIME(3), IN tRequiredDate DATETIME(3), IN tDelayDate DATETIME(3), IN tMaintDate DATETIME(3), IN tMaintNextDate DATETIME(3), IN tQCApprovedDate DATETIME(3), IN tTechnicianApprovedDate DATETIME(3), IN tClosedDate DATETIME(3), IN tReturnedDate DATETIME(3), IN nQuantity INT, IN nPriority INT, IN nTechnicianPriority INT, IN nRevision INT, IN lExpedite INT, IN lISOCert INT, IN lOnSite INT, IN lReturnNoMaint INT, IN lSubContracted INT, IN lOOT INT, IN lClosed INT, IN lDelayed INT, IN lCancelled INT, IN lOptional1 INT, IN lOptional2 INT, IN mCallSheetNotes LONGTEXT, IN mAccuracyNotes LONGTEXT, IN mUncertaintyNotes LONGTEXT, IN mSubContractorNotes LONGTEXT, IN mOOTNotes LONGTEXT, IN mStickerNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheets t SET t.nGroupUID = nGroupUID, t.nAssetUID = IFNULL(nAssetUID, t.nAssetUID), t.nTypeUID = IFNULL(nTypeUID, t.nTypeUID), t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nDepartmentUID = nDepartmentUID, t.nWorkingFacilityUID = nWorkingFacilityUID, t.nOwningLabUID = nOwningLabUID, t.nCategoryUID = nCategoryUID, t.nSubCategoryUID = nSubCategoryUID, t.nProcedureUID = nProcedureUID, t.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID, t.nAssignedTechUID = nAssignedTechUID, t.nTechnicianUID = nTechnicianUID, t.nQCApprovedByUID = nQCApprovedByUID, t.nTechnicianApprovedByUID = nTechnicianApprovedByUID, t.nReturnedByUID = nReturnedByUID, t.nSubContractorUID = nSubContractorUID, t.nJobNumberUID = nJobNumberUID, t.nCalendarUID = nCalendarUID, t.nInvoiceUID = nInvoiceUID, t.nCallSheetAttributeUID = nCallSheetAttributeUID, t.nSubContHours = nSubContHours, t.nSubContCost = nSubContCost, t.nSubContLabCost = nSubContLabCost, t.nCost = nCost, t.nAllocated = nAllocated, t.nAllocatedParts = nAllocatedParts, t.cContactInfo = cContactInfo, t.cInitialCondition = cInitialCondition, t.cServiceReason = cServiceReason, t.cCallSheetType = cCallSheetType, t.cStickerType = cStickerType, t.cCallSheetStatus = cCallSheetStatus, t.cCallSheetNumber = cCallSheetNumber, t.cCertificationNumber = cCertificationNumber, t.cInterval = cInterval, t.cIntervalUOM = cIntervalUOM, t.cTemperature = cTemperature, t.cTemperatureUOM = cTemperatureUOM, t.cHumidity = cHumidity, t.cHumidityUOM = cHumidityUOM, t.cPressure = cPressure, t.cPressureUOM = cPressureUOM, t.cLocation = cLocation, t.cArea = cArea, t.cCertFormat = cCertFormat, t.cWorkOrderResults = cWorkOrderResults, t.cReturnedTo = cReturnedTo, t.tOpenDate = tOpenDate, t.tRequiredDate = tRequiredDate, t.tDelayDate = tDelayDate, t.tMaintDate = tMaintDate, t.tMaintNextDate = tMaintNextDate, t.tQCApprovedDate = tQCApprovedDate, t.tTechnicianApprovedDate = tTechnicianApprovedDate, t.tClosedDate = tClosedDate, t.tReturnedDate = tReturnedDate, t.nQuantity = nQuantity, t.nPriority = nPriority, t.nTechnicianPriority = nTechnicianPriority, t.nRevision = nRevision, t.lExpedite = lExpedite, t.lISOCert = lISOCert, t.lOnSite = lOnSite, t.lReturnNoMaint = lReturnNoMaint, t.lSubContracted = lSubContracted, t.lOOT = lOOT, t.lClosed = lClosed, t.lDelayed = lDelayed, t.lCancelled = lCancelled, t.lOptional1 = IFNULL(lOptional1, t.lOptional1), t.lOptional2 = IFNULL(lOptional2, t.lOptional2), t.mCallSheetNotes = mCallSheetNotes, t.mAccuracyNotes = mAccuracyNotes, t.mUncertaintyNotes = mUncertaintyNotes, t.mSubContractorNotes = mSubContractorNotes, t.mOOTNotes = mOOTNotes, t.mStickerNotes = mStickerNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetUID = nCallSheetUID;
END$$
CREATE PROCEDURE spl_CallSheetEx_RETRIEVE(IN nCallSheetExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetEx t WHERE t.nCallSheetExUID = nCallSheetExUID;
END$$
CREATE PROCEDURE spl_CallSheetEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetEx_INSERT(IN nCallSheetUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(100), IN cField17 VARCHAR(100), IN cField18 VARCHAR(100), IN cField19 VARCHAR(100), IN cField20 VARCHAR(100), IN cField21 VARCHAR(100), IN cField22 VARCHAR(100), IN cField23 VARCHAR(100), IN cField24 VARCHAR(100), IN cField25 VARCHAR(100), IN cField26 VARCHAR(150), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,2), IN nField2 DECIMAL(18,2), IN nField3 DECIMAL(18,2), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,2), IN nField8 DECIMAL(18,2), IN nField9 DECIMAL(18,2), IN nField10 DECIMAL(18,2), IN nField11 DECIMAL(18,2), IN nField12 DECIMAL(18,2), IN nField13 DECIMAL(18,2), IN nField14 DECIMAL(18,2), IN nField15 DECIMAL(18,2), IN nField16 DECIMAL(18,2), IN nField17 DECIMAL(18,2), IN nField18 DECIMAL(18,2), IN nField19 DECIMAL(18,2), IN nField20 DECIMAL(18,2), IN nField21 DECIMAL(18,2), IN nField22 DECIMAL(18,2), IN nField23 DECIMAL(18,2), IN nField24 DECIMAL(18,2), IN nField25 DECIMAL(18,2), IN nField26 DECIMAL(18,2), IN nField27 DECIMAL(18,2), IN nField28 DECIMAL(18,2), IN nField29 DECIMAL(18,2), IN nField30 DECIMAL(18,2), IN nField31 DECIMAL(18,2), IN nField32 DECIMAL(18,2), IN nField33 DECIMAL(18,2), IN nField34 DECIMAL(18,2), IN nField35 DECIMAL(18,2), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN mField3 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetExUID = UUID();
INSERT INTO CallSheetEx (nCallSheetExUID, nCallSheetUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, cField26, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, nField11, nField12, nField13, nField14, nField15, nField16, nField17, nField18, nField19, nField20, nField21, nField22, nField23, nField24, nField25, nField26, nField27, nField28, nField29, nField30, nField31, nField32, nField33, nField34, nField35, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, mField3, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetExUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, cField26, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, nField11, nField12, nField13, nField14, nField15, nField16, nField17, nField18, nField19, nField20, nField21, nField22, nField23, nField24, nField25, nField26, nField27, nField28, nField29, nField30, nField31, nField32, nField33, nField34, nField35, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, mField3, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetEx_UPDATE(IN nCallSheetExUID CHAR(36), IN nCallSheetUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(100), IN cField17 VARCHAR(100), IN cField18 VARCHAR(100), IN cField19 VARCHAR(100), IN cField20 VARCHAR(100), IN cField21 VARCHAR(100), IN cField22 VARCHAR(100), IN cField23 VARCHAR(100), IN cField24 VARCHAR(100), IN cField25 VARCHAR(100), IN cField26 VARCHAR(150), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,2), IN nField2 DECIMAL(18,2), IN nField3 DECIMAL(18,2), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,2), IN nField8 DECIMAL(18,2), IN nField9 DECIMAL(18,2), IN nField10 DECIMAL(18,2), IN nField11 DECIMAL(18,2), IN nField12 DECIMAL(18,2), IN nField13 DECIMAL(18,2), IN nField14 DECIMAL(18,2), IN nField15 DECIMAL(18,2), IN nField16 DECIMAL(18,2), IN nField17 DECIMAL(18,2), IN nField18 DECIMAL(18,2), IN nField19 DECIMAL(18,2), IN nField20 DECIMAL(18,2), IN nField21 DECIMAL(18,2), IN nField22 DECIMAL(18,2), IN nField23 DECIMAL(18,2), IN nField24 DECIMAL(18,2), IN nField25 DECIMAL(18,2), IN nField26 DECIMAL(18,2), IN nField27 DECIMAL(18,2), IN nField28 DECIMAL(18,2), IN nField29 DECIMAL(18,2), IN nField30 DECIMAL(18,2), IN nField31 DECIMAL(18,2), IN nField32 DECIMAL(18,2), IN nField33 DECIMAL(18,2), IN nField34 DECIMAL(18,2), IN nField35 DECIMAL(18,2), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN mField3 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetEx t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.cField11 = cField11, t.cField12 = cField12, t.cField13 = cField13, t.cField14 = cField14, t.cField15 = cField15, t.cField16 = cField16, t.cField17 = cField17, t.cField18 = cField18, t.cField19 = cField19, t.cField20 = cField20, t.cField21 = cField21, t.cField22 = cField22, t.cField23 = cField23, t.cField24 = cField24, t.cField25 = cField25, t.cField26 = cField26, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.tField6 = tField6, t.tField7 = tField7, t.tField8 = tField8, t.tField9 = tField9, t.tField10 = tField10, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.nField11 = nField11, t.nField12 = nField12, t.nField13 = nField13, t.nField14 = nField14, t.nField15 = nField15, t.nField16 = nField16, t.nField17 = nField17, t.nField18 = nField18, t.nField19 = nField19, t.nField20 = nField20, t.nField21 = nField21, t.nField22 = nField22, t.nField23 = nField23, t.nField24 = nField24, t.nField25 = nField25, t.nField26 = nField26, t.nField27 = nField27, t.nField28 = nField28, t.nField29 = nField29, t.nField30 = nField30, t.nField31 = nField31, t.nField32 = nField32, t.nField33 = nField33, t.nField34 = nField34, t.nField35 = nField35, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.mField2 = mField2, t.mField3 = mField3, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetExUID = nCallSheetExUID;
END$$
CREATE PROCEDURE spl_CallSheetResultEx_RETRIEVE(IN nCallSheetResultExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetResultEx t WHERE t.nCallSheetResultExUID = nCallSheetResultExUID;
END$$
CREATE PROCEDURE spl_CallSheetResultEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetResultEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetResultEx_INSERT(IN nCallSheetResultUID CHAR(36), IN nField001UnitUID CHAR(36), IN nField001FormatUID CHAR(36), IN nField002UnitUID CHAR(36), IN nField002FormatUID CHAR(36), IN nField003UnitUID CHAR(36), IN nField003FormatUID CHAR(36), IN nField004UnitUID CHAR(36), IN nField004FormatUID CHAR(36), IN nField005UnitUID CHAR(36), IN nField005FormatUID CHAR(36), IN nField006UnitUID CHAR(36), IN nField006FormatUID CHAR(36), IN nField007UnitUID CHAR(36), IN nField007FormatUID CHAR(36), IN nField008UnitUID CHAR(36), IN nField008FormatUID CHAR(36), IN nField009UnitUID CHAR(36), IN nField009FormatUID CHAR(36), IN nField010UnitUID CHAR(36), IN nField010FormatUID CHAR(36), IN nField011UnitUID CHAR(36), IN nField011FormatUID CHAR(36), IN nField012UnitUID CHAR(36), IN nField012FormatUID CHAR(36), IN nField013UnitUID CHAR(36), IN nField013FormatUID CHAR(36), IN nField014UnitUID CHAR(36), IN nField014FormatUID CHAR(36), IN nField015UnitUID CHAR(36), IN nField015FormatUID CHAR(36), IN nField016UnitUID CHAR(36), IN nField016FormatUID CHAR(36), IN nField017UnitUID CHAR(36), IN nField017FormatUID CHAR(36), IN nField018UnitUID CHAR(36), IN nField018FormatUID CHAR(36), IN nField019UnitUID CHAR(36), IN nField019FormatUID CHAR(36), IN nField020UnitUID CHAR(36), IN nField020FormatUID CHAR(36), IN nField021UnitUID CHAR(36), IN nField021FormatUID CHAR(36), IN nField022UnitUID CHAR(36), IN nField022FormatUID CHAR(36), IN nField023UnitUID CHAR(36), IN nField023FormatUID CHAR(36), IN nField024UnitUID CHAR(36), IN nField024FormatUID CHAR(36), IN nField025UnitUID CHAR(36), IN nField025FormatUID CHAR(36), IN nField026UnitUID CHAR(36), IN nField026FormatUID CHAR(36), IN nField027UnitUID CHAR(36), IN nField027FormatUID CHAR(36), IN nField028UnitUID CHAR(36), IN nField028FormatUID CHAR(36), IN nField029UnitUID CHAR(36), IN nField029FormatUID CHAR(36), IN nField030UnitUID CHAR(36), IN nField030FormatUID CHAR(36), IN nField001 DOUBLE, IN nField002 DOUBLE, IN nField003 DOUBLE, IN nField004 DOUBLE, IN nField005 DOUBLE, IN nField006 DOUBLE, IN nField007 DOUBLE, IN nField008 DOUBLE, IN nField009 DOUBLE, IN nField010 DOUBLE, IN nField011 DOUBLE, IN nField012 DOUBLE, IN nField013 DOUBLE, IN nField014 DOUBLE, IN nField015 DOUBLE, IN nField016 DOUBLE, IN nField017 DOUBLE, IN nField018 DOUBLE, IN nField019 DOUBLE, IN nField020 DOUBLE, IN nField021 DOUBLE, IN nField022 DOUBLE, IN nField023 DOUBLE, IN nField024 DOUBLE, IN nField025 DOUBLE, IN nField026 DOUBLE, IN nField027 DOUBLE, IN nField028 DOUBLE, IN nField029 DOUBLE, IN nField030 DOUBLE, IN cField001 VARCHAR(255), IN cField002 VARCHAR(255), IN cField003 VARCHAR(255), IN cField004 VARCHAR(255), IN cField005 VARCHAR(255), IN cField006 VARCHAR(255), IN cField007 VARCHAR(255), IN cField008 VARCHAR(255), IN cField009 VARCHAR(255), IN cField010 VARCHAR(255), IN cField011 VARCHAR(255), IN cField012 VARCHAR(255), IN cField013 VARCHAR(255), IN cField014 VARCHAR(255), IN cField015 VARCHAR(255), IN cField016 VARCHAR(255), IN cField017 VARCHAR(255), IN cField018 VARCHAR(255), IN cField019 VARCHAR(255), IN cField020 VARCHAR(255), IN cField021 VARCHAR(255), IN cField022 VARCHAR(255), IN cField023 VARCHAR(255), IN cField024 VARCHAR(255), IN cField025 VARCHAR(255), IN cField026 VARCHAR(255), IN cField027 VARCHAR(255), IN cField028 VARCHAR(255), IN cField029 VARCHAR(255), IN cField030 VARCHAR(255), IN cField031 VARCHAR(255), IN cField032 VARCHAR(255), IN cField033 VARCHAR(255), IN cField034 VARCHAR(255), IN cField035 VARCHAR(255), IN cField036 VARCHAR(255), IN cField037 VARCHAR(255), IN cField038 VARCHAR(255), IN cField039 VARCHAR(255), IN cField040 VARCHAR(255), IN cField041 VARCHAR(255), IN cField042 VARCHAR(255), IN cField043 VARCHAR(255), IN cField044 VARCHAR(255), IN cField045 VARCHAR(255), IN cField046 VARCHAR(255), IN cField047 VARCHAR(255), IN cField048 VARCHAR(255), IN cField049 VARCHAR(255), IN cField050 VARCHAR(255), IN lField001 INT, IN lField002 INT, IN lField003 INT, IN lField004 INT, IN lField005 INT, IN tField001 DATETIME(3), IN tField002 DATETIME(3), IN tField003 DATETIME(3), IN tField004 DATETIME(3), IN tField005 DATETIME(3), IN mField001 LONGTEXT, IN mField002 LONGTEXT, IN mField003 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetResultExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetResultExUID = UUID();
INSERT INTO CallSheetResultEx (nCallSheetResultExUID, nCallSheetResultUID, nField001UnitUID, nField001FormatUID, nField002UnitUID, nField002FormatUID, nField003UnitUID, nField003FormatUID, nField004UnitUID, nField004FormatUID, nField005UnitUID, nField005FormatUID, nField006UnitUID, nField006FormatUID, nField007UnitUID, nField007FormatUID, nField008UnitUID, nField008FormatUID, nField009UnitUID, nField009FormatUID, nField010UnitUID, nField010FormatUID, nField011UnitUID, nField011FormatUID, nField012UnitUID, nField012FormatUID, nField013UnitUID, nField013FormatUID, nField014UnitUID, nField014FormatUID, nField015UnitUID, nField015FormatUID, nField016UnitUID, nField016FormatUID, nField017UnitUID, nField017FormatUID, nField018UnitUID, nField018FormatUID, nField019UnitUID, nField019FormatUID, nField020UnitUID, nField020FormatUID, nField021UnitUID, nField021FormatUID, nField022UnitUID, nField022FormatUID, nField023UnitUID, nField023FormatUID, nField024UnitUID, nField024FormatUID, nField025UnitUID, nField025FormatUID, nField026UnitUID, nField026FormatUID, nField027UnitUID, nField027FormatUID, nField028UnitUID, nField028FormatUID, nField029UnitUID, nField029FormatUID, nField030UnitUID, nField030FormatUID, nField001, nField002, nField003, nField004, nField005, nField006, nField007, nField008, nField009, nField010, nField011, nField012, nField013, nField014, nField015, nField016, nField017, nField018, nField019, nField020, nField021, nField022, nField023, nField024, nField025, nField026, nField027, nField028, nField029, nField030, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, lField001, lField002, lField003, lField004, lField005, tField001, tField002, tField003, tField004, tField005, mField001, mField002, mField003, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetResultExUID, IFNULL(nCallSheetResultUID, '00000000-0000-0000-0000-000000000000'), nField001UnitUID, nField001FormatUID, nField002UnitUID, nField002FormatUID, nField003UnitUID, nField003FormatUID, nField004UnitUID, nField004FormatUID, nField005UnitUID, nField005FormatUID, nField006UnitUID, nField006FormatUID, nField007UnitUID, nField007FormatUID, nField008UnitUID, nField008FormatUID, nField009UnitUID, nField009FormatUID, nField010UnitUID, nField010FormatUID, nField011UnitUID, nField011FormatUID, nField012UnitUID, nField012FormatUID, nField013UnitUID, nField013FormatUID, nField014UnitUID, nField014FormatUID, nField015UnitUID, nField015FormatUID, nField016UnitUID, nField016FormatUID, nField017UnitUID, nField017FormatUID, nField018UnitUID, nField018FormatUID, nField019UnitUID, nField019FormatUID, nField020UnitUID, nField020FormatUID, nField021UnitUID, nField021FormatUID, nField022UnitUID, nField022FormatUID, nField023UnitUID, nField023FormatUID, nField024UnitUID, nField024FormatUID, nField025UnitUID, nField025FormatUID, nField026UnitUID, nField026FormatUID, nField027UnitUID, nField027FormatUID, nField028UnitUID, nField028FormatUID, nField029UnitUID, nField029FormatUID, nField030UnitUID, nField030FormatUID, nField001, nField002, nField003, nField004, nField005, nField006, nField007, nField008, nField009, nField010, nField011, nField012, nField013, nField014, nField015, nField016, nField017, nField018, nField019, nField020, nField021, nField022, nField023, nField024, nField025, nField026, nField027, nField028, nField029, nField030, cField001, cField002, cField003, cField004, cField005, cField006, cField007, cField008, cField009, cField010, cField011, cField012, cField013, cField014, cField015, cField016, cField017, cField018, cField019, cField020, cField021, cField022, cField023, cField024, cField025, cField026, cField027, cField028, cField029, cField030, cField031, cField032, cField033, cField034, cField035, cField036, cField037, cField038, cField039, cField040, cField041, cField042, cField043, cField044, cField045, cField046, cField047, cField048, cField049, cField050, lField001, lField002, lField003, lField004, lField005, tField001, tField002, tField003, tField004, tField005, mField001, mField002, mField003, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetResultEx_UPDATE(IN nCallSheetResultExUID CHAR(36), IN nCallSheetResultUID CHAR(36), IN nField001UnitUID CHAR(36), IN nField001FormatUID CHAR(36), IN nField002UnitUID CHAR(36), IN nField002FormatUID CHAR(36), IN nField003UnitUID CHAR(36), IN nField003FormatUID CHAR(36), IN nField004UnitUID CHAR(36), IN nField004FormatUID CHAR(36), IN nField005UnitUID CHAR(36), IN nField005FormatUID CHAR(36), IN nField006UnitUID CHAR(36), IN nField006FormatUID CHAR(36), IN nField007UnitUID CHAR(36), IN nField007FormatUID CHAR(36), IN nField008UnitUID CHAR(36), IN nField008FormatUID CHAR(36), IN nField009UnitUID CHAR(36), IN nField009FormatUID CHAR(36), IN nField010UnitUID CHAR(36), IN nField010FormatUID CHAR(36), IN nField011UnitUID CHAR(36), IN nField011FormatUID CHAR(36), IN nField012UnitUID CHAR(36), IN nField012FormatUID CHAR(36), IN nField013UnitUID CHAR(36), IN nField013FormatUID CHAR(36), IN nField014UnitUID CHAR(36), IN nField014FormatUID CHAR(36), IN nField015UnitUID CHAR(36), IN nField015FormatUID CHAR(36), IN nField016UnitUID CHAR(36), IN nField016FormatUID CHAR(36), IN nField017UnitUID CHAR(36), IN nField017FormatUID CHAR(36), IN nField018UnitUID CHAR(36), IN nField018FormatUID CHAR(36), IN nField019UnitUID CHAR(36), IN nField019FormatUID CHAR(36), IN nField020UnitUID CHAR(36), IN nField020FormatUID CHAR(36), IN nField021UnitUID CHAR(36), IN nField021FormatUID CHAR(36), IN nField022UnitUID CHAR(36), IN nField022FormatUID CHAR(36), IN nField023UnitUID CHAR(36), IN nField023FormatUID CHAR(36), IN nField024UnitUID CHAR(36), IN nField024FormatUID CHAR(36), IN nField025UnitUID CHAR(36), IN nField025FormatUID CHAR(36), IN nField026UnitUID CHAR(36), IN nField026FormatUID CHAR(36), IN nField027UnitUID CHAR(36), IN nField027FormatUID CHAR(36), IN nField028UnitUID CHAR(36), IN nField028FormatUID CHAR(36), IN nField029UnitUID CHAR(36), IN nField029FormatUID CHAR(36), IN nField030UnitUID CHAR(36), IN nField030FormatUID CHAR(36), IN nField001 DOUBLE, IN nField002 DOUBLE, IN nField003 DOUBLE, IN nField004 DOUBLE, IN nField005 DOUBLE, IN nField006 DOUBLE, IN nField007 DOUBLE, IN nField008 DOUBLE, IN nField009 DOUBLE, IN nField010 DOUBLE, IN nField011 DOUBLE, IN nField012 DOUBLE, IN nField013 DOUBLE, IN nField014 DOUBLE, IN nField015 DOUBLE, IN nField016 DOUBLE, IN nField017 DOUBLE, IN nField018 DOUBLE, IN nField019 DOUBLE, IN nField020 DOUBLE, IN nField021 DOUBLE, IN nField022 DOUBLE, IN nField023 DOUBLE, IN nField024 DOUBLE, IN nField025 DOUBLE, IN nField026 DOUBLE, IN nField027 DOUBLE, IN nField028 DOUBLE, IN nField029 DOUBLE, IN nField030 DOUBLE, IN cField001 VARCHAR(255), IN cField002 VARCHAR(255), IN cField003 VARCHAR(255), IN cField004 VARCHAR(255), IN cField005 VARCHAR(255), IN cField006 VARCHAR(255), IN cField007 VARCHAR(255), IN cField008 VARCHAR(255), IN cField009 VARCHAR(255), IN cField010 VARCHAR(255), IN cField011 VARCHAR(255), IN cField012 VARCHAR(255), IN cField013 VARCHAR(255), IN cField014 VARCHAR(255), IN cField015 VARCHAR(255), IN cField016 VARCHAR(255), IN cField017 VARCHAR(255), IN cField018 VARCHAR(255), IN cField019 VARCHAR(255), IN cField020 VARCHAR(255), IN cField021 VARCHAR(255), IN cField022 VARCHAR(255), IN cField023 VARCHAR(255), IN cField024 VARCHAR(255), IN cField025 VARCHAR(255), IN cField026 VARCHAR(255), IN cField027 VARCHAR(255), IN cField028 VARCHAR(255), IN cField029 VARCHAR(255), IN cField030 VARCHAR(255), IN cField031 VARCHAR(255), IN cField032 VARCHAR(255), IN cField033 VARCHAR(255), IN cField034 VARCHAR(255), IN cField035 VARCHAR(255), IN cField036 VARCHAR(255), IN cField037 VARCHAR(255), IN cField038 VARCHAR(255), IN cField039 VARCHAR(255), IN cField040 VARCHAR(255), IN cField041 VARCHAR(255), IN cField042 VARCHAR(255), IN cField043 VARCHAR(255), IN cField044 VARCHAR(255), IN cField045 VARCHAR(255), IN cField046 VARCHAR(255), IN cField047 VARCHAR(255), IN cField048 VARCHAR(255), IN cField049 VARCHAR(255), IN cField050 VARCHAR(255), IN lField001 INT, IN lField002 INT, IN lField003 INT, IN lField004 INT, IN lField005 INT, IN tField001 DATETIME(3), IN tField002 DATETIME(3), IN tField003 DATETIME(3), IN tField004 DATETIME(3), IN tField005 DATETIME(3), IN mField001 LONGTEXT, IN mField002 LONGTEXT, IN mField003 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetResultEx t SET t.nCallSheetResultUID = IFNULL(nCallSheetResultUID, t.nCallSheetResultUID), t.nField001UnitUID = nField001UnitUID, t.nField001FormatUID = nField001FormatUID, t.nField002UnitUID = nField002UnitUID, t.nField002FormatUID = nField002FormatUID, t.nField003UnitUID = nField003UnitUID, t.nField003FormatUID = nField003FormatUID, t.nField004UnitUID = nField004UnitUID, t.nField004FormatUID = nField004FormatUID, t.nField005UnitUID = nField005UnitUID, t.nField005FormatUID = nField005FormatUID, t.nField006UnitUID = nField006UnitUID, t.nField006FormatUID = nField006FormatUID, t.nField007UnitUID = nField007UnitUID, t.nField007FormatUID = nField007FormatUID, t.nField008UnitUID = nField008UnitUID, t.nField008FormatUID = nField008FormatUID, t.nField009UnitUID = nField009UnitUID, t.nField009FormatUID = nField009FormatUID, t.nField010UnitUID = nField010UnitUID, t.nField010FormatUID = nField010FormatUID, t.nField011UnitUID = nField011UnitUID, t.nField011FormatUID = nField011FormatUID, t.nField012UnitUID = nField012UnitUID, t.nField012FormatUID = nField012FormatUID, t.nField013UnitUID = nField013UnitUID, t.nField013FormatUID = nField013FormatUID, t.nField014UnitUID = nField014UnitUID, t.nField014FormatUID = nField014FormatUID, t.nField015UnitUID = nField015UnitUID, t.nField015FormatUID = nField015FormatUID, t.nField016UnitUID = nField016UnitUID, t.nField016FormatUID = nField016FormatUID, t.nField017UnitUID = nField017UnitUID, t.nField017FormatUID = nField017FormatUID, t.nField018UnitUID = nField018UnitUID, t.nField018FormatUID = nField018FormatUID, t.nField019UnitUID = nField019UnitUID, t.nField019FormatUID = nField019FormatUID, t.nField020UnitUID = nField020UnitUID, t.nField020FormatUID = nField020FormatUID, t.nField021UnitUID = nField021UnitUID, t.nField021FormatUID = nField021FormatUID, t.nField022UnitUID = nField022UnitUID, t.nField022FormatUID = nField022FormatUID, t.nField023UnitUID = nField023UnitUID, t.nField023FormatUID = nField023FormatUID, t.nField024UnitUID = nField024UnitUID, t.nField024FormatUID = nField024FormatUID, t.nField025UnitUID = nField025UnitUID, t.nField025FormatUID = nField025FormatUID, t.nField026UnitUID = nField026UnitUID, t.nField026FormatUID = nField026FormatUID, t.nField027UnitUID = nField027UnitUID, t.nField027FormatUID = nField027FormatUID, t.nField028UnitUID = nField028UnitUID, t.nField028FormatUID = nField028FormatUID, t.nField029UnitUID = nField029UnitUID, t.nField029FormatUID = nField029FormatUID, t.nField030UnitUID = nField030UnitUID, t.nField030FormatUID = nField030FormatUID, t.nField001 = nField001, t.nField002 = nField002, t.nField003 = nField003, t.nField004 = nField004, t.nField005 = nField005, t.nField006 = nField006, t.nField007 = nField007, t.nField008 = nField008, t.nField009 = nField009, t.nField010 = nField010, t.nField011 = nField011, t.nField012 = nField012, t.nField013 = nField013, t.nField014 = nField014, t.nField015 = nField015, t.nField016 = nField016, t.nField017 = nField017, t.nField018 = nField018, t.nField019 = nField019, t.nField020 = nField020, t.nField021 = nField021, t.nField022 = nField022, t.nField023 = nField023, t.nField024 = nField024, t.nField025 = nField025, t.nField026 = nField026, t.nField027 = nField027, t.nField028 = nField028, t.nField029 = nField029, t.nField030 = nField030, t.cField001 = cField001, t.cField002 = cField002, t.cField003 = cField003, t.cField004 = cField004, t.cField005 = cField005, t.cField006 = cField006, t.cField007 = cField007, t.cField008 = cField008, t.cField009 = cField009, t.cField010 = cField010, t.cField011 = cField011, t.cField012 = cField012, t.cField013 = cField013, t.cField014 = cField014, t.cField015 = cField015, t.cField016 = cField016, t.cField017 = cField017, t.cField018 = cField018, t.cField019 = cField019, t.cField020 = cField020, t.cField021 = cField021, t.cField022 = cField022, t.cField023 = cField023, t.cField024 = cField024, t.cField025 = cField025, t.cField026 = cField026, t.cField027 = cField027, t.cField028 = cField028, t.cField029 = cField029, t.cField030 = cField030, t.cField031 = cField031, t.cField032 = cField032, t.cField033 = cField033, t.cField034 = cField034, t.cField035 = cField035, t.cField036 = cField036, t.cField037 = cField037, t.cField038 = cField038, t.cField039 = cField039, t.cField040 = cField040, t.cField041 = cField041, t.cField042 = cField042, t.cField043 = cField043, t.cField044 = cField044, t.cField045 = cField045, t.cField046 = cField046, t.cField047 = cField047, t.cField048 = cField048, t.cField049 = cField049, t.cField050 = cField050, t.lField001 = lField001, t.lField002 = lField002, t.lField003 = lField003, t.lField004 = lField004, t.lField005 = lField005, t.tField001 = tField001, t.tField002 = tField002, t.tField003 = tField003, t.tField004 = tField004, t.tField005 = tField005, t.mField001 = mField001, t.mField002 = mField002, t.mField003 = mField003, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetResultExUID = nCallSheetResultExUID;
END$$
CREATE PROCEDURE spl_CallSheetStandardLink_RETRIEVE(IN nCallSheetStandardLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetStandardLink t WHERE t.nCallSheetStandardLinkUID = nCallSheetStandardLinkUID;
END$$
CREATE PROCEDURE spl_CallSheetStandardLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetStandardLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetStandardLink_INSERT(IN nCallSheetUID CHAR(36), IN nAssetUID CHAR(36), IN tMaintDate DATETIME(3), IN tMaintNextDate DATETIME(3), IN nLastStandardCallSheetUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetStandardLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetStandardLinkUID = UUID();
INSERT INTO CallSheetStandardLink (nCallSheetStandardLinkUID, nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetStandardLinkUID, nCallSheetUID, nAssetUID, tMaintDate, tMaintNextDate, nLastStandardCallSheetUID, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetStandardLink_DELETE(IN nCallSheetStandardLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetStandardLink t WHERE t.nCallSheetStandardLinkUID = nCallSheetStandardLinkUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheetResultStandardLink r WHERE r.nCallSheetStandardLinkUID = nCallSheetStandardLinkUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE CallSheetStandardLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetStandardLinkUID = nCallSheetStandardLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetPartsLink_DELETE(IN nCallSheetPartLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetPartsLink t WHERE t.nCallSheetPartLinkUID = nCallSheetPartLinkUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM InvoiceItemDetails r WHERE r.nCallSheetPartLinkUID = nCallSheetPartLinkUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE CallSheetPartsLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetPartLinkUID = nCallSheetPartLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Pricing_RETRIEVE(IN nPricingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Pricing t WHERE t.nPricingUID = nPricingUID;
END$$
CREATE PROCEDURE spl_Pricing_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Pricing t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Pricing_INSERT(IN nTypeProcedureDefaultUID CHAR(36), IN nFacilityUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nPrice DECIMAL(18,2), IN tEffectiveDate DATETIME(3), IN tExpireDate DATETIME(3), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPricingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPricingUID = UUID();
INSERT INTO Pricing (nPricingUID, nTypeProcedureDefaultUID, nFacilityUID, nWorkingFacilityUID, nPrice, tEffectiveDate, tExpireDate, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPricingUID, IFNULL(nTypeProcedureDefaultUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), nWorkingFacilityUID, IFNULL(nPrice, 0), IFNULL(tEffectiveDate, NOW(3)), IFNULL(tExpireDate, NOW(3)), mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Pricing_UPDATE(IN nPricingUID CHAR(36), IN nTypeProcedureDefaultUID CHAR(36), IN nFacilityUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nPrice DECIMAL(18,2), IN tEffectiveDate DATETIME(3), IN tExpireDate DATETIME(3), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Pricing t SET t.nTypeProcedureDefaultUID = IFNULL(nTypeProcedureDefaultUID, t.nTypeProcedureDefaultUID), t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nWorkingFacilityUID = nWorkingFacilityUID, t.nPrice = IFNULL(nPrice, t.nPrice), t.tEffectiveDate = IFNULL(tEffectiveDate, t.tEffectiveDate), t.tExpireDate = IFNULL(tExpireDate, t.tExpireDate), t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPricingUID = nPricingUID;
END$$
CREATE PROCEDURE spl_Pricing_DELETE(IN nPricingUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Pricing t WHERE t.nPricingUID = nPricingUID) THEN SET retMsg = 2;
ELSE
  UPDATE Pricing t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPricingUID = nPricingUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProblemReportEx_DELETE(IN nProblemReportExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ProblemReportEx t WHERE t.nProblemReportExUID = nProblemReportExUID) THEN SET retMsg = 2;
ELSE
  UPDATE ProblemReportEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProblemReportExUID = nProblemReportExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointExNumerics_INSERT(IN nPointUID CHAR(36), IN nField001 DOUBLE, IN nField001UnitUID CHAR(36), IN nField001FormatUID CHAR(36), IN nField002 DOUBLE, IN nField002UnitUID CHAR(36), IN nField002FormatUID CHAR(36), IN nField003 DOUBLE, IN nField003UnitUID CHAR(36), IN nField003FormatUID CHAR(36), IN nField004 DOUBLE, IN nField004UnitUID CHAR(36), IN nField004FormatUID CHAR(36), IN nField005 DOUBLE, IN nField005UnitUID CHAR(36), IN nField005FormatUID CHAR(36), IN nField006 DOUBLE, IN nField006UnitUID CHAR(36), IN nField006FormatUID CHAR(36), IN nField007 DOUBLE, IN nField007UnitUID CHAR(36), IN nField007FormatUID CHAR(36), IN nField008 DOUBLE, IN nField008UnitUID CHAR(36), IN nField008FormatUID CHAR(36), IN nField009 DOUBLE, IN nField009UnitUID CHAR(36), IN nField009FormatUID CHAR(36), IN nField010 DOUBLE, IN nField010UnitUID CHAR(36), IN nField010FormatUID CHAR(36), IN nField011 DOUBLE, IN nField011UnitUID CHAR(36), IN nField011FormatUID CHAR(36), IN nField012 DOUBLE, IN nField012UnitUID CHAR(36), IN nField012FormatUID CHAR(36), IN nField013 DOUBLE, IN nField013UnitUID CHAR(36), IN nField013FormatUID CHAR(36), IN nField014 DOUBLE, IN nField014UnitUID CHAR(36), IN nField014FormatUID CHAR(36), IN nField015 DOUBLE, IN nField015UnitUID CHAR(36), IN nField015FormatUID CHAR(36), IN nField016 DOUBLE, IN nField016UnitUID CHAR(36), IN nField016FormatUID CHAR(36), IN nField017 DOUBLE, IN nField017UnitUID CHAR(36), IN nField017FormatUID CHAR(36), IN nField018 DOUBLE, IN nField018UnitUID CHAR(36), IN nField018FormatUID CHAR(36), IN nField019 DOUBLE, IN nField019UnitUID CHAR(36), IN nField019FormatUID CHAR(36), IN nField020 DOUBLE, IN nField020UnitUID CHAR(36), IN nField020FormatUID CHAR(36), IN nField021 DOUBLE, IN nField021UnitUID CHAR(36), IN nField021FormatUID CHAR(36), IN nField022 DOUBLE, IN nField022UnitUID CHAR(36), IN nField022FormatUID CHAR(36), IN nField023 DOUBLE, IN nField023UnitUID CHAR(36), IN nField023FormatUID CHAR(36), IN nField024 DOUBLE, IN nField024UnitUID CHAR(36), IN nField024FormatUID CHAR(36), IN nField025 DOUBLE, IN nField025UnitUID CHAR(36), IN nField025FormatUID CHAR(36), IN nField026 DOUBLE, IN nField026UnitUID CHAR(36), IN nField026FormatUID CHAR(36), IN nField027 DOUBLE, IN nField027UnitUID CHAR(36), IN nField027FormatUID CHAR(36), IN nField028 DOUBLE, IN nField028UnitUID CHAR(36), IN nField028FormatUID CHAR(36), IN nField029 DOUBLE, IN nField029UnitUID CHAR(36), IN nField029FormatUID CHAR(36), IN nField030 DOUBLE, IN nField030UnitUID CHAR(36), IN nField030FormatUID CHAR(36), IN nField031 DOUBLE, IN nField031UnitUID CHAR(36), IN nField031FormatUID CHAR(36), IN nField032 DOUBLE, IN nField032UnitUID CHAR(36), IN nField032FormatUID CHAR(36), IN nField033 DOUBLE, IN nField033UnitUID CHAR(36), IN nField033FormatUID CHAR(36), IN nField034 DOUBLE, IN nField034UnitUID CHAR(36), IN nField034FormatUID CHAR(36), IN nField035 DOUBLE, IN nField035UnitUID CHAR(36), IN nField035FormatUID CHAR(36), IN nField036 DOUBLE, IN nField036UnitUID CHAR(36), IN nField036FormatUID CHAR(36), IN nField037 DOUBLE, IN nField037UnitUID CHAR(36), IN nField037FormatUID CHAR(36), IN nField038 DOUBLE, IN nField038UnitUID CHAR(36), IN nField038FormatUID CHAR(36), IN nField039 DOUBLE, IN nField039UnitUID CHAR(36), IN nField039FormatUID CHAR(36), IN nField040 DOUBLE, IN nField040UnitUID CHAR(36), IN nField040FormatUID CHAR(36), IN nField041 DOUBLE, IN nField041UnitUID CHAR(36), IN nField041FormatUID CHAR(36), IN nField042 DOUBLE, IN nField042UnitUID CHAR(36), IN nField042FormatUID CHAR(36), IN nField043 DOUBLE, IN nField043UnitUID CHAR(36), IN nField043FormatUID CHAR(36), IN nField044 DOUBLE, IN nField044UnitUID CHAR(36), IN nField044FormatUID CHAR(36), IN nField045 DOUBLE, IN nField045UnitUID CHAR(36), IN nField045FormatUID CHAR(36), IN nField046 DOUBLE, IN nField046UnitUID CHAR(36), IN nField046FormatUID CHAR(36), IN nField047 DOUBLE, IN nField047UnitUID CHAR(36), IN nField047FormatUID CHAR(36), IN nField048 DOUBLE, IN nField048UnitUID CHAR(36), IN nField048FormatUID CHAR(36), IN nField049 DOUBLE, IN nField049UnitUID CHAR(36), IN nField049FormatUID CHAR(36), IN nField050 DOUBLE, IN nField050UnitUID CHAR(36), IN nField050FormatUID CHAR(36), IN nField051 DOUBLE, IN nField051UnitUID CHAR(36), IN nField051FormatUID CHAR(36), IN nField052 DOUBLE, IN nField052UnitUID CHAR(36), IN nField052FormatUID CHAR(36), IN nField053 DOUBLE, IN nField053UnitUID CHAR(36), IN nField053FormatUID CHAR(36), IN nField054 DOUBLE, IN nField054UnitUID CHAR(36), IN nField054FormatUID CHAR(36), IN nField055 DOUBLE, IN nField055UnitUID CHAR(36), IN nField055FormatUID CHAR(36), IN nField056 DOUBLE, IN nField056UnitUID CHAR(36), IN nField056FormatUID CHAR(36), IN nField057 DOUBLE, IN nField057UnitUID CHAR(36), IN nField057FormatUID CHAR(36), IN nField058 DOUBLE, IN nField058UnitUID CHAR(36), IN nField058FormatUID CHAR(36), IN nField059 DOUBLE, IN nField059UnitUID CHAR(36), IN nField059FormatUID CHAR(36), IN nField060 DOUBLE, IN nField060UnitUID CHAR(36), IN nField060FormatUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointExNumericUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointExNumericUID = UUID();
INSERT INTO PointExNumerics (nPointExNumericUID, nPointUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointExNumericUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointExNumerics_UPDATE(IN nPointExNumericUID CHAR(36), IN nPointUID CHAR(36), IN nField001 DOUBLE, IN nField001UnitUID CHAR(36), IN nField001FormatUID CHAR(36), IN nField002 DOUBLE, IN nField002UnitUID CHAR(36), IN nField002FormatUID CHAR(36), IN nField003 DOUBLE, IN nField003UnitUID CHAR(36), IN nField003FormatUID CHAR(36), IN nField004 DOUBLE, IN nField004UnitUID CHAR(36), IN nField004FormatUID CHAR(36), IN nField005 DOUBLE, IN nField005UnitUID CHAR(36), IN nField005FormatUID CHAR(36), IN nField006 DOUBLE, IN nField006UnitUID CHAR(36), IN nField006FormatUID CHAR(36), IN nField007 DOUBLE, IN nField007UnitUID CHAR(36), IN nField007FormatUID CHAR(36), IN nField008 DOUBLE, IN nField008UnitUID CHAR(36), IN nField008FormatUID CHAR(36), IN nField009 DOUBLE, IN nField009UnitUID CHAR(36), IN nField009FormatUID CHAR(36), IN nField010 DOUBLE, IN nField010UnitUID CHAR(36), IN nField010FormatUID CHAR(36), IN nField011 DOUBLE, IN nField011UnitUID CHAR(36), IN nField011FormatUID CHAR(36), IN nField012 DOUBLE, IN nField012UnitUID CHAR(36), IN nField012FormatUID CHAR(36), IN nField013 DOUBLE, IN nField013UnitUID CHAR(36), IN nField013FormatUID CHAR(36), IN nField014 DOUBLE, IN nField014UnitUID CHAR(36), IN nField014FormatUID CHAR(36), IN nField015 DOUBLE, IN nField015UnitUID CHAR(36), IN nField015FormatUID CHAR(36), IN nField016 DOUBLE, IN nField016UnitUID CHAR(36), IN nField016FormatUID CHAR(36), IN nField017 DOUBLE, IN nField017UnitUID CHAR(36), IN nField017FormatUID CHAR(36), IN nField018 DOUBLE, IN nField018UnitUID CHAR(36), IN nField018FormatUID CHAR(36), IN nField019 DOUBLE, IN nField019UnitUID CHAR(36), IN nField019FormatUID CHAR(36), IN nField020 DOUBLE, IN nField020UnitUID CHAR(36), IN nField020FormatUID CHAR(36), IN nField021 DOUBLE, IN nField021UnitUID CHAR(36), IN nField021FormatUID CHAR(36), IN nField022 DOUBLE, IN nField022UnitUID CHAR(36), IN nField022FormatUID CHAR(36), IN nField023 DOUBLE, IN nField023UnitUID CHAR(36), IN nField023FormatUID CHAR(36), IN nField024 DOUBLE, IN nField024UnitUID CHAR(36), IN nField024FormatUID CHAR(36), IN nField025 DOUBLE, IN nField025UnitUID CHAR(36), IN nField025FormatUID CHAR(36), IN nField026 DOUBLE, IN nField026UnitUID CHAR(36), IN nField026FormatUID CHAR(36), IN nField027 DOUBLE, IN nField027UnitUID CHAR(36), IN nField027FormatUID CHAR(36), IN nField028 DOUBLE, IN nField028UnitUID CHAR(36), IN nField028FormatUID CHAR(36), IN nField029 DOUBLE, IN nField029UnitUID CHAR(36), IN nField029FormatUID CHAR(36), IN nField030 DOUBLE, IN nField030UnitUID CHAR(36), IN nField030FormatUID CHAR(36), IN nField031 DOUBLE, IN nField031UnitUID CHAR(36), IN nField031FormatUID CHAR(36), IN nField032 DOUBLE, IN nField032UnitUID CHAR(36), IN nField032FormatUID CHAR(36), IN nField033 DOUBLE, IN nField033UnitUID CHAR(36), IN nField033FormatUID CHAR(36), IN nField034 DOUBLE, IN nField034UnitUID CHAR(36), IN nField034FormatUID CHAR(36), IN nField035 DOUBLE, IN nField035UnitUID CHAR(36), IN nField035FormatUID CHAR(36), IN nField036 DOUBLE, IN nField036UnitUID CHAR(36), IN nField036FormatUID CHAR(36), IN nField037 DOUBLE, IN nField037UnitUID CHAR(36), IN nField037FormatUID CHAR(36), IN nField038 DOUBLE, IN nField038UnitUID CHAR(36), IN nField038FormatUID CHAR(36), IN nField039 DOUBLE, IN nField039UnitUID CHAR(36), IN nField039FormatUID CHAR(36), IN nField040 DOUBLE, IN nField040UnitUID CHAR(36), IN nField040FormatUID CHAR(36), IN nField041 DOUBLE, IN nField041UnitUID CHAR(36), IN nField041FormatUID CHAR(36), IN nField042 DOUBLE, IN nField042UnitUID CHAR(36), IN nField042FormatUID CHAR(36), IN nField043 DOUBLE, IN nField043UnitUID CHAR(36), IN nField043FormatUID CHAR(36), IN nField044 DOUBLE, IN nField044UnitUID CHAR(36), IN nField044FormatUID CHAR(36), IN nField045 DOUBLE, IN nField045UnitUID CHAR(36), IN nField045FormatUID CHAR(36), IN nField046 DOUBLE, IN nField046UnitUID CHAR(36), IN nField046FormatUID CHAR(36), IN nField047 DOUBLE, IN nField047UnitUID CHAR(36), IN nField047FormatUID CHAR(36), IN nField048 DOUBLE, IN nField048UnitUID CHAR(36), IN nField048FormatUID CHAR(36), IN nField049 DOUBLE, IN nField049UnitUID CHAR(36), IN nField049FormatUID CHAR(36), IN nField050 DOUBLE, IN nField050UnitUID CHAR(36), IN nField050FormatUID CHAR(36), IN nField051 DOUBLE, IN nField051UnitUID CHAR(36), IN nField051FormatUID CHAR(36), IN nField052 DOUBLE, IN nField052UnitUID CHAR(36), IN nField052FormatUID CHAR(36), IN nField053 DOUBLE, IN nField053UnitUID CHAR(36), IN nField053FormatUID CHAR(36), IN nField054 DOUBLE, IN nField054UnitUID CHAR(36), IN nField054FormatUID CHAR(36), IN nField055 DOUBLE, IN nField055UnitUID CHAR(36), IN nField055FormatUID CHAR(36), IN nField056 DOUBLE, IN nField056UnitUID CHAR(36), IN nField056FormatUID CHAR(36), IN nField057 DOUBLE, IN nField057UnitUID CHAR(36), IN nField057FormatUID CHAR(36), IN nField058 DOUBLE, IN nField058UnitUID CHAR(36), IN nField058FormatUID CHAR(36), IN nField059 DOUBLE, IN nField059UnitUID CHAR(36), IN nField059FormatUID CHAR(36), IN nField060 DOUBLE, IN nField060UnitUID CHAR(36), IN nField060FormatUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointExNumerics t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.nField001 = nField001, t.nField001UnitUID = nField001UnitUID, t.nField001FormatUID = nField001FormatUID, t.nField002 = nField002, t.nField002UnitUID = nField002UnitUID, t.nField002FormatUID = nField002FormatUID, t.nField003 = nField003, t.nField003UnitUID = nField003UnitUID, t.nField003FormatUID = nField003FormatUID, t.nField004 = nField004, t.nField004UnitUID = nField004UnitUID, t.nField004FormatUID = nField004FormatUID, t.nField005 = nField005, t.nField005UnitUID = nField005UnitUID, t.nField005FormatUID = nField005FormatUID, t.nField006 = nField006, t.nField006UnitUID = nField006UnitUID, t.nField006FormatUID = nField006FormatUID, t.nField007 = nField007, t.nField007UnitUID = nField007UnitUID, t.nField007FormatUID = nField007FormatUID, t.nField008 = nField008, t.nField008UnitUID = nField008UnitUID, t.nField008FormatUID = nField008FormatUID, t.nField009 = nField009, t.nField009UnitUID = nField009UnitUID, t.nField009FormatUID = nField009FormatUID, t.nField010 = nField010, t.nField010UnitUID = nField010UnitUID, t.nField010FormatUID = nField010FormatUID, t.nField011 = nField011, t.nField011UnitUID = nField011UnitUID, t.nField011FormatUID = nField011FormatUID, t.nField012 = nField012, t.nField012UnitUID = nField012UnitUID, t.nField012FormatUID = nField012FormatUID, t.nField013 = nField013, t.nField013UnitUID = nField013UnitUID, t.nField013FormatUID = nField013FormatUID, t.nField014 = nField014, t.nField014UnitUID = nField014UnitUID, t.nField014FormatUID = nField014FormatUID, t.nField015 = nField015, t.nField015UnitUID = nField015UnitUID, t.nField015FormatUID = nField015FormatUID, t.nField016 = nField016, t.nField016UnitUID = nField016UnitUID, t.nField016FormatUID = nField016FormatUID, t.nField017 = nField017, t.nField017UnitUID = nField017UnitUID, t.nField017FormatUID = nField017FormatUID, t.nField018 = nField018, t.nField018UnitUID = nField018UnitUID, t.nField018FormatUID = nField018FormatUID, t.nField019 = nField019, t.nField019UnitUID = nField019UnitUID, t.nField019FormatUID = nField019FormatUID, t.nField020 = nField020, t.nField020UnitUID = nField020UnitUID, t.nField020FormatUID = nField020FormatUID, t.nField021 = nField021, t.nField021UnitUID = nField021UnitUID, t.nField021FormatUID = nField021FormatUID, t.nField022 = nField022, t.nField022UnitUID = nField022UnitUID, t.nField022FormatUID = nField022FormatUID, t.nField023 = nField023, t.nField023UnitUID = nField023UnitUID, t.nField023FormatUID = nField023FormatUID, t.nField024 = nField024, t.nField024UnitUID = nField024UnitUID, t.nField024FormatUID = nField024FormatUID, t.nField025 = nField025, t.nField025UnitUID = nField025UnitUID, t.nField025FormatUID = nField025FormatUID, t.nField026 = nField026, t.nField026UnitUID = nField026UnitUID, t.nField026FormatUID = nField026FormatUID, t.nField027 = nField027, t.nField027UnitUID = nField027UnitUID, t.nField027FormatUID = nField027FormatUID, t.nField028 = nField028, t.nField028UnitUID = nField028UnitUID, t.nField028FormatUID = nField028FormatUID, t.nField029 = nField029, t.nField029UnitUID = nField029UnitUID, t.nField029FormatUID = nField029FormatUID, t.nField030 = nField030, t.nField030UnitUID = nField030UnitUID, t.nField030FormatUID = nField030FormatUID, t.nField031 = nField031, t.nField031UnitUID = nField031UnitUID, t.nField031FormatUID = nField031FormatUID, t.nField032 = nField032, t.nField032UnitUID = nField032UnitUID, t.nField032FormatUID = nField032FormatUID, t.nField033 = nField033, t.nField033UnitUID = nField033UnitUID, t.nField033FormatUID = nField033FormatUID, t.nField034 = nField034, t.nField034UnitUID = nField034UnitUID, t.nField034FormatUID = nField034FormatUID, t.nField035 = nField035, t.nField035UnitUID = nField035UnitUID, t.nField035FormatUID = nField035FormatUID, t.nField036 = nField036, t.nField036UnitUID = nField036UnitUID, t.nField036FormatUID = nField036FormatUID, t.nField037 = nField037, t.nField037UnitUID = nField037UnitUID, t.nField037FormatUID = nField037FormatUID, t.nField038 = nField038, t.nField038UnitUID = nField038UnitUID, t.nField038FormatUID = nField038FormatUID, t.nField039 = nField039, t.nField039UnitUID = nField039UnitUID, t.nField039FormatUID = nField039FormatUID, t.nField040 = nField040, t.nField040UnitUID = nField040UnitUID, t.nField040FormatUID = nField040FormatUID, t.nField041 = nField041, t.nField041UnitUID = nField041UnitUID, t.nField041FormatUID = nField041FormatUID, t.nField042 = nField042, t.nField042UnitUID = nField042UnitUID, t.nField042FormatUID = nField042FormatUID, t.nField043 = nField043, t.nField043UnitUID = nField043UnitUID, t.nField043FormatUID = nField043FormatUID, t.nField044 = nField044, t.nField044UnitUID = nField044UnitUID, t.nField044FormatUID = nField044FormatUID, t.nField045 = nField045, t.nField045UnitUID = nField045UnitUID, t.nField045FormatUID = nField045FormatUID, t.nField046 = nField046, t.nField046UnitUID = nField046UnitUID, t.nField046FormatUID = nField046FormatUID, t.nField047 = nField047, t.nField047UnitUID = nField047UnitUID, t.nField047FormatUID = nField047FormatUID, t.nField048 = nField048, t.nField048UnitUID = nField048UnitUID, t.nField048FormatUID = nField048FormatUID, t.nField049 = nField049, t.nField049UnitUID = nField049UnitUID, t.nField049FormatUID = nField049FormatUID, t.nField050 = nField050, t.nField050UnitUID = nField050UnitUID, t.nField050FormatUID = nField050FormatUID, t.nField051 = nField051, t.nField051UnitUID = nField051UnitUID, t.nField051FormatUID = nField051FormatUID, t.nField052 = nField052, t.nField052UnitUID = nField052UnitUID, t.nField052FormatUID = nField052FormatUID, t.nField053 = nField053, t.nField053UnitUID = nField053UnitUID, t.nField053FormatUID = nField053FormatUID, t.nField054 = nField054, t.nField054UnitUID = nField054UnitUID, t.nField054FormatUID = nField054FormatUID, t.nField055 = nField055, t.nField055UnitUID = nField055UnitUID, t.nField055FormatUID = nField055FormatUID, t.nField056 = nField056, t.nField056UnitUID = nField056UnitUID, t.nField056FormatUID = nField056FormatUID, t.nField057 = nField057, t.nField057UnitUID = nField057UnitUID, t.nField057FormatUID = nField057FormatUID, t.nField058 = nField058, t.nField058UnitUID = nField058UnitUID, t.nField058FormatUID = nField058FormatUID, t.nField059 = nField059, t.nField059UnitUID = nField059UnitUID, t.nField059FormatUID = nField059FormatUID, t.nField060 = nField060, t.nField060UnitUID = nField060UnitUID, t.nField060FormatUID = nField060FormatUID, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointExNumericUID = nPointExNumericUID;
END$$
CREATE PROCEDURE spl_PointUncertainties_UPDATE(IN nPointUncertaintyUID CHAR(36), IN nPointUID CHAR(36), IN nGuardBandLowerUnitUID CHAR(36), IN nGuardBandLowerFormatUID CHAR(36), IN nGuardBandUpperUnitUID CHAR(36), IN nGuardBandUpperFormatUID CHAR(36), IN nUncertaintyUnitUID CHAR(36), IN nUncertaintyFormatUID CHAR(36), IN nUncertaintyExpandedUnitUID CHAR(36), IN nUncertaintyExpandedFormatUID CHAR(36), IN nUncertaintyDominantUnitUID CHAR(36), IN nUncertaintyDominantFormatUID CHAR(36), IN nUncertaintyStandardUnitUID CHAR(36), IN nUncertaintyStandardFormatUID CHAR(36), IN nLowerLimitUnitUID CHAR(36), IN nLowerLimitFormatUID CHAR(36), IN nUpperLimitUnitUID CHAR(36), IN nUpperLimitFormatUID CHAR(36), IN nUncertaintyParameter1UnitUID CHAR(36), IN nUncertaintyParameter1FormatUID CHAR(36), IN nUncertaintyParameter2UnitUID CHAR(36), IN nUncertaintyParameter2FormatUID CHAR(36), IN nUncertaintyParameter3UnitUID CHAR(36), IN nUncertaintyParameter3FormatUID CHAR(36), IN nUncertaintyParameter4UnitUID CHAR(36), IN nUncertaintyParameter4FormatUID CHAR(36), IN nUncertaintyParameter5UnitUID CHAR(36), IN nUncertaintyParameter5FormatUID CHAR(36), IN nUncertaintyParameter6UnitUID CHAR(36), IN nUncertaintyParameter6FormatUID CHAR(36), IN nUncertaintyParameter7UnitUID CHAR(36), IN nUncertaintyParameter7FormatUID CHAR(36), IN nUncertaintyParameter8UnitUID CHAR(36), IN nUncertaintyParameter8FormatUID CHAR(36), IN nUncertaintyParameter9UnitUID CHAR(36), IN nUncertaintyParameter9FormatUID CHAR(36), IN nUncertaintyParameter10UnitUID CHAR(36), IN nUncertaintyParameter10FormatUID CHAR(36), IN nModifier1UnitUID CHAR(36), IN nModifier1FormatUID CHAR(36), IN nModifier2UnitUID CHAR(36), IN nModifier2FormatUID CHAR(36), IN nS1UnitUID CHAR(36), IN nS1FormatUID CHAR(36), IN nS2UnitUID CHAR(36), IN nS2FormatUID CHAR(36), IN cGuardBandMethod VARCHAR(32), IN nGuardBandLower DOUBLE, IN nGuardBandUpper DOUBLE, IN cUncertaintyMethod VARCHAR(50), IN nUncertainty DOUBLE, IN nUncertaintyExpanded DOUBLE, IN nUncertaintyDominant DOUBLE, IN nUncertaintyStandard DOUBLE, IN nLowerLimit DOUBLE, IN nUpperLimit DOUBLE, IN nCoverageFactor DOUBLE, IN nSystemCoverageFactor DOUBLE, IN nConfidenceLevel DOUBLE, IN cStudentsT VARCHAR(32), IN nUncertaintyParameter1 DOUBLE, IN nUncertaintyParameter2 DOUBLE, IN nUncertaintyParameter3 DOUBLE, IN nUncertaintyParameter4 DOUBLE, IN nUncertaintyParameter5 DOUBLE, IN nUncertaintyParameter6 DOUBLE, IN nUncertaintyParameter7 DOUBLE, IN nUncertaintyParameter8 DOUBLE, IN nUncertaintyParameter9 DOUBLE, IN nUncertaintyParameter10 DOUBLE, IN cSensitivity1 VARCHAR(32), IN cSensitivity2 VARCHAR(32), IN cSensitivity3 VARCHAR(32), IN cSensitivity4 VARCHAR(32), IN cSensitivity5 VARCHAR(32), IN cSensitivity6 VARCHAR(32), IN cSensitivity7 VARCHAR(32), IN cSensitivity8 VARCHAR(32), IN cSensitivity9 VARCHAR(32), IN cSensitivity10 VARCHAR(32), IN cDegreesOfFreedom1 VARCHAR(16), IN cDegreesOfFreedom2 VARCHAR(16), IN cDegreesOfFreedom3 VARCHAR(16), IN cDegreesOfFreedom4 VARCHAR(16), IN cDegreesOfFreedom5 VARCHAR(16), IN cDegreesOfFreedom6 VARCHAR(16), IN cDegreesOfFreedom7 VARCHAR(16), IN cDegreesOfFreedom8 VARCHAR(16), IN cDegreesOfFreedom9 VARCHAR(16), IN cDegreesOfFreedom10 VARCHAR(16), IN nModifier1 DOUBLE, IN nModifier2 DOUBLE, IN nS1 DOUBLE, IN nS2 DOUBLE, IN cEquilibrationParameters VARCHAR(50), IN lStudentsT INT, IN lDominant INT, IN lWelchSatterthwaite INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointUncertainties t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.nGuardBandLowerUnitUID = nGuardBandLowerUnitUID, t.nGuardBandLowerFormatUID = nGuardBandLowerFormatUID, t.nGuardBandUpperUnitUID = nGuardBandUpperUnitUID, t.nGuardBandUpperFormatUID = nGuardBandUpperFormatUID, t.nUncertaintyUnitUID = nUncertaintyUnitUID, t.nUncertaintyFormatUID = nUncertaintyFormatUID, t.nUncertaintyExpandedUnitUID = nUncertaintyExpandedUnitUID, t.nUncertaintyExpandedFormatUID = nUncertaintyExpandedFormatUID, t.nUncertaintyDominantUnitUID = nUncertaintyDominantUnitUID, t.nUncertaintyDominantFormatUID = nUncertaintyDominantFormatUID, t.nUncertaintyStandardUnitUID = nUncertaintyStandardUnitUID, t.nUncertaintyStandardFormatUID = nUncertaintyStandardFormatUID, t.nLowerLimitUnitUID = nLowerLimitUnitUID, t.nLowerLimitFormatUID = nLowerLimitFormatUID, t.nUpperLimitUnitUID = nUpperLimitUnitUID, t.nUpperLimitFormatUID = nUpperLimitFormatUID, t.nUncertaintyParameter1UnitUID = nUncertaintyParameter1UnitUID, t.nUncertaintyParameter1FormatUID = nUncertaintyParameter1FormatUID, t.nUncertaintyParameter2UnitUID = nUncertaintyParameter2UnitUID, t.nUncertaintyParameter2FormatUID = nUncertaintyParameter2FormatUID, t.nUncertaintyParameter3UnitUID = nUncertaintyParameter3UnitUID, t.nUncertaintyParameter3FormatUID = nUncertaintyParameter3FormatUID, t.nUncertaintyParameter4UnitUID = nUncertaintyParameter4UnitUID, t.nUncertaintyParameter4FormatUID = nUncertaintyParameter4FormatUID, t.nUncertaintyParameter5UnitUID = nUncertaintyParameter5UnitUID, t.nUncertaintyParameter5FormatUID = nUncertaintyParameter5FormatUID, t.nUncertaintyParameter6UnitUID = nUncertaintyParameter6UnitUID, t.nUncertaintyParameter6FormatUID = nUncertaintyParameter6FormatUID, t.nUncertaintyParameter7UnitUID = nUncertaintyParameter7UnitUID, t.nUncertaintyParameter7FormatUID = nUncertaintyParameter7FormatUID, t.nUncertaintyParameter8UnitUID = nUncertaintyParameter8UnitUID, t.nUncertaintyParameter8FormatUID = nUncertaintyParameter8FormatUID, t.nUncertaintyParameter9UnitUID = nUncertaintyParameter9UnitUID, t.nUncertaintyParameter9FormatUID = nUncertaintyParameter9FormatUID, t.nUncertaintyParameter10UnitUID = nUncertaintyParameter10UnitUID, t.nUncertaintyParameter10FormatUID = nUncertaintyParameter10FormatUID, t.nModifier1UnitUID = nModifier1UnitUID, t.nModifier1FormatUID = nModifier1FormatUID, t.nModifier2UnitUID = nModifier2UnitUID, t.nModifier2FormatUID = nModifier2FormatUID, t.nS1UnitUID = nS1UnitUID, t.nS1FormatUID = nS1FormatUID, t.nS2UnitUID = nS2UnitUID, t.nS2FormatUID = nS2FormatUID, t.cGuardBandMethod = cGuardBandMethod, t.nGuardBandLower = nGuardBandLower, t.nGuardBandUpper = nGuardBandUpper, t.cUncertaintyMethod = cUncertaintyMethod, t.nUncertainty = nUncertainty, t.nUncertaintyExpanded = nUncertaintyExpanded, t.nUncertaintyDominant = nUncertaintyDominant, t.nUncertaintyStandard = nUncertaintyStandard, t.nLowerLimit = nLowerLimit, t.nUpperLimit = nUpperLimit, t.nCoverageFactor = nCoverageFactor, t.nSystemCoverageFactor = nSystemCoverageFactor, t.nConfidenceLevel = nConfidenceLevel, t.cStudentsT = cStudentsT, t.nUncertaintyParameter1 = nUncertaintyParameter1, t.nUncertaintyParameter2 = nUncertaintyParameter2, t.nUncertaintyParameter3 = nUncertaintyParameter3, t.nUncertaintyParameter4 = nUncertaintyParameter4, t.nUncertaintyParameter5 = nUncertaintyParameter5, t.nUncertaintyParameter6 = nUncertaintyParameter6, t.nUncertaintyParameter7 = nUncertaintyParameter7, t.nUncertaintyParameter8 = nUncertaintyParameter8, t.nUncertaintyParameter9 = nUncertaintyParameter9, t.nUncertaintyParameter10 = nUncertaintyParameter10, t.cSensitivity1 = cSensitivity1, t.cSensitivity2 = cSensitivity2, t.cSensitivity3 = cSensitivity3, t.cSensitivity4 = cSensitivity4, t.cSensitivity5 = cSensitivity5, t.cSensitivity6 = cSensitivity6, t.cSensitivity7 = cSensitivity7, t.cSensitivity8 = cSensitivity8, t.cSensitivity9 = cSensitivity9, t.cSensitivity10 = cSensitivity10, t.cDegreesOfFreedom1 = cDegreesOfFreedom1, t.cDegreesOfFreedom2 = cDegreesOfFreedom2, t.cDegreesOfFreedom3 = cDegreesOfFreedom3, t.cDegreesOfFreedom4 = cDegreesOfFreedom4, t.cDegreesOfFreedom5 = cDegreesOfFreedom5, t.cDegreesOfFreedom6 = cDegreesOfFreedom6, t.cDegreesOfFreedom7 = cDegreesOfFreedom7, t.cDegreesOfFreedom8 = cDegreesOfFreedom8, t.cDegreesOfFreedom9 = cDegreesOfFreedom9, t.cDegreesOfFreedom10 = cDegreesOfFreedom10, t.nModifier1 = nModifier1, t.nModifier2 = nModifier2, t.nS1 = nS1, t.nS2 = nS2, t.cEquilibrationParameters = cEquilibrationParameters, t.lStudentsT = IFNULL(lStudentsT, t.lStudentsT), t.lDominant = IFNULL(lDominant, t.lDominant), t.lWelchSatterthwaite = IFNULL(lWelchSatterthwaite, t.lWelchSatterthwaite), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointUncertaintyUID = nPointUncertaintyUID;
END$$
CREATE PROCEDURE spl_ConfigTableColumns_UPDATE(IN nConfigTableColumnUID CHAR(36), IN nAvailableConfigTableColumnUID CHAR(36), IN nOrder INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ConfigTableColumns t SET t.nAvailableConfigTableColumnUID = IFNULL(nAvailableConfigTableColumnUID, t.nAvailableConfigTableColumnUID), t.nOrder = IFNULL(nOrder, t.nOrder), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nConfigTableColumnUID = nConfigTableColumnUID;
END$$
CREATE PROCEDURE spl_ConfigTables_DELETE(IN nConfigTableUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ConfigTables t WHERE t.nConfigTableUID = nConfigTableUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM AvailableConfigTableColumns r WHERE r.nConfigTableUID = nConfigTableUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ConfigTables t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nConfigTableUID = nConfigTableUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ConfigTables_INSERT(IN cTableName VARCHAR(128), IN cFromClause VARCHAR(4000), IN cWhereClause VARCHAR(4000), IN cUIDColumn VARCHAR(128), IN nScope INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nConfigTableUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nConfigTableUID = UUID();
INSERT INTO ConfigTables (nConfigTableUID, cTableName, cFromClause, cWhereClause, cUIDColumn, nScope, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nConfigTableUID, IFNULL(cTableName, ''), IFNULL(cFromClause, ''), IFNULL(cWhereClause, ''), IFNULL(cUIDColumn, ''), IFNULL(nScope, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ConfigTables_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ConfigTables t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ConfigTables_RETRIEVE(IN nConfigTableUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ConfigTables t WHERE t.nConfigTableUID = nConfigTableUID;
END$$
CREATE PROCEDURE spl_ConfigTables_UPDATE(IN nConfigTableUID CHAR(36), IN cTableName VARCHAR(128), IN cFromClause VARCHAR(4000), IN cWhereClause VARCHAR(4000), IN cUIDColumn VARCHAR(128), IN nScope INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ConfigTables t SET t.cTableName = IFNULL(cTableName, t.cTableName), t.cFromClause = IFNULL(cFromClause, t.cFromClause), t.cWhereClause = IFNULL(cWhereClause, t.cWhereClause), t.cUIDColumn = IFNULL(cUIDColumn, t.cUIDColumn), t.nScope = IFNULL(nScope, t.nScope), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nConfigTableUID = nConfigTableUID;
END$$
CREATE PROCEDURE spl_Contacts_DELETE(IN nContactUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Contacts t WHERE t.nContactUID = nContactUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM AlertRecipients r WHERE r.nContactUID = nContactUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM Estimates r WHERE r.nContactUID = nContactUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM FacilityContactLink r WHERE r.nContactUID = nContactUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ToolAssignments r WHERE r.nContactUID = nContactUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Contacts t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nContactUID = nContactUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Contacts_INSERT(IN nManagerUID CHAR(36), IN nUserUID CHAR(36), IN cFirstName VARCHAR(50), IN cMiddleName VARCHAR(50), IN cLastName VARCHAR(50), IN cSuffix VARCHAR(50), IN cDescription VARCHAR(50), IN cType VARCHAR(50), IN cPhone1 VARCHAR(50), IN cPhone2 VARCHAR(50), IN cExtension VARCHAR(50), IN cFax VARCHAR(50), IN mNotes LONGTEXT, IN cEmail1 VARCHAR(100), IN cEmail2 VARCHAR(100), IN cCellPhone VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nContactUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nContactUID = UUID();
INSERT INTO Contacts (nContactUID, nManagerUID, nUserUID, cFirstName, cMiddleName, cLastName, cSuffix, cDescription, cType, cPhone1, cPhone2, cExtension, cFax, mNotes, cEmail1, cEmail2, cCellPhone, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nContactUID, nManagerUID, nUserUID, cFirstName, cMiddleName, cLastName, cSuffix, cDescription, cType, cPhone1, cPhone2, cExtension, cFax, mNotes, cEmail1, cEmail2, cCellPhone, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Contacts_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Contacts t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Contacts_RETRIEVE(IN nContactUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Contacts t WHERE t.nContactUID = nContactUID;
END$$
CREATE PROCEDURE spl_Contacts_UPDATE(IN nContactUID CHAR(36), IN nManagerUID CHAR(36), IN nUserUID CHAR(36), IN cFirstName VARCHAR(50), IN cMiddleName VARCHAR(50), IN cLastName VARCHAR(50), IN cSuffix VARCHAR(50), IN cDescription VARCHAR(50), IN cType VARCHAR(50), IN cPhone1 VARCHAR(50), IN cPhone2 VARCHAR(50), IN cExtension VARCHAR(50), IN cFax VARCHAR(50), IN mNotes LONGTEXT, IN cEmail1 VARCHAR(100), IN cEmail2 VARCHAR(100), IN cCellPhone VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Contacts t SET t.nManagerUID = nManagerUID, t.nUserUID = nUserUID, t.cFirstName = cFirstName, t.cMiddleName = cMiddleName, t.cLastName = cLastName, t.cSuffix = cSuffix, t.cDescription = cDescription, t.cType = cType, t.cPhone1 = cPhone1, t.cPhone2 = cPhone2, t.cExtension = cExtension, t.cFax = cFax, t.mNotes = mNotes, t.cEmail1 = cEmail1, t.cEmail2 = cEmail2, t.cCellPhone = cCellPhone, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nContactUID = nContactUID;
END$$
CREATE PROCEDURE spl_Context_DELETE(IN nContextUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Context t WHERE t.nContextUID = nContextUID) THEN SET retMsg = 2;
ELSE
  UPDATE Context t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nContextUID = nContextUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Context_INSERT(IN cContext VARCHAR(50), IN cMode VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nContextUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nContextUID = UUID();
INSERT INTO Context (nContextUID, cContext, cMode, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nContextUID, IFNULL(cContext, ''), cMode, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Context_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Context t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Context_RETRIEVE(IN nContextUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Context t WHERE t.nContextUID = nContextUID;
END$$
CREATE PROCEDURE spl_Context_UPDATE(IN nContextUID CHAR(36), IN cContext VARCHAR(50), IN cMode VARCHAR(50), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Context t SET t.cContext = IFNULL(cContext, t.cContext), t.cMode = cMode, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nContextUID = nContextUID;
END$$
CREATE PROCEDURE spl_ContextElementLink_DELETE(IN nContextElementLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ContextElementLink t WHERE t.nContextElementLinkUID = nContextElementLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE ContextElementLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nContextElementLinkUID = nContextElementLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ContextElementLink_INSERT(IN nContextUID CHAR(36), IN nContextElementUID CHAR(36), IN cOperator VARCHAR(50), IN nOrder INT, IN lHidden INT, IN nActivation INT, IN lDefault INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nContextElementLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nContextElementLinkUID = UUID();
INSERT INTO ContextElementLink (nContextElementLinkUID, nContextUID, nContextElementUID, cOperator, nOrder, lHidden, nActivation, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nContextElementLinkUID, IFNULL(nContextUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nContextElementUID, '00000000-0000-0000-0000-000000000000'), cOperator, nOrder, lHidden, nActivation, IFNULL(lDefault, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ContextElementLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ContextElementLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PackageTables_DELETE(IN nPackageTableUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PackageTables t WHERE t.nPackageTableUID = nPackageTableUID) THEN SET retMsg = 2;
ELSE
  UPDATE PackageTables t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPackageTableUID = nPackageTableUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PackageTables_INSERT(IN nTransferType TINYINT UNSIGNED, IN cTableName VARCHAR(50), IN cCustomWhere LONGTEXT, IN cAuthority VARCHAR(50), IN nOrder INT, IN nAddAction TINYINT UNSIGNED, IN nUpdateAction TINYINT UNSIGNED, IN nDeleteAction TINYINT UNSIGNED, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPackageTableUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPackageTableUID = UUID();
INSERT INTO PackageTables (nPackageTableUID, nTransferType, cTableName, cCustomWhere, cAuthority, nOrder, nAddAction, nUpdateAction, nDeleteAction, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPackageTableUID, IFNULL(nTransferType, 0), IFNULL(cTableName, ''), cCustomWhere, IFNULL(cAuthority, ''), IFNULL(nOrder, 0), IFNULL(nAddAction, 0), IFNULL(nUpdateAction, 0), IFNULL(nDeleteAction, 0), mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PackageTables_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PackageTables t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PackageTables_RETRIEVE(IN nPackageTableUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PackageTables t WHERE t.nPackageTableUID = nPackageTableUID;
END$$
CREATE PROCEDURE spl_PackageTables_UPDATE(IN nPackageTableUID CHAR(36), IN nTransferType TINYINT UNSIGNED, IN cTableName VARCHAR(50), IN cCustomWhere LONGTEXT, IN cAuthority VARCHAR(50), IN nOrder INT, IN nAddAction TINYINT UNSIGNED, IN nUpdateAction TINYINT UNSIGNED, IN nDeleteAction TINYINT UNSIGNED, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PackageTables t SET t.nTransferType = IFNULL(nTransferType, t.nTransferType), t.cTableName = IFNULL(cTableName, t.cTableName), t.cCustomWhere = cCustomWhere, t.cAuthority = IFNULL(cAuthority, t.cAuthority), t.nOrder = IFNULL(nOrder, t.nOrder), t.nAddAction = IFNULL(nAddAction, t.nAddAction), t.nUpdateAction = IFNULL(nUpdateAction, t.nUpdateAction), t.nDeleteAction = IFNULL(nDeleteAction, t.nDeleteAction), t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPackageTableUID = nPackageTableUID;
END$$
CREATE PROCEDURE spl_PartEx_DELETE(IN nPartExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PartEx t WHERE t.nPartExUID = nPartExUID) THEN SET retMsg = 2;
ELSE
  UPDATE PartEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPartExUID = nPartExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PartEx_INSERT(IN nPartUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(50), IN cField22 VARCHAR(50), IN cField23 VARCHAR(50), IN cField24 VARCHAR(50), IN cField25 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPartExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPartExUID = UUID();
INSERT INTO PartEx (nPartExUID, nPartUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPartExUID, IFNULL(nPartUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PartEx_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PartEx t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PartEx_RETRIEVE(IN nPartExUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PartEx t WHERE t.nPartExUID = nPartExUID;
END$$
CREATE PROCEDURE spl_PartEx_UPDATE(IN nPartExUID CHAR(36), IN nPartUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(50), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(50), IN cField22 VARCHAR(50), IN cField23 VARCHAR(50), IN cField24 VARCHAR(50), IN cField25 VARCHAR(50), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PartEx t SET t.nPartUID = IFNULL(nPartUID, t.nPartUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.cField11 = cField11, t.cField12 = cField12, t.cField13 = cField13, t.cField14 = cField14, t.cField15 = cField15, t.cField16 = cField16, t.cField17 = cField17, t.cField18 = cField18, t.cField19 = cField19, t.cField20 = cField20, t.cField21 = cField21, t.cField22 = cField22, t.cField23 = cField23, t.cField24 = cField24, t.cField25 = cField25, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.tField6 = tField6, t.tField7 = tField7, t.tField8 = tField8, t.tField9 = tField9, t.tField10 = tField10, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.mField2 = mField2, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPartExUID = nPartExUID;
END$$
CREATE PROCEDURE spl_GetDefaultProcedure(IN nTypeUID CHAR(36), IN cServiceName VARCHAR(50), IN cServiceType VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(50)) AS cInterval, CAST(NULL AS CHAR(50)) AS cIntervalUOM, CAST(NULL AS CHAR(50)) AS cMaintenanceType, CAST(NULL AS DECIMAL(18,2)) AS nStandardTime, CAST(NULL AS DECIMAL(18,2)) AS nStandardPrice, CAST(NULL AS CHAR(150)) AS cProcedureName, CAST(NULL AS CHAR(50)) AS cProcedureNumber, CAST(NULL AS CHAR(36)) AS nProcedureUID, CAST(NULL AS CHAR(36)) AS nTypeProcedureDefaultUID FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetFieldSecurityConfig(IN `Model` VARCHAR(255), IN Field VARCHAR(255), IN `Mode` VARCHAR(255), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS SIGNED) AS rowIndex, CAST(NULL AS CHAR(36)) AS nSecurityGroupUID, CAST(NULL AS CHAR(128)) AS cGroupName, CAST(NULL AS SIGNED) AS lSystemGroup, CAST(NULL AS SIGNED) AS lVisible, CAST(NULL AS SIGNED) AS lEnabled FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetFindScreenSettings(IN nUserUID CHAR(36), IN cContext VARCHAR(200), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(50)) AS cControl, CAST(NULL AS CHAR(150)) AS cValue FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetRawGridSQLByContext(IN cContext VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR) AS `SQL` FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetScreenConfig(IN `Model` VARCHAR(255), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN `Mode` VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS SIGNED) AS rowIndex, CAST(NULL AS CHAR(128)) AS fieldName, CAST(NULL AS CHAR(128)) AS fieldLabel, CAST(NULL AS CHAR(255)) AS fieldTooltip, CAST(NULL AS SIGNED) AS isVisible, CAST(NULL AS SIGNED) AS isEnabled, CAST(NULL AS CHAR(50)) AS renderType FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetSecurityGroupsForUser(IN nUserUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(50)) AS cGroupName, CAST(NULL AS CHAR(36)) AS nSecurityGroupUID FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_GetStandardUseCount(IN nAssetUID CHAR(36), IN tMaintDate DATETIME(3), IN tNextMaintDate DATETIME(3), INOUT UseCount INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
DO 0;
END$$
CREATE PROCEDURE spl_Types_GetAssetCount(IN TypeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS SIGNED) AS Count FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_FindScreens_GetDefaultSearchCriteria(IN cContext VARCHAR(1000), IN nCustomerUID CHAR(36), IN nLabUID CHAR(36), IN cLabType VARCHAR(50), IN cMode VARCHAR(50), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nContextElementUID, CAST(NULL AS CHAR(36)) AS nUCIDataUID, CAST(NULL AS CHAR(50)) AS cProperty, CAST(NULL AS CHAR) AS cValue, CAST(NULL AS CHAR(50)) AS cDefaultLabel, CAST(NULL AS SIGNED) AS nWidth, CAST(NULL AS CHAR(50)) AS cForm, CAST(NULL AS CHAR(50)) AS cControl, CAST(NULL AS CHAR(50)) AS cFormat, CAST(NULL AS SIGNED) AS nStyle, CAST(NULL AS SIGNED) AS nTextAlign, CAST(NULL AS SIGNED) AS lActive, CAST(NULL AS SIGNED) AS lDeleted, CAST(NULL AS SIGNED) AS lApproved, CAST(NULL AS SIGNED) AS lAdded, CAST(NULL AS CHAR(36)) AS nAddFacilityUID, CAST(NULL AS CHAR(36)) AS nAddUserUID, CAST(NULL AS DATETIME(3)) AS tAddTime, CAST(NULL AS CHAR(36)) AS nUpdateFacilityUID, CAST(NULL AS CHAR(36)) AS nUpdateUserUID, CAST(NULL AS DATETIME(3)) AS tUpdateTime, CAST(NULL AS DATETIME(3)) AS tMobileTime, CAST(NULL AS DATETIME(3)) AS tSystemUpdateTime, CAST(NULL AS CHAR(36)) AS nImportUID FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_ConfigFiles_DELETE(IN nConfigFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ConfigFiles t WHERE t.nConfigFileUID = nConfigFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE ConfigFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nConfigFileUID = nConfigFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ConfigFiles_INSERT(IN iFile LONGBLOB, IN cMd5 VARCHAR(32), IN cFileType VARCHAR(50), IN cFileName VARCHAR(150), IN cComputerName VARCHAR(50), IN cWorkstationName VARCHAR(50), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nConfigFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nConfigFileUID = UUID();
INSERT INTO ConfigFiles (nConfigFileUID, iFile, cMd5, cFileType, cFileName, cComputerName, cWorkstationName, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nConfigFileUID, iFile, cMd5, cFileType, IFNULL(cFileName, ''), IFNULL(cComputerName, ''), IFNULL(cWorkstationName, ''), mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ConfigFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ConfigFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ConfigFiles_RETRIEVE(IN nConfigFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ConfigFiles t WHERE t.nConfigFileUID = nConfigFileUID;
END$$
CREATE PROCEDURE spl_ConfigFiles_UPDATE(IN nConfigFileUID CHAR(36), IN iFile LONGBLOB, IN cMd5 VARCHAR(32), IN cFileType VARCHAR(50), IN cFileName VARCHAR(150), IN cComputerName VARCHAR(50), IN cWorkstationName VARCHAR(50), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ConfigFiles t SET t.iFile = iFile, t.cMd5 = cMd5, t.cFileType = cFileType, t.cFileName = IFNULL(cFileName, t.cFileName), t.cComputerName = IFNULL(cComputerName, t.cComputerName), t.cWorkstationName = IFNULL(cWorkstationName, t.cWorkstationName), t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nConfigFileUID = nConfigFileUID;
END$$
CREATE PROCEDURE spl_Translations_DELETE(IN nTranslationUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Translations t WHERE t.nTranslationUID = nTranslationUID) THEN SET retMsg = 2;
ELSE
  UPDATE Translations t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nTranslationUID = nTranslationUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Translations_UPDATE(IN nTranslationUID CHAR(36), IN nLineNumber INT, IN cLocale VARCHAR(20), IN cKey VARCHAR(100), IN mValue LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Translations t SET t.nLineNumber = IFNULL(nLineNumber, t.nLineNumber), t.cLocale = cLocale, t.cKey = IFNULL(cKey, t.cKey), t.mValue = IFNULL(mValue, t.mValue), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nTranslationUID = nTranslationUID;
END$$
CREATE PROCEDURE spl_Translations_INSERT(IN nLineNumber INT, IN cLocale VARCHAR(20), IN cKey VARCHAR(100), IN mValue LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nTranslationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nTranslationUID = UUID();
INSERT INTO Translations (nTranslationUID, nLineNumber, cLocale, cKey, mValue, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nTranslationUID, IFNULL(nLineNumber, 0), cLocale, IFNULL(cKey, ''), IFNULL(mValue, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Translations_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Translations t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Translations_RETRIEVE(IN nTranslationUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Translations t WHERE t.nTranslationUID = nTranslationUID;
END$$
CREATE PROCEDURE spl_Addresses_DELETE(IN nAddressUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Addresses t WHERE t.nAddressUID = nAddressUID) THEN SET retMsg = 2;
ELSE
  UPDATE Addresses t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nAddressUID = nAddressUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Addresses_UPDATE(IN nAddressUID CHAR(36), IN nFacilityUID CHAR(36), IN cType VARCHAR(50), IN cAddress1 VARCHAR(100), IN cAddress2 VARCHAR(100), IN cAddress3 VARCHAR(100), IN cAddress4 VARCHAR(100), IN cCity VARCHAR(100), IN cState VARCHAR(100), IN cZip VARCHAR(100), IN cCountry VARCHAR(100), IN cPhone1 VARCHAR(100), IN cPhone2 VARCHAR(100), IN cFax VARCHAR(100), IN cEmail VARCHAR(100), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Addresses t SET t.nFacilityUID = nFacilityUID, t.cType = cType, t.cAddress1 = cAddress1, t.cAddress2 = cAddress2, t.cAddress3 = cAddress3, t.cAddress4 = cAddress4, t.cCity = cCity, t.cState = cState, t.cZip = cZip, t.cCountry = cCountry, t.cPhone1 = cPhone1, t.cPhone2 = cPhone2, t.cFax = cFax, t.cEmail = cEmail, t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nAddressUID = nAddressUID;
END$$
CREATE PROCEDURE spl_ContextElementLink_RETRIEVE(IN nContextElementLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ContextElementLink t WHERE t.nContextElementLinkUID = nContextElementLinkUID;
END$$
CREATE PROCEDURE spl_ContextElementLink_UPDATE(IN nContextElementLinkUID CHAR(36), IN nContextUID CHAR(36), IN nContextElementUID CHAR(36), IN cOperator VARCHAR(50), IN nOrder INT, IN lHidden INT, IN nActivation INT, IN lDefault INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ContextElementLink t SET t.nContextUID = IFNULL(nContextUID, t.nContextUID), t.nContextElementUID = IFNULL(nContextElementUID, t.nContextElementUID), t.cOperator = cOperator, t.nOrder = nOrder, t.lHidden = lHidden, t.nActivation = nActivation, t.lDefault = IFNULL(lDefault, t.lDefault), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nContextElementLinkUID = nContextElementLinkUID;
END$$
CREATE PROCEDURE spl_ContextElements_DELETE(IN nContextElementUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ContextElements t WHERE t.nContextElementUID = nContextElementUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM UserPreferences r WHERE r.nContextElementUID = nContextElementUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ContextElements t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nContextElementUID = nContextElementUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ContextElements_INSERT(IN nUCIDataUID CHAR(36), IN cProperty VARCHAR(50), IN cValue LONGTEXT, IN cDefaultLabel VARCHAR(50), IN nWidth INT, IN cForm VARCHAR(50), IN cControl VARCHAR(50), IN cFormat VARCHAR(50), IN nStyle INT, IN nTextAlign INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nContextElementUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nContextElementUID = UUID();
INSERT INTO ContextElements (nContextElementUID, nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle, nTextAlign, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nContextElementUID, nUCIDataUID, cProperty, cValue, cDefaultLabel, nWidth, cForm, cControl, cFormat, nStyle, nTextAlign, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ContextElements_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ContextElements t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ContextElements_RETRIEVE(IN nContextElementUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ContextElements t WHERE t.nContextElementUID = nContextElementUID;
END$$
CREATE PROCEDURE spl_ContextElements_UPDATE(IN nContextElementUID CHAR(36), IN nUCIDataUID CHAR(36), IN cProperty VARCHAR(50), IN cValue LONGTEXT, IN cDefaultLabel VARCHAR(50), IN nWidth INT, IN cForm VARCHAR(50), IN cControl VARCHAR(50), IN cFormat VARCHAR(50), IN nStyle INT, IN nTextAlign INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ContextElements t SET t.nUCIDataUID = nUCIDataUID, t.cProperty = cProperty, t.cValue = cValue, t.cDefaultLabel = cDefaultLabel, t.nWidth = nWidth, t.cForm = cForm, t.cControl = cControl, t.cFormat = cFormat, t.nStyle = nStyle, t.nTextAlign = nTextAlign, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nContextElementUID = nContextElementUID;
END$$
CREATE PROCEDURE spl_DataCheckSQL_DELETE(IN nDataCheckSQLUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM DataCheckSQL t WHERE t.nDataCheckSQLUID = nDataCheckSQLUID) THEN SET retMsg = 2;
ELSE
  UPDATE DataCheckSQL t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nDataCheckSQLUID = nDataCheckSQLUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_DataCheckSQL_INSERT(IN nDataCheckUID CHAR(36), IN cFunctionName VARCHAR(100), IN mSQL LONGTEXT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nDataCheckSQLUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nDataCheckSQLUID = UUID();
INSERT INTO DataCheckSQL (nDataCheckSQLUID, nDataCheckUID, cFunctionName, mSQL, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nDataCheckSQLUID, nDataCheckUID, IFNULL(cFunctionName, ''), IFNULL(mSQL, ''), mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_DataCheckSQL_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM DataCheckSQL t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_DataCheckSQL_RETRIEVE(IN nDataCheckSQLUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM DataCheckSQL t WHERE t.nDataCheckSQLUID = nDataCheckSQLUID;
END$$
CREATE PROCEDURE spl_DataCheckSQL_UPDATE(IN nDataCheckSQLUID CHAR(36), IN nDataCheckUID CHAR(36), IN cFunctionName VARCHAR(100), IN mSQL LONGTEXT, IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE DataCheckSQL t SET t.nDataCheckUID = nDataCheckUID, t.cFunctionName = IFNULL(cFunctionName, t.cFunctionName), t.mSQL = IFNULL(mSQL, t.mSQL), t.mNotes = mNotes, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nDataCheckSQLUID = nDataCheckSQLUID;
END$$
CREATE PROCEDURE spl_DataToolLogs_DELETE(IN nDataToolLogUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM DataToolLogs t WHERE t.nDataToolLogUID = nDataToolLogUID) THEN SET retMsg = 2;
ELSE
  UPDATE DataToolLogs t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nDataToolLogUID = nDataToolLogUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_DataToolLogs_INSERT(IN cType VARCHAR(50), IN cLog LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nDataToolLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nDataToolLogUID = UUID();
INSERT INTO DataToolLogs (nDataToolLogUID, cType, cLog, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nDataToolLogUID, cType, cLog, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_DataToolLogs_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM DataToolLogs t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_DataToolLogs_RETRIEVE(IN nDataToolLogUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM DataToolLogs t WHERE t.nDataToolLogUID = nDataToolLogUID;
END$$
CREATE PROCEDURE spl_DataToolLogs_UPDATE(IN nDataToolLogUID CHAR(36), IN cType VARCHAR(50), IN cLog LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE DataToolLogs t SET t.cType = cType, t.cLog = cLog, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nDataToolLogUID = nDataToolLogUID;
END$$
CREATE PROCEDURE spl_EstimateItems_DELETE(IN nEstimateItemUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM EstimateItems t WHERE t.nEstimateItemUID = nEstimateItemUID) THEN SET retMsg = 2;
ELSE
  UPDATE EstimateItems t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nEstimateItemUID = nEstimateItemUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_FacilityFiles_DELETE(IN nFacilityFileUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM FacilityFiles t WHERE t.nFacilityFileUID = nFacilityFileUID) THEN SET retMsg = 2;
ELSE
  UPDATE FacilityFiles t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFacilityFileUID = nFacilityFileUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_FacilityFiles_INSERT(IN nFacilityUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFacilityFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFacilityFileUID = UUID();
INSERT INTO FacilityFiles (nFacilityFileUID, nFacilityUID, nFileUID, lPrivate, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFacilityFileUID, IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nFileUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lPrivate, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_FacilityFiles_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityFiles t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_FacilityFiles_RETRIEVE(IN nFacilityFileUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityFiles t WHERE t.nFacilityFileUID = nFacilityFileUID;
END$$
CREATE PROCEDURE spl_FacilityFiles_UPDATE(IN nFacilityFileUID CHAR(36), IN nFacilityUID CHAR(36), IN nFileUID CHAR(36), IN lPrivate INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE FacilityFiles t SET t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nFileUID = IFNULL(nFileUID, t.nFileUID), t.lPrivate = IFNULL(lPrivate, t.lPrivate), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFacilityFileUID = nFacilityFileUID;
END$$
CREATE PROCEDURE spl_FacilityJobLink_DELETE(IN nFacilityJobLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM FacilityJobLink t WHERE t.nFacilityJobLinkUID = nFacilityJobLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE FacilityJobLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFacilityJobLinkUID = nFacilityJobLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_FacilityJobLink_INSERT(IN nFacilityUID CHAR(36), IN nJobNumberUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN lDefault INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFacilityJobLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFacilityJobLinkUID = UUID();
INSERT INTO FacilityJobLink (nFacilityJobLinkUID, nFacilityUID, nJobNumberUID, nWorkingFacilityUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFacilityJobLinkUID, nFacilityUID, IFNULL(nJobNumberUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nWorkingFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lDefault, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_FacilityJobLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityJobLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_FacilityJobLink_RETRIEVE(IN nFacilityJobLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityJobLink t WHERE t.nFacilityJobLinkUID = nFacilityJobLinkUID;
END$$
CREATE PROCEDURE spl_FacilityJobLink_UPDATE(IN nFacilityJobLinkUID CHAR(36), IN nFacilityUID CHAR(36), IN nJobNumberUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN lDefault INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE FacilityJobLink t SET t.nFacilityUID = nFacilityUID, t.nJobNumberUID = IFNULL(nJobNumberUID, t.nJobNumberUID), t.nWorkingFacilityUID = IFNULL(nWorkingFacilityUID, t.nWorkingFacilityUID), t.lDefault = IFNULL(lDefault, t.lDefault), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFacilityJobLinkUID = nFacilityJobLinkUID;
END$$
CREATE PROCEDURE spl_FacilityUserLink_DELETE(IN nFacilityUserLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM FacilityUserLink t WHERE t.nFacilityUserLinkUID = nFacilityUserLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE FacilityUserLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFacilityUserLinkUID = nFacilityUserLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_FacilityUserLink_INSERT(IN nFacilityUID CHAR(36), IN nUserUID CHAR(36), IN lDefault INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFacilityUserLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFacilityUserLinkUID = UUID();
INSERT INTO FacilityUserLink (nFacilityUserLinkUID, nFacilityUID, nUserUID, lDefault, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFacilityUserLinkUID, IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lDefault, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_FacilityUserLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityUserLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_FacilityUserLink_RETRIEVE(IN nFacilityUserLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityUserLink t WHERE t.nFacilityUserLinkUID = nFacilityUserLinkUID;
END$$
CREATE PROCEDURE spl_FacilityUserLink_UPDATE(IN nFacilityUserLinkUID CHAR(36), IN nFacilityUID CHAR(36), IN nUserUID CHAR(36), IN lDefault INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE FacilityUserLink t SET t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.nUserUID = IFNULL(nUserUID, t.nUserUID), t.lDefault = IFNULL(lDefault, t.lDefault), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFacilityUserLinkUID = nFacilityUserLinkUID;
END$$
CREATE PROCEDURE spl_Formats_DELETE(IN nFormatUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Formats t WHERE t.nFormatUID = nFormatUID) THEN SET retMsg = 2;
ELSE
  UPDATE Formats t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFormatUID = nFormatUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Formats_INSERT(IN cFormatUI VARCHAR(50), IN nScale INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFormatUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFormatUID = UUID();
INSERT INTO Formats (nFormatUID, cFormatUI, nScale, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFormatUID, IFNULL(cFormatUI, ''), IFNULL(nScale, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Formats_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Formats t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Formats_RETRIEVE(IN nFormatUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Formats t WHERE t.nFormatUID = nFormatUID;
END$$
CREATE PROCEDURE spl_Formats_UPDATE(IN nFormatUID CHAR(36), IN cFormatUI VARCHAR(50), IN nScale INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Formats t SET t.cFormatUI = IFNULL(cFormatUI, t.cFormatUI), t.nScale = IFNULL(nScale, t.nScale), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFormatUID = nFormatUID;
END$$
CREATE PROCEDURE spl_Help_DELETE(IN nHelpUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Help t WHERE t.nHelpUID = nHelpUID) THEN SET retMsg = 2;
ELSE
  UPDATE Help t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nHelpUID = nHelpUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetPartsLink_INSERT(IN nCallSheetUID CHAR(36), IN nPartUID CHAR(36), IN nJobNumberUID CHAR(36), IN tUsedDate DATETIME(3), IN nQuantity INT, IN nCost DECIMAL(18,2), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetPartLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetPartLinkUID = UUID();
INSERT INTO CallSheetPartsLink (nCallSheetPartLinkUID, nCallSheetUID, nPartUID, nJobNumberUID, tUsedDate, nQuantity, nCost, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetPartLinkUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPartUID, '00000000-0000-0000-0000-000000000000'), nJobNumberUID, IFNULL(tUsedDate, NOW(3)), IFNULL(nQuantity, 0), IFNULL(nCost, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetPartsLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetPartsLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetPartsLink_RETRIEVE(IN nCallSheetPartLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetPartsLink t WHERE t.nCallSheetPartLinkUID = nCallSheetPartLinkUID;
END$$
CREATE PROCEDURE spl_CallSheetPartsLink_UPDATE(IN nCallSheetPartLinkUID CHAR(36), IN nCallSheetUID CHAR(36), IN nPartUID CHAR(36), IN nJobNumberUID CHAR(36), IN tUsedDate DATETIME(3), IN nQuantity INT, IN nCost DECIMAL(18,2), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetPartsLink t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.nPartUID = IFNULL(nPartUID, t.nPartUID), t.nJobNumberUID = nJobNumberUID, t.tUsedDate = IFNULL(tUsedDate, t.tUsedDate), t.nQuantity = IFNULL(nQuantity, t.nQuantity), t.nCost = IFNULL(nCost, t.nCost), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetPartLinkUID = nCallSheetPartLinkUID;
END$$
CREATE PROCEDURE spl_CallSheetReadings_DELETE(IN nCallSheetReadingUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetReadings t WHERE t.nCallSheetReadingUID = nCallSheetReadingUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetReadings t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetReadingUID = nCallSheetReadingUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetReadings_INSERT(IN nCallSheetUID CHAR(36), IN nTemplateItemUID CHAR(36), IN cReadingName VARCHAR(50), IN cStepNumber VARCHAR(50), IN cMinimum VARCHAR(50), IN cMaximum VARCHAR(50), IN cNominal VARCHAR(50), IN cAsFound VARCHAR(50), IN cAsLeft VARCHAR(50), IN cItemNote VARCHAR(100), IN cMeasurementType VARCHAR(10), IN cMinimumAdj VARCHAR(50), IN cMaximumAdj VARCHAR(50), IN nOrder INT, IN cFoundInTolerance VARCHAR(50), IN cLeftInTolerance VARCHAR(50), IN lFoundSOT INT, IN lLeftSOT INT, IN lHeader INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetReadingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetReadingUID = UUID();
INSERT INTO CallSheetReadings (nCallSheetReadingUID, nCallSheetUID, nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, cMeasurementType, cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, lHeader, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetReadingUID, IFNULL(nCallSheetUID, '00000000-0000-0000-0000-000000000000'), nTemplateItemUID, cReadingName, cStepNumber, cMinimum, cMaximum, cNominal, cAsFound, cAsLeft, cItemNote, IFNULL(cMeasurementType, ''), cMinimumAdj, cMaximumAdj, nOrder, cFoundInTolerance, cLeftInTolerance, lFoundSOT, lLeftSOT, IFNULL(lHeader, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetReadings_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetReadings t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetReadings_RETRIEVE(IN nCallSheetReadingUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetReadings t WHERE t.nCallSheetReadingUID = nCallSheetReadingUID;
END$$
CREATE PROCEDURE spl_CallSheetReadings_UPDATE(IN nCallSheetReadingUID CHAR(36), IN nCallSheetUID CHAR(36), IN nTemplateItemUID CHAR(36), IN cReadingName VARCHAR(50), IN cStepNumber VARCHAR(50), IN cMinimum VARCHAR(50), IN cMaximum VARCHAR(50), IN cNominal VARCHAR(50), IN cAsFound VARCHAR(50), IN cAsLeft VARCHAR(50), IN cItemNote VARCHAR(100), IN cMeasurementType VARCHAR(10), IN cMinimumAdj VARCHAR(50), IN cMaximumAdj VARCHAR(50), IN nOrder INT, IN cFoundInTolerance VARCHAR(50), IN cLeftInTolerance VARCHAR(50), IN lFoundSOT INT, IN lLeftSOT INT, IN lHeader INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetReadings t SET t.nCallSheetUID = IFNULL(nCallSheetUID, t.nCallSheetUID), t.nTemplateItemUID = nTemplateItemUID, t.cReadingName = cReadingName, t.cStepNumber = cStepNumber, t.cMinimum = cMinimum, t.cMaximum = cMaximum, t.cNominal = cNominal, t.cAsFound = cAsFound, t.cAsLeft = cAsLeft, t.cItemNote = cItemNote, t.cMeasurementType = IFNULL(cMeasurementType, t.cMeasurementType), t.cMinimumAdj = cMinimumAdj, t.cMaximumAdj = cMaximumAdj, t.nOrder = nOrder, t.cFoundInTolerance = cFoundInTolerance, t.cLeftInTolerance = cLeftInTolerance, t.lFoundSOT = lFoundSOT, t.lLeftSOT = lLeftSOT, t.lHeader = IFNULL(lHeader, t.lHeader), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetReadingUID = nCallSheetReadingUID;
END$$
CREATE PROCEDURE spl_CallSheetResultEx_DELETE(IN nCallSheetResultExUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetResultEx t WHERE t.nCallSheetResultExUID = nCallSheetResultExUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetResultEx t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetResultExUID = nCallSheetResultExUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_PointExNumerics_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointExNumerics t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointExNumerics_RETRIEVE(IN nPointExNumericUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointExNumerics t WHERE t.nPointExNumericUID = nPointExNumericUID;
END$$
CREATE PROCEDURE spl_PointTolerances_INSERT(IN nPointUID CHAR(36), IN nToleranceUnitUID CHAR(36), IN nToleranceFormatUID CHAR(36), IN nTolerancePositiveUnitUID CHAR(36), IN nTolerancePositiveFormatUID CHAR(36), IN nToleranceNegativeUnitUID CHAR(36), IN nToleranceNegativeFormatUID CHAR(36), IN nReferenceToleranceUnitUID CHAR(36), IN nReferenceToleranceFormatUID CHAR(36), IN nErrorUnitUID CHAR(36), IN nErrorFormatUID CHAR(36), IN nToleranceErrorUnitUID CHAR(36), IN nToleranceErrorFormatUID CHAR(36), IN nTolerance DOUBLE, IN nTolerancePositive DOUBLE, IN nToleranceNegative DOUBLE, IN cToleranceReference VARCHAR(50), IN nReferenceTolerance DOUBLE, IN nReadingErrorPercent DOUBLE, IN nReadingErrorReferencePercent DOUBLE, IN nFullScaleErrorPercent DOUBLE, IN nFullScaleErrorReferencePercent DOUBLE, IN nSetErrorPercent DOUBLE, IN nSetFullScaleErrorPercent DOUBLE, IN nToleranceErrorPercent DOUBLE, IN nError DOUBLE, IN nToleranceError DOUBLE, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nPointToleranceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nPointToleranceUID = UUID();
INSERT INTO PointTolerances (nPointToleranceUID, nPointUID, nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nPointToleranceUID, IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nToleranceUnitUID, nToleranceFormatUID, nTolerancePositiveUnitUID, nTolerancePositiveFormatUID, nToleranceNegativeUnitUID, nToleranceNegativeFormatUID, nReferenceToleranceUnitUID, nReferenceToleranceFormatUID, nErrorUnitUID, nErrorFormatUID, nToleranceErrorUnitUID, nToleranceErrorFormatUID, nTolerance, nTolerancePositive, nToleranceNegative, cToleranceReference, nReferenceTolerance, nReadingErrorPercent, nReadingErrorReferencePercent, nFullScaleErrorPercent, nFullScaleErrorReferencePercent, nSetErrorPercent, nSetFullScaleErrorPercent, nToleranceErrorPercent, nError, nToleranceError, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_PointTolerances_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointTolerances t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_PointTolerances_RETRIEVE(IN nPointToleranceUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM PointTolerances t WHERE t.nPointToleranceUID = nPointToleranceUID;
END$$
CREATE PROCEDURE spl_PointTolerances_UPDATE(IN nPointToleranceUID CHAR(36), IN nPointUID CHAR(36), IN nToleranceUnitUID CHAR(36), IN nToleranceFormatUID CHAR(36), IN nTolerancePositiveUnitUID CHAR(36), IN nTolerancePositiveFormatUID CHAR(36), IN nToleranceNegativeUnitUID CHAR(36), IN nToleranceNegativeFormatUID CHAR(36), IN nReferenceToleranceUnitUID CHAR(36), IN nReferenceToleranceFormatUID CHAR(36), IN nErrorUnitUID CHAR(36), IN nErrorFormatUID CHAR(36), IN nToleranceErrorUnitUID CHAR(36), IN nToleranceErrorFormatUID CHAR(36), IN nTolerance DOUBLE, IN nTolerancePositive DOUBLE, IN nToleranceNegative DOUBLE, IN cToleranceReference VARCHAR(50), IN nReferenceTolerance DOUBLE, IN nReadingErrorPercent DOUBLE, IN nReadingErrorReferencePercent DOUBLE, IN nFullScaleErrorPercent DOUBLE, IN nFullScaleErrorReferencePercent DOUBLE, IN nSetErrorPercent DOUBLE, IN nSetFullScaleErrorPercent DOUBLE, IN nToleranceErrorPercent DOUBLE, IN nError DOUBLE, IN nToleranceError DOUBLE, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE PointTolerances t SET t.nPointUID = IFNULL(nPointUID, t.nPointUID), t.nToleranceUnitUID = nToleranceUnitUID, t.nToleranceFormatUID = nToleranceFormatUID, t.nTolerancePositiveUnitUID = nTolerancePositiveUnitUID, t.nTolerancePositiveFormatUID = nTolerancePositiveFormatUID, t.nToleranceNegativeUnitUID = nToleranceNegativeUnitUID, t.nToleranceNegativeFormatUID = nToleranceNegativeFormatUID, t.nReferenceToleranceUnitUID = nReferenceToleranceUnitUID, t.nReferenceToleranceFormatUID = nReferenceToleranceFormatUID, t.nErrorUnitUID = nErrorUnitUID, t.nErrorFormatUID = nErrorFormatUID, t.nToleranceErrorUnitUID = nToleranceErrorUnitUID, t.nToleranceErrorFormatUID = nToleranceErrorFormatUID, t.nTolerance = nTolerance, t.nTolerancePositive = nTolerancePositive, t.nToleranceNegative = nToleranceNegative, t.cToleranceReference = cToleranceReference, t.nReferenceTolerance = nReferenceTolerance, t.nReadingErrorPercent = nReadingErrorPercent, t.nReadingErrorReferencePercent = nReadingErrorReferencePercent, t.nFullScaleErrorPercent = nFullScaleErrorPercent, t.nFullScaleErrorReferencePercent = nFullScaleErrorReferencePercent, t.nSetErrorPercent = nSetErrorPercent, t.nSetFullScaleErrorPercent = nSetFullScaleErrorPercent, t.nToleranceErrorPercent = nToleranceErrorPercent, t.nError = nError, t.nToleranceError = nToleranceError, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nPointToleranceUID = nPointToleranceUID;
END$$
CREATE PROCEDURE spl_PointUncertainties_DELETE(IN nPointUncertaintyUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM PointUncertainties t WHERE t.nPointUncertaintyUID = nPointUncertaintyUID) THEN SET retMsg = 2;
ELSE
  UPDATE PointUncertainties t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nPointUncertaintyUID = nPointUncertaintyUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Addresses_INSERT(IN nFacilityUID CHAR(36), IN cType VARCHAR(50), IN cAddress1 VARCHAR(100), IN cAddress2 VARCHAR(100), IN cAddress3 VARCHAR(100), IN cAddress4 VARCHAR(100), IN cCity VARCHAR(100), IN cState VARCHAR(100), IN cZip VARCHAR(100), IN cCountry VARCHAR(100), IN cPhone1 VARCHAR(100), IN cPhone2 VARCHAR(100), IN cFax VARCHAR(100), IN cEmail VARCHAR(100), IN mNotes LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nAddressUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nAddressUID = UUID();
INSERT INTO Addresses (nAddressUID, nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nAddressUID, nFacilityUID, cType, cAddress1, cAddress2, cAddress3, cAddress4, cCity, cState, cZip, cCountry, cPhone1, cPhone2, cFax, cEmail, mNotes, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Addresses_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Addresses t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Addresses_RETRIEVE(IN nAddressUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Addresses t WHERE t.nAddressUID = nAddressUID;
END$$
CREATE PROCEDURE spl_FacilityEX_DELETE(IN nFacilityEXUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM FacilityEX t WHERE t.nFacilityEXUID = nFacilityEXUID) THEN SET retMsg = 2;
ELSE
  UPDATE FacilityEX t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nFacilityEXUID = nFacilityEXUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_FacilityEX_UPDATE(IN nFacilityEXUID CHAR(36), IN nFacilityUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(100), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(50), IN cField22 VARCHAR(50), IN cField23 VARCHAR(50), IN cField24 VARCHAR(50), IN cField25 VARCHAR(100), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE FacilityEX t SET t.nFacilityUID = IFNULL(nFacilityUID, t.nFacilityUID), t.cField1 = cField1, t.cField2 = cField2, t.cField3 = cField3, t.cField4 = cField4, t.cField5 = cField5, t.cField6 = cField6, t.cField7 = cField7, t.cField8 = cField8, t.cField9 = cField9, t.cField10 = cField10, t.cField11 = cField11, t.cField12 = cField12, t.cField13 = cField13, t.cField14 = cField14, t.cField15 = cField15, t.cField16 = cField16, t.cField17 = cField17, t.cField18 = cField18, t.cField19 = cField19, t.cField20 = cField20, t.cField21 = cField21, t.cField22 = cField22, t.cField23 = cField23, t.cField24 = cField24, t.cField25 = cField25, t.tField1 = tField1, t.tField2 = tField2, t.tField3 = tField3, t.tField4 = tField4, t.tField5 = tField5, t.tField6 = tField6, t.tField7 = tField7, t.tField8 = tField8, t.tField9 = tField9, t.tField10 = tField10, t.nField1 = nField1, t.nField2 = nField2, t.nField3 = nField3, t.nField4 = nField4, t.nField5 = nField5, t.nField6 = nField6, t.nField7 = nField7, t.nField8 = nField8, t.nField9 = nField9, t.nField10 = nField10, t.lField1 = lField1, t.lField2 = lField2, t.lField3 = lField3, t.lField4 = lField4, t.lField5 = lField5, t.lField6 = lField6, t.lField7 = lField7, t.lField8 = lField8, t.lField9 = lField9, t.lField10 = lField10, t.mField1 = mField1, t.mField2 = mField2, t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nFacilityEXUID = nFacilityEXUID;
END$$
CREATE PROCEDURE spl_FacilityEX_INSERT(IN nFacilityUID CHAR(36), IN cField1 VARCHAR(50), IN cField2 VARCHAR(50), IN cField3 VARCHAR(100), IN cField4 VARCHAR(50), IN cField5 VARCHAR(50), IN cField6 VARCHAR(50), IN cField7 VARCHAR(50), IN cField8 VARCHAR(50), IN cField9 VARCHAR(50), IN cField10 VARCHAR(50), IN cField11 VARCHAR(50), IN cField12 VARCHAR(50), IN cField13 VARCHAR(50), IN cField14 VARCHAR(50), IN cField15 VARCHAR(50), IN cField16 VARCHAR(50), IN cField17 VARCHAR(50), IN cField18 VARCHAR(50), IN cField19 VARCHAR(50), IN cField20 VARCHAR(50), IN cField21 VARCHAR(50), IN cField22 VARCHAR(50), IN cField23 VARCHAR(50), IN cField24 VARCHAR(50), IN cField25 VARCHAR(100), IN tField1 DATETIME(3), IN tField2 DATETIME(3), IN tField3 DATETIME(3), IN tField4 DATETIME(3), IN tField5 DATETIME(3), IN tField6 DATETIME(3), IN tField7 DATETIME(3), IN tField8 DATETIME(3), IN tField9 DATETIME(3), IN tField10 DATETIME(3), IN nField1 DECIMAL(18,0), IN nField2 DECIMAL(18,0), IN nField3 DECIMAL(18,0), IN nField4 DECIMAL(18,2), IN nField5 DECIMAL(18,2), IN nField6 DECIMAL(18,2), IN nField7 DECIMAL(18,6), IN nField8 DECIMAL(18,6), IN nField9 DECIMAL(18,6), IN nField10 DECIMAL(18,0), IN lField1 INT, IN lField2 INT, IN lField3 INT, IN lField4 INT, IN lField5 INT, IN lField6 INT, IN lField7 INT, IN lField8 INT, IN lField9 INT, IN lField10 INT, IN mField1 LONGTEXT, IN mField2 LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nFacilityEXUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nFacilityEXUID = UUID();
INSERT INTO FacilityEX (nFacilityEXUID, nFacilityUID, cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nFacilityEXUID, IFNULL(nFacilityUID, '00000000-0000-0000-0000-000000000000'), cField1, cField2, cField3, cField4, cField5, cField6, cField7, cField8, cField9, cField10, cField11, cField12, cField13, cField14, cField15, cField16, cField17, cField18, cField19, cField20, cField21, cField22, cField23, cField24, cField25, tField1, tField2, tField3, tField4, tField5, tField6, tField7, tField8, tField9, tField10, nField1, nField2, nField3, nField4, nField5, nField6, nField7, nField8, nField9, nField10, lField1, lField2, lField3, lField4, lField5, lField6, lField7, lField8, lField9, lField10, mField1, mField2, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_FacilityEX_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityEX t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_FacilityEX_RETRIEVE(IN nFacilityEXUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM FacilityEX t WHERE t.nFacilityEXUID = nFacilityEXUID;
END$$
CREATE PROCEDURE spl_ManualTemplateRows_DELETE(IN nManualTemplateRowUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ManualTemplateRows t WHERE t.nManualTemplateRowUID = nManualTemplateRowUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM Points r WHERE r.nManualTemplateRowUID = nManualTemplateRowUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ManualTemplateRows t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nManualTemplateRowUID = nManualTemplateRowUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Procedures_DELETE(IN nProcedureUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM Procedures t WHERE t.nProcedureUID = nProcedureUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM CallSheetResults r WHERE r.nProcedureUID = nProcedureUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM CallSheets r WHERE r.nProcedureUID = nProcedureUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM EstimateItems r WHERE r.nProcedureUID = nProcedureUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM ProblemReports r WHERE r.nProcedureUID = nProcedureUID AND r.lDeleted = 0)
  OR EXISTS (SELECT 1 FROM TypeProcedureDefaults r WHERE r.nProcedureUID = nProcedureUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE Procedures t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProcedureUID = nProcedureUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_Procedures_INSERT(IN nCategoryUID CHAR(36), IN nAttTemplateUID CHAR(36), IN nProcedureFileUID CHAR(36), IN nApprovedByUID CHAR(36), IN cProcedureName VARCHAR(150), IN cProcedureNumber VARCHAR(50), IN cAuthority VARCHAR(50), IN cProcedureType VARCHAR(50), IN cVersion VARCHAR(50), IN cRevision VARCHAR(100), IN tProcedureDate DATETIME(3), IN tRevisionDate DATETIME(3), IN mNotes LONGTEXT, IN lLocked INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nProcedureUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nProcedureUID = UUID();
INSERT INTO Procedures (nProcedureUID, nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, lLocked, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nProcedureUID, nCategoryUID, nAttTemplateUID, nProcedureFileUID, nApprovedByUID, cProcedureName, cProcedureNumber, cAuthority, cProcedureType, cVersion, cRevision, tProcedureDate, tRevisionDate, mNotes, IFNULL(lLocked, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Procedures_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Procedures t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Procedures_RETRIEVE(IN nProcedureUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Procedures t WHERE t.nProcedureUID = nProcedureUID;
END$$
CREATE PROCEDURE spl_Procedures_UPDATE(IN nProcedureUID CHAR(36), IN nCategoryUID CHAR(36), IN nAttTemplateUID CHAR(36), IN nProcedureFileUID CHAR(36), IN nApprovedByUID CHAR(36), IN cProcedureName VARCHAR(150), IN cProcedureNumber VARCHAR(50), IN cAuthority VARCHAR(50), IN cProcedureType VARCHAR(50), IN cVersion VARCHAR(50), IN cRevision VARCHAR(100), IN tProcedureDate DATETIME(3), IN tRevisionDate DATETIME(3), IN mNotes LONGTEXT, IN lLocked INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Procedures t SET t.nCategoryUID = nCategoryUID, t.nAttTemplateUID = nAttTemplateUID, t.nProcedureFileUID = nProcedureFileUID, t.nApprovedByUID = nApprovedByUID, t.cProcedureName = cProcedureName, t.cProcedureNumber = cProcedureNumber, t.cAuthority = cAuthority, t.cProcedureType = cProcedureType, t.cVersion = cVersion, t.cRevision = cRevision, t.tProcedureDate = tProcedureDate, t.tRevisionDate = tRevisionDate, t.mNotes = mNotes, t.lLocked = IFNULL(lLocked, t.lLocked), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProcedureUID = nProcedureUID;
END$$
CREATE PROCEDURE GetAssetIntervals(IN assets LONGTEXT, IN cUserUID VARCHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT CAST(NULL AS CHAR(36)) AS nConfiguredInstrumentsWipUID, CAST(NULL AS CHAR(36)) AS cUserUID, CAST(NULL AS CHAR(36)) AS nAssetUID, CAST(NULL AS CHAR(100)) AS cBarcode, CAST(NULL AS CHAR(50)) AS cInterval, CAST(NULL AS CHAR(50)) AS cIntervalUOM FROM DUAL WHERE 1 = 0;
END$$
CREATE PROCEDURE spl_CallSheetResultStandardLink_DELETE(IN nCallSheetResultStandardLinkUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM CallSheetResultStandardLink t WHERE t.nCallSheetResultStandardLinkUID = nCallSheetResultStandardLinkUID) THEN SET retMsg = 2;
ELSE
  UPDATE CallSheetResultStandardLink t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nCallSheetResultStandardLinkUID = nCallSheetResultStandardLinkUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_CallSheetResultStandardLink_INSERT(IN nCallSheetResultUID CHAR(36), IN nCallSheetStandardLinkUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nCallSheetResultStandardLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nCallSheetResultStandardLinkUID = UUID();
INSERT INTO CallSheetResultStandardLink (nCallSheetResultStandardLinkUID, nCallSheetResultUID, nCallSheetStandardLinkUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nCallSheetResultStandardLinkUID, IFNULL(nCallSheetResultUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nCallSheetStandardLinkUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_CallSheetResultStandardLink_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetResultStandardLink t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_CallSheetResultStandardLink_RETRIEVE(IN nCallSheetResultStandardLinkUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM CallSheetResultStandardLink t WHERE t.nCallSheetResultStandardLinkUID = nCallSheetResultStandardLinkUID;
END$$
CREATE PROCEDURE spl_CallSheetResultStandardLink_UPDATE(IN nCallSheetResultStandardLinkUID CHAR(36), IN nCallSheetResultUID CHAR(36), IN nCallSheetStandardLinkUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE CallSheetResultStandardLink t SET t.nCallSheetResultUID = IFNULL(nCallSheetResultUID, t.nCallSheetResultUID), t.nCallSheetStandardLinkUID = IFNULL(nCallSheetStandardLinkUID, t.nCallSheetStandardLinkUID), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nCallSheetResultStandardLinkUID = nCallSheetResultStandardLinkUID;
END$$
CREATE PROCEDURE spl_ProblemReports_DELETE(IN nProblemReportsUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ProblemReports t WHERE t.nProblemReportsUID = nProblemReportsUID) THEN SET retMsg = 2;
ELSE
  UPDATE ProblemReports t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nProblemReportsUID = nProblemReportsUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ProblemReports_UPDATE(IN nProblemReportsUID CHAR(36), IN nProcedureUID CHAR(36), IN nTypeProcedureDefaultUID CHAR(36), IN nTypeUID CHAR(36), IN nSubmittedByUID CHAR(36), IN nApprovedByUID CHAR(36), IN nFacilityUID CHAR(36), IN nWorkingFacilityUID CHAR(36), IN nCallSheetUID CHAR(36), IN cAuthority VARCHAR(50), IN cProblemNumber VARCHAR(50), IN cReferenceNumber VARCHAR(50), IN cEngineer VARCHAR(50), IN cArea VARCHAR(50), IN cCategory VARCHAR(50), IN cProblemType VARCHAR(50), IN cStatus VARCHAR(50), IN tStatusDate DATETIME(3), IN tIssueDate DATETIME(3), IN tSubmittedDate DATETIME(3), IN tResolvedDate DATETIME(3), IN tClosedDate DATETIME(3), IN mProblem LONGTEXT, IN mLocalResponse LONGTEXT, IN mTechnicalResponse LONGTEXT, IN lSubmitted INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN lLocked INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ProblemReports t SET t.nProcedureUID = nProcedureUID, t.nTypeProcedureDefaultUID = nTypeProcedureDefaultUID, t.nTypeUID = nTypeUID, t.nSubmittedByUID = nSubmittedByUID, t.nApprovedByUID = nApprovedByUID, t.nFacilityUID = nFacilityUID, t.nWorkingFacilityUID = nWorkingFacilityUID, t.nCallSheetUID = nCallSheetUID, t.cAuthority = cAuthority, t.cProblemNumber = cProblemNumber, t.cReferenceNumber = cReferenceNumber, t.cEngineer = cEngineer, t.cArea = cArea, t.cCategory = cCategory, t.cProblemType = cProblemType, t.cStatus = cStatus, t.tStatusDate = tStatusDate, t.tIssueDate = tIssueDate, t.tSubmittedDate = tSubmittedDate, t.tResolvedDate = tResolvedDate, t.tClosedDate = tClosedDate, t.mProblem = mProblem, t.mLocalResponse = mLocalResponse, t.mTechnicalResponse = mTechnicalResponse, t.lSubmitted = IFNULL(lSubmitted, t.lSubmitted), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.lLocked = IFNULL(lLocked, t.lLocked), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nProblemReportsUID = nProblemReportsUID;
END$$
CREATE PROCEDURE spl_Help_INSERT(IN nHelpParentUID CHAR(36), IN cTitle VARCHAR(250), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nHelpUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nHelpUID = UUID();
INSERT INTO Help (nHelpUID, nHelpParentUID, cTitle, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nHelpUID, nHelpParentUID, IFNULL(cTitle, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_Help_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Help t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_Help_RETRIEVE(IN nHelpUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM Help t WHERE t.nHelpUID = nHelpUID;
END$$
CREATE PROCEDURE spl_Help_UPDATE(IN nHelpUID CHAR(36), IN nHelpParentUID CHAR(36), IN cTitle VARCHAR(250), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE Help t SET t.nHelpParentUID = nHelpParentUID, t.cTitle = IFNULL(cTitle, t.cTitle), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nHelpUID = nHelpUID;
END$$
CREATE PROCEDURE spl_HelpNode_DELETE(IN nHelpNodeUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM HelpNode t WHERE t.nHelpNodeUID = nHelpNodeUID) THEN SET retMsg = 2;
ELSE
  UPDATE HelpNode t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nHelpNodeUID = nHelpNodeUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_HelpNode_INSERT(IN nHelpParentUID CHAR(36), IN cModel VARCHAR(150), IN cView VARCHAR(150), IN cTitle VARCHAR(150), IN cContent LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nHelpNodeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nHelpNodeUID = UUID();
INSERT INTO HelpNode (nHelpNodeUID, nHelpParentUID, cModel, cView, cTitle, cContent, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nHelpNodeUID, nHelpParentUID, IFNULL(cModel, ''), IFNULL(cView, ''), IFNULL(cTitle, ''), IFNULL(cContent, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_HelpNode_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM HelpNode t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_HelpNode_RETRIEVE(IN nHelpNodeUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM HelpNode t WHERE t.nHelpNodeUID = nHelpNodeUID;
END$$
CREATE PROCEDURE spl_HelpNode_UPDATE(IN nHelpNodeUID CHAR(36), IN nHelpParentUID CHAR(36), IN cModel VARCHAR(150), IN cView VARCHAR(150), IN cTitle VARCHAR(150), IN cContent LONGTEXT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE HelpNode t SET t.nHelpParentUID = nHelpParentUID, t.cModel = IFNULL(cModel, t.cModel), t.cView = IFNULL(cView, t.cView), t.cTitle = IFNULL(cTitle, t.cTitle), t.cContent = IFNULL(cContent, t.cContent), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nHelpNodeUID = nHelpNodeUID;
END$$
CREATE PROCEDURE spl_ImportDefaults_DELETE(IN nImportDefaultUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ImportDefaults t WHERE t.nImportDefaultUID = nImportDefaultUID) THEN SET retMsg = 2;
ELSE
  UPDATE ImportDefaults t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nImportDefaultUID = nImportDefaultUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ImportDefaults_INSERT(IN nImportSetupUID CHAR(36), IN cTableName VARCHAR(128), IN cColumnName VARCHAR(128), IN nDefaultRecordUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nImportDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nImportDefaultUID = UUID();
INSERT INTO ImportDefaults (nImportDefaultUID, nImportSetupUID, cTableName, cColumnName, nDefaultRecordUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nImportDefaultUID, IFNULL(nImportSetupUID, '00000000-0000-0000-0000-000000000000'), IFNULL(cTableName, ''), IFNULL(cColumnName, ''), IFNULL(nDefaultRecordUID, '00000000-0000-0000-0000-000000000000'), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ImportDefaults_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportDefaults t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ImportDefaults_RETRIEVE(IN nImportDefaultUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportDefaults t WHERE t.nImportDefaultUID = nImportDefaultUID;
END$$
CREATE PROCEDURE spl_ImportDefaults_UPDATE(IN nImportDefaultUID CHAR(36), IN nImportSetupUID CHAR(36), IN cTableName VARCHAR(128), IN cColumnName VARCHAR(128), IN nDefaultRecordUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ImportDefaults t SET t.nImportSetupUID = IFNULL(nImportSetupUID, t.nImportSetupUID), t.cTableName = IFNULL(cTableName, t.cTableName), t.cColumnName = IFNULL(cColumnName, t.cColumnName), t.nDefaultRecordUID = IFNULL(nDefaultRecordUID, t.nDefaultRecordUID), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nImportDefaultUID = nImportDefaultUID;
END$$
CREATE PROCEDURE spl_ImportDefinitionFields_DELETE(IN nImportDefinitionFieldUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ImportDefinitionFields t WHERE t.nImportDefinitionFieldUID = nImportDefinitionFieldUID) THEN SET retMsg = 2;
ELSE
  UPDATE ImportDefinitionFields t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nImportDefinitionFieldUID = nImportDefinitionFieldUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ImportDefinitionFields_INSERT(IN nImportDefinitionUID CHAR(36), IN nOrder INT, IN cTable VARCHAR(128), IN cField VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nImportDefinitionFieldUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nImportDefinitionFieldUID = UUID();
INSERT INTO ImportDefinitionFields (nImportDefinitionFieldUID, nImportDefinitionUID, nOrder, cTable, cField, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nImportDefinitionFieldUID, IFNULL(nImportDefinitionUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nOrder, 0), IFNULL(cTable, ''), IFNULL(cField, ''), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_ImportDefinitionFields_LIST(IN includeInactive INT, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportDefinitionFields t WHERE IFNULL(includeInactive, 0) <> 0 OR (t.lActive <> 0 AND t.lDeleted = 0);
END$$
CREATE PROCEDURE spl_ImportDefinitionFields_RETRIEVE(IN nImportDefinitionFieldUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SELECT t.* FROM ImportDefinitionFields t WHERE t.nImportDefinitionFieldUID = nImportDefinitionFieldUID;
END$$
CREATE PROCEDURE spl_ImportDefinitionFields_UPDATE(IN nImportDefinitionFieldUID CHAR(36), IN nImportDefinitionUID CHAR(36), IN nOrder INT, IN cTable VARCHAR(128), IN cField VARCHAR(128), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nUpdateFacilityUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
UPDATE ImportDefinitionFields t SET t.nImportDefinitionUID = IFNULL(nImportDefinitionUID, t.nImportDefinitionUID), t.nOrder = IFNULL(nOrder, t.nOrder), t.cTable = IFNULL(cTable, t.cTable), t.cField = IFNULL(cField, t.cField), t.lActive = IFNULL(lActive, t.lActive), t.lDeleted = IFNULL(lDeleted, t.lDeleted), t.lApproved = IFNULL(lApproved, t.lApproved), t.lAdded = IFNULL(lAdded, t.lAdded), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nImportUID = nImportUID, t.tUpdateTime = NOW(3), t.tSystemUpdateTime = NOW(3) WHERE t.nImportDefinitionFieldUID = nImportDefinitionFieldUID;
END$$
CREATE PROCEDURE spl_ImportDefinitions_DELETE(IN nImportDefinitionUID CHAR(36), IN nUpdateUserUID CHAR(36), IN nUpdateFacilityUID CHAR(36), INOUT retMsg TINYINT UNSIGNED, OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
IF NOT EXISTS (SELECT 1 FROM ImportDefinitions t WHERE t.nImportDefinitionUID = nImportDefinitionUID) THEN SET retMsg = 2;
ELSEIF EXISTS (SELECT 1 FROM ImportSetups r WHERE r.nImportDefinitionUID = nImportDefinitionUID AND r.lDeleted = 0) THEN SET retMsg = 1;
ELSE
  UPDATE ImportDefinitions t SET t.lDeleted = -1, t.nUpdateUserUID = IFNULL(nUpdateUserUID, t.nUpdateUserUID), t.nUpdateFacilityUID = IFNULL(nUpdateFacilityUID, t.nUpdateFacilityUID), t.tUpdateTime = NOW(3) WHERE t.nImportDefinitionUID = nImportDefinitionUID;
  SET retMsg = 0;
END IF;
END$$
CREATE PROCEDURE spl_ImportDefinitions_INSERT(IN cDescription VARCHAR(200), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), INOUT nImportDefinitionUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
SET nImportDefinitionUID = UUID();
INSERT INTO ImportDefinitions (nImportDefinitionUID, cDescription, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, tSystemUpdateTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (nImportDefinitionUID, cDescription, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE InsertPointUncertainty(IN nPointUncertaintyUID CHAR(36), IN nPointUID CHAR(36), IN nGuardBandLowerUnitUID CHAR(36), IN nGuardBandLowerFormatUID CHAR(36), IN nGuardBandUpperUnitUID CHAR(36), IN nGuardBandUpperFormatUID CHAR(36), IN nUncertaintyUnitUID CHAR(36), IN nUncertaintyFormatUID CHAR(36), IN nUncertaintyExpandedUnitUID CHAR(36), IN nUncertaintyExpandedFormatUID CHAR(36), IN nUncertaintyDominantUnitUID CHAR(36), IN nUncertaintyDominantFormatUID CHAR(36), IN nUncertaintyStandardUnitUID CHAR(36), IN nUncertaintyStandardFormatUID CHAR(36), IN nLowerLimitUnitUID CHAR(36), IN nLowerLimitFormatUID CHAR(36), IN nUpperLimitUnitUID CHAR(36), IN nUpperLimitFormatUID CHAR(36), IN nUncertaintyParameter1UnitUID CHAR(36), IN nUncertaintyParameter1FormatUID CHAR(36), IN nUncertaintyParameter2UnitUID CHAR(36), IN nUncertaintyParameter2FormatUID CHAR(36), IN nUncertaintyParameter3UnitUID CHAR(36), IN nUncertaintyParameter3FormatUID CHAR(36), IN nUncertaintyParameter4UnitUID CHAR(36), IN nUncertaintyParameter4FormatUID CHAR(36), IN nUncertaintyParameter5UnitUID CHAR(36), IN nUncertaintyParameter5FormatUID CHAR(36), IN nUncertaintyParameter6UnitUID CHAR(36), IN nUncertaintyParameter6FormatUID CHAR(36), IN nUncertaintyParameter7UnitUID CHAR(36), IN nUncertaintyParameter7FormatUID CHAR(36), IN nUncertaintyParameter8UnitUID CHAR(36), IN nUncertaintyParameter8FormatUID CHAR(36), IN nUncertaintyParameter9UnitUID CHAR(36), IN nUncertaintyParameter9FormatUID CHAR(36), IN nUncertaintyParameter10UnitUID CHAR(36), IN nUncertaintyParameter10FormatUID CHAR(36), IN nModifier1UnitUID CHAR(36), IN nModifier1FormatUID CHAR(36), IN nModifier2UnitUID CHAR(36), IN nModifier2FormatUID CHAR(36), IN nS1UnitUID CHAR(36), IN nS1FormatUID CHAR(36), IN nS2UnitUID CHAR(36), IN nS2FormatUID CHAR(36), IN cGuardBandMethod VARCHAR(32), IN nGuardBandLower DOUBLE, IN nGuardBandUpper DOUBLE, IN cUncertaintyMethod VARCHAR(50), IN nUncertainty DOUBLE, IN nUncertaintyExpanded DOUBLE, IN nUncertaintyDominant DOUBLE, IN nUncertaintyStandard DOUBLE, IN nLowerLimit DOUBLE, IN nUpperLimit DOUBLE, IN nCoverageFactor DOUBLE, IN nSystemCoverageFactor DOUBLE, IN nConfidenceLevel DOUBLE, IN cStudentsT VARCHAR(32), IN nUncertaintyParameter1 DOUBLE, IN nUncertaintyParameter2 DOUBLE, IN nUncertaintyParameter3 DOUBLE, IN nUncertaintyParameter4 DOUBLE, IN nUncertaintyParameter5 DOUBLE, IN nUncertaintyParameter6 DOUBLE, IN nUncertaintyParameter7 DOUBLE, IN nUncertaintyParameter8 DOUBLE, IN nUncertaintyParameter9 DOUBLE, IN nUncertaintyParameter10 DOUBLE, IN cSensitivity1 VARCHAR(32), IN cSensitivity2 VARCHAR(32), IN cSensitivity3 VARCHAR(32), IN cSensitivity4 VARCHAR(32), IN cSensitivity5 VARCHAR(32), IN cSensitivity6 VARCHAR(32), IN cSensitivity7 VARCHAR(32), IN cSensitivity8 VARCHAR(32), IN cSensitivity9 VARCHAR(32), IN cSensitivity10 VARCHAR(32), IN cDegreesOfFreedom1 VARCHAR(16), IN cDegreesOfFreedom2 VARCHAR(16), IN cDegreesOfFreedom3 VARCHAR(16), IN cDegreesOfFreedom4 VARCHAR(16), IN cDegreesOfFreedom5 VARCHAR(16), IN cDegreesOfFreedom6 VARCHAR(16), IN cDegreesOfFreedom7 VARCHAR(16), IN cDegreesOfFreedom8 VARCHAR(16), IN cDegreesOfFreedom9 VARCHAR(16), IN cDegreesOfFreedom10 VARCHAR(16), IN nModifier1 DOUBLE, IN nModifier2 DOUBLE, IN nS1 DOUBLE, IN nS2 DOUBLE, IN cEquilibrationParameters VARCHAR(50), IN lStudentsT INT, IN lDominant INT, IN lWelchSatterthwaite INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO PointUncertainties (nPointUncertaintyUID, nPointUID, nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, lStudentsT, lDominant, lWelchSatterthwaite, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointUncertaintyUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nGuardBandLowerUnitUID, nGuardBandLowerFormatUID, nGuardBandUpperUnitUID, nGuardBandUpperFormatUID, nUncertaintyUnitUID, nUncertaintyFormatUID, nUncertaintyExpandedUnitUID, nUncertaintyExpandedFormatUID, nUncertaintyDominantUnitUID, nUncertaintyDominantFormatUID, nUncertaintyStandardUnitUID, nUncertaintyStandardFormatUID, nLowerLimitUnitUID, nLowerLimitFormatUID, nUpperLimitUnitUID, nUpperLimitFormatUID, nUncertaintyParameter1UnitUID, nUncertaintyParameter1FormatUID, nUncertaintyParameter2UnitUID, nUncertaintyParameter2FormatUID, nUncertaintyParameter3UnitUID, nUncertaintyParameter3FormatUID, nUncertaintyParameter4UnitUID, nUncertaintyParameter4FormatUID, nUncertaintyParameter5UnitUID, nUncertaintyParameter5FormatUID, nUncertaintyParameter6UnitUID, nUncertaintyParameter6FormatUID, nUncertaintyParameter7UnitUID, nUncertaintyParameter7FormatUID, nUncertaintyParameter8UnitUID, nUncertaintyParameter8FormatUID, nUncertaintyParameter9UnitUID, nUncertaintyParameter9FormatUID, nUncertaintyParameter10UnitUID, nUncertaintyParameter10FormatUID, nModifier1UnitUID, nModifier1FormatUID, nModifier2UnitUID, nModifier2FormatUID, nS1UnitUID, nS1FormatUID, nS2UnitUID, nS2FormatUID, cGuardBandMethod, nGuardBandLower, nGuardBandUpper, cUncertaintyMethod, nUncertainty, nUncertaintyExpanded, nUncertaintyDominant, nUncertaintyStandard, nLowerLimit, nUpperLimit, nCoverageFactor, nSystemCoverageFactor, nConfidenceLevel, cStudentsT, nUncertaintyParameter1, nUncertaintyParameter2, nUncertaintyParameter3, nUncertaintyParameter4, nUncertaintyParameter5, nUncertaintyParameter6, nUncertaintyParameter7, nUncertaintyParameter8, nUncertaintyParameter9, nUncertaintyParameter10, cSensitivity1, cSensitivity2, cSensitivity3, cSensitivity4, cSensitivity5, cSensitivity6, cSensitivity7, cSensitivity8, cSensitivity9, cSensitivity10, cDegreesOfFreedom1, cDegreesOfFreedom2, cDegreesOfFreedom3, cDegreesOfFreedom4, cDegreesOfFreedom5, cDegreesOfFreedom6, cDegreesOfFreedom7, cDegreesOfFreedom8, cDegreesOfFreedom9, cDegreesOfFreedom10, nModifier1, nModifier2, nS1, nS2, cEquilibrationParameters, IFNULL(lStudentsT, 0), IFNULL(lDominant, 0), IFNULL(lWelchSatterthwaite, 0), IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE InsertPointExLogical(IN nPointExLogicalUID CHAR(36), IN nPointUID CHAR(36), IN lField001 INT, IN lField002 INT, IN lField003 INT, IN lField004 INT, IN lField005 INT, IN lField006 INT, IN lField007 INT, IN lField008 INT, IN lField009 INT, IN lField010 INT, IN lField011 INT, IN lField012 INT, IN lField013 INT, IN lField014 INT, IN lField015 INT, IN lField016 INT, IN lField017 INT, IN lField018 INT, IN lField019 INT, IN lField020 INT, IN lField021 INT, IN lField022 INT, IN lField023 INT, IN lField024 INT, IN lField025 INT, IN lField026 INT, IN lField027 INT, IN lField028 INT, IN lField029 INT, IN lField030 INT, IN lField031 INT, IN lField032 INT, IN lField033 INT, IN lField034 INT, IN lField035 INT, IN lField036 INT, IN lField037 INT, IN lField038 INT, IN lField039 INT, IN lField040 INT, IN lField041 INT, IN lField042 INT, IN lField043 INT, IN lField044 INT, IN lField045 INT, IN lField046 INT, IN lField047 INT, IN lField048 INT, IN lField049 INT, IN lField050 INT, IN lField051 INT, IN lField052 INT, IN lField053 INT, IN lField054 INT, IN lField055 INT, IN lField056 INT, IN lField057 INT, IN lField058 INT, IN lField059 INT, IN lField060 INT, IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO PointExLogicals (nPointExLogicalUID, nPointUID, lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointExLogicalUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), lField001, lField002, lField003, lField004, lField005, lField006, lField007, lField008, lField009, lField010, lField011, lField012, lField013, lField014, lField015, lField016, lField017, lField018, lField019, lField020, lField021, lField022, lField023, lField024, lField025, lField026, lField027, lField028, lField029, lField030, lField031, lField032, lField033, lField034, lField035, lField036, lField037, lField038, lField039, lField040, lField041, lField042, lField043, lField044, lField045, lField046, lField047, lField048, lField049, lField050, lField051, lField052, lField053, lField054, lField055, lField056, lField057, lField058, lField059, lField060, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
CREATE PROCEDURE spl_MobileCheckIn(IN cBackupFile LONGTEXT, IN nPackageUID LONGTEXT, IN cWorkstationName LONGTEXT, OUT `RETURN_VALUE` INT)
BEGIN
-- Merges the mobile database's backup (JSON {"<table>": [{"<column>": value, ...}, ...], ...}, see the README) into
-- this one in one transaction: for each table here with a one-column key, tAddTime and tUpdateTime, the rows added
-- since the check-out are inserted and the rows changed since then updated, with the columns its first row holds.
-- Answers 0 done, 10 key violation on insert, 20 on update (no such row here), 30 transfer failed; also as a result.
DECLARE done, stage INT DEFAULT 0;
DECLARE bkey, tbl, k VARCHAR(128);
DECLARE doc, cols, defs, sets LONGTEXT;
DECLARE since DATETIME(3);
DECLARE c CURSOR FOR
  SELECT b.name, t.TABLE_NAME, p.COLUMN_NAME FROM JSON_TABLE(JSON_KEYS(doc), '$[*]' COLUMNS (name VARCHAR(128) PATH '$')) b
  JOIN information_schema.TABLES t ON t.TABLE_SCHEMA = DATABASE() AND t.TABLE_NAME = b.name AND t.TABLE_TYPE = 'BASE TABLE'
  JOIN information_schema.COLUMNS p ON p.TABLE_SCHEMA = t.TABLE_SCHEMA AND p.TABLE_NAME = t.TABLE_NAME AND p.COLUMN_KEY = 'PRI'
  WHERE (SELECT COUNT(*) FROM information_schema.COLUMNS d WHERE d.TABLE_SCHEMA = t.TABLE_SCHEMA AND d.TABLE_NAME = t.TABLE_NAME
    AND (d.COLUMN_KEY = 'PRI' OR d.COLUMN_NAME IN ('tAddTime', 'tUpdateTime'))) = 3;
DECLARE CONTINUE HANDLER FOR NOT FOUND SET done = 1;
DECLARE EXIT HANDLER FOR 1062 BEGIN ROLLBACK; SET `RETURN_VALUE` = stage; SELECT stage; END;
DECLARE EXIT HANDLER FOR SQLEXCEPTION BEGIN ROLLBACK; SET `RETURN_VALUE` = 30; SELECT 30; END;
SET doc = CONVERT(LOAD_FILE(cBackupFile) USING utf8mb4);
SET since = (SELECT IFNULL(p.tExportDate, w.tCheckoutDate) FROM PackageHistory p
  LEFT JOIN Workstations w ON w.nWorkstationUID = p.nWorkstationUID WHERE p.nPackageHistoryUID = nPackageUID);
IF doc IS NULL OR NOT JSON_VALID(doc) OR since IS NULL THEN
  SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'No backup or no check-out date';
END IF;
START TRANSACTION;
OPEN c;
l: LOOP
  FETCH c INTO bkey, tbl, k;
  IF done THEN LEAVE l; END IF;
  SET @rows = JSON_EXTRACT(doc, CONCAT('$.', JSON_QUOTE(bkey))), @since = since, cols = NULL;
  SELECT GROUP_CONCAT('`', d.COLUMN_NAME, '`' ORDER BY d.ORDINAL_POSITION),
    GROUP_CONCAT('`', d.COLUMN_NAME, '` ', d.COLUMN_TYPE, ' PATH ''$.', d.COLUMN_NAME, '''' ORDER BY d.ORDINAL_POSITION),
    GROUP_CONCAT('t.`', d.COLUMN_NAME, '` = j.`', d.COLUMN_NAME, '`' ORDER BY d.ORDINAL_POSITION)
    INTO cols, defs, sets FROM information_schema.COLUMNS d
    WHERE d.TABLE_SCHEMA = DATABASE() AND d.TABLE_NAME = tbl AND JSON_CONTAINS(JSON_KEYS(@rows, '$[0]'), JSON_QUOTE(d.COLUMN_NAME));
  IF cols IS NOT NULL THEN
    SET @json = CONCAT(' FROM JSON_TABLE(?, ''$[*]'' COLUMNS (', defs, ')) j WHERE j.tAddTime ');
    SET stage = 10, @sql = CONCAT('INSERT INTO `', tbl, '` (', cols, ') SELECT ', cols, @json, '> ?');
    PREPARE s FROM @sql;
    EXECUTE s USING @rows, @since;
    SET stage = 20, @sql = CONCAT('SELECT COUNT(*) INTO @missing', @json, '<= ? AND j.tUpdateTime > ? AND NOT EXISTS (SELECT 1 FROM `',
      tbl, '` t WHERE t.`', k, '` = j.`', k, '`)');
    PREPARE s FROM @sql;
    EXECUTE s USING @rows, @since, @since;
    IF @missing > 0 THEN
      SIGNAL SQLSTATE '23000' SET MYSQL_ERRNO = 1062, MESSAGE_TEXT = 'A changed row is not here';
    END IF;
    SET @sql = CONCAT('UPDATE `', tbl, '` t JOIN JSON_TABLE(?, ''$[*]'' COLUMNS (', defs, ')) j ON j.`', k, '` = t.`', k, '` SET ', sets,
      ' WHERE j.tAddTime <= ? AND j.tUpdateTime > ?');
    PREPARE s FROM @sql;
    EXECUTE s USING @rows, @since, @since;
    DEALLOCATE PREPARE s;
  END IF;
END LOOP;
CLOSE c;
COMMIT;
SET `RETURN_VALUE` = 0;
SELECT 0;
END$$
CREATE PROCEDURE InsertPointExNumeric(IN nPointExNumericUID CHAR(36), IN nPointUID CHAR(36), IN nField001 DOUBLE, IN nField001UnitUID CHAR(36), IN nField001FormatUID CHAR(36), IN nField002 DOUBLE, IN nField002UnitUID CHAR(36), IN nField002FormatUID CHAR(36), IN nField003 DOUBLE, IN nField003UnitUID CHAR(36), IN nField003FormatUID CHAR(36), IN nField004 DOUBLE, IN nField004UnitUID CHAR(36), IN nField004FormatUID CHAR(36), IN nField005 DOUBLE, IN nField005UnitUID CHAR(36), IN nField005FormatUID CHAR(36), IN nField006 DOUBLE, IN nField006UnitUID CHAR(36), IN nField006FormatUID CHAR(36), IN nField007 DOUBLE, IN nField007UnitUID CHAR(36), IN nField007FormatUID CHAR(36), IN nField008 DOUBLE, IN nField008UnitUID CHAR(36), IN nField008FormatUID CHAR(36), IN nField009 DOUBLE, IN nField009UnitUID CHAR(36), IN nField009FormatUID CHAR(36), IN nField010 DOUBLE, IN nField010UnitUID CHAR(36), IN nField010FormatUID CHAR(36), IN nField011 DOUBLE, IN nField011UnitUID CHAR(36), IN nField011FormatUID CHAR(36), IN nField012 DOUBLE, IN nField012UnitUID CHAR(36), IN nField012FormatUID CHAR(36), IN nField013 DOUBLE, IN nField013UnitUID CHAR(36), IN nField013FormatUID CHAR(36), IN nField014 DOUBLE, IN nField014UnitUID CHAR(36), IN nField014FormatUID CHAR(36), IN nField015 DOUBLE, IN nField015UnitUID CHAR(36), IN nField015FormatUID CHAR(36), IN nField016 DOUBLE, IN nField016UnitUID CHAR(36), IN nField016FormatUID CHAR(36), IN nField017 DOUBLE, IN nField017UnitUID CHAR(36), IN nField017FormatUID CHAR(36), IN nField018 DOUBLE, IN nField018UnitUID CHAR(36), IN nField018FormatUID CHAR(36), IN nField019 DOUBLE, IN nField019UnitUID CHAR(36), IN nField019FormatUID CHAR(36), IN nField020 DOUBLE, IN nField020UnitUID CHAR(36), IN nField020FormatUID CHAR(36), IN nField021 DOUBLE, IN nField021UnitUID CHAR(36), IN nField021FormatUID CHAR(36), IN nField022 DOUBLE, IN nField022UnitUID CHAR(36), IN nField022FormatUID CHAR(36), IN nField023 DOUBLE, IN nField023UnitUID CHAR(36), IN nField023FormatUID CHAR(36), IN nField024 DOUBLE, IN nField024UnitUID CHAR(36), IN nField024FormatUID CHAR(36), IN nField025 DOUBLE, IN nField025UnitUID CHAR(36), IN nField025FormatUID CHAR(36), IN nField026 DOUBLE, IN nField026UnitUID CHAR(36), IN nField026FormatUID CHAR(36), IN nField027 DOUBLE, IN nField027UnitUID CHAR(36), IN nField027FormatUID CHAR(36), IN nField028 DOUBLE, IN nField028UnitUID CHAR(36), IN nField028FormatUID CHAR(36), IN nField029 DOUBLE, IN nField029UnitUID CHAR(36), IN nField029FormatUID CHAR(36), IN nField030 DOUBLE, IN nField030UnitUID CHAR(36), IN nField030FormatUID CHAR(36), IN nField031 DOUBLE, IN nField031UnitUID CHAR(36), IN nField031FormatUID CHAR(36), IN nField032 DOUBLE, IN nField032UnitUID CHAR(36), IN nField032FormatUID CHAR(36), IN nField033 DOUBLE, IN nField033UnitUID CHAR(36), IN nField033FormatUID CHAR(36), IN nField034 DOUBLE, IN nField034UnitUID CHAR(36), IN nField034FormatUID CHAR(36), IN nField035 DOUBLE, IN nField035UnitUID CHAR(36), IN nField035FormatUID CHAR(36), IN nField036 DOUBLE, IN nField036UnitUID CHAR(36), IN nField036FormatUID CHAR(36), IN nField037 DOUBLE, IN nField037UnitUID CHAR(36), IN nField037FormatUID CHAR(36), IN nField038 DOUBLE, IN nField038UnitUID CHAR(36), IN nField038FormatUID CHAR(36), IN nField039 DOUBLE, IN nField039UnitUID CHAR(36), IN nField039FormatUID CHAR(36), IN nField040 DOUBLE, IN nField040UnitUID CHAR(36), IN nField040FormatUID CHAR(36), IN nField041 DOUBLE, IN nField041UnitUID CHAR(36), IN nField041FormatUID CHAR(36), IN nField042 DOUBLE, IN nField042UnitUID CHAR(36), IN nField042FormatUID CHAR(36), IN nField043 DOUBLE, IN nField043UnitUID CHAR(36), IN nField043FormatUID CHAR(36), IN nField044 DOUBLE, IN nField044UnitUID CHAR(36), IN nField044FormatUID CHAR(36), IN nField045 DOUBLE, IN nField045UnitUID CHAR(36), IN nField045FormatUID CHAR(36), IN nField046 DOUBLE, IN nField046UnitUID CHAR(36), IN nField046FormatUID CHAR(36), IN nField047 DOUBLE, IN nField047UnitUID CHAR(36), IN nField047FormatUID CHAR(36), IN nField048 DOUBLE, IN nField048UnitUID CHAR(36), IN nField048FormatUID CHAR(36), IN nField049 DOUBLE, IN nField049UnitUID CHAR(36), IN nField049FormatUID CHAR(36), IN nField050 DOUBLE, IN nField050UnitUID CHAR(36), IN nField050FormatUID CHAR(36), IN nField051 DOUBLE, IN nField051UnitUID CHAR(36), IN nField051FormatUID CHAR(36), IN nField052 DOUBLE, IN nField052UnitUID CHAR(36), IN nField052FormatUID CHAR(36), IN nField053 DOUBLE, IN nField053UnitUID CHAR(36), IN nField053FormatUID CHAR(36), IN nField054 DOUBLE, IN nField054UnitUID CHAR(36), IN nField054FormatUID CHAR(36), IN nField055 DOUBLE, IN nField055UnitUID CHAR(36), IN nField055FormatUID CHAR(36), IN nField056 DOUBLE, IN nField056UnitUID CHAR(36), IN nField056FormatUID CHAR(36), IN nField057 DOUBLE, IN nField057UnitUID CHAR(36), IN nField057FormatUID CHAR(36), IN nField058 DOUBLE, IN nField058UnitUID CHAR(36), IN nField058FormatUID CHAR(36), IN nField059 DOUBLE, IN nField059UnitUID CHAR(36), IN nField059FormatUID CHAR(36), IN nField060 DOUBLE, IN nField060UnitUID CHAR(36), IN nField060FormatUID CHAR(36), IN lActive INT, IN lDeleted INT, IN lApproved INT, IN lAdded INT, IN nAddFacilityUID CHAR(36), IN nAddUserUID CHAR(36), IN nImportUID CHAR(36), OUT `RETURN_VALUE` INT)
BEGIN
SET `RETURN_VALUE` = 0;
INSERT INTO PointExNumerics (nPointExNumericUID, nPointUID, nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, lActive, lDeleted, lApproved, lAdded, nAddFacilityUID, nAddUserUID, nImportUID, tAddTime, tUpdateTime, tMobileTime, nUpdateUserUID, nUpdateFacilityUID) VALUES (IFNULL(nPointExNumericUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nPointUID, '00000000-0000-0000-0000-000000000000'), nField001, nField001UnitUID, nField001FormatUID, nField002, nField002UnitUID, nField002FormatUID, nField003, nField003UnitUID, nField003FormatUID, nField004, nField004UnitUID, nField004FormatUID, nField005, nField005UnitUID, nField005FormatUID, nField006, nField006UnitUID, nField006FormatUID, nField007, nField007UnitUID, nField007FormatUID, nField008, nField008UnitUID, nField008FormatUID, nField009, nField009UnitUID, nField009FormatUID, nField010, nField010UnitUID, nField010FormatUID, nField011, nField011UnitUID, nField011FormatUID, nField012, nField012UnitUID, nField012FormatUID, nField013, nField013UnitUID, nField013FormatUID, nField014, nField014UnitUID, nField014FormatUID, nField015, nField015UnitUID, nField015FormatUID, nField016, nField016UnitUID, nField016FormatUID, nField017, nField017UnitUID, nField017FormatUID, nField018, nField018UnitUID, nField018FormatUID, nField019, nField019UnitUID, nField019FormatUID, nField020, nField020UnitUID, nField020FormatUID, nField021, nField021UnitUID, nField021FormatUID, nField022, nField022UnitUID, nField022FormatUID, nField023, nField023UnitUID, nField023FormatUID, nField024, nField024UnitUID, nField024FormatUID, nField025, nField025UnitUID, nField025FormatUID, nField026, nField026UnitUID, nField026FormatUID, nField027, nField027UnitUID, nField027FormatUID, nField028, nField028UnitUID, nField028FormatUID, nField029, nField029UnitUID, nField029FormatUID, nField030, nField030UnitUID, nField030FormatUID, nField031, nField031UnitUID, nField031FormatUID, nField032, nField032UnitUID, nField032FormatUID, nField033, nField033UnitUID, nField033FormatUID, nField034, nField034UnitUID, nField034FormatUID, nField035, nField035UnitUID, nField035FormatUID, nField036, nField036UnitUID, nField036FormatUID, nField037, nField037UnitUID, nField037FormatUID, nField038, nField038UnitUID, nField038FormatUID, nField039, nField039UnitUID, nField039FormatUID, nField040, nField040UnitUID, nField040FormatUID, nField041, nField041UnitUID, nField041FormatUID, nField042, nField042UnitUID, nField042FormatUID, nField043, nField043UnitUID, nField043FormatUID, nField044, nField044UnitUID, nField044FormatUID, nField045, nField045UnitUID, nField045FormatUID, nField046, nField046UnitUID, nField046FormatUID, nField047, nField047UnitUID, nField047FormatUID, nField048, nField048UnitUID, nField048FormatUID, nField049, nField049UnitUID, nField049FormatUID, nField050, nField050UnitUID, nField050FormatUID, nField051, nField051UnitUID, nField051FormatUID, nField052, nField052UnitUID, nField052FormatUID, nField053, nField053UnitUID, nField053FormatUID, nField054, nField054UnitUID, nField054FormatUID, nField055, nField055UnitUID, nField055FormatUID, nField056, nField056UnitUID, nField056FormatUID, nField057, nField057UnitUID, nField057FormatUID, nField058, nField058UnitUID, nField058FormatUID, nField059, nField059UnitUID, nField059FormatUID, nField060, nField060UnitUID, nField060FormatUID, IFNULL(lActive, 0), IFNULL(lDeleted, 0), IFNULL(lApproved, 0), IFNULL(lAdded, 0), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), nImportUID, NOW(3), NOW(3), NOW(3), IFNULL(nAddUserUID, '00000000-0000-0000-0000-000000000000'), IFNULL(nAddFacilityUID, '00000000-0000-0000-0000-000000000000'));
END$$
DELIMITER ;

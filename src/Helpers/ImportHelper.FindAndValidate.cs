/*
 * Lookup-or-create helpers and validation for a data import. Each FindOrMake method looks for an
 * active, non-deleted record by its key, usually trimmed and compared without case, and otherwise
 * builds a new one. The new record is inserted and logged only when saveToDb is true, so callers
 * can make a dry pass that writes nothing. File records also load their bytes from disk and keep a
 * hash of them. The Find methods read Formats, Imports, ImportDefaults and SystemDefaults.
 * Validation checks a setup's separator and date formats against the first data line, and checks a
 * definition by repeated dry InsertLine runs that add missing dependent tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Text;
using System.Web.Security;
using bravator.Models;
using System.IO;
using System.Data.Linq;
using Fluke.Calibration.MigrationFunctions;
using GuidHelper;
using Fluke.Calibration.Encryption;
using System.Data;
using System.Data.SqlClient;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Looks for an active invoice whose number matches cInvoiceNo, ignoring case and outer
        /// spaces. If none is found it builds one that uses nFacilityUID as facility, working
        /// facility and ship-to. With saveToDb false it returns the unsaved object and logs
        /// nothing, either for a found or a new invoice.
        /// </summary>
        private static Invoice FindOrMakeInvoice(string cInvoiceNo, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, Guid nFacilityUID, bool saveToDb = true)
        {
            // The query has no ordering, so if several rows match, which one FirstOrDefault
            // returns is not fixed.
            Invoice i = db.Invoices.Where(x => x.cInvoiceNo != null && x.lDeleted == 0 && x.lActive != 0 && x.cInvoiceNo.Trim().ToLower() == cInvoiceNo.Trim().ToLower()).FirstOrDefault();
            if (i == null)
            {
                i = new Invoice { nInvoiceUID = KnownGuids.GuidNewRecord, cInvoiceNo = cInvoiceNo, nImportUID = nImportUID, nFacilityUID = nFacilityUID, nWorkingFacilityUID = nFacilityUID, nShipToUID = nFacilityUID };

                if (saveToDb)
                {
                    i.Insert(db);
                    // LogMessage gets each message twice: in the current locale through L.__ and
                    // in English through L.GetEN. Every log call in this file follows this
                    // pattern.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_INVOICE_CREATED_MSG"), cInvoiceNo), string.Format(L.GetEN("NEW_INVOICE_CREATED_MSG"), cInvoiceNo), nImportUID);
                }
            }
            else
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("INVOICE_FOUND_MSG"), cInvoiceNo), string.Format(L.GetEN("INVOICE_FOUND_MSG"), cInvoiceNo), nImportUID);
            }

            return i;
        }

        /// <summary>
        /// Finds the most recently updated active file with the same name and type. If there is
        /// none, InsertFile creates it. A found file is returned untouched unless
        /// updateExistingData is true. In that case the URL flag and path are rewritten and the
        /// stored bytes are refreshed, either from a placeholder for URLs or from disk.
        /// </summary>
        private static bravator.Models.File FindOrMakeFile(string cFileName, string cFileType, CymeToDataContext db, Guid nImportUID, string filesDirectory, ref StringBuilder sbLogVerbose, bool updateExistingData = false, bool saveToDb = true, string cFilePath = null, int? lUrl = null)
        {
            // Blank arguments become empty strings, so the Trim and ToLower comparisons below and
            // the later path checks always get a non-null value.
            if (String.IsNullOrWhiteSpace(cFileName)) cFileName = String.Empty;
            if (String.IsNullOrWhiteSpace(cFileType)) cFileType = String.Empty;
            if (String.IsNullOrWhiteSpace(filesDirectory)) filesDirectory = String.Empty;
            // Type is part of the key, so the same name under another type counts as a different
            // file. The ordering by tUpdateTime picks the newest of any duplicates.
            bravator.Models.File f = db.Files.Where(x => x.cFileName != null && x.lDeleted == 0 && x.lActive != 0 && x.cFileName.Trim().ToLower() == cFileName.Trim().ToLower() && x.cFileType.Trim().ToLower() == cFileType.Trim().ToLower()).OrderByDescending(y => y.tUpdateTime).FirstOrDefault();
            // A null lUrl and a zero lUrl both reach InsertFile as false, which means not a URL.
            if (f == null)
                return InsertFile(cFileName, cFileType, db, nImportUID, filesDirectory, cFilePath, (lUrl.HasValue && lUrl.Value != 0), saveToDb, ref sbLogVerbose);
            else if (!updateExistingData)
                return f;

            // A null lUrl is stored as 0. A blank path is stored as an empty string and any other
            // path is trimmed.
            f.lUrl = lUrl ?? 0;
            f.cFilePath = (String.IsNullOrWhiteSpace(cFilePath) ? String.Empty : cFilePath.Trim());
            if (lUrl.HasValue && lUrl.Value != 0)
            {
                // A URL entry has no local file to read, so its content is a single zero byte, and
                // the hash is taken of that byte so cMd5 matches iFile.
                byte[] empty = new byte[1] { 0 };
                f.iFile = empty;
                f.cMd5 = Encryption.Hash(empty);

                if (saveToDb) f.Update(db);
                return f;
            }

            // The path is built from the stored f.cFileName, not from the cFileName argument. The
            // two matched only after trimming and lowering, so case or spacing may differ. A
            // relative name is resolved against the process's current directory.
            FileInfo sourceFile = new FileInfo(f.cFileName);
            string fullFileNamePathDefinitionsDir = String.Empty;

            // The path is resolved in two steps: first the stored name as a path, then the bare
            // file name inside filesDirectory. Only the second step can end early, with the record
            // returned unchanged.
            if (sourceFile.Exists)
                fullFileNamePathDefinitionsDir = sourceFile.FullName;
            else if (Directory.Exists(filesDirectory))
            {
                fullFileNamePathDefinitionsDir = Path.Combine(filesDirectory, sourceFile.Name);
                if (!System.IO.File.Exists(fullFileNamePathDefinitionsDir)) {
                    // Files of type "Manual Template" skip the missing-file warning but still
                    // return without reading.
                    if(f.cFileType != "Manual Template") LogMessage(ref sbLogVerbose, string.Format(L.__("WARNING_NO_FILE_MSG"),fullFileNamePathDefinitionsDir), string.Format(L.GetEN("WARNING_NO_FILE_MSG"), fullFileNamePathDefinitionsDir), nImportUID);
                    return f;
                }
            } 

            byte[] iFile = System.IO.File.ReadAllBytes(fullFileNamePathDefinitionsDir);
            string md5 = Encryption.Hash(iFile);

            // The hash is compared without regard to case, and the record is written only when the
            // content changed. An unchanged file on disk therefore causes no database update.
            if (!md5.Equals(f.cMd5, StringComparison.CurrentCultureIgnoreCase))
            {
                f.iFile = iFile;
                f.cMd5 = md5;

                if (saveToDb) f.Update(db);
            }

            return f;
        }

        /// <summary>
        /// Builds a new File record. A URL record gets a one-byte placeholder and is inserted at
        /// once, with no hash, no authority and no log. Otherwise the file is looked for on disk
        /// the same way FindOrMakeFile does. If it is missing from filesDirectory, the record is
        /// inserted without content or authority. A file that is found is read and hashed, and a
        /// .pxe file with no type becomes a "Procedure". The record is then marked "System" and
        /// saved with a log entry.
        /// </summary>
        private static bravator.Models.File InsertFile(string cFileName, string cFileType, CymeToDataContext db, Guid nImportUID, string filesDirectory, string cFilePath, bool url, bool saveToDb, ref StringBuilder sbLogVerbose)
        {
            bravator.Models.File f = new bravator.Models.File() { nFileUID = KnownGuids.GuidNewRecord, cFileName = cFileName, cFileType = cFileType
                                                        , nImportUID = nImportUID
                                                       };
            // A blank cFilePath leaves cFilePath unset here. FindOrMakeFile stores an empty string
            // in the same case.
            if (!String.IsNullOrWhiteSpace(cFilePath)) f.cFilePath = cFilePath.Trim();
            // URL files are stored as -1 and others as 0. The rest of this file only tests for
            // non-zero, so any non-zero value reads as a URL.
            f.lUrl = !url ? 0 : -1;

            // A blank file name skips all disk access: the record gets no bytes or hash, but still
            // gets the "System" authority and is inserted and logged below.
            if (!string.IsNullOrWhiteSpace(f.cFileName))
            {
                if(f.lUrl != 0) {
                    // A new byte array of length one holds a single zero byte, like the
                    // placeholder in FindOrMakeFile, but no cMd5 is computed on this path.
                    f.iFile = new byte[1];
                    if (saveToDb) f.Insert(db);
                    return f;
                }

                FileInfo sourceFile = new FileInfo(f.cFileName);
                string fullFileNamePathDefinitionsDir = String.Empty;

                if (sourceFile.Exists)
                    fullFileNamePathDefinitionsDir = sourceFile.FullName;
                else if (Directory.Exists(filesDirectory))
                {
                    fullFileNamePathDefinitionsDir = Path.Combine(filesDirectory, sourceFile.Name);
                    if (!System.IO.File.Exists(fullFileNamePathDefinitionsDir)) {
                        if (f.cFileType != "Manual Template") LogMessage(ref sbLogVerbose, string.Format(L.__("WARNING_NO_FILE_MSG"), fullFileNamePathDefinitionsDir), string.Format(L.GetEN("WARNING_NO_FILE_MSG"), fullFileNamePathDefinitionsDir), nImportUID);
                        // The record is inserted even without content, so a later import run finds
                        // it by name and type. If updateExistingData is set then, FindOrMakeFile
                        // can fill in the bytes.
                        if (saveToDb) {
                            f.Insert(db);
                        }
                        return f;
                    }
                }

                byte[] iFile = System.IO.File.ReadAllBytes(fullFileNamePathDefinitionsDir);
                f.iFile = iFile;
                f.cMd5 = Encryption.Hash(iFile);

                // The type is only inferred when none was given, and the extension test ignores
                // case. For example, cFileName "Check.PXE" with cFileType "" gives Extension
                // ".PXE", which lowers to ".pxe", so the type becomes "Procedure".
                if(cFileType.Trim().Length == 0 && sourceFile.Extension.ToLower() == ".pxe")
                    f.cFileType = "Procedure";
            }

            f.cAuthority = "System";

            if (saveToDb)
            {
                f.Insert(db);
                // The message uses f.cFileType, so it shows the inferred "Procedure" type when one
                // was set.
                LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_FILE_CREATED_FOR_MSG"), f.cFileType + " - " + cFileName), string.Format(L.GetEN("NEW_FILE_CREATED_FOR_MSG"), f.cFileType + " - " + cFileName), nImportUID);
            }

            return f;
        }

        /// <summary>
        /// Matches on cText, trimmed and ignoring case. A new entry starts with cItemData null.
        /// With saveToDb false nothing is inserted or logged.
        /// </summary>
        private static AvailableComboData FindOrMakeAvailableComboData(string cText, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            AvailableComboData acd = db.AvailableComboData.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.cText.Trim().ToLower() == cText.Trim().ToLower()).FirstOrDefault();
            if (acd == null)
            {
                acd = new AvailableComboData { nAvailableComboDataUID = KnownGuids.GuidNewRecord, cText = cText, nImportUID = nImportUID, cItemData = null };

                if (saveToDb)
                {
                    acd.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_AVAILABLE_COMBO_DATA_CREATED_MSG"), cText), string.Format(L.GetEN("NEW_AVAILABLE_COMBO_DATA_CREATED_MSG"), cText), nImportUID);
                }
            }
            else 
            {
                if (saveToDb)
                   LogMessage(ref sbLogVerbose, string.Format(L.__("AVAILABLE_COMBO_DATA_FOUND_MSG"), cText), string.Format(L.GetEN("AVAILABLE_COMBO_DATA_FOUND_MSG"), cText), nImportUID);
            }

            return acd;
        }

        /// <summary>
        /// Finds combo data linking the acd entry to a field, authority, model and facility, and
        /// creates it when missing. cField, cAuthority and cModel are compared exactly, without
        /// trimming or case folding. acd must not be null, because its UID is read in both queries
        /// and in the new record.
        /// </summary>
        private static ComboData FindOrMakeComboData(string cField, string cAuthority, Guid? nFacilityUID, string cModel, AvailableComboData acd, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            ComboData cd = null;
            // Without a facility, only rows whose nFacilityUID is null can match. With a facility,
            // only rows for that facility match. Coalescing nullable UIDs to GuidNewRecord lets a
            // null column be compared with a non-null Guid.
            if(!nFacilityUID.HasValue)
                cd = db.ComboData.Where(x => x.lDeleted == 0 && x.lActive != 0 && !x.nFacilityUID.HasValue && x.cField == cField && x.cAuthority == cAuthority && x.cModel == cModel && (x.nAvailableComboDataUID ?? KnownGuids.GuidNewRecord) == acd.nAvailableComboDataUID).FirstOrDefault();
            else
                cd = db.ComboData.Where(x => x.lDeleted == 0 && x.lActive != 0 && (x.nFacilityUID ?? KnownGuids.GuidNewRecord) == nFacilityUID.Value && x.cField == cField && x.cAuthority == cAuthority && x.cModel == cModel && (x.nAvailableComboDataUID ?? KnownGuids.GuidNewRecord) == acd.nAvailableComboDataUID).FirstOrDefault();

            if (cd == null)
            {
                cd = new ComboData { nComboDataUID = KnownGuids.GuidNewRecord, nAvailableComboDataUID = acd.nAvailableComboDataUID, cField = cField, cAuthority = cAuthority, nFacilityUID = nFacilityUID, cModel = cModel, nImportUID = nImportUID };

                if (saveToDb)
                {
                    cd.Insert(db);
                    // The second format argument is the fixed text "ServiceTypes.cServiceType",
                    // whatever cField holds.
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_COMBO_DATA_CREATED_MSG"), acd.cText, "ServiceTypes.cServiceType"), string.Format(L.GetEN("NEW_COMBO_DATA_CREATED_MSG"), acd.cText, "ServiceTypes.cServiceType"), nImportUID);
                }
            } else 
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("COMBO_DATA_FOUND_MSG"), acd.cText, "ServiceTypes.cServiceType"), string.Format(L.GetEN("COMBO_DATA_FOUND_MSG"), acd.cText, "ServiceTypes.cServiceType"), nImportUID);
            }

            return cd;
        }

        /// <summary>
        /// Matches on template name, trimmed and ignoring case. A new template starts with
        /// lAllowActual and lIsTransducer set to 0.
        /// </summary>
        private static ManualTemplate FindOrMakeManualTemplate(string cTemplateName, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            ManualTemplate existing = db.ManualTemplates.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.cTemplateName.Trim().ToLower() == cTemplateName.Trim().ToLower()).FirstOrDefault();
            if (existing != null)
            {
                if (saveToDb)
                   LogMessage(ref sbLogVerbose, string.Format(L.__("ITEM_FOUND_MSG"), "ManualTemplates", existing.cTemplateName), string.Format(L.GetEN("ITEM_FOUND_MSG"), "ManualTemplates", existing.cTemplateName), nImportUID);
                return existing;
            }
            else
            {
                ManualTemplate mt = new ManualTemplate { nManualTemplateUID = KnownGuids.GuidNewRecord, cTemplateName = cTemplateName
                                                    , nImportUID = nImportUID, lAllowActual = 0, lIsTransducer = 0
                                                     };
                if (saveToDb)
                {
                    mt.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplates", mt.cTemplateName), nImportUID);
                }

                return mt;
            }
        }



        /// <summary>
        /// A row is identified by its template's UID and its nOrdinal. The description is not part
        /// of the key. A new row is an InsideLimit row with lUUTIsSource 0. Its cDescription is
        /// never set here, so its creation log shows whatever the default description is.
        /// </summary>
        private static ManualTemplateRow FindOrMakeManualTemplateRow(ManualTemplate mt, int nOrdinal, CymeToDataContext db, Guid nImportUID, ref StringBuilder sbLogVerbose, bool saveToDb = true)
        {
            ManualTemplateRow existing = db.ManualTemplateRows.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nManualTemplateUID == mt.nManualTemplateUID && x.nOrdinal == nOrdinal).FirstOrDefault();
            if (existing != null)
            {
                if (saveToDb)
                    LogMessage(ref sbLogVerbose, string.Format(L.__("ITEM_FOUND_MSG"), "ManualTemplateRows", existing.cDescription), string.Format(L.GetEN("ITEM_FOUND_MSG"), "ManualTemplateRows", existing.cDescription), nImportUID);
                return existing;
            }
            else
            {
                ManualTemplateRow mtr = new ManualTemplateRow { nManualTemplateRowUID = KnownGuids.GuidNewRecord, nManualTemplateUID = mt.nManualTemplateUID, nOrdinal = nOrdinal
                                                                , nImportUID = nImportUID, nRowType = (int)t_RowType.InsideLimit, lUUTIsSource = 0
                                                               };
                if (saveToDb)
                {
                    mtr.Insert(db);
                    LogMessage(ref sbLogVerbose, string.Format(L.__("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", mtr.cDescription), string.Format(L.GetEN("NEW_ITEM_CREATED_MSG"), "ManualTemplateRows", mtr.cDescription), nImportUID);
                }

                return mtr;
            }
        }

        /// <summary>
        /// Turns the text of a number into a scale through GetScale and looks up the Format for it.
        /// A null cValue gives scale -1.
        /// </summary>
        private static Format FindFormat(string cValue, CymeToDataContext db)
        {
            int nScale = GetScale(cValue);
            return FindFormat(nScale, db);
        }

        /// <summary>
        /// Unlike the other finders, this one throws an ApplicationException with the scale in its
        /// message when no active Format has that scale, instead of returning null.
        /// </summary>
        private static Format FindFormat(int nScale, CymeToDataContext db)
        {
            Format f = null;
            IQueryable<Format> fQry = db.Formats.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nScale.Equals(nScale));
            if (fQry.Any()) f = fQry.First();
            else throw new ApplicationException(string.Format(L.__("FORMAT_NOT_FOUND_FOR_SCALE_MSG"), nScale));

            return f;
        }

        /// <summary>
        /// Returns null when no active, non-deleted import has this UID.
        /// </summary>
        private static Import FindImport(CymeToDataContext db, Guid nImportUID)
        {

            IQueryable<Import> iQry = db.Imports.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportUID == nImportUID);
            return iQry.FirstOrDefault();
        }

        /// <summary>
        /// Returns null when no active, non-deleted definition matches.
        /// </summary>
        private static ImportDefinition FindImportDefinition(CymeToDataContext db, Guid nImportDefinitionUID)
        {
            ImportDefinition it = null;
            IQueryable<ImportDefinition> iQry = db.ImportDefinitions.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportDefinitionUID == nImportDefinitionUID);
            if (iQry.Any()) it = iQry.First();

            return it;
        }

        /// <summary>
        /// Returns null when no active, non-deleted setup matches.
        /// </summary>
        private static ImportSetup FindImportSetup(CymeToDataContext db, Guid nImportSetupUID)
        {
            ImportSetup s = null;
            IQueryable<ImportSetup> iQry = db.ImportSetups.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportSetupUID == nImportSetupUID);
            if (iQry.Any()) s = iQry.First();

            return s;
        }

        /// <summary>
        /// Finds the import's setup, then that setup's default row for Facilities.nFacilityUID. The
        /// import lookup ignores the deleted and active flags. An unknown import leaves the setup
        /// UID at GuidNewRecord, which is still used in the defaults query. The method throws when
        /// no default row is found.
        /// </summary>
        private static Guid FindDefaultImportFacilityUID(CymeToDataContext db, Guid nImportUID)
        {
            Guid nImportSetupUID = KnownGuids.GuidNewRecord;

            var iQry = db.Imports.Where(x => x.nImportUID == nImportUID);
            if (iQry.Any()) nImportSetupUID = iQry.First().nImportSetupUID;

            var idQry = db.ImportDefaults.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportSetupUID == nImportSetupUID && x.cTableName == "Facilities" && x.cColumnName == "nFacilityUID");
            if (idQry.Any())
            {
                return idQry.First().nDefaultRecordUID;
            }
            else throw new ApplicationException("Default import facility not found!");
        }

        /// <summary>
        /// Same lookup as the facility default, but for Users.nUserUID. It returns GuidNewRecord at
        /// once when db is null or nImportUID is a new-record Guid, so it does not throw in those
        /// cases.
        /// </summary>
        private static Guid FindDefaultImportUserUID(CymeToDataContext db, Guid nImportUID)
        {
            if (db == null || GuidHandler.IsNewRecord(nImportUID)) return KnownGuids.GuidNewRecord;

            Guid nImportSetupUID = KnownGuids.GuidNewRecord;

            var iQry = db.Imports.Where(x => x.nImportUID == nImportUID);
            if (iQry.Any()) nImportSetupUID = iQry.First().nImportSetupUID;

            var idQry = db.ImportDefaults.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportSetupUID == nImportSetupUID && x.cTableName == "Users" && x.cColumnName == "nUserUID");
            if (idQry.Any())
            {
                return idQry.First().nDefaultRecordUID;
            }
            else throw new ApplicationException("Default import user not found!");
        }

        /// <summary>
        /// Same lookup for Types.nTypeUID, with no early return, so a missing default always
        /// throws.
        /// </summary>
        private static Guid FindDefaultImportTypeUID(CymeToDataContext db, Guid nImportUID)
        {
            Guid nImportSetupUID = KnownGuids.GuidNewRecord;

            var iQry = db.Imports.Where(x => x.nImportUID == nImportUID);
            if (iQry.Any()) nImportSetupUID = iQry.First().nImportSetupUID;

            var idQry = db.ImportDefaults.Where(x => x.lDeleted == 0 && x.lActive != 0 && x.nImportSetupUID == nImportSetupUID && x.cTableName == "Types" && x.cColumnName == "nTypeUID");
            if (idQry.Any())
            {
                return idQry.First().nDefaultRecordUID;
            }
            else throw new ApplicationException("Default import type not found!");
        }

        /// <summary>
        /// Reads the "Import - Files Directory" system default. It returns null when no active row
        /// has that property, and otherwise returns the value as stored, which is not checked
        /// against the disk.
        /// </summary>
        public static string FindFilesDirectory(CymeToDataContext db)
        {
            var defQry = db.SystemDefaults.Where(x => x.cProperty != null && x.cProperty == "Import - Files Directory" && x.lDeleted == 0 && x.lActive != 0);
            if (defQry.Any()) return defQry.First().cValue;

            return null;
        }

        /// <summary>
        /// Same as FindFilesDirectory, for the "Import - Data Directory" property.
        /// </summary>
        public static string FindDataDirectory(CymeToDataContext db)
        {
            var defQry = db.SystemDefaults.Where(x => x.cProperty != null && x.cProperty == "Import - Data Directory" && x.lDeleted == 0 && x.lActive != 0);
            if (defQry.Any()) return defQry.First().cValue;

            return null;
        }

        /// <summary>
        /// Null maps to -1. Any other value goes to MetTeam.GetScaleFromNumberString with its
        /// second argument set to true.
        /// </summary>
        private static int GetScale(string cValue)
        {
            if (cValue == null) return -1;
            else return MetTeam.GetScaleFromNumberString(cValue, true);
        }

        /// <summary>
        /// Wrapping both strings in pipes makes this a whole-entry match, not a substring match.
        /// For example, "cName" against "nTemp|CName" tests "|ntemp|cname|" for "|cname|", which is
        /// true, while "name" is false. Only the outer spaces of each string are trimmed.
        /// </summary>
        private static bool IncludesField(string fieldName, string importDefinitions)
        {
            importDefinitions = importDefinitions.Trim().ToLower();
            fieldName = fieldName.Trim().ToLower();
            return ("|" + importDefinitions + "|").Contains("|" + fieldName + "|");
        }


        /// <summary>
        /// Returns the zero-based column of fieldName in the pipe-separated definitions, or -1 when
        /// it is absent. For example, "nTemp" in "skip|cName|nTemp" gives 2. lastFieldProcessed is
        /// set first, so the caller knows which field was asked for even when the result is -1.
        /// </summary>
        private static int GetDataIndex(string fieldName, string importDefinitions, out string lastFieldProcessed)
        {
            lastFieldProcessed = fieldName;

            if (!IncludesField(fieldName, importDefinitions)) return -1;

            fieldName = fieldName.Trim().ToLower();
            string[] arrImportDefinitions = importDefinitions.Trim().ToLower().Split(new char[] { '|' });

            for (int i = 0; i < arrImportDefinitions.Length; i++)
            {
                if (arrImportDefinitions[i] == fieldName) return i;
            }

            return -1;
        }


        /// <summary>
        /// Values of fields that are not combo fields pass through unchanged. A combo value is
        /// turned into its dropdown key and returned as the English text for that key. If no key
        /// matches, it throws with a localized message that includes the value.
        /// </summary>
        private static string GetEnglishLookupValueOrDefault(CymeToDataContext db, HttpContext context, string model, string field, string value)
        {
            if (!UCIHelper.IsComboField(model, field)) return value;

            string key = LocaleHelper.GetDropdownKey(db, model, field, value);

            if (String.IsNullOrWhiteSpace(key))
                throw new ApplicationException(L.__("NO_MATCHING_LOOKUP_VALUE_ERROR_MSG",context) + "  " + L.__("VALUE") + " '" + value + "'");

            return L.GetEN(key);

        }

        /// <summary>
        /// A plain substring test that ignores case, with no delimiters, so "Asset" is found in
        /// "AssetDetails".
        /// </summary>
        private static bool HasFieldGroup(string fieldGroup, string config)
        {
            return config.ToLower().Contains(fieldGroup.ToLower());
        }

        /// <summary>
        /// Validate import setup from the first data line
        /// </summary>
        /// <param name="impSetup">Import setup to use for validation</param>
        /// <param name="nImportUID">Import UID for messaging</param>
        /// <param name="firstLine">First data line from data file</param>
        /// <param name="sbLog">Log to append messages to</param>
        /// <param name="err">Any validation error</param>
        /// <returns>True if the setup can be used, else false</returns>
        private static bool ValidateImportSetup(ImportSetup impSetup, Guid nImportUID, short percentComplete
            , string firstLine, ref StringBuilder sbLog
            , object session, out string err, out string err_E)
        {
            // Both outputs are cleared first, so a true result with an empty err means the setup
            // passed with no warning.
            err = string.Empty; err_E = string.Empty;

            LogMessage(ref sbLog, L.__("VALIDATING_IMPORT_SETUP_MSG"), L.GetEN("VALIDATING_IMPORT_SETUP_MSG"), nImportUID, percentComplete, session, "");

            char sep;
            // The setup uses a tab when lUseTab is non-zero or when the separator is written as
            // the two characters backslash and t. Otherwise only the first character of cSeparator
            // is used.
            if (impSetup.lUseTab != 0 || impSetup.cSeparator.Trim() == "\\t") sep = '\t';
            else sep = impSetup.cSeparator[0];

            //check for consistent separators
            if (!firstLine.Contains(sep))
            {
                // This is a hard failure, and only err is set. err_E stays empty on this path.
                err = string.Format(L.__("SEPARATOR_NOT_FOUND_IN_DATA_FILE_MSG"), sep == '\t' ? "TAB" : sep.ToString());
                return false;
            }

            // When GetSeparator suggests a different character, the method returns true with a
            // warning in err and err_E and skips the date-format checks. For example, with a
            // chosen "," and a suggested ";", err ends in ": , ...: ;".
            char suggestedSep = GetSeparator(firstLine);
            if (sep != suggestedSep)
            {
                err = L.__("SEPARATOR_MAY_BE_INCORRECT_SELECTED_MSG") + ": " + (sep == '\t' ? "TAB" : sep.ToString()) + " " + L.__("SUGGESTED_MSG") + ": " + (suggestedSep == '\t' ? "TAB" : suggestedSep.ToString());
                err_E = L.GetEN("SEPARATOR_MAY_BE_INCORRECT_SELECTED_MSG") + ": " + (sep == '\t' ? "TAB" : sep.ToString()) + " " + L.GetEN("SUGGESTED_MSG") + ": " + (suggestedSep == '\t' ? "TAB" : suggestedSep.ToString());
                return true;
            }

            //date format(s) must be valid
            string[] arrDateFormats = new string[] { (impSetup.cDateFormat1 ?? string.Empty).Trim(), (impSetup.cDateFormat2 ?? string.Empty).Trim(), (impSetup.cDateFormat3 ?? string.Empty).Trim(), (impSetup.cDateFormat4 ?? string.Empty).Trim() };
            // All four date formats are checked, with null ones passed as empty strings. The first
            // format ValidateFormat rejects stops the check and is quoted in the error.
            for (int i = 0; i < arrDateFormats.Length; i++)
            {
                if (!ValidateFormat(arrDateFormats[i]))
                {
                    err = L.__("INVALID_DATE_FORMAT_MSG") + ": " + arrDateFormats[i] + " ";
                    err_E = L.GetEN("INVALID_DATE_FORMAT_MSG") + ": " + arrDateFormats[i] + " ";
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Validate import definition against Setup Lines
        /// </summary>
        /// <param name="nImportDefinitionUID">Validate definitions from Import Definition record specified</param>
        /// <param name="nImportUID">Use Setup Lines for this Import</param>
        /// <param name="err">Any validation errors</param>
        /// <returns>True if valid, else False</returns>
        public static bool ValidateImportDefinition(Guid nImportDefinitionUID, string importDefinitions, Guid nImportUID, short percentComplete
            , string filesDirectory, ref StringBuilder sbLog
            , object session, ImportSetup impSetup
            , out string err, out string err_E, HttpContext context)
        {
            // The checks run in order: no unassigned columns, then EnsureValidFields, then table
            // dependencies, then dry InsertLine runs with no data. On success err and err_E hold
            // what the last InsertLine call gave them.
            LogMessage(ref sbLog, L.__("VALIDATING_IMPORT_DEFINITIONS_MSG"), L.GetEN("VALIDATING_IMPORT_DEFINITIONS_MSG"), nImportUID, percentComplete, session, "");

            if (HasUnassigned(importDefinitions))
            {
                err = L.__("USE_SKIP_FOR_COLUMNS_TO_IGNORE_MSG");
                err_E = L.GetEN("USE_SKIP_FOR_COLUMNS_TO_IGNORE_MSG");
                return false;
            }

            // On failure, EnsureValidFields has already filled err and err_E.
            if (!EnsureValidFields(nImportDefinitionUID, out err, out err_E)) return false;

            string dependentTable;
            // Each table the dependency check reports is added as another pipe-separated entry.
            // The loop stops only when ValidateTableDependencies passes.
            while (!ValidateTableDependencies(importDefinitions, out dependentTable))
            {
                importDefinitions = importDefinitions + "|" + dependentTable;
            }

            // These gather the error of every dry run that failed because of a dependent table,
            // each followed by "<br/>", for display as HTML.
            StringBuilder sbLine_err = new StringBuilder();
            StringBuilder sbLine_err_E = new StringBuilder();
            int failedExportAttempts = 0;

            // Each dry run (no data) that fails with a dependent table adds that table to the
            // definitions and tries again. Its error is kept for the result, so the method only
            // returns true if the first dry run passes.
            while (!InsertLine(null, null, importDefinitions: importDefinitions, nImportUID: nImportUID, percentComplete: 0, filesDirectory: filesDirectory, sbLog: ref sbLog, sbLogVerbose: ref sbLog, lUseInCalStandardsOnly: false, session: session, impSetup: impSetup, err: out err, err_E: out err_E, missingTableField: out dependentTable, context: context))
            {
                if (dependentTable.Trim().Length > 0)
                {
                    sbLine_err.Append(err);
                    sbLine_err.Append("<br/>");
                    sbLine_err_E.Append(err_E);
                    sbLine_err_E.Append("<br/>");
                    importDefinitions = importDefinitions + "|" + dependentTable;
                    failedExportAttempts++;
                }
                else
                {
                    // A failure with no dependent table ends the loop. If nothing was gathered
                    // before it, the method returns false, and err and err_E keep the values
                    // from that last dry run.
                    if (failedExportAttempts == 0) return false;
                    break;
                }
            }

            // For example, if two dry runs fail with dependent tables and the third passes, err
            // holds both messages each followed by "<br/>", and the method returns false.
            if (failedExportAttempts > 0)
            {
                err = sbLine_err.ToString();
                err_E = sbLine_err_E.ToString();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the column names of each named table, grouped by table, from SQL Server's
        /// sys.tables and sys.columns catalog views. Single quotes in names are doubled before the
        /// names are put into the IN list, and the names are sorted. Names with no matching table
        /// are simply absent from the result. An empty list builds IN (''), which matches nothing
        /// and gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, List<string>> GetTableFields (List<string> tables)
        {
            List<string> dbTableNames = tables.Select(w => w.ToString().Replace("'", "''")).OrderBy(w => w).ToList();

            var tableFieldQry = "SELECT OBJECT_NAME(object_id) AS [table], name AS [field] FROM sys.columns WHERE object_id IN (SELECT object_id FROM sys.tables WHERE name IN ('" + string.Join("','", dbTableNames) + "')) ORDER BY [table]";
            DataSet q = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, tableFieldQry);
            Dictionary<string, List<string>> dictTableFields = new Dictionary<string, List<string>>();
            string tbl, fld;
            foreach (DataRow r in q.Tables[0].Rows)
            {
                tbl = r["table"].ToString();
                fld = r["field"].ToString();
                // A table's list is created the first time one of its columns is read. The query's
                // ORDER BY on table keeps each table's rows together, though the lookup works in
                // any order.
                if (!dictTableFields.ContainsKey(tbl)) dictTableFields.Add(tbl, new List<string>());
                dictTableFields[tbl].Add(fld);
            }
            return dictTableFields;
        }
    }
}

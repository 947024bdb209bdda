/*
 * Serves file records as JSON lookups, downloads and the create and edit forms that store uploads
 * together with a hash of their bytes. Open chooses between three sources: it redirects when
 * cFilePath starts with http, reads UNC or file: paths from disk, and otherwise uses the bytes
 * stored on the record or its cFilePath. Downloads are sent as application/force-download. Their
 * name is either the stored name or the caller's name plus the stored file's extension. The create
 * and edit posts mostly send their JSON as text/html. Because Edit reads the upload once to copy
 * it and again to hash it, GetMd5HexString rewinds the stream both before and after its read.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using bravator.Helpers;
using bravator.Json;
using System.Web.Mvc;
using bravator.Models;
using File = bravator.Models.File;

namespace bravator.Controllers
{  
    [Table(Name = "Files")]
    public class FileController : ControllerBase
    {
        /// <summary>
        /// Retrieves the file's information
        /// </summary>
        /// <param name="id">The file's UID</param>
        /// <returns>The file's information delivered as JSON</returns>
        public JsonResult Retrieve(Guid id)
        {
            File file = bravator.Models.File.Retrieve(id);
            return Json(file);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult IsTemplate(Guid id)
        {
            File file = bravator.Models.File.Retrieve(id);
            if (file != null)
                if ((file.cFilePath ?? string.Empty).ToLower() == "templates" || file.nManualTemplateUID.HasValue)
                    return Json(new SimpleAjaxResult(true, ""));
            return Json(new SimpleAjaxResult(false, ""));
        }

        public ActionResult IFileNullCheck(Guid id)
        {
            File file = bravator.Models.File.Retrieve(id);
            // A true result means the record holds no stored bytes in iFile.
            if (file.iFile == null)
                return Json(new SimpleAjaxResult(true, ""));
            return Json(new SimpleAjaxResult(false, ""));
        }

        /// <summary>
        /// Returns the indicated file as a download, or redirects to it when it is stored at a web address.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AllowedModes(ModuleType.ALL)]
        public ActionResult Open(Guid id, string name = null)
        {
            // open file in current window
            var file = bravator.Models.File.Retrieve(id);
            if (file == null)
            {
                // A missing record raises an exception rather than returning an HTTP not-found
                // result.
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            }
            FileContentResult result = null;
            try
            {
                // An empty path skips straight to the stored-bytes branch at the result == null
                // check.
                if (!String.IsNullOrEmpty(file.cFilePath))
                {
                    // handle file that is not local
                    var filePath = file.cFilePath.ToLower();
                    // The path was lowered first, so "HTTP" and "https" both match. The redirect
                    // goes to the original-case path.
                    if (filePath.StartsWith("http"))
                    {
                        Response.Redirect(file.cFilePath);
                        Response.End();
                        // The response has already been redirected and ended, so no action result
                        // is returned.
                        return null;
                    }
                    // handle local file
                    if (filePath.StartsWith("\\") || filePath.StartsWith("file:"))
                    {
                        Uri uri = new Uri(file.cFilePath);
                        filePath = uri.LocalPath;
                        if (System.IO.File.Exists(filePath))
                        {
                            FileInfo fileInfo = new FileInfo(filePath);
                            byte[] bytes = getFileData(fileInfo.ToString());
                            var fileContentType = getContentType(fileInfo.Name);
                            var handler = "application/force-download";
                            result = new FileContentResult(bytes, handler);
                            if (!String.IsNullOrEmpty(name))
                            {
                                // For a caller name "Report" and a disk file "scan.pdf", the
                                // download is named "Report.pdf".
                                result.FileDownloadName = name + getExtention(fileInfo.Name);
                            }
                            else
                                result.FileDownloadName = Path.GetFileName(fileInfo.Name);

                        }
                        else
                        {
                            throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
                        }
                    }
                }
                // This branch runs when the path is empty or matches neither the http nor the
                // local prefixes. getFileData then prefers the stored bytes and otherwise reads
                // cFilePath from disk.
                if (result == null)
                {
                    // grab file from database
                    byte[] bytes = getFileData(file);
                    var fileContentType = getContentType(file.cFileName);
                    var handler = "application/force-download";
                    result = new FileContentResult(bytes, handler);
                  
                    if (!String.IsNullOrEmpty(name))
                    {
                        result.FileDownloadName = name + getExtention(file.cFileName);
                    }
                    else
                        result.FileDownloadName = Path.GetFileName(file.cFileName.Trim());

                }
            }
            catch (Exception ex)
            {
                // Any failure here, including I/O errors, is rethrown as the does-not-exist
                // message, and the original exception is not kept.
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            }
            return result;
        }

        /// <summary>
        /// Returns the indicated call sheet attribute's file as a download.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        [AllowedModes(ModuleType.ALL)]
        public ActionResult OpenAttribute(Guid id, string name = null)
        {
            // open file in current window
            var file = CallSheetAttribute.Retrieve(id);
            if (file == null)
            {
                throw new Exception(L.__("INDICATED_ATTRIBUTE_DOES_NOT_EXIST_MSG"));
            }
            byte[] bytes = getAttributeFileData(file);
            var fileContentType = getContentType(file.cFileName);
            var handler = "application/force-download";
            FileContentResult result = new FileContentResult(bytes, handler);
            // With no name given, the stored file name is used as is. Otherwise the stored
            // extension is appended, so "Notes" plus "sheet.xlsx" gives "Notes.xlsx".
            if (string.IsNullOrEmpty(name))
            {
                name = file.cFileName;
            }
            else
            {
                name += getExtention(file.cFileName);
            }

            result.FileDownloadName = name.Trim();

            return result;
        }

        public ActionResult Create(string FileType ="")
        {
            // The new record starts with lActive -1 and the requested type. It is rendered with
            // the Edit view, so create and edit share one form.
            File file = new File();
            file.lActive = -1;
            file.cFileType = FileType;
            return View("Edit", file);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public ActionResult Create(FormCollection submitted)
        {
            try
            {
                // Drops any form entry with an empty key before binding.
                submitted.Remove(string.Empty);
                Response.ContentType = "text/html";
                
                File file = new File();
                UpdateModel(file, submitted);
                Guid uid;
                using (CymeToDataContext dc = new CymeToDataContext())
                {
                    // Translates the submitted dropdown text to its stored key. When no key is
                    // found, the ?? keeps the submitted value.
                    file.cAuthority = LocaleHelper.GetDropdownKey(dc, "Facilities", "cFacilityType", file.cAuthority) ?? file.cAuthority;
                    file.cFileType = LocaleHelper.GetDropdownKey(dc, "Files", "cFileType", file.cFileType) ?? file.cFileType;
                }
                // The hash is computed only when a non-empty upload is present.
                if (Request.Files.Count > 0)
                    if (Request.Files[0].ContentLength > 0)
                        file.cMd5 = GetMd5HexString();
                
                file.Validate(ModelState, null);

                if (!ModelState.IsValid)
                {
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")), "text/html");
                }
                else
                {
                    uid = file.Insert();

                    // Success depends on the returned uid passing IsExistingRecord, and a
                    // successful payload includes that uid.
                    return GuidHelper.GuidHandler.IsExistingRecord(uid)
                            ? Json(new { success = true, uid = uid }, "text/html")
                            : Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")), "text/html");
                }
            }
            catch
            {
                // Any exception during binding, lookup or insert produces the same generic
                // failure.
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")), "text/html");
            }
        }

        public ActionResult EditCallsheetFile(Guid id)
        {
            // Resolves the call sheet link to its underlying file and reuses Edit for it.
            CallSheetFile csFile = CallSheetFile.Retrieve(id);

            return Edit(csFile.nFileUID);
        }

        public ActionResult Edit(Guid id)
        {
            File file = bravator.Models.File.Retrieve(id);
            return View("Edit", file);
        }

        [HttpPost]
        [ValidateInput(false)]
        [ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            try
            {
                submitted.Remove(string.Empty);
                Response.ContentType = "text/html";
                File file = bravator.Models.File.Retrieve(id);
                if (file == null)
                    return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
                UpdateModel(file, submitted);
                using (CymeToDataContext dc = new CymeToDataContext())
                {
                    file.cAuthority = LocaleHelper.GetDropdownKey(dc, "Facilities", "cFacilityType", file.cAuthority) ?? file.cAuthority;
                    file.cFileType = LocaleHelper.GetDropdownKey(dc, "Files", "cFileType", file.cFileType) ?? file.cFileType;
                }
                // The upload is copied in 2048-byte chunks until Read returns 0. A 5000-byte file
                // is read as 2048, 2048, 904 and then 0.
                if (Request.Files.Count > 0)
                    if (Request.Files[0].ContentLength > 0)
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // Rewinds first, because the stream may already have been read during
                            // model binding.
                            Request.Files[0].InputStream.Position = 0;
                            using (Stream stream = Request.Files[0].InputStream)
                            {
                                var buffer = new byte[2048];
                                int size = 0;
                                do
                                {
                                    size = stream.Read(buffer, 0, buffer.Length);
                                    memoryStream.Write(buffer, 0, size);
                                }
                                while (size > 0);
                                file.iFile = memoryStream.ToArray();
                                // Called inside the using block, before the input stream is
                                // disposed. GetMd5HexString rewinds the stream again, so the copy
                                // above does not affect the hash.
                                file.cMd5 = GetMd5HexString();
                            }
                        }
                file.Validate(ModelState, null);

                if (!ModelState.IsValid)
                {
                    return Json(new ExtValidationError(ModelState), "text/html");
                }

                try
                {
                    file.Update();
                }
                catch (Exception ex)
                {
                    LogError(ex, "");
                    // Every Update failure is logged and reported with the file-too-big message,
                    // whatever the cause.
                    return Json(new SimpleAjaxResult(false, L.__("FILE_UPLOAD_ERROR_TOO_BIG")), "text/html");
                }
                return Json(new SimpleAjaxResult(true, L.__("FILE_SAVED")), "text/html");
            }
            catch
            {
                return Json(new SimpleAjaxResult(false, L.__("FILE_UPLOAD_ERROR_TOO_BIG")), "text/html");
            }
        }

        public JsonResult Delete(Guid id)
        {
            File file = bravator.Models.File.Retrieve(id);
            if (file == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
            // Delete returns a byte status that ProcessDeleteResult turns into the JSON result,
            // using the given message key.
            byte results = file.Delete();
            return Json(Helpers.Helper.ProcessDeleteResult(results, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        }


        //
        // GET: /Find/
        public ActionResult Find(string Type = "Work Order", bool persistFindScreenOnAdd = false)
        {
            // Remote instances hide the Add button. Only non-remote callers can ask for the find
            // screen to persist after an add.
            if (Models.NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";

            // These TempData values carry the context to the shared Find action on the next
            // request.
            TempData["Controller"] = "File";
            TempData["Context"] = "FindFiles";
            TempData["Type"] = Type;
            return RedirectToAction("Find", "Shared");
        }

        #region private functions
        /// <summary>
        /// Reads the file's content from the database or from its path
        /// </summary>
        /// <param name="model"></param>
        private byte[] getFileData(File model)
        {
            // Stored bytes take priority, and the disk path is read only when iFile is null.
            if (model.iFile != null)
            {
                return model.iFile.ToArray();
            }
            else
            {
                if (!System.IO.File.Exists(model.cFilePath))
                    throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
                FileStream fileStream = System.IO.File.OpenRead(model.cFilePath);
                using (BinaryReader reader = new BinaryReader(fileStream))
                {
                    // Disposing the BinaryReader also closes the FileStream opened above.
                    return reader.ReadBytes((int)reader.BaseStream.Length);
                }
            }
        }

        /// <summary>
        /// Reads the content of the file at the given path
        /// </summary>
        /// <param name="fileName"></param>
        private byte[] getFileData(String fileName)
        {
            if (!System.IO.File.Exists(fileName))
                throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
            FileStream fileStream = System.IO.File.OpenRead(fileName);
            using (BinaryReader reader = new BinaryReader(fileStream))
            {
                return reader.ReadBytes((int)reader.BaseStream.Length);
            }
        }

        private byte[] getAttributeFileData(CallSheetAttribute model)
        {
            if (model.iFile != null)
            {
                return model.iFile.ToArray();
            }
            else
            {
                if (!System.IO.File.Exists(model.cFilePath))
                    throw new Exception(L.__("INDICATED_FILE_DOES_NOT_EXIST_MSG"));
                FileStream fileStream = System.IO.File.OpenRead(model.cFilePath);
                using (BinaryReader reader = new BinaryReader(fileStream))
                {
                    return reader.ReadBytes((int)reader.BaseStream.Length);
                }
            }
        }

        /// <summary>
        /// Returns the file ContentType
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string getContentType(string fileName)
        {
            try
            {
                // Looks up the MIME type by extension. Any exception, for example from a null
                // name, falls back to application/octet-stream.
                return MimeTypes.GetMIMEType(Path.GetExtension(fileName.Trim()));
            }
            catch (Exception)
            {
                return "application/octet-stream";
            }
        }

        /// <summary>
        /// Returns the file extension
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static string getExtention(string fileName)
        {
            string result = String.Empty;
            if (!String.IsNullOrEmpty(fileName))
            {
                // A dot is required after the first character, and the text is then taken from the
                // last dot. "report.v2.pdf" gives ".pdf", while ".htaccess" and names without a
                // dot give "".
                if (fileName.IndexOf('.') > 0)
                {
                    result = fileName.Substring(fileName.LastIndexOf('.'));
                }
            }
            return result;
        }
        #endregion

        private string GetMd5HexString()
        {
            // Rewinds to the start, reads the whole upload into one buffer and hashes it. It
            // rewinds again afterwards so that later reads begin at byte 0.
            Request.Files[0].InputStream.Position = 0;
            byte[] data = new byte[Request.Files[0].InputStream.Length];
            Request.Files[0].InputStream.Read(data, 0, (int)Request.Files[0].InputStream.Length);
            var md5 = Encryption.Hash(data);
            Request.Files[0].InputStream.Position = 0;
            return md5;
        }
    }
}

/*
 * Serves procedure records and their links to files, standard types and default parts. Create and
 * Edit share one view: the GuidNewRecord key marks a new record, and a POST Edit with that key is
 * handled by Create. Both save paths normalize cAuthority through a dropdown lookup, validate,
 * persist and save extended data. Create also copies cloned lists once the new key exists. The
 * link actions each open their own CymeToDataContext and match only rows that are active and not
 * deleted, treating a null key as GuidNewRecord.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using Newtonsoft.Json;
using bravator.Models;
using bravator.Helpers;
using bravator.Json;
using GuidHelper;
using TableAttribute = System.Data.Linq.Mapping.TableAttribute;
using System.ComponentModel.DataAnnotations;

namespace bravator.Controllers
{
    [Table(Name = "Procedures")]
    public class ProcedureController : ControllerBase
    {
        //
        // GET: /Procedure/

        public ActionResult Index()
        {
            return RedirectToActionPermanent("List");
        }


        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult Retrieve(Guid id)
        {
            // The JSON-returning actions are POST only; MVC's Json refuses GET requests by
            // default.
            return Json(Procedure.Retrieve(id));
        }

        //
        // GET: /Procedure/Clone
        public ActionResult Clone(Guid id, double utcOffset)
        {
            // The clone is an unsaved record keyed by the GuidNewRecord sentinel. Saving it with
            // POST Edit therefore goes to Create and produces a new procedure.
            var m = new Procedure { nProcedureUID = KnownGuids.GuidNewRecord };

            string notes;
            // Only the notes are prefilled from the source procedure, and only when GetCloneInfo
            // returns true; utcOffset is passed straight through to it.
            if (ProcedureHelper.GetCloneInfo(id, utcOffset, out notes))
                m.mNotes = notes;

            return View("Edit", m);
        }

        public ActionResult Create()
        {
            // There is no separate create page; the Edit view is opened with the sentinel key
            // instead.
            return RedirectToAction("Edit", new { id = KnownGuids.GuidNewRecord });
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult Clone(FormCollection submitted)
        {
            // A posted clone is saved exactly like a new procedure.
            return Create(submitted);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult Create(FormCollection submitted)
        {
            try
            {
                var m = new Procedure();

                UpdateModel(m, submitted);

                using (var dc = new CymeToDataContext())
                {
                    // The submitted cAuthority is looked up in the Facilities cFacilityType
                    // dropdown and replaced by the key found there. When the lookup returns null,
                    // the ?? keeps the submitted value.
                    m.cAuthority = LocaleHelper.GetDropdownKey(dc, "Facilities", "cFacilityType", m.cAuthority) ?? m.cAuthority;
                }

                m.Validate(ModelState);

                if (!ModelState.IsValid)
                    return Json(new ExtValidationError(ModelState));

                // Extended data and the clone lists are saved only after Insert, because they are
                // keyed by the new id.
                Guid nNewId = m.Insert();

                string extData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Procedure", nNewId, extData);

                //Add Type Procedure Defaults
                string typeProcedureDefaultsToClone = submitted["TypeProcedureDefaultsToClone"];
                // The three clone lists are copied only after Insert, because they need the new
                // key. A missing form field gives null, and that list is then skipped.
                if (!string.IsNullOrWhiteSpace(typeProcedureDefaultsToClone)) ProcedureHelper.AddTypeProcedureDefaults(nNewId, typeProcedureDefaultsToClone);

                //Add Procedure Standards
                string procedureStandardsToClone = submitted["ProcedureStandardsToClone"];
                if (!string.IsNullOrWhiteSpace(procedureStandardsToClone)) ProcedureHelper.AddProcedureStandards(nNewId, procedureStandardsToClone);

                //Add Procedure Part Defaults
                string procedurePartDefaultsToClone = submitted["ProcedurePartDefaultsToClone"];
                if (!string.IsNullOrWhiteSpace(procedurePartDefaultsToClone)) ProcedureHelper.AddProcedurePartDefaults(nNewId, procedurePartDefaultsToClone);

                // On success the new key is returned as the message text so the client can move to
                // the saved record.
                if (GuidHandler.IsExistingRecord(nNewId))
                    return Json(new SimpleAjaxResult(true, nNewId.ToString()));
                else
                    return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
            catch
            {
                // Any exception, including one raised after Insert has already written the
                // procedure, gives the same retry message and is not logged.
                return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
            }
        } // Create(FormCollection submitted)

        //
        // GET: /Procedure/Edit/5

        public ActionResult Edit(Guid id)
        {
            var m = Procedure.Retrieve(id);
            // An id with no record shows an empty form instead of failing.
            if (m == null)
                m = new Procedure();

            // Any nonzero lLocked counts as locked, and the view is then locked through the base
            // class.
            if (m.lLocked != 0)
                LockScreen();

            return View(m);
        } // Edit(Guid)

        //
        // POST: /Procedure/Edit/5

        [HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
        public ActionResult Edit(Guid id, FormCollection submitted)
        {
            //If New - then create:
            if (GuidHandler.IsNewRecord(id))
                return Create(submitted);

            var m = Procedure.Retrieve(id);
            if (m == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

            UpdateModel(m, submitted);

            using (var dc = new CymeToDataContext())
            {
                m.cAuthority = LocaleHelper.GetDropdownKey(dc, "Facilities", "cFacilityType", m.cAuthority) ?? m.cAuthority;
            }

            // Setting an approver locks the procedure. For example, with nApprovedByUID set and
            // lLocked 0, lLocked becomes -1 before validation and Update.
            if (m.nApprovedByUID.HasValue && m.lLocked == 0) m.lLocked = -1;

            m.Validate(ModelState);

            if (!ModelState.IsValid)
                return Json(new ExtValidationError(ModelState));

            try
            {
                // Update and the extended-data save share one try. If the second step fails, the
                // procedure change is kept but the reply reports an error.
                m.Update();

                string extData = submitted["ExtendedData"];
                ExtendedData.SaveExtendedData("Procedure", m.PrimaryKey, extData);

            }
            catch (Exception Ex)
            {
                LogError(Ex, "");
                return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
            }

            return Json(new SimpleAjaxResult(true, L.__("PROCEDURE_SAVED_MSG")));
        } // Edit(Guid, FormCollection)

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult Unlock(Guid nProcedureUID)
        {
            var oProcedure = Procedure.Retrieve(nProcedureUID);
            if (oProcedure == null)
                return Json(new SimpleAjaxResult(false, L.__("UNABLE_TO_UNLOCK")));

            // The approver is cleared together with the lock. Otherwise the next Edit save would
            // lock the procedure again, because nApprovedByUID would still be set.
            oProcedure.lLocked = 0;
            oProcedure.nApprovedByUID = null;
            oProcedure.Update();
            // An audit reason is recorded after the update, using fixed arguments and the current
            // user's id.
            AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");
            return Json(new SimpleAjaxResult(true, L.__("UNABLE_TO_UNLOCK")));
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult AttachFile(Guid ProcedureID, Guid FileID, bool? Private = false)
        {
            var oProcedure = Procedure.Retrieve(ProcedureID);
            if (oProcedure == null)
                return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

            var oFile = Models.File.Retrieve(FileID);
            if (oFile == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            var ProcedureFile = new ProcedureFile();
            ProcedureFile.nProcedureUID = ProcedureID;
            ProcedureFile.nFileUID = FileID;
            // Private is stored as 1 or 0, and a null value counts as false.
            ProcedureFile.lPrivate = Private.GetValueOrDefault() ? 1 : 0;

            Guid nNewProcedureFile = ProcedureFile.Insert();
            return Json(new { success = true, key = nNewProcedureFile });
        }

        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult RemoveProcedureFile(Guid procedureFileID)
        {
            var oProcedureFile = ProcedureFile.Retrieve(procedureFileID);
            if (oProcedureFile == null)
                return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

            // The link row is deleted first, and the underlying file is deleted only when that
            // succeeds. If File.Delete returns 0, the reply says the file was removed and deleted;
            // otherwise the link-removal result stands.
            var result = DeleteModel(oProcedureFile, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
            if (result.success == true)
            {
                var nFileUID = oProcedureFile.nFileUID;
                var oFile = Models.File.Retrieve(nFileUID);
                if (oFile.Delete() == 0)
                    result = new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED"));
            }
            return Json(result);
        }

        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult Delete(Guid id)
        {
            var r = Procedure.Retrieve(id);
            int returnCode;

            if (r == null)
                returnCode = 2; // couldn't retrieve object;
            else
                returnCode = r.Delete();

            return Json(Helper.ProcessDeleteResult(returnCode, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
        } // Delete(Guid)

        // POST: /Procedure/GetProcedureType
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetProcedureType(Guid id)
        {
            return Json(ProcedureHelper.GetProcedureType(id));
        }

        // POST: /Procedure/GetProcedureStandardTypes
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult GetProcedureStandardTypes(Guid id)
        {
            return Json(ProcedureHelper.GetProcedureStandardTypes(id));
        }

        // POST: /Procedure/HasProcedureStandardTypes
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult HasProcedureStandardTypes(Guid id)
        {
            // The boolean result travels as JSON text in the message field of a successful reply.
            return Json(new SimpleAjaxResult(true, ProcedureHelper.HasProcedureStandardTypes(id).ToJSON())); ;
        }

        // GET: /Procedures/Find/
        public ActionResult Find(bool persistFindScreenOnAdd = false)
        {
            if (NorbetraUser.CurrentUser.IsRemoteInstance())
                TempData["DisableAddButton"] = "true";
            else if (persistFindScreenOnAdd)
                TempData["PersistFindScreenOnAdd"] = "true";
            TempData["Controller"] = "Procedure";
            TempData["Context"] = "FindProcedure";
            return RedirectToAction("Find", "Shared");

        } // Find()

        [HttpPost, ValidateAntiForgeryToken]
        public void AddDefaultStandardLinks(Guid nProcedureUID, string[] nTypeUID)
        {
            using (var dc = new CymeToDataContext())
            {
                // The procedure's existing standard links are loaded once, before the loop, and
                // this list is not refreshed after each insert. Repeating a type already linked is
                // skipped, but the same new type given twice in nTypeUID is inserted twice.
                var procedureStandards = dc.ProcedureStandards.Where(ps => ((ps.nProcedureUID ?? KnownGuids.GuidNewRecord) == nProcedureUID) && ps.lDeleted == 0 && (ps.lActive != 0)).ToList();
                foreach (string t in nTypeUID)
                {
                    Guid typeUID = KnownGuids.GuidNewRecord;
                    // TryParse overwrites the initial value and leaves Guid.Empty on failure. Only
                    // keys that IsExistingRecord accepts are linked.
                    Guid.TryParse(t, out typeUID);
                    if (GuidHandler.IsExistingRecord(typeUID))
                    {
                        if (procedureStandards.Where(w => (w.nTypeUID ?? KnownGuids.GuidNewRecord) == typeUID).FirstOrDefault() != null) // procedure standard already exist (active)
                            continue;

                        var newProcedureStandard = new ProcedureStandard
                        {
                            lAlternate = 0,
                            nProcedureUID = nProcedureUID,
                            nTypeUID = typeUID
                        };
                        // Each insert uses the shared context opened above.
                        newProcedureStandard.Insert(dc);
                    }
                }
            }

        }

        [HttpPost, ValidateAntiForgeryToken]
        public void DeleteDefaultStandardLink(Guid nProcedureUID, Guid nTypeUID)
        {
            using (var dc = new CymeToDataContext())
            {
                // Only the first active, undeleted link matching both keys is removed; no match
                // does nothing.
                var ProcedureStandard = dc.ProcedureStandards.Where(ps => ((ps.nProcedureUID ?? KnownGuids.GuidNewRecord) == nProcedureUID) && ((ps.nTypeUID ?? KnownGuids.GuidNewRecord) == nTypeUID) && (ps.lActive != 0) && (ps.lDeleted == 0)).FirstOrDefault();
                if (ProcedureStandard != null)
                    ProcedureStandard.Delete(dc);
            }
        }

        [HttpPost, ValidateAntiForgeryToken]
        public void SetStandardProcedureAlternate(Guid nProcedureUID, Guid nTypeUID, int value)
        {
            using (var dc = new CymeToDataContext())
            {
                var ProcedureStandard = dc.ProcedureStandards.Where(ps => ((ps.nProcedureUID ?? KnownGuids.GuidNewRecord) == nProcedureUID) && ((ps.nTypeUID ?? KnownGuids.GuidNewRecord) == nTypeUID) && (ps.lActive != 0) && (ps.lDeleted == 0)).FirstOrDefault();
                if (ProcedureStandard != null)
                {
                    // The value is stored as given, with no range check.
                    ProcedureStandard.lAlternate = value;
                    ProcedureStandard.Update(dc);
                }
            }
        }


        [HttpPost, ValidateAntiForgeryToken]
        public void AddDefaultPartLinks(Guid nProcedureUID, string[] nPartUID)
        {
            // Newly linked parts always start with a quantity of 1.
            int quantity = 1;
            using (var dc = new CymeToDataContext())
            {
                var procedurePartDefaults = dc.ProcedurePartDefaults.Where(ppd => ((ppd.nProcedureUID ?? KnownGuids.GuidNewRecord) == nProcedureUID) && (ppd.lActive != 0) && ppd.lDeleted == 0).ToList();
                foreach (string t in nPartUID)
                {
                    Guid id = KnownGuids.GuidNewRecord;
                    Guid.TryParse(t, out id);
                    if (GuidHandler.IsExistingRecord(id))
                    {
                        // A part that is already linked keeps its current row and quantity. As
                        // with standards, a part repeated within nPartUID is inserted once for
                        // each repeat.
                        var ppd = procedurePartDefaults.Where(w => (w.nPartUID ?? KnownGuids.GuidNewRecord) == id).FirstOrDefault();
                        if (ppd != null)
                        {
                            if (ppd.lDeleted != 0)
                            {
                                ppd.lDeleted = 0;
                                ppd.Update(dc);
                            }
                        }
                        else
                        {
                            var newProcedurePartDefault = new ProcedurePartDefault
                            {
                                nPartUID = id,
                                nProcedureUID = nProcedureUID,
                                nQuantity = quantity
                            };
                            newProcedurePartDefault.Insert(dc);
                        }
                    }
                }
            }
        }

        [HttpPost, ValidateAntiForgeryToken]
        public void DeleteDefaultPartLink(Guid nProcedureUID, Guid nPartUID)
        {
            using (var dc = new CymeToDataContext())
            {
                var procedurePartDefault = dc.ProcedurePartDefaults.Where(ppd => ((ppd.nProcedureUID ?? KnownGuids.GuidNewRecord) == nProcedureUID) && ((ppd.nPartUID ?? KnownGuids.GuidNewRecord) == nPartUID) && (ppd.lActive != 0) && (ppd.lDeleted == 0)).FirstOrDefault();
                if (procedurePartDefault != null)
                    procedurePartDefault.Delete(dc);
            }
        }

        [HttpPost, ValidateAntiForgeryToken]
        public void SetDefaultPartQuantity(Guid nProcedureUID, Guid nPartUID, int quantity)
        {
            using (var dc = new CymeToDataContext())
            {
                // The quantity is stored as given, with no check for zero or negative values; no
                // match does nothing.
                var procedurePartDefault = dc.ProcedurePartDefaults.Where(ppd => ((ppd.nPartUID ?? KnownGuids.GuidNewRecord) == nPartUID) && (ppd.nProcedureUID ?? KnownGuids.GuidNewRecord) == nProcedureUID && (ppd.lActive != 0) && (ppd.lDeleted == 0)).FirstOrDefault();
                if (procedurePartDefault != null)
                {
                    procedurePartDefault.nQuantity = quantity;
                    procedurePartDefault.Update(dc);
                }
            }
        }

    }
}

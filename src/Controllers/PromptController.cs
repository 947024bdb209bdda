/*
 * Serves prompt definitions and their ordered field lists through MVC actions, most of which
 * answer with JSON. Create, Clone and Edit build or load a Prompt and show it in the Edit view.
 * Save takes the prompt and its fields as two JSON strings. Inside one data context it writes the
 * prompt, then matches the stored fields against the posted list. GetPromptColumns and
 * GetPromptFields feed the client lists, and GetPromptFields can reset field keys for cloning.
 * Delete removes a prompt's active fields before passing the prompt itself to DeleteModel.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using bravator.Json;
using bravator.Models;
using System.IO;
using System.Web.UI;
using bravator.Helpers;
using System.Data.Linq.Mapping;


using GuidHelper;


namespace bravator.Controllers
{
	[Table(Name = "Prompts")]
	public class PromptController : ControllerBase
	{

		/// <summary>
		/// Starts an unsaved prompt that carries the caller's key, an active flag of -1 and a fixed
		/// default prompt type, and shows it in the Edit view.
		/// </summary>
		public ActionResult Create(Guid id)
		{

			Prompt pr = new Prompt()
			{
				lActive = -1,
				nPromptUID = id,
				nPromptTypeUID = Guid.Parse("9361A172-ACD7-4E20-8E50-A21D1F413915")
			};

			return View("Edit", pr);
		}


		/// <summary>
		/// Binds the form onto a prompt keyed by promptUID, validates it and inserts it. Validation
		/// errors come back as JSON. Success with the id is sent only when Insert returns an
		/// existing-record key; every other path ends in the retry message below.
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Create(Guid promptUID, FormCollection submitted)
		{
			try
			{

				Prompt pr = new Prompt() { nPromptUID = promptUID };
				UpdateModel(pr, submitted);
				pr.Validate(ModelState);

				if(!ModelState.IsValid )
					return Json(new ExtValidationError(ModelState));

				Guid nPromptUID = pr.Insert();
				AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Prompts");

				if(nPromptUID.IsExistingRecord())
				{
					return Json(new { success = true, id = nPromptUID });
				}
			}
			catch
			{
				// will return the failure, AN_OCCURED_PLEASE_TRY_AGAIN_MSG 
			}
			return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
		}

		/// <summary>
		/// Only the notes text comes from the source prompt, through PromptHelper.GetCloneInfo. The
		/// new prompt gets no key from id, and ViewData marks the action as Insert.
		/// </summary>
		public ActionResult Clone(Guid id)
		{
			Prompt pr = new Prompt()
			{
				lActive = -1
			};

			ViewData["Action"] = "Insert";
			string notes = PromptHelper.GetCloneInfo(id);
			pr.mNotes = notes;
			return View("Edit", pr);
		}

		public ActionResult Edit(Guid id)
		{
			Prompt pr = Prompt.Retrieve(id);

			return View(pr);
		}

		/// <summary>
		/// Groups columns by table and looks each table up once per group. Tables whose name ends
		/// in "ex" in any case keep the GetList order, while other tables sort by cColumnName. For
		/// example, a table named "OrderEx" keeps list order and "Orders" is sorted. Each combo row
		/// pairs the column's ToString text with its key.
		/// </summary>
		public JsonResult GetPromptColumns()
		{

			var columns = PromptColumn.GetList();
			var groups = columns.GroupBy(t => t.nPromptTableUID);

			var combo = new List<PromptColumnComboItem>();
			foreach (var grp in groups)
			{
				var t = PromptTable.Retrieve(grp.Key);
				var columnSet = t.cTableName.EndsWith("ex", StringComparison.CurrentCultureIgnoreCase)
									? grp.ToList()
									: grp.OrderBy(_ => _.cColumnName).ToList();
				foreach (var item in columnSet)
					combo.Add(new PromptColumnComboItem() { DisplayField = item.ToString(), ValueField = item.nPromptColumnUID.ToString() });
			}
			var json = Json(new { data = combo }, JsonRequestBehavior.AllowGet);
			return json;
		}

		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Save(string selectedPromptType, FormCollection submitted)
		{

          
          string sp = submitted["prompt"];
			// An empty or blank prompt string gets the generic error before any parsing.
			if(sp.Trim().Length == 0)
			return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));


          Prompt pr = null;

			// The same serializer, with its date converter and ignored nulls, reads both the
			// prompt and the field list.
			var jsonSerializer = new Newtonsoft.Json.JsonSerializer();
			jsonSerializer.Converters.Add(new ExtJsonDateConverter());
			jsonSerializer.NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore;

			using (var sr = new StringReader(sp))
			{
				var jsonReader = new Newtonsoft.Json.JsonTextReader(sr);
				// A parse failure leaves pr null, and the null check below turns that into the
				// generic error.
				try
				{
					pr = jsonSerializer.Deserialize<Prompt>(jsonReader);
				}
				catch { }
			}

			if(pr == null)
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));

			string sf = submitted["promptFields"];
			List<PromptField> fields = null;
			// A missing or blank promptFields leaves fields null, and that later deletes every
			// active stored field of the prompt.
			if(!string.IsNullOrWhiteSpace(sf))
			{
				using (var strRder = new StringReader(sf))
				{
					var jsonRdr = new Newtonsoft.Json.JsonTextReader(strRder);
					try
					{
						// A malformed field list is answered with the generic error, so existing
						// fields are left untouched.
						fields = jsonSerializer.Deserialize<List<PromptField>>(jsonRdr);
					}
					catch
					{
						return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
					}
				}

			}
			// Rejects any field without a variable before database work starts, so the
			// upper-casing further down never sees null.
			if(fields != null && fields.Any(f => f.cVariable == null))
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));
			// One context covers the type lookup, the prompt write and every field write, and the
			// finally block disposes it on every return path.
			CymeToDataContext db = new CymeToDataContext();
			try
			{
				// The type is matched by its display text among active, undeleted types only. The
				// first match's key is used, or null when nothing matches.
				var selPromptTypeUID = db.PromptTypes.Where(pt => pt.cPromptTypeDisplay == selectedPromptType
																		 && pt.lActive != 0
																		 && pt.lDeleted == 0)
															.FirstOrDefault()
															?.nPromptTypeUID;

				if(selPromptTypeUID  == null)
					return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_OCCURED_MSG")));

				// An unknown key gives a fresh Prompt. Only the type, name, notes and active flag
				// are copied from the posted prompt, and validation runs on this merged record.
				Prompt prompt = Prompt.Retrieve(pr.nPromptUID, db) ?? new Prompt();
				prompt.nPromptTypeUID = selPromptTypeUID.Value;
				prompt.cPromptName = pr.cPromptName.Trim();
				prompt.mNotes = pr.mNotes;
				prompt.lActive = pr.lActive;

				prompt.Validate(ModelState);

				if(!ModelState.IsValid)
					return Json(new ExtValidationError(ModelState));

				try
				{
					if(prompt.nPromptUID.IsNewRecord())
						prompt.Insert(db);
					else
						prompt.Update(db);
				}
				catch(Exception ex)
				{
					LogError(ex);
					return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
				}

				AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "Prompts");


				// Only active, undeleted fields of this prompt are candidates for removal.
				var existingFields = db.PromptFields.Where(fld => fld.nPromptUID == prompt.nPromptUID
																	&& fld.lDeleted == 0
																	&& fld.lActive != 0)
															.ToList();



				//Handle No Fields case
				if(fields == null || fields.Count == 0)
				{
					foreach(var fieldItem in existingFields)
					{
						fieldItem.nUpdateUserUID = NorbetraUser.CurrentUser.nUserUID;
						fieldItem.nUpdateFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
						fieldItem.Delete(db);
						AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PromptFields");
					}
				}
				else if(existingFields.Count > 0)
				{
					// For example, with stored fields A, B and C and posted fields A, C and D,
					// only B is deleted here. A, C and D are then written by the loop below.
					foreach(var fld in existingFields)
					{
						//Check if the prompt field was removed in the postback.
						if(!fields.Any(x => x.nPromptFieldUID == fld.nPromptFieldUID))
						{
							fld.nUpdateUserUID = NorbetraUser.CurrentUser.nUserUID;
							fld.nUpdateFacilityUID = NorbetraUser.CurrentUser.ActiveFacility;
							fld.Delete(db);
							AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PromptFields");
						}
					}
				}

				//Write Prompt Fields
				if(fields != null)
				{
					// Ordinals follow the posted order starting at 1, so in the example A, C and D
					// become 1, 2 and 3 whatever their stored nOrdinal was.
					int displayOrdinal = 1;
					foreach(var fld in fields)
					{
						// A posted key with no stored record yields a new PromptField, and a new
						// PromptField is inserted rather than updated.
						PromptField pf = PromptField.Retrieve(fld.nPromptFieldUID, db) ?? new PromptField();
						pf.nPromptUID = prompt.nPromptUID;
						pf.nOrdinal = displayOrdinal++;
						pf.nPromptColumnUID = fld.nPromptColumnUID;
						// Variable names are stored in upper case; fields without one were
						// rejected before anything was written.
						pf.cVariable = fld.cVariable.ToUpper();
                                          pf.lRequired = fld.lRequired;
                                          pf.lReadOnly = fld.lReadOnly;
						pf.lMakeBlank=fld.lMakeBlank;
						pf.lActive = fld.lActive;
						pf.lDeleted = fld.lDeleted;


						if(pf.nPromptFieldUID.IsNewRecord())
							pf.Insert(db);
						else
							pf.Update(db);

						AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PromptFields");
					}
				}

				// On success the message carries the prompt key as text.
				return Json(new SimpleAjaxResult(true, string.Format("{0}", prompt.nPromptUID)));
			}
			finally
			{
				if(db != null) db.Dispose();
			}
		}
		/// <summary>
		/// Loads the prompt and its active fields in one context. Each field is stamped with
		/// UpdateStamp, deleted and audited, and then DeleteModel handles the prompt, answering
		/// with the in-use message key when it cannot be deleted.
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			using (var db = new CymeToDataContext())
			{
				Prompt ro = Prompt.Retrieve(id, db);
				var fldTables = db.PromptFields.Where(pf => pf.nPromptUID == id
					&& pf.lActive != 0
					&& pf.lDeleted == 0).ToList();


				foreach (PromptField fld in fldTables)
				{
					fld.UpdateControlFields(db, MetTrackModel.StampType.UpdateStamp);
					fld.Delete(db);
					AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PromptFields");
				}

				AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Prompts");
				return Json(DeleteModel(ro, "RECORD_CANNOT_BE_DELETED_USE_BY_OTHER_RECORDS_MSG"));
			}
		}

		/// <summary>
		/// Returns the prompt's active, undeleted fields in nOrdinal order. With forClone, both
		/// keys of each loaded field are set to KnownGuids.GuidNewRecord before the list is sent.
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public JsonResult GetPromptFields(Guid id, bool forClone = false)
		{
			using (CymeToDataContext db = new CymeToDataContext())
			{
				//Make sure we don't get deleted or inactive prompt fields.
				var formFldsTbl = db.PromptFields.Where(x => x.lDeleted == 0 && x.lActive != 0)
					.Where(pf => pf.nPromptUID == id).OrderBy(pf => pf.nOrdinal).ToList();

				if(forClone)
				{
					for(int idx = 0; idx < formFldsTbl.Count; idx++)
					{
						formFldsTbl[idx].nPromptUID = KnownGuids.GuidNewRecord;
						formFldsTbl[idx].nPromptFieldUID = KnownGuids.GuidNewRecord;
					}
				}
				return Json(formFldsTbl);
			}
		}

		/// <summary>
		/// Row shape for the column combo, holding the display text and the column key as a string.
		/// </summary>
		public class PromptColumnComboItem
		{
			public string DisplayField { get; set; }
			public string ValueField { get; set; }
		}
	}
}

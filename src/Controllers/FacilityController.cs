/*
 * Serves facility records to AJAX and page requests: pages come back as views, and saves, deletes
 * and lookups answer with JSON. Create and Edit follow the same path. The form is bound with
 * UpdateModel, each dropdown value is converted through LocaleHelper.GetDropdownKey, the model is
 * validated into ModelState, and then the record is written along with the form's "ExtendedData"
 * field. Edit first runs IsSafeEdit against the stored record, before the form is applied.
 * GetRelationshipTree turns a flat stored-procedure result into a rooted object, and BuildTree
 * serializes it recursively into nested JSON nodes.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Diagnostics;
using System.Text;

using bravator.Models;
using bravator.Helpers;
using bravator.Json;


namespace bravator.Controllers
{
	[Table(Name="Facilities")]
	public class FacilityController : ControllerBase
    {
		public ActionResult Index()
		{
			// RedirectToActionPermanent sends a 301, which browsers may cache, so a later change
			// to this target may not reach returning clients.
			return RedirectToActionPermanent("List");
		}

		public ActionResult Create()
		{
			// The unsaved model carries GuidNewRecord as its UID. The shared Edit view is rendered
			// for it, so create and edit use one form.
			Facility model = new Facility
			{
				nFacilityUID = GuidHelper.KnownGuids.GuidNewRecord
			};
			return View("Edit", model);
		}

		[HttpPost, ValidateAntiForgeryToken]
		public JsonResult Create(FormCollection submitted)
		{
			try
			{
				Facility model = new Facility();

				UpdateModel(model, submitted);

				// This context exists only for the three key lookups and is disposed before
				// Validate and Insert run.
				using (var norbetraDC = new CymeToDataContext())
				{
					// Each dropdown value is looked up for its Facilities column. When
					// GetDropdownKey returns null, the ?? keeps the value that came from the form.
					model.cDistrict = LocaleHelper.GetDropdownKey(norbetraDC, "Facilities", "cDistrict",
																  model.cDistrict) ?? model.cDistrict;
					model.cDivision = LocaleHelper.GetDropdownKey(norbetraDC, "Facilities", "cDivision",
																  model.cDivision) ?? model.cDivision;
					model.cFacilityType = LocaleHelper.GetDropdownKey(norbetraDC, "Facilities", "cFacilityType",
																	  model.cFacilityType) ?? model.cFacilityType;
				}

				// Validate writes its errors into ModelState. Any error returns the
				// ExtValidationError JSON before anything is inserted.
				model.Validate(ModelState);
				if (!ModelState.IsValid)
					return Json(new ExtValidationError(ModelState));

				Guid nNewRecord = model.Insert();
				// IsExistingRecord separates a real new UID from a failed insert. Only a real UID
				// gets extended data saved against it, and the success result carries that UID as
				// its message text.
				if (GuidHelper.GuidHandler.IsExistingRecord(nNewRecord))
				{
					var extendedDataJson = submitted["ExtendedData"];
					ExtendedData.SaveExtendedData("Facility", nNewRecord, extendedDataJson);

					return Json(new SimpleAjaxResult(true, nNewRecord.ToString()));
				}
				else
				{
					return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
				}
			}
			catch
			{
				// The bare catch turns any exception into the same generic failure message, and
				// nothing is logged. This covers binding, lookup, insert and extended-data save.
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
		}

		[HttpPost, ValidateAntiForgeryToken]
		public JsonResult Retrieve(Guid? id)
		{
			// A missing id and an unknown id both yield a blank Facility, so the caller cannot
			// tell them apart from the response.
			if (!id.HasValue)
				return Json(new Facility());

			Facility model = Models.Facility.Retrieve(id.Value);
			if (model != null)
			{
				return Json(model);
			}
			else
			{
				return Json(new Facility());
			}
		}

		public ActionResult Edit(Guid id)
		{
			Facility model = Models.Facility.Retrieve(id);
			return View(model);
		}

		/// <summary>
		/// ValidateInput(false) lets submitted fields contain markup without request validation
		/// rejecting the post.
		/// </summary>
		[HttpPost, ValidateInput(false), ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			// Retrieve and Update share this one context, so the entity being changed is the one
			// loaded from it.
			using (var norbetraDC = new CymeToDataContext())
			{
				Facility model = Models.Facility.Retrieve(id, norbetraDC);
				if (model == null)
					return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

				// Check to see if it is okay to mark as inactive
				if (!IsSafeEdit(model, submitted))
				{
					string _msg = L.__("ONLY_ADMIN_FACILITY_CANT_BE_INACTIVE_MSG");
					return Json(new {success = false, messageDetail = _msg });
				}

				// IsSafeEdit has already run by this point. It needs the stored lActive, which
				// UpdateModel is about to overwrite with the submitted one.
				UpdateModel(model, submitted);

				model.cDistrict = LocaleHelper.GetDropdownKey(norbetraDC, "Facilities", "cDistrict",
															  model.cDistrict) ?? model.cDistrict;
				model.cDivision = LocaleHelper.GetDropdownKey(norbetraDC, "Facilities", "cDivision",
															  model.cDivision) ?? model.cDivision;
				model.cFacilityType = LocaleHelper.GetDropdownKey(norbetraDC, "Facilities", "cFacilityType",
																  model.cFacilityType) ?? model.cFacilityType;

				model.Validate(ModelState);
				if (!ModelState.IsValid)
				{
					return Json(new ExtValidationError(ModelState));
				}
				else
				{
					try
					{
						// Update and the extended-data save share one try block. A throw from
						// either is logged and reported as a save error.
						model.Update(norbetraDC);
						var extendedDataJson = submitted["ExtendedData"];
						ExtendedData.SaveExtendedData("Facility", id, extendedDataJson);
					}
					catch (Exception exc)
					{
						LogError(exc);
						return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
					}

					return Json(new SimpleAjaxResult(true, L.__("FACILITY_SAVED_MSG")));
				}
			}
		}

		/// <summary>
		/// Returns false only when lActive goes from -1 to 0 and some administrator's facility list
		/// holds exactly this one facility. Example: admin A is assigned only to F, so deactivating
		/// F is refused. If A had two facilities it would be allowed. The form must carry a numeric
		/// lActive, or int.Parse throws before any check.
		/// </summary>
		private bool IsSafeEdit(Facility originalModel, FormCollection submitted)
		{
			// Verify that if I=User finds a current record marked Active and the 
			// user clicks to mark it Inactive that User is not currently Admin in admin facility 
			int originalActiveValue = originalModel.lActive;
			int updatedActiveValue = int.Parse(submitted["lActive"]);

			using (var norbetraDC = new CymeToDataContext())
			{
				if (originalActiveValue == -1 && updatedActiveValue == 0)
				{
					IQueryable<User> users = Models.User.GetList(false, norbetraDC);
					foreach (User u in users)
					{
						NorbetraUser norbetraU = new NorbetraUser(u);
						if (norbetraU.IsAdministrator)
						{
							List<spl_Facilities_GetFacilitiesForUserResult> Facilities =
								norbetraDC.spl_Facilities_GetFacilitiesForUser(norbetraU.nUserUID).ToList();
							// am I am admin in only one facility? 
							if (Facilities.Count == 1)
							{
								// This is a string comparison against Guid.ToString(), the
								// lowercase hyphenated form, so the submitted nFacilityUID must be
								// in that format to match.
								if (submitted["nFacilityUID"].Equals(Facilities.First().nFacilityUID.ToString()))
									return false;
							}
						}
					}
				}
				return true;
			}
		}

		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			Facility model = Models.Facility.Retrieve(id);
			if (model == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

			// Delete's byte status is turned into the JSON result by Helper.ProcessDeleteResult,
			// together with the message key to use when the record cannot be deleted.
			byte nResult = model.Delete();

			return Json(Helper.ProcessDeleteResult(nResult, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
		}

		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			// TempData lasts until a following request reads it, here Shared/Find. The
			// remote-instance check takes precedence, so a remote user never gets
			// PersistFindScreenOnAdd.
			var currentUser = bravator.Models.NorbetraUser.CurrentUser;

			if (currentUser.IsRemoteInstance())
				TempData["DisableAddButton"] = "true";
			else if (persistFindScreenOnAdd)
				TempData["PersistFindScreenOnAdd"] = "true";

			TempData["Controller"] = "Facility";
			TempData["Context"] = "FindFacilities";
			return RedirectToAction("Find", "Shared");
		}

		public ActionResult List()
		{
			return View();
		}

		/// <summary>
		/// View to present UI enabling the user to select the Facility in which to Work. 
		/// </summary>
		[AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
		public ActionResult SelectActiveFacility()
		{
			return View();
		}

		/// <summary>
		/// Action to save the selected active facility to the current user's profile.
		/// </summary>
		[HttpPost, AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal), ValidateAntiForgeryToken]
		public ActionResult SelectActiveFacility(Guid facilityUID)
		{
			MTLogger.Log($"SelectActiveFacility()", Fluke.Calibration.Logger.LogMessageVerbosity.Informational);
			MTLogger.Log($"  Facility: {facilityUID}", Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);

			NorbetraUser.CurrentUser.SetActiveFacility(facilityUID);
			return Json(new { success = true });
		}

		[AcceptVerbs(HttpVerbs.Get), AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
		public ActionResult GetFacilitiesForUser()
		{
			MTLogger.Log($"GetFacilitiesForUser() - CurrentUser: {NorbetraUser.CurrentUser.cUsername} Id: {NorbetraUser.CurrentUser.nUserUID}", Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);
			// A current user whose UID is GuidNewRecord counts as undefined and gets an empty
			// list. AllowGet is required because JsonResult refuses GET requests by default.
			if (NorbetraUser.CurrentUser.nUserUID == GuidHelper.KnownGuids.GuidNewRecord)
			{
				MTLogger.Log($"GetFacilitiesForUser() - Current User is not defined. Cannot get list of facilities.", Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);
				var ErrorResult = new
				{
					Total = 0,
					Items = new List<spl_Facilities_GetFacilitiesForUserResult>()
				};
				return Json(ErrorResult, JsonRequestBehavior.AllowGet);
			}

			// Portal mode reads the user's assigned facilities instead of calling the stored
			// procedure.
			if (bravator.Helpers.ApplicationMode.Current == ModuleType.METTeamCustomerPortal)
				return GetFacilitiesForPortalUser();

			using (var norbetraDC = new CymeToDataContext())
			{
				MTLogger.Log($"GetFacilitiesForUser() - Getting list of facilities for user {NorbetraUser.CurrentUser.nUserUID} (Username: {NorbetraUser.CurrentUser.cUsername})", Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);
				// ToList materializes the rows before the context is disposed at the end of the
				// using block.
				var Facilities = norbetraDC.spl_Facilities_GetFacilitiesForUser(NorbetraUser.CurrentUser.nUserUID).ToList();
				MTLogger.Log($"GetFacilitiesForUser() - Found {Facilities.Count} facilities for user {NorbetraUser.CurrentUser.nUserUID} (Username: {NorbetraUser.CurrentUser.cUsername})", Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);

				if (Facilities.Count == 0)
					MTLogger.Log($"Failed to retrieve list of assigned Facilities for user {NorbetraUser.CurrentUser.nUserUID} (Username: {NorbetraUser.CurrentUser.cUsername})", Fluke.Calibration.Logger.LogMessageVerbosity.Verbose);

				// The Total/Items shape matches the empty-user and portal branches, so the client
				// reads one format in every case.
				var resultData = new
				{
					Total = Facilities.Count(),
					Items = Facilities
				};
				return Json(resultData, JsonRequestBehavior.AllowGet);
			}
		}

		private ActionResult GetFacilitiesForPortalUser()
		{
			List<Facility> _assignedFacilities = NorbetraUser.CurrentUser.GetAssignedFacilities();
			if (_assignedFacilities.Count == 0)
			{
				Debug.WriteLine("Failed to retrieve list of assigned Facilities for User");
			}
			var resultData = new
			{
				Total = _assignedFacilities.Count(),
				Items = _assignedFacilities
			};

			JsonResult result = Json(resultData, JsonRequestBehavior.AllowGet);
			return result;
		}

		/// <summary>
		/// return a list of nFacilityUID for the MultiSelectCombobox
		/// </summary>
		[HttpPost, AllowedModes(ModuleType.METTeamCustomerPortal), ValidateAntiForgeryToken]
		public JsonResult GetPortalCurrentFacilities()
		{
			// Returns the active facility's UID alone. Without an active facility, it returns the
			// assigned UIDs joined by commas, for example "A,B" for two facilities, or an empty
			// string when there are none.
			Facility _activeFacility = NorbetraUser.CurrentUser.GetActiveFacility();

			string nFacilityUIDs = string.Empty;
			if (_activeFacility != null)
			{
				nFacilityUIDs = _activeFacility.nFacilityUID.ToString();
			}
			else
			{
				// no active facility...assume if you own an assigned facility you can view your own data.
				List<Facility> _assignedFacilities = NorbetraUser.CurrentUser.GetAssignedFacilities();
				foreach (var item in _assignedFacilities)
				{
					// The result is still empty only before the first UID is added, so no leading
					// comma is written.
					if (nFacilityUIDs.Trim().Length == 0)
						nFacilityUIDs = item.nFacilityUID.ToString();
					else
						nFacilityUIDs = string.Format("{0},{1}", nFacilityUIDs, item.nFacilityUID);

				}
			}

			return Json(nFacilityUIDs);
		}

		/// <summary>
		/// This method takes user information and json objectifies it for use in combo boxes. 
		/// </summary>
		public static string GetFacilityComboData()
		{
			// The result is a JSON array of two-element arrays, [UID, name]. It always starts with
			// GuidNewRecord paired with the "All My Facilities" label, followed by one pair per
			// assigned facility.
			List<Facility> _assignedFacilities = NorbetraUser.CurrentUser.GetAssignedFacilities();
			List<object> _comboData = new List<object>
			{
				new object[] 
				{
					GuidHelper.KnownGuids.GuidNewRecord,
					L.__("All My Facilities") //Portal users always see all of their own facilities
				}
			};

			foreach (Facility item in _assignedFacilities)
			{
				_comboData.Add(new object[]
				{
					item.nFacilityUID,
					item.cFacilityName
				});
			}

			return ObjectExtensions.ToJSON(_comboData);
		}

		/// <summary>
		/// Check for Cyclical relationship.
		/// </summary>
		/// <param name="nFacilityUID">local facility</param>
		/// <param name="nTargetUID">possible parent facility</param>
		public JsonResult CheckForCircles(Guid nFacilityUID, Guid? nTargetUID)
		{
			// An unknown facility returns false. Otherwise the candidate parent is set only on the
			// in-memory copy, which is never saved here. With a null target the stored parent is
			// checked. The result is true when GetCyclicalChildren returns anything non-null.
			Facility currentFacility = Facility.Retrieve(nFacilityUID);

			if (currentFacility == null)
				return Json(false);
			if (nTargetUID != null)
				currentFacility.nParentFacilityUID = nTargetUID;
			return Json(null != Facility.GetCyclicalChildren(currentFacility));
		}


		#region Facility Relationships

		/// <summary>
		/// List the current Facility Relationship Tree
		/// </summary>
		/// <param name="id">the node in the tree to list</param>
		public ActionResult ListRelationships(Guid id)
		{
			//pass facility to view
			Facility facility = Models.Facility.Retrieve(id);
			return View(facility);
		}

		/// <summary>
		/// Wraps the construct json from sql method.
		/// </summary>
		/// <returns>"actual json data"</returns>
		public String GetRelationshipTree(Guid id)
		{
			using (CymeToDataContext norbetraDC = new CymeToDataContext())
			{
				
				// The first row is taken as the root. If there are no rows, a blank result object
				// is serialized instead.
				var flatdata = norbetraDC.spl_Facility_Relationship_List(id).ToList();
				spl_Facility_Relationship_ListResult parentFacility = new spl_Facility_Relationship_ListResult();
				// the results we get back are flat.  So we got thru them and construct a heirarchy.
				if(flatdata != null && flatdata.Count > 0)
					parentFacility = flatdata[0];
				// Every row except the first is handed to the root's AddChild.
				foreach (spl_Facility_Relationship_ListResult item in flatdata)
					 //I dont want to add the parent to itself.
				    if(item != parentFacility)
					    parentFacility.AddChild(item);

				// The single root is wrapped so the response is a one-element JSON array.
				string json = "[" + BuildTree(parentFacility) + "]";
				return json;
			}
		}
			
		/// <summary>
		/// Builds the JSON text by hand, and only the name goes through JavaScriptStringEncode;
		/// GUIDs need no escaping. A null or empty Children list makes the node a leaf. Recursion
		/// depth equals tree depth. Example with root R and one child C: {"text": "R","id":
		/// "nodeR",…,"expanded": true, "leaf": false, "children": [{…"leaf": true}]}.
		/// </summary>
		private String BuildTree(spl_Facility_Relationship_ListResult root)
		{
			Boolean hasChildren = (null != root.Children && root.Children.Count > 0);
			StringBuilder obj = new StringBuilder();
			obj.Append("{");
			obj.Append("\"text\": \"" + HttpUtility.JavaScriptStringEncode(root.cFacilityName) + "\",");
			obj.Append("\"id\": \"node" + root.nFacilityUID + "\",");
			obj.Append("\"UID\": \"" + root.nFacilityUID+ "\",");
			obj.Append("\"expanded\": " + "true");
			if (hasChildren)
			{
				obj.Append(", \"leaf\": " + "false" );
				obj.Append(", \"children\": [");
				for (int i = 0; i < root.Children.Count; i++)
				{
					obj.Append(BuildTree(root.Children[i]));
					// A comma is written between siblings only, never after the last child.
					if (i < root.Children.Count - 1) obj.Append(",");
				}
				obj.Append("]");
			}
			else
			{
				obj.Append(", \"leaf\": " + "true");
			}
			obj.Append("}");
			return obj.ToString();
		}


		#endregion

		#region Attach Actions

		/// <summary>
		/// create a link between a file and a facility
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult AttachFile(Guid FacilityID, Guid FileID, Boolean? Private = false)
		{
			// Both the facility and the file must exist before a link is written.
			Facility facility = Facility.Retrieve(FacilityID);

			if (facility == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

			File file = Models.File.Retrieve(FileID);
			if (file == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

			FacilityFile facilityFile = new FacilityFile()
			{
				nFacilityUID = FacilityID,
				nFileUID = FileID,
				lPrivate = Private.GetValueOrDefault() ? 1 : 0,
			};

			Guid nNewRecord = facilityFile.Insert();

			// Whatever Insert returned is sent back as nFacilityFileUID.
			return Json(new { success = true, nFacilityFileUID = nNewRecord });
		}

		/// <summary>
		/// remove a file's link to a facility, but dont delete the file.
		/// </summary>
		[HttpPost, ValidateAntiForgeryToken]
		public ActionResult RemoveFacilityFile(Guid FacilityFileID)
		{
			FacilityFile model = FacilityFile.Retrieve(FacilityFileID);
			if (model == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

			// The link is removed first. The file is looked up only after that succeeds.
			SimpleAjaxResult result = DeleteModel(model, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
			if (result.success)
			{
				Guid FileID = model.nFileUID;
				File file = Models.File.Retrieve(FileID);
				// The file itself is then deleted as well. A Delete result of 0 switches the
				// message to FILE_REMOVED_AND_DELETED. Any other result keeps the successful
				// link-removal result.
				if (file.Delete() == 0)
					// Be a little more useful on success.
					result = new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED"));
			}
			return Json(result);
		}


		#endregion

	}
}

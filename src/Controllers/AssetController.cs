/*
 * Handles MVC requests for assets: receiving an asset into a new call sheet, checking parent links
 * for cycles, building relationship trees as JSON, creating, cloning, editing and deleting assets,
 * combining work orders, customer portal recall and list views, and attaching or removing asset
 * files. Most actions load an Asset through Asset.Retrieve, change it, and answer with JSON built
 * from SimpleAjaxResult, ExtValidationError or an anonymous object. Create and Edit follow one
 * order of steps: bind form values, map dropdown text to stored keys, default the quantity,
 * validate, then save and store extended data. The GET Clone and Create actions render the Edit
 * view with an unsaved model marked by KnownGuids.GuidNewRecord, and a posted Clone form is saved
 * through the same Create path.
 */
using System;
using System.Data.Linq.Mapping;
using System.Web.Mvc;
using bravator.Models;
using System.Linq;
using bravator.Json;
using System.Collections.Generic;
using GuidHelper;
using bravator.Helpers;
using System.Dynamic;
using System.Linq.Dynamic.Core;
using Fluke.Calibration.Logger;

namespace bravator.Controllers
{
	[Table(Name="Assets")]
	public class AssetController : ControllerBase
	{
		public ActionResult Receive(Guid nAssetUID)
		{
			Asset r = Asset.Retrieve(nAssetUID);
			if (!r.CanBeReceived) return Json(new { success = false });

			// A fresh Receiving is stored in session under "receivingModel" before the static
			// Receiving calls run, so each receive starts from a new session model.
			Receiving receiving = new Receiving();
			Session["receivingModel"] = receiving;
			Receiving.AddAsset(r);

			// One call sheet is built for the asset and processed under a newly generated Guid;
			// the UID of the first processed sheet is sent back to the caller.
			CallSheet cs = Receiving.CreateCallSheet(r, false);
			List<CallSheet> csList = Receiving.ProcessCallsheets(new List<CallSheet>() { cs },Guid.NewGuid());
			return Json(new { success = true, nCallSheetUID = csList[0].nCallSheetUID, canBeReceived = r.CanBeReceived });
		}

		public JsonResult CheckForCircularReferences(Guid nAssetUID, Guid? nTargetUID)
		{
			Asset current = Asset.Retrieve(nAssetUID);
			// An asset that cannot be found is reported as success with no asset, so the caller
			// sees no cycle.
			if (current == null) return Json(new { success = true });

			// The proposed parent is set only on this in-memory object, and no save is called
			// here, so the cycle check can test the move before it is made.
			if(nTargetUID.HasValue)
				current.nParentUID = nTargetUID;
			// The children of the asset are checked first; only if that finds nothing, and a
			// target was given, does the code look for the asset among the target's parents. The
			// answer is always success, with asset holding the asset that closes a cycle, or null.
			Asset circling = Asset.GetCyclicalChildren(current);
			if(circling == null )
			{
				if (nTargetUID.HasValue)
				{
					Asset target = Asset.Retrieve(nTargetUID.Value);
					circling = Asset.FindThisAssetInTargetParents(target, current);
				}
			}

			return Json(new { success = true, asset = circling });
		}

		public ActionResult ListRelationships(Guid id)
		{
			return View(Asset.Retrieve(id));
		}

		public string GetRelationshipTree(Guid id)
		{
			using (CymeToDataContext dc = new CymeToDataContext())
			{
				// The stored procedure returns the relationship rows as a flat list; the first row
				// becomes the root and every other row is passed to root.AddChild.
				var tree = dc.spl_Asset_Relationship_List(id).ToList();
				var root = new spl_Asset_Relationship_ListResult();
				if (tree != null)
					root = tree[0];

				foreach (var r in tree)
				{
					if (r != root)
					{
						root.AddChild(r);
					}
				}

				// BuildTree returns one JSON object, so it is wrapped in brackets to give the tree
				// a one-element array.
				return "[" + BuildTree(root) + "]";
			}	
		}

		/// <summary>
		/// Writes one node as JSON text and recurses into its children. The barcode is escaped for
		/// JavaScript, the id is "node" followed by the UID, and the raw UID is sent separately. A
		/// root with two childless children gives {"text": ..., "leaf": false, "children": [{...,
		/// "leaf": true},{..., "leaf": true}]}; commas go between children but not after the last.
		/// </summary>
		private string BuildTree(spl_Asset_Relationship_ListResult root)
		{
			bool hasChildren = root.Children != null && root.Children.Count > 0;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("\"text\": \"");
			sb.Append(System.Web.HttpUtility.JavaScriptStringEncode(root.cBarcode));
			sb.Append("\",");
			sb.Append("\"id\": \"node");
			sb.Append(root.nAssetUID);
			sb.Append("\",");
			sb.Append("\"UID\": \"");
			sb.Append(root.nAssetUID);
			sb.Append("\",");
			sb.Append("\"expanded\": true");
			if (hasChildren)
			{
				sb.Append(", \"leaf\": false");
				sb.Append(", \"children\": [");
				for (int idx = 0; idx < root.Children.Count; idx++)
				{
					sb.Append(BuildTree(root.Children[idx]));
					if (idx < root.Children.Count - 1) sb.Append(",");
				}
				sb.Append("]");
			}
			else
			{
				sb.Append(", \"leaf\": true");
			}
			sb.Append("}");
			return sb.ToString();
		}

		public ActionResult Index()
		{
			// A permanent redirect, so clients may cache the move to List.
			return RedirectToActionPermanent("List");
		}

        /// <summary>
        /// Generates a new barcode and returns the barcode as a JSON object.
        /// </summary>
        /// <returns></returns>
        [AcceptVerbs(HttpVerbs.Get)]
        public JsonResult GenerateBarcode()
        {
            // AllowGet is needed because MVC refuses to send JSON in answer to a GET unless told
            // to.
            return Json(new { barcode = Asset.GetNextBarcode() }, JsonRequestBehavior.AllowGet);
        }

		public ActionResult Clone(Guid id, double utcOffset)
		{
			MTLogger.Log("AssetController.Clone()", LogMessageVerbosity.Medium);
			MTLogger.Log($"  id: {id}");

			Asset model = new Asset();
			// GuidNewRecord marks the model as not yet saved; cID and cBarcode both take the same
			// new barcode.
			model.nAssetUID = KnownGuids.GuidNewRecord;
			model.cID = model.cBarcode = Asset.GetNextBarcode();

			// When GetCloneInfo returns false, the model keeps only its new barcode and the Edit
			// view opens almost empty.
			if (AssetHelper.GetCloneInfo(id, utcOffset, out string notes, out string uncertaintyNotes,
				out string warrantyInfo, out string equipmentType, out string fileNames))
			{
				model.mNotes = notes;
				MTLogger.Log($"mNotes (Asset): {model.mNotes}");

				// Uncertainty notes and file names are joined into one field with ")::(" between
				// them, and the equipment type is placed in mAccuracy, so this unsaved model
				// carries the clone data to the Edit view.
				model.mUncertaintyNotes = uncertaintyNotes + ")::(" + fileNames;
				MTLogger.Log($"mUncertaintyNotes (AssetEx & AssetFiles): {model.mUncertaintyNotes}");

				model.mWarrantyInfo = warrantyInfo;
				MTLogger.Log($"mWarrantyInfo (AssetServices): {model.mWarrantyInfo}");

				model.mAccuracy = equipmentType;
				MTLogger.Log($"mAccuracy (Type): {model.mAccuracy}");
            }

            AssetEditModel asset = new AssetEditModel() {Asset = model, Type = null};

			return View("Edit", asset);
		}

		public ActionResult Create()
		{
			Asset model = new Asset();
			model.nAssetUID = KnownGuids.GuidNewRecord;
			model.cID = model.cBarcode = Asset.GetNextBarcode();
			// The maintenance, assigned and authorized facilities all default to the user's active
			// facility.
			model.nMaintenanceFacUID = NorbetraUser.CurrentUser.ActiveFacility;
			model.nAssignedFacUID = NorbetraUser.CurrentUser.ActiveFacility;
			model.nAuthorizedFacUID = NorbetraUser.CurrentUser.ActiveFacility;

			AssetEditModel asset = new AssetEditModel() { Asset = model, Type = null };
			return View("Edit", asset);
		}

		[HttpPost,
		 System.Web.Mvc.ValidateAntiForgeryToken]
		public ActionResult Clone(FormCollection submitted)
		{
			// A posted clone is saved exactly like a new asset; the fields AssetServicesToClone
			// and AssetFilesToClone in the form decide what else is copied.
			return Create(submitted);
		}


		[HttpPost,
		 ValidateAntiForgeryToken]
		public ActionResult Create(FormCollection submitted)
		{
			try
			{
				Asset asset = new Asset();
				UpdateModel(asset, submitted);

				// For dropdown fields, set the value based on key to avoid any translation issues
				using (CymeToDataContext dc = new CymeToDataContext())
				{
					// GetDropdownKey maps the shown, possibly translated, text to its stored key;
					// when it returns null, the submitted value is kept as it is.
					asset.cDisposition = LocaleHelper.GetDropdownKey(dc, "Assets", "cDisposition", asset.cDisposition) ?? asset.cDisposition;
                    asset.cStandardType = LocaleHelper.GetDropdownKey(dc, "Assets", "cStandardType", asset.cStandardType) ?? asset.cStandardType;
                }

                // Force Quantity to 1 by default.
                if (asset.nQuantity <= 0 || !asset.nQuantity.HasValue)
					asset.nQuantity = 1;

				if (!asset.nItemCost.HasValue)
					asset.nItemCost = 0;

				// Validation runs only after the defaults above, so a blank quantity or cost never
				// fails here.
				asset.Validate(ModelState);
				if (!ModelState.IsValid)
				{
					// Modify nQuantity Error Message
					var kvp = ViewData.ModelState.FirstOrDefault(x => x.Key.Equals("nQuantity"));
					// Only the first nQuantity error is kept, with its field name changed for
					// display, e.g. "nQuantity must be..." becomes "Quantity must be...".
					if (kvp.Value != null && kvp.Value.Errors.Any(x => !string.IsNullOrEmpty(x.ErrorMessage)))
					{
						ViewData.ModelState.Remove("nQuantity");
						ViewData.ModelState.AddModelError("nQuantity", kvp.Value.Errors[0].ErrorMessage.Replace("nQuantity", "Quantity"));
					}
					return Json(new ExtValidationError(ModelState));
				}

				// Insert returns a Guid, and IsExistingRecord decides whether the save counts as
				// done; extended data, services and files are added only after that.
				Guid newRecord = asset.Insert();
				if (GuidHandler.IsExistingRecord(newRecord))
				{
					// Extended data save processing added.
					string extendedDataJson = submitted["ExtendedData"];
					ExtendedData.SaveExtendedData("Asset", newRecord, extendedDataJson);

					// handle cloning services if requested
					string services = submitted["AssetServicesToClone"];
					if (!string.IsNullOrWhiteSpace(services))
					{
						MTLogger.Log("Adding AssetServices from clone: " + services);
						AssetHelper.AddAssetServices(newRecord, services);
					}

					// handle cloning files if requested
					string files = submitted["AssetFilesToClone"];
					if (!string.IsNullOrWhiteSpace(files))
					{
						MTLogger.Log("Adding AssetFiles from clone: " + files);
						AssetHelper.AddAssetFiles(newRecord, files);
					}

					return Json(new { success = true, id = newRecord });
				}
				else return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
			catch (Exception ex)
			{
				LogError(ex, "");
				return Json(new SimpleAjaxResult(false, L.__("AN_OCCURED_PLEASE_TRY_AGAIN_MSG")));
			}
		}

		/// <summary>
		/// AllowedModes limits this page to the listed module types.
		/// </summary>
		[HttpGet, AllowedModes(ModuleType.METCal, ModuleType.METTeam, ModuleType.METTeamCommerce, ModuleType.METTeamExpress, ModuleType.METTeamMobile)]
		public ActionResult CombineWorkOrders(Guid id)
		{

			Asset asset = Asset.Retrieve(id);
			return View(asset);
		}

		[HttpPost, ValidateAntiForgeryToken]
		public JsonResult CombineWorkOrders(Guid[] id)
		{
			id = id ?? new Guid[0]; // none ticked: the binder gives null, and Asset.CombineWorkOrders answers an empty list
			MTLogger.Log("CombineWorkOrders", LogMessageVerbosity.Medium);
			MTLogger.Log("  UIDs: " + String.Join("|", id), LogMessageVerbosity.Medium);

			// A UID that is not an existing record is treated as failure; on success the new call
			// sheet UID is sent back as the message text.
			Guid nCallSheetUID = Asset.CombineWorkOrders(id);

			MTLogger.Log("CombineWorkOrders - Complete", LogMessageVerbosity.Medium);
			MTLogger.Log($"  UID: {nCallSheetUID}", LogMessageVerbosity.Medium);

			if (GuidHandler.IsExistingRecord(nCallSheetUID))
				return Json(new SimpleAjaxResult(true, nCallSheetUID.ToString()));
			else
				return Json(new SimpleAjaxResult(false, L.__("FAILED_TO_PROCESS_RECORDS_MSG")));
		}

		[AllowedModes(ModuleType.METTeamCustomerPortal)]
		public ActionResult CustomerRecall()
		{

			// Gives the first day of the current month: on the 17th, AddDays(1 - 17) moves back 16
			// days to the 1st. The end is one day before the first of next month, the month's last
			// day.
			DateTime start = DateTime.Today.AddDays(1 - DateTime.Today.Day);
			DateTime end = start.AddMonths(1).AddDays(-1);

			CustomerRecallModel customerRecall = new CustomerRecallModel()
			{
				StartDate = start,
				EndDate = end,
				Mode = "Recall"
			};

			return View("CustomerRecall", customerRecall);
		}

		[AllowedModes(ModuleType.METTeamCustomerPortal)]
		public ActionResult CustomerDelinquent()
		{

			// A fixed early start and an end of yesterday select everything already overdue.
			DateTime start = new DateTime(1950, 1, 1);
			DateTime end = DateTime.Today.AddDays(-1);

			CustomerRecallModel customerRecall = new CustomerRecallModel()
			{
				StartDate = start,
				EndDate = end,
				Mode = "Delinquent"
			};

			return View("CustomerRecall", customerRecall);
		}

		[AllowedModes(ModuleType.METTeamCustomerPortal)]
		public ActionResult CustomerEdit(Guid id)
		{
			Asset model = Asset.Retrieve(id);
			Models.Type type = Models.Type.Retrieve(model.nTypeUID);
			AssetEditModel asset = new AssetEditModel() { Asset = model, Type = type };
			
			// Lock the screen until the user clicks save or close.
			LockScreen();
			
			return View("CustomerEdit", asset);
		}

		[HttpPost]
		[ValidateInput(false)]
		[AllowedModes(ModuleType.METTeamCustomerPortal)]
		[ValidateAntiForgeryToken]
		public ActionResult CustomerEdit(Guid id, FormCollection submitted)
		{
			// Form values are bound onto the stored asset, so fields absent from the form keep
			// their stored values.
			Asset m = Asset.Retrieve(id);
			UpdateModel(m, submitted);

			// For dropdown fields, set the value based on key to avoid any translation issues
			using (CymeToDataContext dc = new CymeToDataContext())
			{
				m.cDisposition = LocaleHelper.GetDropdownKey(dc, "Assets", "cDisposition", m.cDisposition) ?? m.cDisposition;
                m.cStandardType = LocaleHelper.GetDropdownKey(dc, "Assets", "cStandardType", m.cStandardType) ?? m.cStandardType;
            }

			// Validation errors are returned before the try block, so only save failures reach the
			// catch.
			m.Validate(ModelState);
			if (!ModelState.IsValid)
			{
				return Json(new ExtValidationError(ModelState));
			}

			try
			{
				m.Update();

				// Save extended data if customer modifies the asset.
				string extendedDataJson = submitted["ExtendedData"];
				ExtendedData.SaveExtendedData("Asset", m.PrimaryKey, extendedDataJson);
				// The audit reason is recorded with "Customer Portal" as its source after the
				// asset and its extended data are saved.
				AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Assets", "Customer Portal");
			}
			catch (Exception ex)
			{
				LogError(ex, "");
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, L.__("ASSET_SAVED_MSG")));
		}

		/// <summary>
		/// In customer portal mode the AlternateView attribute renders CustomerEdit instead of
		/// Edit.
		/// </summary>
		[AlternateView(Mode = ModuleType.METTeamCustomerPortal, AlternateView = "CustomerEdit")]
		public ActionResult Edit(Guid id)
		{
			Asset model = Asset.Retrieve(id);
			Models.Type type = Models.Type.Retrieve(model.nTypeUID);
			AssetEditModel asset = new AssetEditModel() { Asset = model, Type = type };
			
			return View("Edit", asset);
		}

		[HttpPost, ValidateInput(false), System.Web.Mvc.ValidateAntiForgeryToken]
		public ActionResult Edit(Guid id, FormCollection submitted)
		{
			Asset m = Asset.Retrieve(id);
			if (m == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));
			// The facility and department are captured before UpdateModel overwrites them, so a
			// move can be detected after saving.
			Guid nPreviousFacility = m.nFacilityUID;
			Guid? nPreviousDepartment = m.nDepartmentUID;
			UpdateModel(m, submitted);

			// For dropdown fields, set the value based on key to avoid any translation issues
			using (CymeToDataContext dc = new CymeToDataContext())
			{
				m.cDisposition = LocaleHelper.GetDropdownKey(dc, "Assets", "cDisposition", m.cDisposition) ?? m.cDisposition;
                m.cStandardType = LocaleHelper.GetDropdownKey(dc, "Assets", "cStandardType", m.cStandardType) ?? m.cStandardType;
            }

			// Force Quantity to 1 by default.
			if (m.nQuantity <= 0 || !m.nQuantity.HasValue)
				m.nQuantity = 1;

			m.Validate(ModelState);
			if (!ModelState.IsValid)
			{
				// Modify nQuantity Error Message
				var kvp = ViewData.ModelState.FirstOrDefault(x => x.Key.Equals("nQuantity"));
				if (kvp.Value != null && kvp.Value.Errors.Any(x => !string.IsNullOrEmpty(x.ErrorMessage)))
				{
					ViewData.ModelState.Remove("nQuantity");
					ViewData.ModelState.AddModelError("nQuantity", kvp.Value.Errors[0].ErrorMessage.Replace("nQuantity", "Quantity"));
				}
				return Json(new ExtValidationError(ModelState));
			}

			try
			{
				m.Update();

				// Save extended data when the asset is modified.
				string extendedDataJson = submitted["ExtendedData"];
				ExtendedData.SaveExtendedData("Asset", m.PrimaryKey, extendedDataJson);

				// The department is a nullable Guid, so going from a value to null, or back, also
				// counts as a change. Either change updates the facilities on the asset's work
				// orders and records an audit reason for CallSheets.
				if(m.nFacilityUID != nPreviousFacility || m.nDepartmentUID != nPreviousDepartment)
					AssetHelper.UpdateFacilitiesOnWorkOrders(id);

                if (m.nFacilityUID != nPreviousFacility || m.nDepartmentUID != nPreviousDepartment)
                    AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "CallSheets", "MET/TEAM");

            }
			catch (Exception ex)
			{
				LogError(ex, "");
				return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
			}

			return Json(new SimpleAjaxResult(true, L.__("ASSET_SAVED_MSG")));
		}

		[HttpPost]
		[ValidateAntiForgeryToken]
		public ActionResult Delete(Guid id)
		{
			Asset m = Asset.Retrieve(id);
			if (m == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_NOT_LOCATED_MSG")));

			Guid userId = NorbetraUser.CurrentUser.nUserUID;
			// The current user is set as the updater before Delete runs.
			m.nUpdateUserUID = userId;
			byte result = m.Delete();
			// When Delete returns 0, the record is kept but marked deleted (-1) and its barcode is
			// prefixed with a new Guid and an underscore, so the original barcode no longer stands
			// alone on it. A Guid string plus the underscore is 37 characters, so a 6-character
			// barcode gives 43 and is kept whole, while a 20-character one gives 57 and is cut to
			// 50.
			if (result == 0)
			{
				string cID = string.Format("{0}_{1}", Guid.NewGuid(), m.cBarcode);
				if (cID.Length > 50)
					m.cBarcode = cID.Substring(0, 50);
				else
					m.cBarcode = cID;

				m.lDeleted = -1;
				m.Update();
			}

			return Json(DeleteModel(m, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG"));
		}

		[HttpGet]
		public ActionResult OpenWorkOrder(Guid nAssetUID)
		{
			// Find the most recent, active CallSheet, if it exists.
			Asset a = Asset.Retrieve(nAssetUID);
			// Returning null from an MVC action gives an empty response rather than a redirect.
			if (a == null)
				return null;


			using (CymeToDataContext dc = new CymeToDataContext())
			{
				// Picks the newest call sheet by add time that is not deleted and is active; the
				// browser is then sent to that call sheet's edit page.
				CallSheet l = dc.CallSheets.Where(cs => cs.nAssetUID == nAssetUID && cs.lDeleted == 0 && cs.lActive != 0).OrderByDescending(cs => cs.tAddTime).FirstOrDefault();
				if (l == null)
					return null;


				return RedirectToAction("Edit", "CallSheet", new { id = l.nCallSheetUID });
			}
		}

		[HttpPost, System.Web.Mvc.ValidateAntiForgeryToken]
		public JsonResult RetrieveRange(List<Guid> id)
		{
			List<Asset> assetList = new List<Asset>();
			// One data context serves every lookup; ids that are not found are skipped, and the
			// rest keep the order they were given in.
			using (CymeToDataContext dc = new CymeToDataContext())
			{
				foreach (Guid g in id)
				{
					Asset r = Asset.Retrieve(g, dc);
					if (r == null)
					{
						continue;
					}
					assetList.Add(r);
				}
			}

			return Json(assetList);
		}

		public ActionResult Find(bool persistFindScreenOnAdd = false)
		{
			// On a remote instance the Add button is disabled and the persist flag is ignored,
			// because of the else-if.
			if (NorbetraUser.CurrentUser.IsRemoteInstance())
				TempData["DisableAddButton"] = "true";
			else if(persistFindScreenOnAdd)
				TempData["PersistFindScreenOnAdd"] = "true";

			// TempData tells the shared Find page which controller and context to search; it lasts
			// only until the redirect is read.
			TempData["Controller"] = "Asset";
			TempData["Context"] = "FindAsset";

			return RedirectToAction("Find", "Shared");
		}

		// Front-end limited to Assets FindScreen, so Facilities filtering is redundant here.
		[AcceptVerbs(HttpVerbs.Get), AllowedModes(ModuleType.METTeamCustomerPortal)]
		public ActionResult ListCustomerData(int recordStart = 0, int recordCount = 25, string filterColumn = "", string filterValue = "", string sortColumn = "", string sortDirection = "", bool includeInactive = false)
		{
			IQueryable<Asset> listData = Asset.GetList(includeInactive);
			// With an existing active facility only that facility is listed; otherwise every
			// facility assigned to the user is.
			if (NorbetraUser.CurrentUser.ActiveFacility.IsExistingRecord())
			{
				listData = listData.Where("nFacilityUID = @0", NorbetraUser.CurrentUser.ActiveFacility);
			}
			else
			{
				IEnumerable<Guid> facilities = NorbetraUser.CurrentUser.GetAssignedFacilities().Select(f => f.nFacilityUID);
				listData = listData.Where(r => facilities.Contains(r.nFacilityUID));
			}

			// The column name goes through AsDbIdentifier before it is placed in the Dynamic LINQ
			// text, and the filter value is passed as parameter @0.
			if (!string.IsNullOrEmpty(filterColumn) && !string.IsNullOrEmpty(filterValue))
				listData = listData.Where(string.Format("{0}.Contains( @0 )", filterColumn.AsDbIdentifier()), filterValue);

			// Sorting is applied only when both values are given and the direction is asc or desc,
			// ignoring case; anything else leaves the order as it was.
			if (!string.IsNullOrEmpty(sortColumn) && !string.IsNullOrEmpty(sortDirection)
				&& (sortDirection.Equals("asc", StringComparison.OrdinalIgnoreCase) || sortDirection.Equals("desc", StringComparison.OrdinalIgnoreCase)))
				listData = listData.OrderBy(sortColumn.AsDbIdentifier() + " " + sortDirection);

			// The total is counted on the filtered query before paging, so it reflects all
			// matches, not just the page.
			var data = new
			{
				totalRecordCount = listData.Count(),
				visibleRecords = listData.Paginate(recordStart, recordCount)
			};

			JsonResult result = Json(data, JsonRequestBehavior.AllowGet);
			return result;

		}

		[HttpPost, System.Web.Mvc.ValidateAntiForgeryToken]
		public ActionResult RemoveAssetFile(Guid assetFileID)
		{
			AssetFile s = AssetFile.Retrieve(assetFileID);
			if (s == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

			// The audit reason is recorded whether or not the asset file link was deleted.
			SimpleAjaxResult result = DeleteModel(s, "RECORD_CANNOT_BE_DELETED_REFERENCING_DATA_MSG");
			AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AssetFiles", "MET/TEAM");

			// After the link is removed, the underlying file record is also deleted; when
			// File.Delete returns 0, the message changes to say the file was removed and deleted.
			if (result.success)
			{
				Guid fileID = s.nFileUID;
				File f = Models.File.Retrieve(fileID);
				if (f != null && f.Delete() == 0)
					result = new SimpleAjaxResult(true, L.__("FILE_REMOVED_AND_DELETED"));
			}

			return Json(result);
		}

		[HttpPost, System.Web.Mvc.ValidateAntiForgeryToken]
		public ActionResult AttachFile(Guid assetID, Guid fileID, bool? lPrivate = true)
		{
			Asset a = Asset.Retrieve(assetID);
			if (a == null)
				return Json(new SimpleAjaxResult(false, L.__("RECORD_DOES_NOT_EXIST_MSG")));

			File f = Models.File.Retrieve(fileID);
			if (f == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

			AssetFile af = new AssetFile();
			af.nAssetUID = assetID;
			af.nFileUID = fileID;
			// A flag of -1 means private and 0 means not; an explicit null for lPrivate yields 0,
			// because GetValueOrDefault gives false.
			af.lPrivate = lPrivate.GetValueOrDefault() ? (short)-1 : (short)0;

			Guid newID = af.Insert();
			AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "AssetFiles", "MET/TEAM");

			return Json(new { success = true, id = newID });
		}

		[HttpPost, System.Web.Mvc.ValidateAntiForgeryToken]
		public ActionResult MarkFilePrivate(Guid fileID, bool lPrivate = true)
		{
			// fileID is used as the AssetFile key, not the File key.
			AssetFile s = AssetFile.Retrieve(fileID);
			if (s == null)
				return Json(new SimpleAjaxResult(false, L.__("FILE_DOES_NOT_EXIST_MSG")));

			s.lPrivate = lPrivate ? (short)-1 : (short)0;
			s.Update();

			return Json(new { success = true });
		}

    }
}

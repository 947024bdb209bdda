/*
 * Edits the single mobile configuration record stored under a fixed known GUID. Each POST action
 * reads and saves that record through one data context, so the update applies to the entity just
 * read. MobileConfig binds and validates form fields and records an audit reason. ChangePassword
 * only replaces the certificate password. Both actions report the outcome as JSON.
 */
using Fluke.Calibration.Logger;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using System;
using System.Web.Mvc;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    [Table(Name = "MobileConfig")]
    public class MobileController : ControllerBase
    {
		public ActionResult MobileConfig()
		{
			var mobileconfig = bravator.Models.MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig);
			
			return View(mobileconfig);
		}
		
		[HttpPost]
        [ValidateAntiForgeryToken]
		public JsonResult MobileConfig(FormCollection submitted)
		{
			using (CymeToDataContext ctx = new CymeToDataContext())
			{
				var mobileconfig = bravator.Models.MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig, ctx);
				
				// Updates the values
				UpdateModel(mobileconfig, submitted);
				
				// Validate
				mobileconfig.Validate(ModelState);
				// Invalid input returns the validation errors, and nothing is saved.
				if (!ModelState.IsValid)
					return Json(new ExtValidationError(ModelState));
				
				// Save data.
				try
				{
					// The audit reason is written only after Update succeeds. If either call
					// throws, the error is logged and a generic save-failed message is returned.
					mobileconfig.Update(ctx);
					// Update the entry which adds a blank ReasonForChange
					AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "MobileConfig", "MET/TEAM");
				}
				catch (Exception ex)
				{
					LogError(ex);
					return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
				}

				
				return Json(new SimpleAjaxResult(true, string.Empty));
			}
		}

		[HttpPost]
        [ValidateAntiForgeryToken]
		public JsonResult ChangePassword(string newPwd)
		{
			
			using (CymeToDataContext ctx = new CymeToDataContext())
			{
				// A blank or whitespace password clears the stored value to null. Any other value
				// is stored encrypted with the mobile key.
				var mobileconfig = bravator.Models.MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig, ctx);
				
				// Updates the values
				mobileconfig.cUserCertificatePassword = string.IsNullOrWhiteSpace(newPwd)? null : Encryption.Encrypt(newPwd, Encryption.MOBILE_ENCRYPTION_KEY, "", "SHA1");
				
				
				// Save data.
				try
				{
					mobileconfig.Update(ctx);
				}
				catch (Exception ex)
				{
					LogError(ex);
					return Json(new SimpleAjaxResult(false, L.__("AN_ERROR_SAVING_THE_DAT_MSG")));
				}

				
				return Json(new SimpleAjaxResult(true, L.__("PASSWORD_SAVED")));
			}
		}
    }
}

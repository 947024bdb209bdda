/*
 * Serves the MET/CAL client's requests: license reservation, the sign-in hand-off, sign-out,
 * access-gated pages and a liveness ping. ReallocateLicense and Ping read the token from the
 * "AccessToken" request header. The page actions and SignOut take it as an access_token parameter
 * and check it through VerifyAccessToken. That check also refreshes the license's access time, so
 * each successful page request keeps the reservation alive. Before any action runs,
 * OnActionExecuting marks the session as remote.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Data.Services.Client;
using GuidHelper;
using System.IO.Compression;

using Fluke.Calibration.Logger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using bravator.Models;

namespace bravator.Controllers
{
    /// <summary>
    /// Pairs the text shown in a combo box with the value submitted for it.
    /// </summary>
    public class UnitComboItem
    {
        public string DisplayField { get; set; }
        public string ValueField { get; set; }
    }

    public class MetCalController : Controller
    {
        #region License Allocation
        /// <summary>
        /// Reserves a MET/CAL license for the given workstation and user, reading the token from
        /// the header rather than a parameter. With no header, or an empty one, it returns false
        /// without calling the licensing helper. The user id is only parsed when a token is
        /// present, and a malformed or null id then throws from the Guid constructor.
        /// </summary>
        public bool ReallocateLicense(string workstation, string userId)
        {
            MTLogger.Log("ReallocateLicense", MMUtils.LogVerbosity.Debug);
            MTLogger.Log("  workstation: " + workstation, MMUtils.LogVerbosity.Debug);
            MTLogger.Log("  userId: " + userId, MMUtils.LogVerbosity.Debug);

            string accessToken = Request.Headers["AccessToken"];
            // Logs only whether the token exists, never its value.
            MTLogger.Log("  accessToken present: " + !string.IsNullOrEmpty(accessToken), MMUtils.LogVerbosity.Debug);

            if (!string.IsNullOrEmpty(accessToken))
                return Helpers.Licensing.ReserveLicense(Helpers.ModuleType.METCal, accessToken, new Guid(userId), workstation, "");
            else
                return false;
        }
        #endregion
        #region Transactions
        /// <summary>
        /// Entry point to MetTeam from MetCal
        /// </summary>
        /// <param name="auth">uid which maps to auth table</param>
        public ActionResult SignIn(string workstationName, string auth, string facilityUID)
        {
            MTLogger.Log("Signing in from MET/CAL - Workstation: " + workstationName + " Facility: " + facilityUID);
            // A MET/CAL client may not sign in while the application runs as the Customer Portal,
            // so it gets the unsupported-error page instead of the logon redirect.
            if (Helpers.ApplicationMode.Current == Helpers.ModuleType.METTeamCustomerPortal)
            {
                MTLogger.Log("MET/CAL is not allowed to connect to Customer Portal!", MMUtils.LogVerbosity.Debug);
                return new RedirectResult("~/Error/Unsupported");
            }
            else
                return RedirectToAction("LogOn", "Authentication", new { source = "METCAL", workstationName = workstationName, auth = auth, facilityUID = facilityUID });
        }

        /// <summary>
        /// Sign out MetTeam from MetCal
        /// </summary>
        public ActionResult SignOut(string access_token)
        {
            MTLogger.Log("SignOut from MET/CAL");

            // We can still sign out if the license has expired
            if (!VerifyAccessToken(access_token))
            {
                MTLogger.Log("License appears to have been released already", MMUtils.LogVerbosity.Debug);
            }
            else
            {
                MTLogger.Log("Releasing license...", MMUtils.LogVerbosity.Debug);

                // -- Release the license and exit ------------------
                Helpers.Licensing.ReleaseLicense(Helpers.ModuleType.METCal, access_token, false, false);
            }

            #region Clear any sessions state details
            //Clear any session states for the logged user
            Session.Abandon();
            #endregion

            MTLogger.Log("Signed Out from MET/CAL", MMUtils.LogVerbosity.Debug);

            return View();
        }

        public ActionResult LostConnection()
        {
            MTLogger.Log("LostConnection - Session: " + Session.SessionID, MMUtils.LogVerbosity.Debug);

            return View();
        }
        #endregion

        #region Pages
        /// <summary>
        /// Launches a page for editing an asset, procedure, call sheet, etc
        /// </summary>
        public ActionResult Edit(string Type, Guid UID, string access_token)
        {
            MTLogger.Log("Edit() - Type: " + Type, MMUtils.LogVerbosity.Debug);

            // An unreserved token sends the client to LostConnection. A valid one passes Type and
            // UID to the shared EditRecord view rather than a view named after this action.
            if (!VerifyAccessToken(access_token))
                return RedirectToAction("LostConnection", "MetCal");
            else
            {
                ViewData["Type"] = Type;
                ViewData["UID"] = UID;

                return View("EditRecord");
            }
        }

        /// <summary>
        /// Bring up a 'sub' window for search functions
        /// </summary>
        public ActionResult Find(string Type, string Title, string access_token)
        {
            MTLogger.Log("Find() - Type: " + Type + " Title: " + Title, MMUtils.LogVerbosity.Debug);

            if (!VerifyAccessToken(access_token))
                return RedirectToAction("LostConnection", "MetCal");
            else
            {
                ViewData["Type"] = Type;
                ViewData["Title"] = Title;
                return View();
            }
        }

        /// <summary>
        /// The type id is passed on as an unparsed string. FindCallSheet and FindPrompt below
        /// follow the same verify-then-ViewData pattern.
        /// </summary>
        public ActionResult FindProcedure(string nTypeUID, string access_token)
        {
            MTLogger.Log("FindProcedure() - Type: " + nTypeUID, MMUtils.LogVerbosity.Debug);

            if (!VerifyAccessToken(access_token))
                return RedirectToAction("LostConnection", "MetCal");
            else
            {
                ViewData["nTypeUID"] = nTypeUID;
                return View();
            }
        }

        public ActionResult FindCallSheet(string nAssetUID, string access_token)
        {
            MTLogger.Log("FindCallSheet() - Asset: " + nAssetUID, MMUtils.LogVerbosity.Debug);

            if (!VerifyAccessToken(access_token))
                return RedirectToAction("LostConnection", "MetCal");
            else
            {
                ViewData["nAssetUID"] = nAssetUID;
                return View();
            }
        }
        public ActionResult FindPrompt(string PromptType, string access_token)
        {
            MTLogger.Log("FindPrompt() - Type: " + PromptType, MMUtils.LogVerbosity.Debug);

            if (!VerifyAccessToken(access_token))
                return RedirectToAction("LostConnection", "MetCal");
            else
            {
                ViewData["PromptType"] = PromptType;
                return View();
            }
        }

        public ActionResult DynamicForm(bool pre_prompt, string access_token)
        {
            MTLogger.Log(String.Format("DynamicForm() - pre_prompt: {0}", pre_prompt), MMUtils.LogVerbosity.Information);

            if (!VerifyAccessToken(access_token))
                return RedirectToAction("LostConnection", "MetCal");

            // TempData is used instead of ViewData, so the flag can still reach a following
            // request if it is not read during this one.
            TempData["isPrePrompt"] = pre_prompt;

            return View();
        }

        #endregion

        #region Utilities

        /// <summary>
        /// Returns a status byte: 0 when a license record exists for the header token, 255 when
        /// none is found and 254 when the header is missing or empty. Only the 0 path refreshes the
        /// access time, and it does so under ApplicationMode.CurrentOrMetCal rather than the fixed
        /// ModuleType.METCal that VerifyAccessToken uses.
        /// </summary>
        public byte Ping()
        {
            string accessToken = Request.Headers["AccessToken"];
            if (!string.IsNullOrEmpty(accessToken))
            {
                var usageInfo = Helpers.Licensing.GetLicenseUsageData(Helpers.ModuleType.METCal, accessToken);
                if (usageInfo == null)
                {
                    MTLogger.Log("Ping - Could not find license for access token", MMUtils.LogVerbosity.Debug);
                    return 255; // No license found
                }
                else
                {
                    Helpers.Licensing.UpdateAccessTime(Helpers.ApplicationMode.CurrentOrMetCal, accessToken);
                    return 0;
                }
            }
            else
            {
                MTLogger.Log("Ping - Missing access token", MMUtils.LogVerbosity.Debug);
                return 254; // Missing access token
            }
        }

        /// <summary>
        /// Returns true only for a reserved token, refreshing its access time as a side effect. A
        /// false result changes nothing, and callers treat it as a lost connection.
        /// </summary>
        private bool VerifyAccessToken(string accessToken)
        {
            if (Helpers.Licensing.IsLicenseReserved(Helpers.ModuleType.METCal, accessToken))
            {
                Helpers.Licensing.UpdateAccessTime(Helpers.ModuleType.METCal, accessToken);
                return true;
            }
            else
                return false;
        }

        #endregion

        #region Overrides
        /// <summary>
        /// Runs before every action in this controller, including Ping and SignOut, so every
        /// request from a MET/CAL client leaves the session flagged as remote.
        /// </summary>
        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            // Since we can't alter Session state after an action has been executed, lets do it here. 
            Session["remote"] = true;

            base.OnActionExecuting(filterContext);
        }
        #endregion
    }

}

/*
 * Serves license-management endpoints: checking that a request's session still holds a reserved
 * license, releasing ("booting") users, building and importing license data, and listing installed
 * licenses and signed-in users as JSON. The static ValidateSession does the core check, and the
 * ValidateSession action reuses it. That check releases the MET/CAL license when a session has
 * lapsed and refreshes the access time when it passes. A license request flows from
 * GenerateRequest, which saves the contact details and parks the request text in session state
 * under a new GUID, to ShowGeneratedRequest, which reads it back by that GUID. Import parses,
 * version-checks, orders, validates and saves licenses, then reloads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Text;
using System.Reflection;
using System.IO;

using bravator.Helpers;
using bravator.Models;
using bravator.Json;

using System.Data.Linq.Mapping;

using Newtonsoft.Json;

using Fluke.Calibration.Logger;

namespace bravator.Controllers
{
    [Table(Name="Licenses")]
    public class LicenseController : ControllerBase
    {
        /// <summary>
        /// Shortens a token for logging to its last four characters behind three asterisks, so
        /// 'abcd1234' becomes '***1234'. Any token of four characters or fewer becomes just '***',
        /// and null or empty is returned unchanged.
        /// </summary>
        private static string MaskToken(string token)
        {
            if (String.IsNullOrEmpty(token))
                return token;

            return token.Length > 4 ? "***" + token.Substring(token.Length - 4) : "***";
        }

        /// <summary>
        /// Returns false when there is no context or session, or when a token is present but the
        /// session was just created, which is treated as an expired session. It also returns false
        /// when no license is reserved for the current module and token. A null access_token falls
        /// back to the current user's token, and a token that is still null skips the new-session
        /// test. Only a passing check updates the access time.
        /// </summary>
        public static bool ValidateSession(HttpContext context, string access_token = null)
        {
            access_token = access_token ?? NorbetraUser.CurrentUser.GetAccessToken();

            MTLogger.Log("License - ValidateSession: Token: " + MaskToken(access_token));

            if (context == null || context.Session == null || (access_token != null && context.Session.IsNewSession))
            {
                string message = String.Empty;
                if (context == null)
                {
                    message = "Session is invalid - context is null";
                }
                else if (context.Session == null)
                {
                    message = "Session is invalid - context session is null";
                }

                // Only in MET/CAL mode is the license released on a failed session test; other
                // modes release nothing here.
                if (ApplicationMode.CurrentOrMetCal == ModuleType.METCal)
                {
                    MTLogger.Log("MET/CAL timeout: " + message + " - Releasing MET/CAL license (Token: " + MaskToken(access_token) + ")");
                    Licensing.ReleaseLicense(ApplicationMode.CurrentOrMetCal, access_token, false, false);
                }

                // A new-session failure leaves message empty, so only the null-context and
                // null-session cases log a reason here.
                if (!String.IsNullOrWhiteSpace(message))
                    MTLogger.Log(message);

                // Usage info is recorded for every failure of the session test, whatever the mode.
                LicenseUsageHistoryHelper.UpdateLicenseUsageInfo("ValidateSession - Session expired");

                return false;
            }
            else if (!Licensing.IsLicenseReserved(ApplicationMode.CurrentOrMetCal, access_token))
            {
                // Reached when the context and session pass the first test but IsLicenseReserved
                // reports nothing reserved for this module and token.
                MTLogger.Log(String.Format("License NOT reserved - (Type: {0} Token: {1}", ApplicationMode.CurrentOrMetCal, MaskToken(access_token)));
                LicenseUsageHistoryHelper.UpdateLicenseUsageInfo("ValidateSession - License already released");

                return false;
            }

            // Access time is refreshed only for a non-blank token, so a passing check with no
            // token updates nothing.
            if (!String.IsNullOrWhiteSpace(access_token))
                Licensing.UpdateAccessTime(ApplicationMode.CurrentOrMetCal, access_token);

            return true;
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public void BootUser(ModuleType module, string securityToken)
        {
            // A comma-joined token such as 'tokA,tokB' is cut to its first part, 'tokA', so only
            // that one token is released per call.
            if (securityToken.Contains(","))
                securityToken = securityToken.Split(',').FirstOrDefault();

            Licensing.ReleaseLicense(module, securityToken, false, true);
        }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public void BootMobileUser(ModuleType module, string securityToken)
        {
            if (securityToken.Contains(","))
                securityToken = securityToken.Split(',').FirstOrDefault();

            // Differs from BootUser only in passing true as the third argument of ReleaseLicense.
            Licensing.ReleaseLicense(module, securityToken, true, true);
        }

        [HttpPost]
        [AllowedModes(ModuleType.ALL)]
        [ValidateAntiForgeryToken]
        public JsonResult ValidateSession(string access_token = null)
        {
            // Check for the existence of a license
            string message = L.__("LOG_SESSION_EXPIRED_MESSAGE");

            // Delegates to the static check with the live HttpContext. The localized
            // expired-session message is sent only on failure, and an empty message on success.
            bool license = ValidateSession(System.Web.HttpContext.Current, access_token);

            if (!license)
                return Json(new SimpleAjaxResult(false, message), JsonRequestBehavior.AllowGet);
            else
                return Json(new SimpleAjaxResult(true, String.Empty), JsonRequestBehavior.AllowGet);
        }

        public ActionResult ShowGeneratedRequest(string id)
        {
            // Reads back the text GenerateRequest stored under 'request_' plus the code it
            // returned; an unknown id or a new session yields null.
            base.ViewData["request"] = Session["request_" + id];
            base.ViewData["email"] = Config.GetSetting("RegistrationEmail", "<MISSING>");
            return View();
        }

        public ActionResult GenerateRequest(string CompanyName, string MailingAddress, string Zip, string Country, 
                                            string ContactName, string Telephone, string ProductCodes, string GoldNumber = "")
        {
            string metteamVersion = Remote.GetApiVersion();

            using (CymeToDataContext context = new CymeToDataContext())
            {
                // Writes the submitted contact details onto the server record before building the
                // request. GoldNumber is kept in cExportAction and the product codes in
                // mProductCodes.
                Server server = Models.Server.Retrieve();
                server.cCompanyName = CompanyName;
                server.cMailingAddress = MailingAddress;
                server.cZip = Zip;
                server.cCountry = Country;
                server.cContactName = ContactName;
                server.cTelephone = Telephone;
                server.cExportAction = GoldNumber;
                server.mProductCodes = ProductCodes;
                server.Update();

                // Builds one 'Label: value' line per field, e.g. 'Zip: 12345', and passes the
                // whole block to the request generator as the user-information text.
                StringBuilder userInfo = new StringBuilder();
                userInfo.Append("Company: ");
                userInfo.AppendLine(CompanyName);
                userInfo.Append("MailingAddress: ");
                userInfo.AppendLine(MailingAddress);
                userInfo.Append("Zip: ");
                userInfo.AppendLine(Zip);
                userInfo.Append("Country: ");
                userInfo.AppendLine(Country);
                userInfo.Append("Contact: ");
                userInfo.AppendLine(ContactName);
                userInfo.Append("Telephone: ");
                userInfo.AppendLine(Telephone);
                userInfo.Append("GoldNumber: ");
                userInfo.AppendLine(GoldNumber);

                string request = Licensing.GenerateLicenseRequest(ProductCodes, userInfo.ToString(), metteamVersion);

                // Turns real CR and LF characters into the two-character sequences \r and \n, so
                // the stored request holds no line breaks.
                request = request.Replace("\r", "\\r").Replace("\n", "\\n");

                // The request is not returned directly. It is parked in session under a fresh GUID
                // and the client receives only that code, which ShowGeneratedRequest uses later to
                // fetch it within the same session.
                string reqID = Guid.NewGuid().ToString();

                Session["request_" + reqID] = request;

                return Json(new { success = true, code = reqID });
            }
        }

        public ActionResult CheckChargeableReset()
        {
            // Reports the chargeable-release check as validLicense; success is always true.
            bool valid = Licensing.CheckForChargeableRelease();

            return Json(new { success = true, validLicense = valid });
        }

        public ActionResult Register()
        {
            using (CymeToDataContext context = new CymeToDataContext())
            {
                // Picks the first server record that is active and not deleted; the view receives
                // null when none matches.
                Server server = context.Servers.Where(s => s.lActive != 0 && s.lDeleted == 0).FirstOrDefault();
                base.ViewData["Server"] = server;
                return View();
            }
        }

        public ActionResult Import() { return View(); }

        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult Import(string LicenseData)
        {
            try
            {
                if (String.IsNullOrWhiteSpace(LicenseData))
                    return Json(new SimpleAjaxResult(false, L.__("INVALID_LICENSE_DATA")));

                List<NorbetraLicense> lics = new List<NorbetraLicense>();

                using (StringReader sr = new StringReader(LicenseData))
                {
                    // Each DeserializeLicense call consumes one license from the shared reader, so
                    // several licenses pasted together are read in turn until the text runs out. A
                    // single unreadable entry or version mismatch rejects the whole import before
                    // anything is saved.
                    while (sr.Peek() != -1)
                    {
                        NorbetraLicense newLicense = Licensing.DeserializeLicense(sr);
                        if (newLicense == null)
                        {
                            return Json(new SimpleAjaxResult(false, L.__("INVALID_LICENSE_DATA")));
                        }

                        // Only the major and minor versions must match the running assembly. For
                        // example, a 5.1.3 license is accepted by a 5.1.0 build but refused by
                        // 5.2.0. A malformed version string throws and is reported by the catch
                        // below.
                        Version licenseVersion = Version.Parse(newLicense.METTEAMVersion);
                        Version appVersion = Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version;

                        string lic = String.Format("{0}.{1}", licenseVersion.Major, licenseVersion.Minor);
                        string app = String.Format("{0}.{1}", appVersion.Major, appVersion.Minor);

                        if (lic.CompareTo(app) != 0)
                            return Json(new SimpleAjaxResult(false, L.__("INVALID_LICENSE_DATA_VERSION")));

                        lics.Add(newLicense);
                    }
                }

                // Sorting uses NorbetraLicense's own ordering, which sets the order in which the
                // licenses are validated and saved below.
                lics.Sort();

                foreach (NorbetraLicense lic in lics)
                {
                    // ValidateLicense may expire installed licenses or throw. A throw stops the
                    // loop and is reported by the catch, while licenses saved earlier in the loop
                    // stay saved.
                    ValidateLicense(lic);
                    lic.Save();
                }

                string error = string.Empty;
                // Reloads licenses after saving. A reported error makes the action fail even
                // though the new licenses were already saved.
                Licensing.refreshLicenses(ref error);

                if (!String.IsNullOrWhiteSpace(error))
                {
                    return Json(new SimpleAjaxResult(false, error));
                }

                return Json(new { success = true });
            }
            catch (Exception Ex)
            {
                // Any exception, including a module rule broken in ValidateLicense, reaches the
                // client as its message with success false.
                return Json(new SimpleAjaxResult(false, Ex.Message));
            }
        }

        /// <summary>
        /// Call this method after an installed license changes and you want to update 
        /// an existing "in use" license's logged into facility to mirror the new facility 
        /// of the new license.
        /// </summary>
        [HttpPost]
        [ValidateAntiForgeryToken]
        public ActionResult UpdateReservedLicenseFacility(Guid facilityUID)
        {
            MTLogger.Log("UpdateReservedLicenseFacility()", LogMessageVerbosity.Verbose);
            MTLogger.Log(String.Format("  Facility: {0}", facilityUID));

            Licensing.UpdateLicenseFacility(facilityUID);

            return Json(new { success = true });
        }

        /// <summary>
        /// Enforces which module combinations may be installed, working from the first installed
        /// license that is ALL or Express and not expired; an Expiration of DateTime.MinValue means
        /// it never expires. Expiring is done by setting Expiration to yesterday, which fails the
        /// Expiration &gt;= DateTime.Today test used here and counts as expired in ListData.
        /// </summary>
        private void ValidateLicense(NorbetraLicense lic)
        {
            string workstationName = String.Empty;

            string metteam = Licensing.GetModuleTypeDisplayValue(ModuleType.METTeam);
            string express = Licensing.GetModuleTypeDisplayValue(ModuleType.METTeamExpress);
            string newModule = Licensing.GetModuleTypeDisplayValue(lic.Module);

            NorbetraLicense metteamExpress =
                Licensing.GetInstalledLicenses(ref workstationName)
                         .Where(l => (l.Module == ModuleType.ALL || l.Module == ModuleType.METTeamExpress) &&
                                    (l.Expiration == DateTime.MinValue || l.Expiration >= DateTime.Today))
                         .FirstOrDefault();

            if (lic.Module == ModuleType.METTeamExpress)
            {
                // Expire all installed licenses 
                foreach (NorbetraLicense installedLic in Licensing.GetInstalledLicenses(ref workstationName))
                {
                    // Installing Express expires every installed license except MET/CAL ones, and
                    // that includes an ALL license.
                    if (installedLic.Module == ModuleType.METCal)
                        continue;

                    installedLic.Expiration = DateTime.Today.AddDays(-1);
                    installedLic.Save();
                }
            }
            else if (lic.Module == ModuleType.METTeam)
            {
                // Expire MET/TEAM Express
                if (metteamExpress != null && metteamExpress.Module == ModuleType.METTeamExpress)
                {
                    // Installing MET/TEAM expires only a standalone Express license; an ALL
                    // license found by the query is left as it is.
                    metteamExpress.Expiration = DateTime.Today.AddDays(-1);
                    metteamExpress.Save();
                }
            }
            else if (lic.Module == ModuleType.METTeamCustomerPortal) 
            {
                // The customer portal is accepted only when the license found above is an ALL
                // license; a standalone Express license, or none, throws.
                if (metteamExpress == null || (metteamExpress.Module != ModuleType.ALL))
                    throw new Exception(newModule + " " + String.Format(L.__("THIS_MODULE_CANNOT_BE_REGISTERED_IN"), express));
            }
            else
            {
                // Every other module needs only some unexpired ALL or Express license to be
                // present.
                if (metteamExpress == null)
                    throw new Exception(String.Format(L.__("YOU_MUST_REGISTER_A_LICENSE_BEFORE"), metteam, express, newModule));
            }
        }

        public ActionResult Find() { return View(); }

        public ActionResult LoggedInUsers(bool isAdminLogin = false)
        {
            base.ViewData["AvailableLicenseManager"] = isAdminLogin;
            return View();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult LoggedInUserList(int recordStart = 0, int recordCount = 25,
                                     string filterColumn = "", string filterValue = "",
                                     string sortColumn = "", string sortDirection = "",
                                     bool includeInactive = false, bool isAdminLogin = false)
        {
            // Takes rows from the first table of the returned DataSet. Each column is read with a
            // direct cast, so a DBNull value in any of them throws.
            var userList = Licensing.GetLoggedInUsers();
            var usersRows = userList.Tables[0].Rows;
            var users = new List<object>();

            foreach(DataRow user in usersRows) 
            {
                // Times use a 24-hour hour without a leading zero, e.g. 9:05:07. The security
                // token is filled in only for an administrator or when isAdminLogin is set;
                // otherwise it is an empty string.
                var u = new
                {
                    cUsername = (string)user["cUsername"],
                    cType = (string)user["cType"],
                    tSignIn = ((DateTime)user["tSignIn"]).ToString("MM/dd/yyyy H:mm:ss"),
                    tLastActivity = ((DateTime)user["tLastActivity"]).ToString("MM/dd/yyyy H:mm:ss"),
                    cSecurityToken = NorbetraUser.CurrentUser.IsAdministrator || isAdminLogin ? (string)user["cSecurityToken"] : "",
                    nAssignedFacility = (string)user["nAssignedFacility"],
                    cWorkstationName = (string)user["cWorkstationName"],
                    nCount = (int)user["nCount"],
                    nUid = (Guid)user["nUid"]
                };

                users.Add(u);
            }

            // total counts every row returned, so it always equals the length of results.
            var fresults = new
            {
                total = users.Count(), 
                results = users
            };

            string strOrgData = JsonConvert.SerializeObject(fresults, new ExtJsonDateConverter());
            return Content(strOrgData, "application/json");
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult ListData(int recordStart = 0, int recordCount = 25,
                                     string filterColumn = "", string filterValue = "",
                                     string sortColumn = "", string sortDirection = "",
                                     bool includeInactive = false)
        {
            string workstationName = String.Empty;
            // Copied into a list so it can be sorted by NorbetraLicense's own ordering before
            // display.
            List<NorbetraLicense> installedLicenses = new List<NorbetraLicense>(Licensing.GetInstalledLicenses(ref workstationName));

            installedLicenses.Sort();

            var licenseList = new List<object>();
            foreach (NorbetraLicense l in installedLicenses)
            {
                // A license is flagged expired when its expiry date has passed, or when its added
                // date lies more than a day past the current UTC time. When LicenseAdded is unset
                // (MinValue), DatabaseAddedDate is checked instead.
                bool lic = l.Expiration < DateTime.Today ||
                           l.LicenseAdded.Date > DateTime.UtcNow.AddDays(1.0D) ||
                           (l.LicenseAdded.Equals(DateTime.MinValue)
                            ? l.DatabaseAddedDate.Date > DateTime.UtcNow.AddDays(1.0D)
                            : false);

                // A license with no expiry is never flagged, even with a future added date. For
                // example, Expiration unset and LicenseAdded a week ahead gives nExpired false.
                if (l.Expiration == DateTime.MinValue)
                    lic = false;

                string module = Licensing.GetModuleTypeDisplayValue(l.Module);
                int users = l.MaxUsers;
                // No expiry is sent as a null nExpiration rather than as DateTime.MinValue.
                DateTime? expiration = l.Expiration == DateTime.MinValue ? (DateTime?)null : l.Expiration;

                var ll = new
                {
                    nModule = module,
                    nUsers = users,
                    nExpiration = expiration,
                    nExpired = lic
                };

                licenseList.Add(ll);
            }

            var fresults = new
            {
                total = installedLicenses.Count,
                results = licenseList
            };

            string strOrgData = JsonConvert.SerializeObject(fresults, new ExtJsonDateConverter());
            return Content(strOrgData, "application/json");
        }
    }
}

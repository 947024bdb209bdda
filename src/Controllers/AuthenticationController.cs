/*
 * Signs users in and out of the web application in four ways: by forms log-on against hashed
 * passwords in the Users table, by the Windows identity, through a Saml2 identity provider via
 * Sustainsys commands, or by binding to a directory. A GET to LogOn stores remote-workstation
 * parameters under the session ID in RemoteSessionHelper, then renders the log-on view through
 * LogOnCompletion or redirects to the identity provider. The view's POST to the other LogOn
 * overload reads those parameters back into Session and TempData. It then checks versions,
 * password, license and security groups, and reserves a license. Session keys such as remote,
 * workstation, user and auth_token, plus the remote and fingerprint cookies, carry state between
 * requests. LogOff releases the reserved license; under Saml2 it goes through the identity
 * provider's logout and comes back to LogOff a second time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using System.Web.Helpers;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.SessionState;
using Fluke.Calibration.Logger;
using bravator.Helpers;
using bravator.Json;
using bravator.Models;
using GuidHelper;
using Sustainsys.Saml2.Configuration;
using Sustainsys.Saml2.HttpModule;
using Sustainsys.Saml2.WebSso;

namespace bravator.Controllers
{
    #region 3.4.0.X Authentication Controller

    /// <summary>
    /// The three module types are listed here; ModuleType.METCal is not among them, even though a
    /// remote session in the POST LogOn reserves a METCal license.
    /// </summary>
    [AllowedModes(ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METTeamCustomerPortal)]
    public class AuthenticationController : Controller
    {
        /// <summary>
        /// Saml2 options are read once per controller instance. If loading throws, the exception is
        /// only logged and the field stays null. Metadata, Acs, LogOff and RedirectToSamlLogin pass
        /// it to the Sustainsys commands.
        /// </summary>
        private readonly IOptions _options;

        public static string SessionCookieName = "ASP.NET_SessionId";
        /// <summary>
        /// This is a prefix only. LogOn appends ApplicationMode.Current, so each module type gets
        /// its own fingerprint cookie and Session key.
        /// </summary>
        public static string FingerprintCookieName = "Fingerprint_";
        /// <summary>
        /// Holds the string form of Session["remote"]. Because that value is a bool, the cookie
        /// reads "True", which is exactly what the Saml2 branch of LogOn compares against.
        /// </summary>
        public static string RemoteCookieName = "remote";
        /// <summary>
        /// These three cookies come from the client. The POST LogOn copies each one that is present
        /// into Session under the same name.
        /// </summary>
        public static string TimeZoneOffsetCookieName = "timezoneoffset";
        public static string TimeZoneOffsetBaseCookieName = "timezoneoffsetbase";
        public static string TimeZoneOffsetDstCookieName = "timezoneoffsetdst";
      
        public AuthenticationController()
        {
            // A configuration failure here is only logged, so the controller is still built. The
            // non-Saml2 path of GET LogOn returns through LogOnCompletion before _options is ever
            // used.
            try
            {
                _options = Sustainsys.Saml2.Configuration.Options.FromConfiguration;
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
            }
        }

        #region LogOn/LogOff

        /// <summary>
        /// Entry point for the log-on page. When source is exactly "METCAL" (a case-sensitive
        /// match), the request carries a workstation name, a facility GUID and optionally encrypted
        /// credentials, all registered against the session ID for the later POST. Without Saml2 the
        /// view is rendered directly. With Saml2, a user already signed in by the identity provider
        /// gets a prefilled view, and everyone else is redirected to sign in.
        /// </summary>
        public ActionResult LogOn(string source = "", string workstationName = "", string auth = "",
            string facilityUID = "")
        {
            string session = Session.SessionID;

            MTLogger.Log("LogOn() - Session: " + session + " Source: " + source);

            // Check for METCAL login info.
            if (source.Equals("METCAL"))
            {
                MTLogger.Log("  MET/CAL Workstation: " + workstationName + " Facility: " + facilityUID +
                             " Credentials supplied: " + !string.IsNullOrWhiteSpace(auth), LogMessageVerbosity.Info);

                var parameters = new Dictionary<string, object>();

                if (!string.IsNullOrWhiteSpace(auth))
                {
                    MTLogger.Log("Decrypting credentials...");

                    // Base64-decode the passed credentials parameter.
                    auth = Encoding.UTF8.GetString(Convert.FromBase64String(auth));

                    // After Base64 decoding, auth holds encrypted text; decrypting it with this
                    // key gives "userName|secret". This reverses the auth field returned by the
                    // POST LogOn, which is built as Encrypt, then Base64, then URL-encoding.
                    var authCredentials = Encryption.Decrypt(auth, "metteamAuthentication");
                    var pair = authCredentials.Split('|');
                    // Only a split into exactly two parts is used. A value with no '|', or with a
                    // '|' inside the secret, gives a different count, so the credentials are
                    // ignored while the remote parameters are still registered.
                    if (pair.Length == 2)
                    {
                        // TempData lets the rendered view prefill the fields. The same pair also
                        // goes into the parameters stored for the session, so the POST can restore
                        // them.
                        TempData["userName"] = pair[0];
                        TempData["password"] = pair[1];

                        parameters.Add("userName", pair[0]);
                        parameters.Add("password", pair[1]);
                    }
                }

                // Make sure a valid Guid is specified...
                Guid test;
                // A facility value that is not a GUID is stored as an empty string rather than
                // rejected; for example, "abc" becomes "".
                if (!Guid.TryParse(facilityUID, out test))
                {
                    facilityUID = string.Empty;
                }

                MTLogger.Log("Marking session " + session + " as a remote session...");

                // Add the session ID to the remote sessions list...
                parameters.Add("remote", true);
                parameters.Add("workstation", workstationName);
                parameters.Add("facilityUID", facilityUID);

                // The values are keyed by the ASP.NET session ID. The POST LogOn and
                // LogOnCompletion look up the same ID, so a different session ID on the later
                // request loses these values.
                RemoteSessionHelper.AddSession(session, parameters);

                MTLogger.Log("Setting Session parameters...");

                // These are also written directly to Session, because VerifyLicensing and the POST
                // LogOn read Session["workstation"].
                Session["workstation"] = workstationName;
                Session["facilityUID"] = facilityUID;

                // TempData carries the flag into the next request. Session keeps it for the POST
                // LogOn, which tests Session["remote"].
                TempData["remote"] = true;
                Session["remote"] = true;
            }

            // The cookie is written only when it is absent, so its first value stays. The Saml2
            // branch below reads it back to set the remote flag again.
            if (Session["remote"] != null && Request.Cookies[RemoteCookieName] == null)
            {
                Response.Cookies.Add(new HttpCookie(RemoteCookieName, Session["remote"].ToString()));
            }

            // Non-Saml2 modes (forms or Windows) stop here and render the view.
            if (!AuthenticationHelper.UseSaml2Authentication())
            {
                return LogOnCompletion();
            }

            // A WindowsIdentity is excluded, so only some other authenticated identity counts as a
            // Saml2 sign-in.
            if (User.Identity.IsAuthenticated && !(User.Identity is WindowsIdentity))
            {
                MTLogger.Log(
                    "Saml2 LogOn() - User is authenticated with Saml2. Retrieving identity info from Saml2 claim attributes...");

                // Throws ConfigurationErrorsException when the configured claim is missing or no
                // active user has that name, so the view is never rendered for an unknown account.
                var userName = GetSamlLoginUserName();

                MTLogger.Log("Saml2 LogOn() - Generating View...");

                // The cast holds because LogOnCompletion always ends by returning View().
                var view = (ViewResult) LogOnCompletion();

                // Windows authentication and Saml2 authentication are mutually exclusive. Saml2 authentication does not use
                // the password at all. For compatibility with the MVC client, we'll set the password to garbage...
                view.ViewData["userName"] = userName;
                // The POST LogOn never checks this placeholder. For a matching Saml2 claim it
                // replaces the model password with the stored hash before comparing.
                view.ViewData["password"] = "unused";
                view.TempData["userName"] = userName;
                view.TempData["password"] = "unused";

                // The cookie stores bool.ToString(), so the comparison is against "True"; any
                // other value leaves the remote flag unset.
                if (Request.Cookies[RemoteCookieName] != null && Request.Cookies[RemoteCookieName].Value == "True")
                {
                    Session["remote"] = true;
                    view.TempData["remote"] = true;
                }

                return view;
            }
            else
            {
                // The user is not signed in by the identity provider yet, so the Sustainsys
                // sign-in redirect is issued.
                return RedirectToSamlLogin();
            }
        }
      
        /// <summary>
        /// Serves this service provider's Saml2 metadata through the Sustainsys metadata command.
        /// Headers are applied before the result is converted. A command that reports it has
        /// handled the response itself is rejected with NotSupportedException, because this action
        /// must return an ActionResult.
        /// </summary>
        public ActionResult Metadata()
        {
            MTLogger.Log("Saml2 Metadata()", LogMessageVerbosity.Info);
            
            // The physical bin folder path is passed to ToHttpRequestData. The other Saml2 actions
            // pass it to ApplyCookies as well.
            var path = System.Web.HttpContext.Current.Request.MapPath("~/bin");
            MTLogger.Log($"path: {path}");
            var commandResult = CommandFactory.GetCommand(CommandFactory.MetadataCommand)
                .Run(Request.ToHttpRequestData(path), _options);
            commandResult.ApplyHeaders(Response);
            if (commandResult.HandledResult)
            {
                var exceptionMessage = "Saml2 Metadata() - The controller doesn't support setting CommandResult.HandledResult.";
                MTLogger.Log(exceptionMessage, LogMessageVerbosity.Error);
                throw new NotSupportedException(exceptionMessage);
            }
            
            return commandResult.ToActionResult();
        }
      
        /// <summary>
        /// Runs the Sustainsys Acs command on the identity provider's response. The HandledResult
        /// check comes first, then the session sign-in, then the cookies, and only after that is
        /// the command result turned into the action result.
        /// </summary>
        public ActionResult Acs()
        {
            MTLogger.Log("Saml2 Acs()", LogMessageVerbosity.Info);
            
            var path = System.Web.HttpContext.Current.Request.MapPath("~/bin");
            MTLogger.Log($"path: {path}");
            var commandResult =
                CommandFactory.GetCommand(CommandFactory.AcsCommand).Run(Request.ToHttpRequestData(path), _options);
            if (commandResult.HandledResult)
            {
                var exceptionMessage = "Saml2 Acs() - The controller doesn't support setting CommandResult.HandledResult.";
                MTLogger.Log(exceptionMessage, LogMessageVerbosity.Error);
                throw new NotSupportedException(exceptionMessage);
            }

            // The principal from the Saml2 response is signed into, or out of, the session
            // authentication module. This is what LogOn later sees as an authenticated non-Windows
            // identity.
            commandResult.SignInOrOutSessionAuthenticationModule();

            // Whether SameSite=None is emitted is decided per request from the user agent by the
            // configured notification.
            commandResult.ApplyCookies(Response,
                _options.Notifications.EmitSameSiteNone(Request.UserAgent), path);

            return commandResult.ToActionResult();
        }

        /// <summary>
        /// Second-pass target of the Saml2 LogOff for non-portal modes; it only logs and renders
        /// its view.
        /// </summary>
        public ActionResult LogOffRedirect()
        {
            MTLogger.Log("LogOffRedirect - Session: " + Session.SessionID);
            return View();
        }

        /// <summary>
        /// Portal counterpart of LogOffRedirect, chosen by LogOff when the mode is
        /// METTeamCustomerPortal.
        /// </summary>
        public ActionResult LogOffRedirectCP()
        {
            MTLogger.Log("LogOffRedirectCP - Session: " + Session.SessionID);
            return View();
        }

        #endregion

        #region Validation

        /// <summary>
        /// Turns the hex string sent by the client into the plain password. The hex is converted to
        /// bytes by HexStringToBytes, decrypted with RSA using PKCS#1 v1.5 padding (the false
        /// argument) and the key from Encryption.GetCryptoProvider, then decoded as ASCII. Any
        /// failure, such as bad hex or a key mismatch, is replaced by an exception carrying the
        /// localized INVALID_PASSWORD_FORMAT_MSG, so callers never see the cause.
        /// </summary>
        internal string DecryptPassword(string password)
        {
            using (RSACryptoServiceProvider provider = Encryption.GetCryptoProvider())
            {
                try
                {
                    byte[] decryptedData = HexStringToBytes(password);
                    byte[] decodedPassword = provider.Decrypt(decryptedData, false);
                    // Leading and trailing whitespace is removed; for example, decoded text "
                    // secret\n" becomes "secret".
                    return (" " + Encoding.ASCII.GetString(decodedPassword)).Trim();
                }
                catch
                {
                    throw new Exception(L.__("INVALID_PASSWORD_FORMAT_MSG"));
                }
            }
        }

        /// <summary>
        /// Checks a user name and an RSA-encrypted password without signing in, and returns the
        /// user GUID on success. Both arguments arrive URL-encoded. The password is decrypted,
        /// hashed with the user's GUID and compared with the stored value. Every failure, including
        /// an unknown user or an undecryptable password, comes back as success=false with the
        /// exception message.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult ValidateUserNameAndPassword(string userName, string password)
        {
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(password))
            {
                return Json(new SimpleAjaxResult(false, L.__("INVALID_USER_NAME_OR_PASSWORD_MSG")));
            }

            try
            {
                using (CymeToDataContext edc = new CymeToDataContext())
                {

                    // UrlDecode runs inside the query expression, and only active, not deleted
                    // accounts are considered.
                    User selectedUser = edc.Users.FirstOrDefault(p =>
                        p.cUsername == HttpUtility.UrlDecode(userName) && p.lActive != 0 && p.lDeleted == 0);

                    if (selectedUser == null)
                        throw new Exception(L.__("INVALID_USER_NAME_OR_PASSWORD_MSG"));

                    string decryptedPass = DecryptPassword(HttpUtility.UrlDecode(password));
                    // The stored hash depends on the user's GUID, so the same password hashes
                    // differently for different users. The account therefore has to be found
                    // before the password can be checked.
                    decryptedPass = Models.User.HashPassword(decryptedPass, selectedUser.nUserUID);

                    if (decryptedPass != selectedUser.cPassword)
                        throw new Exception(L.__("INVALID_USER_NAME_OR_PASSWORD_MSG"));


                    return Json(new
                    {
                        success = true,
                        GuidUserUid = selectedUser.nUserUID
                    });
                }
            }
            catch (Exception ex)
            {
                return Json(new
                {
                    success = false,
                    message = ex.Message
                });
            }
        }

        /// <summary>
        /// Both passwords arrive RSA-encrypted in hex and, unlike in ValidateUserNameAndPassword,
        /// are not URL-decoded. The new password is decrypted before the current one is verified.
        /// An undecryptable new password therefore fails with the format message even when the
        /// current password is wrong.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult ChangePassword(string UserName, string CurrentPassword, string NewPassword)
        {
            try
            {
                using (CymeToDataContext edc = new CymeToDataContext())
                {
                    User selectedUser = edc.Users.FirstOrDefault(p =>
                        p.cUsername == UserName && p.lActive != 0 && p.lDeleted == 0);

                    if (selectedUser == null)
                        throw new Exception(L.__("INVALID_LOGIN_INFORMATION_MSG"));

                    string decryptedCurrentPass = DecryptPassword(CurrentPassword);
                    string decryptedNewPass = DecryptPassword(NewPassword);

                    decryptedCurrentPass = Models.User.HashPassword(decryptedCurrentPass, selectedUser.nUserUID);
                    decryptedNewPass = Models.User.HashPassword(decryptedNewPass, selectedUser.nUserUID);

                    if (decryptedCurrentPass != selectedUser.cPassword)
                        throw new Exception(L.__("INVALID_LOGIN_INFORMATION_MSG"));

                    // Only the HashPassword form is written, whatever form the old stored value
                    // had.
                    selectedUser.cPassword = decryptedNewPass;
                    selectedUser.Update();

                    return Json(new
                    {
                        success = true,
                    });
                }
            }
            catch (Exception ex)
            {
                return Json(new
                {
                    success = false,
                    message = ex.Message
                });
            }

        }

        /// <summary>
        /// Lets the client preview license messages. A message value from 1 to 6 is cast straight
        /// to a CheckLicenseResult, a value above 6 forces the license-reset text, and 0 runs the
        /// real check. An empty user name passes a null user, which turns off the register and
        /// logged-users buttons in VerifyLicensing.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult TestMessage(ModuleType licenseType, string username, int message = 0)
        {
            using (CymeToDataContext edc = new CymeToDataContext())
            {
                var user = string.IsNullOrWhiteSpace(username) ? null : edc.Users.FirstOrDefault(p => p.cUsername == username && p.lActive != 0 && p.lDeleted == 0);
                return Json(VerifyLicensing(licenseType, user, message));
            }
        }

        /// <summary>
        /// Validates the posted log-on form and, on success, reserves a license and returns JSON
        /// with an access token. The steps run in this order: fingerprint cookie, model state,
        /// remote-session values, remote and mobile checks, workstation, time-zone cookies,
        /// database and application version match. After that, portal mode goes to DoPortalLogin
        /// and every other mode goes through the password chain below. Each failure returns JSON
        /// with success=false and a localized message instead of a view.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public ActionResult LogOn(LogOnModel model, string returnUrl = "")
        {
            var session = Session.SessionID;
            
            MTLogger.Log($"LogOn (Validate) -  Session: {session} User: {model?.UserName ?? string.Empty} Remote (Temp): [{TempData["remote"]}] Remote (Session): [{Session["remote"]}] Workstation: {TempData["workstation"]}");

            var sessionManager = new SessionIDManager();
            // CreateSessionID makes a fresh random ID without changing the current session. The ID
            // is used only as the fingerprint value kept in Session and in the matching cookie.
            string oldSessionId = sessionManager.CreateSessionID(System.Web.HttpContext.Current);

            Session[$"{FingerprintCookieName}{ApplicationMode.Current}"] = oldSessionId;
            // IsSecure is compared with -1 after conversion. A missing value converts to 0, so in
            // that case the cookie is not marked Secure.
            bool isSecure = Convert.ToInt32(Session["IsSecure"]) == -1;

            HttpCookie cookie = new HttpCookie($"{FingerprintCookieName}{ApplicationMode.Current}")
            {
                Secure = isSecure,
                HttpOnly = true
            };

            cookie.Value = oldSessionId;
            // The fingerprint is written before the model state check, so every POST, even an
            // invalid one, replaces it.
            Response.Cookies.Add(cookie);
            
            if (!ModelState.IsValid)
            {
                MTLogger.Log("LogOn (Validate): Invalid model state");
                return Json(new { success = false, message = "INVALID MODELSTATE" });
            }
            
            MTLogger.Log("LogOn (Validate) - Checking if session " + session + " is a remote session...");

            // Check if the session is a remote session (MET/CAL)
            var sessionValues = RemoteSessionHelper.GetSessionValues(session);
            // Values stored by the GET LogOn for this session ID override any earlier Session
            // entries of the same name. These are workstation, facilityUID, remote, and possibly
            // userName and password.
            if (sessionValues != null)
            {
                // Copy all FormsCollection values...
                foreach (var item in sessionValues)
                {
                    MTLogger.Log($"LogOn (Validate) - Setting TempData and Session '{item.Key}' to '{(item.Key == "password" ? "***" : item.Value)}'...");
                    TempData[item.Key] = item.Value;
                    Session[item.Key] = item.Value;
                }
            }

            // ApplicationMode.Current decides the license type unless the session turns out to be
            // remote.
            var licenseType = ApplicationMode.Current;
            
            // Session["remote"] holds a boxed bool, stored either by the GET LogOn or by the copy
            // above.
            if (Session["remote"] != null && (bool) Session["remote"] == true)
            {
                MTLogger.Log("LogOn (Validate): remote session - Session: " + session);

                // On a mobile instance, a remote log-in is refused unless the zxtid key is present
                // in appSettings; the key's value is never read.
                if (NorbetraUser.CurrentUser.IsMobileInstance())
                {
                    // Check for the zxtid parameter in the MET/CAL command...
                    if (!WebConfigurationManager.AppSettings.AllKeys.Contains("zxtid"))
                    {
                        return Json(new { success = false, message = L.__("NOT_AUTHORIZED_TO_USE_METCAL_MSG") });
                    }
                }
                
                MTLogger.Log("LogOn (Validate): MET/CAL session detected - Session: " + session);

                // A remote session reserves a METCal license instead of one of the application
                // mode's own type.
                licenseType = ModuleType.METCal;
            }
            
            var workstationName = Session["workstation"] as string ?? string.Empty;
            // The workstation name is required only for METCal. For other types it may be empty,
            // and it is passed on to ReserveLicense as it is.
            if (!string.IsNullOrWhiteSpace(workstationName))
                MTLogger.Log("LogOn (Validate): Workstation: " + workstationName);
            else if (licenseType == ModuleType.METCal)
                return Json(new { success = false, message = L.__("WORKSTATION_NAME_MISSING_MSG") });

            MTLogger.Log("LogOn (Validate): Getting user account");
            // POST processing
            using (CymeToDataContext edc = new CymeToDataContext())
            {

                // An unknown user is not rejected yet. The version check and the portal branch run
                // first, and the portal branch looks the user up again itself.
                var selectedUser = edc.Users.FirstOrDefault(p =>
                        p.cUsername == model.UserName && p.lActive != 0 && p.lDeleted == 0);
                

                var nUserUid = selectedUser?.nUserUID;
                
                MTLogger.Log($"LogOn (Validate): User: {selectedUser?.cUsername} Id: {nUserUid}");

                // Each time-zone cookie the client sent is copied into Session. An absent cookie
                // leaves any earlier Session value in place.
                MTLogger.Log("LogOn (Validate): Setting time zone offsets...");

                // Set the device Time Zone offset...
                if (HttpContext.Request.Cookies.AllKeys.Contains(TimeZoneOffsetCookieName))
                    Session[TimeZoneOffsetCookieName] = HttpContext.Request.Cookies[TimeZoneOffsetCookieName].Value;
                if (HttpContext.Request.Cookies.AllKeys.Contains(TimeZoneOffsetBaseCookieName))
                    Session[TimeZoneOffsetBaseCookieName] = HttpContext.Request.Cookies[TimeZoneOffsetBaseCookieName].Value;
                if (HttpContext.Request.Cookies.AllKeys.Contains(TimeZoneOffsetDstCookieName))
                    Session[TimeZoneOffsetDstCookieName] = HttpContext.Request.Cookies[TimeZoneOffsetDstCookieName].Value;

                // The version check runs only when both versions are non-empty; otherwise log-on
                // continues without comparing.
                var dbVersion = Helper.GetDatabaseVersion();
                var appVersion = Helper.AppVersion;

                MTLogger.Log($"LogOn (Validate): DB: {dbVersion} App: {appVersion}");
                
                if (!string.IsNullOrWhiteSpace(appVersion) && !string.IsNullOrWhiteSpace(dbVersion))
                {
                    dbVersion = Regex.Replace(dbVersion, "[^0-9.]", string.Empty);

                    Version dbVer;
                    Version appVer;
                    if (Version.TryParse(dbVersion, out dbVer) && Version.TryParse(appVersion, out appVer))
                    {
                        if ((dbVer.Major != appVer.Major || dbVer.Minor != appVer.Minor) ||
                            (dbVer.Build != appVer.Build))
                        {
                            MTLogger.Log("LogOn (Validate): DB and App version mismatch");
                            return Json(new { success = false, message = L.__("LOGIN_DATABASE_MISMATCH") });
                        }

                    }
                    else {
                        // A version string that Version cannot parse is treated as a mismatch
                        // rather than skipped.
                        MTLogger.Log("LogOn (Validate): Unable to parse version info");
                        return Json(new { success = false, message = L.__("LOGIN_DATABASE_MISMATCH") });
                    }

                }
                

                // Portal mode leaves here. It skips the password chain and the security-group
                // check below and applies DoPortalLogin's own rules.
                if (licenseType == ModuleType.METTeamCustomerPortal)
                {
                    MTLogger.Log("LogOn (Validate): Performing Customer Portal login - Session: " + session);
                    return DoPortalLogin(model, returnUrl);
                }

                MTLogger.Log("LogOn (Validate): Validating credentials - Session: " + session);

                if (selectedUser != null)
                {
                    MTLogger.Log("LogOn (Validate): Checking password");
                    // Set when the stored value matched neither the plain comparison nor the
                    // HashPassword form. On a successful log-on the stored value is then rewritten
                    // to the HashPassword form kept in legacy_password_2.
                    bool upgradedToSha256 = false;

                    // Candidate hashes compared with the stored value below. They stay empty when
                    // the first comparison already matched.
                    var legacy_password = string.Empty;
                    var legacy_password_2 = string.Empty;
                    var legacy_password_3 = string.Empty;
                    // The stored hash stands for the password only where this program handed it on: to the Windows
                    // user on the log-on page (GetWindowsUserDetails) or to a Saml2 session below.
                    var passwordHandedOn = AuthenticationHelper.IsWindowsOrSaml2AuthEnabled() && string.Equals(
                        Request.ServerVariables["AUTH_USER"]?.Split('\\').Last(), selectedUser.cUsername, StringComparison.OrdinalIgnoreCase);

                    // Saml2 authentication mode: the identity provider authenticates the user, so the
                    // password can't be validated here. We need to bypass the password validation here for
                    // Saml2-mode sessions.
                    if (AuthenticationHelper.UseSaml2Authentication() && model != null &&
                        User.Identity.IsAuthenticated && !(User.Identity is WindowsIdentity) &&
                        string.Equals(GetSamlIdentityClaim().Value, selectedUser.cUsername, StringComparison.OrdinalIgnoreCase))
                    {
                        MTLogger.Log(
                            "LogOn (Validate): Bypassing MET/TEAM User account password validation for SAML2 session");

                        // Copying the stored hash into the model makes the first comparison
                        // succeed. passwordHandedOn is set too, because that comparison counts
                        // only when it is true.
                        model.Password = selectedUser.cPassword;
                        passwordHandedOn = true;
                    }

                    // attempt to login first by only decrypting the password
                    if (selectedUser.cPassword != model?.Password)
                    {
                        //decrypt password and re-hash it with GUID
                        legacy_password = Models.User.HashPassword(DecryptPassword(model?.Password),
                            selectedUser.nUserUID);

                        // legacy_password is the HashPassword form salted with the user's GUID. A
                        // match here ends the chain with upgradedToSha256 still false.
                        if (selectedUser.cPassword != legacy_password)
                        {
                            //user just logging in would have been hashed using 512 bit from earlier versions
                            //keep the SHA256 version to upgrade the stored password on a valid login
                            legacy_password_2 = legacy_password;
                            upgradedToSha256 = true;
                            // Second candidate: LegacyHashPassword of the decrypted password with
                            // the same GUID.
                            legacy_password = Models.User.LegacyHashPassword(DecryptPassword(model?.Password), selectedUser.nUserUID);

                            // When the stored value appears anywhere inside the legacy hash, the
                            // stored value itself becomes the candidate. This way a stored value
                            // shorter than the full legacy hash still matches.
                            if (legacy_password.Contains(selectedUser.cPassword))
                            {
                                legacy_password = selectedUser.cPassword;
                            }

                            // Attempt to login with decimal GUID in ID field of Sha512
                            decimal decimalGuid = UserHelper.GetDecimalUidFromGuid(selectedUser.nUserUID);

                            // Third candidate: HashPassword keyed by the decimal form of the GUID
                            // from UserHelper.GetDecimalUidFromGuid. upgradedToSha256 is already
                            // true on this path, so a match here also rewrites the stored value to
                            // the GUID-keyed form.
                            legacy_password_3 =
                                Models.User.HashPassword(DecryptPassword(model?.Password), decimalGuid);
                        }
                    }

                    // Four forms are accepted. The first is the stored hash itself, but only when
                    // it was handed on to this same Windows user or Saml2 identity. The others are
                    // the GUID-keyed hash, the legacy hash (or a stored value contained in it),
                    // and the decimal-GUID hash. For example, a value made with LegacyHashPassword
                    // fails the first two checks, matches through legacy_password, and gets
                    // upgradedToSha256 = true.
                    if ((passwordHandedOn && selectedUser.cPassword == model?.Password) ||
                        selectedUser.cPassword == legacy_password ||
                        legacy_password_3 == selectedUser.cPassword)
                    {
                        MTLogger.Log("LogOn (Validate): Password is valid");
                        NorbetraUser user = new NorbetraUser(selectedUser);
                        // Session["user"] is set before the licensing and group checks, so it
                        // stays set even when one of them rejects the log-on.
                        Session["user"] = user;

                        // VerifyLicensing reads Session["workstation"]. A failed result goes back
                        // to the client unchanged, with its message and button flags.
                        var licenseResult = VerifyLicensing(licenseType, selectedUser);
                        if (!licenseResult.success)
                        {
                            return Json(licenseResult);
                        }

                        // The log-on is rejected when the user has no active groups, or when the
                        // only group is the fixed GUID shown. A user in that group plus any other
                        // group passes.
                        if (!user.SecurityGroups.Any() ||
                            (user.SecurityGroups.Count == 1 &&
                             user.SecurityGroups[0].nSecurityGroupUID ==
                             new Guid("5AB56DF6-0231-4C7D-AE8D-C9FFD8D2999D")))
                        {
                            MTLogger.Log("LogOn (Validate): Logged in user doesn't belong to any valid user groups.");
                            return Json(new { success = false, message = L.__("ACCESS_DENIED_INVALID_SECURITY_GROUPS") });
                        }

                        // We should only be upgrading valid logins
                        if (upgradedToSha256)
                            selectedUser.cPassword = legacy_password_2;

                        // The last-login time and any password upgrade are saved before the
                        // license is reserved, so a failed reservation still leaves them updated.
                        selectedUser.tLastLogin = DateTime.UtcNow;
                        selectedUser.Update();

                        MTLogger.Log($"LogOn (Validate): Reserving {licenseType} license - Session: {session}");

                        var accessToken = user.GetAccessToken();
                        // The token from GetAccessToken identifies this reservation.
                        // ReleaseLicense later hands Session["auth_token"] back to
                        // Licensing.ReleaseLicense.
                        if (!Licensing.ReserveLicense(licenseType, accessToken, user.nUserUID, workstationName))
                        {
                            MTLogger.Log(
                                "LogOn (Validate) - Failed to reserve a license for this connection - Session: " +
                                session);
                            return Json(new { success = false, message = L.__("FAILED_TO_RESERVE_LICENSE_MSG") });
                        }

                        // A non-persistent forms cookie is set. model cannot be null here, since
                        // model.UserName was already read in the user query.
                        FormsAuthentication.SetAuthCookie(model?.UserName, false);

                        // isPortalUser is always false here; DoPortalLogin returns true for its
                        // log-ins. The auth field is what the GET LogOn accepts back: Encrypt of
                        // "userName|passwordHash" with the metteamAuthentication key, Base64 of
                        // its UTF-8 bytes, then URL-encoded. It is built from
                        // NorbetraUser.CurrentUser, not from the local user variable.
                        var result = new
                        {
                            success = true,
                            userName = selectedUser.cUsername,
                            userID = selectedUser.nUserUID,
                            access_token = accessToken,
                            activeFacility = user.GetActiveFacility().nFacilityUID,
                            licenseResult = licenseResult.licenseResult,
                            message = licenseResult.message,
                            button = licenseResult.button,
                            isAdmin = licenseResult.isAdmin,
                            isPortalUser = false,
                            auth = Encryption.UrlEncode(Convert.ToBase64String(Encoding.UTF8.GetBytes(Encryption.Encrypt(
                                NorbetraUser.CurrentUser.cUsername + "|" + NorbetraUser.CurrentUser.GetPasswordHash(),
                                "metteamAuthentication", "", "SHA1")))),
                            session_id = session
                        };

                        // Members of this one fixed group start the AutomatedImportChecker
                        // singleton with the current HTTP context on every successful log-on.
                        if (user.SecurityGroups.Any(x =>
                                x.nSecurityGroupUID == Guid.Parse("0C6709B1-1633-4759-B372-F6027AA561F3")))
                        {
                            //watchdog starter
                            AutomatedImportChecker.Instance.Start(System.Web.HttpContext.Current);
                        }

                        MTLogger.Log("LogOn (Validate) - Session: " + session + " Finished");

                        // The access token and the auth value are left out of this log line.
                        MTLogger.Log(
                            $"LogOn (Validate) - result: Success: {result.success} userName: {result.userName} userId: {result.userID} activeFacility: {result.activeFacility} licenseResult: {result.licenseResult} message: {result.message} button: {result.button} isAdmin: {result.isAdmin} isPortalUser: {result.isPortalUser} session_id: {result.session_id}");

                        return Json(result);
                    }

                    MTLogger.Log("LogOn (Validate) - The user name or password is incorrect - Session: " + session);

                    // The model error does not change the JSON returned below. The client only
                    // sees the generic invalid-name message, the same one an unknown user gets.
                    ModelState.AddModelError("",
                        L.__("THE_USER_NAME_OR_PASSWORD_PROVIDED_IS_INCORRECT_MSG"));
                }
                else
                {
                    MTLogger.Log("LogOn (Validate) - The user was not found in the database - Session: " + session);

                    ModelState.AddModelError("",
                        L.__("THE_USER_NAME_OR_PASSWORD_PROVIDED_IS_INCORRECT_MSG"));
                }

                // If we got this far, something failed
                MTLogger.Log("LogOn (Validate) - Session: " + session + " Failure");
                return Json(new { success = false, message = L.__("INVALID_USER_NAME_OR_PASSWORD_MSG") });
            }
        }

        /// <summary>
        /// Without Saml2, releases the license and signs out at once. With Saml2 there are two
        /// passes. While the identity provider session is active, it starts the Sustainsys logout
        /// with this action as the return location. On the pass where the user is no longer
        /// authenticated, it releases the license, clears forms and session state, and redirects to
        /// LogOffRedirect or, in portal mode, LogOffRedirectCP.
        /// </summary>
        public ActionResult LogOff()
        {
            MTLogger.Log("LogOff() - Session: " + Session.SessionID, LogMessageVerbosity.Info);

            if (!AuthenticationHelper.UseSaml2Authentication())
            {
                ReleaseLicense();

                return LogOffNonSaml();
            }

            if (User.Identity.IsAuthenticated && !(User.Identity is WindowsIdentity))
            {
                MTLogger.Log("Saml2 LogOff() - User is authenticated. Redirecting to Saml2 logoff...");

                var path = System.Web.HttpContext.Current.Request.MapPath("~/bin");
                MTLogger.Log($"path: {path}");
                
                var commandResult =
                    CommandFactory.GetCommand(CommandFactory.LogoutCommand)
                        .Run(Request.ToHttpRequestData(path), _options);
                if (commandResult.HandledResult)
                {
                    var exceptionMessage = "Saml2 LogOff() - The controller doesn't support setting CommandResult.HandledResult.";
                    MTLogger.Log(exceptionMessage, LogMessageVerbosity.Error);
                    throw new NotSupportedException(exceptionMessage);
                }

                // Signs the user out of the session authentication module, so the next pass
                // through LogOff sees an unauthenticated identity.
                commandResult.SignInOrOutSessionAuthenticationModule();

                commandResult.ApplyCookies(Response,
                    _options.Notifications.EmitSameSiteNone(Request.UserAgent), path);

                // Overriding Location after ApplyCookies sends the browser back to this action
                // instead of the target the command chose.
                commandResult.Location =
                    new Uri("/Authentication/LogOff", UriKind.RelativeOrAbsolute);
                
                return commandResult.ToActionResult();
            }

            ReleaseLicense();

            MTLogger.Log("Saml2 LogOff() - User has been unauthenticated. Redirecting to standard LogOff()...");

            // The cast holds because LogOffNonSaml always returns a RedirectToAction; only its
            // action and controller are replaced.
            var result = (RedirectToRouteResult) LogOffNonSaml();

            var action = ApplicationMode.Current == ModuleType.METTeamCustomerPortal
                ? "LogOffRedirectCP"
                : "LogOffRedirect";

            result.RouteValues["action"] = action;
            result.RouteValues["controller"] = "Authentication";

            return result;
        }

        #endregion

        #region Windows Validation

        /// <summary>
        /// Confirms a password against the directory named by the ADConnection connection string.
        /// It uses the account name of the given user or, when nUserUid is null, of the current
        /// user. The password is only URL-decoded, not RSA-decrypted as in
        /// ValidateADServerUserNameAndPassword. FindOne forces the bind, so a wrong password or an
        /// unreachable server shows up as an exception handled below.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult ValidateADServer(string password, Guid? nUserUid = null)
        {
            if (string.IsNullOrWhiteSpace(password))
            {
                return Json(new SimpleAjaxResult(false, L.__("NOT_VALIDATE_PASSWORD_MSG")));
            }

            try
            {
                var directoryLDAPConfig = ConfigurationManager.ConnectionStrings["ADConnection"].ConnectionString;
                User selectedUser = Models.User.Retrieve(nUserUid ?? NorbetraUser.CurrentUser.nUserUID);

                var directoryEntry = new DirectoryEntry(directoryLDAPConfig,
                    selectedUser.cUsername, HttpUtility.UrlDecode(password));

                var directorySearcher = new DirectorySearcher(directoryEntry);
                var user = directorySearcher.FindOne();

                if (user != null)
                    return Json(new SimpleAjaxResult(true, string.Empty));

                return Json(new SimpleAjaxResult(false, L.__("NOT_VALIDATE_PASSWORD_MSG")));
            }
            catch (Exception ex)
            {
                // A missing ADConnection entry first fails as a NullReferenceException when
                // ConnectionString is read. This check tells that case apart from a failed bind
                // and returns a configuration message.
                if (ConfigurationManager.ConnectionStrings["ADConnection"] == null)
                {
                    MTLogger.Log(
                        "ERROR: The ADConnection connection string in the web.config file is not configured for use with LDAP!",
                        LogMessageVerbosity.Info);
                    MTLogger.Log(ex);
                    return Json(new SimpleAjaxResult(false, L.__("AD_CONNECTION_ERROR_MSG")));
                }

                MTLogger.Log(
                    "ERROR: Unable to verify the username and password. Either the user account could not be found, the password was incorrect, or Active Directory services could not be accessed. Make sure you are currently connected to the network where Active Directory services are hosted.",
                    LogMessageVerbosity.Info);

                MTLogger.Log(ex);

                return Json(new SimpleAjaxResult(false, L.__("INCORRECT_PASSWORD_MSG")));
            }
        }

        /// <summary>
        /// Same directory check as ValidateADServer, but the account is looked up by the
        /// URL-decoded user name and the password goes through DecryptPassword; the user GUID is
        /// returned on success. An unknown user or an undecryptable password also ends in the catch
        /// block and is reported as an incorrect password when ADConnection exists.
        /// </summary>
        [HttpPost, ValidateAntiForgeryToken]
        public JsonResult ValidateADServerUserNameAndPassword(string userName, string password)
        {
            if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(password))
            {
                return Json(new SimpleAjaxResult(false, L.__("INVALID_USER_NAME_OR_PASSWORD_MSG")));
            }

            try
            {
                var directoryLdapConfig = ConfigurationManager.ConnectionStrings["ADConnection"].ConnectionString;

                using (CymeToDataContext edc = new CymeToDataContext())
                {
                    User selectedUser = edc.Users.FirstOrDefault(p =>
                        p.cUsername == HttpUtility.UrlDecode(userName) && p.lActive != 0 && p.lDeleted == 0);

                    if (selectedUser == null)
                        throw new Exception(L.__("INVALID_USER_NAME_OR_PASSWORD_MSG"));

                    var directoryEntry = new DirectoryEntry(directoryLdapConfig,
                        selectedUser.cUsername, DecryptPassword(HttpUtility.UrlDecode(password)));

                    DirectorySearcher directorySearcher = new DirectorySearcher(directoryEntry);
                    SearchResult user = directorySearcher.FindOne();

                    if (user != null)
                        return Json(new
                        {
                            success = true,
                            GuidUserUid = selectedUser.nUserUID
                        });

                    return Json(new SimpleAjaxResult(false, L.__("NOT_VALIDATE_PASSWORD_MSG")));
                }
            }
            catch (Exception ex)
            {
                if (ConfigurationManager.ConnectionStrings["ADConnection"] == null)
                {
                    MTLogger.Log(
                        "ERROR: The ADConnection connection string in the web.config file is not configured for use with LDAP!",
                        LogMessageVerbosity.Info);
                    MTLogger.Log(ex);
                    return Json(new SimpleAjaxResult(false, L.__("AD_CONNECTION_ERROR_MSG")));
                }

                MTLogger.Log(
                    "ERROR: Unable to verify the username and password. Either the user account could not be found, the password was incorrect, or Active Directory services could not be accessed. Make sure you are currently connected to the network where Active Directory services are hosted.",
                    LogMessageVerbosity.Info);

                MTLogger.Log(ex);

                return Json(new SimpleAjaxResult(false, L.__("INCORRECT_PASSWORD_MSG")));
            }
        }

        #region SAML2

        /// <summary>
        /// The success flag carries the Saml2 setting, and the message is always empty.
        /// </summary>
        public JsonResult IsSamlEnabled()
        {
            MTLogger.Log("IsSamlEnabled()", LogMessageVerbosity.Info);
            return Json(new SimpleAjaxResult(AuthenticationHelper.UseSaml2Authentication(), string.Empty));
        }

        #endregion

        #endregion

        #region Private Helper functions

        /// <summary>
        /// Maps a license check onto the result shape the client expects. The register-button flag
        /// is worked out first. A chargeable release for the two full module types, or a
        /// testMessage above 6, returns a successful LicenseReset result at once. Otherwise
        /// testMessage 1 to 6, or the real availability check, selects a CheckLicenseResult.
        /// Expired, not found, no free slots and future licenses fail; demo warnings and every
        /// other result succeed, and an exception becomes a failed result with its message.
        /// </summary>
        private VerifyLicenseResult VerifyLicensing(ModuleType licenseType, User user, int testMessage = 0)
        {
            try
            {
                MTLogger.Log($"VerifyLicensing - License Type: {licenseType}, User: {user?.cUsername ?? string.Empty}");

                string result = string.Empty;
                bool isMobileInstance = MetMobile.IsMobileInstance();

                MTLogger.Log($"License Type: {licenseType}");

                string workstationName = Session["workstation"] as string ?? string.Empty;

                bool button = false;

                // The register button appears only for the two full module types with a known
                // user, and only if GetControlSecurity allows all four controls; each of those
                // calls queries the database.
                if ((licenseType == ModuleType.METTeam ||
                     licenseType == ModuleType.METTeamExpress) && user != null)
                    button = GetControlSecurity("MainMenu", "mnuHelp", user.cUsername)
                             && GetControlSecurity("MainMenu", "mnuHelpAbout", user.cUsername)
                             && GetControlSecurity("/Help/About/", "tbRegister", user.cUsername)
                             && GetControlSecurity("/Help/About/", "tbEnterRegistrationCode", user.cUsername);

                // Test messages above 6 always show the license reset message
                if ((Licensing.CheckForChargeableRelease() &&
                     (licenseType == ModuleType.METTeam ||
                      licenseType == ModuleType.METTeamExpress)) ||
                    testMessage > 6)
                {
                    // This reset result counts as success, so LogOn carries on and passes the
                    // message and the LicenseReset code to the client.
                    result = L.__("LICENSE_RESET_MESSAGE");

                    if (button)
                        result += "\n\n" + L.__("LICENSE_REGISTER_BUTTON_MSG");

                    MTLogger.Log(result);

                    return new VerifyLicenseResult
                    {
                        success = true,
                        message = result,
                        button = button,
                        licenseResult = "LicenseReset"
                    };
                }

                // For example, testMessage 3 is cast to whichever CheckLicenseResult has the value
                // 3, without calling Licensing. A value of 0 or less runs CheckLicenseAvailability
                // with the user GUID (null when there is no user) and the workstation name from
                // Session.
                CheckLicenseResult ipc = testMessage > 0 && testMessage <= 6
                    ? (CheckLicenseResult)testMessage
                    : Licensing.CheckLicenseAvailability(licenseType, user?.nUserUID, workstationName);

                switch (ipc)
                {
                    case CheckLicenseResult.LicenseExpired:

                        if (licenseType == ModuleType.METTeam ||
                            licenseType == ModuleType.METTeamExpress)
                            result = L.__("MET_TEAM_APPLICATION_LICENSE_EXPIRED_MSG");
                        else
                            result = L.__("APPLICATION_LICENSE_EXPIRED_MSG");

                        if (button)
                            result += "\n\n" + L.__("LICENSE_REGISTER_BUTTON_MSG");

                        MTLogger.Log(result);

                        return new VerifyLicenseResult
                        {
                            success = false,
                            message = result,
                            button = button,
                            licenseResult = CheckLicenseResult.LicenseExpired.ToString()
                        };

                    case CheckLicenseResult.NoLicenseFound:
                        {
                            result = L.__("VALID_APPLICATION_LICENSE_COULD_NOT_BE_FOUND_MSG");

                            MTLogger.Log(result);

                            return new VerifyLicenseResult
                            {
                                success = false,
                                message = result,
                                button = button,
                                licenseResult = CheckLicenseResult.NoLicenseFound.ToString()
                            };
                        }

                    case CheckLicenseResult.DemoWarning:
                        {
                            // For METCal on a non-mobile instance, and for the customer portal, a
                            // demo license only logs the remaining days and succeeds with no
                            // message.
                            if ((licenseType == ModuleType.METCal && !isMobileInstance) ||
                                licenseType == ModuleType.METTeamCustomerPortal)
                            {
                                MTLogger.Log($"{licenseType} Demo Warning: {Licensing.GetDemoDaysLeft()} days");
                                return new VerifyLicenseResult
                                {
                                    success = true
                                };
                            }

                            // Any other module type on a non-mobile instance gets empty text here,
                            // so only the button lines are added.
                            if (licenseType == ModuleType.METTeam ||
                                licenseType == ModuleType.METTeamExpress)
                                result = string.Format(L.__("MET_TEAM_APPLICATION_LICENSE_WARNING_MSG"),
                                    Licensing.GetDemoDaysLeft());
                            else if (isMobileInstance)
                                result = string.Format(L.__("MOBILE_APPLICATION_LICENSE_WARNING_MSG"),
                                    Licensing.GetDemoDaysLeft());

                            if (button)
                                result += "\n\n" + L.__("LICENSE_REGISTER_BUTTON_MSG") +
                                          "\n" + L.__("DEMO_LICENSE_OK_BUTTON_MSG");
                            else
                                result += "\n\n" + L.__("DEMO_LICENSE_OK_BUTTON_MSG");

                            MTLogger.Log(result);

                            return new VerifyLicenseResult
                            {
                                success = true,
                                message = result,
                                button = button,
                                licenseResult = CheckLicenseResult.DemoWarning.ToString()
                            };
                        }

                    case CheckLicenseResult.NoAvailableSlots:
                        {
                            // The logged-users button needs the tbLogged control instead of the
                            // two registration controls, under the same module-type and user
                            // conditions.
                            bool viewLoggedUsersButton = false;

                            if ((licenseType == ModuleType.METTeam ||
                                 licenseType == ModuleType.METTeamExpress) && user != null)
                                viewLoggedUsersButton =
                                    GetControlSecurity("MainMenu", "mnuHelp", user.cUsername) &&
                                    GetControlSecurity("MainMenu", "mnuHelpAbout", user.cUsername) &&
                                    GetControlSecurity("/Help/About/", "tbLogged", user.cUsername);

                            result = L.__("ALL_USER_LICENSES_ARE_CURRENTLY_IN_USE_MSG");

                            MTLogger.Log(result);

                            bool isAdmin = false;
                            if (user != null)
                            {
                                // isAdmin comes from NorbetraUser.IsAdministrator and stays false
                                // when no user is given.
                                var norbetraUser = new NorbetraUser(user);
                                isAdmin = norbetraUser?.IsAdministrator ?? false;
                            }

                            return new VerifyLicenseResult
                            {
                                success = false,
                                message = result, button = viewLoggedUsersButton,
                                licenseResult = CheckLicenseResult.NoAvailableSlots.ToString(),
                                isAdmin = isAdmin
                            };
                        }
                    case CheckLicenseResult.FutureLicenses:
                        result = L.__("MET_TEAM_APPLICATION_LICENSE_APPLIED_DATE_MSG");
                        MTLogger.Log(result);

                        // button keeps its false default here.
                        return new VerifyLicenseResult
                        {
                            success = false,
                            message = result,
                            licenseResult = CheckLicenseResult.FutureLicenses.ToString()
                        };

                    default:
                        // Any other result, including Available, succeeds with no message.
                        return new VerifyLicenseResult { success = true };
                }
            }
            catch (Exception ex)
            {
                return new VerifyLicenseResult { success = false, message = ex.Message };
            }
        }

        /// <summary>
        /// Serialized by Json(), so these lower-case property names are the field names the client
        /// reads. With the defaults, a bare success = true reports licenseResult "Available", an
        /// empty message and no buttons.
        /// </summary>
        private class VerifyLicenseResult
        {
            public string licenseResult { get; set; } = CheckLicenseResult.Available.ToString();
            public string message { get; set; } = string.Empty;
            public bool button { get; set; } = false;
            public bool success { get; set; } = false;
            public bool isAdmin { get; set; } = false;
        }

        /// <summary>
        /// Decides whether a user may use a control in a given location. A control with no active
        /// links to security groups is open to everyone and returns true. Once it is linked, the
        /// user must be in at least one of the linked active groups. Empty arguments or an unknown
        /// user give false.
        /// </summary>
        private bool GetControlSecurity(string controlLocation, string control, string userName)
        {
            if (string.IsNullOrWhiteSpace(controlLocation) ||
                string.IsNullOrWhiteSpace(control) ||
                string.IsNullOrWhiteSpace(userName))
                return false;

            using (CymeToDataContext edc = new CymeToDataContext())
            {
                var user = edc.Users.FirstOrDefault(u =>
                    u.cUsername == userName && u.lActive != 0 && u.lDeleted == 0);

                if (user == null)
                    return false;

                var userGroups = GetSecurityGroupsForUser(user.nUserUID);

                var commandText = "SELECT UC.cField, SCFL.nSecurityGroupUID FROM UCIData UC" +
                                  " INNER JOIN SecurityGroupFieldLinks SCFL ON SCFL.nUCIDataUID = UC.nUCIDataUID";

                // Single quotes in the location and control names are doubled, so they stay inside
                // the SQL string literals.
                commandText += " WHERE UC.cModel = '" + controlLocation.Replace("'", "''") + "' AND UC.cField = '" + control.Replace("'", "''") +
                               "' AND UC.lDeleted = 0 AND UC.lActive <> 0 AND SCFL.lDeleted = 0 AND SCFL.lActive <> 0";

                var ds = SqlHelper.ExecuteDataSet(SqlHelper.ConnectionString, commandText);
                if (ds.Tables[0].Rows.Count == 0)
                    return true;

                //control is setup for security
                foreach (DataRow row in ds.Tables[0].Rows)
                {
                    Guid groupId = GuidHelper.KnownGuids.GuidNewRecord;
                    Guid.TryParse(row[1].ToString(), out groupId);

                    if (userGroups.Any(w => w.nSecurityGroupUID == groupId))
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Customer portal log-on. Besides an active user, an active contact linked to that user is
        /// required. When Windows or Saml2 authentication is enabled, a first block accepts the
        /// handed-on stored hash or the GUID-keyed hash. Otherwise, or when that block doesn't
        /// match, the posted password is decrypted and hashed the usual way. Neither path tries the
        /// legacy hash forms or the security-group check that LogOn uses, and a success carries
        /// isPortalUser = true.
        /// </summary>
        private ActionResult DoPortalLogin(LogOnModel model, string returnUrl)
        {
            const ModuleType licenseType = ModuleType.METTeamCustomerPortal;
            // POST processing
            using (CymeToDataContext edc = new CymeToDataContext())
            {
                var selectedUser = edc.Users.FirstOrDefault(u =>
                    u.cUsername == model.UserName && u.lActive != 0 && u.lDeleted == 0);

                if (selectedUser == null)
                {
                    return Json(new { success = false, message = L.__("INVALID_USER_NAME_OR_PASSWORD_MSG") });
                }

                var selectedContact = edc.Contacts.FirstOrDefault(c =>
                    c.nUserUID == selectedUser.nUserUID && c.lActive != 0 && c.lDeleted == 0);

                if (selectedContact == null)
                {
                    return Json(new { success = false, message = L.__("INVALID_USER_ACCOUNT_MSG") });
                }

                // This block runs only with Windows or Saml2 authentication enabled and uses the
                // same passwordHandedOn rule as LogOn.
                if (AuthenticationHelper.IsWindowsOrSaml2AuthEnabled())
                {
                    // The stored hash stands for the password only where this program handed it on, as in LogOn.
                    var passwordHandedOn = string.Equals(Request.ServerVariables["AUTH_USER"]?.Split('\\').Last(),
                        selectedUser.cUsername, StringComparison.OrdinalIgnoreCase);
                    // Saml2 authentication mode: the identity provider (IdP) authenticates the user, so the
                    // password can't be validated here. We need to bypass the password validation here for
                    // Saml2-mode sessions.
                    if (AuthenticationHelper.UseSaml2Authentication() && model != null &&
                        User.Identity.IsAuthenticated && !(User.Identity is WindowsIdentity) &&
                        string.Equals(GetSamlIdentityClaim().Value, selectedUser.cUsername, StringComparison.OrdinalIgnoreCase))
                    {
                        MTLogger.Log(
                            "DoPortalLogin: Bypassing password validation for SAML2 session");

                        model.Password = selectedUser.cPassword;
                        passwordHandedOn = true;
                    }

                    string cryptedPassword = string.Empty;
                    // Hashing is skipped when the stored value already equals the posted one,
                    // because the handed-on comparison below decides that case.
                    if (selectedUser.cPassword != model.Password)
                    {
                        cryptedPassword = Models.User.HashPassword(DecryptPassword(model.Password),
                            selectedUser.nUserUID);
                    }

                    // Windows authentication and Saml2 authentication are mutually exclusive. In the Windows authentication case, we
                    // do not have the password. Therefore, we can't validate it here. We need to bypass the password validation here for
                    // Windows authentication-mode sessions...
                    if ((passwordHandedOn && selectedUser.cPassword == model.Password) ||
                        selectedUser.cPassword == cryptedPassword)
                    {
                        // As in LogOn, Session["user"] is set before the license check, so it
                        // remains set when licensing fails.
                        NorbetraUser user = new NorbetraUser(selectedUser);
                        Session["user"] = user;

                        // Verify License...
                        var licenseResult = VerifyLicensing(licenseType, selectedUser);
                        if (!licenseResult.success)
                        {
                            return Json(licenseResult);
                        }

                        selectedUser.tLastLogin = DateTime.UtcNow;
                        selectedUser.Update();

                        var accessToken = user.GetAccessToken();
                        // Portal reservations pass no workstation name.
                        if (!Licensing.ReserveLicense(licenseType, accessToken, user.nUserUID))
                        {
                            MTLogger.Log("LogOn failed to reserve a license for this Customer Portal connection!");
                            return Json(new { success = false, message = L.__("FAILED_TO_RESERVE_LICENSE_MSG") });
                        }

                        return Json(new
                        {
                            success = true,
                            userName = selectedUser.cUsername,
                            userId = selectedUser.nUserUID,
                            access_token = accessToken,
                            isPortalUser = true
                        });
                    }
                }

                // Reached when Windows and Saml2 are both off, or when the block above found no
                // match. The password is then decrypted again from the same posted value.
                var encryptedPass = Models.User.HashPassword(DecryptPassword(model.Password), selectedUser.nUserUID);
                if (selectedUser.cPassword == encryptedPass)
                {
                    NorbetraUser user = new NorbetraUser(selectedUser);
                    Session["user"] = user;

                    // Verify License...
                    var licenseResult = VerifyLicensing(licenseType, selectedUser);
                    if (!licenseResult.success)
                    {
                        return Json(licenseResult);
                    }

                    selectedUser.tLastLogin = DateTime.UtcNow;
                    selectedUser.Update();

                    var accessToken = user.GetAccessToken();
                    if (!Licensing.ReserveLicense(licenseType, accessToken, user.nUserUID))
                    {
                        MTLogger.Log("LogOn failed to reserve a license for this Customer Portal connection!");

                        return Json(new { success = false, message = L.__("FAILED_TO_RESERVE_LICENSE_MSG") });
                    }

                    FormsAuthentication.SetAuthCookie(model.UserName, false);

                    return Json(new
                    {
                        success = true,
                        userName = selectedUser.cUsername,
                        userId = selectedUser.nUserUID,
                        access_token = accessToken,
                        isPortalUser = true
                    });
                }

                ModelState.AddModelError("",
                    L.__("THE_USER_NAME_OR_PASSWORD_PROVIDED_IS_INCORRECT_MSG"));

                return Json(new { success = false, message = L.__("INVALID_USER_NAME_OR_PASSWORD_MSG") });
            }
        }

        /// <summary>
        /// Frees the license reserved under the token in Session["auth_token"] for the current
        /// application mode; nothing happens when no token is stored. Both LogOff paths call it
        /// before the session is abandoned.
        /// </summary>
        private void ReleaseLicense()
        {
            MTLogger.Log("ReleaseLicense() - Releasing License...", LogMessageVerbosity.Info);
            
            var accessToken = (string) Session["auth_token"];
            if (accessToken != null)
                Licensing.ReleaseLicense(ApplicationMode.Current, accessToken, false);
        }

        /// <summary>
        /// Starts the Saml2 sign-in through the Sustainsys sign-in command. Its cookies are applied
        /// before the redirect result is returned.
        /// </summary>
        private ActionResult RedirectToSamlLogin()
        {
            MTLogger.Log("RedirectToSamlLogin() - User is not authenticated. Redirecting to Saml login...");
            
            var path = System.Web.HttpContext.Current.Request.MapPath("~/bin");
            MTLogger.Log($"path: {path}");
            var commandResult =
                CommandFactory.GetCommand(CommandFactory.SignInCommand).Run(Request.ToHttpRequestData(path), _options);
            if (commandResult.HandledResult)
            {
                var exceptionMessage = "RedirectToSamlLogin() - The controller doesn't support setting CommandResult.HandledResult.";
                MTLogger.Log(exceptionMessage, LogMessageVerbosity.Error);
                throw new NotSupportedException(exceptionMessage);
            }

            commandResult.ApplyCookies(Response,
                _options.Notifications.EmitSameSiteNone(Request.UserAgent), path);

            return commandResult.ToActionResult();
        }

        /// <summary>
        /// Finds the claim whose type is set by the SamlClaimIdentityType app setting, or the
        /// standard name-identifier claim type when that setting is absent. It also sets the
        /// process-wide AntiForgeryConfig.UniqueClaimTypeIdentifier to the same type. That ties the
        /// tokens checked by the ValidateAntiForgeryToken actions to this claim.
        /// </summary>
        private Claim GetSamlIdentityClaim()
        {
            MTLogger.Log("GetSamlIdentityClaim()");
            
            var identity = (ClaimsIdentity) User.Identity;

            // Let's extract our identity provider (name) claim type from the key in the
            // config value file...
            var identityTypeKey = ConfigurationManager.AppSettings.Get("SamlClaimIdentityType") ??
                                  "http://schemas.xmlsoap.org/ws/2005/05/identity/claims/nameidentifier";

            // We need to update our anti-forgery claim type identifier at this point...
            AntiForgeryConfig.UniqueClaimTypeIdentifier = identityTypeKey;

            // Now let's look for the stored claim type key from the identity provider...
            var claim = identity.Claims.FirstOrDefault(c => c.Type == identityTypeKey);
            // A missing claim is treated as a configuration error. Every claim's type and value is
            // logged, so the right type can be chosen, and then ConfigurationErrorsException is
            // thrown.
            if (claim == null)
            {
                // Saml2 claim mapping not configured properly; this is a configuration error. Log the claims info to the
                // log and then throw a configuration exception...
                var exceptionMessage =
                    "GetSamlIdentityClaim() - Saml2 claim attribute type not found. Update the configuration setting 'SamlClaimIdentityType' to indicate the attribute type to extract the username from.";
                MTLogger.Log(exceptionMessage, LogMessageVerbosity.Error);

                // We need some more details...
                MTLogger.Log("Claims returned: (Type;Value)");
                foreach (var c in identity.Claims)
                {
                    MTLogger.Log(c.Type + ";" + c.Value);
                }

                throw new ConfigurationErrorsException(exceptionMessage);
            }

            return claim;
        }

        /// <summary>
        /// Returns the claim value only if an active, not deleted user has exactly that name.
        /// Otherwise it throws ConfigurationErrorsException, which GET LogOn does not catch.
        /// </summary>
        private string GetSamlLoginUserName()
        {
            MTLogger.Log("GetSamlLoginUserName()");
            
            var claim = GetSamlIdentityClaim();

            var username = claim.Value;

            // Now let's verify our user account exists...
            using (CymeToDataContext edc = new CymeToDataContext())
            {
                var user = edc.Users.FirstOrDefault(x =>
                    x.cUsername == username && x.lActive != 0 && x.lDeleted == 0);
                
                if (user == null)
                {
                    // This is a configuration error. Log the claims info to the log and then throw a configuration exception...
                    var exceptionMessage =
                        "GetSamlLoginUserName() - No user account exists for '" + username +
                        "'. Either update the configuration setting 'SamlClaimIdentityType' to indicate the correct attribute to use, or create a User account for this user.";
                    MTLogger.Log(exceptionMessage, LogMessageVerbosity.Error);

                    throw new ConfigurationErrorsException(exceptionMessage);
                }
            }

            // User exists...
            return username;
        }

        /// <summary>
        /// Builds the log-on view for both the non-Saml2 and Saml2 branches of GET LogOn. It
        /// restores the remote-session values and makes sure a BARCODECOUNTER system counter
        /// exists. It then refreshes license state and, when Windows or Saml2 authentication is
        /// enabled, prefills the Windows user's name and stored hash. The view is returned whatever
        /// these steps find.
        /// </summary>
        private ActionResult LogOnCompletion()
        {
            string session = Session.SessionID;

            MTLogger.Log(
                $"LogOnCompletion (View) - Session: {session} Remote (Temp): [{TempData["remote"]}] Remote (Session): [{Session["remote"]}]");

            MTLogger.Log("LogOnCompletion (View) - Checking if session " + session + " is a remote session...");

            // Check if the session is a remote session (MET/CAL)
            var sessionValues = RemoteSessionHelper.GetSessionValues(session);
            if (sessionValues != null)
            {
                // Copy all FormsCollection values...
                foreach (var item in sessionValues)
                {
                    MTLogger.Log(
                        $"LogOnCompletion (View) - Setting TempData and Session '{item.Key}' to '{(item.Key == "password" ? "***" : item.Value)}'...");

                    TempData[item.Key] = item.Value;
                    Session[item.Key] = item.Value;
                }
            }

            ViewData["IsAuthenticated"] = false;

            var myServer = Models.Server.Retrieve();

            // If the barcode counter no longer exists, reinitialize it...
            using (CymeToDataContext edc = new CymeToDataContext())
            {
                // counters is a deferred query, so each Any() runs it again. The second check,
                // after spl_NextUID, sees a counter row if that call created one.
                var counters = edc.SystemCounters.Where(sc => sc.cTableName == "BARCODECOUNTER");
                if (!counters.Any())
                {
                    var id = string.Empty;
                    edc.spl_NextUID("BARCODECOUNTER", myServer.nServerNumber.ToString(), false, ref id);
                    // A newly created counter is set to the number of assets with a barcode; for
                    // example, 250 such assets give cCurrentCount "250". With no such assets, the
                    // counter keeps whatever spl_NextUID gave it.
                    int assetsCount = edc.Assets.Where(a => a.cBarcode != null).Count();
                    if (counters.Any() && assetsCount > 0)
                    {
                        counters.First().cCurrentCount = assetsCount.ToString();
                        counters.First().Update();
                    }
                }
            }

            var licenseType = ApplicationMode.Current;

            MTLogger.Log($"LogOnCompletion (View) - Application mode: {licenseType}");

            // Runs every time the log-on page is shown, before any credentials are checked.
            Licensing.VerifyLicenses();

            // If Windows Authentication is enabled, get the current users Windows username and find the password from the database and log in as current user...
            if (AuthenticationHelper.IsWindowsOrSaml2AuthEnabled())
                GetWindowsUserDetails(licenseType.ToString());

            MTLogger.Log($"LogOnCompletion (View) - Showing View - Session: {Session.SessionID} Remote: [{TempData["remote"]}] [{Session["remote"]}]");
         
            var result = View();
            
            return result;
        }

        /// <summary>
        /// Ends forms authentication and the session, then redirects to Home/Index. Session.Abandon
        /// only takes effect at the end of the request, so the two Session entries after it can
        /// still be written and SessionID can still be logged.
        /// </summary>
        private ActionResult LogOffNonSaml()
        {
            MTLogger.Log("LogOffNonSaml() - Signing out");
            
            FormsAuthentication.SignOut();
            Session.Abandon();
            Session["uName"] = null;
            Session["pwd"] = null;

            MTLogger.Log("LogOffNonSaml (Redirecting to home) - Session: " + Session.SessionID);
            return RedirectToAction("Index", "Home");
        }

        // Hex string converter method
        private static byte[] HexStringToBytes(string hex)
        {
            // An empty string yields a single zero byte rather than an empty array.
            if (hex.Length == 0)
                return new byte[] { 0 };

            // An odd length gets a leading zero; for example, "A1B" becomes "0A1B" and gives the
            // bytes 0x0A and 0x1B.
            if (hex.Length % 2 == 1)
                hex = "0" + hex;

            byte[] res = new byte[hex.Length / 2];

            for (int i = 0; i < hex.Length / 2; ++i)
            {
                // Each pair of characters is parsed as hex. A non-hex character throws
                // FormatException, which DecryptPassword replaces with its format error.
                res[i] = byte.Parse(hex.Substring(2 * i, 2), System.Globalization.NumberStyles.AllowHexSpecifier);
            }

            return res;
        }

        private void GetWindowsUserDetails(string licenseType)
        {
            MTLogger.Log("GetWindowsUserDetails - Session: " + Session.SessionID + " AUTH_USER: " +
                         Request.ServerVariables["AUTH_USER"]);

            var userName = Request.ServerVariables["AUTH_USER"].Contains(@"\")
                ? Request.ServerVariables["AUTH_USER"].Split('\\').Last()
                : Request.ServerVariables["AUTH_USER"];

            MTLogger.Log("Current Windows user: " + userName);

            if (string.IsNullOrWhiteSpace(userName))
            {
                MTLogger.Log(
                    "WARNING: MAKE SURE ANONYMOUS AUTHENTICATION IS DISABLED AND WINDOWS AUTHENTICATION IS ENABLED FOR THIS WEB SITE IN IIS!!",
                    LogMessageVerbosity.Error);

                ViewData["autoLoginError"] = "true";
                return;
            }

            using (CymeToDataContext edc = new CymeToDataContext())
            {
                var userDetail = edc.Users.FirstOrDefault(u =>
                    u.lDeleted == 0 && u.lActive != 0 && u.cUsername == userName);

                if (userDetail == null)
                {
                    ViewData["autoLoginError"] = "true";
                    return;
                }

                var contact = edc.Contacts.FirstOrDefault(c =>
                    c.nUserUID == userDetail.nUserUID &&
                    c.lActive != 0 && c.lDeleted == 0);

                if (licenseType == ModuleType.METTeamCustomerPortal.ToString())
                {
                    if (contact == null)
                    {
                        ViewData["autoLoginError"] = "true";
                        return;
                    }
                }

                ViewData["userName"] = userName;
                ViewData["password"] = userDetail.cPassword;
            }
        }

        /// <summary>
        /// Returns the active, not deleted groups the user is an active member of, by joining
        /// memberships to groups. The query runs inside the using block, first as a FirstOrDefault
        /// probe and then as ToList, before the context is disposed. A database error is logged and
        /// gives an empty list. GetControlSecurity then finds the user in none of the linked
        /// groups.
        /// </summary>
        private List<SecurityGroup> GetSecurityGroupsForUser(Guid userID)
        {
            var securityGroups = new List<SecurityGroup>();

            IQueryable<SecurityGroup> query2;
            using (var edc = new CymeToDataContext())
            {
                query2 = edc.SecurityGroupMembers.Join(edc.SecurityGroups,
                        membership => membership.nSecurityGroupUID,
                        securityGroup => securityGroup.nSecurityGroupUID,
                        (membership, securityGroup) => new { membership, securityGroup })
                    .Where(@t => @t.membership.lActive != 0 && @t.membership.lDeleted == 0 &&
                                 @t.securityGroup.lActive != 0 && @t.securityGroup.lDeleted == 0 &&
                                 @t.membership.nUserUID == userID)
                    .Select(@t => @t.securityGroup);

                try
                {
                    if (query2.FirstOrDefault() != null)
                        securityGroups = query2.ToList();
                }
                catch (Exception ex)
                {
                    MTLogger.Log("GetSecurityGroupsForUser : Message: " + ex.Message, LogMessageVerbosity.Error);
                }
            }

            return securityGroups;
        }
        #endregion
    }

    #endregion
}

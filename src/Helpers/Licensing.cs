/*
 * Keeps an in-memory map from module type to license and answers availability, reservation,
 * release and usage questions from it. The static constructor fills the map from active database
 * license rows tied to this database's identifier. Reserving and releasing go through the license
 * objects, and for mobile and workstation-bound modules they also store or delete reservation
 * entries in user preferences. refreshMobileLicenses replays the stored mobile entries into the
 * mobile license. When no license rows exist at all, trial licenses are generated in memory. The
 * map, the error text and InstanceKey are static state shared by every caller.
 */
using Fluke.Calibration.Logger;
using Microsoft.Data.SqlClient;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;

namespace bravator.Helpers
{
    public class Licensing
    {
        /// <summary>
        /// These markers bracket the base64 block that DeserializeLicense reads. The start tag must
        /// begin the first line, and the end tag may appear anywhere in a later line.
        /// </summary>
        const string LICENSE_START_TAG = "--- Begin License Data ---";
        const string LICENSE_END_TAG = "--- End License Data ---";

        /// <summary>
        /// GetLoggedInUsers uses these names for its type column. GetModuleTypeDisplayValue throws
        /// KeyNotFoundException for a module type missing here, such as INVALID.
        /// </summary>
        static Dictionary<ModuleType, string> moduleTypeDisplayNames = new Dictionary<ModuleType, string>
        {
            { ModuleType.METTeam, "MET/TEAM" },
            { ModuleType.METCal, "MET/CAL" },
            { ModuleType.METTeamExpress, "MET/TEAM Express" },
            { ModuleType.METTeamMobile, "MET/TEAM Mobile" },
            { ModuleType.METTeamCustomerPortal, "MET/TEAM Customer Portal" },
            { ModuleType.METTeamCommerce, "MET/TEAM Commerce" },
            { ModuleType.METTeamApi, "MET/TEAM API" }
        };

        /// <summary>
        /// Licenses currently in force, with at most one per module, so a later row for the same
        /// module overwrites an earlier one during refresh. getLicense reads only this map and
        /// never the database.
        /// </summary>
        internal static Dictionary<ModuleType, NorbetraLicense> licensedModules = new Dictionary<ModuleType, NorbetraLicense>();
        /// <summary>
        /// Holds the last error text from reading license rows. refreshLicenses and VerifyLicenses
        /// both write it, and empty means the last read raised no deserialization failure.
        /// </summary>
        internal static string error = string.Empty;
        /// <summary>
        /// Only license rows whose application column equals this key are loaded, and the key is
        /// also written into license requests.
        /// </summary>
        internal static string InstanceKey { get; private set; }

        //On first app run, pulls in the latest licenses during application initialization (i.e. Application_Start)
        static Licensing()
        {
            // Any failure here, such as an unreachable database, is logged and swallowed so the
            // type still initializes. Modules left out of the map then report as unlicensed until
            // a later refresh fills it.
            try
            {
                var errMessage = string.Empty;
                // This must run before refreshLicenses, because GetInstalledLicenses filters rows
                // by InstanceKey.
                InstanceKey = Licensing.getDatabaseIdentifier();
                Licensing.refreshLicenses(ref errMessage);
                error = errMessage;
            }
            catch (Exception e)
            {
                MTLogger.Log(e, HttpContext.Current, null);
            }
        }
        public static string GetErrorMessage() => error;
        public static string GetModuleTypeDisplayValue(ModuleType Type) => moduleTypeDisplayNames[Type];

        #region Public Methods

        //Number of mobile license instances in use by unique user
        public static int GetMobileInstanceCount(ref int maxLicenses)
        {
            // When no mobile license is loaded, the method returns 0 and leaves maxLicenses as the
            // caller set it.
            var license = getLicense(ModuleType.METTeamMobile, false);
            if (license == null)
                return 0;

            maxLicenses = license.MaxUsers;
            return license.GetLoggedInUsers().Count();
        }

        //Cleanup licenses that have expired and exceeded session timeout due to inactivity
        public static void CleanupExpiredLicenses()
        {
            MTLogger.Log("CleanupExpiredLicenses", LogMessageVerbosity.Verbose);

            // Value is in minutes. A user idle longer than this has their license released below.
            int timeout = Config.GetSessionTimeout();

            //Clean non-mobile licenses
            var licenseTypes = new ModuleType[] { ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METCal };
            // Only these three concurrent-use modules are swept; mobile, portal, commerce and API
            // usage is left as is.
            foreach (var licType in licenseTypes)
            {
                var license = getLicense(licType, false);
                if (license != null)
                {
                    foreach (var user in license.GetLoggedInUsers())
                    {
                        // LastAccess is shifted by the user's stored offset before comparing with
                        // UtcNow, the same shift GetLoggedInUsers applies for display. Example:
                        // LastAccess 10:00 with offset -60 gives 09:00; at 10:45 UTC the
                        // difference is 105 minutes, which exceeds a 30-minute timeout and
                        // releases the license.
                        var tLastAccess = user.LastAccess.AddMinutes(user.UtcOffsetMinutes);
                        var difference = DateTime.UtcNow.Subtract(tLastAccess).TotalMinutes;
                        if (difference > timeout)
                        {
                            MTLogger.Log(string.Format("Session timeout - releasing license - User: {0} Token(s): {1} Last access UTC: {2} Difference (mins): {3} Timeout (mins): {4} ",
                                user.UserUID, string.Join(",", user.AccessTokens.Select(maskToken)), tLastAccess, difference, timeout), LogMessageVerbosity.Verbose);
                            // Only the first access token is passed; how the other tokens of that
                            // user are handled depends on NorbetraLicense.ReleaseLicense.
                            ReleaseLicense(licType, user.AccessTokens.First(), false);
                        }
                    }
                }
            }
        }

        public static int GetCurrentUserUTCOffsetMins()
        {
            // Searches the three concurrent-use licenses for a usage entry holding the current
            // request's token and returns that entry's offset. It returns 0 when no entry matches,
            // which looks the same as a real zero offset.
            var token = NorbetraUser.CurrentUser.GetAccessToken();

            var licenseTypes = new ModuleType[] { ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METCal };
            foreach (var licType in licenseTypes)
            {
                var license = getLicense(licType, false);
                if (license != null)
                {
                    foreach (var user in license.GetLoggedInUsers())
                    {
                        if (user.AccessTokens.Contains(token))
                            return user.UtcOffsetMinutes;
                    }
                }
            }

            return 0;
        }

        public static int GetCurrentUserBaseOffsetMins(bool dst = false)
        {
            // Same search as GetCurrentUserUTCOffsetMins, but it also covers the customer portal
            // license and returns the daylight-saving offset when dst is true, else the base
            // offset.
            var token = NorbetraUser.CurrentUser.GetAccessToken();

            var licenseTypes = new ModuleType[] { ModuleType.METTeam, ModuleType.METTeamExpress, ModuleType.METCal, ModuleType.METTeamCustomerPortal };
            foreach (var licType in licenseTypes)
            {
                var license = getLicense(licType, false);
                if (license != null)
                {
                    foreach (var user in license.GetLoggedInUsers())
                    {
                        if (user.AccessTokens.Contains(token))
                            return dst ? user.UtcDSTOffsetMins : user.UtcBaseOffsetMins;
                    }
                }
            }

            return 0;
        }

        public static DataSet GetLoggedInUsers()
        {
            // Builds a one-table DataSet with a row per usage entry across all loaded licenses. A
            // user holding licenses for several modules appears once per module, and nCount is the
            // number of tokens on that entry.
            var ds = new DataSet("LoggedInUsers");
            var dt = new DataTable("Users");
            ds.Tables.Add(dt);
            dt.Columns.Add("nUserUID", typeof(Guid));
            dt.Columns.Add("cUsername", typeof(string));
            dt.Columns.Add("cType", typeof(string));
            dt.Columns.Add("tSignIn", typeof(DateTime));
            dt.Columns.Add("tLastActivity", typeof(DateTime));
            dt.Columns.Add("cSecurityToken", typeof(string));
            dt.Columns.Add("nAssignedFacility", typeof(string));
            dt.Columns.Add("cWorkstationName", typeof(string));
            dt.Columns.Add("nUid", typeof(Guid));
            dt.Columns.Add("nCount", typeof(int));

            var loggedInUsers = new List<NorbetraLicense.UsageInfo>();

            //Get all applicable licenses
            var licTypes = Enum.GetValues(typeof(ModuleType)).Cast<ModuleType>().ToArray();
            // Walks every enum value, including INVALID. getLicense returns null for modules with
            // nothing loaded, so those add no rows.
            foreach (var licType in licTypes)
            {
                var license = getLicense(licType, false);
                if (license != null)
                {
                    var loggedIn = license.GetLoggedInUsers();
                    loggedInUsers.AddRange(loggedIn);
                }
            }

            //Populate loggedin user dataset
            foreach (var user in loggedInUsers)
            {
                // Throws when the entry's license type has no display name in
                // moduleTypeDisplayNames.
                var licenseType = GetModuleTypeDisplayValue(user.LicenseType);
                DateTime tSignIn = user.SignIn.AddMinutes(user.UtcOffsetMinutes);
                DateTime tLastAccess = user.LastAccess.AddMinutes(user.UtcOffsetMinutes);
                // Each row triggers a user lookup, plus a facility lookup unless the assigned
                // facility is the known new-record GUID, which shows as an empty string. Tokens
                // are joined with commas.
                dt.Rows.Add(user.UserUID, User.Retrieve(user.UserUID).cUsername, licenseType, tSignIn,
                    tLastAccess, string.Join(",", user.AccessTokens),
                    user.AssignedFacilityUID == GuidHelper.KnownGuids.GuidNewRecord ? string.Empty : Facility.Retrieve(user.AssignedFacilityUID).cFacilityName, user.WorkstationName, user.Id, user.AccessTokens.Count);
            }


            return ds;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Precondition: the module must be in the map, since the result of getLicense is used
        /// without a null check.
        /// </summary>
        internal static int GetAvailableLicenseCount(ModuleType LicenseType = ModuleType.METTeam)
        {
            var license = getLicense(LicenseType, false);
            return license.GetAvailableLicenseCount();
        }



        /// <summary>
        /// Same precondition as GetAvailableLicenseCount: the license for LicenseType must already
        /// be loaded.
        /// </summary>
        internal static NorbetraLicense.UsageInfo GetLicenseUsageData(ModuleType LicenseType, string accessToken)
        {
            var license = getLicense(LicenseType, false);
            return license.GetLicenseUsageData(accessToken);
        }



        internal static bool IsLicenseReserved(ModuleType LicenseType, string accessToken)
        {
            var license = getLicense(LicenseType, false);
            // A module with no loaded license counts as not reserved instead of raising an error.
            return license == null ? false : license.IsLicenseReserved(accessToken);
        }

        internal static bool IsLicenseReservedForWorkstation(ModuleType LicenseType, string workstationName, Guid userUid)
        {
            var license = getLicense(LicenseType, false);
            // As with IsLicenseReserved, an unloaded module yields false.
            return license == null ? false : license.IsLicenseReservedForWorkstation(workstationName, userUid);
        }

        internal static void ReleaseLicense(ModuleType LicenseType, string accessToken,
            bool cleanupWorkstation = false, bool forceRelease = false)
        {
            // Only a masked token is written to the log.
            MTLogger.Log($"ReleaseLicense: Type: {LicenseType} Token: {maskToken(accessToken)} ForceRelease: {forceRelease}", LogMessageVerbosity.Verbose);

            // A blank token is rejected before any license lookup, so nothing is released and no
            // history is written.
            if (string.IsNullOrWhiteSpace(accessToken))
            {
                MTLogger.Log("Access token not specified", LogMessageVerbosity.Verbose);
                return;
            }

            var license = getLicense(LicenseType, false);
            if (license != null)
            {
                MTLogger.Log("ReleaseLicense: License type found...", LogMessageVerbosity.Verbose);
                // A null result means the license released nothing for this token. Usage history
                // and the preference cleanup below are then skipped.
                var userUid = license.ReleaseLicense(accessToken, forceRelease);

                if (userUid != null)
                    LicenseUsageHistoryHelper.UpdateLicenseUsageInfo("ReleaseLicense");

                //If user being logged out has mobile license, cleanup the appropriate workstation entry it their mobile id, then
                //delete the user preferences tracking license by mobile id.
                if ((LicenseType == ModuleType.METTeamMobile || LicenseType == ModuleType.METCal) && userUid != null)
                {
                    if (cleanupWorkstation)
                    {
                        // The mobile id stored at reservation time picks the workstation whose
                        // checkout date is cleared. Both sides are coalesced to empty, so a null
                        // or empty id matches workstations that have no mobile id.
                        var mobileId = UserPreference.GetUserPreference2("Reservation", "License", LicenseType.ToString(), "", userUid);
                        using (var ctx = new CymeToDataContext())
                        {
                            var wkst = ctx.Workstations
                                .Where(w => (w.cMobileId ?? string.Empty) == (mobileId ?? string.Empty) && w.lActive != 0 && w.lDeleted == 0)
                                .FirstOrDefault();
                            // Only the first active, undeleted match is updated; when no
                            // workstation matches, nothing changes.
                            if (wkst != null)
                            {
                                wkst.tCheckoutDate = null;
                                wkst.Update(ctx);
                            }
                        }
                    }

                    // A forced release deletes every stored reservation of this module for the
                    // user. Otherwise the delete is narrowed by this access token.
                    if (forceRelease)
                        UserPreference.DeleteUserPreferenceMultiple("Reservation", "License", LicenseType.ToString(), userUid);
                    else
                        UserPreference.DeleteUserPreferenceUniqueValue("Reservation", "License", LicenseType.ToString(), accessToken, userUid);
                }
            }
            else
                MTLogger.Log("ReleaseLicense: License not found", LogMessageVerbosity.Verbose);
        }

        internal static bool ReserveLicense(ModuleType LicenseType, string accessToken, Guid UserUID,
            string workstationName = "", string MobileId = "")
        {
            // Logs a masked token but the plain workstation, mobile id and user.
            MTLogger.Log($"ReserveLicense: Type: {LicenseType} Token: {maskToken(accessToken)} Workstation: {workstationName} Mobile: {MobileId} User: {UserUID}", LogMessageVerbosity.Verbose);

            var license = getLicense(LicenseType, false);
            // Returns true once the license accepts the token, after storing the reservation
            // preference for mobile or calibration modules. Returns false when the module is not
            // loaded, the license refuses the reservation, or an existing workstation license will
            // not take the token.
            if (license != null)
            {
                //If this is a MET/CAL reservation, check to see if one already exists. If so, simply add the current access token to the existing workstation license
                if (LicenseType == ModuleType.METCal && IsLicenseReservedForWorkstation(LicenseType, workstationName, UserUID))
                {
                    MTLogger.Log($"ReserveLicense: Existing MET/CAL license found for workstation {workstationName}", LogMessageVerbosity.Verbose);
                    // A further user on a workstation that already holds the calibration license
                    // shares it by adding a token rather than taking a new slot.
                    if (license.AddAccessTokenToWorkstationLicense(workstationName, accessToken, UserUID))
                        MTLogger.Log($"ReserveLicense: Access token added to existing MET/CAL workstation license: {maskToken(accessToken)}", LogMessageVerbosity.Verbose);
                    else
                    {
                        MTLogger.Log($"ReserveLicense: Failed to add access token to existing MET/CAL workstation license! {maskToken(accessToken)}", LogMessageVerbosity.Verbose);
                        return false;
                    }
                }
                else if (!license.ReserveLicense(accessToken, UserUID, workstationName))
                    return false;


                //Save reassignment data if mobile reservation
                if (LicenseType == ModuleType.METTeamMobile)
                    UserPreference.SaveUserPreference("Reservation", "License", LicenseType.ToString(), accessToken, MobileId, UserUID);

                //Save preference for metcal so metcal can be closed by user locked out event
                else if (LicenseType == ModuleType.METCal)
                    UserPreference.SaveUserPreferenceUniqueValue("Reservation", "License", LicenseType.ToString(), accessToken, UserUID);


                // Usage history is updated only on success; every early false return skips it.
                LicenseUsageHistoryHelper.UpdateLicenseUsageInfo("ReserveLicense");
                return true;
            }
            else
                return false;
        }

        internal static void UpdateLicenseFacility(Guid facilityUID)
        {
            string accessToken = NorbetraUser.CurrentUser.GetAccessToken();
            // The module comes from ApplicationMode.CurrentOrMetCal rather than a parameter, and
            // nothing happens when that module is not loaded.
            var license = getLicense(ApplicationMode.CurrentOrMetCal, false);
            if (license != null)
                license.UpdateLicenseFacility(accessToken, facilityUID);
        }

        internal static void UpdateAccessTime(ModuleType LicenseType, string accessToken)
        {
            var license = getLicense(LicenseType, false);
            if (license != null)
                license.UpdateAccessTime(accessToken);
        }

        /// <summary>
        /// Returns 0 in several cases: a ForceLoginPrompts setting containing "expired" in any
        /// case, no loaded license for ApplicationMode.Current, an expiration before today, or any
        /// exception. Returns -1 when the license's add date, or the database row date when that is
        /// unset, lies more than a day ahead of now. Returns 365 for a license without expiration,
        /// and otherwise the whole days until expiration.
        /// </summary>
        public static int GetDemoDaysLeft()
        {
            try
            {
                if ((ConfigurationManager.AppSettings.Get("ForceLoginPrompts") ?? string.Empty).ToLower().Contains("expired"))
                    return 0;

                NorbetraLicense license = getLicense(ApplicationMode.Current, false);

                if (license == null)
                    return 0;

                // Example: an expiration ten days after today with a past add date gives 10. The
                // same license with an add date two days ahead gives -1, which
                // CheckLicenseAvailability reports as clock tampering.
                if (license.Expiration > DateTime.MinValue)
                    return license.Expiration < DateTime.Today ? 0 :
                        (license.LicenseAdded.Date > DateTime.UtcNow.AddDays(1) || (license.LicenseAdded.Equals(DateTime.MinValue) && license.DatabaseAddedDate.Date > DateTime.UtcNow.AddDays(1))) ? -1 :
                        license.Expiration.Subtract(DateTime.Today).Days;
                else
                    return 365;
            }
            catch (Exception e)
            {
                MTLogger.Log(e, HttpContext.Current, null);
                return 0;
            }
        }

        /// <summary>
        /// Determines if the specified license type is available.
        /// </summary>
        /// <param name="Module">Type of license to check</param>
        /// <param name="UserUID">User to check if already reserved license.</param>
        /// <param name="workstationName">Workstation to check for an existing MET/CAL reservation.</param>
        public static CheckLicenseResult CheckLicenseAvailability(ModuleType Module, Guid? UserUID = default(Guid?), string workstationName = "")
        {
            // Checks run in order and the first match wins: invalid or missing license, expired,
            // mobile already reserved by this user, workstation already holding the calibration
            // license, no free slots, then the days-left test.
            if (Module == ModuleType.INVALID)
                return CheckLicenseResult.NoLicenseFound;

            // Falls back to NorbetraLicense.Load when the module is not in the map. The loaded
            // license is used only for this check and is not stored in the map.
            NorbetraLicense license = getLicense(Module, false) ?? NorbetraLicense.Load(Module);

            if (license == null)
                return CheckLicenseResult.NoLicenseFound;

            if (license.IsExpired)
                return CheckLicenseResult.LicenseExpired;

            //For mobile, check to see if current user has already reserved a license
            if (Module == ModuleType.METTeamMobile && UserUID != null)
            {
                if (license.IsLicenseReserved((Guid)UserUID))
                    return CheckLicenseResult.AlreadyReserved;
            }

            //For METCal, if we have this workstation logged in, it is not a problem to login another user
            if (Module == ModuleType.METCal && UserUID != null)
            {
                // A workstation that already holds the license reports Available before slots are
                // counted, because the new user joins that license instead of taking a slot.
                if (license.IsLicenseReservedForWorkstation(workstationName, UserUID))
                    return CheckLicenseResult.Available;
            }




            // Only exactly 0 means full, so the unlimited value -1 passes on to the days-left
            // test.
            if (license.GetAvailableLicenseCount() == 0)
                return CheckLicenseResult.NoAvailableSlots;

            // GetDemoDaysLeft reads the ApplicationMode.Current license, which may differ from
            // Module. Example: 12 days left gives AboutToExpire, 0 also gives AboutToExpire, -1
            // gives ClockTamperingDetected, and 365 from a non-expiring license gives Available.
            int daysleft = GetDemoDaysLeft();
            return daysleft < 30 ? daysleft == -1 ? CheckLicenseResult.ClockTamperingDetected : CheckLicenseResult.AboutToExpire : CheckLicenseResult.Available;
        }

        /// <summary>
        /// With the default arguments, an expired license still in the map counts as licensed, but
        /// it must have a free or unlimited slot. Any exception yields false.
        /// </summary>
        public static bool IsLicensedModule(ModuleType Module, bool CheckExpiration = false, bool CheckUserCount = true)
        {
            try
            {
                if (Module == ModuleType.INVALID)
                    return false;


                NorbetraLicense license = getLicense(Module, false);

                if (license == null)
                    return false;

                if (CheckExpiration && license.IsExpired)
                    return false;

                if (!CheckUserCount)
                    return true;

                //-1 means its unlimitted
                var availableSlotCount = license.GetAvailableLicenseCount();
                // Example: 3 free slots or -1 returns true, while 0 returns false.
                return availableSlotCount == -1 || availableSlotCount > 0;
            }
            catch (Exception e)
            {
                MTLogger.Log(e, HttpContext.Current, null);
                return false;
            }
        }

        /// <summary>
        /// Reads active, undeleted rows for this InstanceKey ordered by module, deserializes each
        /// and stamps it with the row's add time. A row that fails is logged and skipped and its
        /// message stored, so only the last failure's message remains.
        /// </summary>
        internal static IEnumerable<NorbetraLicense> GetInstalledLicenses(ref string errorMessage)
        {
            errorMessage = string.Empty;
            using (var db = new CymeToDataContext())
            {
                var licenses = db.Licenses.Where(l => l.lDeleted == 0 && l.lActive != 0 && l.cApplication == InstanceKey).OrderBy(l => l.cModule).ToList();

                var mtLicenses = new List<NorbetraLicense>();
                foreach (var l in licenses)
                {
                    try
                    {
                        var lic = NorbetraLicense.Deserialize(l.iLicenseData.ToArray());
                        lic.DatabaseAddedDate = l.tAddTime;
                        mtLicenses.Add(lic);
                    }
                    catch (Exception e)
                    {
                        errorMessage = e.Message;
                        MTLogger.Log(e, HttpContext.Current, null);
                    }
                }
                return mtLicenses;
            }
        }

        public static string GenerateLicenseRequest(string ProductCodes, string UserData, string METCALVersion)
        {
            // Joins the web assembly version and the supplied METCALVersion with a semicolon.
            var appVersion = Assembly.GetAssembly(typeof(MvcApplication)).GetName().Version.ToString() + ";" + METCALVersion;
            var request = new LicenseRequestInfo
            {
                InstanceKey = InstanceKey,
                Module = "",
                AppVersion = appVersion,
                PublicKey = Encryption.GetPublicEncryptionKey(),
                SerialNumber = Licensing.GetSerialNumber(),
                ProductCodes = ProductCodes,
                UserData = UserData
            };

            // The request also carries this database's InstanceKey, the public encryption key and
            // the serial number.
            return request.Serialize();
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Expects the first line to start with the begin tag, then concatenates following lines
        /// until one contains the end tag or input runs out, and base64-decodes the result. Any
        /// failure, including empty input or bad base64, is logged and returns null.
        /// DatabaseAddedDate is reset to MinValue.
        /// </summary>
        internal static NorbetraLicense DeserializeLicense(StringReader stream)
        {
            try
            {
                if (!stream.ReadLine().Trim().StartsWith(LICENSE_START_TAG))
                    throw new ArgumentException(L.__("INVALID_LICENSE_DATA"));

                StringBuilder sb = new StringBuilder();
                while (stream.Peek() != -1)
                {
                    string line = stream.ReadLine();

                    if (line.Trim().Contains(LICENSE_END_TAG))
                        break;

                    sb.Append(line);
                }

                byte[] bytes = Convert.FromBase64String(sb.ToString());

                var license = NorbetraLicense.Deserialize(bytes);
                license.DatabaseAddedDate = DateTime.MinValue;
                return license;
            }
            catch (Exception e)
            {
                MTLogger.Log(e, HttpContext.Current, null);
                return null;
            }
        }

        /// <summary>
        /// Returns the configured SerialNumber setting, or a hash of a fixed string when the
        /// setting is absent.
        /// </summary>
        internal static string GetSerialNumber() => Config.GetSetting("SerialNumber", Encryption.Hash("MetTrack"));

        internal static void refreshLicenses(ref string errorMessage)
        {
            // The map is cleared first, so when the database read reports an error the map stays
            // empty until a later refresh succeeds.
            licensedModules.Clear();

            var licenses = Licensing.GetInstalledLicenses(ref errorMessage).ToList();

            //Can't query non-existent database!
            if (string.IsNullOrWhiteSpace(errorMessage))
            {
                foreach (var lic in licenses)
                {
                    // Expired and null licenses are left out, and for a repeated module the later
                    // row in module order wins.
                    if (lic != null && !lic.IsExpired)
                        licensedModules[lic.Module] = lic;
                }

                //If there are no valid licenses uploaded, generate trial licenses - but only if it's a new database!
                if (licensedModules.Count == 0 && !licenses.Any())
                    GenerateTrialLicenses();

                // Trial licenses above are generated only when no rows came back at all; rows that
                // are all expired leave the map empty. Mobile reservations are replayed last,
                // since refreshMobileLicenses reads the mobile license from the rebuilt map.
                refreshMobileLicenses();
            }
        }

        internal static void VerifyLicenses()
        {
            // Unlike refreshLicenses, this only adds modules missing from the map and never
            // removes or replaces entries. Read errors go straight into the shared error field.
            var licenses = Licensing.GetInstalledLicenses(ref error).ToList();
            foreach (var lic in licenses)
            {
                if (lic != null && !lic.IsExpired)
                {
                    if (!licensedModules.ContainsKey(lic.Module))
                        licensedModules[lic.Module] = lic;
                }
            }
        }

        /// <summary>
        /// Check to see if the installed version is a chargeable release - expired licenses must be cleaned up if so
        /// </summary>
        internal static bool CheckForChargeableRelease()
        {
            var errorMessage = string.Empty;
            bool chargeableRelease = false;

            // Returns true when any unexpired METTeam or METTeamExpress license without an
            // expiration date reports a version below 3.4. In that case it expires the first
            // stored express license, replaces the whole map with trial licenses built with
            // useTodayStartDay set, and switches ApplicationMode.Current to METTeam.
            var licenses = Licensing.GetInstalledLicenses(ref errorMessage).ToList();

            //Can't query non-existent database
            if (string.IsNullOrWhiteSpace(errorMessage))
            {
                //File version in this case is the last released chargeable version
                var fileVersion = new Version("3.4");
                foreach (var lic in licenses)
                {
                    if (lic != null && !lic.IsExpired)
                    {
                        var licVersion = Version.Parse(lic.METTEAMVersion);
                        // Example: a license with no expiration stamped 3.3 trips the check, while
                        // one stamped 3.4, or one with any expiration date, does not.
                        if (licVersion < fileVersion && lic.Expiration.Equals(DateTime.MinValue)
                            && (lic.Module == ModuleType.METTeam || lic.Module == ModuleType.METTeamExpress)
                        )
                        {
                            chargeableRelease = true;
                            break;
                        }
                    }
                }

                if (chargeableRelease)
                {
                    MTLogger.Log("CheckForChargeableRelease - This is a chargeable release! Licenses must be re-requested!", LogMessageVerbosity.Verbose);

                    //Expire the express license to rebuild
                    foreach (var lic in licenses)
                    {
                        if (lic.Module == ModuleType.METTeamExpress)
                        {
                            // Backdates the express license by one day and saves the change to its
                            // stored row.
                            lic.Expiration = DateTime.Today.AddDays(-1);
                            lic.Save();
                            break;
                        }
                    }

                    // Other valid modules loaded earlier are discarded along with the rest of the
                    // map.
                    Licensing.licensedModules.Clear();
                    Licensing.GenerateTrialLicenses(true);
                    ApplicationMode.Current = ModuleType.METTeam;
                }
            }

            return chargeableRelease;
        }

        private static void GenerateTrialLicenses(bool useTodayStartDay = false)
        {
            // With no "Mobile Licenses" system default, trials are generated for six modules, with
            // portal and commerce unlimited (-1). Otherwise only modules whose keyword appears in
            // that value get a trial, each limited to one user except unlimited commerce, and the
            // portal gets none. Map entries for modules not generated here are left in place.
            var mobileLics = SystemDefault.GetValue("Mobile Licenses", string.Empty);
            if (string.IsNullOrWhiteSpace(mobileLics))
            {
                licensedModules[ModuleType.METTeam] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, useTodayStartDay);
                licensedModules[ModuleType.METCal] = NorbetraLicense.GenerateTrialLicense(ModuleType.METCal, useTodayStartDay);
                licensedModules[ModuleType.METTeamCustomerPortal] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamCustomerPortal, useTodayStartDay, maxUsers: -1);
                licensedModules[ModuleType.METTeamMobile] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamMobile, useTodayStartDay);
                licensedModules[ModuleType.METTeamCommerce] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamCommerce, useTodayStartDay, maxUsers: -1);
                licensedModules[ModuleType.METTeamApi] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamApi, useTodayStartDay);
            }
            else
            {
                if (mobileLics.Contains("METTEAM"))
                    licensedModules[ModuleType.METTeam] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, useTodayStartDay, maxUsers: 1);

                if (mobileLics.Contains("METCAL"))
                    licensedModules[ModuleType.METCal] = NorbetraLicense.GenerateTrialLicense(ModuleType.METCal, useTodayStartDay, maxUsers: 1);

                if (mobileLics.Contains("MOBILE"))
                    licensedModules[ModuleType.METTeamMobile] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamMobile, useTodayStartDay, maxUsers: 1);

                if (mobileLics.Contains("COMMERCE"))
                    licensedModules[ModuleType.METTeamCommerce] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamCommerce, useTodayStartDay, maxUsers: -1);

                if (mobileLics.Contains("API"))
                    licensedModules[ModuleType.METTeamApi] = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamApi, useTodayStartDay, maxUsers: 1);
            }
        }

        private static void refreshMobileLicenses()
        {
            // Replays every active reservation row for the mobile module into the mobile license
            // with an empty workstation name, so reservations stored before a restart hold slots
            // again. The results of ReserveLicense are ignored, and nothing happens when no mobile
            // license is loaded.
            using (var ctx = new CymeToDataContext())
            {
                var mTLicense = getLicense(ModuleType.METTeamMobile, false);
                if (mTLicense == null)
                    return;

                var type = ModuleType.METTeamMobile.ToString();
                var reservations = ctx.UserPreferences
                    .Where(pref =>
                        (pref.cForm ?? string.Empty) == "Reservation" &&
                        (pref.cControl ?? string.Empty) == "License" &&
                        (pref.cProperty ?? string.Empty) == (type ?? string.Empty) &&
                        pref.lActive != 0 && pref.lDeleted == 0)
                    .ToList();

                foreach (var pref in reservations)
                    mTLicense.ReserveLicense(pref.cValue, pref.nUserUID, "");
            }

        }

        /// <summary>
        /// Returns the map entry or null. With generateIfMissing, a trial license is created and
        /// stored first, but every call in this class passes false.
        /// </summary>
        private static NorbetraLicense getLicense(ModuleType key, bool generateIfMissing = false)
        {
            if (!licensedModules.ContainsKey(key))
            {
                if (!generateIfMissing)
                    return null;
                licensedModules[key] = NorbetraLicense.GenerateTrialLicense(key);
            }
            return licensedModules[key];
        }

        /// <summary>
        /// Keeps only the last four characters for logs. Example: "abcdef123" becomes "****f123",
        /// while null, empty or tokens of four characters or fewer become "****".
        /// </summary>
        private static string maskToken(string token) =>
            string.IsNullOrEmpty(token) || token.Length <= 4 ? "****" : "****" + token.Substring(token.Length - 4);

        /// <summary>
        /// Logs every usage entry of every loaded license, with tokens masked.
        /// </summary>
        private static void DumpAllReservedLicenses()
        {
            MTLogger.Log("Reserved Licenses:", LogMessageVerbosity.Verbose);

            foreach (var item in licensedModules)
            {
                var usageInfoList = item.Value.GetAllLicenseUsageData();

                foreach (var usageInfo in usageInfoList)
                {
                    MTLogger.Log(string.Format("  Token(s): {0} User: {1} SignIn: {2} Type: {3}",
                        string.Join(",", usageInfo.AccessTokens.Select(maskToken)),
                        usageInfo.UserUID,
                        usageInfo.SignIn,
                        usageInfo.LicenseType), LogMessageVerbosity.Verbose);
                }
            }
        }
        /// <summary>
        /// Builds a usage snapshot with one entry per loaded module among express, team, portal,
        /// mobile and calibration whose MaxUsers is positive, so unlimited licenses are skipped.
        /// In-use is MaxUsers minus available; for example, 10 seats with 7 available gives 3.
        /// </summary>
        public static List<LicenseUsageHistory> GetCurrentLicenseUsageInfo()
        {
            MTLogger.Log("GetCurrentLicenseUsageInfo", LogMessageVerbosity.Debug);


            var currentUsageInfo = new List<LicenseUsageHistory>();

            var moduleTypes = new List<ModuleType>
            {
                ModuleType.METTeamExpress,
                ModuleType.METTeam,
                ModuleType.METTeamCustomerPortal,
                ModuleType.METTeamMobile,
                ModuleType.METCal
            };

            foreach (var moduleType in moduleTypes)
            {
                var license = getLicense(moduleType, false);
                if (license != null)
                {
                    if (license.MaxUsers > 0)
                        currentUsageInfo.Add(new LicenseUsageHistory
                        {
                            nLicenseUsageHistoryUID = Guid.NewGuid(),
                            cModule = license.Module.ToString(),
                            nInUseCount = license.MaxUsers - (decimal)license.GetAvailableLicenseCount(),
                            nTotalCount = license.MaxUsers
                        });
                }
            }

            return currentUsageInfo;
        }
        /// <summary>
        /// Builds InstanceKey by MD5-hashing, in SQL Server, the database's service broker GUID
        /// joined with a file's physical name from the query's file rows. CONVERT style 2 returns
        /// the hash as hex text. ExecuteScalar takes the first row, so a new database or a moved
        /// file yields a new key and the old license rows no longer match.
        /// </summary>
        internal static string getDatabaseIdentifier()
        {
            using (var conn = new SqlConnection(SqlHelper.ConnectionString))
            {
                // The database name from the connection string picks the matching sys.databases
                // row.
                string db = conn.Database;
                string query = "\r\nSELECT \r\nCONVERT( nvarchar(max), HashBytes('MD5', CONVERT(nvarchar(max),db.service_broker_guid) + files.physical_name), 2 ) AS DB_IDENT\r\nFROM\r\nsys.database_files AS files\r\nINNER JOIN sys.databases AS db ON \r\ndb.name = @database\r\nWHERE \r\nfiles.type = 0\r\n";
                string result = (string)SqlHelper.ExecuteScalar(SqlHelper.ConnectionString, CommandType.Text, query, new SqlParameter[]
                {
                    new SqlParameter("@database", db)
                });
                return result;
            }
        }

        #endregion
    }
}

using bravator.Controllers;
using bravator.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace bravator.Helpers
{
    /// <summary>
    /// One module's licence and the seats reserved on it. Seats live in memory only.
    /// </summary>
    public class NorbetraLicense : IComparable<NorbetraLicense>
    {
        const int TrialDays = 30;
        const int TrialUsers = 5;

        readonly List<UsageInfo> usage = new List<UsageInfo>();

        public ModuleType Module { get; set; }
        public int MaxUsers { get; set; }
        public DateTime Expiration { get; set; }
        public DateTime LicenseAdded { get; set; }
        public DateTime DatabaseAddedDate { get; set; }
        public string METTEAMVersion { get; set; }

        /// <summary>
        /// Past its expiry. A licence with no expiry never expires.
        /// </summary>
        public bool IsExpired => Expiration != DateTime.MinValue && Expiration < DateTime.Today;

        /// <summary>
        /// Added more than a day after the current clock (by LicenseAdded, or by the database row's date when that is
        /// unset): the clock was set back, which Licensing.GetDemoDaysLeft reports as -1. Not for a licence with no expiry.
        /// </summary>
        public bool IsClockSetBack =>
            Expiration != DateTime.MinValue &&
            (LicenseAdded.Date > DateTime.UtcNow.AddDays(1) || (LicenseAdded.Equals(DateTime.MinValue) && DatabaseAddedDate.Date > DateTime.UtcNow.AddDays(1)));

        public class UsageInfo
        {
            public Guid Id { get; set; }
            public Guid UserUID { get; set; }
            public ModuleType LicenseType { get; set; }
            public List<string> AccessTokens { get; set; }
            public string WorkstationName { get; set; }
            public Guid AssignedFacilityUID { get; set; }
            /// <summary>Device local times; adding UtcOffsetMinutes gives UTC.</summary>
            public DateTime SignIn { get; set; }
            public DateTime LastAccess { get; set; }
            public int UtcOffsetMinutes { get; set; }
            public int UtcBaseOffsetMins { get; set; }
            public int UtcDSTOffsetMins { get; set; }
        }

        /// <summary>
        /// Trial licence for a new database. Its days count from the first Servers row (or from today),
        /// so a restart does not renew it.
        /// </summary>
        public static NorbetraLicense GenerateTrialLicense(ModuleType module, bool useTodayStartDay = false, int maxUsers = TrialUsers)
        {
            DateTime? start = DateTime.UtcNow.Date;
            if (!useTodayStartDay)
                using (var db = new CymeToDataContext())
                    start = db.Servers.Min(s => (DateTime?)s.tAddTime);

            // With no Servers row the start is unknown and the trial is already over.
            var added = (start ?? DateTime.MinValue).Date;
            return new NorbetraLicense
            {
                Module = module,
                MaxUsers = maxUsers,
                LicenseAdded = added,
                Expiration = added.AddDays(TrialDays),
                METTEAMVersion = typeof(NorbetraLicense).Assembly.GetName().Version.ToString()
            };
        }

        /// <summary>
        /// Installed licence data is signed by its issuer, whose key is not held here, so no such data can
        /// be verified: it is always refused.
        /// </summary>
        public static NorbetraLicense Deserialize(byte[] data) =>
            throw new ArgumentException(L.__("INVALID_LICENSE_DATA"));

        public static NorbetraLicense Load(ModuleType module)
        {
            NorbetraLicense license;
            if (Licensing.licensedModules.TryGetValue(module, out license))
                return license;

            var error = string.Empty;
            return Licensing.GetInstalledLicenses(ref error).FirstOrDefault(l => l.Module == module && !l.IsExpired);
        }

        /// <summary>
        /// The signed data cannot be rewritten here; an expired licence has its rows retired.
        /// </summary>
        public void Save()
        {
            if (!IsExpired)
                return;

            var module = Module.ToString();
            using (var db = new CymeToDataContext())
                foreach (var row in db.Licenses.Where(l => l.cApplication == Licensing.InstanceKey && l.cModule == module && l.lActive != 0 && l.lDeleted == 0).ToList())
                {
                    row.lActive = 0;
                    row.Update(db);
                }
        }

        public int CompareTo(NorbetraLicense other) =>
            Module != other.Module ? Module.CompareTo(other.Module) : Expiration.CompareTo(other.Expiration);

        /// <summary>
        /// -1 when unlimited.
        /// </summary>
        public int GetAvailableLicenseCount()
        {
            lock (usage)
                return MaxUsers == -1 ? -1 : Math.Max(0, MaxUsers - usage.Count);
        }

        public List<UsageInfo> GetLoggedInUsers()
        {
            lock (usage)
                return usage.ToList();
        }

        public List<UsageInfo> GetAllLicenseUsageData() => GetLoggedInUsers();

        public UsageInfo GetLicenseUsageData(string accessToken)
        {
            lock (usage)
                return usage.FirstOrDefault(u => u.AccessTokens.Contains(accessToken));
        }

        public bool IsLicenseReserved(string accessToken) => GetLicenseUsageData(accessToken) != null;

        public bool IsLicenseReserved(Guid userUid)
        {
            lock (usage)
                return usage.Any(u => u.UserUID == userUid);
        }

        public bool IsLicenseReservedForWorkstation(string workstationName, Guid? userUid) =>
            findWorkstation(workstationName, userUid) != null;

        UsageInfo findWorkstation(string workstationName, Guid? userUid)
        {
            lock (usage)
                return usage.FirstOrDefault(u => u.UserUID == userUid &&
                    string.Equals(u.WorkstationName, workstationName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Takes a seat for the token; false when the licence has expired, the clock was set back or it has no free seat.
        /// </summary>
        public bool ReserveLicense(string accessToken, Guid userUid, string workstationName)
        {
            lock (usage)
            {
                if (IsLicenseReserved(accessToken))
                {
                    UpdateAccessTime(accessToken);
                    return true;
                }

                if (IsExpired || IsClockSetBack || GetAvailableLicenseCount() == 0)
                    return false;

                var offset = sessionMinutes(AuthenticationController.TimeZoneOffsetCookieName);
                var now = DateTime.UtcNow.AddMinutes(-offset);
                usage.Add(new UsageInfo
                {
                    Id = Guid.NewGuid(),
                    UserUID = userUid,
                    LicenseType = Module,
                    AccessTokens = new List<string> { accessToken },
                    WorkstationName = workstationName ?? string.Empty,
                    AssignedFacilityUID = GuidHelper.KnownGuids.GuidNewRecord,
                    SignIn = now,
                    LastAccess = now,
                    UtcOffsetMinutes = offset,
                    UtcBaseOffsetMins = sessionMinutes(AuthenticationController.TimeZoneOffsetBaseCookieName),
                    UtcDSTOffsetMins = sessionMinutes(AuthenticationController.TimeZoneOffsetDstCookieName)
                });
                return true;
            }
        }

        static int sessionMinutes(string key)
        {
            int minutes;
            int.TryParse(HttpContext.Current?.Session?[key] as string, out minutes);
            return minutes;
        }

        public bool AddAccessTokenToWorkstationLicense(string workstationName, string accessToken, Guid userUid)
        {
            lock (usage)
            {
                var seat = findWorkstation(workstationName, userUid);
                if (seat == null)
                    return false;
                if (!seat.AccessTokens.Contains(accessToken))
                    seat.AccessTokens.Add(accessToken);
                seat.LastAccess = DateTime.UtcNow.AddMinutes(-seat.UtcOffsetMinutes);
                return true;
            }
        }

        /// <summary>
        /// Drops the token, and the seat with its last token (or every token when forced).
        /// Returns the seat's user, or null when the token held no seat.
        /// </summary>
        public Guid? ReleaseLicense(string accessToken, bool forceRelease)
        {
            lock (usage)
            {
                var seat = GetLicenseUsageData(accessToken);
                if (seat == null)
                    return null;

                seat.AccessTokens.Remove(accessToken);
                if (forceRelease || seat.AccessTokens.Count == 0)
                    usage.Remove(seat);
                return seat.UserUID;
            }
        }

        public void UpdateAccessTime(string accessToken)
        {
            var seat = GetLicenseUsageData(accessToken);
            if (seat != null)
                seat.LastAccess = DateTime.UtcNow.AddMinutes(-seat.UtcOffsetMinutes);
        }

        public void UpdateLicenseFacility(string accessToken, Guid facilityUID)
        {
            var seat = GetLicenseUsageData(accessToken);
            if (seat != null)
                seat.AssignedFacilityUID = facilityUID;
        }
    }
}

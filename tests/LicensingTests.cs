/*
 * Tests the licensing rules on trial licences generated in memory: expiry, a clock set back, a
 * full seat count and the cleanup of idle seats. The static Licensing calls read
 * Licensing.licensedModules. Loaded therefore places the trial there under its module just for one
 * call and removes it afterwards, even if the call throws. The licence's own ReserveLicense is
 * also called directly, so the static and instance paths are compared.
 */
using System;
using System.Linq;
using bravator.Helpers;
using Xunit;

namespace Tests
{
    public class LicensingTests
    {
        [Fact]
        public void TrialPastItsExpiryIsRefused()
        {
            var trial = NorbetraLicense.GenerateTrialLicense(ApplicationMode.Current, true);
            Assert.Equal(CheckLicenseResult.Available, Check(trial));

            // The licence is dated as added before the expiry, both in the past. That way only the
            // expiry fails, not the clock check.
            trial.LicenseAdded = DateTime.Today.AddDays(-40);
            trial.Expiration = DateTime.Today.AddDays(-10);
            Assert.Equal(CheckLicenseResult.LicenseExpired, Check(trial));
            Assert.False(Reserve(trial));
            // Both the static reserve and the licence's own ReserveLicense refuse the seat.
            Assert.False(trial.ReserveLicense("token", Guid.NewGuid(), "workstation"));
        }

        [Fact]
        public void ClockSetBackBeforeTheTrialStartIsDetectedAndGetsNoSeat()
        {
            var trial = NorbetraLicense.GenerateTrialLicense(ApplicationMode.Current, true);
            // A licence dated as added three days in the future is what reads as a clock set back.
            trial.LicenseAdded = DateTime.UtcNow.AddDays(3);
            Assert.Equal(CheckLicenseResult.ClockTamperingDetected, Check(trial));
            Assert.False(Reserve(trial));
            Assert.False(trial.ReserveLicense("token", Guid.NewGuid(), "workstation"));
            Assert.Empty(trial.GetLoggedInUsers());
        }

        [Fact]
        public void FullTrialHasNoFreeSeat()
        {
            // With 1 as the third argument, one reservation fills the trial. Releasing "first"
            // makes it available again.
            var trial = NorbetraLicense.GenerateTrialLicense(ApplicationMode.Current, true, 1);
            Assert.True(trial.ReserveLicense("first", Guid.NewGuid(), ""));
            Assert.Equal(CheckLicenseResult.NoAvailableSlots, Check(trial));
            trial.ReleaseLicense("first", false);
            Assert.Equal(CheckLicenseResult.Available, Check(trial));
        }

        [Fact]
        public void CleanupFreesASeatIdleLongerThanTheSessionTimeout()
        {
            var trial = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeam, true);
            Assert.True(trial.ReserveLicense("idle", Guid.NewGuid(), ""));
            Assert.True(trial.ReserveLicense("busy", Guid.NewGuid(), ""));
            AppDomain.CurrentDomain.SetData(".appPath", System.IO.Path.Combine(Site.Root, "src") + "/"); // Config reads the site's web.config
            try
            {
                var idle = trial.GetLoggedInUsers().Single(u => u.AccessTokens.Contains("idle"));
                // The idle seat's last access is moved back one minute past the configured session
                // timeout. Cleanup must drop it, while "busy", just reserved, stays.
                idle.LastAccess = idle.LastAccess.AddMinutes(-Config.GetSessionTimeout() - 1);
                Loaded(trial, () => { Licensing.CleanupExpiredLicenses(); return 0; }); // what the one-minute timer runs
                Assert.Equal(new[] { "busy" }, trial.GetLoggedInUsers().SelectMany(u => u.AccessTokens));
            }
            finally { AppDomain.CurrentDomain.SetData(".appPath", null); }
        }

        /// <summary>The licence's availability as the sign-in checks it, the licence being the one of the current mode's module
        /// (whose days left the check reads).</summary>
        static CheckLicenseResult Check(NorbetraLicense license) => Loaded(license, () => Licensing.CheckLicenseAvailability(license.Module));

        /// <summary>A seat reserved as the sign-in reserves it once the check has passed.</summary>
        static bool Reserve(NorbetraLicense license) => Loaded(license, () => Licensing.ReserveLicense(license.Module, "token", Guid.NewGuid(), "workstation"));

        /// <summary>
        /// Lets Check and Reserve see the licence only while the call runs.
        /// </summary>
        static T Loaded<T>(NorbetraLicense license, Func<T> call)
        {
            Licensing.licensedModules[license.Module] = license;
            try { return call(); }
            finally { Licensing.licensedModules.Remove(license.Module); }
        }
    }
}

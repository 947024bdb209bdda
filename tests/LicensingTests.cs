using System;
using System.IO;
using bravator.Helpers;
using Xunit;

namespace Tests
{
    public class LicensingTests
    {
        [Fact]
        public void TrialPastItsExpiryIsRefused()
        {
            var trial = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamApi, true);
            Assert.Equal(CheckLicenseResult.AboutToExpire, Check(trial));

            trial.LicenseAdded = DateTime.Today.AddDays(-40);
            trial.Expiration = DateTime.Today.AddDays(-10);
            Assert.Equal(CheckLicenseResult.LicenseExpired, Check(trial));
            Assert.False(trial.ReserveLicense("token", Guid.NewGuid(), "workstation"));
        }

        [Fact]
        public void ClockSetBackBeforeTheTrialStartIsRefused()
        {
            var trial = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamApi, true);
            trial.LicenseAdded = DateTime.UtcNow.AddDays(3);
            Assert.Equal(CheckLicenseResult.LicenseExpired, Check(trial));
        }

        [Fact]
        public void FullTrialHasNoFreeSeat()
        {
            var trial = NorbetraLicense.GenerateTrialLicense(ModuleType.METTeamApi, true, 1);
            Assert.True(trial.ReserveLicense("first", Guid.NewGuid(), ""));
            Assert.Equal(CheckLicenseResult.NoAvailableSlots, Check(trial));
            trial.ReleaseLicense("first", false);
            Assert.Equal(CheckLicenseResult.AboutToExpire, Check(trial));
        }

        [Fact]
        public void ImportedLicenceDataIsRefused()
        {
            var file = "--- Begin License Data ---\n" + Convert.ToBase64String(new byte[64]) + "\n--- End License Data ---\n";
            Assert.Null(Licensing.DeserializeLicense(new StringReader(file)));
            Assert.Null(Licensing.DeserializeLicense(new StringReader("not a licence")));
        }

        static CheckLicenseResult Check(NorbetraLicense license)
        {
            Licensing.licensedModules[ModuleType.METTeamApi] = license;
            try { return Licensing.CheckLicenseAvailability(ModuleType.METTeamApi); }
            finally { Licensing.licensedModules.Remove(ModuleType.METTeamApi); }
        }
    }
}

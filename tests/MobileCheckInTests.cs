/*
 * Plays the mobile client's side of check-out and check-in through /Remote calls on a browser with
 * an empty token. A signed-in admin watches LoggedInUsers. CheckOut must come before Row and
 * CheckIn. It sets the shared since time from which rows' add and update times are counted, and
 * the checkOut package id that CheckIn passes back. CheckIn zips a JSON backup into the configured
 * check-in folder and starts the import, and the tests then poll for its outcome.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Fixtures;

namespace Tests
{
    /// <summary>The mobile configuration on its screen, and the mobile check-in over the Remote calls the mobile client makes.</summary>
    public class MobileCheckInTests
    {
        readonly Browser mobile = new Browser { Token = "" };
        /// <summary>
        /// Set by each CheckOut: the package history id and its export time cut to whole seconds.
        /// </summary>
        string checkOut;
        DateTime since;

        [Fact]
        public void MobileConfigurationIsSavedAndTheCertificatePasswordStoredEncrypted()
        {
            using var browser = SignIn();
            var saved = browser.Post("/Mobile/MobileConfig", Form(browser.Open("/Mobile/MobileConfig"), "cCheckOutDirectory", "/srv/checkout",
                "cMetCalSharedFilesDirectory", "/srv/metcal", "lUserCertificate", "-1", "cUserCertificateFile", "ws.pfx"));
            Assert.True((bool)saved["success"], saved.ToString());
            var shown = browser.Get("/Mobile/MobileConfig");
            Assert.Equal(new[] { "/srv/checkout", "-1", "ws.pfx" }, new[] { "cCheckOutDirectory", "lUserCertificate", "cUserCertificateFile" }.Select(f => Field(shown, f)));

            Assert.True((bool)browser.Post("/Mobile/ChangePassword", "newPwd", "cert secret")["success"]);
            // Decrypting the stored value with the mobile key must give back the new password.
            var stored = bravator.Models.MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig).cUserCertificatePassword;
            Assert.Equal("cert secret", bravator.Helpers.Encryption.Decrypt(stored, bravator.Helpers.Encryption.MOBILE_ENCRYPTION_KEY));
        }

        [Fact]
        public void CheckInMergesTheBackupAndKeyViolationsAreReported()
        {
            using var admin = SignIn();
            // This asset exists on the server before the check-out, so the backup's row for it is
            // an update.
            var changed = (string)mobile.Post("/Remote/Insert?Type=Asset", "cBarcode", "MOB-1", "cDescription", "on the server", "lActive", "-1")["newID"];
            var added = Guid.NewGuid().ToString();
            var key = Guid.NewGuid().ToString();

            // Check-out reserves a mobile seat under key, so the key is listed among logged-in
            // users until the check-in completes.
            CheckOut(key);
            Assert.Contains("value=\"" + key + "\"", admin.Open("/License/LoggedInUsers"));
            // The new row is added one minute after check-out. The changed row was added an hour
            // before and updated one minute after.
            var package = CheckIn(key, Row(added, "new on the mobile", 1), Row(changed, "changed on the mobile", -60, 1));
            // The check-in runs in the background, and IsCheckInComplete answers 1 once it has
            // finished.
            Wait(() => Remote("IsCheckInComplete?workstationName=MOBILE-1&nPackageUid=" + package) == "1");
            Assert.Equal("new on the mobile", Description(added));
            Assert.Equal("changed on the mobile", Description(changed));
            // A completed check-in leaves the workstation with no check-out time and frees the
            // seat.
            Assert.Equal("", Remote("GetWorkstationCheckOutDateTime?workstationName=MOBILE-1"));
            Assert.DoesNotContain("value=\"" + key + "\"", admin.Open("/License/LoggedInUsers"));

            // A new row under a key this database holds (10), a changed row under one it doesn't (20): nothing is kept.
            var other = Guid.NewGuid().ToString();
            CheckOut(key);
            package = CheckIn(key, Row(other, "new", 1), Row(changed, "added twice", 1));
            // A failing backup is refused as a whole. The failure message is reported and
            // IsCheckInComplete answers -3.
            Assert.Equal("Primary key violation inserting new record.", Failure(package));
            Assert.Equal("-3", Remote("IsCheckInComplete?workstationName=MOBILE-1&nPackageUid=" + package));
            CheckOut(key);
            package = CheckIn(key, Row(other, "new", 1), Row(Guid.NewGuid().ToString(), "not here", -60, 1));
            Assert.Equal("Primary key violation updating a record.", Failure(package));
            // Neither failed check-in kept its new row or touched the earlier asset.
            Assert.Null(Description(other));
            Assert.Equal("changed on the mobile", Description(changed));
        }

        [Fact]
        public void MobileCheckInWritesTheMobileLog()
        {
            Site.Start();
            var workstation = "WS-" + Guid.NewGuid().ToString("N");
            new Browser().Get("/Remote/InitiateCheckIn?name=package.zip&encKey=x&workstationName=" + workstation);
            // Starting a check-in writes an installation log under src/Mobile that names the
            // workstation.
            var logs = Directory.GetFiles(Path.Combine(Site.Root, "src", "Mobile"), "installation_log_*.log");
            Assert.Contains(logs, f => File.ReadAllText(f).Contains("Workstation Name: " + workstation));
        }

        string Remote(string call) => mobile.Get("/Remote/" + call);

        /// <summary>
        /// The null-conditional index gives null when the answer has no value, which is the case
        /// for an unknown asset.
        /// </summary>
        string Description(string asset) => (string)JObject.Parse(Remote("Retrieve?Type=Asset&ID=" + asset))["value"]?["cDescription"];

        string Failure(string package)
        {
            // Polls until the failure message is non-empty, then reads it again to return it.
            Wait(() => Remote("GetMobileFailureMessage?nPackageUid=" + package) != "");
            return Remote("GetMobileFailureMessage?nPackageUid=" + package);
        }

        /// <summary>The check-out package, the mobile licence and the workstation, as the client sets them up.</summary>
        void CheckOut(string key)
        {
            // Milliseconds are cut so that since matches the whole-second export date stored on
            // the package; for example, 10:15:30.742 becomes 10:15:30.000.
            since = DateTime.UtcNow.AddMilliseconds(-DateTime.UtcNow.Millisecond);
            checkOut = (string)mobile.Post("/Remote/Insert?Type=PackageHistory", "tExportDate", since.ToString("yyyy-MM-dd HH:mm:ss"), "lActive", "-1")["newID"];
            // The mobile id comes first, then the seat is reserved under the admin and key. The
            // workstation is upserted with the package, and the first ;-separated part of that
            // answer is the workstation id, which links the package history.
            var mobileId = Remote("GenerateNewMobileId");
            Assert.Equal("True", Remote($"ReserveMobileLicense?encUid={AdminUID}&encKey={key}&mobileId={mobileId}"));
            var workstation = Remote($"UpsertWorkstationId?workstationName=MOBILE-1&userName=admin&mobileId={mobileId}&serverNumber=1&packageUid={checkOut}");
            Assert.Equal("0", Remote($"UpdatePackageHistory?packageHistoryUid={checkOut}&workstationUid={workstation.Split(';')[0]}"));
        }

        /// <summary>An asset row of the backup, added and updated the given minutes after the check-out.</summary>
        JObject Row(string asset, string description, int added, int updated = 0) => new JObject
        {
            ["nAssetUID"] = asset, ["cBarcode"] = "MOB", ["cDescription"] = description, ["lActive"] = -1,
            ["tAddTime"] = since.AddMinutes(added).ToString("yyyy-MM-dd HH:mm:ss.fff"),
            ["tUpdateTime"] = since.AddMinutes(updated == 0 ? added : updated).ToString("yyyy-MM-dd HH:mm:ss.fff")
        };

        /// <summary>Drops the zipped backup into the check-in folder and starts the check-in.</summary>
        string CheckIn(string key, params JObject[] assets)
        {
            // The folder comes from the stored mobile configuration, where InitiateCheckIn looks
            // for the named zip.
            var folder = (string)JObject.Parse(Remote("Retrieve?Type=MobileConfig&ID=" + GuidHelper.KnownGuids.GuidMobileConfig))["value"]["cCheckInDirectory"];
            var name = Guid.NewGuid().ToString("N");
            // The zip holds one JSON entry whose Assets array is the rows. Disposing the writer
            // and archive completes the file before the check-in starts.
            using (var zip = new ZipArchive(File.Create(Path.Combine(folder, name + ".zip")), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry(name + ".json").Open()))
                writer.Write(new JObject { ["Assets"] = new JArray(assets) }.ToString());
            // The answer is the new package's id, which the tests use to poll for completion and
            // failure.
            return Remote($"InitiateCheckIn?name={name}.zip&workstationName=MOBILE-1&encKey={key}&outPackageUid={checkOut}");
        }
    }
}

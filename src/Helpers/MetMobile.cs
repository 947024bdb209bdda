using bravator.Models;
using Microsoft.Data.SqlClient;
using System;
using System.IO;
using System.Linq;
using File = System.IO.File;

namespace bravator.Helpers
{
    /// <summary>
    /// The mobile (checked-out) instance and the server side of its check-out and check-in.
    /// </summary>
    public static class MetMobile
    {
        const string MobileIdChars = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
        static readonly Random random = new Random();

        /// <summary>
        /// A checked-out database carries the "Mobile Licenses" default naming the modules it may run.
        /// </summary>
        public static bool IsMobileInstance() =>
            !string.IsNullOrWhiteSpace(SystemDefault.GetValue("Mobile Licenses", string.Empty));

        /// <summary>
        /// Mobile ID of this machine's workstation record, or empty.
        /// </summary>
        public static string RetrieveMobileID()
        {
            var name = Environment.MachineName;
            using (var ctx = new CymeToDataContext())
                return ctx.Workstations
                    .Where(w => w.cWorkstationName == name && w.lActive != 0 && w.lDeleted == 0)
                    .Select(w => w.cMobileId)
                    .FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// A random 5-character ID no workstation uses yet.
        /// </summary>
        public static string GenerateNewMobileId()
        {
            using (var ctx = new CymeToDataContext())
                while (true)
                {
                    string id;
                    lock (random)
                        id = new string(Enumerable.Range(0, 5).Select(i => MobileIdChars[random.Next(MobileIdChars.Length)]).ToArray());
                    if (!ctx.Workstations.Any(w => w.cMobileId == id))
                        return id;
                }
        }

        /// <summary>
        /// Whether the SQL Server volumes of this database have factor times sizeMB free.
        /// </summary>
        public static bool IsDiskSpaceAvailableOnSqlMachine(double sizeMB, int factor)
        {
            try
            {
                var free = SqlHelper.ExecuteScalar(SqlHelper.ConnectionString,
                    "SELECT MIN(vs.available_bytes) FROM sys.database_files AS f CROSS APPLY sys.dm_os_volume_stats(DB_ID(), f.file_id) AS vs");
                return Convert.ToDouble(free) >= sizeMB * factor * 1024 * 1024;
            }
            catch (Exception e)
            {
                // Free space that cannot be read does not block the check-in.
                MobileLogger.Log(e);
                return true;
            }
        }

        /// <summary>
        /// Merges the uploaded mobile database backup (the file the zip held: the zip's name with the
        /// extension .json, see the README) into this one. Returns -100 (no package), -200 (no check-in
        /// directory), -300 (no backup file), else the code of spl_MobileCheckIn: 0 done, 10/20 key
        /// violation on insert/update, 30 transfer failed.
        /// </summary>
        public static int CheckInDataSet(string name, Guid packageUid, string workstationName)
        {
            if (PackageHistory.Retrieve(packageUid) == null)
                return -100;

            var directory = MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig)?.cCheckInDirectory;
            if (string.IsNullOrWhiteSpace(directory) || !Directory.Exists(directory))
                return -200;

            var backupFile = Path.Combine(directory, Path.ChangeExtension(name, ".json"));
            if (!File.Exists(backupFile))
                return -300;

            try
            {
                return Convert.ToInt32(SqlHelper.ExecuteScalar(SqlHelper.ConnectionString,
                    "EXEC [dbo].[spl_MobileCheckIn] @cBackupFile, @nPackageUID, @cWorkstationName",
                    new SqlParameter("@cBackupFile", backupFile),
                    new SqlParameter("@nPackageUID", packageUid),
                    new SqlParameter("@cWorkstationName", workstationName ?? string.Empty)));
            }
            catch (Exception e)
            {
                MobileLogger.Log(e);
                return 30;
            }
        }

        /// <summary>
        /// Ends the check-out of the package's workstation.
        /// </summary>
        public static void CleanupMobileProcess(Guid packageUid)
        {
            using (var ctx = new CymeToDataContext())
            {
                var package = PackageHistory.Retrieve(packageUid, ctx);
                var workstation = package?.nWorkstationUID == null ? null : Workstation.Retrieve(package.nWorkstationUID.Value, ctx);
                if (workstation != null)
                {
                    workstation.tCheckoutDate = null;
                    workstation.Update(ctx);
                }
            }
        }
    }
}

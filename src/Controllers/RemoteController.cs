/*
 * ASP.NET MVC controller whose public actions serve as remote endpoints, most of them for both GET
 * and POST. It reserves and releases licenses, runs the mobile check-out and check-in workflow,
 * offers generic reflection-based insert, update, retrieve and list over model types, stores
 * base64 file uploads, clones procedures, computes per-user control security and removes pending
 * calibration results. The check-out and check-in state is kept in two kinds of record,
 * PackageHistory and Workstation. UpsertWorkstationId puts a check-out date on a Workstation and
 * returns its UID, which UpdatePackageHistory then writes onto a PackageHistory. InitiateCheckIn
 * returns a new PackageHistory UID and finishes its work on a background task; IsCheckInComplete
 * and GetMobileFailureMessage read that record's type and message to report the outcome. Several
 * actions store a NorbetraUser in Session["user"] before they call model code.
 */
using System;
using Type = System.Type;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Linq.Dynamic.Core;
using System.Web;
using System.Web.Mvc;
using System.IO;
using bravator.Models;
using bravator.Helpers;
using System.Diagnostics;
using Fluke.Calibration.Logger;
using System.Text;
using System.Web.Routing;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.IO.Compression;
using System.Threading.Tasks;
using GuidHelper;

namespace bravator.Controllers
{
    /// <summary>
    /// Holds no instance state of its own; apart from Session and the request stream, each action
    /// works only from its parameters and the database contexts it opens.
    /// </summary>
    public class RemoteController : Controller
            {
          /// <summary>
          /// Shared by every date string this controller returns: four-digit year, month, day, then
          /// 24-hour time, with no zone suffix. No culture is passed, so in .NET format strings '/'
          /// and ':' become the current culture's date and time separators.
          /// </summary>
          private const string dateTimeFormatISO = "yyyy/MM/dd HH:mm:ss";

          /// <summary>
          /// Reserves a license of type ModuleType.METTeamMobile for the caller's key and UID, with
          /// an empty workstation name and the given mobile ID. Licensing's boolean result is
          /// returned unchanged.
          /// </summary>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public bool ReserveMobileLicense(Guid encUid, string encKey, string mobileId)
          {
              MTLogger.Log("ReserveMobileLicense()", LogMessageVerbosity.Verbose);
              return Licensing.ReserveLicense(ModuleType.METTeamMobile, encKey, encUid, string.Empty, mobileId);
          }

          /// <summary>
          /// The caller tells success from failure by the result: it gets the access token when the
          /// reservation succeeds, and null when the user UID matches no user or Licensing refuses
          /// the reservation.
          /// </summary>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string ReserveMetCalLicense(Guid nUserUID, string workstationName)
          {
              MTLogger.Log("ReserveMetCalLicense()", LogMessageVerbosity.Verbose);
              MTLogger.Log($"  User: {nUserUID}");
              MTLogger.Log($"  Workstation: {workstationName}");
              var norbetraUser = bravator.Models.User.Retrieve(nUserUID);
              if (norbetraUser != null)
              {
                  var metCalNorbetraUser = new NorbetraUser(norbetraUser);
                  // The token is fetched before the reservation because it is both the license key
                  // passed to ReserveLicense and the value returned to the client.
                  var accessToken = metCalNorbetraUser.GetAccessToken();
                  var success = Licensing.ReserveLicense(ModuleType.METCal, accessToken, nUserUID, workstationName, string.Empty);
                  if (success)
                      return accessToken;
              }
              return null;
          }

          /// <summary>
          /// Only the exact lowercase string "metcal" selects ModuleType.METCal. Any other value,
          /// including the default "mobile", "MetCal" or null, releases under ModuleType.METTeam.
          /// </summary>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public void ReleaseLicense(string encKey, string type = "mobile")
          {
              MTLogger.Log("ReleaseLicense()", LogMessageVerbosity.Verbose);
              var moduleType = ModuleType.METTeam;
              if (type == "metcal")
                  moduleType = ModuleType.METCal;
              Licensing.ReleaseLicense(moduleType, encKey, false, false);
          }

          /// <summary>
          /// Does every check it can do at once, inserts a CheckIn PackageHistory record, and then
          /// hands the unzip and dataset import to a background task. It returns at once with
          /// either the new record's UID as a string or a plain-English error sentence. A client
          /// can tell the two apart only by their content; the UID is what IsCheckInComplete and
          /// GetMobileFailureMessage expect.
          /// </summary>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string InitiateCheckIn(string name, string workstationName, string encKey, string metCalKey = null,
              Guid? outPackageUid = null, Guid? inPackageUid = null, double dbSizeMB = 0)
          {
              MobileLogger.Log("********************************", LogMessageVerbosity.Base);
              MobileLogger.Log("MET/TEAM Mobile Check In Started", LogMessageVerbosity.Base);
              MobileLogger.Log("MET/TEAM Version: " + Helper.AppVersion, LogMessageVerbosity.Base);
              MobileLogger.Log("********************************", LogMessageVerbosity.Base);
              MobileLogger.Log("Name: " + name);
              MobileLogger.Log("Workstation Name: " + workstationName);
              // Both license keys are logged only as "(none)" or "(provided)", so their values
              // never reach the mobile log.
              MobileLogger.Log("EncKey: " + (string.IsNullOrEmpty(encKey) ? "(none)" : "(provided)"));
              MobileLogger.Log("MetCalKey: " + (string.IsNullOrEmpty(metCalKey) ? "(none)" : "(provided)"));
              MobileLogger.Log($"Mobile DB Size (MB): {dbSizeMB}");

              // A missing UID is replaced with KnownGuids.GuidNewRecord. That keeps the .Value
              // reads below and inside the task from throwing on a null.
              outPackageUid = outPackageUid ?? GuidHelper.KnownGuids.GuidNewRecord;
              inPackageUid = inPackageUid ?? GuidHelper.KnownGuids.GuidNewRecord;

              var package = PackageHistory.Retrieve(outPackageUid.Value);
              if (package == null)
                  return "Could not locate original package history record.";

              using (var ctx = new CymeToDataContext())
              {
                  // The workstation is matched by exact name among active, non-deleted rows, with
                  // a null stored name compared as an empty string. If several rows share the
                  // name, the first one returned is used.
                  var workstation =
                      ctx.Workstations.Where(
                              ws =>
                                  (ws.cWorkstationName ?? String.Empty) == workstationName && ws.lActive != 0 &&
                                  ws.lDeleted == 0)
                          .FirstOrDefault();
                  MobileLogger.Log("Checking workstation record...");
                  MobileLogger.Log($"UID: {workstation.nWorkstationUID}");
                  MobileLogger.Log("MobileId: " + workstation.cMobileId);
                  MobileLogger.Log("Checkout date (workstation): " + (workstation.tCheckoutDate.ToString() ?? "null"));
                  MobileLogger.Log("Checkout date (package): " + (package.tExportDate.ToString() ?? "null"));
                  // IsCheckInComplete reports completion once this date is null. A null date here
                  // therefore means there is no open check-out for this workstation, and a second
                  // check-in is refused.
                  if (workstation.tCheckoutDate == null)
                      return
                          "Either this system has already been checked in or the Mobile license for this Check Out was released on the server.";
                  // The record is inserted before the directory, file and disk checks below. A
                  // request that fails any of those checks still leaves this CheckIn record with
                  // the type CheckIn and no message.
                  var packageImport = new PackageHistory
                  {
                      nPackageType = (byte)PackageType.CheckIn,
                      tImportDate = DateTime.UtcNow,
                      nWorkstationUID = workstation.nWorkstationUID,
                      nServerUID = bravator.Models.Server.Retrieve().nServerUID
                  };
                  packageImport.Insert(ctx);

                  // Find directory where check in file is being dropped off
                  var mobileConfig = MobileConfig.Retrieve(GuidHelper.KnownGuids.GuidMobileConfig);
                  MobileLogger.Log($"MobileConfig: {mobileConfig != null}");
                  // A missing MobileConfig record and a null directory both fall to the empty
                  // string, so both cases give the "not configured" reply.
                  var checkInDirectory = mobileConfig
                      ?.cCheckInDirectory ?? string.Empty;
                  if (String.IsNullOrWhiteSpace(checkInDirectory))
                  {
                      return "MET/TEAM Mobile check in directory not configured properly.";
                  }

                  // The file name comes from the client. Path.Combine returns name unchanged when
                  // name is rooted, and "..\\" segments can climb out of the folder, so the next
                  // check rejects any result that resolves outside checkInDirectory.
                  var filePath = Path.Combine(checkInDirectory, name);
                  if (!IsPathInsideDirectory(checkInDirectory, filePath))
                      return
                          "UNC Path could not be located.";
                  bool file = System.IO.File.Exists(filePath);
                  if (!file)
                      return
                          "UNC Path could not be located.";

                  // The check uses the client-reported dbSizeMB and runs before anything on disk
                  // is touched. A refusal leaves the uploaded zip where it is.
                  if (!MetMobile.IsDiskSpaceAvailableOnSqlMachine(dbSizeMB, 2))
                  {
                      MobileLogger.Log("Not enough available disk space to do Mobile Check In!", LogMessageVerbosity.Base);
                      return "Not enough available disk space on server to do Mobile Check In";
                  }

                  // The task is not awaited. Every outcome is recorded only on packageImport, by
                  // setting nPackageType and cSourceName and calling Update(). This is how the
                  // polling endpoints learn the result, and an exception can never reach this
                  // request.
                  Task.Factory.StartNew(() =>
                  {
                      try
                      {
                          try
                          {
                              // Decompress database before check in process
                              MobileLogger.Log("Attempting to unzip file ...", LogMessageVerbosity.Verbose);
                              var sourcePath = Path.Combine(checkInDirectory, name);
                              // Moving the archive aside frees its own name in the folder.
                              // ExtractToDirectory throws IOException when a target file already
                              // exists, so an entry with the same name as the upload can be
                              // written only after this move.
                              var tempPath = sourcePath + "_tmp";
                              System.IO.File.Move(Path.Combine(checkInDirectory, name), tempPath);
                              var destinationCheckInDirectory = checkInDirectory;
                              ZipFile.ExtractToDirectory(tempPath, destinationCheckInDirectory);
                              // The _tmp copy is deleted only when extraction succeeds. After a
                              // failure it stays beside any partly extracted files.
                              System.IO.File.Delete(tempPath);
                              MobileLogger.Log("Successfully unzipped file: " + Path.Combine(checkInDirectory, name));
                          }
                          catch (Exception ex1)
                          {
                              MobileLogger.Log("Unable to uncompress the database", LogMessageVerbosity.Base);
                              MobileLogger.Log(ex1, logStackTrace: true);
                              // Marks the record FailedDecompress and returns at once, so
                              // CheckInDataSet never runs on a partial extract and no license is
                              // released.
                              packageImport.nPackageType = (byte)PackageType.FailedDecompress;
                              packageImport.cSourceName = "Failed to uncompress mobile database.";
                              packageImport.Update();
                              return;
                          }
                          // The return code decides the path. Zero or more means the dataset was
                          // processed, so cleanup and license release follow; 10, 20 and 30 still
                          // count as processed but record a failure message afterwards. Negative
                          // values mean the import did not run at all.
                          var ret = MetMobile.CheckInDataSet(name, outPackageUid.Value, workstationName);
                          if (ret >= 0)
                          {
                              MobileLogger.Log("Clean up check-in...", LogMessageVerbosity.Verbose);
                              // Cleanup swallows its own exceptions. A failed cleanup therefore
                              // never stops the license release that follows.
                              Cleanup(outPackageUid.Value, packageImport.nPackageHistoryUID);
                              Licensing.ReleaseLicense(ModuleType.METTeamMobile, encKey, false, false);
                              if (!string.IsNullOrEmpty(metCalKey))
                              {
                                  // Only this release is guarded. If it throws,
                                  // FailedReleaseMetCalLicense is recorded, but a nonzero ret then
                                  // overwrites it: for ret 10 with a failed release, the record
                                  // ends as FailedCheckIn with "Primary key violation inserting
                                  // new record."
                                  try
                                  {
                                      Licensing.ReleaseLicense(ModuleType.METCal, metCalKey, false, false);
                                  }
                                  catch
                                  {
                                      packageImport.nPackageType = (byte)PackageType.FailedReleaseMetCalLicense;
                                      packageImport.cSourceName = "Failed to release MET/CAL license.";
                                      packageImport.Update();
                                  }
                              }
                              if (ret != 0)
                              {
                                  // Maps the known positive codes to messages: 10 is a key
                                  // violation on insert, 20 a key violation on update and 30 a
                                  // transfer failure. Any other nonzero value, such as 40, gets
                                  // the generic message.
                                  packageImport.cSourceName =
                                      ret == 10
                                          ? "Primary key violation inserting new record."
                                          : ret == 20
                                              ? "Primary key violation updating a record."
                                              : ret == 30
                                                  ? "Failure transferring records to the main database."
                                                  : "An unknown error occurred during Check In.";
                                  packageImport.nPackageType = (byte)PackageType.FailedCheckIn;
                                  packageImport.Update();
                              }
                          }
                          else
                          {
                              // For example, ret -200 stores "Check In directory not found.", and
                              // ret -50 falls through to the generic message. Every negative code
                              // is recorded as FailedUpload, whatever its message.
                              packageImport.cSourceName = ret == -300 ? "Mobile database backup file not found."
                                  : ret == -200 ? "Check In directory not found."
                                  : ret == -100 ? "PackageHistory record not found."
                                  : "An unknown error occurred during Check In.";
                              packageImport.nPackageType = (byte)PackageType.FailedUpload;
                              packageImport.Update();
                          }
                      }
                      catch (Exception ex)
                      {
                          // Catches whatever escapes the steps above, for example an exception
                          // from CheckInDataSet or from the mobile license release, and records
                          // the type Unexpected. IsCheckInComplete then reports -1 for this
                          // record.
                          MobileLogger.Log(ex, logStackTrace: true);
                          packageImport.nPackageType = (byte)PackageType.Unexpected;
                          packageImport.cSourceName = "Unexpected error during Check In.";
                          packageImport.Update();
                      }
                  });

                  // The record was inserted before the task started, so this UID is ready for
                  // polling even while the task is still running.
                  return Helper.ToEnString(packageImport.nPackageHistoryUID);
              }
          }

          /// <summary>
          /// Also exposed as an endpoint. When no check-in UID is given, or it equals nPackageUID,
          /// only one cleanup call is made. Every exception is swallowed, so callers cannot observe
          /// a failure.
          /// </summary>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public void Cleanup(Guid nPackageUID, Guid? nCheckInPackageUID = null)
          {
              try
              {
                  nCheckInPackageUID = nCheckInPackageUID ?? nPackageUID;
                  MetMobile.CleanupMobileProcess(nPackageUID);
                  if (nCheckInPackageUID.Value != nPackageUID)
                      MetMobile.CleanupMobileProcess(nCheckInPackageUID.Value);
              }
              catch
              {
              }
          }

          /// <summary>
          /// Acts only when the token belongs to the user who created the check-out package. It
          /// needs an active UserPreferences row whose value equals authToken for that user. A
          /// missing package or a mismatched token returns silently, with no cleanup and no license
          /// release.
          /// </summary>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public void AbortCheckOut(Guid nCheckOutPackageUID, string authToken)
          {
              PackageHistory package;
              using (var ctx = new CymeToDataContext())
              {
                  package = PackageHistory.Retrieve(nCheckOutPackageUID, ctx);
                  if (package == null)
                      return;
                  var user =
                      ctx.UserPreferences.Where(
                              up =>
                                  (up.cValue ?? String.Empty) == (authToken ?? String.Empty) &&
                                  up.nUserUID == package.nAddUserUID && up.lActive != 0 && up.lDeleted == 0)
                          .FirstOrDefault();
                  if (user == null)
                      return;
                  Cleanup(nCheckOutPackageUID);
                  // The same authToken that authorized the call is used as the license key for the
                  // mobile release.
                  Licensing.ReleaseLicense(ModuleType.METTeamMobile, authToken, false, false);
              }
          }

          /// <summary>
          /// Retrieve the failure message for the provided Package UID.
          /// </summary>
          /// <param name="nPackageUid">The Package UID.</param>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string GetMobileFailureMessage(string nPackageUid)
          {
              MobileLogger.Log("GetMobileFailureMessage()");
              MobileLogger.Log("Package UID: " + nPackageUid);
              // The result is empty for an unparseable UID, for a missing record and for a record
              // with no message. On a successful check-in InitiateCheckIn never sets cSourceName,
              // so an empty result does not prove a failure happened.
              var ret = string.Empty;
              Guid packageUid;
              if (Guid.TryParse(nPackageUid, out packageUid))
              {
                  MobileLogger.Log("Retrieving message...");
                  var package = PackageHistory.Retrieve(packageUid);
                  if (package != null)
                      ret = package.cSourceName ?? "";
              }
              else
                  MobileLogger.Log("GetMobileFailureMessage() Invalid GUID!");
              MobileLogger.Log("GetMobileFailureMessage() Message: " + ret);
              return ret;
          }

          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public int IsCheckInComplete(string workstationName, Guid nPackageUid)
          {
              // returns 0 if still pending
              // returns 1 if complete
              // returns -1 if there was an exception
              // returns -2 if there was the wrong license released
              // returns -3 on primary key violation

              using (var ctx = new CymeToDataContext())
              {
                  // first check to see if an exception was caught during the check in process
                  var package = PackageHistory.Retrieve(nPackageUid, ctx);
                  if (package != null)
                  {
                      // The failure types written by InitiateCheckIn's task are checked before
                      // completion, so a failed check-in is never reported as pending or complete.
                      if (package.nPackageType == (byte)PackageType.Unexpected)
                          return -1;
                      if (package.nPackageType == (byte)PackageType.FailedReleaseMetCalLicense)
                          return -2;
                      if (package.nPackageType == (byte)PackageType.FailedCheckIn)
                          return -3;
                      // Beyond the codes listed above, FailedUpload gives -4 and FailedDecompress
                      // gives -5.
                      if (package.nPackageType == (byte)PackageType.FailedUpload)
                          return -4;
                      if (package.nPackageType == (byte)PackageType.FailedDecompress)
                          return -5;
                  }
                  var workstation =
                      ctx.Workstations.Where(
                              w =>
                                  (w.cWorkstationName ?? String.Empty) == (workstationName ?? String.Empty) &&
                                  w.lActive != 0 && w.lDeleted == 0)
                          .FirstOrDefault();
                  // No matching workstation gives 0, a set check-out date gives 0, and a cleared
                  // date gives 1. Only a workstation whose check-out date has been cleared counts
                  // as complete.
                  return workstation == null ? 0 : (workstation.tCheckoutDate != null) ? 0 : 1;
              }
          }

          /// <summary>
          /// Generate a new and unique random Mobile ID
          /// </summary>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string GenerateNewMobileId()
          {
              // All generation logic lives in MetMobile; this action only exposes it.
              return MetMobile.GenerateNewMobileId();
          }

          /// <summary>
          /// Get the most recently available Checkout Date/Time for the specified Workstation Name.
          /// </summary>
          /// <param name="workstationName">The Workstation Name.</param>
          /// <returns>The Checkout Date/Time in ISO 8601 format (UTC).</returns>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string GetWorkstationCheckOutDateTime(string workstationName)
          {
              using (var ctx = new CymeToDataContext())
              {
                  MobileLogger.Log("GetWorkstationCheckOutDateTime()");
                  MobileLogger.Log("Workstation name: " + workstationName);
                  // The result stays empty when the name is missing, when no active workstation
                  // matches, or when the match has no check-out date.
                  var ret = String.Empty;
                  if (!String.IsNullOrEmpty(workstationName))
                  {
                      var wkstn =
                          ctx.Workstations.Where(
                                  w =>
                                      (w.cWorkstationName ?? String.Empty) == (workstationName ?? String.Empty) &&
                                      w.lActive != 0 && w.lDeleted == 0)
                              .FirstOrDefault();
                      if (wkstn != null)
                      {
                          MobileLogger.Log("Workstation found - getting Check Out date/time...");
                          if (wkstn.tCheckoutDate != null)
                              ret = ((DateTime)wkstn.tCheckoutDate).ToString(dateTimeFormatISO);
                      }
                      else
                      {
                          MobileLogger.Log(
                              "GetWorkstationCheckOutDateTime() Workstation record not found - workstation is not currently checked out!");
                      }
                  }
                  else
                      MobileLogger.Log("GetWorkstationCheckOutDateTime() Workstation Name is missing!");
                  MobileLogger.Log("GetWorkstationCheckOutDateTime() Workstation Check Out date/time (UTC): " + ret);
                  return ret;
              }
          }

          /// <summary>
          /// Get the current Server Date/Time in UTC.
          /// </summary>
          /// <returns>ISO 8601 format of Server Date/Tome (UTC)</returns>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string GetServerUTCDateTime()
          {
              MobileLogger.Log("GetServerUTCDateTime()");
              // The current server time in UTC, in the same format as the check-out dates, so a
              // client can compare the two strings' values directly.
              var ret = DateTime.UtcNow.ToString(dateTimeFormatISO);
              MobileLogger.Log("GetServerUTCDateTime() Current Server UTC Date/Time: " + ret);
              return ret;
          }

          /// <summary>
          /// Gets the Mobile ID for the workstation specified via the Workstation Name.
          /// </summary>
          /// <param name="workstationName">The Workstation Name.</param>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string GetWorkstationMobileId(string workstationName)
          {
              using (var ctx = new CymeToDataContext())
              {
                  MobileLogger.Log("GetWorkstationMobileId()");
                  MobileLogger.Log("Workstation name: " + workstationName);
                  var ret = String.Empty;
                  if (!String.IsNullOrEmpty(workstationName))
                  {
                      var wkstn =
                          ctx.Workstations.Where(
                                  w =>
                                      (w.cWorkstationName ?? String.Empty) == (workstationName ?? String.Empty) &&
                                      w.lActive != 0 && w.lDeleted == 0)
                              .FirstOrDefault();
                      if (wkstn != null)
                      {
                          MobileLogger.Log("Workstation found - getting MobileID...");
                          // If the stored cMobileId is null, this method returns null rather than
                          // the empty string the other cases give.
                          ret = wkstn.cMobileId;
                      }
                      else
                      {
                          MobileLogger.Log("GetWorkstationMobileId() Workstation not found!");
                      }
                  }
                  else
                      MobileLogger.Log("GetWorkstationMobileId() Workstation Name is missing!");
                  MobileLogger.Log("GetWorkstationMobileId() Workstation Mobile ID: " + ret);
                  return ret;
              }
          }


          /// <summary>
          /// Check the state of the Mobile database specified by its Package History UID.
          /// </summary>
          /// <param name="packageHistoryUid">The Package History GUID.</param>
          /// <returns>
          /// * -2 invalid GUID</br>
          /// * 0 mobile database generation is not done yet</br>
          /// * the negative package type (-6 or lower) when mobile creation failed</br>
          /// * otherwise the mobile database size in MB (-1 if not stored)</br>
          /// </returns>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public int IsMobileDatabaseReady(string packageHistoryUid)
          {
              MobileLogger.Log("IsMobileDatabaseReady()");
              MobileLogger.Log("Package GUID: " + packageHistoryUid);

              // One integer carries every state. -2 means the GUID is invalid; 0 means pending or
              // no record yet; -n means a failure with type value n of at least Unexpected; a
              // positive value or -1 means ready, with the size.
              int ret;
              Guid packageGuid;
              if (Guid.TryParse(packageHistoryUid, out packageGuid))
              {
                  var packageHistory = PackageHistory.Retrieve(packageGuid);
                  if (packageHistory != null)
                  {
                      MobileLogger.Log("Package found - checking export date...");
                      // The record counts as finished once it has an export date or a failure
                      // type. A failure type is reported even when tExportDate is null.
                      if (packageHistory.tExportDate != null || packageHistory.nPackageType >= (byte)PackageType.Unexpected)
                      {
                          // Mobile database is done being prepared
                          var errorCode = packageHistory.nPackageType;
                          MobileLogger.Log("Package type: " + errorCode);
                          if (errorCode >= (byte)PackageType.Unexpected)
                          {
                              // For a failure type value n, the client gets -n. Because n is at
                              // least Unexpected, these values cannot collide with -2 or with the
                              // -1 "ready, size not stored" result.
                              ret = Convert.ToInt32(errorCode) * (-1);    // "cheat" send the error code as negative value
                              MobileLogger.Log("Error processing mobile database - Error code: " + ret);
                          }
                          else
                          {
                              // Mobile Database is ready for download!
                              ret = packageHistory.nPackageNumber ?? -1;
                              MobileLogger.Log("Mobile database is ready - size (MB): " + ret, LogMessageVerbosity.Base);
                          }
                      }
                      else
                      {
                          // Mobile database generation not done yet
                          MobileLogger.Log("Mobile database is still being generated");
                          ret = 0;
                      }
                  }
                  else
                  {
                      MobileLogger.Log("No package record yet - mobile database is not ready yet");
                      ret = 0;
                  }
              }
              else
              {
                  MobileLogger.Log("IsMobileDatabaseReady() Package GUID parameter is not a valid GUID!");
                  ret = -2; // -2 = invalid GUID was sent by client application
              }
              MobileLogger.Log($"IsMobileDatabaseReady() Return code: {ret}");
              return ret;
          }

          /// <summary>
          /// Upsert the Workstation ID record.
          /// </summary>
          /// <param name="workstationName">The Workstation Name.</param>
          /// <param name="userName">The User Name.</param>
          /// <param name="mobileId">The Mobile ID.</param>
          /// <param name="serverNumber">The Server Number.</param>
          /// <returns>Results delimited by a semicolon: "GUID" for the workstation id created; "DateTime" return date/time of check out.</returns>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public string UpsertWorkstationId(string workstationName, string userName, string mobileId, string serverNumber, string packageUid)
          {
              using (var ctx = new CymeToDataContext())
              {
                  // Both branches return "workstationUID;checkoutDate". The update branch changes
                  // only cUserName and tCheckoutDate and ignores mobileId and serverNumber. The
                  // insert branch never reads the package, so its check-out date is the current
                  // UTC time.
                  MobileLogger.Log("UpsertWorkstationId()");
                  MobileLogger.Log("Workstation name: " + workstationName);
                  MobileLogger.Log("User name: " + userName);
                  MobileLogger.Log("Mobile ID: " + mobileId);
                  MobileLogger.Log("Server number: " + serverNumber);

                  var ret = String.Empty;
                  DateTime dateTime = DateTime.UtcNow;      // special case: if for some reason PackageHistory record isn't found, tExportDate will use current server UTC date/time.

                  if (!String.IsNullOrEmpty(workstationName))
                  {
                      var wkstn =
                          ctx.Workstations.Where(
                                  w =>
                                      (w.cWorkstationName ?? String.Empty) == (workstationName ?? String.Empty) &&
                                      w.lActive != 0 && w.lDeleted == 0)
                              .FirstOrDefault();
                      if (wkstn != null)
                      {
                          MobileLogger.Log("UpsertWorkstationId() Workstation found - updating record...");
                          wkstn.cUserName = userName;
                          MobileLogger.Log("UpsertWorkstationId() Looking for PackageHistory record: " + packageUid);
                          // Guid.Parse throws a FormatException, and ArgumentNullException on
                          // null, for an unusable packageUid. Nothing here catches it, so the
                          // whole request fails before the workstation is updated.
                          var packageHistoryUid = Guid.Parse(packageUid);
                          var packageHistory =
                              ctx.PackageHistory
                                  .Where(p => p.nPackageHistoryUID == packageHistoryUid && p.lActive != 0 && p.lDeleted == 0)
                                  .FirstOrDefault();

                          if (packageHistory != null)
                          {
                              if (packageHistory.tExportDate.HasValue)
                              {
                                  MobileLogger.Log($"UpsertWorkstationId() Using tExportDate: {packageHistory.tExportDate}");
                                  dateTime = packageHistory.tExportDate.Value;
                              }
                              else
                              {
                                  MobileLogger.Log("UpsertWorkstationId() PackageHistory tExportDate is null");
                              }
                          }
                          else
                          {
                              MobileLogger.Log("UpsertWorkstationId() PackageHistory record not found");
                          }

                          // Copying the package export date keeps the workstation's check-out date
                          // equal to the date GetWorkstationCheckOutDateTime later returns and
                          // InitiateCheckIn checks.
                          wkstn.tCheckoutDate = dateTime;
                          wkstn.Update(ctx);
                          MobileLogger.Log("UpsertWorkstationId() Set Workstation tCheckOutDate to (UTC): " + wkstn.tCheckoutDate);
                      }
                      else
                      {
                          MobileLogger.Log("UpsertWorkstationId() Creating new workstation record...");
                          wkstn = new Workstation
                          {
                              cWorkstationName = workstationName,
                              cWorkstationId = serverNumber,
                              cUserName = userName,
                              cMobileId = mobileId,
                              cRemoteServer = String.Empty,
                              cMode = "Mobile",
                              tLoginDate = null,
                              tLastLogin = null,
                              tMobileLoginDate = null,
                              tCheckoutDate = dateTime
                          };
                          // A new workstation is created active-less by this initializer; its
                          // lActive and lDeleted come from whatever defaults the model or its
                          // Insert supply.
                          wkstn.Insert(ctx);
                      }
                      // The workstation UID is read after Update or Insert, so on the insert path
                      // it is whatever value Insert leaves on the object.
                      ret = string.Format("{0};{1}", wkstn.nWorkstationUID, dateTime.ToString(dateTimeFormatISO));
                  }
                  else
                      MobileLogger.Log("UpsertWorkstationId() Workstation Name is missing!");
                  MobileLogger.Log("UpsertWorkstationId() Workstation GUID/checkout date: " + ret);
                  return ret;
              }
          }

          /// <summary>
          /// Update the Package History record specified by its GUID with the new Workstation GUID.
          /// </summary>
          /// <param name="packageHistoryUid">The Package History GUID.</param>
          /// <param name="workstationUid">The Workstation Identifier GUID.</param>
          /// <returns>Return codes:
          /// -3 Unable to locate PackageHistory record
          /// -2 Workstation param is not a valid GUID
          /// -1 Package history param is not a valid GUID
          /// 0 Package History record for Mobile Check Out update succeded
          /// </returns>
          [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
          public int UpdatePackageHistory(string packageHistoryUid, string workstationUid)
          {
              MobileLogger.Log("UpdatePackageHistory()");
              MobileLogger.Log("Package history GUID: " + packageHistoryUid);
              MobileLogger.Log("Workstation GUID: " + workstationUid);

              // Starts at the success code 0; each failed check overwrites it.
              var ret = 0;
              Guid packageId;
              if (Guid.TryParse(packageHistoryUid, out packageId))
              {
                  var packageHistory = PackageHistory.Retrieve(packageId);
                  if (packageHistory != null)
                  {
                      MobileLogger.Log("UpdatePackageHistory() Package found - updating workstation UID...");
                      Guid workStationId;
                      // The package GUID is parsed and its record loaded before the workstation
                      // GUID is checked. A missing record with a bad workstation GUID therefore
                      // returns -3, not -2.
                      if (Guid.TryParse(workstationUid, out workStationId))
                      {
                          packageHistory.nWorkstationUID = workStationId;
                          packageHistory.Update();
                      }
                      else
                      {
                          MobileLogger.Log("UpdatePackageHistory() Workstation parameter is not a valid GUID!");
                          ret = -2;
                      }
                  }
                  else
                  {
                      MobileLogger.Log("UpdatePackageHistory() Unable to locate PackageHistory record!");
                      ret = -3;
                  }
              }
              else
              {
                  MobileLogger.Log("UpdatePackageHistory() Package history parameter is not a valid GUID!");
                  ret = -1;
              }
              MobileLogger.Log($"UpdatePackageHistory() Return code: {ret}");
              return ret;
          }


        /// <summary>
        /// Create a record in the given type given the ID and data
        /// </summary>
        /// <param name="Type">Type of object (e.g. 'User')</param>
        /// <param name="Data">Form Data sent from the client</param>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult Insert(string Type, FormCollection Data)
        {
            MTLogger.Log("Insert()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Type: " + Type);
            // The name is resolved only inside bravator.Models, and with throwOnError false an
            // unknown name gives null rather than an exception. An unqualified name in
            // Type.GetType is searched only in the calling assembly and the core library.
            Type type = System.Type.GetType("bravator.Models." + Type, false);
            if (type == null)
            {
                return Json(new { success = false, error = "Invalid Type" });
            }
            else
            {
                // The 'as' cast yields null for any type that does not derive from MetTrackModel,
                // so such types are rejected. Activator throws for a type with no public
                // parameterless constructor, and that is not caught here.
                MetTrackModel obj = Activator.CreateInstance(type) as MetTrackModel;
                if (obj == null)
                {
                    return Json(new { success = false, error = "Invalid Type" });
                }
                // UpdateModel records conversion and validator errors in ModelState first, then
                // the model's own Validate adds its errors. IsValid below covers both sets.
                UpdateModel(obj, Data);
                obj.Validate(ModelState);

                if (!ModelState.IsValid)
                {                    
                    return Json(new { success = false, error = "Failed validation", fieldErrors = GatherValidationErrors() });
                }

                // Nothing is inserted unless both validation stages passed; the new UID is
                // returned to the client as newID.
                Guid nNewUID = obj.Insert();
                return Json(new { success = true, newID = nNewUID });
            }
        }

        /// <summary>
        /// Update a record in the given type given the ID and data
        /// </summary>
        /// <param name="Type">Type of object (e.g. 'User')</param>
        /// <param name="ID">Record ID (e.g. 'nUserUID')</param>
        /// <param name="Data">Form Data sent from the client</param>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult Update(string Type, Guid ID, FormCollection Data)
        {
            MTLogger.Log("Update()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Type: " + Type);
            // The record is located through CymeToDataContext.Retrieve from the type name and ID.
            // A type that is not a MetTrackModel is treated the same as a missing record.
            MetTrackModel obj = CymeToDataContext.Retrieve(Type, ID) as MetTrackModel;
            if (obj == null)
            {
                return Json(new { success = false, error = "Record not found" });
            }

            UpdateModel(obj, Data);
            obj.Validate(ModelState);
            if (!ModelState.IsValid)
            {
                return Json(new { success = false, error = "Failed validation", fieldErrors = GatherValidationErrors() });
            }

            // Validation failures and a false result from the model's Update() are reported
            // separately, so the client can tell a rejected value from a failed save.
            if (!obj.Update())
            {
                return Json(new { success = false, error = "Update failed" });
            }
            return Json(new { success = true });
        }

        /// <summary>
        /// Get a record in the given type given the ID
        /// </summary>
        /// <param name="Type">Type of object (e.g. 'User')</param>
        /// <param name="ID">Record ID (e.g. 'nUserUID')</param>
        /// <param name="EmptyIfNotFound">True if we should return a readonly empty object (e.g. for lazy calls)</param>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult Retrieve(string Type, Guid ID, bool EmptyIfNotFound = false)
        {
            MTLogger.Log("Retrieve()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Type: " + Type);
            // With EmptyIfNotFound true, a miss is still reported as success, with a newly
            // constructed instance of the named type as the value.
            object result = CymeToDataContext.Retrieve(Type, ID);
            if (result == null)
            {
                if (EmptyIfNotFound)
                {
                    Type type = System.Type.GetType("bravator.Models." + Type);
                    return Json(new { success = true, value = Activator.CreateInstance(type) }, JsonRequestBehavior.AllowGet);
                }
                else
                    return Json(new { success = false, error = "Data not found" }, JsonRequestBehavior.AllowGet);
            }
            return Json(new { success = true, value = result }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Get a list of records for the given type
        /// </summary>
        /// <param name="Type">Type of object (e.g. 'User')</param>
        /// <param name="startRecord">Starting record number</param>
        /// <param name="pageSize">Number of records to return</param>
        /// <param name="sortColumn">The column to sort by, if any</param>
        /// <param name="sortDirection">'asc' or 'desc'</param>
        /// <param name="includeInactive">Set to true to include inactive records</param>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public ActionResult List(string type, int startRecord = 0, int pageSize = 25, string sortColumn = "", string sortDirection = "", bool includeInactive = false)
        {
            MTLogger.Log("List()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Type: " + type);
            // The type is checked before a DataContext is opened, so an unknown name costs no
            // database connection.
            Type typeInfo = System.Type.GetType("bravator.Models." + type, false);
            if (typeInfo == null)
            {
                return Json(new { success = false, error = "Invalid Type" }, JsonRequestBehavior.AllowGet);
            }
            using (var _db = new CymeToDataContext())
            {
                ITable iResults = _db.GetTable(typeInfo);
                IQueryable oQuery = iResults.AsQueryable();

                // The filter string is parsed at run time by System.Linq.Dynamic.Core, so the
                // mapped type must have lActive and lDeleted members. nCount is the total of the
                // filtered set, not the size of the page.
                int nCount = oQuery.Where("lActive != 0 && lDeleted == 0").Count();
                // Paging: startRecord 50 with pageSize 25 skips 50 filtered rows and returns the
                // next 25 at most, while count still reports every active, non-deleted row.
                List<object> oResults = oQuery.Where("lActive != 0 && lDeleted == 0").Skip(startRecord).Take(pageSize).Cast<object>().ToList();

                var response = new { success = true, count = nCount, results = oResults };
                return Json(response, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Insert a bunch of point data
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        [OutputCache(NoStore = true, Duration = 0)]
        public bool InsertBulkPointData()
        {
            MTLogger.Log("InsertBulkPointData", LogMessageVerbosity.Verbose);
            var watch = new Stopwatch();
            watch.Start();
            try
            {
                var readDataWatch = new Stopwatch();
                readDataWatch.Start();
                // The whole raw request body is read as text and passed unchanged to
                // PointHelper.InsertBulkData. Its format is decided there.
                using (var inputStream = new StreamReader(Request.InputStream))
                {
                    var formattedString = inputStream.ReadToEnd();
                    // This elapsed time covers only ReadToEnd, because the log call runs before
                    // the stopwatch is stopped.
                    MTLogger.Log($"Read data: {readDataWatch.ElapsedMilliseconds}ms");
                    MTLogger.Log($"TestData total length: {formattedString.Length}");
                    MTLogger.Log("TestData: " + formattedString);
                    readDataWatch.Stop();
                    return PointHelper.InsertBulkData(formattedString);
                }
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
                return false;
            }
            finally
            {
                MTLogger.Log($"POST data: {watch.ElapsedMilliseconds}ms");
            } 
        }

        /// <summary>
        /// Execute the given Procedure and return 
        /// </summary>
        /// <param name="id">the UID of the Procedure</param>
        /// <returns>"true" if the Procedure passed and "false" if the Procedure failed</returns>
        public string ExecuteDataCheck(Guid id, Guid nAlertUID)
        {
            MTLogger.Log("ExecuteDataCheck()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  ID: {id}");
            MTLogger.Log($"  Alert ID: {nAlertUID}");
            var result = Helpers.DataCheckHelper.ExecuteRunnable(id, null, nAlertUID);
            // The result's ToString is lowercased, so a Boolean result reaches the client as
            // "true" or "false".
            return result.ToString().ToLower();
        }

        /// <summary>
        /// Delete a CallSheetResult record and its dependents
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public byte DeleteCallSheetResultWithDependents(Guid nCallSheetResultUID)
        {
            MTLogger.Log("DeleteCallSheetResultWithDependents()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  UID: {nCallSheetResultUID}");
            var result = CallSheetResult.Retrieve(nCallSheetResultUID);
            // Returns the model's byte result as it stands. A UID that matches nothing gives a
            // null result, and calling DeleteWithDependents on it throws.
            return result.DeleteWithDependents();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult CALStdStatus(Guid ID)
        {
            MTLogger.Log("CALStdStatus()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  ID: {ID}");
            var asset = Asset.Retrieve(ID);

            // Serializes whatever GetNextService returns, with GET allowed.
            return Json(asset.GetNextService(), JsonRequestBehavior.AllowGet);
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public DateTime CalculateNextMaintenance(Guid id, double utcOffset, DateTime? maintDate = null)
        {
            MTLogger.Log("Remote/CalculateNextMaintenance()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  ID: {id}");
            MTLogger.Log($"  UtcOffset: {utcOffset}");
            MTLogger.Log($"  maintDate: {maintDate}");
            var callSheet = CallSheet.Retrieve(id);
            // When the model finds no next date, the current UTC time is returned instead, so the
            // client always receives a DateTime.
            var date = callSheet.CalculateNextMaintenance(utcOffset, null, null, maintDate) ?? DateTime.UtcNow;
            MTLogger.Log($"Calculated date: {date}");
            return date;
        }

        /// <summary>
        /// Join the Prompts and TypeControls tables for a less complicated point data pull 
        /// </summary>
        /// <param name="promptUid">Prompt UID</param>
        /// <returns>String in format: type;text;max;min;options(;separated)</returns>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public string GetPrompt(string promptUid)
        {
            MTLogger.Log("Remote/GetPrompt()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  ID: " + promptUid);
            // Parsing and joining happen in PromptHelper; the result format is the one given in
            // the summary.
            return PromptHelper.GetPrompt(promptUid);
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public string GetPromptUid(string promptName)
        {
            MTLogger.Log("Remote/GetPromptUid()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Name: " + promptName);
            // Looks up by name through PromptHelper and returns its string result directly.
            return PromptHelper.GetPromptUid(promptName);
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public Guid CreateCallsheet(Guid id, Guid? nActiveFacilityUID = null, Guid? nUserUID = null)
        {
            MTLogger.Log("CreateCallsheet()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  ID: {id}");

            // put in a session variable so the model can do its job.
            if (nUserUID != null)
            {
                var norbetraUser = new NorbetraUser(bravator.Models.User.Retrieve((Guid)nUserUID));
                Session["user"] = norbetraUser;
            }

            var sheet = CallSheet.CreateCallSheet(id, nActiveFacilityUID, true);
            // The sheet is built in memory by CreateCallSheet and persisted only by this Insert,
            // whose UID is returned.
            return sheet.Insert();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public bool Returning(Guid[] ids)
        {
            MTLogger.Log("Returning()", LogMessageVerbosity.Verbose);

            // there is no count number module so fake it
            var count = Helper.GenerateCountNumber("annual", "", "RETURNING", 10);

            // Every ID is processed under the single count number generated above.
            var successes = ReturningModel.Process(new List<Guid>(ids), count, null, "");

            // True only when every ID succeeded. For three IDs with two successes the result is
            // false, and the client cannot tell which one failed.
            return successes == ids.Count();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public new bool ValidateSession(string access_token = null)
        {
            // Checks against the current HttpContext rather than the controller's own context,
            // with the optional access token passed through.
            return LicenseController.ValidateSession(System.Web.HttpContext.Current, access_token);
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public bool AddStandards(Guid nCallSheetUID, Guid[] nAssetUID, string sectionsMap)
        {
            MTLogger.Log("AddStandards()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  ID: {nCallSheetUID}");
            // A null or empty asset list returns false before the call sheet is loaded. Otherwise
            // the result is always true, and any failure surfaces as an exception.
            if (nAssetUID == null) return false;
            if (nAssetUID.Length == 0) return false;

            var callSheet = CallSheet.Retrieve(nCallSheetUID);
            callSheet.AddStandards(nAssetUID, sectionsMap);
            return true;
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public string GetApiVersion()
        {
            // Reports the version string from Remote unchanged.
            return Remote.GetApiVersion();
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public string WinAuthEnabled()
        {
            MTLogger.Log("WinAuthEnabled()", LogMessageVerbosity.Verbose);
            // Returns "1" only when Windows-or-SAML2 authentication is enabled and SAML2 is not
            // the one in use. With SAML2 active the result is "0".
            var result = AuthenticationHelper.IsWindowsOrSaml2AuthEnabled() && !AuthenticationHelper.UseSaml2Authentication() ? "1" : "0";
            MTLogger.Log($"WinAuthEnabled() - {result}");
            return result;
        }

        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public string AllowMCFromDesktop()
        {
            // Boolean.ToString yields "True" or "False" with a capital letter, unlike the
            // lowercase strings from ExecuteDataCheck.
            return SystemDefault.IsActive("Work Order - Allow MET/CAL from Desktop").ToString();
        }

        /// <summary>
        /// POST only. The body is a base64 string of the file bytes, and the metadata arrives as
        /// parameters. Every failure path, whether an empty body, bad base64, invalid model or
        /// exception, returns KnownGuids.GuidNewRecord.
        /// </summary>
        [AcceptVerbs(HttpVerbs.Post)]
        public Guid UploadFile(string cFileType, string cFileName, string cFilePath, byte nAccessLevel, string cMd5 = null, int lCheckedOut = 0)
        {
            MTLogger.Log("UploadFile()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Type: " + cFileType);
            MTLogger.Log("  Name: " + cFileName);
            MTLogger.Log("  Md5: " + cMd5);
            try
            {
                using (var inputStream = new StreamReader(Request.InputStream))
                {
                    var file = new bravator.Models.File();
                    var binaryString = inputStream.ReadToEnd();
                    // The decode runs before the empty check. An empty body decodes to an empty
                    // array and then skips insertion, and malformed base64 throws a
                    // FormatException that the catch turns into the fallback UID.
                    byte[] binaryBuffer = Convert.FromBase64String(binaryString);

                    if (!string.IsNullOrEmpty(binaryString))
                    {
                        file.iFile = binaryBuffer;
                        file.cFileName = cFileName;
                        file.cFilePath = cFilePath;
                        file.cFileType = cFileType;
                        file.nAccessLevel = nAccessLevel;
                        file.lCheckedOut = lCheckedOut;
                        file.cMd5 = cMd5;

                        // The file is inserted only when the model's IsValid accepts it; otherwise
                        // control falls through to the fallback UID.
                        if (file.IsValid())
                            return file.Insert();
                    }
                }
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
            }

            return GuidHelper.KnownGuids.GuidNewRecord;
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult EnsurePxeProcedureFile(string cFileName, Guid? nUserUID, string localTimeStamp)
        {
            MTLogger.Log("EnsurePxeProcedureFile()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Name: " + cFileName);
            // As in CreateCallsheet, the session user is replaced only when a UID is supplied.
            if (nUserUID != null)
            {
                var norbetraUser = new NorbetraUser(bravator.Models.User.Retrieve((Guid)nUserUID));
                Session["user"] = norbetraUser;
            }
            // Collects lines prefixed by the client's localTimeStamp and two tabs. They are
            // returned as the second item of the Tuple, which serializes with Item1 and Item2
            // properties.
            var sb = new StringBuilder();
            using (var inputStream = new StreamReader(Request.InputStream))
            {
                try
                {
                    var binaryString = inputStream.ReadToEnd();
                    if (string.IsNullOrEmpty(binaryString))
                    {
                        sb.AppendLine($"{localTimeStamp}\t\tInput stream is empty, nothing to process.");
                        return Json(new Tuple<Guid, string>(GuidHelper.KnownGuids.GuidNewRecord, sb.ToString()), JsonRequestBehavior.DenyGet);
                    }
                    byte[] binaryBuffer = Convert.FromBase64String(binaryString);
                    using (var ctx = new CymeToDataContext())
                    {
                        // Matches active Procedure files by exact name, newest tUpdateTime first,
                        // so the first element is the one reported back to the client.
                        var procTemplateFiles = ctx.Files.Where(f => (f.cFileType ?? string.Empty) == "Procedure"
                            && (f.cFileName ?? string.Empty) == (cFileName ?? string.Empty)
                            && f.lDeleted == 0 && f.lActive != 0).OrderByDescending(f => f.tUpdateTime).ToList();
                        if (procTemplateFiles.Count > 0)
                        {
                            // update any of the procedure templates for this file name with content if they need it
                            foreach (var procTemplateFile in procTemplateFiles)
                            {
                                // Only files with null or zero-length content get the upload.
                                // Files that already hold content are left alone even when it
                                // differs, and no log line is written for them.
                                if (procTemplateFile.iFile == null || procTemplateFile.iFile.Length == 0)
                                {
                                    procTemplateFile.iFile = binaryBuffer;
                                    // cMd5 is computed from the received bytes with
                                    // Encryption.Hash; no client-supplied value is trusted here.
                                    procTemplateFile.cMd5 = Encryption.Hash(binaryBuffer);
                                    procTemplateFile.Update();
                                    sb.AppendLine($"{localTimeStamp}\t\tUpdated file contents and MD5 for: {procTemplateFile.nFileUID} ({procTemplateFile.cFileName}).");
                                }
                            }
                            // The newest file's UID is returned whether or not that file was the
                            // one updated.
                            return Json(new Tuple<Guid, string>(procTemplateFiles.First().nFileUID, sb.ToString()), JsonRequestBehavior.DenyGet);
                        }
                        // none found so create one
                        var newProcTemplateFile = new bravator.Models.File
                        {
                            cFileName = cFileName,
                            cFilePath = string.Empty,
                            iFile = binaryBuffer,
                            cFileType = "Procedure",
                            nManualTemplateUID = null,
                            cAuthority = null,
                            mNotes = null,
                            lCheckedOut = 0,
                            nAccessLevel = 0,
                            lActive = -1,
                            cMd5 = Encryption.Hash(binaryBuffer)
                        };
                        // An invalid new record falls through to the final return with
                        // GuidNewRecord and no log line about the rejection.
                        if (newProcTemplateFile.IsValid())
                        {
                            var nFilerUid = newProcTemplateFile.Insert();
                            sb.AppendLine($"{localTimeStamp}\t\tAdded file: {nFilerUid} ({newProcTemplateFile.cFileName}).");
                            return Json(new Tuple<Guid, string>(nFilerUid, sb.ToString()), JsonRequestBehavior.DenyGet);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Decode and database exceptions become a log line in the response rather than
                    // an HTTP error, and the UID stays GuidNewRecord.
                    sb.AppendLine($"{localTimeStamp}\t\tError processing the input stream: {ex.Message}");
                }
            }
            return Json(new Tuple<Guid, string>(GuidHelper.KnownGuids.GuidNewRecord, sb.ToString()), JsonRequestBehavior.DenyGet);
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult CloneProcedureForEditor(Guid? nProcedureUID, Guid? nFileUID, string pxeVersion, Guid? nUserUID, string localTimeStamp)
        {
            MTLogger.Log("CloneProcedureForEditor()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  ID: {nProcedureUID}");
            // The audit calls below pass NorbetraUser.CurrentUser.nUserUID; without an nUserUID
            // this action leaves the session entry untouched.
            if (nUserUID != null)
            {
                var norbetraUser = new NorbetraUser(bravator.Models.User.Retrieve((Guid)nUserUID));
                Session["user"] = norbetraUser;
            }
            var sb = new StringBuilder();
            // Both UIDs are required. Each missing one yields false with a log line, before any
            // database work.
            if (nProcedureUID == null)
            {
                sb.AppendLine($"{localTimeStamp}\t\tProcedure UID is null, nothing to process.");
                return Json(new Tuple<bool, string>(false, sb.ToString()), JsonRequestBehavior.DenyGet);
            }
            if (nFileUID == null)
            {
                sb.AppendLine($"{localTimeStamp}\t\tFile UID is null, nothing to process.");
                return Json(new Tuple<bool, string>(false, sb.ToString()), JsonRequestBehavior.DenyGet);
            }
            if (string.IsNullOrWhiteSpace(pxeVersion))
                pxeVersion = DateTime.UtcNow.ToString("yyyyMMdd");
            using (var ctx = new CymeToDataContext())
            {
                //
                // CLONE the procedure
                //
                var procedure = new Procedure();
                var procedureEx = new ProcedureEx();
                var procedureDefaults = new List<TypeProcedureDefault>();
                var procedureStandards = new List<ProcedureStandard>();
                var procedurePartsDefault = new List<ProcedurePartDefault>();
                var procedureFiles = new List<ProcedureFile>();
                // SetCloneRecords fills the six ref variables with copies of the source procedure
                // and its child rows. From here on only these copies are changed.
                ProcedureHelper.SetCloneRecords((Guid)nProcedureUID, ref procedure, ref procedureEx, ref procedureDefaults,
                    ref procedureStandards, ref procedurePartsDefault, ref procedureFiles);
                // The copy's UID is reset before Insert. Every child row below reads
                // procedure.nProcedureUID after this Insert, so each one picks up the UID the
                // insert leaves on the object.
                procedure.nProcedureUID = GuidHelper.KnownGuids.GuidNewRecord;
                procedure.nAttTemplateUID = nFileUID;
                procedure.cRevision = pxeVersion;
                procedure.tProcedureDate = DateTime.UtcNow;
                procedure.tRevisionDate = procedure.tProcedureDate;
                // The source's notes are kept below a fixed first line that marks the copy.
                procedure.mNotes = $"Created via Proc.Dir conversion\r\n{procedure.mNotes}";
                procedure.Insert(ctx);
                // An audit reason is recorded after each table's inserts, with the literal string
                // "null" as the reason text.
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "Procedures", "MET/TEAM");

                procedureEx.nProcedureUID = procedure.nProcedureUID;
                procedureEx.Insert(ctx);
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedureEx", "MET/TEAM");

                // Each child list is re-pointed at the new procedure before insertion, so no
                // copied row keeps a link to the source.
                foreach (var procedureDefault in procedureDefaults)
                {
                    procedureDefault.nProcedureUID = procedure.nProcedureUID;
                    procedureDefault.Insert(ctx);
                }
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "TypeProcedureDefaults", "MET/TEAM");

                foreach (var procedureStandard in procedureStandards)
                {
                    procedureStandard.nProcedureUID = procedure.nProcedureUID;
                    procedureStandard.Insert(ctx);
                }
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedureStandards", "MET/TEAM");

                foreach (var procedurePartDefault in procedurePartsDefault)
                {
                    procedurePartDefault.nProcedureUID = procedure.nProcedureUID;
                    procedurePartDefault.Insert(ctx);
                }
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedurePartDefaults", "MET/TEAM");

                foreach (var procedureFile in procedureFiles)
                {
                    procedureFile.nProcedureUID = procedure.nProcedureUID;
                    procedureFile.Insert(ctx);
                }
                AuditModel.UpdateReason("null", NorbetraUser.CurrentUser.nUserUID, "ProcedureFiles", "MET/TEAM");
                sb.AppendLine($"{localTimeStamp}\t\tProcedure copied to: {procedure.cProcedureName}.");

                // Deactivate the old Procedure
                ProcedureHelper.DeactivateProcedureAndDependents(ctx, (Guid)nProcedureUID, localTimeStamp, ref sb);
                return Json(new Tuple<bool, string>(true, sb.ToString()), JsonRequestBehavior.DenyGet);
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public JsonResult DeactivateProcedureForEditor(Guid? nProcedureUID, Guid? nUserUID, string localTimeStamp)
        {
            MTLogger.Log("DeactivateProcedureForEditor()", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  ID: {nProcedureUID}");
            if (nUserUID != null)
            {
                var norbetraUser = new NorbetraUser(bravator.Models.User.Retrieve((Guid)nUserUID));
                Session["user"] = norbetraUser;
            }
            var sb = new StringBuilder();
            // Without a procedure UID nothing is deactivated, and the client gets false.
            if (nProcedureUID == null)
            {
                sb.AppendLine($"{localTimeStamp}\t\tProcedure UID is null, nothing to process.");
                return Json(new Tuple<bool, string>(false, sb.ToString()), JsonRequestBehavior.DenyGet);
            }
            using (var ctx = new CymeToDataContext())
            {
                // Deactivate the old Procedure
                ProcedureHelper.DeactivateProcedureAndDependents(ctx, (Guid)nProcedureUID, localTimeStamp, ref sb);
                return Json(new Tuple<bool, string>(true, sb.ToString()), JsonRequestBehavior.DenyGet);
            }
        }

        [AcceptVerbs(HttpVerbs.Post)]
        public Guid UploadConfigFile(string cMd5, string cFileType, string cFileName,
            string cComputerName, string cWorkstationName, string mNotes)
        {
            // Upserts a config file keyed by computer name, file name and workstation name. Its
            // failure value is new Guid(), not the KnownGuids.GuidNewRecord that UploadFile
            // returns.
            MTLogger.Log("UploadConfigFile()", LogMessageVerbosity.Verbose);
            MTLogger.Log("  Type: " + cFileType);
            MTLogger.Log("  Name: " + cFileName);
            MTLogger.Log("  Computer: " + cComputerName);
            MTLogger.Log("  Workstation: " + cWorkstationName);
            MTLogger.Log("  Notes: " + mNotes);
            try
            {
                using (var inputStream = new StreamReader(Request.InputStream))
                {
                    var binaryString = inputStream.ReadToEnd();
                    // The decode comes before the empty check, as in UploadFile. Malformed base64
                    // ends in the catch below.
                    byte[] binaryBuffer = Convert.FromBase64String(binaryString);

                    if (!string.IsNullOrEmpty(binaryString))
                    {
                        using (var ctx = new CymeToDataContext())
                        {
                            // Nulls on both sides compare as empty strings. If several active rows
                            // share the key, the first one returned is updated.
                            var configFile = ctx.ConfigFiles.FirstOrDefault(x =>
                                (x.cComputerName ?? string.Empty) == (cComputerName ?? string.Empty) &&
                                (x.cFileName ?? string.Empty) == (cFileName ?? string.Empty) &&
                                (x.cWorkstationName ?? string.Empty) == (cWorkstationName ?? string.Empty) &&
                                x.lActive != 0 && x.lDeleted == 0);
                            if (configFile != null)
                            {
                                configFile.iFile = binaryBuffer;
                                configFile.cMd5 = cMd5;
                                configFile.cFileType = cFileType;
                                configFile.mNotes = mNotes;
                                // The update is saved only when IsValid passes; Update() returning
                                // false also yields the failure value.
                                if (configFile.IsValid() && configFile.Update())
                                    return configFile.nConfigFileUID;
                                else
                                    return new Guid();
                            }
                            else
                            {
                                // The three key fields are stored with null replaced by an empty
                                // string. The coalescing lookup above then finds this row again on
                                // the next upload.
                                configFile = new ConfigFile
                                {
                                    iFile = binaryBuffer,
                                    cMd5 = cMd5,
                                    cFileName = cFileName ?? String.Empty,
                                    cFileType = cFileType,
                                    cComputerName = cComputerName ?? string.Empty,
                                    cWorkstationName = cWorkstationName ?? string.Empty,
                                    mNotes = mNotes
                                };
                                if (configFile.IsValid())
                                    return configFile.Insert();
                                else
                                    return new Guid();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MTLogger.Log(ex);
            }
            return new Guid();
        }

        /// <summary>
        /// Gets control security for perf studio
        /// </summary>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult GetControlSecurity(Guid nUserUID)
        {
            // Builds one enabled/visible pair per control field for the given user, from UCIData
            // rows and security group links.
            MTLogger.Log("GetControlSecurity()", LogMessageVerbosity.Verbose);
            var result = new List<METCALControl>();

            using (var _dbContext = new CymeToDataContext())
            {
                var modelDictionary = SecurityHelper.GetMETCALSecurityModels();
                var securityModelList = new List<string>(modelDictionary.Keys);

                // Only active UCIData rows for the models SecurityHelper lists, and only the
                // Enabled and Visible properties, are considered. Everything below filters this
                // in-memory list.
                var uciDataList = _dbContext.UCIData.Where(uci => securityModelList.Contains(uci.cModel) && uci.lActive != 0
                     && ((uci.cProperty ?? string.Empty) == "Enabled" || (uci.cProperty ?? string.Empty) == "Visible")).ToList();
                // Fields are made distinct across all models. When two models share a field name,
                // the first Enabled row and the first Visible row found for that name are used.
                var uciDataDistinctList = uciDataList.Select(w => w.cField).Distinct().ToList();

                foreach (var control in uciDataDistinctList)
                {
                    var uci_enabled = uciDataList
                        .Where(w => (w.cField ?? string.Empty) == (control ?? string.Empty)
                        && (w.cProperty ?? string.Empty) == "Enabled").FirstOrDefault();
                    var uci_visible = uciDataList
                        .Where(w => (w.cField ?? string.Empty) == (control ?? string.Empty)
                        && (w.cProperty ?? string.Empty) == "Visible").FirstOrDefault();

                    // A field needs both an Enabled row and a Visible row; a field with only one
                    // of them is left out of the result entirely.
                    if (uci_enabled != null && uci_visible != null)
                    {
                        // The 'fieldsAccessableToUser' won't return any fields that are disabled to the User (cEnabled == false)
                        // by default even if there is a Security Group Link.  Thus, we're having to expand the query to look
                        // for explicit enabled/visible group permissions.
                        var enabled = _dbContext.SecurityGroupMembers.Join(_dbContext.SecurityGroupFieldLinks,
                            sgm => sgm.nSecurityGroupUID, sgf => sgf.nSecurityGroupUID, (sgm, sgf) => new { sgm, sgf })
                            .Where(h => h.sgm.nUserUID == nUserUID && h.sgf.nUCIDataUID == uci_enabled.nUCIDataUID &&
                                         h.sgf.lActive != 0 && h.sgf.lDeleted == 0 &&
                                         h.sgm.lActive != 0 && h.sgm.lDeleted == 0).Select(h => h.sgm.nUserUID).Any();
                        var visible = _dbContext.SecurityGroupMembers.Join(_dbContext.SecurityGroupFieldLinks, 
                            sgm => sgm.nSecurityGroupUID, sgf => sgf.nSecurityGroupUID, (sgm, sgf) => new { sgm, sgf })
                            .Where(h => h.sgm.nUserUID == nUserUID && h.sgf.nUCIDataUID == uci_visible.nUCIDataUID &&
                                         h.sgf.lActive != 0 && h.sgf.lDeleted == 0 &&
                                         h.sgm.lActive != 0 && h.sgm.lDeleted == 0).Select(h => h.sgm.nUserUID).Any();

                        // A row with no active links to any group is unrestricted and counts as
                        // true for everyone. For example, an Enabled row linked only to group G
                        // gives false to a user outside G, while an unlinked Visible row gives
                        // true.
                        if (!_dbContext.SecurityGroupFieldLinks.Where(sgf => sgf.nUCIDataUID == uci_enabled.nUCIDataUID &&
                            sgf.lActive != 0 && sgf.lDeleted == 0).Select(sgf => sgf.nSecurityGroupFieldLinkUID).Any())
                            enabled = true;
                        if (!_dbContext.SecurityGroupFieldLinks.Where(sgf => sgf.nUCIDataUID == uci_visible.nUCIDataUID &&
                            sgf.lActive != 0 && sgf.lDeleted == 0).Select(sgf => sgf.nSecurityGroupFieldLinkUID).Any())
                            visible = true;

                        result.Add(new METCALControl()
                        {
                            cField = control,
                            lEnabled = enabled,
                            lVisible = visible
                        });
                    }
                }
            }

            return Json(result, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Removes data associated with an interrupted calibration
        /// </summary>
        /// <param name="nAssetUID">The Asset UID.</param>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public void CleanupAfterTerminatedCalibration(Guid? nAssetUID)
        {
            // Removes the pending results of every active call sheet for the asset, along with
            // their extension and standard-link rows. Sheets themselves and non-pending results
            // are kept.
            MTLogger.Log("CleanupAfterTerminatedCalibration", LogMessageVerbosity.Verbose);
            MTLogger.Log($"  Asset: {nAssetUID}");

            try
            {
                using (var ctx = new CymeToDataContext())
                {
                    MTLogger.Log("Selecting CallSheet for asset...");
                    // A null asset UID is replaced by KnownGuids.GuidNewRecord so the query
                    // compares against a concrete value.
                    var CallSheets = ctx.CallSheets.Where(c => c.nAssetUID == (nAssetUID ?? KnownGuids.GuidNewRecord) && c.lActive != 0 && c.lDeleted == 0).ToList();
                    if (CallSheets.Count == 0)
                    {
                        MTLogger.Log("CallSheet not found!");
                        return;
                    }
                    MTLogger.Log("Iterating over CallSheets...");
                    foreach (var callSheet in CallSheets)
                    {
                        MTLogger.Log($"Selecting CallSheetResults for CallSheet {callSheet.nCallSheetUID}...");
                        // Only results whose type is exactly "pending" and not deleted are
                        // removed; their lActive flag is not checked.
                        var CallSheetResults = ctx.CallSheetResults.Where(c => c.nCallSheetUID == callSheet.nCallSheetUID && (c.cCallSheetResultType ?? string.Empty) == "pending"
                            && c.lDeleted == 0).ToList();
                        MTLogger.Log("Iterating over CallSheetResults...");
                        foreach (var callSheetResult in CallSheetResults)
                        {
                            // delete CallSheetResultEx record (if one)
                            MTLogger.Log($"Deleting CallSheetResulEx {callSheetResult.nCallSheetResultUID}...");
                            // FirstOrDefault means at most one extension row and one standard-link
                            // row are deleted for each result.
                            var CallSheetResultEx = ctx.CallSheetResultEx.Where(cx => cx.nCallSheetResultUID == callSheetResult.nCallSheetResultUID
                                && cx.lDeleted == 0).FirstOrDefault();
                            if (CallSheetResultEx != null)
                                CallSheetResultEx.Delete(ctx);
                            // Delete CallSheetResultStandardLink record (if one)
                            MTLogger.Log($"Deleting CallSheetResulStandardLink {callSheetResult.nCallSheetResultUID}...");
                            var CallSheetResultStandardLink = ctx.CallSheetResultStandardLink.Where(l => l.nCallSheetResultUID == callSheetResult.nCallSheetResultUID
                                && l.lDeleted == 0).FirstOrDefault();
                            if (CallSheetResultStandardLink != null)
                                CallSheetResultStandardLink.Delete(ctx);
                            // delete CallSheetResult record
                            MTLogger.Log($"Deleting CallSheetResult {callSheetResult.nCallSheetResultUID}...");
                            // Dependents are deleted before the result row that they refer to.
                            callSheetResult.Delete(ctx);
                        }
                    }
                }
                MTLogger.Log("Finished cleaning up...");
            }
            catch (Exception ex)
            {
                MTLogger.Log("Exception in CleanupAfterTerminatedCalibration", LogMessageVerbosity.Base);
                MTLogger.Log(ex);
                // The exception is logged and rethrown, so the client sees the failure. Deletions
                // already made are not rolled back here.
                throw;
            }
        }

        /// <summary>
        /// Gets the next pending interval since last asset calibration, respecting assigned part
        /// </summary>
        /// <param name="instrumentList">The GUID list of instruments.</param>
        [AcceptVerbs(HttpVerbs.Get | HttpVerbs.Post)]
        public JsonResult GetAssetIntervals(string instrumentList)
        {
            List<ConfiguredInstrumentsWip> ret;
            using (var context = new CymeToDataContext())
            {
                // ToList runs inside the using block, so the rows are read before the context is
                // disposed. The current user's UID is passed as its string form.
                ret = context.GetAssetIntervals(instrumentList, $"{NorbetraUser.CurrentUser.nUserUID}").ToList();
            }
            return Json(ret, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Both paths are normalized with GetFullPath, and the base gets exactly one trailing
        /// separator. Thus "C:\\in\\a.zip" is accepted for "C:\\in\\", while "C:\\inbox\\a.zip" and
        /// "C:\\in\\..\\a.zip" are not. The comparison ignores case, and any exception, such as
        /// invalid path characters, returns false.
        /// </summary>
        private static bool IsPathInsideDirectory(string directory, string path)
        {
            try
            {
                var basePath = Path.GetFullPath(directory)
                    .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                var fullPath = Path.GetFullPath(path);
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Flattens every error message in ModelState into one list, dropping the field keys.
        /// Messages appear in ModelState key order.
        /// </summary>
        private List<string> GatherValidationErrors()
        {
            var fieldErrors = new List<string>();
            foreach (var key in ModelState.Keys)
            {
                var state = ModelState[key];
                if (state.Errors.Count == 0) continue;
                foreach (var error in state.Errors)
                {
                    fieldErrors.Add(error.ErrorMessage);
                }
            }
            return fieldErrors;

        }

        /// <summary>
        /// Updates a model object with data (from the posted form)
        /// </summary>
        private void UpdateModel(MetTrackModel model, FormCollection Data)
        {
            // Runs two passes. The first copies posted values onto writable properties; the second
            // runs the metadata validators on every property, posted or not. All problems are
            // recorded in ModelState rather than thrown.
            var type = model.GetType();

            // coerce matching data
            ICustomTypeDescriptor td = TypeDescriptor.GetProvider(type).GetTypeDescriptor(model);
            // The property list comes from TypeDescriptor, so properties added by a custom type
            // descriptor count as well as the declared ones.
            var propNames = td.GetProperties().Cast<PropertyDescriptor>().ToList();
            CustomModelMetadataProvider provider = new CustomModelMetadataProvider();

            foreach (string key in Data.Keys)
            {
                try
                {
                    // Every posted key is recorded with its raw value, even one that matches no
                    // property. A key already in ModelState keeps its existing entry.
                    if (!ModelState.ContainsKey(key))
                    {
                        ModelState.Add(key, new ModelState
                        {
                            Value = new ValueProviderResult(null,
                                Data[key], CultureInfo.CurrentCulture)
                        });
                    }
                    if (!propNames.Any(prop => prop.Name == key))
                    {
                        continue;
                    }
                    // The accessor lets the metadata provider read the property's current value
                    // when it needs it.
                    Func<object> modelAccessor = delegate ()
                    {
                        return ConfigHelper.GetPropertyValueByName(model, key);
                    };

                    //Get the metadata for this property
                    var metadata = provider.GetMetadataForProperty(modelAccessor, type, key);
                    // Keys with no metadata or with read-only metadata are skipped silently, so a
                    // posted value for them never reaches the model.
                    if (metadata == null)//Ignore properties that don't exist
                    {
                        continue;
                    }
                    if (metadata.IsReadOnly)
                    {
                        continue;
                    }
                    // Conversion happens inside ConfigHelper. If it throws, the catch below
                    // records the message as an error for that key, and the loop goes on to the
                    // next key.
                    ConfigHelper.SetPropertyByName(model, key, Data[key]);
                }
                catch (Exception e)
                {
                    ModelState.AddModelError(key, e.Message);
                }
            }

            // Process validation rules for each field
            foreach (PropertyDescriptor pd in propNames)
            {
                var key = pd.Name;
                var value = (object)null;

                // The accessor reads the value after the first pass has applied the posted data,
                // so the validators see the updated model.
                Func<object> modelAccessor = delegate ()
                {
                    value = ConfigHelper.GetPropertyValueByName(model, key);
                    return value;
                };

                var metadata = provider.GetMetadataForProperty(modelAccessor, type, key);
                var validators = metadata.GetValidators(ControllerContext).ToList();
                foreach (var v in validators)
                {
                    value = modelAccessor();
                    // A null or empty-string value fails only validators marked IsRequired, with a
                    // message formatted with the property name. Any other validator is still run
                    // on that empty value.
                    if ((value == null || value as string == "") && v.IsRequired)
                    {
                        ModelState.AddModelError(key, string.Format(L.__("IS_REQUIRED_MSG"), key));
                    }
                    else
                    {
                        try
                        {
                            // A validator that returns null is skipped, and one that throws is
                            // ignored, so neither adds an error for the field.
                            var results = v.Validate(value);
                            if (results == null) continue;
                            foreach (var result in results)
                            {
                                ModelState.AddModelError(key, result.Message);
                            }
                        }
                        catch
                        {
                            // custom validation throws exception
                        }
                    }
                }
            }
        }
    }
}

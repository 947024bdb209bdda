namespace bravator.Helpers {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Timers;
	using System.IO;
	using System.Data;
	using System.Web;
	using Fluke.Calibration.Logger;
	using bravator.Models;
	using bravator.Controllers;
	using bravator.Helpers;
	using bravator.Localization;
	using System.Security.Principal;

	/// <summary>
	/// This singleton monitors the import folder
	/// for any files to import.  
	/// </summary>
	public class AutomatedImportChecker {
		/// <summary>
		/// Declares/Instantiates AutomatedImportChecker instance
		/// </summary>
		private static readonly AutomatedImportChecker instance = new AutomatedImportChecker();

		/// <summary>
		/// Fires every five minutes on a thread-pool thread, not on a request thread. For that
		/// reason everything the callback needs is captured in Start.
		/// </summary>
		private Timer timer;
		private NorbetraUser CurrentUser;
		private ImportHelper Helper;
		/// <summary>
		/// Context of the request that called Start. It is reassigned to HttpContext.Current on
		/// every tick, because the timer thread has no context of its own.
		/// </summary>
		private HttpContext dummy;

		private bool isStarted = false;
		/// <summary>
		/// Import ids inserted during one tick and waiting for their tasks to start. A tick that
		/// finds this queue non-empty skips its scan.
		/// </summary>
		private readonly Queue<Guid> pendingImports = new Queue<Guid>();

		/// <summary>
		/// Prepares the system for lazy loading of the AutomatedImportChecker
		/// </summary>
		static AutomatedImportChecker() { }

		/// <summary>
		/// Private constructor.  This prevents code from accidently instantiating the class.
		/// </summary>
		private AutomatedImportChecker() { }

		/// <summary>
		/// Returns the singleton instance.
		/// </summary>
		internal static AutomatedImportChecker Instance { get { return instance; } }

		/// <summary>
		/// Starts watching for import files.
		/// </summary>
		public void Start(HttpContext context) {
			// Only the first call creates the timer. Later calls leave the user and context
			// captured by the first call in place.
			if (isStarted) {
				MTLogger.Log("Automated Import has already been started.", LogMessageVerbosity.Information);
				return;
			}

			MTLogger.Log("Starting Automated Import process...", LogMessageVerbosity.Information);
			isStarted = true;
			// Sets the session timeout to one year in minutes (525600 = 365 × 24 × 60), so the
			// session that owns the captured context does not expire.
			context.Session.Timeout = 525600;
			// 5 × 60 × 1000 ms is five minutes between folder checks.
			timer = new System.Timers.Timer(5 * 60 * 1000);
			timer.Elapsed += new System.Timers.ElapsedEventHandler(CheckForAutomatedImports);
			timer.Start();

			// Capture the context to a local variable, since it gets lost after running one iteration of this class.
			dummy = context;

			// Capture the NorbetraUser object to a local variable, since HttpContext.Current.Session[] isn't accessible from threads.
			CurrentUser = NorbetraUser.CurrentUser;

			// Instantiate this class to a local variable, for the same reason
			Helper = new ImportHelper();
		}

		/// <summary>
		/// Checks the import folder for any import files.
		/// </summary>
		protected void CheckForAutomatedImports(object o, EventArgs e) {
			MTLogger.Log("Checking for Automated Imports...", LogMessageVerbosity.Information);

			using (var db = new CymeToDataContext()) {
				// Guards against overlapping runs. The timer can fire again while an earlier tick
				// is still queuing files.
				if (pendingImports.Count > 0) {
					MTLogger.Log("Automated Import is already pending - aborting", LogMessageVerbosity.Information);
					return;
				}

				var strDataDir = ImportHelper.FindDataDirectory(db);

				if (strDataDir == null) {
					MTLogger.Log("Import Data Directory is not configured - aborting", LogMessageVerbosity.Information);
					return;
				}

				var dirInfo = new DirectoryInfo(strDataDir);

				// Only setups that are active, not deleted and automated are processed, in
				// nAutomatedOrder. Files of an earlier setup are therefore queued first.
				var allSetups = db.ImportSetups.Where(isp => isp.lActive != 0 && isp.lDeleted == 0 && isp.lAutomated != 0)
												.OrderBy(x => x.nAutomatedOrder);

				if (!allSetups.Any()) {
					MTLogger.Log("No Automated Imports are defined - aborting", LogMessageVerbosity.Information);
					return;
				}

				MTLogger.Log(string.Format(@"Found {0} Automated Imports found - processing...", allSetups.Count()), LogMessageVerbosity.Information);

				foreach (var setup in allSetups) {
					MTLogger.Log("Processing: " + setup.cDescription, LogMessageVerbosity.Information);

					// A setup without an extension has no file pattern, so it is skipped rather
					// than matching every file.
					if (string.IsNullOrWhiteSpace(setup.cFileExtension)) {
						continue;
					}

					// A failure here, such as a missing or unreadable folder, is logged and ends
					// only this setup's scan. The other setups still run.
					try {
						// Oldest files by last write time come first, so imports are queued in the
						// order the files arrived.
						var files = dirInfo.GetFiles("*." + setup.cFileExtension).OrderBy(x => x.LastWriteTimeUtc);
						MTLogger.Log($"Import files found with '{setup.cFileExtension}' extension: {files.Count()}", LogMessageVerbosity.Information);

						foreach (var file in files) {
							MTLogger.Log("  Processing: " + file.Name, LogMessageVerbosity.Information);
							var import = new Import() {
								nImportSetupUID = setup.nImportSetupUID,
								cFileName = file.Name
							};

							import.Insert(db);
							MTLogger.Log($"  Queued {import.nImportUID} for import", LogMessageVerbosity.Information);

							// A new Import row is inserted for every matching file on every tick.
							// The checker does not move or delete the file itself, so a file still
							// in the folder on the next tick gets another row.
							pendingImports.Enqueue(import.nImportUID);
						}
					} catch (Exception ex) {
						MTLogger.Log(ex);
					}
				}

				if (pendingImports.Count == 0) return;

				// HttpContext.Current is lost after the first time this method was called.  We've captured it at start up, and can re-apply it now.
				HttpContext.Current = dummy;
				// Read once here so that every task shares the same application state through its
				// principal.
				var application = HttpContext.Current?.Application;

				// get and cache the User's culture for all import threads
				var userCulture = LocalizationService.GetUserCulture();

				// Start an import task for each queued import
				while (pendingImports.Count > 0) {
					// Each task is only started inside this try. Exceptions thrown by RunImport
					// inside a task are not caught here and stay on the task.
					try {
						var nImportUID = pendingImports.Dequeue();

						MTLogger.Log($"Starting thread to import {nImportUID}...", LogMessageVerbosity.Information);
						// Read on the timer thread before StartNew, because HttpContext.Current is
						// null inside the task.
						var httpContext = System.Web.HttpContext.Current; // since System.Web.HttpContext.Current will be null once we start thread, we capture it here
						var importTask = System.Threading.Tasks.Task.Factory.StartNew(obj => {
							var threadObject = obj as ImportThreadObject;

							// put User into the new import thread
							System.Threading.Thread.CurrentPrincipal = new PrincipalWrapper(threadObject.user, userCulture, application);

							var helper = threadObject.helper;

							var result = helper.RunImport(nImportUID, true, httpContext);

							// Runs after RunImport returns, receiving its result, on the same
							// task.
							helper.CleanUpAfterImport(nImportUID, result);
						}, new ImportThreadObject() {
							user = CurrentUser,
							helper = Helper
						});
					} catch (Exception ex) {
						MTLogger.Log(ex);
					}
				}
			}

			MTLogger.Log("Automated Import complete", LogMessageVerbosity.Information);
		}

	}
}

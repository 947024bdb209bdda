/*
 * Runs a file-based import for one import record: it loads the import, its setup and its
 * definition through a data context, validates them, then parses the delimited data file and hands
 * each row to InsertLine. Rows that InsertLine rejects are re-quoted and written to a numbered
 * redo file beside the data file. RunImport returns that file's path, which CleanUpAfterImport
 * uses to move the source into a Processed folder and to delete the redo file if it stayed empty.
 * LogMessage builds the English log that is saved to the import log record and, when a context is
 * given, passes localized state through SetState. CancelImport sets a flag that RunImport checks
 * between stages and before each row.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using File = System.IO.File;
using System.Linq;
using System.Text;
using bravator.Models;
using Microsoft.VisualBasic.FileIO;
using System.Web;

namespace bravator.Helpers
{
    public partial class ImportHelper
    {
        /// <summary>
        /// Written by CancelImport and read by RunImport on the same instance, so a cancel request
        /// takes effect at the running import's next check.
        /// </summary>
        private bool userCanceled = false;

        public ImportHelper()
        {
        }

        public void CancelImport()
        {
            // Cancellation is cooperative: a row already inside InsertLine finishes before the
            // loop sees the flag.
            userCanceled = true;
        }
        public bool IsImportCanceled()
        {
            return userCanceled;
        }

        //
        // Put the file to be uploaded into the processed folder, 
        // rename it with the current date time stamp in the name
        // and cleanup the redo file if its size is zero
        //
        public void CleanUpAfterImport(Guid nImportUID, string redoFile)
        {
            // Has its own data context, disposed when the method returns.
            using var db = new CymeToDataContext();

            string sFilesDirectory = FindFilesDirectory(db);
            string sDataDirectory = FindDataDirectory(db);

            var imp = FindImport(db, nImportUID);
            // Without an import record there is no file name, so nothing is moved.
            if (imp == null) return;

            string sourceFile = Path.Combine(sDataDirectory, imp.cFileName);

            //
            // Move the file into the processed folder and change
            // the file name with timestamp
            //	
            string processedFileNameTag = DateTime.UtcNow.ToString("yyyyMMddHHmmss_");

            string processedDirectory = Path.Combine(sDataDirectory, "Processed");
            // CreateDirectory does nothing when the folder already exists, so it can run on every
            // cleanup.
            Directory.CreateDirectory(processedDirectory);
            // The 14-digit UTC stamp plus underscore is prefixed, so data.txt becomes
            // <stamp>_data.txt and repeated runs of the same name do not collide.
            string destinationFile = Path.Combine(processedDirectory, processedFileNameTag + imp.cFileName);

            try
            {
                // If the move throws (missing source, existing destination), control jumps to the
                // catch and the redo-file check below is skipped as well.
                File.Move(sourceFile, destinationFile);

                // RunImport returns a full path, and Path.Combine returns its second argument
                // unchanged when that argument is rooted, so either a bare name or a full path
                // works here.
                FileInfo redoFileInfo = new FileInfo(Path.Combine(sDataDirectory, redoFile));

                // RunImport creates the redo file even when no row fails, so a zero length means
                // every row was inserted; a missing file throws and is swallowed by the catch.
                if (redoFileInfo.Length == 0)
                    redoFileInfo.Delete();
            }
            catch 
            { // this is as expected, but logging every time it happens fills the logs
            }
        }
        //
        // Run the import using the ImportDefinition
        // and return the path of the redo file
        // 
        public string RunImport(Guid nImportUID, bool verboseLogging, object context)
        {
            // Collects the English log text that is saved to the import log record at the end of a
            // successful run.
            StringBuilder sbLog = new StringBuilder();
            short percentComplete = 0;

            using var db = new CymeToDataContext();
            // Any exception in here, including a cancellation thrown as ApplicationException, ends
            // in the catch below and the method returns an empty string.
            try
            {
                string sFilesDirectory = FindFilesDirectory(db);
                if (sFilesDirectory == null || !Directory.Exists(sFilesDirectory))
                    throw new ApplicationException("Invalid files directory in system defaults or system default turned off: \"Import - Files Directory\"");

                string sDataDirectory = FindDataDirectory(db);
                if (sDataDirectory == null || !Directory.Exists(sDataDirectory))
                    throw new ApplicationException("Invalid data directory in system defaults or system default turned off: \"Import - Data Directory\"");

                Import oImport = FindImport(db, nImportUID);
                // A missing import, setup or definition returns an empty string without logging
                // anything.
                if (oImport == null) return string.Empty;

                ImportSetup oImportSetup = FindImportSetup(db, oImport.nImportSetupUID);
                if (oImportSetup == null) return string.Empty;

                ImportDefinition oImportDefinition = FindImportDefinition(db, oImportSetup.nImportDefinitionUID);
                if (oImportDefinition == null)
                    return string.Empty;

                //
                // Get the "piped" string those columns that are relevent to the  definition.
                //
                string pipedDefinitions = MakePipedDefinitions(db, oImportDefinition.nImportDefinitionUID);

                StringBuilder dataLog = null;
                // Only allocated when verbose logging is on; a null dataLog later means the saved
                // log holds only the process messages.
                if (verboseLogging)
                    dataLog = new StringBuilder();

                // msg is localized for the user's state, msg_E is English for the stored log;
                // every LogMessage call here passes both.
                string msg = string.Format("{0} {1}...", L.__("STARTING_IMPORT_MSG"), oImportSetup.cDescription);
                string msg_E = string.Format("{0} {1}...", L.GetEN("STARTING_IMPORT_MSG"), oImportSetup.cDescription);
                LogMessage(ref sbLog, msg, msg_E, nImportUID, percentComplete, context);

                try
                {
                    // An unknown or null zone id throws, so Tzi is cleared to null and the error
                    // text is logged instead; the import continues either way.
                    DataTimeZoneInfo.Instance.Tzi = TimeZoneInfo.FindSystemTimeZoneById(oImportSetup.cTimezone);
                    msg = string.Format(L.__("UTC_TO_LOCAL_OFFSET_APPLIED"), oImportSetup.cTimezone);
                    msg_E = string.Format(L.GetEN("UTC_TO_LOCAL_OFFSET_APPLIED"), oImportSetup.cTimezone);
                }
                catch (Exception eZone)
                {
                    DataTimeZoneInfo.Instance.Tzi = null;
                    msg = L.__("ERROR_TITLE") + ": " + eZone.Message + " - " + oImportSetup.cTimezone;
                    msg_E = L.GetEN("ERROR_TITLE") + ": " + eZone.Message + " - " + oImportSetup.cTimezone;
                }
                LogMessage(ref sbLog, msg, msg_E, nImportUID, percentComplete, context);

                if (oImportSetup.lUpdateExistingData != 0)
                {
                    msg = L.__("UPDATES_ARE_ENABLED_MSG");
                    msg_E = L.GetEN("UPDATES_ARE_ENABLED_MSG");
                }
                else
                {
                    msg = L.__("UPDATES_ARE_DISABLED_MSG");
                    msg_E = L.GetEN("UPDATES_ARE_DISABLED_MSG");
                }
                LogMessage(ref sbLog, msg, msg_E, nImportUID, percentComplete, context);

                //
                // First, check if the user requested to cancel the Import process.
                //
                if (userCanceled)
                    throw new ApplicationException(L.__("IMPORT_CANCELED_USER_MSG"));

                string issuesHeader = string.Empty;
                string issuesHeader_E = string.Empty;
                // issuesHeader and issuesHeader_E are out parameters, so the values from this call
                // are replaced by ValidateImportSetup below.
                if (!ValidateImportDefinition(oImportDefinition.nImportDefinitionUID, pipedDefinitions,
                     nImportUID, percentComplete, sFilesDirectory, ref sbLog, context, oImportSetup,
                     out issuesHeader, out issuesHeader_E, HttpContext.Current))
                    throw new ApplicationException("Invalid import definition, error(s):\r\n" + issuesHeader);

                string dataFile = Path.Combine(sDataDirectory, oImport.cFileName);

                // The whole file is read once to count lines for progress and to pick the header
                // row; the rows are parsed again by TextFieldParser below.
                string[] rows = File.ReadAllLines(dataFile);

                //
                // Set the SKIP_HEADER_ROWS variable
                //
                int skipNumberOfHeaderRows = oImportSetup.nSkipHeaderRows;

                // The row passed is the first one after the skipped headers: with nSkipHeaderRows
                // = 1 it is rows[1], the second line. A file too short for that index throws, and
                // the outer catch logs it as an error.
                if (!ValidateImportSetup(oImportSetup, nImportUID, percentComplete,
                     rows[skipNumberOfHeaderRows], ref sbLog, context, out issuesHeader, out issuesHeader_E))
                    throw new ApplicationException("Invalid import setup, error(s):\r\n" + issuesHeader);

                // Warnings can come back even when validation passes, so they are logged with type
                // WARNING.
                if (issuesHeader.Trim().Length > 0 || issuesHeader_E.Trim().Length > 0)
                    LogMessage(ref sbLog, issuesHeader, issuesHeader_E, nImportUID, percentComplete, context, "WARNING");

                char separator = '|';
                // A tab is used when the tab flag is set or when the separator text is the two
                // characters backslash and t; otherwise only the first character of cSeparator
                // counts.
                if (oImportSetup.lUseTab != 0 || oImportSetup.cSeparator.Trim() == "\\t")
                    separator = '\t';
                else
                    separator = oImportSetup.cSeparator[0];

                // convert to caps before calendar date valid tests so the Pass Fail will parse correctly.
                bool convertToCaps = (oImportSetup.lConvertToCaps != 0);

                bool useStandardsOnly = (oImportSetup.lUseInCalStandardsOnly != 0);

                DateTime startImport = DateTime.UtcNow;
                int lineCounter = 0;
                // Counts physical lines, while lineCounter counts parsed records; a quoted field
                // spanning lines makes lineCounter lag, and the call after the loop forces
                // progress to 100.
                int maxlineCounter = rows.Count();
                string failureMsg = string.Empty;

                if (userCanceled)
                    throw new ApplicationException(L.__("IMPORT_CANCELED_USER_MSG"));

                string[] fields = null;
                // For data.txt with two existing redo files, GetNextAvailableNumber returns "002",
                // giving data.redo002.txt in the same folder.
                string dataFileCompleted = dataFile.Substring(0, dataFile.LastIndexOf('.')) + ".redo" + GetNextAvailableNumber(dataFile) + ".txt";
                // AppendText creates the file even if no row fails, which is why
                // CleanUpAfterImport checks for a zero length.
                using (StreamWriter sw = File.AppendText(dataFileCompleted))
                {
                    // Each failed row reaches disk as soon as it is written, so the redo file
                    // stays complete if a later row throws.
                    sw.AutoFlush = true;
                    // The true argument lets the parser detect the encoding from a byte order
                    // mark, with Encoding.Default otherwise; quoted fields are honoured by
                    // default, matching the quoting QuoteField applies.
                    using (TextFieldParser parser = new TextFieldParser(dataFile, Encoding.Default,true))
                    {
                        parser.Delimiters = new string[] { separator.ToString() };
                        while (!parser.EndOfData)
                        {
                            if (userCanceled)
                            {
                                // Leaves the loop with only part of the file processed; the cancel
                                // notice is logged after the writers close.
                                break;
                            }

                            ++lineCounter;
                            fields = parser.ReadFields();

                            // Skip only header rows specified
                            if (lineCounter <= skipNumberOfHeaderRows)
                                UpdateProgress(lineCounter, maxlineCounter, ref percentComplete);
                            else
                            {
                                // Uppercasing happens before InsertLine so that the values it
                                // checks are already in capitals.
                                if (convertToCaps) ToUpper(ref fields);
                                UpdateProgress(lineCounter, maxlineCounter, ref percentComplete);

                                // A false result means the row was not stored, so its fields go to
                                // the redo file in the same delimited form.
                                if (!InsertLine(db, fields, pipedDefinitions, nImportUID, percentComplete, sFilesDirectory,
                                    ref sbLog, ref dataLog, useStandardsOnly, context, oImportSetup,
                                    out issuesHeader, out issuesHeader_E, out failureMsg, (HttpContext)context))
                                {
                                    // build the redo file
                                    sw.WriteLine(string.Join(separator.ToString(), fields.Select(f => QuoteField(f, separator))));
                                    // The same note is logged once per failed row.
                                    string msg2 = $"The invalid record(s) were written to {dataFileCompleted}. After correcting the data, please re-run the import with this file to add the data that could not be processed.";
                                    LogMessage(ref sbLog, msg2, msg2, nImportUID, percentComplete, context, "NOTE");
                                }
                            }
                        }

                        // Forces the final progress to 100 regardless of how many records the
                        // parser produced.
                        UpdateProgress(maxlineCounter, maxlineCounter, ref percentComplete);
                    }
                }
                if (userCanceled)
                    LogMessage(ref sbLog, L.__("IMPORT_CANCELED_MSG"), L.GetEN("IMPORT_CANCELED_MSG"), nImportUID,
                               percentComplete, context);

                TimeSpan deltaTime = DateTime.UtcNow - startImport;
                // The "G" format is d:hh:mm:ss.fffffff, so 0:00:01:23.4567890 is cut at the last
                // dot to 0:00:01:23.
                string processTime = deltaTime.ToString("G");
                if(processTime.Contains("."))
                    processTime = processTime.Substring(0, processTime.LastIndexOf("."));
                LogMessage(ref sbLog, string.Format(L.__("IMPORT_COMPLETE_TXT"), processTime), string.Format(L.GetEN("IMPORT_COMPLETE_TXT"), processTime), nImportUID, percentComplete, context);
                ImportLog importLog = FindOrMakeImportLog(db, nImportUID, true);
                //
                // If there is a data log available then combine that and the sbLog string use two
                // new line chars in between to make for easier viewing. Otherwise the sbLog is written
                // as the only log.
                //
                if (dataLog != null)
                    importLog.cLog = string.Format("{0}\r\n{1}\r\n\r\n{2}\r\n{3}", L.__("PROCESS_TEXT"), sbLog, L.__("DATA_TEXT"), dataLog);
                else
                    importLog.cLog = sbLog.ToString();

                // The log record is only written on this success path; the catch below reports the
                // error through state alone.
                importLog.Update(db);

                //
                // Set the run date time for the import to the time when it was run.
                //
                oImport.tRunDateTime = startImport;
                oImport.Update(db);
                // The full redo path is returned for CleanUpAfterImport.
                return dataFileCompleted;
            }
            catch (Exception err)
            {
                // Messages containing "canceled" are tagged NOTICE, so SetState does not flag them
                // as errors; everything else is tagged ERROR.
                LogMessage(ref sbLog, err.Message, err.Message, nImportUID, percentComplete, context, err.Message.Contains("canceled") ? "NOTICE" : "ERROR");

                return string.Empty;
            }
        }

        public static bool ValidateFormat(string format)
        {
            // A null or blank format counts as valid.
            if ((format == null ? string.Empty : format.Trim()).Length == 0)
                return true;

            // exactly one of the / - . characters must be used as separator
            bool hasSlash = format.Contains('/');
            bool hasDash = format.Contains('-');
            bool hasDot = format.Contains('.');
            // With no separator at all the format cannot split into day, month and year.
            if (!hasSlash && !hasDash && !hasDot)
                return false;

            if (((hasSlash && hasDash) || (hasSlash && hasDot)) || (hasDash && hasDot))
                return false;

            // Only one separator kind is present here, so splitting on all three yields that
            // separator's pieces; "dd/MM/yyyy" gives dd, MM and yyyy.
            string[] pieces = format.Split('/', '-', '.');
            // exactly three parts are required
            if (pieces.GetUpperBound(0) != 2)
                return false;

            // Only these tokens are accepted, so "ddd", "MMM" or "yyy" fail.
            string[] tests = new string[] { "d", "dd", "M", "MM", "y", "yy", "yyyy" };
            foreach (string v in pieces)
                if (!tests.Contains(v)) return false;

            //
            // No two parts may be of the same kind
            //
            if (pieces[0].Substring(0, 1) == pieces[1].Substring(0, 1) ||
                pieces[0].Substring(0, 1) == pieces[2].Substring(0, 1) ||
                pieces[1].Substring(0, 1) == pieces[2].Substring(0, 1))
                return false;
            
            return true;
        }

        private static void ToUpper(ref string[] values)
        {
           // Uppercases in place using the current culture's casing rules.
           for(int i =0; i <= values.GetUpperBound(0); i++)
               values[i] = values[i].ToUpper();
        }

        private static string QuoteField(string field, char separator)
        {
            // Fields with no separator, quote or line break are written as-is; "a|b" with a '|'
            // separator becomes "\"a|b\"" and 5"x becomes "\"5\"\"x\"", with quotes doubled so
            // TextFieldParser reads the field back unchanged.
            if (field == null || (field.IndexOf(separator) < 0 && field.IndexOf('"') < 0 && field.IndexOf('\r') < 0 && field.IndexOf('\n') < 0))
                return field;
            return "\"" + field.Replace("\"", "\"\"") + "\"";
        }

        private static string GetNextAvailableNumber(string dataFile)
        {
            FileInfo dataFileInfo = new FileInfo(dataFile);
            // A missing data file yields "000".
            if (!dataFileInfo.Exists) return 0.ToString("000");

            // Matches names like data.redo001.txt, and the count of matches becomes the next
            // suffix.
            FileInfo[] files = dataFileInfo.Directory.GetFiles(Path.GetFileNameWithoutExtension(dataFileInfo.Name) + ".redo*.*");
            return files.Count().ToString("000");
        }

        //
        // Messages in sbLog are English only and end with an end line
        // Messages passed on as state to the user are in the resource's local language
        //
        private static void LogMessage(ref StringBuilder sbLog, string msg, string msg_E, Guid nImportUID)
        {
            // Without a context this overload only appends to the log; no state is sent.
            LogMessage(ref sbLog, msg, msg_E, nImportUID, -1, null, "");
        }

        private static void LogMessage(ref StringBuilder sbLog, string msg, string msg_E, Guid nImportUID, short percentComplete, object context, string errType = "")
        {
            // The ref parameter lets the caller keep a builder created here when it passed null.
            if (sbLog == null) sbLog = new StringBuilder(100000);

            //
            // Append each message to the StringBuilder and,
            // when there is a context, pass the message on
            // as the import state
            //
            sbLog.Append(DateTime.UtcNow.ToString("yyyyMMdd HH:mm:ss.fff"));
            sbLog.Append(" ");
            // An empty errType still leaves the ": " after the timestamp, e.g. "<timestamp> :
            // text".
            sbLog.Append(errType.ToUpper());
            sbLog.Append(": ");

            // This log is viewable by the Import log, and queried/viewable in the admin file, so only English to simplify things.
            // Internationalization can be achieved by doing a get/replace on the log's text should you need such a feature.
            sbLog.AppendLine(msg_E);

            // Only the part before "Data:" goes to the user's state; the stored English log keeps
            // the full text.
            if (msg.Contains("Data:"))
                msg = msg.Split(new string[] { "Data:" }, StringSplitOptions.None)[0];

            // Only the exact type "ERROR" marks the state as an error; WARNING, NOTE and NOTICE do
            // not.
            if (context != null) SetState(nImportUID, new ImportState(errType.Trim().Length > 0 ? (errType + ": " + msg) : msg, percentComplete, errType == "ERROR"), context);
        }

        private static void UpdateProgress(int current, int max, ref short percentComplete)
        {
            // The cast truncates, so 37 of 200 lines gives 18.5 and then 18.
            double d_PercentComplete = (double)current * 100.0 / (double)max;
            percentComplete = (short)d_PercentComplete;
        }
    }
}

/*
 * Checks a remote update service for a newer version, downloads changed files in the background,
 * checks them and stages them in an Updates folder beside the configuration. UpdateCallator drives
 * the whole run: it logs in through GetUpdateService, compares versions, refreshes the local
 * SyncOrder table, queues files whose local hash differs, and waits on a ManualResetEvent that the
 * BITS job handlers set. It then decompresses each download, checks its hash again and writes the
 * update DataSet to DataChanges.ds. The job, the DataSet, the wait handle and the error flag are
 * instance fields shared between UpdateCallator and the event handlers, so one instance runs one
 * update at a time. The optional BackgroundWorkerEx receives progress and error reports; when it
 * is null the run is silent.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Threading;
using System.Diagnostics;
using System.Security;
using Caltanex;
using Caltanex.Text;
using Evolution.API;
using Evolution.API.Design;
using Evolution.Web.Services.wsUpdate;
using Evolution.Web.Services.BITS;
using Microsoft.Web.Services3;

namespace Evolution.Web.Services
{
    /// <summary>
    /// Checks for, downloads and stages updates from the update service.
    /// </summary>
    /// <seealso cref="System.IDisposable" />
    public class Update : IDisposable
    {
        //Last reported download percentage
        private int CurrentPercent;

        /// <summary>
        /// Sent to the service at login and used to decide whether GetUpdateService creates the
        /// Updates folder beside the executable; Client unless a constructor overrides it.
        /// </summary>
        UpdateType _UpdateType = UpdateType.Client;

        /// <summary>
        /// Set at the start of UpdateCallator and cleared on every exit path, so a second call on
        /// the same instance while one is in progress returns Failed immediately.
        /// </summary>
        private bool Updating = false;

        /// <summary>
        /// Kept in fields rather than locals so that Dispose, or the start of the next
        /// UpdateCallator call, can release a job or DataSet left behind by an earlier run.
        /// </summary>
        private BITSJob job = null;
        private DataSet dsUpdate = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Update"/> class.
        /// </summary>
        /// <param name="UpdateType">Type of the update.</param>
        public Update(UpdateType UpdateType)
        {
            // With this constructor m_bw stays null, and every report call below is skipped
            // because each one checks m_bw first.
            _UpdateType = UpdateType;
        }

        //Object for BackgroundWorker
        private BackgroundWorkerEx m_bw = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="Update"/> class.
        /// </summary>
        /// <param name="bw">The bw.</param>
        /// <param name="UpdateType">Type of the update.</param>
        public Update(BackgroundWorkerEx bw, UpdateType UpdateType)
            : this(UpdateType)
        {
            // The worker only receives reports; the update itself still runs on whatever thread
            // calls UpdateCallator.
            m_bw = bw;
        }

        /// <summary>
        /// Updates the callator.
        /// </summary>
        /// <returns>The result of the update.</returns>
        public UpdateResults UpdateCallator()
        {
            // The connection is shared by GetUpdateService, the SyncOrder rewrite and the
            // error-record writes, and it is disposed when the method returns on any path.
            using (var cn = ApplicationSettings.Connection)
            {
                var UseCaltanex = false;
                CurrentPercent = 0;

                // Re-entry guard: this early return happens before Updating is set, so it leaves
                // the running update's flag untouched.
                if (Updating) return UpdateResults.Failed;

                Updating = true;

                // Leftovers from a previous run that returned early, for example with NoUpdate,
                // are released before new ones are made.
                if (job != null) { job.Dispose(); job = null; }
                if (dsUpdate != null) { dsUpdate.Dispose(); dsUpdate = null; }

                // When there is no connection the run fails before any login attempt, and the
                // worker gets a plain "no connection" error.
                if (!Validation.Internet())
                {
                    if (m_bw != null)
                        m_bw.ReportError(0, "No Internet Connection Detected", "No Internet Connection Found.");

                    Updating = false;

                    return UpdateResults.Failed;
                }

                if (m_bw != null) m_bw.ReportProgress(5, "Checking for Updates", "The Update Manager is logging into the web service.", 0);

                EvolutionUpdate tws = null;

                try
                {
                    // UseCaltanex starts false, so GetUpdateService always reads the server choice
                    // from the Settings table for this caller; on return the flag tells whether
                    // the default server is in use, which later gates the error-record download.
                    tws = GetUpdateService(ref UseCaltanex, _UpdateType, cn);
                }
                catch (WebException webc)
                {
                    // A plain connect failure returns NoConnection and reports nothing, unlike the
                    // other failures, which report an error and return Failed.
                    if (webc.Status == WebExceptionStatus.ConnectFailure)
                    {
                        Updating = false;

                        return UpdateResults.NoConnection;
                    }

                    Debug.WriteLine(webc);

                    if (m_bw != null) m_bw.ReportError(0, "Update Failed", @"There was an error connecting to the update server: 
Error: " + webc.Message);

                    Updating = false;

                    return UpdateResults.Failed;
                }
                catch (ArgumentOutOfRangeException argExp)
                {
                    // GetUpdateService throws this type when the stored registration expiry date
                    // is in the past, so the message reaching the worker is the expiry text.
                    Debug.WriteLine(argExp);

                    if (m_bw != null) m_bw.ReportError(0, "Update Failed", @"There was an error connecting to the update server: 
Error: " + argExp.Message);

                    Updating = false;

                    return UpdateResults.Failed;
                }
                catch (ResponseProcessingException respExp)
                {
                    Debug.WriteLine(respExp);

                    var err = @"There was an error connecting to the update server: 
Error: " + respExp.Message;

                    // The inner message is compared exactly; only this one text is replaced by the
                    // activation or subscription message, and any other inner error keeps the
                    // generic text.
                    if (respExp.InnerException != null && respExp.InnerException.Message == @"Security requirements are not satisfied because the security header is not present in the incoming message.")
                        err = @"Your CD Key is not activated or your update subscription has expired. Please contact Callator Sales and Service for more details.
Error: " + respExp.Message;

                    if (m_bw != null) m_bw.ReportError(0, "Update Failed", err);

                    Updating = false;

                    return UpdateResults.Failed;
                }
                catch (Exception exp)
                {
                    // A SecurityException from a failed login, meaning the user was not found,
                    // lands here and is reported under the "No Internet Connection" title, with
                    // the inner exception's message and stack trace when there is one.
                    Debug.WriteLine(exp);

                    if (m_bw != null) m_bw.ReportError(0, "No Internet Connection Detected", "No Internet Connection Found. Technical Error: " + (exp.InnerException == null ? exp.Message : exp.InnerException.Message) + @"
Stack Trace: " + (exp.InnerException == null ? exp.StackTrace : exp.InnerException.StackTrace));

                    Updating = false;

                    return UpdateResults.Failed;
                }

                // Staged files go in an Updates folder next to the configuration file, not next to
                // the executable.
                var UpdatesFolder = Path.Combine(Path.GetDirectoryName(ApplicationSettings.Settings.m_ConfigLocation), "Updates");

                //Check Directories
                if (!Directory.Exists(UpdatesFolder))
                {
                    Directory.CreateDirectory(UpdatesFolder);

                    //Clean up the old updates folder.
                    try {
                        // Runs only on the call that first creates the new folder.
                        // Directory.Delete without the recursive flag removes only an empty
                        // folder, so a non-empty old folder stays and the exception is swallowed.
                        // GetUpdateService, which ran just before this, may have created that
                        // folder itself.
                        Directory.Delete(Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Updates"));
                    }
                    catch { }
                }

                // Disposes the web service proxy when the update work ends, whatever the result.
                using (tws)
                {
                    try
                    {
                        //Make sure we have the latest version information.
                        string CurrentVersion = ApplicationSettings.Settings[ConfigLocation.Application, "CurrentVersion", "1.0.0.0"];
                        string DBVersion = ApplicationSettings.Settings[ConfigLocation.Database, "DatabaseVersion", "2.0.0.1"];

                        if (Validation.Empty(DBVersion)) DBVersion = "2.0.0.0";

                        var VersionToUse = string.Empty;

                        // Uses CurrentVersion when VersionNewer(CurrentVersion, DBVersion) holds
                        // and DBVersion otherwise; the chosen value is both compared with the
                        // service version and sent to GetUpdateInformation2.
                        if (Validation.VersionNewer(CurrentVersion, DBVersion)) VersionToUse = CurrentVersion; else VersionToUse = DBVersion;
                        //If our version does not need an update then say so.
                        var WebVersion = tws.VersionNumber();

                        // Returning here still passes through the finally below, so Updating is
                        // cleared, but dsUpdate and job are not yet created.
                        if (!Validation.VersionNewer(VersionToUse, WebVersion)) return UpdateResults.NoUpdate;

                        // An empty setting is treated as "true", so beta updates are requested
                        // unless the setting holds a value that ConvertEx.ToBool reads as false.
                        var BetaVersions = ApplicationSettings.Settings[ConfigLocation.Database, "ReceiveBetas", "true", false];

                        if (Validation.Empty(BetaVersions)) BetaVersions = "true";

                        //Get the database update information in a dataset.
                        dsUpdate = tws.GetUpdateInformation2(VersionToUse, ConvertEx.ToBool(BetaVersions));

                        //If there are no updates then say so.
                        if (dsUpdate.Tables["Updates"].Rows.Count == 0) return UpdateResults.NoUpdate;

                        // The service's table order replaces the local SyncOrder table wholesale:
                        // every local row is deleted, then each service row is inserted with its
                        // TableName and Rank.
                        var dtSyncOrder = tws.SyncOrder().Tables[0];

                        //Clean up the sync order table and then push each record into it.
                        Database.ExecuteCmd("DELETE FROM SyncOrder", cn);

                        foreach (DataRow dr in dtSyncOrder.Rows)
                        {
                            Database.ExecuteCmd("INSERT INTO SyncOrder (TableName, Rank) VALUES (@TableName, @Rank)", cn,
                                                new DBParam("TableName", dr["TableName"]), new DBParam("Rank", dr["Rank"]));
                        }

                        //Setup the BITSJob.
                        job = new BITSJob("Evolution for Windows Update");
                        // files and hashes are kept parallel by index, and the extraction loop
                        // relies on files[i] belonging to hashes[i].
                        var files = new List<string>();
                        var hashes = new List<string>();

                        //Iterate through the available updates and process them. Add the files to the background download job if they don't match the copies in the Updates folder.
                        for (int u = 0; u < dsUpdate.Tables["UpdateFiles"].Rows.Count; u++)
                        {
                            // The Updates table only decides whether anything is available; the
                            // files to fetch come from the UpdateFiles table.
                            DataRow dr = dsUpdate.Tables["UpdateFiles"].Rows[u];

                            // PathInFolder throws an IOException for a name that resolves outside
                            // UpdatesFolder; that exception is caught by the outer catch, which
                            // reports it and returns Failed.
                            var updateFile = PathInFolder(UpdatesFolder, dr["FileName"].ToString());

                            var crcHash = dr["CRC"].ToString();
                            var comHash = string.Empty;

                            if (File.Exists(updateFile))
                                comHash = Evolution.API.IO.Helpers.ComputeHash(updateFile);

                            // A file already in the Updates folder whose computed hash equals the
                            // CRC column is not downloaded again, so a run that was interrupted
                            // after earlier downloads skips the files that are already correct.
                            if (!StringEx.Equals(comHash, crcHash))
                            {
                                var destinationFile = updateFile + ".ev";

                                try
                                {
                                    //Delete the existing file if it exists so that it can be replaced.
                                    if (File.Exists(destinationFile)) File.Delete(destinationFile);
                                }
                                catch { }

                                // The remote source is UpdateFilePath + FileName + ".ev", and the
                                // local target is the same name with ".ev" added inside
                                // UpdatesFolder.
                                job.AddFile(ConvertEx.ToStringEx(dr["UpdateFilePath"]) + ConvertEx.ToStringEx(dr["FileName"]) + ".ev", destinationFile);

                                //Grab the file name for extraction after the BITS job has completed.
                                files.Add(destinationFile);
                                hashes.Add(crcHash);
                            }
                        }

                        // Cleared before the job starts because job_JobErrored sets it from the
                        // job's events, and the wait below reads it afterwards.
                        UpdateErrored = false;

                        //If there are updates, download them if they do not exist, else continue on.
                        if (files.Count > 0)
                        {
                            // The handlers are attached before Start so that no progress,
                            // completion or error event is missed.
                            job.JobProgress += job_JobProgress;
                            job.JobCompleted += job_JobCompleted;
                            job.JobErrored += job_JobErrored;

                            //The wait handle exists before the job starts, so a download that ends at once still signals it.
                            mre = new[] { new ManualResetEvent(false) };

                            job.Start();
                        }

                        // Error records are pulled only from the default server, that is, when
                        // GetUpdateService left UseCaltanex true.
                        if (UseCaltanex)
                        {
                            // Asks for error updates since the stored LastErrorCheck; each
                            // returned row is saved into EvolutionErrors under its ID column.
                            using (var resultSets = tws.ReturnErrorUpdates(ConvertEx.ToDate(ApplicationSettings.Settings[ConfigLocation.Database, "LastErrorCheck"])))
                            {
                                foreach (DataRow r in resultSets.Tables[0].Rows)
                                {
                                    Database.SaveRecordToDB("EvolutionErrors", (Guid)r["ID"], cn, new KeyValuePair<string, object>("Status", r["Status"]),
                                        new KeyValuePair<string, object>("Directions", r["Directions"]),
                                        new KeyValuePair<string, object>("ErrorMessage", r["ErrorMessage"]),
                                        new KeyValuePair<string, object>("StackTrace", r["StackTrace"]),
                                        new KeyValuePair<string, object>("InnerError", r["InnerError"]),
                                        new KeyValuePair<string, object>("DeveloperComments", r["DeveloperComments"]),
                                        new KeyValuePair<string, object>("Expected", r["Expected"]));
                                }
                            }

                            //Set the Error Check time
                            ApplicationSettings.Settings[ConfigLocation.Database, "LastErrorCheck"] = Database.UTCDate.ToString("yyyy-MM-dd h:mm:ss tt");
                        }

                        #region DownloadMonitoring

                        // This section runs only when files were queued; otherwise no job was
                        // started and mre was not created for this run.
                        if (files.Count > 0)
                        {
                            //Wait for the download to finish.
                            WaitHandle.WaitAny(mre);

                            // The errored handler sets the same event as the completed handler, so
                            // after the wait this flag tells the two outcomes apart.
                            if (UpdateErrored) return UpdateResults.Failed;

                            //Extract the files.
                            for (int fs = 0; fs < files.Count; fs++)
                            {
                                try
                                {
                                    //Report them extracting progress
                                    if (m_bw != null) m_bw.ReportProgress(System.Convert.ToInt32(((double)fs / (double)files.Count) * 100), "Extracting Update", "Extracting Updated Files...", 0);

                                    //Each file is extracted beside its download and used only if it matches the hash in the update list.
                                    var extracted = files[fs].Substring(0, files[fs].Length - 3);

                                    Evolution.API.IO.Compression.DecompressFile(files[fs], extracted);

                                    // A hash mismatch deletes the extracted file and throws; the
                                    // catch below reports the file and returns Failed, and the
                                    // files after it are not extracted.
                                    if (!StringEx.Equals(Evolution.API.IO.Helpers.ComputeHash(extracted), hashes[fs]))
                                    {
                                        File.Delete(extracted);

                                        throw new IOException("The extracted file does not match its hash in the update list.");
                                    }

                                    // A start.exe update is copied over the one beside the
                                    // executable, and its extracted copy is removed; every other
                                    // extracted file stays in UpdatesFolder.
                                    if (files[fs].ToLower().EndsWith("start.exe.ev"))
                                    {
                                        File.Copy(extracted, Path.Combine(Evolution.API.IO.Helpers.Path(Application.ExecutablePath), "start.exe"), true);
                                        File.Delete(extracted);
                                    }

                                    // The compressed .ev download is removed once its contents are
                                    // extracted and checked.
                                    File.Delete(files[fs]);
                                }
                                catch (Exception exp)
                                {
                                    Debug.WriteLine(exp);

                                    if (m_bw != null) m_bw.ReportError(0, "Update Failed Extracting File", "File: " + files[fs] + @"
Error: " + exp.ToString());

                                    return UpdateResults.Failed;
                                }
                            }
                        }

                        #endregion


                        //Save the changes to the harddrive to be applied during the update.
                        try
                        {
                            //Write out the dataset if the download succeeded.
                            if (!UpdateErrored)
                            {
                                try
                                {
                                    // The old change file is removed first; a failed delete is
                                    // ignored because WriteXml below overwrites the file in any
                                    // case.
                                    File.Delete(Path.Combine(UpdatesFolder, "DataChanges.ds"));
                                }
                                catch { }

                                // Writing the schema with the data lets the file be read back as
                                // the same typed DataSet with its Updates and UpdateFiles tables.
                                dsUpdate.WriteXml(Path.Combine(UpdatesFolder, "DataChanges.ds"), XmlWriteMode.WriteSchema);
                            }
                            else return UpdateResults.Failed;
                        }
                        finally
                        {
                            // This finally releases the job and the DataSet both after a
                            // successful write and when UpdateErrored forces Failed.
                            job.Dispose();
                            job = null;
                            
                            dsUpdate.Dispose();
                            dsUpdate = null;
                        }
                    }
                    catch (Exception exp)
                    {
                        Debug.WriteLine(exp);

                        if (m_bw != null) m_bw.ReportError(0, "Update Failed", exp.ToString());

                        return UpdateResults.Failed;
                    }
                    finally
                    {
                        // Clears the re-entry flag on every exit from the update work, including
                        // the NoUpdate returns and the catch.
                        Updating = false;
                    }
                }

                // Reached only when the DataSet was written; the NoUpdate and Failed paths return
                // earlier.
                return UpdateResults.Successfull;
            }
        }

        /// <summary>
        /// Returns the full path of name inside folder or throws. The root always ends in a
        /// separator, so a sibling such as "UpdatesOld" does not count as a prefix match. For
        /// example, folder C:\cfg\Updates with name "..\x.dll" resolves to C:\cfg\x.dll, which does
        /// not start with "C:\cfg\Updates\", so the method throws.
        /// </summary>
        private static string PathInFolder(string folder, string name)
        {
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(Path.Combine(root, name));

            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new IOException("The update file " + name + " is outside the updates folder.");

            return full;
        }

        private void job_JobErrored(object sender, JobErrorEventArgs e)
        {
            // Sets Cancel on the event arguments before reporting the failure and waking the
            // waiting thread.
            e.Cancel = true;

            if (m_bw != null)
            {
                var File = string.Empty;

                // When the job gives no file name, the report title ends without one.
                if (e.FileName != string.Empty)
                    File = Path.GetFileName(e.FileName);

                m_bw.ReportError(0, "Update Failed: File Could Not be downloaded: " + File, e.ErrorDescripton);
            }

            // Set before the event is signalled, so UpdateCallator already sees the flag when
            // WaitAny returns.
            UpdateErrored = true;

            // The null check covers events that arrive when no wait handle has been created.
            if (mre != null)
                mre[0].Set();
        }

        private void job_JobCompleted(object sender, EventArgs e)
        {
            if (mre != null)
                mre[0].Set();
        }

        private void job_JobProgress(object sender, ProgressEventArgs e)
        {
            // Converts the bytes done into a whole percent; for example, 3,000 of 8,000 bytes
            // gives 37.5, which Convert.ToInt32 rounds to 38.
            var CurrentReport = System.Convert.ToInt32(((double)e.BytesCompleted / (double)e.BytesTotal) * 100);

            // Reports only when the percent has risen by more than one point since the last
            // report; from 10, a value of 11 is skipped and 12 is reported and stored.
            if (CurrentReport - CurrentPercent > 1)
            {
                if (m_bw != null) m_bw.ReportProgress(CurrentReport, "Downloading Updated Files",
                    "Downloading Updated Files for the update...", 0);

                CurrentPercent = CurrentReport;
            }
        }

        /// <summary>
        /// Puts a chunked help download together in a temporary file. Request already holds chunk 1
        /// and the total count, and chunks 2 to TotalChunks are fetched from the service in order
        /// and appended. When TotalChunks is 1, the loop does not run. On any failure the temporary
        /// file is deleted and the exception is thrown again.
        /// </summary>
        private XMLDataReader ReceiveChunks(HelpSections HelpSection, ReturnResult Request, string Status, EvolutionUpdate us)
        {
            var tempFile = Path.GetTempFileName();

            try
            {
                using (var fs = new FileStream(tempFile, FileMode.OpenOrCreate,
                                                         FileAccess.Write))
                {
                    //Write out the first chunk
                    fs.Write(Request.Data, 0, Request.Data.Length);

                    //Get the remaining chunkjs.
                    for (int chunks = 2; chunks <= Request.TotalChunks; ++chunks)
                    {
                        // Progress counts chunks already written; for example, fetching chunk 3 of
                        // 4 reports 2 / 4 * 100 = 50.
                        if (m_bw != null) m_bw.ReportProgress(System.Convert.ToInt32((((double)(chunks - 1) / (double)Request.TotalChunks) * 100)), Status, "Downloading Help Changes. Please wait...", 0);

                        var buffer = us.GetHelpChunk(HelpSection, chunks);
                        //Write out the next chunk
                        fs.Write(buffer, 0, buffer.Length);
                    }

                    //Clean up all handles and write out what is left in memory.
                    fs.Flush();
                }

                // The file is handed to XMLDataReader rather than deleted here, so the temporary
                // file outlives this method.
                return new XMLDataReader(tempFile, true);
            }
            catch (Exception exp)
            {
                File.Delete(tempFile);

                throw exp;
            }
        }

        /// <summary>
        /// Shared between the job_JobErrored handler and UpdateCallator, which checks it after the
        /// wait.
        /// </summary>
        bool UpdateErrored = false;
        /// <summary>
        /// A one-element array because WaitHandle.WaitAny takes an array; both job handlers signal
        /// element 0.
        /// </summary>
        ManualResetEvent[] mre = null;

        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Releases anything a run left in the fields, the same cleanup UpdateCallator does at
            // its start.
            if (job != null) { job.Dispose(); job = null; }
            if (dsUpdate != null) { dsUpdate.Dispose(); dsUpdate = null; }
        }

        /// <summary>
        /// Gets an update service to work with.
        /// </summary>
        /// <param name="UseCaltanex">if set to <c>true</c> [use caltanex].</param>
        /// <param name="UpdateType">Type of the update.</param>
        /// <param name="con">The connection.</param>
        /// <returns>EvolutionUpdate.</returns>
        /// <exception cref="System.ArgumentOutOfRangeException">Your office registration has expired. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information.</exception>
        /// <exception cref="System.Security.SecurityException">Logon to the update service failed because your user information could not be found.</exception>
        public static EvolutionUpdate GetUpdateService(ref bool UseCaltanex, UpdateType UpdateType, IDbConnection con)
        {
            // The credentials come from extended properties on the Settings table and are
            // decrypted; the same values are used to build the proxy and to log in.
            var Username = StringEx.DecryptString(Database.StringValue("SELECT value FROM ::fn_listextendedproperty ('Licience', 'user', 'dbo', 'table', 'Settings', NULL, NULL)", con));
            var Password = StringEx.DecryptString(Database.StringValue("SELECT value FROM ::fn_listextendedproperty ('Key', 'user', 'dbo', 'table', 'Settings', NULL, NULL)", con));
            var UpdateServer = ApplicationSettings.CaltanexUpdateServerURL;

            //Variables for the Update mechanisms
            if (!UseCaltanex)
            {
                // This lookup runs only when the caller passes UseCaltanex as false. A true
                // setting keeps the default server URL; a false one switches to
                // UpdateServerLocation, and a blank location falls back to the default URL and
                // sets the flag to true.
                UseCaltanex = Database.BoolValue("SELECT Value FROM Settings WHERE Name = 'UpdateFromCaltanex'", con);

                if (!UseCaltanex)
                {
                    UpdateServer = Database.StringValue("SELECT Value FROM Settings WHERE Name = 'UpdateServerLocation'", con);

                    if (ConvertEx.ToStringEx(UpdateServer).Trim() == string.Empty)
                    {
                        UpdateServer = ApplicationSettings.CaltanexUpdateServerURL;

                        UseCaltanex = true;
                    }
                    else UseCaltanex = false;
                }
                else UseCaltanex = true;
            }

            //Create the update directory if it doesn't exist.
            if (UpdateType != UpdateType.WebServer && UpdateType != UpdateType.Sync)
            {
                if (!Directory.Exists(Evolution.API.IO.Helpers.Path(Application.ExecutablePath) + @"Updates\"))
                {
                    Directory.CreateDirectory(Evolution.API.IO.Helpers.Path(Application.ExecutablePath) + @"Updates\");
                }
            }

            //Obtain an EvolutionUpdate instance and call the login method with the authentication data.
            var tws = Helpers.CreateWebService(new EvolutionUpdate(), Username, Password);
            tws.Url = UpdateServer;
            // The value is in milliseconds, so 380000 is 380 seconds.
            tws.Timeout = 380000; //Timeout is 380 seconds.

            // On a failed login, the expiry date reported by the service is stored encrypted as an
            // extended property. A past date raises ArgumentOutOfRangeException, and any other
            // date raises SecurityException; UpdateCallator handles these in different catch
            // blocks.
            if (!tws.Login(Username, Password, UpdateType, DateTime.UtcNow))
            {
                DateTime expDate = tws.ExpiryDate();
                Database.ExecuteCmd("EXEC sp_updateextendedproperty 'ExpiryDate', @ExpiryDate, 'user', 'dbo', 'table', 'Settings', NULL, NULL", con, new DBParam("ExpiryDate", StringEx.EncryptString(expDate.ToString("yyyy-MM-dd"))));

                if (expDate < DateTime.Today)
                {
                    throw new ArgumentOutOfRangeException(
                        "Your office registration has expired. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information.");
                }
                else
                    throw new SecurityException(
                        "Logon to the update service failed because your user information could not be found.");
            }
            else
            {
                //Update the local expiry date from the web update.
                if (ApplicationSettings.RemoteUser)
                {
                    // Only remote users refresh the stored expiry after a successful login, and an
                    // expired date still makes the call throw.
                    DateTime expDate = tws.ExpiryDate();
                    Database.ExecuteCmd("EXEC sp_updateextendedproperty 'ExpiryDate', @ExpiryDate, 'user', 'dbo', 'table', 'Settings', NULL, NULL", con, new DBParam("ExpiryDate", StringEx.EncryptString(expDate.ToString("yyyy-MM-dd"))));

                    if (expDate < DateTime.Today)
                    {
                        throw new ArgumentOutOfRangeException(
                        "Your office registration has expired. Please contact your local administrator and instruct them to Please login to the Evolution web site or call Evolution Technical Support to update your registration information.");
                    }
                }
            }
            
            // The caller owns the returned proxy and must dispose it, as UpdateCallator does with
            // its using block.
            return tws;
        }
    }
}

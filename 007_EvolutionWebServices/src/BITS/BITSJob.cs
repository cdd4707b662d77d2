using System;
using Evolution.Web.Services.BITS;
using System.Runtime.InteropServices;

namespace Evolution.Web.Services.BITS
{
    /// <summary>
    /// This class encapsulates a Microsoft Background Intelligent Transfer Service (BITS) object, 
    /// and provides an event interface to the BITS callback functions.  
    /// <seealso cref="http://msdn2.microsoft.com/en-gb/library/aa362782.aspx">
    /// </summary>
    public class BITSJob : IDisposable
    {
        #region Constants

        /// <summary>
        /// Combined with bitwise OR for SetNotifyFlags: TRANSFERRED | ERROR | MODIFICATION =
        /// 0x000B.
        /// </summary>
        private const uint BG_NOTIFY_JOB_TRANSFERRED = 0x0001;
        private const uint BG_NOTIFY_JOB_ERROR = 0x0002;
        private const uint BG_NOTIFY_DISABLE = 0x0004;
        private const uint BG_NOTIFY_JOB_MODIFICATION = 0x0008;

        #endregion

        #region Public Events

        public event JobComplete JobCompleted;
        public event JobProgress JobProgress;
        public event JobError JobErrored;

        #endregion

        #region Private Fields

        /// <summary>
        /// Created with each instance and released in Dispose.
        /// </summary>
        private IBackgroundCopyManager bcm = (IBackgroundCopyManager)new BackgroundCopyManager();
        private Guid JobID = Guid.Empty;
        private IBackgroundCopyJob job = null;

        #endregion

        /// <summary>
        /// Creates a BITS Job if one already doesn't exist, 
        /// if the job does exist, it cancels the old job and creates a new one.
        /// </summary>
        /// <param name="Name">The unique name of the BITS Job</param>
        public BITSJob(string Name)
        {
            IEnumBackgroundCopyJobs jobs = null;
            // A flags value of 0 enumerates only the current user's jobs.
            this.bcm.EnumJobs(0, out jobs);

            if (jobs != null)
            {
                IBackgroundCopyJob ijob = null;
                uint fetched = 0;
                do
                {
                    // Fetches one job at a time; the loop ends when Next returns zero fetched.
                    jobs.Next(1, out ijob, out fetched);
                    if (fetched > 0 && ijob != null)
                    {
                        string JobName = null;
                        ijob.GetDisplayName(out JobName);
                        // Any existing job with the same display name is cancelled, so only the
                        // new job remains under that name.
                        if (Caltanex.Text.StringEx.Equals(Name, JobName))
                        {
                            ijob.Cancel();
                        }
                        // Each enumerated job is released immediately rather than waiting for the
                        // garbage collector.
                        Marshal.ReleaseComObject(ijob);
                        ijob = null;
                    }
                } while (fetched != 0);
            }

            // Always created as a download job.
            this.bcm.CreateJob(Name, BG_JOB_TYPE.BG_JOB_TYPE_DOWNLOAD, out this.JobID, out this.job);

            if (this.job == null)
                throw new ApplicationException("The background transfer job could not be created.");
            // Keeps the job from transferring until files are added and Start is called.
            this.job.Suspend();

            // Handlers are attached before SetNotifyInterface, so no notification can arrive at a
            // callback without subscribers.
            BackgroundCopyCallback bcc = new BackgroundCopyCallback();
            bcc.JobProgress += new JobProgress(this.bcc_JobProgress);
            bcc.JobCompleted += new JobComplete(this.bcc_JobCompleted);
            bcc.JobErrored += new JobError(this.bcc_JobErrored);
            this.job.SetNotifyInterface(bcc);
            // Modification notifications drive the progress event. BG_NOTIFY_DISABLE is left out
            // so notifications stay on.
            this.job.SetNotifyFlags(BG_NOTIFY_JOB_TRANSFERRED | BG_NOTIFY_JOB_MODIFICATION | BG_NOTIFY_JOB_ERROR);
        }

        #region Event Triggers

        /// <summary>
        /// Re-raised with this BITSJob as sender, so subscribers see the job and not the internal
        /// callback.
        /// </summary>
        private void bcc_JobErrored(object sender, JobErrorEventArgs e)
        {
            if (this.JobErrored != null) this.JobErrored(this, e);
        }

        private void bcc_JobCompleted(object sender, EventArgs e)
        {
            if (this.JobCompleted != null) this.JobCompleted(this, e);
        }

        private void bcc_JobProgress(object sender, ProgressEventArgs e)
        {
            if (this.JobProgress != null) this.JobProgress(this, e);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Releases any system resources, and stops the background transfers.
        /// </summary>
        public void Dispose()
        {
            // Cancel discards any unfinished transfer. Fields are set to null, so a second call,
            // including one from the finalizer, does nothing more.
            if (this.job != null)
            {
                try
                {
                    this.job.Cancel();
                    Marshal.ReleaseComObject(this.job);
                    this.job = null;
                }
                catch { } /* At least attempt to close the Cancel the job, the job may not have been properly terminated by the application exiting. */
            }
            if (this.bcm != null)
            {
                // Still reached when cancelling the job threw, so the manager is always released.
                Marshal.ReleaseComObject(this.bcm);
                this.bcm = null;
            }
        }
        /// <summary>
        /// An undisposed job is cancelled when the object is collected.
        /// </summary>
        ~BITSJob()
        {
            this.Dispose();
        }

        #endregion

        /// <summary>
        /// Adds files to a BITS Job
        /// </summary>
        /// <param name="SourceFileName"></param>
        /// <param name="DestinationFileName"></param>
        public void AddFile(string SourceFileName, string DestinationFileName)
        {
            // Valid only before Dispose, which sets the job field to null; Start and Stop share
            // this rule.
            this.job.AddFile(SourceFileName, DestinationFileName);
        }

        /// <summary>
        /// Resumes a BITS job.
        /// </summary>
        public void Start()
        {
            // Starts or continues transfers; notifications follow from here on.
            this.job.Resume();
        }

        /// <summary>
        /// Suspends a BITS job.
        /// </summary>
        public void Stop()
        {
            this.job.Suspend();
        }
    }

    /// <summary>
    /// Describes the current progress of a file transfer.
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private State m_State;
        private ulong m_BytesTotal;
        private ulong m_BytesCompleted;
        private int m_FileTotal;
        private int m_FilesCompleted;

        /// <summary>
        /// Provides information regarding the progress of the current job.
        /// </summary>
        /// <param name="BytesTotal"></param>
        /// <param name="BytesCompleted"></param>
        public ProgressEventArgs(State State, ulong BytesTotal, ulong BytesCompleted, ulong FileTotal, ulong FilesCompleted)
        {
            this.m_BytesCompleted = BytesCompleted;
            this.m_BytesTotal = BytesTotal;
            // Convert.ToInt32 throws OverflowException for counts above int.MaxValue.
            this.m_FileTotal = Convert.ToInt32(FileTotal);
            this.m_FilesCompleted = Convert.ToInt32(FilesCompleted);
            this.m_State = State;
        }

        /// <summary>
        /// Bytes transferred so far.
        /// </summary>
        public ulong BytesCompleted { get { return this.m_BytesCompleted; } }
        /// <summary>
        /// Total bytes to be transferred, if Unknown this is ulong.MaxValue.
        /// </summary>
        public ulong BytesTotal { get { return this.m_BytesTotal; } }
        /// <summary>
        /// Total number of files to be transferred, 0 if Unknown.
        /// </summary>
        public int FileTotal { get { return this.m_FileTotal; } }
        /// <summary>
        /// Total number of files transferred
        /// </summary>
        public int FilesCompleted { get { return this.m_FilesCompleted; } }
        /// <summary>
        /// The current state of the job.
        /// </summary>
        public State State { get { return this.m_State; } }
    }

    /// <summary>
    /// Provides an error description and the file involved in a transfer.
    /// </summary>
    public class JobErrorEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Only m_FileName gets the initializer, so the one-argument constructor leaves FileName as
        /// an empty string rather than null.
        /// </summary>
        private string m_ErrorDescription, m_FileName = string.Empty;

        /// <summary>
        /// Provides an error description and the file involved in a transfer.
        /// </summary>
        /// <param name="ErrorDescription"></param>
        public JobErrorEventArgs(string ErrorDescription)
        {
            this.m_ErrorDescription = ErrorDescription;
        }

        /// <summary>
        /// Provides an error description and the file involved in a transfer.
        /// </summary>
        /// <param name="ErrorDescription"></param>
        /// <param name="FileName"></param>
        public JobErrorEventArgs(string ErrorDescription, string FileName)
        {
            this.m_ErrorDescription = ErrorDescription;
            this.m_FileName = FileName;
        }

        /// <summary>
        /// Error description.
        /// </summary>
        public string ErrorDescripton { get { return this.m_ErrorDescription; } }
        /// <summary>
        /// File name involved in error.
        /// </summary>
        public string FileName { get { return m_FileName; } }
    }
}

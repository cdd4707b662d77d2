/*
 * Receives the BITS notification callbacks for a job and turns them into internal events; BITSJob
 * registers an instance through SetNotifyInterface and raises these events again as its own. BITS
 * calls JobTransferred when all files have arrived, JobError on failure and JobModification on any
 * change, which is used here as the progress signal.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

namespace Evolution.Web.Services.BITS
{
    internal class BackgroundCopyCallback : IBackgroundCopyCallback
    {
        #region Events

        internal event JobComplete JobCompleted;
        internal event JobProgress JobProgress;
        internal event JobError JobErrored;

        #endregion

        public void JobTransferred(IBackgroundCopyJob pJob)
        {
            // Complete is called before the event is raised, so by the time handlers run BITS has
            // finalised the job and the downloaded files are available under their destination
            // names.
            pJob.Complete();
            if (JobCompleted != null) 
                JobCompleted(this, System.EventArgs.Empty);
        }

        public void JobError(IBackgroundCopyJob pJob, IBackgroundCopyError pError)
        {
            BG_ERROR_CONTEXT errorContext;
            int errorCode;
            IBackgroundCopyFile file;
            string FileName = string.Empty;
            // Looking up the file is best effort: a COMException leaves FileName empty and the
            // error is still reported.
            try
            {
                pError.GetFile(out file);
                if (file != null)
                    file.GetLocalName(out FileName);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
            }
            pError.GetError(out errorContext, out errorCode);

            if (JobErrored != null)
            {
                JobErrorEventArgs args = null;
                // Each known error context maps to a fixed description plus the local file name;
                // any other context falls to the default case, which carries no file name.
                switch (errorContext)
                {
                    case BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_GENERAL_QUEUE_MANAGER:
                        args = new JobErrorEventArgs("Queue Manager General Error", FileName);
                        break;
                    case BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_GENERAL_TRANSPORT:
                        args = new JobErrorEventArgs("Internet Connection Error", FileName);
                        break;
                    case BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_LOCAL_FILE:
                        args = new JobErrorEventArgs("File Could Not Be Saved", FileName);
                        break;
                    case BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_QUEUE_MANAGER_NOTIFICATION:
                        args = new JobErrorEventArgs("Queue Manager Notification Error", FileName);
                        break;
                    case BG_ERROR_CONTEXT.BG_ERROR_CONTEXT_REMOTE_FILE:
                        args = new JobErrorEventArgs("Remote File Could Not Be Found", FileName);
                        break;
                    default:
                        args = new JobErrorEventArgs("Unknown Error");
                        break;
                }
                JobErrored(this, args);
            }
            else
            {
                // With no subscriber the job is cancelled rather than left sitting in the error
                // state.
                pJob.Cancel();
            }
        }

        public void JobModification(IBackgroundCopyJob pJob, uint dwReserved)
        {
            _BG_JOB_PROGRESS progress;
            // Progress and state are read on every modification, even when no handler is attached.
            pJob.GetProgress(out progress);
            State state;
            pJob.GetState(out state);
            if (JobProgress != null) JobProgress(this, new ProgressEventArgs(state, progress.BytesTotal, progress.BytesTransferred, progress.FilesTotal, progress.FilesTransferred));
        }
    }
}

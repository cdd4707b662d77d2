/*
 * Extends BackgroundWorker so that progress and completion reach subscribers as richer argument
 * types, and adds an error event. OnDoWork stores the run's argument in m_Argument, and
 * OnRunWorkerCompleted later returns it inside RunWorkerCompletedEventArgsEx. Progress sent
 * through the base ReportProgress arrives in the overridden OnProgressChanged and is rebuilt as
 * ProgressChangedEventArgsEx. The four-argument ReportProgress skips that step and raises the
 * event directly. The overrides do not call their base methods, so handlers attached to the base
 * ProgressChanged or RunWorkerCompleted events through a BackgroundWorker reference are not
 * invoked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Caltanex
{
	public class BackgroundWorkerEx : BackgroundWorker
	{
		/// <summary>
		/// Written by OnDoWork and read by OnRunWorkerCompleted, so it holds the argument of the
		/// most recent run.
		/// </summary>
		private object m_Argument = null;
		private EventHandler<ErrorReportedEventArgs> ErrorReportedEvent;
		private EventHandler<ProgressChangedEventArgsEx> ProgressChangedEvent;
		private EventHandler<RunWorkerCompletedEventArgsEx> RunWorkerCompletedEvent;

		public event EventHandler<ErrorReportedEventArgs> ErrorReported
		{
			add
			{
				EventHandler<ErrorReportedEventArgs> temp;
				EventHandler<ErrorReportedEventArgs> newEvent;
				// Lock-free subscribe: take a snapshot, build the combined delegate, and publish
				// it only if the field still equals the snapshot; if another thread changed it
				// meanwhile, CompareExchange returns the other value and the loop retries.
				do
				{
					temp = ErrorReportedEvent;
					newEvent
					  = (EventHandler<ErrorReportedEventArgs>)
						  System.Delegate.Combine(temp, value);
				}
				while (temp != System.Threading.Interlocked.CompareExchange(
				  ref ErrorReportedEvent, newEvent, temp));
			}

			remove
			{
				EventHandler<ErrorReportedEventArgs> temp;
				EventHandler<ErrorReportedEventArgs> newEvent;
				// Same retry loop for removal; Delegate.Remove gives null once the last handler is
				// gone, so the null checks before raising skip the call.
				do
				{
					temp = ErrorReportedEvent;
					newEvent
					  = (EventHandler<ErrorReportedEventArgs>)
						  System.Delegate.Remove(temp, value);
				}
				while (temp != System.Threading.Interlocked.CompareExchange(
				  ref ErrorReportedEvent, newEvent, temp));
			}
		}

		public new event EventHandler<ProgressChangedEventArgsEx> ProgressChanged
		{
			add
			{
				EventHandler<ProgressChangedEventArgsEx> temp;
				EventHandler<ProgressChangedEventArgsEx> newEvent;
				do
				{
					temp = ProgressChangedEvent;
					newEvent
					  = (EventHandler<ProgressChangedEventArgsEx>)
						  System.Delegate.Combine(temp, value);
				}
				while (temp != System.Threading.Interlocked.CompareExchange(
				  ref ProgressChangedEvent, newEvent, temp));
			}

			remove
			{
				EventHandler<ProgressChangedEventArgsEx> temp;
				EventHandler<ProgressChangedEventArgsEx> newEvent;
				do
				{
					temp = ProgressChangedEvent;
					newEvent
					  = (EventHandler<ProgressChangedEventArgsEx>)
						  System.Delegate.Remove(temp, value);
				}
				while (temp != System.Threading.Interlocked.CompareExchange(
				  ref ProgressChangedEvent, newEvent, temp));
			}
		}

		public new event EventHandler<RunWorkerCompletedEventArgsEx> RunWorkerCompleted
		{
			add
			{
				EventHandler<RunWorkerCompletedEventArgsEx> temp;
				EventHandler<RunWorkerCompletedEventArgsEx> newEvent;
				do
				{
					temp = RunWorkerCompletedEvent;
					newEvent
					  = (EventHandler<RunWorkerCompletedEventArgsEx>)
						  System.Delegate.Combine(temp, value);
				}
				while (temp != System.Threading.Interlocked.CompareExchange(
				  ref RunWorkerCompletedEvent, newEvent, temp));
			}

			remove
			{
				EventHandler<RunWorkerCompletedEventArgsEx> temp;
				EventHandler<RunWorkerCompletedEventArgsEx> newEvent;
				do
				{
					temp = RunWorkerCompletedEvent;
					newEvent
					  = (EventHandler<RunWorkerCompletedEventArgsEx>)
						  System.Delegate.Remove(temp, value);
				}
				while (temp != System.Threading.Interlocked.CompareExchange(
				  ref RunWorkerCompletedEvent, newEvent, temp));
			}
		}


		/// <summary>
		/// Handlers run synchronously on the calling thread, which is the worker thread when called
		/// from DoWork.
		/// </summary>
		public void ReportError(int ErrorCode, string Status, string Description)
		{
			if (ErrorReportedEvent != null)
				ErrorReportedEvent(this, new ErrorReportedEventArgs(ErrorCode, Status, Description));
		}

		/// <summary>
		/// Calls OnProgressChanged directly rather than going through the base ReportProgress, so
		/// handlers run on the caller's thread and WorkerReportsProgress is not consulted.
		/// </summary>
		public void ReportProgress(int PercentComplete, string Status, string Details, int ProgressType)
		{
			OnProgressChanged(new ProgressChangedEventArgsEx(PercentComplete, Status, Details, ProgressType));
		}

		protected override void OnProgressChanged(ProgressChangedEventArgs e)
		{
			// Receives progress from the base ReportProgress(int, object). For example,
			// ReportProgress(40, "Copying") reaches handlers with PercentComplete 40, Status from
			// ConvertEx.ToStringEx("Copying"), Details empty and ProgressType -1.
			if (ProgressChangedEvent != null)
				ProgressChangedEvent(this,
			    	new ProgressChangedEventArgsEx(e.ProgressPercentage, ConvertEx.ToStringEx(e.UserState),
			    	                               string.Empty, -1));
		}

		/// <summary>
		/// Overload taken by the four-argument ReportProgress, which passes its arguments through
		/// unchanged.
		/// </summary>
		protected void OnProgressChanged(ProgressChangedEventArgsEx e)
		{
			if (ProgressChangedEvent != null)
				ProgressChangedEvent(this,	e);
		}

		protected override void OnRunWorkerCompleted(RunWorkerCompletedEventArgs e)
		{
			// Completion arguments carry m_Argument alongside the base result, error and cancel
			// flag.
			if (RunWorkerCompletedEvent != null)
				RunWorkerCompletedEvent (this, new RunWorkerCompletedEventArgsEx(e.Result, m_Argument, e.Error, e.Cancelled));
		}

		protected override void OnDoWork(DoWorkEventArgs e)
		{
			// Captured before base.OnDoWork raises DoWork, so the value is already stored when the
			// work runs and when it completes.
			m_Argument = e.Argument;
			base.OnDoWork (e);
		}
	}

	/// <summary>
	/// Completion arguments that also expose the argument the run was started with.
	/// </summary>
	public class RunWorkerCompletedEventArgsEx : RunWorkerCompletedEventArgs
	{
		private object m_Arguments = null;
		public RunWorkerCompletedEventArgsEx(object Result, object Arguments, Exception Error, bool Cancelled) :
			base(Result, Error, Cancelled)
		{
			m_Arguments = Arguments;
		}

		public object Arguments
		{
			get
			{
				return m_Arguments;
			}
		}
	}

	public class ErrorReportedEventArgs : EventArgs
	{
		private int m_ErrorCode;
		private string m_Description;
		private string m_Status;

		public ErrorReportedEventArgs(int ErrorCode, string Status, string Description) : base()
		{
			m_Description = Description;
			m_ErrorCode = ErrorCode;
			m_Status = Status;
		}

		public string Description
		{
			get
			{
				return m_Description;
			}
		}

		public int ErrorCode
		{
			get
			{
				return m_ErrorCode;
			}
		}

		public string Status
		{
			get
			{
				return m_Status;
			}
		}
	}

	/// <summary>
	/// Derives from EventArgs, not ProgressChangedEventArgs, so it carries no UserState and is
	/// passed only through the overloads of this class.
	/// </summary>
	public class ProgressChangedEventArgsEx : EventArgs
	{
		private int m_PercentComplete;
		private string m_Status;
		private string m_Details;
		private int m_ProgressType;

		public ProgressChangedEventArgsEx(int PercentComplete, string Status, string Details, int ProgressType)
			: base()
		{
			m_Details = Details;
			m_PercentComplete = PercentComplete;
			m_Status = Status;
			m_ProgressType = ProgressType;
		}

		public string Details
		{
			get
			{
				return m_Details;
			}
		}

		public string Status
		{
			get
			{
				return m_Status;
			}
		}

		public int PercentComplete
		{
			get
			{
				return m_PercentComplete;
			}
		}

		public int ProgressType
		{
			get
			{
				return m_ProgressType;
			}
		}

	}


}

/*
 * Extends BackgroundWorker so worker code sends two kinds of payload through the standard progress
 * event, always with a percentage of -1: ProgressStatus for progress bar changes and MessageStatus
 * for messages and errors. On the UI side, a ProgressChanged handler passes its event args to
 * ReportProgressChanged, which hands the payload to the matching DisplayStatus. CancelAndJoin and
 * WaitAndJoin block the caller until the worker ends, and SleepAndCancellationPending pauses
 * worker code while still noticing cancellation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
namespace melrorio {
	public class xx_BackgroundWorker : BackgroundWorker {
		/// <summary>
		/// Describes one progress bar change: null bounds leave the bar's limits as they are, and a
		/// positive step advances the value.
		/// </summary>
		public class ProgressStatus
		{
			private int m_step;
			private int? m_min = null;
			private int? m_max = null;
			public ProgressStatus(int? min, int? max, int step) {
				this.m_min = min;
				this.m_max = max;
				this.m_step = step;
			}
			public void DisplayStatus(ProgressBar progressBar)
			{
				if (progressBar != null)
				{
					// Setting a minimum also resets the value to it, so a status carrying min
					// starts a new run.
					if (this.m_min.HasValue){
						progressBar.Minimum = this.m_min.Value;
						progressBar.Value = this.m_min.Value;
					}
					if (this.m_max.HasValue) {
						progressBar.Maximum = this.m_max.Value;
					}
					// A zero or negative step changes nothing; at Value 95, Maximum 100 and step
					// 10 the bar is clamped to 100.
					if (m_step > 0) {
						progressBar.Value = Math.Min(progressBar.Value + m_step, progressBar.Maximum);
					}
				}
			}
		}
		public class MessageStatus {
			private string m_status;

			private xx_ErrorListGroupTypes m_type;

			private Exception m_exception;
			public MessageStatus(string status) : this(status, xx_ErrorListGroupTypes.Messages, null) {}
			public MessageStatus(string status, xx_ErrorListGroupTypes type) : this(status, type, null) { }
			public MessageStatus(string status, xx_ErrorListGroupTypes type, Exception ex) {
				this.m_status = status;
				this.m_type = type;
				this.m_exception = ex;
			}
			public string Status {
				get { return this.m_status; }
			}
			public xx_ErrorListGroupTypes Type {
				get { return this.m_type; }
			}
			public Exception Exception {
				get { return this.m_exception; }
			}
			public void DisplayStatus(xx_ErrorList errorList) {
				if (errorList != null) {
					string[] statuses = null;
					// Each non-empty line becomes its own list entry; a null, empty or
					// blank-lines-only status is added once as it is.
					if (!string.IsNullOrEmpty(this.m_status)) {
						statuses = this.m_status.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
					}
					if (statuses == null || statuses.Length == 0) {
						errorList.AddItem(this.m_status, this.m_type, null, this.m_exception, this);
					} else {
						foreach (string status in statuses) {
							errorList.AddItem(status, this.m_type, null, this.m_exception, this);
						}
					}
					// Errors also go to the debug failure channel, once per status rather than per
					// line.
					if (this.m_type == xx_ErrorListGroupTypes.Errors) {
						xx_Debug.Fail(this.m_status, 89495, this.m_exception);
					}
				}
			}
		}
		public void ReportException(Exception ex) {
			this.ReportException(null, ex);
		}
		public void ReportException(string message, Exception ex) {
			// With no message given, the exception's own message is shown.
			if (string.IsNullOrEmpty(message) && ex != null) {
				message = ex.Message;
			}
			base.ReportProgress(-1, new MessageStatus(message, xx_ErrorListGroupTypes.Errors, ex));
		}
		public void ReportMessage(string message, params object[] args) {
			this.ReportMessage(xx_ErrorListGroupTypes.Messages, message, args);
		}
		public void ReportMessage(xx_ErrorListGroupTypes type, string message, params object[] args) {
			try {
				// Formatting runs only when arguments are given, so literal braces pass unchanged;
				// if formatting fails, the raw text is reported.
				if (args.Length > 0) {
					message = string.Format(message, args);
				}
			} catch (Exception ex) {
				xx_Debug.Fail("Unable to format message '{0}'", -1, ex, new object[] { message });
			}
			base.ReportProgress(-1, new MessageStatus(message, type));
		}

		public void ReportProgressStep(int? min, int? max, int step)
		{
			this.ReportProgress(null, null, step);
		}
		public void ReportProgress(int? min, int? max, int step)
		{
			base.ReportProgress(-1, new ProgressStatus(min, max, step));
		}
		
		/// <summary>
		/// A MessageStatus is tried first; a payload of any other type is ignored.
		/// </summary>
		public static void ReportProgressChanged(ProgressChangedEventArgs e, xx_ErrorList errorList, ProgressBar progresBar)
		{
			ProgressStatus status = e.UserState as ProgressStatus;
			MessageStatus message = e.UserState as MessageStatus;
				if (message != null && errorList != null)
				{
					message.DisplayStatus(errorList);
				}
				else if (status != null && progresBar != null)
				{
					status.DisplayStatus(progresBar);
				}
		}
		public void CancelAndJoin()
		{
			if (this.IsBusy) { 
				this.CancelAsync();
				this.WaitAndJoin();
			}
		}
		public void WaitAndJoin()
		{
			// Pumps window messages while waiting, so callbacks the worker queues to this thread
			// can still run.
			while (this.IsBusy)
			{	
				Application.DoEvents();
			}
		}
		public void SleepAndCancellationPending(int millisecondsInterval, int millisecondsTimeout) {
			if (millisecondsInterval <= 0) {
				throw new ArgumentException("millisecondsInterval must be lager than zero");
			}
			if (millisecondsTimeout <= 0) {
				throw new ArgumentException("millisecondsTimeout must be lager than zero");
			}
			if (millisecondsInterval > millisecondsTimeout) {
				throw new ArgumentException("millisecondsInterval must be smaller than millisecondsTimeout");
			}
			DateTime startDate = DateTime.Now;
			TimeSpan diff;
			// Always sleeps at least one interval; with 200 and 1000 it stops after about five
			// sleeps or sooner on cancellation.
			do
			{
				Thread.Sleep(millisecondsInterval);
				diff = DateTime.Now - startDate;
			} while (diff.TotalMilliseconds < millisecondsTimeout & !this.CancellationPending);
		}
	} 
}

/*
 * Checks the published versions of the application in the background: once at construction and
 * then every four hours, a worker fetches JSON from a version server and keeps the result. Each
 * run raises StatusChanged, first with Checking, then with UpToDate, OutOfDate or Error.
 * ShowVersionInfo opens or reuses a changes form for the stored result, falling back to a blocking
 * fetch when nothing is stored yet. The form and the background completion both record the latest
 * published version in the registry, and IsLatestVersionViewedByUser compares against that record.
 * Dispose stops the timer and detaches the worker.
 */
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace melrorio.VersionCheck
{
  public class VersionStatusChangedEventArgs : EventArgs
  {
    private VersionStatus m_status;

    public VersionStatusChangedEventArgs(VersionStatus status)
    {
      m_status = status;
    }

    public VersionStatus Status
    {
      get { return m_status; }
    }
  }

  /// <summary>
  /// Instances own a timer and a worker, so Dispose must be called to stop the periodic checks.
  /// </summary>
  public class xx_VersionCheck: IDisposable
  {
    private System.ComponentModel.BackgroundWorker m_worker;
    private xx_VersionCheckResult m_result;
    /// <summary>
    /// Must stay non-null with a nonzero ApplicationNumber and a non-null ApplicationVersion, all
    /// checked by the constructor before any fetch runs.
    /// </summary>
    private xx_IApplicationInfo m_applicationInfo;
    private xx_Registry m_registry;
    /// <summary>
    /// Holds at most one changes form; a disposed form is replaced on the next ShowVersionInfo.
    /// </summary>
    private xx_ChangesForm m_currentForm;
    private System.Windows.Forms.Timer m_timer = new Timer();

    public xx_VersionCheck(xx_IApplicationInfo applicationInfo)
    {
      if (applicationInfo == null)
      {
        throw new ArgumentNullException("applicationInfo cannot be null");
      }

      m_applicationInfo = applicationInfo;

      if (m_applicationInfo.ApplicationNumber == 0)
      {
        throw new ArgumentException("ApplicationNumber cannot be zero");
      }

      if (m_applicationInfo.ApplicationVersion == null)
      {
        throw new ArgumentNullException("ApplicationVersion cannot be null ");
      }

      m_worker = new System.ComponentModel.BackgroundWorker();
      m_worker.DoWork += new System.ComponentModel.DoWorkEventHandler(OnCheckVersion);
      m_worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(OnVersionChecked);
      m_worker.WorkerReportsProgress = true;

      m_timer = new Timer();
      // The WinForms timer raises Tick on the UI thread, which is where RunBackgroundworker starts
      // the worker.
      m_timer.Interval = 14400000; // 4 hours
      m_timer.Tick += new EventHandler(OnStartCheckVersion);
      m_timer.Start();

      // Raises Checking before the constructor returns, so a listener that subscribes afterwards
      // misses this first Checking event.
      RunBackgroundworker();
    }

    public event VersionStatusChangedEventHandler StatusChanged;

    protected virtual void OnStatusChanged(object sender, VersionStatusChangedEventArgs e)
    {
      if (StatusChanged != null)
      {
        StatusChanged(sender, e);
      }
    }

    private void RaiseStatusChanged(VersionStatus status)
    {
      OnStatusChanged(this, new VersionStatusChangedEventArgs(status));
    }

    public void ShowVersionInfo()
    {
      ShowVersionInfo(false);
    }

    public void ShowVersionInfo(bool topMost)
    {
      // A null result means no fetch has finished yet or the last one failed. A failed blocking
      // retry leaves it null, and then no form opens and no status is raised.
      if (m_result == null)
      {
        // If we have not yet tried to check the available versions
        // do a synchronous check
        m_result = GetVersions();

        if (m_result != null)
        {
          RaiseCurrentStatus();
        }
      }

      if (m_result != null)
      {
        if (m_currentForm != null && m_currentForm.IsDisposed == true)
        {
          m_currentForm = null;
        }
        
        if (m_currentForm == null)
        {
          m_currentForm = new xx_ChangesForm();
          m_currentForm.VersionCheck = this;
        }

        m_currentForm.LoadVersionCheckResult(m_result, m_applicationInfo);
        m_currentForm.Show();
        m_currentForm.Activate();
        // TopMost is applied after Show and Activate, so a reused form also picks up the flag
        // passed in.
        m_currentForm.TopMost = topMost;

        // Recording the latest version here makes IsLatestVersionViewedByUser return true until a
        // newer version is published.
        UpdateLastReviewedVersion();
      }
    }

    private void UpdateLastReviewedVersion()
    {
      CreateRegistry();

      if (m_registry != null)
      {
        xx_ApplicationVersion latestVersion = m_result.LatestVersion;

        if (latestVersion != null)
        {
          if (!string.IsNullOrEmpty(latestVersion.Version))
          {
            m_registry.WriteString("LastReviewedVersion", latestVersion.Version);
          }
        }
      }
    }

    private void CreateRegistry()
    {
      // The registry object is rebuilt on each call and only when the result names the
      // application; otherwise m_registry keeps whatever it held before, possibly null.
      if (m_result != null && !string.IsNullOrEmpty(m_result.ApplicationName))
      {
        m_registry = new xx_Registry(m_result.ApplicationName, "VersionCheck");
      }
    }
    
    private void OnStartCheckVersion(object sender, EventArgs e)
    {
      RunBackgroundworker();
    }

    private void RunBackgroundworker()
    {
      // A tick or UpdateVersionInfoNow call that arrives while a fetch is running is dropped
      // rather than queued.
      if (m_worker.IsBusy == false)
      {
        RaiseStatusChanged(VersionStatus.Checking);

        m_worker.RunWorkerAsync();
      }
    }

    private xx_VersionCheckResult GetVersions()
    {
      xx_VersionCheckResult result = null;

      try
      {
        // Create a request for the URL. 
        StringBuilder requestUrl = new StringBuilder();
        requestUrl.AppendFormat("http://downloads.example/versioncheck/2.0/version.php?application={0}", m_applicationInfo.ApplicationNumber);

        ICompanySpecificApplicationInfo companySpecificApplicationInfo = m_applicationInfo as ICompanySpecificApplicationInfo;

        // The company parameter is added only when the info object implements
        // ICompanySpecificApplicationInfo and names a company.
        if (companySpecificApplicationInfo != null && 
          !string.IsNullOrEmpty(companySpecificApplicationInfo.Company))
        {
          requestUrl.AppendFormat("&company={0}", companySpecificApplicationInfo.Company);
        }

        HttpWebRequest request = WebRequest.Create(xx_ServerUrl.Redirect(requestUrl.ToString())) as HttpWebRequest;
        request.Method = "GET";
        request.Accept = "application/json";

        // Get the response.
        WebResponse response = request.GetResponse();

        if (response != null)
        {
          using (System.IO.Stream rss = response.GetResponseStream())
          {
            result = xx_Json.DeserializeObject<xx_VersionCheckResult>(new System.IO.StreamReader(rss, System.Text.Encoding.UTF8).ReadToEnd());
          }
        }
      }
      catch (Exception ex)
      {
        // Any failure, from building the request to parsing the JSON, is reported here and returns
        // null, which callers treat as an Error status.
        xx_Debug.Fail("Cannot check version", 668, ex);
      }

      return result;
    }

    private void OnCheckVersion(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      e.Result = GetVersions();
    }

    private void OnVersionChecked(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      xx_VersionCheckResult result = e.Result as xx_VersionCheckResult;

      // Overwrites the stored result even with null, so a failed background check discards an
      // earlier good result.
      m_result = result;

      RaiseCurrentStatus();

      // Refreshes an open form with the new data and records the latest version as reviewed,
      // because the user already has the changes in view.
      if (m_currentForm != null && m_currentForm.IsDisposed == false && m_result != null)
      {        
        m_currentForm.LoadVersionCheckResult(m_result, m_applicationInfo);

        UpdateLastReviewedVersion();
      }
    }

    private void RaiseCurrentStatus()
    {
      VersionStatus status = VersionStatus.Error;

      if (m_result != null)
      {
        if (m_result.IsUpToDate(m_applicationInfo.ApplicationVersion))
        {
          status = VersionStatus.UpToDate;
        }
        else
        {
          status = VersionStatus.OutOfDate;
        }
      }

      RaiseStatusChanged(status);
    }

    /// <summary>
    /// Check if the user has already reviewed the latest published version of the application.
    /// </summary>
    /// <returns>
    /// True if the last reviewed version is equal to or higher than the latest published version.
    /// </returns>
    public bool IsLatestVersionViewedByUser()
    {
      bool isLatestVersionViewed = false;

      if (m_result != null && m_result.HasApplicationVersion)
      {
        // This registry is to keep track of the last reviewed version
        CreateRegistry();

        if (m_registry != null)
        {
          Version lastReviewedVersion = new Version(m_registry.ReadString("LastReviewedVersion", "1.0.0.0"));

          xx_ApplicationVersion latestVersion = m_result.LatestVersion;

          if (latestVersion != null)
          {
            if (!string.IsNullOrEmpty(latestVersion.Version))
            {
              Version latestVersionNumber = new Version(latestVersion.Version);

              // If the last reviewed version is not lower than the latest version published,
              // the user has already seen the latest published version of the application.
              if (lastReviewedVersion >= latestVersionNumber)
              {
                isLatestVersionViewed = true;
              }
            }
          }
        }
      }

      return isLatestVersionViewed;
    }

    /// <summary>
    /// Gets the version number of the latest version of the application
    /// </summary>
    /// <returns>
    /// The version number of the latest version, or null if the latest version could not be determined.
    /// </returns>
    public Version GetLatestVersionNumber()
    {
      Version latestVersionNumber = null;

      if (m_result != null && m_result.HasApplicationVersion)
      {
        xx_ApplicationVersion latestVersion = m_result.LatestVersion;

        if (latestVersion != null)
        {
          if (!string.IsNullOrEmpty(latestVersion.Version))
          {
            // A string that System.Version cannot parse throws from here instead of returning
            // null.
            latestVersionNumber = new Version(latestVersion.Version);              
          }
        }
      }

      return latestVersionNumber;
    }

    #region IDisposable Members

    public void Dispose()
    {
      if (m_timer != null)
      {
        m_timer.Stop();
        // A newly created delegate over the same method detaches the one added in the constructor,
        // because delegate equality compares target and method.
        m_timer.Tick -= new EventHandler(OnStartCheckVersion);
        m_timer.Dispose();
        m_timer = null;
      }
      
      if (m_worker != null)
      {
        m_worker.DoWork -= new System.ComponentModel.DoWorkEventHandler(OnCheckVersion);
        m_worker.RunWorkerCompleted -= new System.ComponentModel.RunWorkerCompletedEventHandler(OnVersionChecked);        
        m_worker.Dispose();
        m_worker = null;
      }
    }

    #endregion

    internal void UpdateVersionInfoNow()
    {
      // Takes the same path as a timer tick, so it raises Checking and does nothing while a fetch
      // is still running.
      RunBackgroundworker();
    }
  }
}

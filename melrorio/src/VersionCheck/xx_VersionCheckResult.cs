/*
 * Holds a version-check response: the application name, an error text and the list of published
 * versions. IsUpToDate and IsDatabaseUpdateRequired compare each published version with the
 * running one, and LatestVersion picks the highest entry by sorting a copy of the list.
 */
using System;
using System.Collections.Generic;

namespace melrorio.VersionCheck
{
  internal class xx_VersionCheckResult
  {
    private string m_applicationName;
    private string m_error;
    private xx_ApplicationVersions m_versions;

    public xx_ApplicationVersions Versions
    {
      get { return m_versions; }
      set { m_versions = value; }
    }

    public string ApplicationName
    {
      get { return m_applicationName; }
      set { m_applicationName = value; }
    }

    public string Error
    {
      get { return m_error; }
      set { m_error = value; }
    }

    public bool HasApplicationVersion
    {
      get
      {
        return (m_versions != null && m_versions.Count > 0);
      }
    }

    internal bool IsUpToDate(Version currentVersion)
    {
      // A null or empty list counts as up to date. Example: running 2.0 with published versions
      // 1.9 and 2.1 returns false once 2.1 is reached.
      bool isUpToDate = true;

      if (currentVersion == null)
      {
        throw new ArgumentNullException("currentVersion cannot be null");
      }

      if (m_versions != null)
      {
        foreach (xx_ApplicationVersion applicationVersion in m_versions)
        {
          Version availableVersion = new Version(applicationVersion.Version);

          if (availableVersion > currentVersion)
          {
            isUpToDate = false;
            break;
          }
        }
      }

      return isUpToDate;
    }

    internal bool IsDatabaseUpdateRequired(Version currentVersion)
    {
      bool isDatabaseUpdateRequired = false;

      if (currentVersion == null)
      {
        throw new ArgumentNullException("currentVersion cannot be null");
      }

      if (m_versions != null)
      {
        foreach (xx_ApplicationVersion applicationVersion in m_versions)
        {
          Version availableVersion = new Version(applicationVersion.Version);

          // Only versions newer than the running one count, so a flagged database update in an
          // older or equal release is ignored.
          if (availableVersion > currentVersion)
          {
            if (applicationVersion.DatabaseUpdate == true)
            {
              isDatabaseUpdateRequired = true;
              break;
            }
          }
        }
      }

      return isDatabaseUpdateRequired;
    }

    private int ApplicationVersionCompare(xx_ApplicationVersion x, xx_ApplicationVersion y)
    {
      int result = 0;

      // Null entries and unparsable version strings compare as equal, so such entries end up in an
      // unspecified position after the sort.
      if (x != null && y != null)
      {
        try
        {
          Version xVersion = new Version(x.Version);
          Version yVersion = new Version(y.Version);

          if (xVersion < yVersion)
          {
            result = -1;
          }
          else if (xVersion > yVersion)
          {
            result = +1;
          }

        }
        catch (Exception ex)
        {
          xx_Debug.Fail("could not sort applicationversions", 6801, ex);
        }
      }

      return result;
    }

    public xx_ApplicationVersion LatestVersion
    {
      get
      {
        xx_ApplicationVersion latestVersion = null;

        if (m_versions != null)
        {
          // The sort runs on a copy, so reading this property never reorders Versions. The
          // comparison is numeric: "1.10" ranks above "1.9", although a string sort would place it
          // lower.
          List<xx_ApplicationVersion> versions = new List<xx_ApplicationVersion>(m_versions);
          versions.Sort(ApplicationVersionCompare);

          if (versions.Count > 0)
          {
            latestVersion = versions[versions.Count - 1];
          }
        }

        return latestVersion;
      }
    }
  }
}

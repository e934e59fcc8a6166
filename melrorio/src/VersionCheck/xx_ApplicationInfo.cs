/*
 * Reads the product name and file version from an executable's version resource and pairs them
 * with a caller-supplied application number and a settable company string. All reading happens
 * once in the constructor; afterwards only Company can change.
 */
using System;
using System.Diagnostics;

namespace melrorio.VersionCheck
{
  /// <summary>
  /// ApplicationInfo
  /// </summary>
  public class xx_ApplicationInfo : ICompanySpecificApplicationInfo, xx_IApplicationInfo
  {
    private string m_applicationName;
    private int m_applicationNumber;
    private Version m_applicationVersion;
    private string m_company;

    public xx_ApplicationInfo(string fileName, int applicationNumber)
    {
      if (String.IsNullOrEmpty(fileName))
      {
        throw new ArgumentNullException("fileName cannot be null or empty");
      }
      //when debugging in visual studio, filename will be filename.vshost.exe
      if (fileName.EndsWith(".vshost.exe"))
      {
        // Replace swaps every occurrence, so "app.vshost.exe" becomes "app.exe" and the real
        // executable's version resource is read instead.
        fileName = fileName.Replace(".vshost.exe", ".exe");
      }
      m_applicationNumber = applicationNumber;
      // GetVersionInfo throws FileNotFoundException when the file does not exist.
      FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(fileName);
      if (fileVersionInfo == null)
      {
        throw new InvalidOperationException("FileVersionInfo not found for the file specified");
      }

      m_applicationName = fileVersionInfo.ProductName;
      m_applicationVersion = new Version(fileVersionInfo.FileVersion);
    }

    public string ApplicationName
    {
      get { return m_applicationName; }
    }

    public int ApplicationNumber
    {
      get { return m_applicationNumber; }
    }

    public Version ApplicationVersion
    {
      get { return m_applicationVersion; }
    }

    /// <summary>
    /// Company string used for internal checking usage
    /// </summary>
    public string Company
    {
      get { return m_company; }
      set { m_company = value; }
    }
  }
}

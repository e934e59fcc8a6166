/*
 * Holds one release entry, with its version text, download link, database-update flag, platform
 * names and release notes, plus named list types that group such entries, platforms and notes.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace melrorio.VersionCheck
{
  /// <summary>
  /// Application data from xml
  /// </summary>
  internal class xx_ApplicationVersion
  {
    private string m_version;
    private xx_Platforms m_platforms;
    private xx_ReleaseNotes m_releaseNotes;
    private bool m_databaseUpdate;
    private string m_downloadLink;

    public string DownloadLink
    {
      get { return m_downloadLink; }
      set { m_downloadLink = value; }
    }

    /// <summary>
    /// Kept as raw text and never parsed here, so a malformed value surfaces only where a caller
    /// converts it.
    /// </summary>
    public string Version
    {
      get { return m_version; }
      set { m_version = value; }
    }

    public bool DatabaseUpdate
    {
      get { return m_databaseUpdate; }
      set { m_databaseUpdate = value; }
    }

    public xx_Platforms Platforms
    {
      get { return m_platforms; }
      set { m_platforms = value; }
    }

    public xx_ReleaseNotes ReleaseNotes
    {
      get { return m_releaseNotes; }
      set { m_releaseNotes = value; }
    }
  }

  /// <summary>
  /// Subclassing List gives each collection its own named type without adding members.
  /// </summary>
  internal class xx_ApplicationVersions : List<xx_ApplicationVersion> { }

  internal class xx_Platforms : List<string> { }

  internal class xx_ReleaseNotes : List<string> { }
}

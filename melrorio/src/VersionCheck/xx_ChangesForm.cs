using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace melrorio.VersionCheck
{
  internal class xx_ChangesForm : Form
  {
    private xx_ReleaseNotesDataGridView m_grid;
    private xx_VersionCheck m_versionCheck;

    public xx_ChangesForm()
    {
      this.ClientSize = new Size(640, 400);
      this.StartPosition = FormStartPosition.CenterScreen;

      m_grid = new xx_ReleaseNotesDataGridView();

      Button refresh = new Button();
      refresh.Text = xx_Translate.Refresh;
      refresh.Dock = DockStyle.Right;
      refresh.Click += delegate { if (m_versionCheck != null) m_versionCheck.UpdateVersionInfoNow(); };

      Button close = new Button();
      close.Text = xx_Translate.Close;
      close.Dock = DockStyle.Right;
      close.Click += delegate { Close(); };

      Panel buttons = new Panel();
      buttons.Dock = DockStyle.Bottom;
      buttons.Height = 28;
      buttons.Controls.Add(refresh);
      buttons.Controls.Add(close);

      this.Controls.Add(m_grid);
      this.Controls.Add(buttons);
    }

    public xx_VersionCheck VersionCheck
    {
      get { return m_versionCheck; }
      set { m_versionCheck = value; }
    }

    public void LoadVersionCheckResult(xx_VersionCheckResult result, xx_IApplicationInfo applicationInfo)
    {
      this.Text = string.Format("{0} - {1}", result.ApplicationName, xx_Translate.Changes);

      DataTable table = new DataTable();
      table.Columns.Add("Version");
      table.Columns.Add("ReleaseNote");
      table.Columns.Add("Platforms");
      table.Columns.Add("DownloadLink");

      List<xx_ApplicationVersion> versions = new List<xx_ApplicationVersion>();
      if (result.Versions != null)
      {
        versions.AddRange(result.Versions);
      }
      versions.Sort(delegate (xx_ApplicationVersion x, xx_ApplicationVersion y) { return new Version(y.Version).CompareTo(new Version(x.Version)); });

      foreach (xx_ApplicationVersion version in versions)
      {
        string platforms = version.Platforms == null ? string.Empty : string.Join(", ", version.Platforms.ToArray());
        if (version.ReleaseNotes == null || version.ReleaseNotes.Count == 0)
        {
          table.Rows.Add(version.Version, string.Empty, platforms, version.DownloadLink);
        }
        else
        {
          foreach (string releaseNote in version.ReleaseNotes)
          {
            table.Rows.Add(version.Version, releaseNote, platforms, version.DownloadLink);
          }
        }
      }

      m_grid.ApplicationInfo = applicationInfo;
      m_grid.DataSource = table;
    }
  }
}

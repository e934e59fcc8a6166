/*
 * Shows the release-notes table of the version check: each row binds a version, its platforms, its
 * change text and a download link to a fixed set of columns. Clicking a download cell reads the
 * URL from the bound row, asks for confirmation, opens the link and exits the application. During
 * formatting, version and download cells that repeat the previous row's value are blanked, so
 * consecutive rows of one version read as a single group. When ApplicationInfo is set, every row
 * older than the running version gets a lighter background.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using melrorio.Components;

namespace melrorio.VersionCheck
{
  internal class xx_ReleaseNotesDataGridView : xx_DataGridView
  {
    private DataGridViewTextBoxColumn m_version;
    private DataGridViewTextBoxColumn m_platforms;
    private DataGridViewTextBoxColumn m_releaseNotes;
    private DataGridViewLinkColumn m_downloadLink;
    /// <summary>
    /// Optional; while it is null, OnCellFormatting skips the age highlighting entirely.
    /// </summary>
    private xx_IApplicationInfo m_applicationInfo;

    public xx_ReleaseNotesDataGridView() : base()
    {
      Dock = DockStyle.Fill;

      // With auto-generation off, only the four columns built below appear, each bound to a data
      // field through its DataPropertyName.
      this.AutoGenerateColumns = false;
      this.AllowUserToAddRows = false;
      this.ReadOnly = true;
      this.BackgroundColor = System.Drawing.SystemColors.Window;

      m_version = new DataGridViewTextBoxColumn();
      m_version.DataPropertyName = "Version";
      m_version.HeaderText = xx_Translate.Version;
      m_version.Width = 75;
      m_version.SortMode = DataGridViewColumnSortMode.NotSortable;
      // Download and version are the first two columns after AddRange, so freezing them keeps them
      // visible while the wide notes column scrolls horizontally.
      m_version.Frozen = true;
      m_version.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;

      m_releaseNotes = new DataGridViewTextBoxColumn();
      m_releaseNotes.DataPropertyName = "ReleaseNote";
      m_releaseNotes.HeaderText = xx_Translate.Changes;
      m_releaseNotes.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      m_releaseNotes.SortMode = DataGridViewColumnSortMode.NotSortable;
      m_releaseNotes.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      m_releaseNotes.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;

      m_platforms = new DataGridViewTextBoxColumn();
      m_platforms.DataPropertyName = "Platforms";
      m_platforms.HeaderText = xx_Translate.Platforms;
      m_platforms.SortMode = DataGridViewColumnSortMode.NotSortable;
      m_platforms.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      m_platforms.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
      m_platforms.Width = 75;

      m_downloadLink = new DataGridViewLinkColumn();
      m_downloadLink.DataPropertyName = "DownloadLink";
      m_downloadLink.Text = xx_Translate.Download;
      // Every link cell shows the column's Text rather than the bound URL, so OnCellContentClick
      // reads the URL from the row itself.
      m_downloadLink.UseColumnTextForLinkValue = true;
      m_downloadLink.Width = 75;
      m_downloadLink.LinkBehavior = LinkBehavior.SystemDefault;
      m_downloadLink.SortMode = DataGridViewColumnSortMode.NotSortable;
      m_downloadLink.Frozen = true;
      m_downloadLink.DefaultCellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
      
      // Together with the wrapping cell styles, rows grow tall enough to show multi-line release
      // notes in full.
      this.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

      Columns.AddRange(new DataGridViewColumn[] {
        m_downloadLink,
        m_version,
        m_platforms,
        m_releaseNotes
      });
    }
    
    public xx_IApplicationInfo ApplicationInfo
    {
      get
      {
        return m_applicationInfo;
      }
      
      set
      {
        m_applicationInfo = value;
      }
    }

    protected override void OnCellContentClick(DataGridViewCellEventArgs e)
    {
      base.OnCellContentClick(e);

      if (e.ColumnIndex == m_downloadLink.Index)
      {
        // Reads the bound DataRow behind the clicked grid row, because the cell itself only
        // displays the column's Text.
        var row = xx_DbConvert.ToDataRow<DataRow>(BindingHelper.GetListItem(e.RowIndex));

        if (row != null)
        {
          string link = xx_DbConvert.ToString(row["DownloadLink"]);
          

          if (string.IsNullOrEmpty(link))
          {
            MessageBox.Show(
              xx_Translate.NoDownloadLinkProvidedMsg, 
              xx_Translate.Warning, 
              MessageBoxButtons.OK, 
              MessageBoxIcon.Warning);
          }
          else
          {
            // Button2 makes No the default answer, so pressing Enter does not close the
            // application.
            if (DialogResult.Yes == MessageBox.Show(
              string.Format("{0}.\n{1}.",
                xx_Translate.TheApplicationWillBeClosedToInstallTheSelectedVersion,
                xx_Translate.ClickYesToProceed),
              xx_Translate.Warning,
              MessageBoxButtons.YesNo,
              MessageBoxIcon.Warning
              , MessageBoxDefaultButton.Button2
              ))
            {
              try
              {
                var uri = new Uri(link);

                // A UNC share is opened through xx_Path.OpenPath, and any other URI is handed to
                // the shell. A relative or malformed string makes the Uri constructor throw, and
                // the catch reports it.
                if (uri.IsUnc)
                {
                  xx_Path.OpenPath(link);
                }
                else
                {
                  System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(link));
                }
              }
              catch (Exception ex)
              {
                xx_BaseForm.ShowGeneralErrorMessagebox(ex);
              }

              // Runs after any Yes answer, including when opening the link failed and an error
              // message was shown.
              Application.Exit();
            }
          }
        }        
      }
    }

    protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
    {
      base.OnCellFormatting(e);

      if (e.ColumnIndex == m_version.Index || e.ColumnIndex == m_downloadLink.Index)
      {
        // Row 0 has no predecessor to compare with. Example: bound versions "2.1", "2.1", "2.0"
        // display as "2.1", blank, "2.0".
        if (e.RowIndex > 0 && e.RowIndex < Rows.Count)
        {
          var cellValue = this[e.ColumnIndex, e.RowIndex - 1].Value;

          if (cellValue != null && cellValue.Equals(e.Value))
          {
            e.Value = string.Empty;
          }
        }
      }

      // Highlight rows containing release notes about versions older than the current version.
      if (m_applicationInfo != null)
      {
        // This block is not limited to one column, so every cell of an older row gets the
        // background. Example: with a current version of 2.1, a row for 2.0 is highlighted and a
        // row for 2.1 is not.
        string versionStr = xx_DbConvert.ToString(BindingHelper.GetValue(e.RowIndex, m_version.DataPropertyName));

        if (!string.IsNullOrEmpty(versionStr))
        {
          xx_Version currentVersion = new xx_Version(m_applicationInfo.ApplicationVersion);
          xx_Version rowVersion = new xx_Version(versionStr);

          if (currentVersion > rowVersion)
          {
            e.CellStyle.BackColor = SystemColors.ControlLight;
          }
        }
      }
    }
  }
}

/*
 * Shows the version-check status in a menu: the item listens to StatusChanged and redraws its
 * icon, text, tooltip and background for each state. Clicking it opens the version information.
 * Because the check raises its first Checking event before this item can subscribe, the item
 * starts as NotChecked and stays that way until the first fetch completes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace melrorio.VersionCheck
{
  public class xx_VersionCheckMenuItem : ToolStripMenuItem
  {
    private xx_VersionCheck m_versionCheck;

    public xx_VersionCheckMenuItem(xx_VersionCheck versionCheck)
    {
      if (versionCheck == null)
      {
        throw new ArgumentNullException("versionCheck cannot be null");
      }

      m_versionCheck = versionCheck;
      this.Width = 200;
      UpdateStatus(VersionStatus.NotChecked);
      m_versionCheck.StatusChanged += new VersionStatusChangedEventHandler(OnVersionStatusChanged);
    }

    private void OnVersionStatusChanged(object sender, VersionStatusChangedEventArgs e)
    {
      UpdateStatus(e.Status);
    }

    private void UpdateStatus(VersionStatus versionStatus)
    {
      // Any value not handled explicitly, NotChecked included, falls through to the not-checked
      // display.
      switch (versionStatus)
      {
        case VersionStatus.Checking:
          ShowChecking();
          break;
        case VersionStatus.OutOfDate:
          ShowOutOfDate();
          break;
        case VersionStatus.UpToDate:
          ShowUpToDate();
          break;
        case VersionStatus.Error:
          ShowError();
          break;
        default:
          ShowNotChecked();
          break;
      }
    }

    private void ShowChecking()
    {
      Image = xx_Translate.Images.ArrowRefresh16x16;
      this.ToolTipText = this.Text = xx_Translate.CheckingVersion;
      this.BackColor = SystemColors.Control;
    }

    private void ShowNotChecked()
    {
      this.Image = null;
      this.ToolTipText = this.Text = xx_Translate.VersionNotChecked;
      this.BackColor = SystemColors.Control;
    }

    private void ShowError()
    {
      this.Image = xx_Translate.Images.Error16x16;
      this.ToolTipText = this.Text = xx_Translate.CannotCheckVersion;
      this.BackColor = SystemColors.Control;
    }

    private void ShowUpToDate()
    {
      this.Image = xx_Translate.Images.Accept16x16;
      // When up to date, the text is left empty, so only the icon shows and the tooltip carries
      // the message.
      this.Text = string.Empty;
      this.ToolTipText = string.Format("{0}: {1}", xx_Translate.Version, xx_Translate.UpToDate);
      this.BackColor = SystemColors.Control;
    }

    private void ShowOutOfDate()
    {
      this.Image = xx_Translate.Images.ErrorAdd16x16;
      this.ToolTipText = xx_Translate.NewerVersionDetected;
      // A yellow background is used only for the out-of-date state; every other state resets to
      // the control colour.
      this.BackColor = Color.Yellow;
      this.Text = xx_Translate.NewerVersionDetected;
    }

    protected override void OnClick(EventArgs e)
    {
      base.OnClick(e);

      m_versionCheck.ShowVersionInfo();      
    }
  }
}

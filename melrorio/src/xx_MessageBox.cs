using System;
using System.Drawing;
using System.Windows.Forms;


namespace melrorio
{
  public enum xx_MessageBoxResult { None, OK, Cancel, Abort, Retry, Ignore, Yes, No, YesToAll, NoToAll, Custom }

  public enum xx_MessageBoxIcon { None, Error }

  /// <summary>
  /// Message box with any set of buttons; a button's ButtonClickedHandler runs when it is clicked.
  /// </summary>
  public class xx_MessageBox : Form
  {
    private xx_MessageBoxButton m_clickedButton = null;

    private xx_MessageBox(String text, String caption, xx_MessageBoxButton[] buttons, xx_MessageBoxIcon icon)
    {
      Text = caption;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      StartPosition = FormStartPosition.CenterScreen;
      MinimizeBox = false;
      MaximizeBox = false;
      AutoSize = true;
      AutoSizeMode = AutoSizeMode.GrowAndShrink;

      TableLayoutPanel layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
      if (icon == xx_MessageBoxIcon.Error)
      {
        layout.Controls.Add(new PictureBox { Image = SystemIcons.Error.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize }, 0, 0);
      }
      layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(500, 0), Margin = new Padding(10) }, 1, 0);

      FlowLayoutPanel buttonPanel = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
      for (int i = buttons.Length - 1; i >= 0; i--)
      {
        xx_MessageBoxButton messageBoxButton = buttons[i];
        Button button = new Button { Text = messageBoxButton.Text, AutoSize = true };
        button.Click += delegate
        {
          m_clickedButton = messageBoxButton;
          Close();
          if (messageBoxButton.ButtonClickedHandler != null)
          {
            messageBoxButton.ButtonClickedHandler(messageBoxButton, EventArgs.Empty);
          }
        };
        buttonPanel.Controls.Add(button);
      }
      layout.Controls.Add(buttonPanel, 0, 1);
      layout.SetColumnSpan(buttonPanel, 2);
      Controls.Add(layout);
    }

    public static xx_MessageBoxButton Show(String text)
    {
      return Show(text, String.Empty, new xx_MessageBoxButton[] { xx_MessageBoxButton.OK }, xx_MessageBoxIcon.None);
    }

    public static xx_MessageBoxButton Show(String text, String caption, xx_MessageBoxButton[] buttons, xx_MessageBoxIcon icon)
    {
      using (xx_MessageBox messageBox = new xx_MessageBox(text, caption, buttons, icon))
      {
        messageBox.ShowDialog();
        return messageBox.m_clickedButton;
      }
    }
  }
}

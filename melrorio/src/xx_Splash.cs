using System.Drawing;
using System.Windows.Forms;

namespace melrorio
{
    /// <summary>
    /// Splash screen shown while the application connects to the database and loads its data
    /// </summary>
    public class xx_Splash : Form
    {
        public xx_Splash()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(400, 150);
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.TextAlign = ContentAlignment.MiddleCenter;
            label.Font = new Font(Font.FontFamily, 16f);
            label.Text = Application.ProductName;
            Controls.Add(label);
        }
    }
}

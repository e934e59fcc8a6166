/*
 * Edits a setting as a single text box that fills the control. It loads the value as a string,
 * reports the typed text as the current value, and forwards ReadOnly to the box. When the control
 * has two rows and the text is wider than the box, the box is moved onto a full line.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace melrorio.Settings.Forms
{
  public class xx_TextValueControl : xx_EditorValueControl
  {
    protected TextBox m_textBox;

    public xx_TextValueControl()
      : base()
    {
      SuspendLayout();

      m_textBox = new TextBox();
      m_textBox.Dock = DockStyle.Fill;
      m_textBox.MinimumSize = new System.Drawing.Size(75, 0);

      AddChildControl(m_textBox);

      ResumeLayout(false);
    }

    public override Object CurrentValue
    {
      get { return m_textBox.Text; }
    }

    public override void LoadValue(xx_Value value, String inrParameters)
    {
      base.LoadValue(value, inrParameters);
      // A value that cannot be read as a string loads as empty text.
      m_textBox.Text = value.As<String>(String.Empty);
    }

    public override bool Matches(String search)
    {
      bool ret = base.Matches(search);

      if (!ret)
      {
        // The text is lowercased, but search is used as passed, so this check is case-sensitive
        // for the search argument.
        ret = m_textBox.Text.ToLower().Contains(search);
      }

      return ret;
    }

    protected override void OnSizeChanged(EventArgs e)
    {
      base.OnSizeChanged(e);

      if (ConfigValue != null)
      {
        // It reacts only when the layout has exactly two rows and a config value is loaded.
        // Measuring the text with the box's font decides whether the box needs a full line.
        if (RowCount == 2)
        {
          using (var gr = System.Drawing.Graphics.FromHwnd(m_textBox.Handle))
          {
            if (gr.MeasureString(m_textBox.Text, m_textBox.Font).Width > m_textBox.Width)
            {
              MoveControlIntoFullLine(m_textBox);
            }
          }
        }
      }
    }

    public override bool ReadOnly
    {
      get
      {
        return m_textBox.ReadOnly;
      }
      set
      {
        m_textBox.ReadOnly = value;
      }
    }
  }
}

/*
 * Edits a list of strings in a multiline text box, one item per line. Loading joins the array with
 * newlines. CurrentValue joins the non-empty lines with a separator that defaults to ';' and can
 * be set from the parameter string.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace melrorio.Settings.Forms
{
  public class xx_StringListValueControl : xx_TextValueControl
  {
    public xx_StringListValueControl()
      : base()
    {
      SuspendLayout();
      m_textBox.Multiline = true;
      m_textBox.ScrollBars = ScrollBars.Both;
      ResumeLayout(false);
    }

    char m_separator = ';';

    public override Object CurrentValue
    {
      get
      {
        Object val = m_textBox.Text;
        if (!String.IsNullOrEmpty(m_textBox.Text))
        {
          String[] split = m_textBox.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
          val = String.Join(m_separator.ToString(), split);
        }
        return val;
      }
    }

    public override void LoadValue(xx_Value value, String inrParameters)
    {
      base.LoadValue(value, inrParameters);

      // Check input parameters to see if we've got a separator
      if (!String.IsNullOrEmpty(inrParameters))
      {
        Int32 parIndex = inrParameters.ToLower().IndexOf("separator=");
        // The character read is the one after the first character following "separator=". For
        // example, "separator='|'" yields '|'. The key is matched case-insensitively.
        if (parIndex != -1 && (parIndex + "separator=".Length + 1) < inrParameters.Length)
        {
          m_separator = inrParameters[parIndex + "separator=".Length + 1];
        }
      }

      String[] array = value.AsArray<String>();
      if (array != null)
      {
        m_textBox.Text = String.Join(Environment.NewLine, array);
        using (Graphics gr = Graphics.FromHwnd(m_textBox.Handle))
        {
          // The box grows to one measured text line per array item, with at least one line, and
          // never shrinks below its current height.
          m_textBox.Height = Math.Max(m_textBox.Height, (Int32)Math.Ceiling(gr.MeasureString("aAgG", m_textBox.Font).Height * Math.Max(array.Length, 1)));
        }
      }
      MoveControlIntoFullLine(m_textBox);
    }
  }
}

/*
 * Builds the displayed text from an optional label and the bound value.
 */
using System;

using melrorio.Extensions;

namespace melrorio.Reports
{
  public class xx_LabelledTextField : xx_TextField
  {
    public xx_LabelledTextField()
      : base()
    {
    }

    private String m_labelText;
    public String LabelText
    {
      get { return m_labelText; }
      set { m_labelText = value; }
    }
 
    protected override void SetText()
    {
      if (IsDataBound && DataRowValue != null && DataRowValue != DBNull.Value)
      {
        if (!String.IsNullOrEmpty(m_labelText))
        {
          Text = String.Format("{0}: {1}", m_labelText, DataRowValue);
        }
        else
        {
          Text = String.Format("{0}", DataRowValue);
        }
      }
      else
      {
        // With no value and no label, Text is left as it was.
        if (!String.IsNullOrEmpty(m_labelText))
        {
          Text = String.Format("{0}:", m_labelText);
        }
      }
    }
  }
}

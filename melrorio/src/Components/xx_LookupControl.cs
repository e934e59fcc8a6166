using System;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_LookupControl : ComboBox
    {
        private string m_nullText;

        public xx_LookupControl()
        {
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            AutoCompleteSource = AutoCompleteSource.ListItems;
        }

        public string NullText
        {
            get { return m_nullText; }
            set
            {
                m_nullText = value;
                ShowNullText();
            }
        }

        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set
            {
                if (value == null)
                {
                    SelectedIndex = -1;
                    ShowNullText();
                }
                else
                {
                    base.SelectedValue = value;
                }
            }
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            base.OnSelectedValueChanged(e);
            ShowNullText();
        }

        private void ShowNullText()
        {
            if (SelectedIndex < 0 && m_nullText != null)
            {
                Text = m_nullText;
            }
        }
    }

    public class xx_MultiSelectionList : ListBox
    {
        public xx_MultiSelectionList()
        {
            SelectionMode = SelectionMode.MultiExtended;
        }
    }
}

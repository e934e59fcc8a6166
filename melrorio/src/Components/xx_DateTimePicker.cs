using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace melrorio.Components
{
    public class xx_DateTimePicker : DateTimePicker, INotifyPropertyChanged
    {
        private bool m_isNull;
        private bool m_keepFocus;

        public event PropertyChangedEventHandler PropertyChanged;

        public new DateTime? Value
        {
            get
            {
                if (m_isNull || (ShowCheckBox && !Checked))
                {
                    return null;
                }
                return base.Value;
            }
            set
            {
                if (value.HasValue)
                {
                    SetNull(false);
                    if (base.Value != value.Value)
                    {
                        base.Value = value.Value;
                        return;
                    }
                }
                else if (!m_isNull)
                {
                    SetNull(true);
                }
                else
                {
                    return;
                }
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public bool KeepFocus
        {
            get { return m_keepFocus; }
            set { m_keepFocus = value; }
        }

        public void EnterEditMode(bool selectAll)
        {
            Focus();
        }

        public void ExitEditMode()
        {
            if (!m_keepFocus && Parent != null)
            {
                Parent.Focus();
            }
        }

        private void SetNull(bool isNull)
        {
            m_isNull = isNull;
            if (ShowCheckBox)
            {
                Checked = !isNull;
            }
            else
            {
                Format = isNull ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                CustomFormat = " ";
            }
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            if (m_isNull && (!ShowCheckBox || Checked))
            {
                SetNull(false);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Value"));
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
    }
}

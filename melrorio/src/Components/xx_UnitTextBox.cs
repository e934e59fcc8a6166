/*
 * Wraps an xx_UnitInputTextBox and a Label in one control: the box fills a stretching column, and
 * the label, in an auto-size column, shows the unit's short description. A binding added to this
 * control is copied onto the inner box when the box has a property of the same name. Unit,
 * ReadOnly, Value and ToDisplayValue all forward to the box. The protected OnParseUnitValue and
 * OnFormatUnitValue hooks are subscribed to the box's events. They are empty here, so subclasses
 * can override them to take part in conversion.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace melrorio.Components
{
    public class xx_UnitTextBox : UserControl
    {
        xx_UnitInputTextBox m_unitInput;
        Label m_unitLabel;
        xx_UnitConversionBinding m_unitBinding;
        public xx_UnitTextBox()
        {
            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.RowCount = 1;
            tlp.ColumnCount = 2;
            tlp.AutoSize = true;
            tlp.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            xx_WinFormUtil.TableLayoutPanelInitRowStyles(tlp, SizeType.AutoSize, 0);
            xx_WinFormUtil.TableLayoutPanelInitColumnStyles(tlp, SizeType.AutoSize, 0);

            // After the helper sets up the styles, column 0 is switched to 100 percent. The text
            // box then takes the remaining width, and the label column keeps the label's natural
            // width.
            tlp.ColumnStyles[0].SizeType = SizeType.Percent;
            tlp.ColumnStyles[0].Width = 100;

            m_unitInput = new xx_UnitInputTextBox();
            
            m_unitInput.Margin = new Padding(0);
            m_unitInput.Dock = DockStyle.Fill;

            m_unitInput.ParseUnitValue += new xx_ConvertUnitEventHandler(OnParseUnitValue);
            m_unitInput.FormatUnitValue += new xx_ConvertUnitEventHandler(OnFormatUnitValue);            

            tlp.Controls.Add(m_unitInput, 0, 0);
            m_unitLabel = new Label();
            m_unitLabel.AutoSize = true;
            m_unitLabel.Margin = new Padding(3, 3, 3, 0);
            tlp.Controls.Add(m_unitLabel, 1, 0);
            tlp.Dock = DockStyle.Fill;

            // Starts the control at the inner box's height.
            this.Height = m_unitInput.Height;

            this.Controls.Add(tlp);
            this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(OnDataBindingsCollectionChanged);
        }
      

        void OnDataBindingsCollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Add)
            {
                // For each added Binding, the inner box's properties are searched by name,
                // ignoring case. If one matches, a new Binding with the same source, member,
                // formatting, update mode, null value and format is added to the box. The original
                // binding stays on this control as well.
                Binding m = e.Element as Binding;
                if (m != null)
                {
                    PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(m_unitInput);
                    if (pdc != null)
                    {
                        if (pdc.Find(m.PropertyName,true) != null)
                        {
                            Binding b = new Binding(m.PropertyName, m.DataSource, m.BindingMemberInfo.BindingMember, m.FormattingEnabled, m.DataSourceUpdateMode, m.NullValue, m.FormatString, m.FormatInfo);
                            m_unitInput.DataBindings.Add(b);

                        }
                    }
                }
            }
        }

       

        /// <summary>
        /// Empty here, so the inner box's Handled flag stays false and its default unit conversion
        /// runs unless a subclass sets it.
        /// </summary>
        protected virtual void OnParseUnitValue(object sender, xx_ConvertUnitEventArgs e)
        {

        }

        protected virtual void OnFormatUnitValue(object sender, xx_ConvertUnitEventArgs e)
        {
            
        }

        public xx_UnitConversionBinding Unit
        {
            get
            {
                return m_unitBinding;
            }
            set
            {
                m_unitBinding = value;

                // A non-null unit is passed to the inner box, which may show its text again, and
                // its short description becomes the label text.
                if (m_unitBinding != null)
                {
                    m_unitInput.Unit = m_unitBinding;
                    m_unitLabel.Text = m_unitBinding.UnitShortDescription;


                }
            }
        }

        public bool ReadOnly
        {
            get
            {
                return m_unitInput.ReadOnly;

            }
            set
            {
                m_unitInput.ReadOnly = value;
            }
        }

        /// <summary>
        /// Gets and sets the inner box's Value, so the text is parsed or formatted with the inner
        /// box's unit and handlers.
        /// </summary>
        public object Value
        {
            get
            {
                return m_unitInput.Value;
            }
            set
            {
                m_unitInput.Value = value;
            }
        }


        public double? ToDisplayValue(double? val)
        {
            return m_unitInput.ToDisplayValue(val);
        }

    }
}

/*
 * Edits a boolean setting through one check box that fills the control. LoadValue maps the stored
 * value onto the check state, using Indeterminate when no boolean is obtained, and CurrentValue
 * formats that state back to text. ReadOnly works by toggling the box's Enabled flag.
 */
#region Header

using System.Windows.Forms;
using melrorio;

#endregion

namespace melrorio.Settings.Forms
{
    public class xx_CheckBoxValueControl : xx_EditorValueControl
    {
        private CheckBox m_checkBox;

        #region Constructor

        public xx_CheckBoxValueControl()
            : base()
        {
            SuspendLayout();

            m_checkBox = new CheckBox();

            m_checkBox.Dock = DockStyle.Fill;
            // A minimum width of 75 with zero height keeps the filled box from shrinking too
            // narrow.
            m_checkBox.MinimumSize = new System.Drawing.Size(75, 0);

            AddChildControl(m_checkBox);

            ResumeLayout(false);
        }

        #endregion

        #region xx_EditorValueControl overrides

        public override object CurrentValue
        {
            get
            {
                // Indeterminate matches neither branch below, so an unset value comes back as the
                // empty string rather than a formatted true or false.
                string value = "";

                #region Fix Nullable Assertion

                if (m_checkBox.CheckState == CheckState.Checked)
                {
                    value = xx_ParserHelper.FormatValue(true);
                }
                else if (m_checkBox.CheckState == CheckState.Unchecked)
                {
                    value = xx_ParserHelper.FormatValue(false);
                }

                #endregion

                return value;
            }
        }

        public override void LoadValue(xx_Value value, string inrParameters)
        {
            base.LoadValue(value, inrParameters);

            // With null as the default, a value that yields no boolean reaches the Indeterminate
            // branch.
            bool? boolValue = value.As<bool?>(null);
            if (boolValue.HasValue && boolValue.Value)
            {
                m_checkBox.CheckState = CheckState.Checked;
            }
            else if (boolValue.HasValue && !boolValue.Value)
            {
                m_checkBox.CheckState = CheckState.Unchecked;
            }
            else
            {
                m_checkBox.CheckState = CheckState.Indeterminate;
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return !m_checkBox.Enabled;
            }
            set
            {
                m_checkBox.Enabled = !value;
            }
        }
        #endregion
    }
}

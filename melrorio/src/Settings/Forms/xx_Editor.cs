using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace melrorio.Settings.Forms
{
    /// <summary>
    /// Editor of the values of an INI file, one section at a time. The .inr file beside the INI file gives the type of
    /// each value ("bool", "choice", "list", "file", else text) followed by its options, the .ind file its description.
    /// </summary>
    public class xx_Editor : UserControl
    {
        private xx_IniDataSource m_source;
        private xx_IniDataSource m_rules;
        private xx_Settings m_descriptions;
        private TableLayoutPanel m_panel;
        private string m_sectionName;

        public xx_Editor(xx_IniDataSource source)
        {
            m_source = source;
            m_rules = new xx_IniDataSource(Path.ChangeExtension(source.FileName, "inr"));
            m_rules.ReadData();
            m_descriptions = new xx_DescriptionSettings(source.FileName);

            m_panel = new TableLayoutPanel();
            m_panel.Dock = DockStyle.Fill;
            m_panel.AutoScroll = true;
            m_panel.ColumnCount = 1;
            m_panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(m_panel);
        }

        public string GetIniFileName()
        {
            return m_source.FileName;
        }

        /// <summary>
        /// Shows a control for each value of the section.
        /// </summary>
        public void LoadSection(string sectionName)
        {
            m_sectionName = sectionName;
            m_panel.SuspendLayout();
            m_panel.Controls.Clear();

            xx_Section section = m_source[sectionName];
            if (section != null)
            {
                foreach (xx_Value value in section)
                {
                    xx_Value rule = m_rules.QueryValue(sectionName, value.Name);
                    string typeParameters = rule == null ? null : rule.As<string>(null);
                    xx_EditorValueControl control = CreateControl(typeParameters);
                    control.Dock = DockStyle.Top;
                    m_panel.Controls.Add(control);
                    control.LoadValue(value, typeParameters);

                    xx_Value description = m_descriptions.QueryValue(string.Format("[{0}]{1}", sectionName, value.Name));
                    control.LoadDescription(description == null ? null : description.As<string>(null));
                }
            }
            m_panel.ResumeLayout(true);
        }

        private static xx_EditorValueControl CreateControl(string typeParameters)
        {
            string type = string.IsNullOrEmpty(typeParameters) ? "" : typeParameters.Trim().Split(' ')[0].ToLowerInvariant();
            switch (type)
            {
                case "bool":
                    return new xx_CheckBoxValueControl();
                case "choice":
                    return new xx_ComboBoxValueControl();
                case "list":
                    return new xx_StringListValueControl();
                case "file":
                    return new xx_FileValueControl();
                default:
                    return new xx_TextValueControl();
            }
        }

        /// <summary>
        /// Writes the values shown back into the INI file.
        /// </summary>
        public void Save()
        {
            foreach (xx_EditorValueControl control in m_panel.Controls)
            {
                if (!control.ReadOnly)
                {
                    control.ConfigValue.Value = control.CurrentValue;
                }
            }
            m_source.Save();
        }

        /// <summary>
        /// Shows the value at each level of settings: the INI file and its parents.
        /// </summary>
        public void ViewAllValues(xx_Value value)
        {
            StringBuilder text = new StringBuilder();
            for (xx_DataSource source = m_source; source != null; source = source.Parent)
            {
                xx_Value level = source.QueryValue(value.Section.Name, value.Name);
                text.AppendFormat("{0}: {1}", source.DisplayName, level == null ? "-" : level.Value).AppendLine();
            }
            MessageBox.Show(text.ToString(), value.FullName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void NotifyDelete(xx_EditorValueControl control, string sectionName, string name)
        {
            if (string.Equals(sectionName, m_sectionName))
            {
                LoadSection(sectionName);
            }
        }
    }
}

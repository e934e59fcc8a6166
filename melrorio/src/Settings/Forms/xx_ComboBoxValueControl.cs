#region Header

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using melrorio;
using melrorio.Components;

#endregion

namespace melrorio.Settings.Forms
{
    /// <summary>
    /// Edits a setting as a drop-down whose choices come from inrParameters: an explicit choices
    /// list, or else a datasource type (an enum or an xx_IComboBoxDataSource).
    /// </summary>
    public class xx_ComboBoxValueControl : xx_EditorValueControl
    {
        #region NoScrollComboBox class
        // The ComboBox will automatically change its value to match OnMouseWheel events, which is not the expected behavior.
        // E.g. If scrolling down over a different, empty (disabled) editor, the current value here could be changed.
        private class NoScrollComboBox : ComboBox
        {
            protected override void OnMouseWheel(MouseEventArgs e)
            {
                HandledMouseEventArgs handledMouseEventArgs = e as HandledMouseEventArgs;
                if (handledMouseEventArgs != null)
                {
                    // Prevent this event, as the value here should not be affected by the OnMouseWheel event
                    handledMouseEventArgs.Handled = true;
                }

                // Pass along the OnMouseWheel event to the base class
                base.OnMouseWheel(e);
            }
        }
        #endregion

        private xx_LookupControl m_lookupControl;
        private xx_DataTable m_choicesDT;
        private BindingSource m_choicesBS;
        private DataColumn m_idColumn;
        private DataColumn m_nameColumn;

        #region Constructor

        public xx_ComboBoxValueControl()
            : base()
        {
            SuspendLayout();

            // The id column holds the stored value and name holds the displayed text; they are
            // bound below as ValueMember and DisplayMember.
            m_choicesDT = new xx_DataTable();
            m_idColumn = m_choicesDT.Columns.Add("id");
            m_nameColumn = m_choicesDT.Columns.Add("name");

            m_choicesBS = new BindingSource();
            m_choicesBS.DataSource = new DataView(m_choicesDT);

            m_lookupControl = new xx_LookupControl();

            m_lookupControl.Dock = DockStyle.Fill;
            m_lookupControl.MinimumSize = new System.Drawing.Size(75, 0);

            m_lookupControl.DataSource = m_choicesBS;
            m_lookupControl.DisplayMember = m_nameColumn.ColumnName;
            m_lookupControl.ValueMember = m_idColumn.ColumnName;

            AddChildControl(m_lookupControl);

            ResumeLayout(false);
        }

        #endregion

        #region xx_EditorValueControl overrides

        public override object CurrentValue
        {
            get
            {
                object selectedValue = m_lookupControl.SelectedValue;
                // No selection, whether null or DBNull, is reported as an empty string.
                if (selectedValue != null && selectedValue != DBNull.Value)
                {
                    return m_lookupControl.SelectedValue;
                }
                return "";
            }
        }

        public override bool ReadOnly
        {
            get
            {
                return !m_lookupControl.Enabled;
            }
            set
            {
                m_lookupControl.Enabled = !value;
            }
        }

        public override void LoadValue(xx_Value value, string inrParameters)
        {
            base.LoadValue(value, inrParameters);

            string currentValue = value.As<string>(string.Empty);

            // The choice table is rebuilt only when parameters are given; otherwise the previous
            // choices and NullText stay as they were.
            if (!string.IsNullOrEmpty(inrParameters))
            {
                // nullText should always be set outside of the conditional below,
                // so the control is up-to-date if an option is changed in the editor.
                ParseNullText(inrParameters);

                // BeginLoadData suspends notifications and index upkeep during the bulk reload;
                // EndLoadData below restores them.
                m_choicesDT.BeginLoadData();
                m_choicesDT.Clear();

                // choices
                string choiceString = xx_ParserHelper.ParseOption(inrParameters, "choices");
                string dataSourceString = xx_ParserHelper.ParseOption(inrParameters, "datasource");

                // An explicit choices list wins, and the datasource is not read at all when
                // choices is present.
                if (!string.IsNullOrEmpty(choiceString))
                {
                    // 1: First, try to load any choices explicitly defined in choices
                    LoadChoiceStringArray(choiceString);
                }
                else if (!string.IsNullOrEmpty(dataSourceString))
                {
                    // 2: If no choices were explicitly defined, but a datasource exists that we recognize, load the
                    // datasource as a secondary option after explicitly defined choices.
                    xx_IComboBoxDataSource dataSource = null;
                    Type type = xx_ParserHelper.ParseType(dataSourceString);
                    if (type != null)
                    {
                        if (type.IsEnum)
                        {
                            bool? useUnderlyingValue = xx_DbConvert.ToNullableBool(xx_ParserHelper.ParseOption(inrParameters, "useUnderlyingValue"));

                            if (useUnderlyingValue == null)
                            {
                                // Try to infer behavior from current xx_Value if not explicitly defined in inrParameters
                                try
                                {
                                    object enumValue = Enum.Parse(type, currentValue, true);
                                    // E.g. a stored "2" that names a defined member gives the
                                    // member name from ToString, so the ids become underlying
                                    // numbers; a stored name compares equal and keeps enum ids.
                                    useUnderlyingValue = !string.Equals(currentValue, enumValue.ToString(), StringComparison.InvariantCultureIgnoreCase);
                                }
                                catch (Exception ex)
                                {
                                    xx_Debug.Fail("Unable to parse value '{0}' for enum type '{1}'", -1, ex, currentValue, type.FullName);
                                }
                            }

                            // When the flag stays null, including after a failed parse, underlying
                            // values are used.
                            LoadEnumChoices(type, useUnderlyingValue == null ? true : useUnderlyingValue.Value);
                        }
                        else if (type.GetInterface(typeof(xx_IComboBoxDataSource).FullName) != null)
                        {
                            dataSource = xx_Reflection.CreateInstance(type) as xx_IComboBoxDataSource;
                        }
                    }

                    if (dataSource != null)
                    {
                        LoadChoices(dataSource);
                    }
                }

                if (!string.IsNullOrEmpty(currentValue) && !HasChoiceId(currentValue))
                {
                    // 3: If the inr wasn't empty, and we weren't able to load a corresponding value from the choices/datasource parameters,
                    // load the current xx_Value into the ComboBox
                    m_choicesDT.LoadDataRow(new object[] { currentValue, currentValue + " (" + xx_Translate.Unknown + ")" }, true);
                }

                m_choicesDT.EndLoadData();
            }

            // Always select .NET null for an empty string, instead of leaving as is, so "Is Null?" is selected properly even when empty
            // string != null in the database. The actual SQL text sent to the engine will still be '' if the user doesn't change the selection.
            if (string.IsNullOrEmpty(currentValue) && !HasChoiceId(string.Empty))
            {
                m_lookupControl.SelectedValue = null;
            }
            else
            {
                m_lookupControl.SelectedValue = currentValue;
            }
        }
        #endregion

        #region Private Helpers

        private void LoadChoices(xx_IComboBoxDataSource comboBoxDataSource)
        {
            // Rows are read through a BindingSource carrying the datasource's Sort, so choices are
            // added in that order.
            xx_DataBindingHelper bindingHelper = new xx_DataBindingHelper(new BindingSource { DataSource = comboBoxDataSource.DataSource, Sort = comboBoxDataSource.Sort }, null);
            for (int i =  0; i < bindingHelper.Count; i++)
            {
                object id = bindingHelper.GetValue(i, comboBoxDataSource.ValueMember);
                object name = bindingHelper.GetValue(i, comboBoxDataSource.DisplayMember);

                m_choicesDT.LoadDataRow(new object[] { id, name }, true);    // Could potentially delay index calculation until after all rows are loaded
            }
        }

        private bool HasChoiceId(string id)
        {
            // The lookup is by the id column only; a matching display name does not count.
            DataRow[] row = m_choicesDT.SelectByValue(m_idColumn.ColumnName, id);
            return row != null && row.Length > 0;
        }

        private void ParseNullText(string inrParameters)
        {
            // Format: nullText='...'
            string nullText = xx_ParserHelper.ParseOption(inrParameters, "nullText");
            // An empty or absent nullText leaves the control's existing NullText in place.
            if (!string.IsNullOrEmpty(nullText))
            {
                m_lookupControl.NullText = nullText;
            }
        }

        private void LoadEnumChoices(Type type, bool useUnderlyingValue)
        {
            foreach (var enumValue in Enum.GetValues(type))
            {
                string name = Enum.GetName(type, enumValue);

                object id = enumValue;
                if (useUnderlyingValue)
                {
                    Type underlyingType = type.GetEnumUnderlyingType();
                    if (underlyingType != null)
                    {
                        // Ids become the underlying integral type so they match values stored as
                        // numbers rather than names.
                        id = Convert.ChangeType(enumValue, underlyingType);
                    }
                }

                m_choicesDT.LoadDataRow(new object[] { id, name }, true);
            }
        }

        private void LoadChoiceStringArray(string choiceString)
        {
            // Add new choices
            string[] choiceArray = xx_ParserHelper.ParseArray(choiceString, StringSplitOptions.RemoveEmptyEntries);
            
            foreach (string setting in choiceArray)
            {
                string id = null;
                string name = null;

                xx_ParserHelper.ParseSettingLine(setting.Trim(), out id, out name);

                // An entry with no parsed id uses its trimmed text as both id and name, e.g. " Red
                // " gives id and name "Red".
                if (string.IsNullOrEmpty(id))
                {
                    id = name = setting.Trim();
                }

                m_choicesDT.LoadDataRow(new object[] { id, name }, true);   // Could potentially delay index calculation until after all rows are loaded
            }
        }
        #endregion

        public override bool Matches(string search)
        {
            bool matches = base.Matches(search);
            if (!matches)
            {
                // Falls back to the displayed text, which is lowercased before the search string
                // is looked for in it.
                matches = m_lookupControl.Text.ToLower().Contains(search);
            }
            return matches;
        }
    }
}

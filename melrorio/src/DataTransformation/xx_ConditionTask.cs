/*
 * Holds two pieces used by data flows. The first is a property-grid editor that lets the user pick
 * a value from a drop-down list bound to a variable's table. The second is a branching task. It
 * copies the current record into a one-row DataTable, evaluates a DataTable.Select filter against
 * it, and continues with NextTask when the row matches or with NextFalseTask when it does not. A
 * filter that fails to evaluate also leads to NextFalseTask, after an optional parameter is set to
 * DBNull.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace melrorio.DataTransformation
{
    /// <summary>
    /// Drop-down editor for properties whose descriptor is an xx_VariableDescriptor. Its choices
    /// come from the variable's Table, DisplayMember and ValueMember.
    /// </summary>
    public class xx_ComboboxPropertyEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {

            // Any other descriptor type leaves the value as it was.
            xx_VariableDescriptor pd = context.PropertyDescriptor as xx_VariableDescriptor;

            if (pd != null)
            {
                // Without the editor service or a table, no list is shown and the value is
                // returned unchanged.
                IWindowsFormsEditorService svc = provider.GetService(typeof(IWindowsFormsEditorService))
                                                   as IWindowsFormsEditorService;

                if (svc != null && pd.Variable != null && pd.Variable.Table != null)
                {
                    ListBox list = new ListBox();
                    list.Width = 250;
                    list.DataSource = pd.Variable.Table;
                    
                    list.DisplayMember = pd.Variable.DisplayMember;
                    list.ValueMember = pd.Variable.ValueMember;
                    list.Sorted = true;

                    // The handler closes the drop-down on the first selection change. Tag carries
                    // the service so the handler can reach it.
                    list.SelectedValueChanged += new EventHandler(list_SelectedValueChanged);
                    list.Tag = svc;
                    // Blocks until the drop-down is closed, either by the handler or by the user.
                    svc.DropDownControl(list);

                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(list.SelectedItem);

                    // Reads the ValueMember property from the selected item, matching the name
                    // case-insensitively. If no property matches, the old value is kept.
                    foreach (PropertyDescriptor pdi in properties)
                    {
                        if (string.Equals(pdi.Name, list.ValueMember, StringComparison.InvariantCultureIgnoreCase))
                        {
                            value = pdi.GetValue(list.SelectedItem);
                            break;
                        }
                    }

                }

            }

            return value;
        }

        private void list_SelectedValueChanged(object sender, EventArgs e)
        {

            ListBox list = sender as ListBox;

            if (list != null)
            {


                IWindowsFormsEditorService svc = list.Tag as IWindowsFormsEditorService;
                if (svc != null)
                {
                    // Close the drop-down.
                    svc.CloseDropDown();
                }


            }
        }
    }
    /// <summary>
    /// Branching task. Matching records go to NextTask and non-matching ones to NextFalseTask.
    /// </summary>
    public class xx_ConditionTask : xx_Task
    {
        #region Members
        private string m_condition;
        private string m_objectName;
        private string m_paramName;
        /// <summary>
        /// Successor used when the filter selects no row or cannot be evaluated.
        /// </summary>
        private xx_Task m_nextFalseTask;

        #endregion Members
        #region Constructors
        public xx_ConditionTask (string condition, string name, xx_Flow flow) : this (condition, null, name, flow, null)
        {
        }


        public xx_ConditionTask(string condition, string name, xx_Flow flow, string paramName)
            : this(condition, null, name, flow, paramName)
        {
        }


        public xx_ConditionTask(string condition, string objectName, string name, xx_Flow flow)
            : this(condition, objectName, name, flow, null)
        {

        }

        /// <summary>
        /// All shorter constructors end here. objectName and paramName default to null, and the
        /// task kind is recorded as Procedure.
        /// </summary>
        public xx_ConditionTask(string condition, string objectName, string name, xx_Flow flow, string paramName)
            : base(name,flow,xx_Tasks.Procedure)
        {
            m_condition = condition;
            m_objectName = objectName;
            m_paramName = paramName;
        }
        #endregion Constructors
        #region Properties
        public xx_Task NextFalseTask
        {
            get
            {
                return m_nextFalseTask;
            }
            set
            {
                m_nextFalseTask = value;
            }
        }
        #endregion Properties
        #region Methods
        public override void Execute(xx_NameValueCollection data)
        {
            // Builds a one-row table with a column per key whose value is neither null nor DBNull.
            // Each column is typed by the value's runtime type, so keys with missing values have
            // no column at all.
            DataTable myTable = new DataTable();
            DataRow myRow = myTable.NewRow();

            foreach (string colName in data.Keys)
            {
                if (data[colName] != null && data[colName] != DBNull.Value)
                {
                    DataColumn dc = new DataColumn(colName, data[colName].GetType());
                    if (dc != null)
                    {
                        myTable.Columns.Add(dc);
                        // A value whose text is empty is stored as DBNull, so such a field counts
                        // as null in the filter.
                        if (data[colName].ToString() == "")
                        {
                            myRow[colName] = DBNull.Value;
                        }
                        else
                        {
                            myRow[colName] = data[colName];
                        }
                    }
                }
            }
            myTable.Rows.Add(myRow);

            if (m_condition != null)
            {
                DataRow[] workRows = null;
                try
                {
                    if (m_objectName != null)
                    {
                        // With an object name, the condition acts as a prefix and the record's
                        // value for that key is appended as a quoted string literal, with single
                        // quotes doubled. Example: condition "Code = " and value O'Neil become
                        // "Code = 'O''Neil'".
                        workRows = myTable.Select(this.m_condition + "'" + System.Convert.ToString(data[m_objectName]).Replace("'", "''") + "'");
                    }
                    else
                    {
                        workRows = myTable.Select(this.m_condition);
                    }
                }
                catch (Exception)
                {
                    // Any evaluation error, such as a reference to a column that was not created,
                    // stores DBNull under paramName when it is set. It then runs the false branch
                    // once; workRows stays null, so the branch below does not run again.
                    if (m_paramName != null)
                    {
                        data.Add(m_paramName, DBNull.Value);
                    }
                    if (NextFalseTask != null)
                    {
                        NextFalseTask.Execute(data);
                    }
                }

                // When m_condition is null, neither successor runs and the flow ends here.
                if (workRows != null)
                {
                    if (workRows.Length != 0)
                    {
                        if (this.NextTask != null)
                        {
                            NextTask.Execute(data);
                        }
                    }
                    else
                    {
                        if (this.NextFalseTask != null)
                        {
                            NextFalseTask.Execute(data);
                        }
                    }
                }
            }
        }
        #endregion Methods
       
    }
}

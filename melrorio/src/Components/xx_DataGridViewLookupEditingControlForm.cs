/*
 * A drop-down list form for the lookup editing control, holding a reference back to that control.
 * A click on any cell of its inner grid copies the list's current value into the editing control
 * and asks the owning grid to end the edit with parsing, commit and current-cell-change contexts,
 * which commits the chosen value.
 */
using System;
using System.Windows.Forms;


namespace melrorio.Components
{
    public class xx_DataGridViewLookupEditingControlForm : xx_LookupControlDropDownList
    {
        private xx_DataGridViewLookupEditingControl m_editingControl;

        public xx_DataGridViewLookupEditingControlForm(xx_DataGridViewLookupEditingControl editingControl)
        {
            if (editingControl == null)
            {
                throw new ArgumentNullException("Editing control cannot be null");
            }
            m_editingControl = editingControl;
            // The click handler is attached once, at construction, to the grid that comes from the
            // drop-down list base.
            this.Grid.CellClick += new DataGridViewCellEventHandler(m_grid_CellClick);
        }

        void m_grid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The click is ignored when the editing control is not hosted in a grid.
            if (m_editingControl != null && m_editingControl.EditingControlDataGridView != null)
            {
                m_editingControl.EditingControlFormattedValue = this.EditingControlFormattedValue;
                m_editingControl.EditingControlDataGridView.EndEdit(DataGridViewDataErrorContexts.Parsing
                    | DataGridViewDataErrorContexts.Commit
                    | DataGridViewDataErrorContexts.CurrentCellChange);


            }
        }


    }
}

using System;
using System.Windows.Forms;

namespace melrorio.Components
{
    /// <summary>
    /// Zelle lässt Directory wählen und zeigt es an. Editier- und lesbar, Textbox
    /// </summary>
    class xx_DataGridViewFileCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public xx_DataGridViewFileCell()
            : base()
        {
        }

        /// <summary>
        /// Value der Zelle von Steuerelement übernehmen, Kontrolle wird dem Datagridview unterstellt
        /// </summary>
        private void DataGridView_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            this.Value = e.Control.Text;
        }

        /// <summary>
        /// Value der Zelle von DataGridView übernehmen. Textbox einrichten.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base sets up the control first; the text set below then replaces its value.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // EditType makes the grid host this control type; any other control gives null here.
            xx_DataGridViewFileSelectEditingControl Selector = this.DataGridView.EditingControl as xx_DataGridViewFileSelectEditingControl;
            Selector.BorderStyle = BorderStyle.None;

            // DBNull from a data source shows as empty text; any other value must be a string, or
            // the cast throws.
            if( Value != DBNull.Value )
            {
                // The text is written to the child control at position 1, so this depends on the
                // order of the selector's child controls.
                Selector.Controls[1].Text = (string)Value;
            }
            else
            {
                Selector.Controls[1].Text = "";
            }
        }

        /// <summary>
        /// Bearbeitungsklasse für Zelle
        /// </summary>
        public override Type EditType { get { return typeof(xx_DataGridViewFileSelectEditingControl); } }

        /// <summary>
        /// Wert des Steuerelements
        /// </summary>
        public override Type ValueType { get { return typeof(string); } }

        /// <summary>
        /// Neue, leere Werte bekommen hier einen leeren String
        /// </summary>
        public override object DefaultNewRowValue { get { return ""; } }


    }
}

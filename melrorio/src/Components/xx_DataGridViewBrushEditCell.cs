using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace melrorio.Components
{
    /// <summary>
    ///  Cell for use in DataGridView to showing and changing a Brush setting.
    /// </summary>
    /// <remarks>
    ///  The actual Brush editing will be executed by DataGridView_CurrentCellDirty and DataGridView_CellValueChanged event handlers.
    /// </remarks>
    public class xx_DataGridViewBrushEditCell : DataGridViewCell
    {
        public xx_DataGridViewBrushEditCell()
            : base()
        {
        }

        /// <summary>
        /// Left empty because EditType is null, so there is no editing control to set up; editing
        /// is done by the grid's event handlers.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
        }
        /// <summary>
        /// The type of editing control that the cell uses
        /// </summary>
        public override Type EditType { get { return null; } }

        /// <summary>
        /// The underlying value type of the cell
        /// </summary>
        public override Type ValueType { get { return typeof(string); } }
        /// <summary>
        /// The value that a cell contains when a user enters a new row
        /// </summary>
        public override object DefaultNewRowValue { get { return null; } }

        /// <summary>
        /// Paint the cell.
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="clipBounds"></param>
        /// <param name="cellBounds"></param>
        /// <param name="rowIndex"></param>
        /// <param name="cellState"></param>
        /// <param name="value"></param>
        /// <param name="formattedValue"></param>
        /// <param name="errorText"></param>
        /// <param name="cellStyle"></param>
        /// <param name="advancedBorderStyle"></param>
        /// <param name="paintParts"></param>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Runs first, so the fills below paint over whatever the base draws, and the border is
            // redrawn at the end.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            Brush paintBrush = null;
            Pen paintPen = null;
            // Any value that is not a string, including null and DBNull, leaves brush and pen
            // unset and falls back to the white and black defaults.
            string brushXml = value as string;

            if (brushXml != null)
            {
                // A new dialog object is created on every paint and only used to turn the XML into
                // a Brush and Pen.
                xx_InteropWrapper wrap = new xx_InteropWrapper(false);
                object brushEditDialog = wrap.CreateBrushEditDialog();
                if (brushEditDialog != null)
                {
                    Type brushDialogType = brushEditDialog.GetType();
                    if (brushDialogType != null)
                    {
                        // Members are found by name, so each one that is not found is skipped and
                        // its default is used instead.
                        MethodInfo FromXml = brushDialogType.GetMethod("FromXml");
                        PropertyInfo BrushProp = brushDialogType.GetProperty("Brush");
                        PropertyInfo PenProp = brushDialogType.GetProperty("Pen");
                        if (FromXml != null)
                        {
                            // Must run before Brush and Pen are read, as both are read after the
                            // XML is loaded.
                            FromXml.Invoke(brushEditDialog, new object[] { brushXml });
                        }
                        if (BrushProp != null)
                        {
                            paintBrush = BrushProp.GetValue(brushEditDialog, null) as Brush;
                        }
                        if (PenProp != null)
                        {
                            paintPen = PenProp.GetValue(brushEditDialog, null) as Pen;
                        }
                    }
                }
            }
            // if not defined set brush to white!
            if (paintBrush == null)
            {
                paintBrush = Brushes.White;
            }
            if (paintPen == null)
            {
                // A zero-width pen means no outline: the width check below skips drawing it.
                paintPen = new Pen(Color.Black, 0.0f);
            }
            // first rectangle fill with background-color of option-settings-grid
            if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {   // selected row by the user
                // The background goes down first so transparent parts of the brush show the
                // selection or cell color.
                graphics.FillRectangle(
                    new SolidBrush(cellStyle.SelectionBackColor),
                    cellBounds
                );
            }
            else
            {
                graphics.FillRectangle(
                    new SolidBrush(this.Style.BackColor),
                    cellBounds
                );
            }

            // now that Color on brush again
            graphics.FillRectangle(paintBrush, cellBounds);
            if (paintPen.Width > 0.0f)
            {
                // DrawRectangle covers Width+1 pixels, so shrinking by 2 keeps the outline inside
                // the cell: a 100x20 cell gets an outline 99 pixels wide, leaving the last column
                // for the grid line.
                graphics.DrawRectangle(paintPen, cellBounds.X, cellBounds.Y, cellBounds.Width - 2, cellBounds.Height - 2);
            }
            // Drawn last so the border stays on top of both fills.
            PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
        }

    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace melrorio.Components
{
    /// <summary>
    /// Represents a cell for an images in a DataGridViewImageColumn grid column.
    /// In edit mode the user could select an image via dialogbox.
    /// </summary>
    public class xx_DataGridViewImageCell
        : DataGridViewImageCell, IDataGridViewEditingCell
    {
        bool m_editingCellValueChanged;

        /// <summary>
        /// Creates a new instance of the xx_DataGridViewImageCell class.
        /// </summary>
        public xx_DataGridViewImageCell()
        {
            m_editingCellValueChanged = false;
        }

        /// <summary>
        /// Allow to select an image from available and store it to image byte array.
        /// </summary>
        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnDoubleClick(e);

            xx_DataGridView grid = DataGridView as xx_DataGridView;
            // The last row is excluded. When AllowUserToAddRows is on, that row is the new-row
            // placeholder. BeginEdit is evaluated last, so edit mode starts only after every other
            // check passes.
            if (grid != null && e.RowIndex >= 0 && e.RowIndex < this.DataGridView.RowCount - 1 
                && e.ColumnIndex == this.OwningColumn.Index && grid.BeginEdit(true))
            {
                OpenFileDialog imageDialog = new OpenFileDialog();
                // The dialog opens in the folder of the running executable.
                imageDialog.InitialDirectory = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                // Filter entries are description|pattern pairs. {0} is the lowercased File label
                // and {1} is the AllFiles label.
                imageDialog.Filter = String.Format("Png-{0}|*.png|Bmp-{0}|*.bmp|Jpeg-{0}|*.jpg|{1}|*.*", 
                    xx_Translate.File.ToLower(), xx_Translate.AllFiles);

                if (imageDialog.ShowDialog() == DialogResult.OK)
                {
                    // The file bytes are written through the binding by property name. The cell is
                    // then invalidated so it repaints with the new image.
                    grid.BindingHelper.SetValue(e.RowIndex, 
                        this.OwningColumn.DataPropertyName, File.ReadAllBytes(imageDialog.FileName));
                    grid.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
                // Runs whether or not the dialog was cancelled, so the edit started by BeginEdit
                // is always ended.
                grid.EndEdit();
            }
        }

        /// <summary>
        /// Paint the column image representation.
        /// </summary>
        protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The base paint is not called, so the whole background is filled here first. The
            // selection colour is used when the cell is selected.
            using (SolidBrush bkgrBrush = new SolidBrush((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected 
                ? cellStyle.SelectionBackColor : cellStyle.BackColor))
            {
                graphics.FillRectangle(bkgrBrush, cellBounds);
            }

            // Any value that is not a byte array, such as DBNull after a delete, reaches ToImage
            // as null. The image is disposed once painting ends.
            using (Image image = xx_Convert.ToImage(value as byte[]))
            {
                // Image has normal size
                if (image != null && image.Width > 0 && image.Height > 0 && cellBounds.Width > 0 && cellBounds.Height > 0)
                {
                    // The smaller of the two ratios is used, so the image fits both dimensions and
                    // keeps its aspect ratio. Example: a 100x50 cell and a 200x200 image give
                    // ratios 0.5 and 0.25. The image is drawn 50x50 at offset (25, 0).
                    float ratioW = cellBounds.Width / (float)image.Width;
                    float ratioH = cellBounds.Height / (float)image.Height;
                    if (ratioW > 0 && ratioH > 0)
                    {
                        //calculate the size of the image
                        float x = cellBounds.X;
                        float y = cellBounds.Y;
                        float imgWidth = (float)image.Width;
                        float imgHeight = (float)image.Height;

                        float ratio = ratioW;
                        if (ratioW > ratioH)
                        {
                            ratio = ratioH;
                        }
                        imgWidth = imgWidth * ratio;
                        imgHeight = imgHeight * ratio;

                        //center the image horizontally and vertically in the cell
                        x = x + ((cellBounds.Width - imgWidth) / 2);
                        y = y + ((cellBounds.Height - imgHeight) / 2);

                        graphics.DrawImage(image, x, y, imgWidth, imgHeight);
                    }
                }
                // Image doesn't exists put a "No image" label in the center of the cell.
                // Image is lost or image overall size is too small.
                else if ((elementState & DataGridViewElementStates.Selected) != DataGridViewElementStates.Selected)
                {
                    using (SolidBrush fleBrush = new SolidBrush(cellStyle.ForeColor))
                    {
                        StringFormat format = new StringFormat();
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        format.Trimming = StringTrimming.EllipsisCharacter;
                        graphics.DrawString("No image", cellStyle.Font, fleBrush, cellBounds, format);
                    }
                }
                // The border is drawn after the content so the image cannot cover it.
                PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            if ((elementState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                // A translucent overlay (alpha 200 of 255) dims the image, then the edit hint is
                // drawn on top. For this reason "No image" is skipped for selected cells.
                using (SolidBrush bkgrBrush = new SolidBrush(Color.FromArgb(200, cellStyle.SelectionBackColor)))
                {
                    graphics.FillRectangle(bkgrBrush, cellBounds);
                }

                using (SolidBrush fleBrush = new SolidBrush(cellStyle.SelectionForeColor))
                {
                    StringFormat format = new StringFormat();
                    format.Alignment = StringAlignment.Center;
                    format.LineAlignment = StringAlignment.Center;
                    format.Trimming = StringTrimming.EllipsisCharacter;
                    graphics.DrawString(xx_Translate.DoubleClickToEditTheImage, cellStyle.Font, fleBrush, cellBounds, format);
                }
            }
        }

        /// <summary>
        /// Delete image by the delete key
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e, int rowIndex)
        {
            xx_DataGridView grid = DataGridView as xx_DataGridView;
            if (grid != null)
            {
                if (rowIndex >= 0 && rowIndex <= grid.RowCount 
                    && e.Modifiers == Keys.None && e.KeyCode == Keys.Delete)
                {
                    // The confirmation runs first. BeginEdit is called only after a Yes.
                    if (MessageBox.Show(xx_Translate.AreYouSureYouWantToDeleteThisImage,
                                xx_GlobalInfo.ActiveInstance.ApplicationName,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                                && grid.BeginEdit(true))
                    {
                        // DBNull is written to the bound property to clear the image.
                        grid.BindingHelper.SetValue(rowIndex, this.OwningColumn.DataPropertyName, DBNull.Value);
                        grid.InvalidateCell(this.OwningColumn.Index, rowIndex);
                        grid.EndEdit();
                    }
                    // Marked handled even after a No, so the Delete key is always consumed here
                    // before reaching the base handler.
                    e.Handled = true;
                }
            }
            base.OnKeyDown(e, rowIndex);
        }

        protected override void OnKeyPress(KeyPressEventArgs e, int rowIndex)
        {
            base.OnKeyPress(e, rowIndex);
        }

        protected override object GetClipboardContent(int rowIndex, bool firstCell, bool lastCell, bool inFirstRow, bool inLastRow, string format)
        {
            return base.GetClipboardContent(rowIndex, firstCell, lastCell, inFirstRow, inLastRow, format);
        }

        // Implement IDataGridViewEditingCell
        /// <summary>
        /// Gets the formatted value of the cell.
        /// </summary>
        public object EditingCellFormattedValue { get { return this.Value; } set { } }

        /// <summary>
        /// Gets or sets a value that indicates that the value of the cell has changed since the cell entered edit mode.
        /// </summary>
        public bool EditingCellValueChanged { get { return m_editingCellValueChanged; } set { m_editingCellValueChanged = value; } }

        /// <summary>
        /// Gets the formatted value.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public object GetEditingCellFormattedValue(DataGridViewDataErrorContexts context) { return this.Value; }

        public void PrepareEditingCellForEdit(bool selectAll) { }
    }

    /// <summary>
    /// Represents the DataGridViewImageColumn that displayies a class
    /// that override OnDoubleClick method to allow to select an image
    /// from available images and store the image to column.
    /// </summary>
    public class xx_DataGridViewImageColumn 
        : DataGridViewImageColumn
    {
        /// <summary>
        /// Creates a new instance of the xx_DataGridViewImageColumn 
        /// </summary>
        public xx_DataGridViewImageColumn()
        {
            // Every new cell in this column is created from this template, so it gets the dialog
            // and delete behaviour.
            this.CellTemplate = new xx_DataGridViewImageCell();
        }
    }
}

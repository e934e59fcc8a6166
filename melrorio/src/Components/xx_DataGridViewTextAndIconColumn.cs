/*
 * A text column that draws an icon in the right-hand IconWidth pixels of each data cell. The row
 * under the pointer shows the highlight icon, and IconClicked is raised when a click lands inside
 * that strip. When the column is attached to a grid, it subscribes to the grid's mouse and paint
 * events. The mouse handlers shift the cell-relative pointer position into grid coordinates to
 * test it against the icon rectangle. m_highLightedRow records the highlighted row, so only the
 * affected cells are invalidated and repainted. Two virtual hooks let subclasses decide on
 * clicking and highlighting; by default both are refused on read-only cells.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System;

namespace melrorio.Components
{
    /// <summary>
    /// Idea got from http://curah.microsoft.com/connectforums/en-US/ViewFB/343415/add-an-image-button-to-datagridview-column-fields
    /// Mofidied to run in current context, displays an icon button at the end of a textfield.
    /// </summary>
    public class xx_DataGridViewTextAndIconColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Width in pixels of the icon strip at the right edge of the cell. The constructor sets it
        /// to 20.
        /// </summary>
        private int m_iconWidth;
        /// <summary>
        /// Row whose cell currently shows the highlight icon, or -1 for none.
        /// </summary>
        private int m_highLightedRow;
        private System.Drawing.Image m_icon;
        private System.Drawing.Image m_highLightIcon;

        public System.Drawing.Image Icon
        {
            get { return m_icon; }
            set
            {
                m_icon = value;
            }
        }

        public System.Drawing.Image HighLightIcon
        {
            get { return m_highLightIcon; }
            set
            {
                m_highLightIcon = value;
            }
        }

        [DefaultValue(20)]
        public int IconWidth
        {
            get { return m_iconWidth; }
            set
            {
                m_iconWidth = value;
            }
        }

        private bool HasIcons { get { return (m_icon != null || m_highLightIcon != null); } }

        public xx_DataGridViewTextAndIconColumn()
        {
            m_iconWidth = 20;

            m_highLightedRow = -1;
        }

        /// <summary>
        /// Copies the icon settings; the highlighted row is not copied.
        /// </summary>
        public override object Clone()
        {
            xx_DataGridViewTextAndIconColumn column = (xx_DataGridViewTextAndIconColumn)base.Clone();
            column.m_iconWidth = m_iconWidth;
            column.m_icon = m_icon;
            column.m_highLightIcon = m_highLightIcon;
            return column;
        }

        /// <summary>
        /// Excludes the header row (-1) and, when AllowUserToAddRows is on, the new-row placeholder
        /// at the end. For example, with RowCount 5 and adding allowed, only rows 0 to 3 are valid.
        /// </summary>
        public bool IsValidCell(int columnIndex, int rowIndex)
        {
            if (columnIndex == this.Index && rowIndex != -1 && this.DataGridView != null && !this.DataGridView.IsDisposed)
            {
                return rowIndex < (this.DataGridView.AllowUserToAddRows ? this.DataGridView.RowCount - 1 : this.DataGridView.RowCount);
            }
            return false;
        }

        /// <summary>
        /// Takes the strip at the right of the cell's display rectangle. For example, a cell at
        /// X=100 with width 80 and IconWidth 20 gives X=160 and width 20. Invalid cells get a
        /// default rectangle.
        /// </summary>
        public xx_GeRectangle GetIconRectangle(int rowIndex)
        {
            xx_GeRectangle reticonrect = new xx_GeRectangle();
            if (IsValidCell(this.Index, rowIndex))
            {
                reticonrect = new xx_GeRectangle(this.DataGridView.GetCellDisplayRectangle(this.Index, rowIndex, false));
                reticonrect.Point.X += (reticonrect.Width - this.IconWidth);
                reticonrect.Width = this.IconWidth;
            }
            return reticonrect;
        }

        /// <summary>
        /// Clears the highlight and repaints both the previously highlighted cell and the cell
        /// being left.
        /// </summary>
        private void OnCellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (IsValidCell(e.ColumnIndex, e.RowIndex))
            {
                int oldHighLightRow = m_highLightedRow;
                m_highLightedRow = -1;
                if (oldHighLightRow != -1)
                {
                    this.DataGridView.InvalidateCell(e.ColumnIndex, oldHighLightRow);
                }
                this.DataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
            }
        }

        protected override void OnDataGridViewChanged()
        {
            // Removing the handlers before adding them keeps each one subscribed once, even if
            // this runs again for the same grid.
            if (this.DataGridView != null)
            {
                this.DataGridView.CellMouseMove -= new DataGridViewCellMouseEventHandler(OnCellMouseMove);
                this.DataGridView.CellMouseLeave -= new DataGridViewCellEventHandler(OnCellMouseLeave);
                this.DataGridView.CellMouseClick -= new DataGridViewCellMouseEventHandler(OnCellMouseClick);
                this.DataGridView.CellPainting -= new DataGridViewCellPaintingEventHandler(OnCellPainting);
            }

            base.OnDataGridViewChanged();

            if (this.DataGridView != null)
            {
                this.DataGridView.CellMouseMove += new DataGridViewCellMouseEventHandler(OnCellMouseMove);
                this.DataGridView.CellMouseLeave += new DataGridViewCellEventHandler(OnCellMouseLeave);
                this.DataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(OnCellMouseClick);
                this.DataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(OnCellPainting);
            }
        }

        #region Event handling ==================================================

        public event DataGridViewCellMouseEventHandler IconClicked;

        /// <summary>
        /// e.Location is relative to the cell, so the cell's display origin is added before testing
        /// the icon rectangle. For example, a cell at (100,40) clicked at (65,10) gives (165,50),
        /// which is inside an icon strip starting at X=160.
        /// </summary>
        private void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (HasIcons && IsValidCell(e.ColumnIndex, e.RowIndex))
            {
                xx_GeRectangle iconRect = GetIconRectangle(e.RowIndex);
                xx_GeRectangle cellDispRect = new xx_GeRectangle(this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false));
                xx_GeVector3d disploffset = new xx_GeVector3d(new xx_GePoint3d(), cellDispRect.Point);
                xx_GePoint3d mousePoint = new xx_GePoint3d(e.Location);
                mousePoint = disploffset + mousePoint;
                if (CanClickIcon(e) && iconRect.IsOn(mousePoint))
                {
                    OnIconClicked(e);
                }
            }
        }

        private void OnCellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (this.DataGridView == null || !IsValidCell(e.ColumnIndex, e.RowIndex)) return;
            xx_GeRectangle iconRect = GetIconRectangle(e.RowIndex);
            xx_GeRectangle cellDispRect = new xx_GeRectangle(this.DataGridView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false));
            xx_GeVector3d disploffset = new xx_GeVector3d(new xx_GePoint3d(), cellDispRect.Point);
            xx_GePoint3d mousePoint = new xx_GePoint3d(e.Location);
            mousePoint = disploffset + mousePoint;

            // When the highlight moves to another row, both the old and the new cell are
            // invalidated. When the pointer leaves the icon area, the highlight is cleared. In
            // both cases the cells repaint through OnCellPainting.
            if (CanHighLightIcon(e, iconRect, mousePoint))
            {
                if (m_highLightedRow != e.RowIndex)
                {
                    int oldHighLightRow = m_highLightedRow;
                    m_highLightedRow = e.RowIndex;
                    if (IsValidCell(e.ColumnIndex, oldHighLightRow))
                    {
                        this.DataGridView.InvalidateCell(e.ColumnIndex, oldHighLightRow);
                    }
                    this.DataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
            else
            {
                if (m_highLightedRow != -1)
                {
                    int oldHighLightRow = m_highLightedRow;
                    m_highLightedRow = -1;
                    if (IsValidCell(e.ColumnIndex, oldHighLightRow))
                    {
                        this.DataGridView.InvalidateCell(e.ColumnIndex, oldHighLightRow);
                    }
                    this.DataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
        }

        protected virtual bool CanClickIcon(DataGridViewCellMouseEventArgs e)
        {
            return (!this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly);
        }

        protected virtual bool CanHighLightIcon(DataGridViewCellMouseEventArgs e, xx_GeRectangle iconRect, xx_GePoint3d mousePoint)
        {
            return (!(this.DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly) && iconRect.IsOn(mousePoint));
        }

        protected virtual void OnIconClicked(DataGridViewCellMouseEventArgs e)
        {
            if (IconClicked != null)
                IconClicked(this, e);
        }

        /// <summary>
        /// Paints the background, then the icon centred in the icon strip, then the cell content.
        /// Setting Handled stops the grid's default painting. The highlighted row uses only
        /// m_highLightIcon, with no fallback to m_icon. If the chosen image is null, no image is
        /// assigned.
        /// </summary>
        private void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (IsValidCell(e.ColumnIndex, e.RowIndex))
            {
                // Paint Cell Background
                e.PaintBackground(e.ClipBounds, true);

                // Paint Icon image
                xx_GeRectangle iconRect = GetIconRectangle(e.RowIndex);
                xx_GiImage img = new xx_GiImage();
                img.Alignment = System.Drawing.ContentAlignment.MiddleCenter;
                img.Location = iconRect.GetCenter();
                if (m_highLightedRow == e.RowIndex)
                {
                    if (m_highLightIcon != null)
                    {
                        img.Image = m_highLightIcon;
                    }
                }
                else
                {
                    if (m_icon != null)
                    {
                        img.Image = m_icon;
                    }
                }
                xx_GraphicsWrapper gc = new xx_GraphicsWrapper(e.Graphics);
                img.Draw(gc);

                e.PaintContent(e.ClipBounds);
                e.Handled = true;                
            }
        }

        #endregion
    }
}

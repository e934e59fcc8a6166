/*
 * Grid cell that shows and edits a numeric rating, using one xx_RatingControl per cell instance as
 * both renderer and hit tester. Paint sizes the control to the cell, copies the stored value into
 * it, draws it into a bitmap and copies that bitmap onto the grid. Mouse moves set the control's
 * highlight, and clicks or number keys store a new value through SetValue. Mouse changes are
 * followed by an invalidate so that Paint shows the result. Mouse edits are allowed only when the
 * owning column is an enabled xx_RatingColumn.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace melrorio.Components
{
    public class xx_DataGridViewRatingCell : DataGridViewCell
    {
        private xx_RatingControl m_rating;

        public xx_DataGridViewRatingCell()
            : base()
        {
            // Created once per cell; Paint resizes it to the cell bounds before each draw, which
            // keeps HitTest aligned with the cell-relative mouse location.
            m_rating = new xx_RatingControl();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Released only when disposing; the field is then nulled, which OnKeyUp checks
                // before use.
                m_rating.Dispose();
                m_rating = null;
            }
        }

        #region Events
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            Bitmap bm = new Bitmap(cellBounds.Width, cellBounds.Height);
            Graphics g = Graphics.FromImage(bm);
            m_rating.BackColor = cellStyle.BackColor;
            if ((cellState & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
            {
                m_rating.BackColor = cellStyle.SelectionBackColor;
            }
            // GetValue reads this row's stored rating; Convert.ToInt16 turns a null value into 0.
            m_rating.Value = Convert.ToInt16(GetValue(rowIndex));
            m_rating.Width = cellBounds.Width;
            m_rating.Height = cellBounds.Height;
            Rectangle clip = new Rectangle(0, 0, cellBounds.Width, cellBounds.Height);
            m_rating.DrawToBitmap(bm, new Rectangle(0, 0, cellBounds.Width, cellBounds.Height));
            // The border is drawn onto the bitmap with bitmap-relative bounds, so it ends up at
            // the cell edge once the bitmap is placed at cellBounds.
            PaintBorder(g, clip, clip, cellStyle, advancedBorderStyle);

            // The grid's clip is saved and restored so that limiting drawing to clipBounds does
            // not affect later painting.
            RectangleF save = graphics.ClipBounds;
            graphics.SetClip(clipBounds);

            graphics.DrawImageUnscaled(bm, cellBounds.X, cellBounds.Y);

            graphics.SetClip(save);
            g.Dispose();
            bm.Dispose();
            bm = null;
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            base.OnMouseLeave(rowIndex);
            if (DataGridView != null)
            {
                // Clearing the highlight and invalidating the cell removes the hover feedback once
                // the pointer leaves.
                m_rating.HighligtedValue = 0;
                DataGridView.InvalidateCell(ColumnIndex, rowIndex);
            }
        }
        protected override void OnMouseMove(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (DataGridView != null)
            {
                DataGridViewCell cell = DataGridView.CurrentCell;
                xx_RatingColumn col = DataGridView.Columns[e.ColumnIndex] as xx_RatingColumn;
                // Editing needs an enabled xx_RatingColumn and a grid current cell that is not
                // read-only; ReadOnly is read from the grid's CurrentCell, not from this cell.
                if (col != null && cell != null && col.Enable && !cell.ReadOnly)
                {
                    xx_RatingControlHitTestInfo hti = m_rating.HitTest(e.Location);
                    m_rating.HighligtedValue = hti.Value;
                    DataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
        }
        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (DataGridView != null)
            {
                DataGridViewCell cell = DataGridView.CurrentCell;
                xx_RatingColumn col = DataGridView.Columns[e.ColumnIndex] as xx_RatingColumn;
                if (col != null && cell != null && col.Enable && !cell.ReadOnly)
                {
                    xx_RatingControlHitTestInfo hti = m_rating.HitTest(e.Location);
                    // The value HitTest finds under the click point becomes the stored rating.
                    SetValue(e.RowIndex, hti.Value);
                    DataGridView.InvalidateCell(e.ColumnIndex, e.RowIndex);
                }
            }
        }

        protected override void OnKeyUp(KeyEventArgs e, int rowIndex)
        {
            base.OnKeyUp(e, rowIndex);
            if (m_rating != null && !e.Alt && !e.Control)
            {
                // Key codes map to ratings 1..MaxRating. 'a' is 97, the code of Keys.NumPad1, so
                // with MaxRating 5, NumPad3 (99) gives 99-97+1 = 3.
                if (e.KeyValue >= 'a' && e.KeyValue <= 'a' + m_rating.MaxRating - 1)
                {
                    SetValue(rowIndex, e.KeyValue - 'a' + 1);
                }
                else if (e.KeyValue >= '1' && e.KeyValue <= '1' + m_rating.MaxRating - 1)
                {
                    // Top-row digits use the same offset: '3' (51) gives 51-49+1 = 3. Keys above
                    // MaxRating, or keys pressed with Alt or Ctrl held, change nothing.
                    SetValue(rowIndex, e.KeyValue - '1' + 1);
                }
            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // Defaults to 1 for the grid's last row, where the base lookup is skipped. For
            // example, with Rows.Count 4, rowIndex 3 returns 1 while rows 0 to 2 use the base
            // result.
            object obj = 1;

            // Workaround if new row is drawn The GetValue methode failed.
            if (rowIndex < DataGridView.Rows.Count - 1)
                obj = base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);

            return obj;
        }
        #endregion
        /// <summary>
        /// Exposes the cell's control so that xx_RatingColumn can size itself from the template's
        /// preferred size.
        /// </summary>
        internal xx_RatingControl Rating
        {
            get { return m_rating; }
        }
    }
}

/*
 * Lets text cells in the grid hold and show tab characters. While an editor that accepts tabs is
 * open, the Tab key goes to that editor. Cells in the third column (index 2) are drawn by hand,
 * with tab stops measured from their own text. Every other column, header cells and null values
 * are painted the normal base way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using melrorio.Components;

namespace melrorio
{
    internal class TranslatingDataGridView : xx_DataGridView
    {
        /// <summary>
        /// Returning false tells the grid it did not handle the key, so Tab reaches the editing
        /// text box and is inserted as text instead of moving the current cell. Any other key, or
        /// Tab with no tab-accepting text editor open, goes through the normal grid handling.
        /// </summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            DataGridViewTextBoxEditingControl textBoxEditingControl = EditingControl as DataGridViewTextBoxEditingControl;
            if (textBoxEditingControl != null && textBoxEditingControl.AcceptsTab && e.KeyCode == Keys.Tab)
            {
                return false;
            }

            return base.ProcessDataGridViewKey(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            DataGridViewTextBoxCell cell = null;

            // Header cells arrive with index -1, so this bounds check keeps the indexer from
            // throwing and leaves cell null for them.
            if (e.RowIndex >= 0 && e.RowIndex < this.Rows.Count && e.ColumnIndex >= 0 && e.ColumnIndex < this.Columns.Count)
            {
                cell = this[e.ColumnIndex, e.RowIndex] as DataGridViewTextBoxCell;
            }

            if (e.Value != null && cell != null && e.ColumnIndex == 2)
            {
                // The base paints every part except the content foreground, so the text can be
                // drawn below with custom tab stops.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);

                StringFormat stringFormat = new StringFormat();
                // Maps the cell style alignment onto the two StringFormat axes; NotSet matches no
                // case and keeps the defaults, Near for both.
                switch (e.CellStyle.Alignment)
                {
                    case DataGridViewContentAlignment.TopLeft:
                        stringFormat.LineAlignment = StringAlignment.Near;
                        stringFormat.Alignment = StringAlignment.Near;
                        break;

                    case DataGridViewContentAlignment.TopCenter:
                        stringFormat.LineAlignment = StringAlignment.Near;
                        stringFormat.Alignment = StringAlignment.Center;
                        break;

                    case DataGridViewContentAlignment.TopRight:
                        stringFormat.LineAlignment = StringAlignment.Near;
                        stringFormat.Alignment = StringAlignment.Far;
                        break;

                    case DataGridViewContentAlignment.MiddleLeft:
                        stringFormat.LineAlignment = StringAlignment.Center;
                        stringFormat.Alignment = StringAlignment.Near;
                        break;

                    case DataGridViewContentAlignment.MiddleCenter:
                        stringFormat.LineAlignment = StringAlignment.Center;
                        stringFormat.Alignment = StringAlignment.Center;
                        break;

                    case DataGridViewContentAlignment.MiddleRight:
                        stringFormat.LineAlignment = StringAlignment.Center;
                        stringFormat.Alignment = StringAlignment.Far;
                        break;

                    case DataGridViewContentAlignment.BottomLeft:
                        stringFormat.LineAlignment = StringAlignment.Far;
                        stringFormat.Alignment = StringAlignment.Near;
                        break;

                    case DataGridViewContentAlignment.BottomCenter:
                        stringFormat.LineAlignment = StringAlignment.Far;
                        stringFormat.Alignment = StringAlignment.Center;
                        break;

                    case DataGridViewContentAlignment.BottomRight:
                        stringFormat.LineAlignment = StringAlignment.Far;
                        stringFormat.Alignment = StringAlignment.Far;
                        break;
                }
                // LineLimit shows only lines that fit whole in the cell, and text that still
                // overflows is cut with an ellipsis.
                stringFormat.FormatFlags = StringFormatFlags.LineLimit;
                stringFormat.Trimming = StringTrimming.EllipsisCharacter;

                String cellText = e.Value.ToString();

                // Each tab stop is the measured width of the text between the previous tab (or the
                // start) and this tab, plus a 37-unit gap. SetTabStops treats every stop after the
                // first as relative to the one before it. For "ab\tcd\tef" the stops are
                // width("ab") + 37, then width("cd") + 37, so each segment ends 37 units before
                // the next one starts.
                int tabIndex = -1;
                List<float> tabWidth = new List<float>();
                for (int i = 0; i < cellText.Length; i++)
                {
                    if (cellText[i] == '\t')
                    {
                        String prevString = cellText.Substring(tabIndex + 1, i - tabIndex - 1);
                        SizeF sz = e.Graphics.MeasureString(prevString, e.CellStyle.Font);
                        tabWidth.Add(sz.Width + 37);
                        tabIndex = i;
                    }
                }

                stringFormat.SetTabStops(0, tabWidth.ToArray());

                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, new SolidBrush(e.CellStyle.ForeColor), e.CellBounds, stringFormat);

                // Setting Handled stops the grid from painting the content again over the
                // hand-drawn text.
                e.Handled = true;
            }
            else
            {
                base.OnCellPainting(e);
            }
        }
    }
}

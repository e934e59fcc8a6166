/*
 * Grid column whose cells are xx_DataGridViewRatingCell, with an Enable switch that the cells read
 * to allow or block mouse edits. Its preferred width comes from the template cell's rating
 * control, and xx_RatingControlHitTestInfo carries the rating found under a point.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace melrorio.Components
{
    public class xx_RatingColumn : DataGridViewColumn
    {
        #region public properties
        public bool Enable
        {
            get { return m_enable; }
            set { m_enable = value; }
        }
        /// <summary>
        /// Defaults to true, so new columns accept mouse edits.
        /// </summary>
        private bool m_enable = true;
        #endregion

        public xx_RatingColumn()
            : base(new xx_DataGridViewRatingCell())
        {
        }

        public override object Clone()
        {
            xx_RatingColumn column = (xx_RatingColumn)base.Clone();
            // Copied by hand because base.Clone does not know about this field.
            column.m_enable = m_enable;
            return column;
        }
        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Accepts null or a cell whose runtime type is xx_DataGridViewRatingCell or one of
                // its base types; any other type throws.
                if (value != null && !value.GetType().IsAssignableFrom(typeof(xx_DataGridViewRatingCell)))
                {
                    throw new InvalidCastException("Must be a DataGridViewRatingCell");
                }
                base.CellTemplate = value;
            }
        }

        public override int GetPreferredWidth(DataGridViewAutoSizeColumnMode autoSizeColumnMode, bool fixedHeight)
        {
            int retWidth = this.Width;
            xx_DataGridViewRatingCell c = CellTemplate as xx_DataGridViewRatingCell;
            if (c != null)
            {
                // An empty proposed size lets the rating control report its own width, which is
                // returned whatever autoSizeColumnMode is.
                Size sz = c.Rating.GetPreferredSize(new Size());
                retWidth = sz.Width;
            }
            else
            {
                retWidth = base.GetPreferredWidth(autoSizeColumnMode, fixedHeight);
            }
            return retWidth;
        }
    }
    public class xx_RatingControlHitTestInfo
    {
        private short m_value;

        public short Value
        {
            get { return m_value; }
            set { m_value = value; }
        }
    }
}

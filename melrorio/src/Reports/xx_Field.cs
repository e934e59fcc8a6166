/*
 * Represents a report element that sits inside a column and can be bound to a column of data by
 * name. It finds its document through Column.Section.Document and positions itself at the column's
 * drawn origin instead of below a predecessor. When a GiEntity is present, Matrix is redirected to
 * that entity, and OnPaint draws the entity after the Paint event. DataRowValue reads the bound
 * value from the column's current DataRow.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;

namespace melrorio.Reports
{
    public class xx_Field : xx_DrawableObject
    {
        private xx_Column m_column;
        private string m_dataMember;
        private DataTable m_dataSource;
        /// <summary>
        /// When set, this entity holds the field's matrix and is drawn by OnPaint. While it is
        /// null, the base class stores the matrix.
        /// </summary>
        private xx_GiEntity m_giEntity;
        //========================================================================
        protected virtual xx_GiEntity GiEntity
        {
            get
            {
                return m_giEntity;
            }
            set
            {
                m_giEntity = value;
            }
        }
        //========================================================================
        public xx_Field()
            : this(null, "")
        {
        }
        //========================================================================
        public xx_Field(DataTable dataSource, string dataMember)
            : this(dataSource, dataMember, 0, 0, 100, 25)
        { }
        //========================================================================
        public xx_Field(double x, double y)
            : this(null, "", x, y, 100, 25)
        { }
        //========================================================================
        public xx_Field(double x, double y, double width, double height)
            : this(null, "", x, y, width, height)
        { }
        //========================================================================
        public xx_Field(DataTable dataSource, string dataMember, double x, double y, double width, double height)
        {
            m_column = null;
            // Bounds must be assigned through the property here. That keeps it valid for overrides
            // such as Height and Width, which read Bounds.
            this.Bounds = new xx_GeRectangle(x, y, width, height);
            m_dataMember = dataMember;
            m_dataSource = dataSource;
        }
        //========================================================================
        public override xx_ReportDocument Document
        {
            // Returns null unless the field is in a column whose section belongs to a document. In
            // that case Draw skips both the predecessor lookup and the registration.
            get
            {
                xx_ReportDocument result = null;
                if (Column != null && Column.Section != null && Column.Section.Document != null)
                {
                    result = Column.Section.Document;
                }
                return result;
            }
        }
        //========================================================================
        public xx_Column Column { get { return m_column; } set { m_column = value; } }
        public string DataMember { get { return m_dataMember; } set { m_dataMember = value; } }
        public DataTable DataSource { get { return m_dataSource; } set { m_dataSource = value; } }
        public bool IsDataBound
        {
            get
            {
                // Only requires both references to be non-null. DataSource is not consulted again;
                // the value itself comes from Column.DataRow.
                return (m_dataMember != null && m_dataSource != null);
            }
        }
        public object DataRowValue
        {
            get
            {
                // Returns null when the field is unbound, has no column, the column has no row, or
                // the row's table has no column named DataMember. Otherwise it returns the raw
                // cell value, which may be DBNull.
                object result = null;
                if (IsDataBound && Column != null)
                {
                    DataRow row = Column.DataRow;
                    if (row != null)
                    {
                        if (row.Table != null)
                        {
                            if (row.Table.Columns != null)
                            {
                                if (row.Table.Columns.Contains(m_dataMember))
                                {
                                    result = row[m_dataMember];
                                }
                            }
                        }
                    }
                }
                return result;
            }
        }
        //========================================================================
        public override xx_GeMatrix3d Matrix
        {
            get
            {
                // Redirects the matrix that Draw stores through Measure into the entity.
                // DrawBounds then moves the field by the same transform that is used to draw the
                // entity.
                return GiEntity != null ? GiEntity.Matrix : base.Matrix;
            }
            set
            {
                if (GiEntity != null)
                {
                    GiEntity.Matrix = value;
                }
                else
                {
                    base.Matrix = value;
                }
            }
        }
        //========================================================================
        protected override void SetPredecessor(xx_DrawableObject drawableObject)
        {
            // Fields are positioned by their column in Measure, so no predecessor from the
            // document is used.
            Predecessor = null;
        }
        public override xx_GeMatrix3d Measure(System.Drawing.Graphics g)
        {
            xx_GeMatrix3d result = null;
            if (Column != null)
            {
                // Translates the field by the column's drawn top-left corner, which makes Bounds
                // relative to the column. For example, a column drawn at (100, 300) and a field at
                // (5, 2) end up at (105, 302).
                result = xx_GeMatrix3d.Translation(Column.DrawBounds.Point.asVector());
            }
            return result;
        }
        public override void OnPaint(xx_DrawableObjectDrawInfo e)
        {
            base.OnPaint(e);
            // Paint handlers run first and can set Drawed to skip drawing the entity.
            if (!e.Drawed && GiEntity != null)
            {
                xx_GraphicsWrapper g = new xx_GraphicsWrapper(e.Graphics);
                GiEntity.Draw(g);
            }
        }
        //========================================================================
    }
}

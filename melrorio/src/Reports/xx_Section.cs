/*
 * Represents one horizontal band of the report, holding a list of columns whose heights follow the
 * section's height. Being assigned to a document widens the section to the document's margin
 * width, and a single-column section passes that width on to its only column. When drawn, the
 * section stacks under the last drawn section. It raises Paint and then draws each column, with
 * each column's draw info chained from the previous one.
 */
using System.Data;

namespace melrorio.Reports
{
    public class xx_Section : xx_DrawableObject
    {
        private xx_ColumnList m_columns;
        private bool m_bottomPage;
        private xx_ReportDocument m_document;
        //========================================================================
        public xx_Section()
            : this(25)
        {
        }
        public xx_Section(double height)
        {
            m_document = null;
            // Columns must exist before Height is set, because the Height override updates every
            // column.
            m_columns = new xx_ColumnList(this);
            m_columns.Add(new xx_Column());
            this.Height = height;
            m_columns[0].Height = height;
            m_bottomPage = false;
            CanGrow = true;
        }
        //========================================================================
        public xx_ColumnList Columns { get { return m_columns; } }
        public override xx_ReportDocument Document
        {
            get { return m_document; }
        }
        //========================================================================
        public bool BottomPage
        {
            get
            {
                return m_bottomPage;
            }
            set
            {
                m_bottomPage = value;
            }
        }
        //========================================================================
        public void SetDocument(xx_ReportDocument document)
        {
            m_document = document;
            CalculateBounds();
        }
        internal void CalculateBounds()
        {
            if (m_document != null)
            {
                // Reading MarginBounds may compute it on first use. That computation recalculates
                // every section of the document, including this one.
                Width = m_document.MarginBounds.Width;
                if (this.Columns.Count == 1)
                {
                    this.Columns[0].Width = this.Width;
                }
            }
        }
        //========================================================================
        protected override void SetPredecessor(xx_DrawableObject drawableObject)
        {
            // Skips the columns and fields drawn since the last section, so sections stack below
            // each other rather than below their own content.
            Predecessor = drawableObject.Document.DrawedObjects.GetLastOfType(typeof(xx_Section));
        }
        public override double Height
        {
            get
            {
                return base.Height;
            }
            // Propagating the height keeps every column exactly as tall as the section.
            set
            {
                base.Height = value;
                foreach (xx_Column column in Columns)
                {
                    column.Height = value;
                }
            }
        }
        public override void OnPaint(xx_DrawableObjectDrawInfo e)
        {
            base.OnPaint(e);
            if (!e.Drawed)
            {
                foreach (xx_Column column in Columns)
                {
                    // Requires the section to belong to a document. In this mode, columns without
                    // a row are hidden, so their Draw does nothing.
                    if (this.Document.TreatColumnsAsDataSourceRows)
                    {
                        column.Visible = column.DataRow != null;
                    }
                    // Reassigning e chains each column's draw info from the previous one. The
                    // first column is linked to the section and each later column to the column
                    // before it.
                    e = column.GetDrawableObjectDrawInfo(e);
                    column.Draw(e);
                }
            }
        }
        //========================================================================
    }
}

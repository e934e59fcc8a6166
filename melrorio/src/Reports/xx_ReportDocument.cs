/*
 * Lays out a banded report on top of PrintDocument. There are five section lists (report headers,
 * page headers, details, page footers and report footers), and each starts with one default
 * section. BeginPrint resets the page and row counters. Each PrintPage clears DrawedObjects and
 * then draws, in order: report headers on page one, page headers, as many detail bands as fit
 * while rows remain, page footers, and report footers on the last page. Each section registers in
 * DrawedObjects, which is how the next section stacks below it. MarginBounds is computed lazily
 * from DefaultPageSettings and sets the width of every section.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;

namespace melrorio.Reports
{
    public class xx_ReportDocument : PrintDocument
    {
        private int m_pageCount;
        private int m_currentPage;
        /// <summary>
        /// Index of the first data row for the next detail band. It is protected so subclasses that
        /// override drawing can read or advance it.
        /// </summary>
        protected int m_currentRowIndex;
        private xx_SectionList m_reportHeaders;
        private xx_SectionList m_pageHeaders;
        private xx_SectionList m_details;
        private xx_SectionList m_reportFooters;
        private xx_SectionList m_pageFooters;
        private DataTable m_dataSource;
        private xx_GeRectangle m_marginBounds;
        /// <summary>
        /// Collects the objects drawn on the current page. Draw uses it to pick predecessors, and
        /// it is cleared at the start of each page.
        /// </summary>
        private xx_DrawableObjectList m_drawedObjects;
        private bool m_treatColumnsAsDataSourceRows;
        //========================================================================
        public xx_ReportDocument()
        {
            this.m_treatColumnsAsDataSourceRows = false;
            m_drawedObjects = new xx_DrawableObjectList();
            m_marginBounds = null;
            // All five lists must exist before the first Add below. That Add calls SetDocument,
            // which reads MarginBounds for the first time, and computing MarginBounds runs
            // CalculateBounds on all five lists.
            m_reportHeaders = new xx_SectionList(this);
            m_pageHeaders = new xx_SectionList(this);
            m_details = new xx_SectionList(this);
            m_reportFooters = new xx_SectionList(this);
            m_pageFooters = new xx_SectionList(this);
            
            m_reportHeaders.Add(new xx_Section());
            m_pageHeaders.Add(new xx_Section());
            m_details.Add(new xx_Section());
            m_reportFooters.Add(new xx_Section());
            m_pageFooters.Add(new xx_Section());
            
            m_reportHeaders[0].Columns[0].Width = m_reportHeaders[0].Width;
            m_pageHeaders[0].Columns[0].Width = m_pageHeaders[0].Width;
            m_details[0].Columns[0].Width = m_details[0].Width;
            m_reportFooters[0].Columns[0].Width = m_reportFooters[0].Width;
            m_pageFooters[0].Columns[0].Width = m_pageFooters[0].Width;
            m_pageFooters[0].BottomPage = true;
            // Makes the page Graphics origin the top-left corner of the page margins. Section
            // positions are therefore relative to the margin area, not to the paper edge.
            OriginAtMargins = true;
            this.PrintPage += new PrintPageEventHandler(xx_ReportDocument_PrintPage);
            this.BeginPrint += new PrintEventHandler(xx_ReportDocument_BeginPrint);
            this.QueryPageSettings += new QueryPageSettingsEventHandler(xx_ReportDocument_QueryPageSettings);
        }

        /// <summary>
        /// Runs once per print job so that reprinting the same document starts again at page one
        /// and row zero.
        /// </summary>
        void xx_ReportDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            this.m_pageCount = 1;
            this.m_currentPage = 0;
            this.m_currentRowIndex = 0;
        }

        /// <summary>
        /// Requires m_marginBounds to exist already, which the MarginBounds getter ensures on first
        /// read. In landscape, width and height are swapped. For example, paper of 850 by 1100 with
        /// margins of 100 gives 650 by 900 in portrait and 900 by 650 in landscape. Every section
        /// is then widened to the new width.
        /// </summary>
        public void CalculateMarginBounds()
        {
            xx_Timing t = new xx_Timing();
            t.Start();
            if (DefaultPageSettings.Landscape)
            {
                this.m_marginBounds.Point.Y = DefaultPageSettings.Margins.Left;
                this.m_marginBounds.Point.X = DefaultPageSettings.Margins.Top;
                this.m_marginBounds.Height = DefaultPageSettings.PaperSize.Width - DefaultPageSettings.Margins.Left - DefaultPageSettings.Margins.Right;
                this.m_marginBounds.Width = DefaultPageSettings.PaperSize.Height - DefaultPageSettings.Margins.Bottom - DefaultPageSettings.Margins.Top;
            }
            else
            {
                this.m_marginBounds.Point.X = DefaultPageSettings.Margins.Left;
                this.m_marginBounds.Point.Y = DefaultPageSettings.Margins.Top;
                this.m_marginBounds.Width = DefaultPageSettings.PaperSize.Width - DefaultPageSettings.Margins.Left - DefaultPageSettings.Margins.Right;
                this.m_marginBounds.Height = DefaultPageSettings.PaperSize.Height - DefaultPageSettings.Margins.Bottom - DefaultPageSettings.Margins.Top;
            }
            m_reportHeaders.CalculateBounds();
            m_pageHeaders.CalculateBounds();
            m_details.CalculateBounds();
            m_reportFooters.CalculateBounds();
            m_pageFooters.CalculateBounds();
            t.TimeTotal("Report: building margins");
        }

        void xx_ReportDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {

        }
        
        void xx_ReportDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            DrawSections(e);
        }

        private xx_DrawableObjectDrawInfo GetDrawableObjectDrawInfo(xx_DrawableObject drawableObject, PrintPageEventArgs printPageArguments)
        {
            return new xx_DrawableObjectDrawInfo(drawableObject, printPageArguments);
        }

        /// <summary>
        /// The page height comes from the event's own MarginBounds, in page units. Example: a page
        /// height of 900 with report header, page header, footer and detail each 25 leaves 850 for
        /// page one after the headers. The loop condition is 850 − 25 − 25 = 800, so a band is
        /// drawn. Bands keep being drawn until the condition stops holding or the rows run out.
        /// </summary>
        protected virtual void DrawSections(PrintPageEventArgs e)
        {
            m_drawedObjects.Clear();
            double pageHeight = e.MarginBounds.Height;
            double pageFootersHeight = PageFooters.GetHeight();
            double detailsHeight = Details.GetHeight();
            if (++this.m_currentPage == 1)
            {
                DrawReportHeaders(e);
                pageHeight -= ReportHeaders.GetHeight();
            }
            DrawPageHeaders(e);
            pageHeight -= PageHeaders.GetHeight();
            int dataRowIncrement = 1;
            // In this mode each detail band consumes as many rows as the widest detail section has
            // columns. For example, with three columns, rows 0 to 2 print in one band and the next
            // band starts at row 3.
            if (TreatColumnsAsDataSourceRows)
            {
                foreach (xx_Section detail in Details)
                {
                    if (detail.Columns.Count > dataRowIncrement)
                    {
                        dataRowIncrement = detail.Columns.Count;
                    }
                }
            }
            // The −0.1 tolerance lets a band that exactly fills the remaining space still be drawn
            // when the floating-point subtraction lands slightly below zero.
            while (m_currentRowIndex < RowCount && pageHeight - pageFootersHeight - detailsHeight > -0.1)
            {
                DrawPageDetails(e);
                pageHeight -= detailsHeight;
                // Another page is requested when the next band would not fit above the footers.
                // With a data source, a new page is only requested if rows remain after the
                // current step.
                e.HasMorePages = !(pageHeight - pageFootersHeight >= detailsHeight);
                if (e.HasMorePages)
                {
                    if (DataSource!=null)
                    {
                        for (int i = dataRowIncrement; i > 0 && e.HasMorePages; i--)
                        {
                            e.HasMorePages = ((this.m_currentRowIndex + dataRowIncrement) < this.RowCount);
                        }
                    }
                }
                m_currentRowIndex += GetIncrementCount(dataRowIncrement);
            }
            // Once the report ends, the row index is set to the last row so that CurrentDataRow
            // gives report footers the final row.
            if (!e.HasMorePages)
            {
                m_currentRowIndex = RowCount - 1;
            }
            // The page count only grows when another page follows, so on the final page
            // m_currentPage equals m_pageCount and the report footers are drawn.
            if (e.HasMorePages)
            {
                m_pageCount++;
            }

            DrawPageFooters(e);
            pageHeight -= PageFooters.GetHeight();
            if (m_currentPage == m_pageCount)
            {
                DrawReportFooters(e);
                
            }
        }

        /// <summary>
        /// Lets subclasses change how many rows each detail band advances. The base version keeps
        /// the proposed count.
        /// </summary>
        public virtual int GetIncrementCount(int proposedCount)
        {
            return proposedCount;
        }

        /// <summary>
        /// Each visible section gets fresh draw info that it owns. Draw therefore finds the
        /// predecessor and the registration list through the section's own document.
        /// </summary>
        protected virtual void DrawReportHeaders(PrintPageEventArgs e)
        {
            foreach (xx_Section section in m_reportHeaders)
            {
                if (section.Visible)
                {
                    section.Draw(GetDrawableObjectDrawInfo(section, e));
                }
            }
        }

        protected virtual void DrawPageHeaders(PrintPageEventArgs e)
        {
            foreach (xx_Section section in m_pageHeaders)
            {
                if (section.Visible)
                {
                    section.Draw(GetDrawableObjectDrawInfo(section, e));
                }
            }
        }

        protected virtual void DrawPageDetails(PrintPageEventArgs e)
        {
            foreach (xx_Section section in m_details)
            {
                if (section.Visible)
                {
                    section.Draw(GetDrawableObjectDrawInfo(section, e));
                }
            }
        }

        protected virtual void DrawPageFooters(PrintPageEventArgs e)
        {
            foreach (xx_Section section in m_pageFooters)
            {
                if (section.Visible)
                {
                    section.Draw(GetDrawableObjectDrawInfo(section, e));
                }
            }
        }

        protected virtual void DrawReportFooters(PrintPageEventArgs e)
        {
            foreach (xx_Section section in m_reportFooters)
            {
                if (section.Visible)
                {
                    section.Draw(GetDrawableObjectDrawInfo(section, e));
                }
            }
        }

        /// <summary>
        /// Returns what is left of pageHeight after all header and footer lists, clamped at zero.
        /// For example, 900 minus four lists of 25 each gives 800.
        /// </summary>
        public double GetMaxDetailHeight(double pageHeight)
        {
            pageHeight -= m_reportHeaders.GetHeight();
            pageHeight -= m_pageHeaders.GetHeight();
            pageHeight -= m_reportFooters.GetHeight();
            pageHeight -= m_pageFooters.GetHeight();
            if (pageHeight < 0)
            {
                pageHeight = 0;
            }
            return pageHeight;
        }

        public bool TreatColumnsAsDataSourceRows { get { return m_treatColumnsAsDataSourceRows; } set { m_treatColumnsAsDataSourceRows = value; } }
        public int RowCount
        {
            get
            {
                // With no data source the report counts one row, so exactly one pass of detail
                // bands is printed.
                if (m_dataSource == null)
                {
                    return 1;
                }
                else
                {
                    return m_dataSource.Rows.Count;
                }
            }
        }
        public xx_DrawableObjectList DrawedObjects { get { return m_drawedObjects; } }
        public xx_SectionList ReportHeaders { get { return m_reportHeaders; } }
        public xx_SectionList PageHeaders { get { return m_pageHeaders; } }
        public xx_SectionList Details { get { return m_details; } }
        public xx_SectionList ReportFooters { get { return m_reportFooters; } }
        public xx_SectionList PageFooters { get { return m_pageFooters; } }
        public DataTable DataSource { get { return m_dataSource; } set { m_dataSource = value; } }
        public int PageCount { get { return m_pageCount; } }
        public DataRow CurrentDataRow
        {
            get
            {
                DataRow result = null;
                // Returns null for a missing data source or an index outside the table. This can
                // happen while rows are still being stepped through.
                if (m_dataSource != null && m_currentRowIndex >= 0 && m_currentRowIndex < m_dataSource.Rows.Count)
                {
                    result = m_dataSource.Rows[m_currentRowIndex];
                }
                return result;
            }
        }

        public xx_GeRectangle MarginBounds
        {
            get
            {
                // Computed only on first read. Later changes to DefaultPageSettings take effect
                // only if CalculateMarginBounds is called again.
                if (m_marginBounds == null)
                {
                    m_marginBounds = new xx_GeRectangle();
                    CalculateMarginBounds();
                }
                return m_marginBounds;
            }
        }
    }
}

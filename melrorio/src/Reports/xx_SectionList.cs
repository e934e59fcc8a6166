/*
 * Holds the sections of one report band and keeps each section tied to the owning document.
 * Adding, inserting or assigning by index calls SetDocument with the owner, which also fits the
 * section's width. Removing calls SetDocument with null. CalculateBounds re-fits all sections
 * after the page margins change. GetHeight sums the visible heights that the document uses for
 * page layout.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace melrorio.Reports
{
    public class xx_SectionList : IList<xx_Section>
    {
        private List<xx_Section> m_list;
        private xx_ReportDocument m_reportDocument;
        private Font m_textFont;
        //========================================================================
        public Font TextFont { get { if (m_textFont == null) { m_textFont = SystemFonts.DefaultFont; } return m_textFont; } set { m_textFont = value; } }
        public xx_ReportDocument ReportDocument { get { return m_reportDocument; } }
        //========================================================================
        public xx_SectionList(xx_ReportDocument reportDocument)
        {
            m_reportDocument = reportDocument;
            m_list = new List<xx_Section>();
        }
        public xx_SectionList(xx_ReportDocument reportDocument, IEnumerable<xx_Section> collection)
        {
            m_reportDocument = reportDocument;
            m_list = new List<xx_Section>(collection);
        }
        public xx_SectionList(xx_ReportDocument reportDocument, int capacity)
        {
            m_reportDocument = reportDocument;
            m_list = new List<xx_Section>(capacity);
        }
        //========================================================================
        #region IList<xx_Section> Members
        public int IndexOf(xx_Section item)
        {
            return m_list.IndexOf(item);
        }

        public void Insert(int index, xx_Section item)
        {
            m_list.Insert(index, item);
            // SetDocument runs after insertion. During document construction this is what first
            // triggers the margin computation.
            item.SetDocument(ReportDocument);
        }

        public void RemoveAt(int index)
        {
            // The section is detached before removal, while the index still refers to it.
            m_list[index].SetDocument(null);
            m_list.RemoveAt(index);
        }

        public xx_Section this[int index]
        {
            get
            {
                return m_list[index];
            }
            set
            {
                m_list[index] = value;
                value.SetDocument(ReportDocument);
            }
        }
        #endregion
        //========================================================================
        #region ICollection<xx_Section> Members
        public void Add(xx_Section item)
        {
            m_list.Add(item);
            item.SetDocument(ReportDocument);
        }

        public void Clear()
        {
            m_list.Clear();
        }

        public bool Contains(xx_Section item)
        {
            return m_list.Contains(item);
        }

        public void CopyTo(xx_Section[] array, int arrayIndex)
        {
            foreach (xx_Section section in m_list)
            {
                section.SetDocument(ReportDocument);
            }
            m_list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(xx_Section item)
        {
            item.SetDocument(null);
            return m_list.Remove(item);
        }
	#region Members
        /// <summary>
        /// Called from the document's margin computation to re-fit the width of every section.
        /// </summary>
        internal void CalculateBounds()
        {
            foreach (xx_Section section in m_list)
            {
                section.CalculateBounds();
            }
        }
        #endregion
        #endregion
        //========================================================================
        #region IEnumerable<xx_Section> Members

        public IEnumerator<xx_Section> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        #endregion
        //========================================================================
        #region IEnumerable Members
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return m_list.GetEnumerator();
        }
        #endregion
        //========================================================================
        public double GetHeight()
        {
            double result = 0;
            foreach (xx_Section section in this)
            {
                if (section.Visible)
                {
                    result += section.Height;
                }
            }
            return result;
        }
    }
}

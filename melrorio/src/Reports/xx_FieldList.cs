/*
 * Holds the fields of one column and keeps each field's Column back-reference matching the list it
 * is in. Add, Insert and the indexer setter point the field at the owning column, while Remove and
 * RemoveAt clear it. Everything else is delegated to an inner List. Fields passed to the
 * collection constructor keep whatever Column they already had.
 */
using System;
using System.Collections.Generic;

namespace melrorio.Reports
{
    public class xx_FieldList : IList<xx_Field>
    {
        private List<xx_Field> m_list;
        private xx_Column m_column;
        //========================================================================
        public xx_Column Column { get { return m_column; } }

        public xx_FieldList(xx_Column column)
        {
            m_column = column;
            m_list = new List<xx_Field>();
        }
        public xx_FieldList(xx_Column column, IEnumerable<xx_Field> collection)
        {
            m_column = column;
            m_list = new List<xx_Field>(collection);
        }
        public xx_FieldList(xx_Column column, int capacity)
        {
            m_column = column;
            m_list = new List<xx_Field>(capacity);
        }
        //========================================================================
        #region IList<xx_Field> Members
        public int IndexOf(xx_Field item)
        {
            return m_list.IndexOf(item);
        }

        public void Insert(int index, xx_Field item)
        {
            m_list.Insert(index, item);
            // Setting Column after inserting is what lets the field find its document and position
            // in Measure and Document.
            item.Column = m_column;
        }

        public void RemoveAt(int index)
        {
            // The Column reference is cleared before removal, while the index still refers to the
            // field being removed.
            m_list[index].Column = null;
            m_list.RemoveAt(index);
        }

        public xx_Field this[int index]
        {
            get
            {
                return m_list[index];
            }
            set
            {
                m_list[index] = value;
                value.Column = m_column;
            }
        }
        #endregion
        //========================================================================
        #region ICollection<xx_Field> Members
        public void Add(xx_Field item)
        {
            m_list.Add(item);
            // The field is added first and then linked to the column, so the field's Document and
            // Measure resolve through this column.
            item.Column = m_column;
        }

        public void Clear()
        {
            m_list.Clear();
        }

        public bool Contains(xx_Field item)
        {
            return m_list.Contains(item);
        }

        public void CopyTo(xx_Field[] array, int arrayIndex)
        {
            foreach (xx_Field field in m_list)
            {
                field.Column = m_column;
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

        public bool Remove(xx_Field item)
        {
            item.Column = null;
            return m_list.Remove(item);
        }

        #endregion
        //========================================================================
        #region IEnumerable<xx_Field> Members

        public IEnumerator<xx_Field> GetEnumerator()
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
    }
}

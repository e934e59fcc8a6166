/*
 * Lays out a section's columns side by side and paints each column's fields clipped to its area. A
 * column list assigns its section to every column it adds, and that assignment splits the section
 * width evenly across all columns. Each column's predecessor is the section or the previous
 * column, and Measure turns that predecessor into a translation. When the document treats columns
 * as data rows, each column also picks its own row, offset from the current one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace melrorio.Reports
{
  public class xx_Column : xx_DrawableObject
  {
    private xx_Section m_section;

    private xx_FieldList m_fields;

    public xx_Column()
      : base()
    {
      m_section = null;
      m_fields = new xx_FieldList(this);
    }

    public Int32 Index
    {
      get
      {
        // This is -1 when the column has no section or the section's column list is empty.
        // Otherwise it is the position found by reference.
        return (m_section == null) ? -1 : (m_section != null && m_section.Columns.Count == 0) ? -1 : m_section.Columns.IndexOf(this);
      }
    }

    public System.Data.DataRow DataRow
    {
      get
      {
        if (Document == null)
          return null;

        System.Data.DataRow row = Document.CurrentDataRow;
        if (row == null)
          return null;

        // Example: the current row is at index 3 and GetIncrementCount gives 2, so this column
        // reads row 5. If the source has only 5 rows, the result is null.
        if (Document.TreatColumnsAsDataSourceRows)
        {
          // Get the row increment for this column
          Int32 count = Document.GetIncrementCount(Index);
          if (count == -1)
            return null;

          if (Document.DataSource == null)
            return null;

          // find the row in the datasource
          Int32 rowIndex = Document.DataSource.Rows.IndexOf(row);
          if (rowIndex == -1)
            return null;

          // increment the row with the count for this column
          rowIndex += count;
          if (rowIndex >= Document.DataSource.Rows.Count)
            return null;

          return Document.DataSource.Rows[rowIndex];

        }
        else
        {
          return row;
        }
      }
    }

    public xx_FieldList Fields
    {
      get { return m_fields; }
    }

    public override double Height
    {
      get
      {
        return base.Height;
      }
      // While a section is set, a height above the section height is ignored and the old height
      // stays. Without a section, any value is taken.
      set
      {
        if (m_section != null && value <= m_section.Height)
        {
          base.Height = value;
        }
        else
        {
          if (m_section == null)
          {
            base.Height = value;
          }
        }
      }
    }

    public xx_Section Section
    {
      get
      {
        return m_section;
      }
      set
      {
        m_section = value;
        if (m_section != null)
        {
          // Every column in the section, not just this one, gets an equal share of the width and
          // the full section height. Example: a width of 300 with 3 columns gives each column a
          // width of 100.
          Int32 columnCount = 1;
          if (m_section.Columns.Count > 1)
          {
            columnCount = m_section.Columns.Count;
          }

          double width = m_section.Width / columnCount;

          foreach (xx_Column col in m_section.Columns)
          {
            col.Width = width;
            col.Height = m_section.Height;
          }
        }
      }
    }

    public override xx_ReportDocument Document
    {
      get
      {
        xx_ReportDocument doc = null;

        if (m_section != null && m_section.Document != null)
        {
          doc = m_section.Document;
        }

        return doc;
      }
    }

    public override void OnPaint(xx_DrawableObjectDrawInfo e)
    {
      // setclip to the size of this column

      RectangleF clipBounds = e.Graphics.ClipBounds;
      // The caller's clip is saved first and restored at the end, so fields cannot draw outside
      // this column and later painting is not clipped.
      e.Graphics.SetClip(DrawBounds.ToRectangleF());

      base.OnPaint(e);

      if (!e.Drawed && Visible)
      {
        foreach (xx_Field field in Fields)
        {
          // e is reassigned on each pass, so every field receives the draw info that the previous
          // field returned, not the original one.
          e = field.GetDrawableObjectDrawInfo(e);
          field.Draw(e);
        }
      }

      e.Graphics.SetClip(clipBounds);
    }

    protected override void SetPredecessor(xx_DrawableObject drawableObject)
    {
      // The first column follows the section and any other column follows its left neighbour. A
      // column not found in the list gets no predecessor, and without a section the predecessor is
      // left unchanged.
      if (Section != null && Section.Columns != null)
      {
        int ix = Section.Columns.IndexOf(this);
        if (ix == 0)
        {
          Predecessor = Section;
        }
        else if (ix > 0)
        {
          Predecessor = Section.Columns[ix - 1];
        }
        else
        {
          Predecessor = null;
        }
      }
    }

    public override xx_GeMatrix3d Measure(Graphics g)
    {
      if (Predecessor == null)
      {
        return null;
      }
      Type t = Predecessor.GetType();

      // The check uses exact types, so a subclass of Column or Section as predecessor yields no
      // matrix.
      if (t != typeof(xx_Column) && t != typeof(xx_Section))
      {
        return null;
      }

      xx_GeRectangle predecessorBounds = Predecessor.DrawBounds;
      xx_GeVector3d predecessorLocation = predecessorBounds.Point.asVector();

      if (t == typeof(xx_Column))
      {
        // move matrix to the right of the predecessor
        predecessorLocation.X += predecessorBounds.Width;
      }

      // A column starts at its predecessor's top-left point. When the predecessor is a column,
      // that point is first moved right by the predecessor's width.
      return xx_GeMatrix3d.Translation(predecessorLocation);
    }
  }

  /// <summary>
  /// Wraps a List of columns and ties each column it adds or replaces to one section. Assigning
  /// that section resizes every column in the section.
  /// </summary>
  public class xx_ColumnList : IList<xx_Column>
  {
    #region implementation

    private List<xx_Column> m_list;
    private xx_Section m_section;

    public xx_Section Section { get { return m_section; } }

    public xx_ColumnList(xx_Section section)
    {
      m_section = section;
      m_list = new List<xx_Column>();
    }

    public xx_ColumnList(xx_Section section, IEnumerable<xx_Column> collection)
    {
      m_section = section;
      m_list = new List<xx_Column>(collection);
    }

    public xx_ColumnList(xx_Section section, Int32 capacity)
    {
      m_section = section;
      m_list = new List<xx_Column>(capacity);
    }


    public int IndexOf(xx_Column item)
    {
      return m_list.IndexOf(item);
    }

    public void Insert(int index, xx_Column item)
    {
      // The column is stored before Section is set, so the width split already counts it. Add
      // follows the same order.
      m_list.Insert(index, item);
      item.Section = m_section;
    }

    public void RemoveAt(int index)
    {
      // Detaching sets Section to null, which skips the resize, so the remaining columns keep
      // their current widths.
      m_list[index].Section = null;
      m_list.RemoveAt(index);
    }

    public xx_Column this[int index]
    {
      get
      {
        return m_list[index];
      }
      set
      {
        m_list[index] = value;
        if (value != null)
        {
          value.Section = m_section;
        }
      }
    }

    public void Add(xx_Column item)
    {
      m_list.Add(item);
      item.Section = m_section;
    }

    public void Clear()
    {
      m_list.Clear();
    }

    public bool Contains(xx_Column item)
    {
      return m_list.Contains(item);
    }

    public void CopyTo(xx_Column[] array, int arrayIndex)
    {
      foreach (var col in m_list)
      {
        if (col != null)
        {
          col.Section = m_section;
        }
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

    public bool Remove(xx_Column item)
    {
      // The section link is cleared even when the item is not in the list.
      item.Section = null;
      return m_list.Remove(item);
    }

    public IEnumerator<xx_Column> GetEnumerator()
    {
      return m_list.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return m_list.GetEnumerator();
    }
    #endregion
  }
}

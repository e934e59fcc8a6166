/*
 * Holds drawable objects in a plain List. It adds lookups for the first item, the last item and
 * the last item of a given type, and each of these returns null instead of throwing when nothing
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace melrorio.Reports
{
  public class xx_DrawableObjectList : IList<xx_DrawableObject>
  {
    private List<xx_DrawableObject> m_list;

    public xx_DrawableObjectList()
    {
      m_list = new List<xx_DrawableObject>();
    }

    public xx_DrawableObjectList(IEnumerable<xx_DrawableObject> collection)
    {
      m_list = new List<xx_DrawableObject>(collection);
    }

    public xx_DrawableObjectList(Int32 capacity)
    {
      m_list = new List<xx_DrawableObject>(capacity);
    }

    public int IndexOf(xx_DrawableObject item)
    {
      return m_list.IndexOf(item);
    }

    public void Insert(int index, xx_DrawableObject item)
    {
      m_list.Insert(index, item);
    }

    public void RemoveAt(int index)
    {
      m_list.RemoveAt(index);
    }

    public xx_DrawableObject this[int index]
    {
      get
      {
        return m_list[index];
      }
      set
      {
        m_list[index] = value;
      }
    }

    public void Add(xx_DrawableObject item)
    {
      m_list.Add(item);
    }

    public void Clear()
    {
      m_list.Clear();
    }

    public bool Contains(xx_DrawableObject item)
    {
      return m_list.Contains(item);
    }

    public void CopyTo(xx_DrawableObject[] array, int arrayIndex)
    {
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

    public bool Remove(xx_DrawableObject item)
    {
      return m_list.Remove(item);
    }

    public IEnumerator<xx_DrawableObject> GetEnumerator()
    {
      return m_list.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return m_list.GetEnumerator();
    }

    /// <summary>
    /// The list is scanned from the end, so the most recently added match wins. The type must match
    /// exactly, so instances of subclasses are skipped, and null entries are ignored.
    /// </summary>
    public xx_DrawableObject GetLastOfType(Type type)
    {
      xx_DrawableObject drawableObject = null;

      for (Int32 i = Count - 1; i >= 0; i--)
      {
        xx_DrawableObject obj = this[i];
        if (obj != null && obj.GetType().Equals(type))
        {
          drawableObject = obj;
          break;
        }
      }

      return drawableObject;
    }

    /// <summary>
    /// Null for an empty list. A stored null entry at the end is also returned as null.
    /// </summary>
    public xx_DrawableObject Last
    {
      get
      {
        xx_DrawableObject drawable = null;
        if (Count > 0)
        {
          drawable = this[Count - 1];
        }
        return drawable;
      }
    }

    /// <summary>
    /// Null for an empty list, so callers must check for null before using the result.
    /// </summary>
    public xx_DrawableObject First
    {
      get
      {
        xx_DrawableObject drawable = null;
        if (Count > 0)
        {
          drawable = this[0];
        }
        return drawable;
      }
    }

  }
}

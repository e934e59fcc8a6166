using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace melrorio.Xml
{
  /// <summary>
  /// an element holding a list of sub elements of the given types
  /// </summary>
  public class xx_ElementList<T> : xx_Element, IEnumerable<T> where T : xx_Element
  {
    private List<T> m_items = new List<T>();
    private Type[] m_types;

    public xx_ElementList()
      : this(new Type[] { typeof(T) })
    {
    }

    protected xx_ElementList(Type[] types)
    {
      m_types = types;
    }

    public int Count
    {
      get { return m_items.Count; }
    }

    public T this[int index]
    {
      get { return m_items[index]; }
    }

    public void Add(T item)
    {
      item.Attach(this);
      m_items.Add(item);
    }

    public bool Remove(T item)
    {
      bool removed = m_items.Remove(item);
      if (removed)
      {
        item.Detach();
      }
      return removed;
    }

    public void Insert(int index, T item)
    {
      item.Attach(this);
      m_items.Insert(index, item);
    }

    public void RemoveAt(int index)
    {
      m_items[index].Detach();
      m_items.RemoveAt(index);
    }

    public T[] ToArray()
    {
      return m_items.ToArray();
    }

    public IEnumerator<T> GetEnumerator()
    {
      return m_items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return GetEnumerator();
    }

    protected override void ReadSubElements(XmlReader reader)
    {
      base.ReadSubElements(reader);
      Type type;
      while ((type = FindType(reader)) != null)
      {
        T item = (T)Activator.CreateInstance(type);
        Add(item);
        item.ReadXml(reader);
      }
    }

    private Type FindType(XmlReader reader)
    {
      foreach (Type type in m_types)
      {
        foreach (xx_ElementNameAttribute elementName in GetElementNames(type))
        {
          if (ReadNextElement(reader, elementName.Name))
          {
            return type;
          }
        }
      }
      return null;
    }

    protected override void WriteSubElements(XmlWriter writer)
    {
      foreach (T item in m_items)
      {
        item.WriteXml(writer);
      }
    }
  }

  /// <summary>
  /// a list whose sub elements are of one of the given types, told apart by their element names
  /// </summary>
  public class xx_PolymorphList<T> : xx_ElementList<T> where T : xx_Element
  {
    public xx_PolymorphList(Type[] types)
      : base(types)
    {
    }
  }
}

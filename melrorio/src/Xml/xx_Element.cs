using System;
using System.Collections.Generic;
using System.Xml;

namespace melrorio.Xml
{
  /// <summary>
  /// xx_Element: an xml element that reads and writes itself under the names its xx_ElementName attributes declare
  /// </summary>
  public abstract class xx_Element : xx_IHierarchicalElement
  {
    private object m_parent;

    public object Parent
    {
      get { return m_parent; }
    }

    public void Attach(object parent)
    {
      m_parent = parent;
    }

    public void Detach()
    {
      m_parent = null;
    }

    public xx_RootElement RootElement
    {
      get
      {
        object element = this;
        while (element is xx_IHierarchicalElement && !(element is xx_RootElement))
        {
          element = ((xx_IHierarchicalElement)element).Parent;
        }
        return element as xx_RootElement;
      }
    }

    public Version RootVersion
    {
      get
      {
        xx_RootElement root = RootElement;
        return root != null ? root.Version : null;
      }
    }

    public List<xx_ElementNameAttribute> ElementNames
    {
      get { return GetElementNames(GetType()); }
    }

    /// <summary>
    /// the name valid for the version of the root (the newest one when there is no root)
    /// </summary>
    public string ElementName
    {
      get
      {
        Version version = RootVersion;
        xx_ElementNameAttribute found = null;
        foreach (xx_ElementNameAttribute elementName in ElementNames)
        {
          if ((version == null || elementName.MinimumVersion <= version) &&
              (found == null || elementName.MinimumVersion > found.MinimumVersion))
          {
            found = elementName;
          }
        }
        return found != null ? found.Name : null;
      }
    }

    public string DefaultNamespace
    {
      get
      {
        foreach (xx_NamespaceAttribute ns in GetNameSpaceAttributes())
        {
          if (ns.IsDefaultNameSpace)
          {
            return ns.Name;
          }
        }
        xx_RootElement root = RootElement;
        return root != null && root != this ? root.DefaultNamespace : null;
      }
    }

    internal static List<xx_ElementNameAttribute> GetElementNames(Type type)
    {
      for (; type != null; type = type.BaseType)
      {
        xx_ElementNameAttribute[] attributes = (xx_ElementNameAttribute[])type.GetCustomAttributes(typeof(xx_ElementNameAttribute), false);
        if (attributes.Length > 0)
        {
          return new List<xx_ElementNameAttribute>(attributes);
        }
      }
      return new List<xx_ElementNameAttribute>();
    }

    protected xx_NamespaceAttribute[] GetNameSpaceAttributes()
    {
      return (xx_NamespaceAttribute[])GetType().GetCustomAttributes(typeof(xx_NamespaceAttribute), true);
    }

    /// <summary>
    /// reads the element when it is the next one of the reader (under any of its names); the reader is left behind its end
    /// </summary>
    public virtual void ReadXml(XmlReader reader)
    {
      foreach (xx_ElementNameAttribute elementName in ElementNames)
      {
        if (ReadNextElement(reader, elementName.Name))
        {
          XmlReader subReader = reader.ReadSubtree();
          subReader.Read();
          ReadAttributes(subReader);
          ReadSubElements(subReader);
          subReader.Close();
          reader.Read();
          break;
        }
      }
    }

    public virtual void WriteXml(XmlWriter writer)
    {
      writer.WriteStartElement(ElementName, DefaultNamespace);
      WriteAttributes(writer);
      WriteSubElements(writer);
      writer.WriteEndElement();
    }

    protected virtual void ReadAttributes(XmlReader reader)
    {
    }

    /// <summary>
    /// steps from the start tag of the element to its first sub element
    /// </summary>
    protected virtual void ReadSubElements(XmlReader reader)
    {
      if (reader.NodeType == XmlNodeType.Element && reader.Depth == 0 && !reader.IsEmptyElement)
      {
        reader.Read();
        reader.MoveToContent();
      }
    }

    protected virtual void WriteAttributes(XmlWriter writer)
    {
    }

    protected virtual void WriteSubElements(XmlWriter writer)
    {
    }

    /// <summary>
    /// moves to the next content node and tells whether it is the element with the given name
    /// </summary>
    protected bool ReadNextElement(XmlReader reader, string name)
    {
      if (reader.ReadState == ReadState.Initial)
      {
        reader.Read();
      }
      return reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == name;
    }

    protected string ReadAttributeValue(XmlReader reader, string name)
    {
      return reader.GetAttribute(name);
    }
  }
}

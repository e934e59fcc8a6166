using System;

namespace melrorio.Xml
{
  /// <summary>
  /// name of the xml element of a class, valid from the given version on
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
  public class xx_ElementNameAttribute : Attribute
  {
    private string m_name;
    private string m_version;

    public xx_ElementNameAttribute(string name)
    {
      m_name = name;
    }

    public string Name
    {
      get { return m_name; }
    }

    public string Version
    {
      get { return m_version; }
      set { m_version = value; }
    }

    internal System.Version MinimumVersion
    {
      get { return new System.Version(string.IsNullOrEmpty(m_version) ? "0.0" : m_version); }
    }
  }

  /// <summary>
  /// xml namespace of a class; without prefix it is the default namespace
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
  public class xx_NamespaceAttribute : Attribute
  {
    private string m_name;
    private string m_prefix;

    public xx_NamespaceAttribute(string name)
    {
      m_name = name;
    }

    public string Name
    {
      get { return m_name; }
    }

    public string Prefix
    {
      get { return m_prefix; }
      set { m_prefix = value; }
    }

    public bool IsDefaultNameSpace
    {
      get { return string.IsNullOrEmpty(m_prefix); }
    }
  }
}

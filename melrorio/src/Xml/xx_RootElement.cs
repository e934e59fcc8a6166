using System;
using System.Collections.Generic;
using System.IO;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace melrorio.Xml
{
  /// <summary>
  /// xx_RootElement
  /// </summary>
  public abstract class xx_RootElement : xx_Element
  {
    private Version m_version;

    #region Construction

    /// <summary>
    /// default constructor
    /// </summary>
    /// <param name="version">current version</param>
    protected xx_RootElement(Version version)
    {
      Version = version;
    }

    #endregion

    /// <summary>
    /// Version
    /// </summary>
    public Version Version
    {
      get { return m_version; }
      // A null value selects the highest supported version; for example, attributes "1.0" and
      // "2.1" give 2.1. A non-null value must be listed, or the field is cleared and an exception
      // is thrown.
      set
      {
        //when version is null, set it to the maximum version supported
        m_version = value;
        if (m_version == null)
        {
          foreach (Version version in SupportedVersions)
          {
            if (m_version == null)
            {
              m_version = version;
            }
            else if (m_version < version)
            {
              m_version = version;
            }
          }
          if (m_version == null)
          {
            throw new xx_XmlException("No supported version found, please define at least one SupportedVersion attribute");
          }
        }
        else if (!SupportedVersions.Contains(m_version))
        {
          // The previous value is lost as well, so after a failed assignment Version is null.
          m_version = null;
          throw new xx_XmlException("Unsupported version specified");
        }
      }
    }

    /// <summary>
    /// SupportedVersions
    /// </summary>
    protected List<Version> SupportedVersions
    {
      get
      {
        List<Version> versions = new List<Version>();
        // inherit is false, so only attributes on the concrete type count. Reflection runs again
        // on every access.
        xx_SupportedVersionAttribute[] attributes = GetType().GetCustomAttributes(typeof(xx_SupportedVersionAttribute), false) as xx_SupportedVersionAttribute[];
        if (attributes != null)
        {
          foreach (xx_SupportedVersionAttribute attribute in attributes)
          {
            versions.Add(attribute.Version);
          }
        }
        return versions;
      }
    }

    /// <summary>
    /// SchemaNamePrefix
    /// </summary>
    protected string SchemaNamePrefix
    {
      // Together with GetSchema this gives resource names such as "foo-1.2" for type Foo and
      // version 1.2. Version.ToString writes only the components that are set.
      get { return GetType().Name.ToLower(); }
    }

    /// <summary>
    /// VersionAttributeName
    /// </summary>
    protected string VersionAttributeName
    {
      get
      {
        string versionAttributeName = null;
        // The attribute is declared Inherited = false and AllowMultiple = false, so this finds at
        // most one, on the concrete type only. If there is none, this throws.
        xx_VersionAttributeNameAttribute[] attributes = GetType().GetCustomAttributes(typeof(xx_VersionAttributeNameAttribute), true) as xx_VersionAttributeNameAttribute[];
        if (attributes != null && attributes.Length == 1)
        {
          versionAttributeName = attributes[0].Name;
        }
        else
        {
          throw new xx_XmlException("No VersionAttributeName attribute defined on the RootElement");
        }
        return versionAttributeName;
      }
    }

    /// <summary>
    /// GetSchema
    /// </summary>
    /// <returns>XmlSchema</returns>
    protected XmlSchema GetSchema()
    {
      return GetSchema(Version);
    }

    /// <summary>
    /// GetSchema
    /// </summary>
    /// <returns>XmlSchema</returns>
    /// <param name="version">Version</param>
    protected XmlSchema GetSchema(Version version)
    {
      string schemaName = string.Format("{0}-{1}", SchemaNamePrefix, version);
      return GetSchemaFromResource(schemaName);
    }

    /// <summary>
    /// Returns null when the resource is missing or is not a byte array. Each xs:include location
    /// is looked up recursively as another resource name; an include that is not found keeps its
    /// own location.
    /// </summary>
    protected XmlSchema GetSchemaFromResource(string resourceName)
    {
      XmlSchema schema = null;
      ResourceManager rm = new ResourceManager(GetType());
      byte[] localSchema = null;
      if (rm != null)
      {
        try
        {
          //try find the schema as resource inside the assembly
          localSchema = rm.GetObject(resourceName) as byte[];
          //release the resourcemanager to reset its cached output
          rm.ReleaseAllResources();
        }
        catch (Exception ex)
        {
          // Lookup failures are reported here and the method goes on to return null.
          xx_Debug.Fail(ex.Message, -1, ex);
        }
      }
      if (localSchema != null)
      {
        using (MemoryStream mem = new MemoryStream(localSchema))
        using (XmlReader reader = XmlReader.Create(mem))
        {
          schema = XmlSchema.Read(reader, null);
          reader.Close();
          mem.Close();
        }
      }
      if (schema != null)
      {
        foreach (XmlSchemaObject schemaObject in schema.Includes)
        {
          XmlSchemaInclude include = schemaObject as XmlSchemaInclude;
          if (include != null)
          {
            XmlSchema subSchema = GetSchemaFromResource(include.SchemaLocation);
            if (subSchema != null)
            {
              include.Schema = subSchema;
            }
          }
        }
      }
      return schema;
    }

    /// <summary>
    /// ReadVersion
    /// </summary>
    /// <returns>version</returns>
    /// <param name="stream">the stream that contains the xml data</param>
    /// <param name="inpNamespace">namespace specified</param>
    public Version ReadVersion(Stream stream, string inpNamespace)
    {
      Version version = null;
      XmlReaderSettings settings = new XmlReaderSettings();
      settings.DtdProcessing = DtdProcessing.Parse;
      settings.XmlResolver = null;
      XPathDocument doc;
      using (XmlReader xmlReader = XmlReader.Create(stream, settings))
      {
        doc = new XPathDocument(xmlReader);
      }
      XPathNavigator nav = doc.CreateNavigator();
      XPathNavigator node = null;

      //no namespace specified
      if (inpNamespace == null)
      {
        // The first element name whose root carries the version attribute wins.
        foreach (xx_ElementNameAttribute elementName in ElementNames)
        {
          node = nav.SelectSingleNode(string.Format("/{0}/@{1}", elementName.Name, VersionAttributeName));
          if (node != null)
          {
            break;
          }
        }
      }
      //use specified namespace
      else
      {
        XmlNamespaceManager nsmgr = new System.Xml.XmlNamespaceManager(nav.NameTable);
        // The prefix ns1 is local to the query, so the prefix used in the document does not
        // matter.
        nsmgr.AddNamespace("ns1", inpNamespace);

        foreach (xx_ElementNameAttribute elementName in ElementNames)
        {
          node = nav.SelectSingleNode(string.Format("/ns1:{0}/@{1}", elementName.Name, VersionAttributeName), nsmgr);
          if (node != null)
          {
            break;
          }
        }
      }

      //validate
      if (node != null &&
          !string.IsNullOrEmpty(node.Value) &&
          Regex.IsMatch(node.Value, "^[0-9]{1,10}\\.[0-9]{1,10}\\.?[0-9]{0,10}\\.?[0-9]{0,10}$"))
      {
        version = new Version(node.Value);
      }

      //fail if nothing was found
      if (version == null)
      {
        // This is reached both when no root or attribute is found and when the value fails the
        // pattern.
        throw new xx_XmlException("No version found in xml file");
      }
      return version;
    }

    /// <summary>
    /// ReadVersion
    /// </summary>
    /// <returns>version</returns>
    /// <param name="stream">the stream that contains the xml data</param>
    public virtual Version ReadVersion(Stream stream)
    {
      return ReadVersion(stream, DefaultNamespace);
    }

    /// <summary>
    /// Read
    /// </summary>
    /// <param name="fileName">fileName</param>
    /// <param name="validationEventHandler">ValidationEventHandler</param>
    /// <param name="force">force loading of version that is not supported</param>
    /// <typeparam name="T">the type of the xx_Root element structure</typeparam>
    protected static T Read<T>(string fileName, ValidationEventHandler validationEventHandler, bool force) where T : xx_RootElement, new()
    {
      return Read<T>(fileName, validationEventHandler, force, XmlSchemaValidationFlags.ReportValidationWarnings);
    }

    /// <summary>
    /// Read
    /// </summary>
    /// <returns>T</returns>
    /// <param name="fileName">fileName</param>
    /// <param name="validationEventHandler">ValidationEventHandler</param>
    /// <param name="force">true to force loading of version that is not supported</param>
    /// <param name="flags">Flags</param>
    /// <typeparam name="T">the type of the element</typeparam>
    protected static T Read<T>(string fileName, ValidationEventHandler validationEventHandler, bool force, XmlSchemaValidationFlags flags) where T : xx_RootElement, new()
    {
      T element;

      using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
      {
        try
        {
          element = Read<T>(fs, validationEventHandler, force, flags);
        }

        catch (Exception ex)
        {
          throw ex;
        }

        finally
        {
          fs.Close();
        }
      }
      return element;
    }

    /// <summary>
    /// Helper function for reading elements not in the order defined by the specification.
    /// Do not use when the order of elements is important
    /// </summary>
    /// <param name="reader">the xml text reader</param>
    /// <param name="arr">the array of elements to read</param>
    protected void ReadElementsInUndefinedOrder(XmlReader reader, params xx_Element[] arr)
    {
      while (!reader.EOF)
      {
        // Elements are matched by local name only, so prefixes are ignored. Each element's ReadXml
        // must advance the reader, or this loop never reaches EOF.
        xx_Element element = Array.Find(arr, delegate(xx_Element e) { return e.ElementName == reader.LocalName; });
        if (element != null)
        {
          element.ReadXml(reader);
        }
        else if (ReadNextElement(reader, reader.Name))
        {
          XmlReader subReader = reader.ReadSubtree();
          ReadNextElement(subReader, reader.Name);
          subReader.Close();
          // After reading a subtree from an empty element the reader still sits on that element.
          // Read moves past it.
          if (reader.NodeType == XmlNodeType.Element && reader.IsEmptyElement)
          {
            reader.Read();
          }
        }
      }
    }

    /// <summary>
    /// Read
    /// </summary>
    /// <param name="fileName">fileName</param>
    /// <param name="validationEventHandler">ValidationEventHandler</param>
    /// <typeparam name="T">the type of the element</typeparam>
    /// <returns>the Read element</returns>
    protected static T Read<T>(string fileName, ValidationEventHandler validationEventHandler) where T : xx_RootElement, new()
    {
      return Read<T>(fileName, validationEventHandler, false);
    }

    /// <summary>
    /// Read
    /// </summary>
    /// <param name="stream">stream</param>
    /// <param name="validationEventHandler">ValidationEventHandler</param>
    /// <typeparam name="T">the type of the element</typeparam>
    /// <returns>the Read element</returns>
    protected static T Read<T>(Stream stream, ValidationEventHandler validationEventHandler) where T : xx_RootElement, new()
    {
      return Read<T>(stream, validationEventHandler, false);
    }

    /// <summary>
    /// Read
    /// </summary>
    /// <param name="stream">the stream</param>
    /// <param name="validationEventHandler">the ValidationEventHandler</param>
    /// <param name="force">true to force loading of version that is not supported</param>
    /// <typeparam name="T">the type</typeparam>
    /// <returns>the Read element</returns>
    protected static T Read<T>(Stream stream, ValidationEventHandler validationEventHandler, bool force) where T : xx_RootElement, new()
    {
      return Read<T>(stream, validationEventHandler, force, XmlSchemaValidationFlags.ReportValidationWarnings);
    }

    /// <summary>
    /// Read the specified stream
    /// </summary>
    /// <typeparam name="T">the type of the T returned</typeparam>
    /// <param name="stream">the Stream</param>
    /// <param name="validationEventHandler">the ValidationEventHandler</param>
    /// <param name="force">true to force the reading of an unsupported version</param>
    /// <param name="flags">the flags indicating schema validation flags</param>
    /// <returns>the read element</returns>
    protected static T Read<T>(Stream stream, ValidationEventHandler validationEventHandler, bool force, XmlSchemaValidationFlags flags) where T : xx_RootElement, new()
    {
      // The result of new T() is only a starting point; its version is replaced by the file's own
      // version below.
      T element = new T();
      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;

      //build a document out of the stream
      doc.Load(stream);

      //walk through the element names to find the root node, note we don't want to do anything if it didn't find it
      int index = 0;

      List<xx_ElementNameAttribute> elementNames = element.ElementNames;
      XmlNode node = null;
      // The do-while reads index 0 before any check, so ElementNames must hold at least one entry
      // or this throws. Names are tried in order and the first matching root wins.
      do
      {
        node = doc.SelectSingleNode(string.Format("/{0}", elementNames[index].Name));
        if (node != null)
        {
          break;
        }
      } while (++index < elementNames.Count);

      if (node != null)
      {
        //add namespace if not already defined
        XmlAttribute namespaceAttribute = node.Attributes["xmlns"];
        if (namespaceAttribute == null)
        {
          namespaceAttribute = doc.CreateAttribute("xmlns");
          namespaceAttribute.Value = element.DefaultNamespace;
          node.Attributes.Append(namespaceAttribute);
        }
      }

      using (MemoryStream origStream = new MemoryStream())
      {
        XmlReaderSettings readerSettings;
        using (MemoryStream workingStream1 = new MemoryStream())
        {
          // Two copies are kept because ReadVersion reads its stream to the end. The second copy
          // is rewound for the validating reader.
          doc.Save(workingStream1);
          doc.Save(origStream);
          workingStream1.Seek(0, SeekOrigin.Begin);
          origStream.Seek(0, SeekOrigin.Begin);

          //read the version from the document
          element.Version = element.ReadVersion(workingStream1);

          workingStream1.Close();
        }
        //read out the xml that has now the namespace added
        readerSettings = new XmlReaderSettings();
        readerSettings.IgnoreWhitespace = true;

        // force only skips schema validation; an unsupported version has already thrown at the
        // Version assignment above.
        if (!force)
        {
          // The schema is chosen by the version just read from the file. A missing resource means
          // the file is read without validation.
          XmlSchema schema = element.GetSchema();
          if (schema != null)
          {
            readerSettings.Schemas.Add(schema);
            readerSettings.ValidationFlags = flags;
            readerSettings.ValidationType = ValidationType.Schema;
          }
          if (validationEventHandler != null)
          {
            // Without a handler, schema errors are thrown as exceptions instead of being reported.
            readerSettings.ValidationEventHandler += validationEventHandler.Invoke;
          }
        }

        using (XmlReader xreader = XmlReader.Create(origStream, readerSettings))
        {
          element.ReadXml(xreader);
        }
        origStream.Close();
      }
      return element;
    }

    /// <summary>
    /// ReadXml
    /// </summary>
    /// <param name="reader">reader</param>
    public override void ReadXml(XmlReader reader)
    {
      bool readOK = false;
      if (!string.IsNullOrEmpty(DefaultNamespace))
      {
        // ReadToFollowing skips to the first matching element. If none exists, nothing is read and
        // no exception is thrown.
        readOK = reader.ReadToFollowing(ElementName, DefaultNamespace);
      }
      else
      {
        readOK = reader.ReadToFollowing(ElementName);
      }
      if (readOK)
      {
        base.ReadXml(reader);
      }
    }

    /// <summary>
    /// Write
    /// </summary>
    /// <param name="fileName">fileName</param>
    public void Write(string fileName)
    {
      Write(fileName, Encoding.UTF8);
    }

    public void Write(string fileName, Encoding encoding)
    {
      // FileMode.Create truncates an existing file.
      Stream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
      Write(fs, encoding);
      fs.Close();
    }

    public void Write(Stream stream, Encoding encoding)
    {
      XmlWriterSettings settings = new XmlWriterSettings();
      settings.Encoding = encoding;
      settings.OmitXmlDeclaration = false;

      XmlWriter writer = XmlWriter.Create(stream, settings);
      WriteXml(writer);
      writer.Close();
    }

    protected override void WriteAttributes(XmlWriter writer)
    {
      //write version
      if (Version == null)
      {
        throw new xx_XmlException("Version cannot be null");
      }

      //write attributes
      WriteVersionAttribute(writer);
      // Declarations marked as the default namespace are left out here; only the other namespace
      // declarations are written.
      WriteNamespaceAttributes(writer, false);
    }

    /// <summary>
    /// WriteVersionAttribute
    /// </summary>
    /// <param name="writer">writer</param>
    protected virtual void WriteVersionAttribute(XmlWriter writer)
    {
      // This writes the same dotted form that ReadVersion's pattern accepts.
      writer.WriteAttributeString(VersionAttributeName, Version.ToString());
    }

    /// <summary>
    /// WriteNamespaceAttributes
    /// </summary>
    /// <param name="writer">writer</param>
    /// <param name="includeDefaultNamespace">includeDefaultNamespace</param>
    private void WriteNamespaceAttributes(XmlWriter writer, bool includeDefaultNamespace)
    {
      xx_NamespaceAttribute[] namespaces = GetNameSpaceAttributes();
      if (namespaces != null)
      {
        foreach (xx_NamespaceAttribute ns in namespaces)
        {
          if ((includeDefaultNamespace) || (!ns.IsDefaultNameSpace))
          {
            writer.WriteAttributeString("xmlns", ns.Prefix, null, ns.Name);
          }
        }
      }
    }

    /// <summary>
    /// Returns the supported versions
    /// </summary>
    /// <returns>an array of all the supported versions</returns>
    public Version[] GetSupportedVersions()
    {
      return SupportedVersions.ToArray();
    }
  }

  /// <summary>
  /// Each supported version is a separate attribute. Derived classes must restate them because
  /// Inherited is false.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
  public class xx_SupportedVersionAttribute : Attribute
  {
    private Version m_version;

    public xx_SupportedVersionAttribute(string version)
    {
      // A malformed string throws when the attributes are created through reflection, not at
      // compile time.
      m_version = new Version(version);
    }

    public Version Version
    {
      get { return m_version; }
    }
  }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
  public class xx_VersionAttributeNameAttribute : Attribute
  {
    private string m_name;

    public xx_VersionAttributeNameAttribute(string name)
    {
      m_name = name;
    }

    public string Name
    {
      get { return m_name; }
      set { m_name = value; }
    }
  }
}

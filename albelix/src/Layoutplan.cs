/*
 * Represents a layout plan as the root XML element, owning six child collections: units, project
 * data, definitions, floors, cargoes and articles. The constructor creates each child and attaches
 * it to this root. Reading picks up the application and appversion attributes, then reads the
 * children in a fixed order. Writing mirrors that order, with some children gated on RootVersion.
 * Query helpers walk floors, areas and entities, or root and per-floor definitions. Two extra
 * helpers apply an XSLT to the serialised plan and compare this assembly's version with a required
 * minimum.
 */
using System.Xml;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Xml.Schema;
using System.Security.Cryptography;
using System;
using System.Text;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
// << 3.0.0.0
{
    ///<summary>
    /// ElementName layoutplan
    ///</summary>
    [melrorio.Xml.xx_ElementName("layoutplan")]
    // << 1.14
    [melrorio.Xml.xx_SupportedVersion("1.0.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.1.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.2.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.2.1.0")]
    [melrorio.Xml.xx_SupportedVersion("1.4.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.7.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.12.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.14.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.15.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.16.0.0")]
    [melrorio.Xml.xx_SupportedVersion("1.18.0.0")]
    // >> 1.14
    [melrorio.Xml.xx_SupportedVersion("1.19.0.0")]// 3.0
    [melrorio.Xml.xx_SupportedVersion("1.20.0.0")]// 3.0
    [melrorio.Xml.xx_SupportedVersion("3.0.0.0")]
    [melrorio.Xml.xx_SupportedVersion("3.3.0.0")]
    ///<summary>
    /// Default namespace
    ///</summary>
    [melrorio.Xml.xx_Namespace("http://www.layoutplan.example/schemas/zenrirel")]
    ///<summary>
    /// Default name of the version attribute
    ///</summary>
    [melrorio.Xml.xx_VersionAttributeName("version")]
    #region COM Wrapper stuff
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComDefaultInterface(typeof(ILayoutplan))]
	[System.Runtime.InteropServices.Guid(ComGuids.CLSID_LAYOUTPLAN)]
    #endregion
	public class Layoutplan : xx_RootElement, ILayoutplan
	{
		/// <summary>
		/// Written out only when non-empty; read back as null when the attribute is absent.
		/// </summary>
		private string m_application;
		/// <summary>
		/// Null means no application version; AppVersionString turns an empty or null string into
		/// null here.
		/// </summary>
		private System.Version m_appversion;
		private Units m_units;
		private ProjectData m_projectData;
		private Definitions m_definitions;
		private Floors m_floors;
		private Cargoes m_cargoes;
		private Articles m_articles;

		///<summary>
		///</summary>
		public static readonly Version v1_1 = new Version(1, 1);
		///<summary>
		///</summary>
		public static readonly Version v1_2 = new Version(1, 2);
		///<summary>
		///</summary>
		public static readonly Version v1_4 = new Version(1, 4);
		///<summary>
		///</summary>
		public static readonly Version v1_7 = new Version(1, 7);
		///<summary>
		///</summary>
		public static readonly Version v1_12 = new Version(1, 12);
// << 1.14
        /// <summary>
        /// 
        /// </summary>
        public static readonly Version v1_14 = new Version(1, 14);
        /// <summary>
        /// 
        /// </summary>
        public static readonly Version v1_15 = new Version(1, 15);
		///<summary>
		///</summary>
		public static readonly Version v1_16 = new Version(1, 16);
		///<summary>
		///</summary>
		public static readonly Version v1_18 = new Version(1, 18);
        // >> 1.14

        ///<summary>
        ///</summary>
        public static readonly Version v1_19 = new Version(1, 19);// 3.0
        ///<summary>
        ///</summary>
        public static readonly Version v1_20 = new Version(1, 20);// 3.0
        /// <summary>
        /// 
        /// </summary>
		public static readonly Version v2_3 = new Version(2, 3, 0, 0);
        /// <summary>
        /// 
        /// </summary>
        public static readonly Version v3_0 = new Version(3, 0, 0, 0);
        /// <summary>
        /// 
        /// </summary>
        public static readonly Version v3_3 = new Version(3, 3, 0, 0);
		///<summary>
		///</summary>
		public Layoutplan() : this(null)
		{
		}
        ///<summary>
        ///</summary>
        public Layoutplan(System.Version version)
            : base(version)
        {
            // Every child collection is created and attached here, so none is null when
            // ReadSubElements, WriteSubElements or the accessors use them.
            m_units = new Units();
            m_projectData = new ProjectData();
            m_definitions = new Definitions();
            m_floors = new Floors();
            m_cargoes = new Cargoes();// 3.0
            m_articles = new Articles();// 3.3

            m_units.Attach(this);
            m_projectData.Attach(this);
            m_definitions.Attach(this);
            m_floors.Attach(this);
            m_cargoes.Attach(this);// 3.0
            m_articles.Attach(this);// 3.3
        }

        #region xx_Element members
        /// <summary>
        /// Explicit interface member that forwards to the inherited Write overload taking a file
        /// name.
        /// </summary>
        void ILayoutplan.Write(string _fileName)
        {
            Write(_fileName);
        }
        #endregion

        #region 1.12 specific
        ///<summary>
        ///</summary>
		[System.ComponentModel.Browsable(false)]
        public Units Units
        {
            get
            {
                return m_units;
            }
        }
        ///<summary>
        ///</summary>
		[System.ComponentModel.Browsable(false)]
		public ProjectData ProjectData
		{
			get
			{
				return m_projectData;
			}
		}
        ///<summary>
        ///</summary>
		[System.ComponentModel.Browsable(false)]
		public Definitions Definitions
		{
			get
			{
                return m_definitions;
			}
		}
        ///<summary>
        ///</summary>
		[System.ComponentModel.Browsable(false)]
		public Floors Floors
		{
			get
			{
                return m_floors;
			}
		}
#endregion 1.12 specific

        #region 3.0 specific
        ///<summary>
        ///</summary>
		[System.ComponentModel.Browsable(false)]
		public Cargo[] Cargoes
		{
			get
			{
                // Callers receive the array built by ToArray; new cargoes go in through AddCargo
                // rather than through this property.
                return m_cargoes.ToArray();
			}
		}
        #endregion 3.0 specific

        #region 3.3 specific
        ///<summary>
        ///</summary>
		[System.ComponentModel.Browsable(false)]
		public Article[] Articles
		{
			get
			{
                // Same pattern as Cargoes; articles are added through AddArticle.
                return m_articles.ToArray();
			}
		}
        #endregion 3.3 specific

        ///<summary>
        ///</summary>
		public String VersionString
		{
			get
			{
				return Version.ToString();
			}
			set
			{
				Version version = new Version(value);
				Version = version;
			}
		}

        /// <summary>
        /// Collects entity ids across all floors and areas; the first repeated id sets res to false
        /// and the three breaks unwind every loop. For ids A, B, A the result is false at the third
        /// entity; a plan with no entities gives true. List.Contains scans linearly, so cost grows
        /// with the square of the entity count.
        /// </summary>
        private bool HasUniqueEntityIds()
        {
            bool res = true;
            List<string> list = new List<string>();

			foreach(Floor floor in m_floors)
			{
				foreach(Area area in floor.Areas)
				{
					foreach(Entity entity in area.Entities)
					{
                        res = !list.Contains(entity.Id);
                        if (!res)
                            break;
                        list.Add(entity.Id);
					}
                    if (!res)
                        break;
				}
                if (!res)
                    break;
			}
            return res;
        }

        ///<summary>
        ///</summary>
		public T[] GetEntities<T>()
		where T : Entity
		{
			// A null predicate means every entity of type T is returned.
			return GetEntities<T>(null);
		}

        ///<summary>
        ///</summary>
		public T[] GetEntities<T>(Predicate<T> match)
		where T : Entity
		{
			// Results keep floor, then area, then entity order; the predicate is called only for
			// entities that are of type T, so it never sees other entity types.
			List<T> list = new List<T>();

			foreach(Floor floor in m_floors)
			{
				foreach(Area area in floor.Areas)
				{
					foreach(Entity entity in area.Entities)
					{
						T t = entity as T;
						if (t != null)
						{
							bool found = true;
							if (match != null)
								found = match(t);
							if (found)
								list.Add(t);
						}
					}
				}
			}

			return list.ToArray();
		}

        ///<summary>
        ///</summary>
        public T[] GetDefinitions<T>()
		where T : ObjectDefinition
		{
			// A null predicate is passed down to each Definitions collection unchanged.
			return GetDefinitions<T>(null);
		}

        public T[] GetDefinitions<T>(Predicate<T> match)
		where T : ObjectDefinition
		{
			List<T> list = new List<T>();

            // Root-level definitions come first, then each floor's in floor order; the same id at
            // both levels appears twice.
            list.AddRange(Definitions.GetDefinitions(match));
			foreach(Floor floor in m_floors)
			{
                list.AddRange(floor.Definitions.GetDefinitions(match));
			}

			return list.ToArray();
		}

		#region Read static methods
        ///<summary>
        ///</summary>
		public static Layoutplan Read(Stream stream, ValidationEventHandler validationEventHandler)
		{
			// Delegates to the generic inherited Read, typed as Layoutplan, with the caller's
			// schema validation handler.
			return Read<Layoutplan>(stream, validationEventHandler);
		}

        ///<summary>
        ///</summary>
		public static Layoutplan Read(string fileName, ValidationEventHandler validationEventHandler)
		{
            return Read<Layoutplan>(fileName, validationEventHandler);
		}
        #endregion

        #region ReadWriter
        ///<summary>
        ///</summary>
		protected override void ReadAttributes(XmlReader reader)
		{
			// GetAttribute returns null for a missing attribute, which AppVersionString stores as
			// null; a malformed appversion throws from the Version constructor.
			m_application = reader.GetAttribute("application");
			AppVersionString = reader.GetAttribute("appversion");
		}
		
		///<summary>
		///</summary>
        protected override void ReadSubElements(XmlReader reader)
		{
            // The children are read in document order: units, project data, definitions, floors,
            // cargoes, articles. Units are read only when RootVersion is at least 1.16.
            base.ReadSubElements(reader);

            if (RootVersion >= v1_16)
            {
                m_units.ReadXml(reader);
            }
            m_projectData.ReadXml(reader);
            // >> 1.16
            m_definitions.ReadXml(reader);
            m_floors.ReadXml(reader);
        	// << 1.15
            m_cargoes.ReadXml(reader);// 3.0
            // << 1.18
            m_articles.ReadXml(reader);
            // >> 1.18
        }
        ///<summary>
        ///</summary>
		public override Version ReadVersion(Stream stream)
		{
            // The whole stream is loaded and then rewound, so the stream must support seeking.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(stream);
            stream.Seek(0, System.IO.SeekOrigin.Begin);
            Version version = null;
            try
            {
                // First tries the version lookup in the default namespace with "/1.0.0" appended;
                // an xx_XmlException from that attempt is swallowed and leaves version null.
                string ns = DefaultNamespace + "/1.0.0";
                version = base.ReadVersion(stream, ns);
            }
            catch (xx_XmlException)
            {
            }
            // If no 1.0 use other namespaces
            if (version == null)
            {

                // Falls back by saving the loaded document into a fresh memory stream and asking
                // the base class without an explicit namespace.
                System.IO.MemoryStream s = new System.IO.MemoryStream ();
                xmlDoc.Save(s);
                s.Seek(0, System.IO.SeekOrigin.Begin);
                version = base.ReadVersion(s);
                s.Close();
            }
            return version;
		}

        ///<summary>
        ///</summary>
		protected override void WriteAttributes(XmlWriter writer)
		{
			// Base attributes, including the version attribute, are written before application and
			// appversion.
			base.WriteAttributes(writer);
			if (!string.IsNullOrEmpty(m_application))
            {
				writer.WriteAttributeString("application", m_application);
            }
			if (!string.IsNullOrEmpty(AppVersionString))
            {
				writer.WriteAttributeString("appversion", AppVersionString);
            }
		}

		///<summary>
		///</summary>
		protected override void WriteSubElements(XmlWriter writer)
		{
            // Mirrors the read order. Units and articles are written only for RootVersion of at
            // least 1.18, and cargoes for at least 1.15. For RootVersion 1.16 the output is
            // project data, definitions, floors and cargoes.
            if (RootVersion >= v1_18)
            {
                m_units.WriteXml(writer);
            }
			m_projectData.WriteXml(writer);
            // >> 1.18
			if (m_definitions != null)
			{
				m_definitions.WriteXml(writer);
			}
			m_floors.WriteXml(writer);
			// << 1.15
			if (RootVersion >= v1_15)
				m_cargoes.WriteXml(writer);
            // >> 1.15
			// << 1.18
			if (RootVersion >= v1_18)
				m_articles.WriteXml(writer);
            // >> 1.18
		}

        ///<summary>
        ///</summary>
        public IAttribute AddProjectData(string _name, string value)
        {
            // Adds through the project data collection and returns the attribute it creates.
            return m_projectData.Add(_name, value);
        }

        #region ILayoutplan members
		public ICargo GetCargo(int cargoNumber)
		{
			// Passes the cargo number straight to the Cargoes indexer.
			return m_cargoes[cargoNumber];
		}
		
		public ICargo AddCargo(int cargoNumber)
		{
			// The number is set on a new Cargo before it is added; there is no lookup for an
			// existing cargo with the same number.
			Cargo cargo = new Cargo();
            cargo.CargoNo = cargoNumber;
			m_cargoes.Add(cargo);
			return cargo;
		}
		
		public IAttribute GetProjectData(string _name)
		{
			return m_projectData[_name];
		}
		
		public IFloor GetFloor(string _name)
		{
			return this.Floors[_name];
		}
		
		public IFloor AddFloor(string _name, string _description)
		{
			return this.Floors.Add(_name, _description);
		}
		
		public IArticle AddArticle(string id, double number, string number_unit, string type, string code, string descr)
		{
			// The article is built from the given values and appended to the articles collection.
			Article article = new Article(id, number, number_unit, type, code, descr);
			m_articles.Add(article);
			return article;
		}
		
		public void SetUnits(string linear, string area, string volume, string weight, string loads)
		{
			// All five unit names are replaced together; each value is stored as given.
			m_units.Linear = linear;
			m_units.Area = area;
			m_units.Volume = volume;
			m_units.Weight = weight;
			m_units.Loads = loads;
		}
		
		public IObjectDefinition GetDefinition(string id)
		{
			// A null type makes GetDefinitionType match on id alone.
			return GetDefinitionType(id, null);
		}
		
		public IObjectDefinition GetDefinitionType(string id, string type)
		{
			// Searches root definitions first and looks at floor definitions only if nothing
			// matched there. A non-empty type is compared with GetType().Name, the short class
			// name without a namespace, so an id match of a different class is skipped. Null
			// entries are passed over.
			ObjectDefinition def = null;
			foreach (ObjectDefinition get_def in m_definitions)
			{
				if (get_def != null && get_def.Id == id)
					if ((!string.IsNullOrEmpty(type)))
					{
						if (get_def.GetType().Name == type)
						{
							def = get_def;
							break;
						}
					}
					else
					{
						def = get_def;
						break;
					}
			}
			
			if (def == null)
			{
				// Floor definitions are searched with the same id and type rules as the root
				// level.
				foreach (Floor get_floor in m_floors)
				{
					foreach (ObjectDefinition gest_def in get_floor.Definitions)
					{
						if (gest_def != null && gest_def.Id == id)
							if ((!string.IsNullOrEmpty(type)))
							{
								if (gest_def.GetType().Name == type)
								{
									def = gest_def;
									break;
								}
							}
							else
							{
								def = gest_def;
								break;
							}
					}
				}
			}
			return def;
		}

        /// <summary>
        /// Serialises the plan into memory in the requested encoding and rewinds it. It then runs
        /// the XSLT over it, writing to outputFilename in that same encoding. A non-empty cargo is
        /// passed as the stylesheet parameter output_cargo in the empty namespace; otherwise no
        /// arguments are passed.
        /// </summary>
        public void TransformToCargo(string xsltFilename, string cargo, string outputFilename, string encoding)
        {
            MemoryStream stream = null;
            XmlReader reader = null;
            TextWriter writer = null;
            try
            {
                // GetEncoding throws for an unknown encoding name; that exception is handled by
                // the catch below.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding(encoding);
                System.Xml.Xsl.XslCompiledTransform xslt = new System.Xml.Xsl.XslCompiledTransform();
                if (xslt != null)
                {
                    stream = new MemoryStream();
                    if (stream != null)
                    {
                        Write(stream, enc);
                        stream.Seek(0, SeekOrigin.Begin);
                        reader = XmlReader.Create(stream);
                        writer = new StreamWriter(outputFilename, false, enc);
                        if (reader != null && writer != null)
                        {
                            // Provide Query Parameters to Transform.
                            System.Xml.Xsl.XsltArgumentList args = null;
                            if (!String.IsNullOrEmpty(cargo))
                            {
                                args = new System.Xml.Xsl.XsltArgumentList();
                                args.AddParam("output_cargo", "", cargo);
                            }
                            // XsltSettings(false, true) disables the document() function and
                            // enables embedded script; the XmlUrlResolver resolves includes and
                            // imports relative to the stylesheet file.
                            System.Xml.Xsl.XsltSettings settings = new System.Xml.Xsl.XsltSettings(false, true);
                            XmlUrlResolver resolver = new XmlUrlResolver();
                            xslt.Load(xsltFilename, settings, resolver);
                            xslt.Transform(reader, args, writer);// would work for XmlDocument too
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Every exception is reported through xx_Debug.Fail and a message box and is not
                // rethrown, so the caller gets no signal that the transform failed.
                xx_Debug.Fail("Error TransformTo", 10002, ex);
                System.Windows.Forms.MessageBox.Show (ex.Message);
            }
            finally
            {
                // The reader is closed before the memory stream it reads from; the output writer
                // is closed last.
                if (reader != null)
                    reader.Close();
                if (stream != null)
                    stream.Close();
                if (writer != null)
                    writer.Close();
            }
            return ;
        }
        public bool CheckMinimalVersion(int major, int minor, int build, int revision, out string message)
        {
            message = null;
            string version = "0.0.0.0";

			System.Reflection.Assembly assembly = typeof(Layoutplan).Assembly;
            if (assembly != null)
            {
                // The file version is consulted only if the assembly version formats to an empty
                // string.
                version = assembly.GetName().Version.ToString();
                if (String.IsNullOrEmpty(version))
                {
                    System.Diagnostics.FileVersionInfo verInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location);
                    if (verInfo != null)
                    {
                        version = verInfo.FileVersion;
                    }
                }
            }
            // The Version constructor throws if the file version string cannot be parsed.
            Version current = new Version(version);
            Version minimum = new Version(major, minor, build, revision);
            bool atleast = current >= minimum;
            if (!atleast)
            {
                message = String.Format("Versie {0} van xlp_gener is te oud.\nInstalleer minimaal versie {1} van xlp_gener.", current, minimum);
                xx_Debug.Fail(message, 14001);
            }
            return atleast;
        }

		#endregion
#endregion ReadWriter

#region Properties
        ///<summary>
        ///</summary>
        public string AppVersionString
        {
            // Returns null when no application version is set, which makes WriteAttributes skip
            // the appversion attribute.
            get
            {
                string versionString = null;
                if (m_appversion != null)
                {
                    versionString = m_appversion.ToString();
                }
                return versionString;
            }
            set
            {
                // Empty or null clears the version; any other string must parse as a
                // System.Version or the constructor throws.
                if (String.IsNullOrEmpty(value))
                {
                    m_appversion = null;
                }
                else
                {
                    m_appversion = new Version(value);
                }
            }
        }
        ///<summary>
        ///</summary>
        public string Application
        {
            get
            {
                return m_application;
            }
            set
            {
                m_application = value;
            }
        }
        ///<summary>
        ///</summary>
        public System.Version AppVersion
        {
            get
            {
                return m_appversion;
            }
            // Stores the Version as given, without the parsing that AppVersionString applies.
            set
            {
                m_appversion = value;
            }
        }
        #endregion

	}
}
// >> 4.0.0.0

using System;
using System.Runtime.InteropServices;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
    [xx_ElementNameAttribute("slab", Version = "1.0.0.0")]
    [xx_ElementNameAttribute("prefab", Version = "1.7.0.0")]
    [
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        Guid(ComGuids.CLSID_SLABDEFINITION),
        ComDefaultInterface(typeof(ISlabDefinition))
    ]
    public class SlabDefinition : GeometryDefinition, ISlabDefinition, IGeometryDefinition
    {
        /// <summary>
        /// These names are shared by reading, writing and AddKeywords, so one string serves as both
        /// the XML element name and the keyword suffix.
        /// </summary>
        const string REALWEIGHT = "real_weight";
        const string TOPFINISH = "top_finish";
        const string BOTTOMFINISH = "bottom_finish";
        const string FINISH = "finish";

        private String m_type;
        private int m_workingWidth;
        private int m_standardWidth;
        private int m_additionalLength;
        private int m_externalReinforcement1;
        private int m_externalReinforcement2;
        private Reinforcement m_reinforcementType;
        private int m_cover;
        private int m_fireResistance;
        private String m_loadString;
        private bool m_stock;
        private bool m_reinforced;
        /// <summary>
        /// A null value means no saw side. The element is then neither written nor required when
        /// reading.
        /// </summary>
        private SawSide? m_sawSide;
        private System.Drawing.Image m_image;
        private Contour m_contour;
        private double m_isoHeight;
        private int m_isoTop;
        private int m_isoBottom;
        private int m_isoLeft;
        private int m_isoRight;
        private String m_concrete;
        private Supplements m_supplements;
        private Recesses m_recesses;
        private PlateType m_plateType;
        private double m_totalArea;
        private double m_realArea;
        private double m_realWeight;
        private Finish m_finish;

        /// <summary>
        /// All child objects are created and attached here, and ReadSubElements calls ReadXml on
        /// them without null checks. m_loadString and the numeric fields not listed keep their
        /// defaults (null and 0).
        /// </summary>
        public SlabDefinition()
        {
            m_type = m_concrete = "";
            m_workingWidth = m_additionalLength = m_externalReinforcement1 = m_externalReinforcement2 = m_cover = m_fireResistance = m_isoTop = m_isoBottom = m_isoLeft = m_isoRight = 0;
            m_image = null;
            m_isoHeight = 0.0;
            m_stock = m_reinforced = false;
            m_contour = new Contour();
            m_contour.Attach(this);
            m_supplements = new Supplements();
            m_supplements.Attach(this);
            m_recesses = new Recesses();
            m_recesses.Attach(this);
            m_reinforcementType = new Reinforcement();
            m_reinforcementType.Attach(this);
            m_sawSide = null;
            m_plateType = PlateType.Slabs;
            m_finish = new Finish();
            m_finish.Attach(this);
        }

        public String Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public int WorkingWidth
        {
            get { return m_workingWidth; }
            set { m_workingWidth = value; }
        }

        public int StandardWidth
        {
            get { return m_standardWidth; }
            set { m_standardWidth = value; }
        }

        public int AdditionalLength
        {
            get { return m_additionalLength; }
            set { m_additionalLength = value; }
        }

        public int ExternalReinforcement1
        {
            get { return m_externalReinforcement1; }
            set { m_externalReinforcement1 = value; }
        }

        public int ExternalReinforcement2
        {
            get { return m_externalReinforcement2; }
            set { m_externalReinforcement2 = value; }
        }

        /// <summary>
        /// This property does not store a value of its own. It reads and writes the Name of the
        /// attached Reinforcement object, which also holds the Fixed flag and the rebar and girder
        /// lists.
        /// </summary>
        public String ReinforcementType
        {
            get { return m_reinforcementType.Name; }
            set { m_reinforcementType.Name = value; }
        }

        public int Cover
        {
            get { return m_cover; }
            set { m_cover = value; }
        }

        public int FireResistance
        {
            get { return m_fireResistance; }
            set { m_fireResistance = value; }
        }

        public String LoadString
        {
            get { return m_loadString; }
            set { m_loadString = value; }
        }

        public bool Stock
        {
            get { return m_stock; }
            set { m_stock = value; }
        }

        public bool Reinforced
        {
            get { return m_reinforced; }
            set { m_reinforced = value; }
        }

        public SawSide? SawSide
        {
            get { return m_sawSide; }
            set { m_sawSide = value; }
        }

        /// <summary>
        /// The setter accepts null. In that case WriteSubElements skips the contour, and
        /// AddContourPoint or AddContourPointExtReinf creates a new one.
        /// </summary>
        public Contour Contour
        {
            get { return m_contour; }
            set { m_contour = value; }
        }

        public System.Drawing.Image Image
        {
            get { return m_image; }
            set { m_image = value; }
        }

        public double IsoHeight
        {
            get { return m_isoHeight; }
            set { m_isoHeight = value; }
        }

        public int IsoTop
        {
            get { return m_isoTop; }
            set { m_isoTop = value; }
        }

        public int IsoBottom
        {
            get { return m_isoBottom; }
            set { m_isoBottom = value; }
        }

        public int IsoLeft
        {
            get { return m_isoLeft; }
            set { m_isoLeft = value; }
        }

        public int IsoRight
        {
            get { return m_isoRight; }
            set { m_isoRight = value; }
        }

        public String Concrete
        {
            get { return m_concrete; }
            set { m_concrete = value; }
        }

        public Supplements Supplements
        {
            get { return m_supplements; }
        }

        public Recesses Recesses
        {
            get { return m_recesses; }
        }

        public PlateType PlateType
        {
            get { return m_plateType; }
            set { m_plateType = value; }
        }

        public double TotalArea
        {
            get { return m_totalArea; }
            set { m_totalArea = value; }
        }

        public double RealArea
        {
            get { return m_realArea; }
            set { m_realArea = value; }
        }

        public double RealWeight
        {
            get { return m_realWeight; }
            set { m_realWeight = value; }
        }

        public Finish Finish
        {
            get { return m_finish; }
        }

        /// <summary>
        /// The explicit ISlabDefinition member returns the same Finish instance, typed as IFinish.
        /// </summary>
        IFinish ISlabDefinition.Finish
        {
            get { return m_finish; }
        }

        /// <summary>
        /// Each child is moved only if present. The reinforcement passes the matrix on to all its
        /// girders and rebars.
        /// </summary>
        public void TransformBy(xx_GeMatrix3d m)
        {
            if (m_contour != null)
                m_contour.TransformBy(m);

            if (m_supplements != null)
                m_supplements.TransformBy(m);

            if (m_reinforcementType != null)
                m_reinforcementType.TranformBy(m);
        }

        /// <summary>
        /// The typed entity lookup is delegated to the base generic GetEntities.
        /// </summary>
        public SlabEntity[] GetEntities()
        {
            return base.GetEntities<SlabEntity>();
        }

        public Reinforcement GetReinforcementType()
        {
            return m_reinforcementType;
        }

        /// <summary>
        /// Child elements are tested in the same order WriteSubElements writes them. Each step
        /// reads only when ReadNextElement reports the expected element, so an omitted optional
        /// element leaves the field at its current value.
        /// </summary>
        protected override void ReadSubElements(System.Xml.XmlReader reader)
        {
            base.ReadSubElements(reader);

            #region type

            if (ReadNextElement(reader, "type"))
                Type = reader.ReadElementContentAsString();

            #endregion

            #region plate type

            // plate_type exists only from 1.7.0.0. Empty content keeps the current value (Slabs
            // after construction). Enum.Parse is case-sensitive and throws on an unknown name.
            if (RootVersion >= new Version("1.7.0.0"))
            {
                if (ReadNextElement(reader, "plate_type"))
                {
                    String content = reader.ReadElementContentAsString();
                    if (!String.IsNullOrEmpty(content))
                        m_plateType = (PlateType)Enum.Parse(typeof(PlateType), content);
                }
            }

            #endregion

            #region working width

            if (ReadNextElement(reader, "working_width"))
            {
                WorkingWidth = reader.ReadElementContentAsInt();
                // Files older than v1_12 have no standard_width element, so the working width is
                // copied. For example, working_width 1200 in a 1.7 file gives StandardWidth 1200.
                // Newer files overwrite this value later from standard_width.
                if (RootVersion < Layoutplan.v1_12)
                    StandardWidth = WorkingWidth;
            }

            #endregion

            #region additional length

            // This reads the zero-defaulted integers that WriteSubElements omits when they are
            // zero. A missing element therefore reads back as 0.
            if (ReadNextElement(reader, "additional_length"))
                AdditionalLength = reader.ReadElementContentAsInt();
 
            #endregion

            #region external reinforcement 1

            if (ReadNextElement(reader, "ext_reinforcement1"))
                ExternalReinforcement1 = reader.ReadElementContentAsInt();

            #endregion

            #region external reinforcement 2

            if (ReadNextElement(reader, "ext_reinforcement2"))
                ExternalReinforcement2 = reader.ReadElementContentAsInt();  

            #endregion

            #region reinforcement

            //In the XML structure of XLP older than 1.7, the reinforcement type was stored directly
            //into the […] slab element.
            //As from XML version 1.7, the reinforcement type is stored unside a [...] reinforcement
            //element. For being able to open correctly the XML file with the old structure we had
            //to treat the root version
            if (RootVersion < new Version("1.7.0.0"))
            {
                // Only the name is taken from these older files; Fixed and the rebar and girder
                // lists keep their constructor defaults.
                if (ReadNextElement(reader, "reinforcementtype"))
                    m_reinforcementType.Name = reader.ReadElementContentAsString();
            }
            else
                m_reinforcementType.ReadXml(reader);

            #endregion

            #region cover (concrete cover, allowance on each side for the development of the steel reinforcement)

            if (ReadNextElement(reader, "cover"))
                Cover = reader.ReadElementContentAsInt();

            #endregion

            #region fireresistance

            if (ReadNextElement(reader, "fireresistance"))
                FireResistance = reader.ReadElementContentAsInt();

            #endregion
            
            #region load string (optional)

            if (RootVersion >= new Version("1.2.1.0"))
            {
                if (ReadNextElement(reader, "load_string"))
                    LoadString = reader.ReadElementContentAsString();
            }

            #endregion

            #region stock

            // Stock and reinforced are always written, so they are normally present. The fields
            // are set directly instead of through their properties.
            if (ReadNextElement(reader, "stock"))
                m_stock = reader.ReadElementContentAsBoolean();

            #endregion
            
            #region is reinforced

            if (ReadNextElement(reader, "reinforced"))
                m_reinforced = reader.ReadElementContentAsBoolean();

            #endregion
            
            #region saw side

            // An empty sawside element leaves m_sawSide unchanged, so null after construction.
            // Other text must match a SawSide name exactly or Enum.Parse throws.
            if (ReadNextElement(reader, "sawside"))
            {
                String sideStr = reader.ReadElementContentAsString();
                if (!String.IsNullOrEmpty(sideStr))
                    m_sawSide = (SawSide)Enum.Parse(typeof(SawSide), sideStr);
            }

            #endregion
            
            #region contour

            // m_contour is used without a null check, so the contour created in the constructor
            // must still be present when reading.
            if (ReadNextElement(reader, "contour"))
                m_contour.ReadXml(reader);

            #endregion
            
            #region recess contours

            if (ReadNextElement(reader, "recesses"))
                m_recesses.ReadXml(reader);
            #endregion
            
            #region iso height

            if (ReadNextElement(reader, "iso_height"))
                IsoHeight = reader.ReadElementContentAsDouble();

            #endregion

            #region iso top

            if (ReadNextElement(reader, "iso_top"))
                IsoTop = reader.ReadElementContentAsInt();

            #endregion

            #region iso bottom

            if (ReadNextElement(reader, "iso_bottom"))
                IsoBottom = reader.ReadElementContentAsInt();

            #endregion

            #region iso left

            if (ReadNextElement(reader, "iso_left"))
                IsoLeft = reader.ReadElementContentAsInt();

            #endregion

            #region iso right

            if (ReadNextElement(reader, "iso_right"))
                IsoRight = reader.ReadElementContentAsInt();

            #endregion
            
            #region concrete

            if (ReadNextElement(reader, "concrete"))
                Concrete = reader.ReadElementContentAsString();

            #endregion
            
            #region supplements

            if (ReadNextElement(reader, "supplements"))
                m_supplements.ReadXml(reader);

            #endregion
            
            #region totalarea

            if (RootVersion >= new Version("1.7.0.0"))
            {
                if (ReadNextElement(reader, "totalarea"))
                    TotalArea = reader.ReadElementContentAsDouble();
            }
            #endregion
            #region realarea

            if (RootVersion >= new Version("1.7.0.0"))
            {
                if (ReadNextElement(reader, "realarea"))
                    RealArea = reader.ReadElementContentAsDouble();
            }
            #endregion
            #region standard_width

            // This read comes after the working_width step, so for v1_12 and newer the stored
            // standard width replaces nothing copied earlier and is used as is.
            if (RootVersion >= Layoutplan.v1_12)
            {
                if (ReadNextElement(reader, "standard_width"))
                    StandardWidth = reader.ReadElementContentAsInt();
            }

            #endregion
            
            #region real_weight

            // From v1_16 on, real_weight is always written, so it is expected here, although a
            // missing element still leaves m_realWeight unchanged.
            if (RootVersion >= Layoutplan.v1_16)
            {
                if (ReadNextElement(reader, REALWEIGHT))
                    m_realWeight = reader.ReadElementContentAsDouble();
            }

            #endregion
            
            #region top and bottom finishes

            // From v3_0 the finishes are a nested finish element read by Finish itself. Between
            // v1_19 and v3_0 they are separate top and bottom text elements. Older documents carry
            // no finish, so m_finish keeps its constructed state.
            if (RootVersion >= Layoutplan.v3_0)
            {
                if (ReadNextElement(reader, FINISH))
                    m_finish.ReadXml(reader);
            }
            else if (RootVersion >= Layoutplan.v1_19)
            {
                // Each text is converted with xx_Convert.ToEnum, which receives the finish's
                // current DetermineTopFinish or DetermineBottomFinish result as its second
                // argument.
                if (ReadNextElement(reader, TOPFINISH))
                    m_finish.Top = xx_Convert.ToEnum(reader.ReadElementContentAsString(), m_finish.DetermineTopFinish());

                if (ReadNextElement(reader, BOTTOMFINISH))
                    m_finish.Bottom = xx_Convert.ToEnum(reader.ReadElementContentAsString(), m_finish.DetermineBottomFinish());
            }

            #endregion
        }
        
        protected override void WriteSubElements(System.Xml.XmlWriter writer)
        {
            base.WriteSubElements(writer);
            
            // The type element is always written, even when empty, because ReadSubElements looks
            // for it first.
            writer.WriteElementString("type", m_type);
            
            if (RootVersion >= new Version("1.7.0.0"))
                writer.WriteElementString("plate_type", m_plateType.ToString());

            // Zero integers are omitted. Because a missing element leaves the constructor's 0 in
            // place on reading, a zero value still round-trips. For example, m_workingWidth 0
            // writes nothing and reads back as 0.
            if (m_workingWidth != 0)
                writer.WriteElementString("working_width", System.Xml.XmlConvert.ToString(m_workingWidth));

            if (m_additionalLength != 0)
                writer.WriteElementString("additional_length", System.Xml.XmlConvert.ToString(m_additionalLength));     

            if (m_externalReinforcement1 != 0)
                writer.WriteElementString("ext_reinforcement1", System.Xml.XmlConvert.ToString(m_externalReinforcement1));     

            if (m_externalReinforcement2 != 0)
                writer.WriteElementString("ext_reinforcement2", System.Xml.XmlConvert.ToString(m_externalReinforcement2));

            if (RootVersion >= new Version("1.7.0.0"))
                m_reinforcementType.WriteXml(writer);
            else
                writer.WriteElementString("reinforcementtype", m_reinforcementType.Name);

            // Cover is always written, even when zero, unlike fire resistance and the other
            // optional integers.
            writer.WriteElementString("cover", System.Xml.XmlConvert.ToString(m_cover));     

            if (m_fireResistance != 0)
                writer.WriteElementString("fireresistance", System.Xml.XmlConvert.ToString(m_fireResistance));

            if (RootVersion >= new Version("1.2.1.0") && !String.IsNullOrEmpty(m_loadString))
                writer.WriteElementString("load_string", m_loadString);
            writer.WriteElementString("stock", System.Xml.XmlConvert.ToString(m_stock));

            writer.WriteElementString("reinforced", System.Xml.XmlConvert.ToString(m_reinforced));

            // The enum name is written (for example "Left"), which is the form Enum.Parse expects
            // when reading.
            if (m_sawSide.HasValue)
                writer.WriteElementString("sawside", m_sawSide.ToString());
            if (m_contour != null)
                m_contour.WriteXml(writer);
            
            // An empty recess list is omitted; reading then leaves the constructed empty list.
            if (m_recesses.Count > 0)
                m_recesses.WriteXml(writer);

            if (m_isoHeight != 0.0)
                writer.WriteElementString("iso_height", System.Xml.XmlConvert.ToString(m_isoHeight));

            if (m_isoTop != 0)
                writer.WriteElementString("iso_top", System.Xml.XmlConvert.ToString(m_isoTop));
            
            if (m_isoBottom != 0)
                writer.WriteElementString("iso_bottom", System.Xml.XmlConvert.ToString(m_isoBottom));
            
            if (m_isoLeft != 0)
                writer.WriteElementString("iso_left", System.Xml.XmlConvert.ToString(m_isoLeft));
            
            if (m_isoRight != 0)
                writer.WriteElementString("iso_right", System.Xml.XmlConvert.ToString(m_isoRight));
            
            if (!String.IsNullOrEmpty(m_concrete))
                writer.WriteElementString("concrete", m_concrete);
            
            if (m_supplements.Count > 0)
                m_supplements.WriteXml(writer);
            
            if (RootVersion >= new Version("1.7.0.0"))
            {
                if (m_totalArea != 0)
                    writer.WriteElementString("totalarea", System.Xml.XmlConvert.ToString(m_totalArea));
                
                if (m_realArea != 0)
                    writer.WriteElementString("realarea", System.Xml.XmlConvert.ToString(m_realArea));   
            }

            // standard_width is written only from 1.12.0.0. For older documents the reader copies
            // working_width into StandardWidth instead.
            if (RootVersion >= new Version("1.12.0.0"))
            {
                if (m_standardWidth != 0)
                    writer.WriteElementString("standard_width", System.Xml.XmlConvert.ToString(m_standardWidth));
            }

            // Unlike most numbers here, real weight is written even when it is 0.
            if (RootVersion >= Layoutplan.v1_16)
                writer.WriteElementString(REALWEIGHT, System.Xml.XmlConvert.ToString(m_realWeight));

            // The format chosen must match the version gate in ReadSubElements. For v1_19 up to
            // v3_0, the values written are the determined finishes, not the raw Top and Bottom
            // properties.
            if (RootVersion >= Layoutplan.v3_0)
                m_finish.WriteXml(writer);
            else if (RootVersion >= Layoutplan.v1_19)
            {
                writer.WriteElementString(TOPFINISH, m_finish.DetermineTopFinish().ToString());
                writer.WriteElementString(BOTTOMFINISH, m_finish.DetermineBottomFinish().ToString());
            }
        }
        
        /// <summary>
        /// If the Contour property was set to null, a new contour is created here before the point
        /// is added.
        /// </summary>
        public IContourPoint AddContourPoint(double _x, double _y, double _z)
        {
            if (m_contour == null)
                m_contour = new Contour();

            return m_contour.AddPoint(_x, _y, _z);
        }

        /// <summary>
        /// This works like AddContourPoint but passes an external reinforcement value for the point
        /// through Contour.AddPointExtReinf.
        /// </summary>
        public IContourPoint AddContourPointExtReinf(double _x, double _y, double _z, double extreinf)
        {
            if (m_contour == null)
                m_contour = new Contour();

            return m_contour.AddPointExtReinf(_x, _y, _z, extreinf);
        }

        /// <summary>
        /// Quantity and Length are set through the ISupplement interface, while Name and
        /// Description are set on the class. The supplement is appended to m_supplements before it
        /// is returned.
        /// </summary>
        public ISupplement AddSupplement(String _name, String _description, double _quantity, int _length)
        {
            var supplement = new Supplement();

            supplement.Name = _name;
            supplement.Description = _description;
            ((ISupplement)supplement).Quantity = _quantity;
            ((ISupplement)supplement).Length = _length;
            m_supplements.Add(supplement);

            return supplement;
        }

        /// <summary>
        /// The existing Reinforcement object is renamed and refixed in place, so any rebars and
        /// girders already added stay attached. Attach is called on every call, not only when a new
        /// object is created.
        /// </summary>
        public IReinforcement SetReinforcement(String _name, bool fix)
        {
            if (m_reinforcementType == null)
                m_reinforcementType = new Reinforcement();
            m_reinforcementType.Attach(this);

            m_reinforcementType.Name = _name;
            m_reinforcementType.Fixed = fix;

            return m_reinforcementType;
        }

        /// <summary>
        /// These setters cover the three saw-side states. None clears the value so that no sawside
        /// element is written.
        /// </summary>
        public void SetSawSideNone()
        {
            m_sawSide = null;
        }

        public void SetSawSideLeft()
        {
            m_sawSide = albelix.Xml.SawSide.Left;
        }

        public void SetSawSideRight()
        {
            m_sawSide = albelix.Xml.SawSide.Right;
        }

        /// <summary>
        /// Slab, wide slab and wall are public on the class. The T-beam, block, beam and column
        /// setters below are reachable only through ISlabDefinition.
        /// </summary>
        public void SetPlateTypeSlab()
        {
            m_plateType = albelix.Xml.PlateType.Slabs;
        }

        public void SetPlateTypeWideSlab()
        {
            m_plateType = albelix.Xml.PlateType.WideSlabs;
        }

        public void SetPlateTypeWall()
        {
            m_plateType = albelix.Xml.PlateType.Walls;
        }

        void ISlabDefinition.SetPlateTypeTBeam()
        {
            m_plateType = albelix.Xml.PlateType.TBeams;
        }

        void ISlabDefinition.SetPlateTypeBlock()
        {
            m_plateType = albelix.Xml.PlateType.Blocks;
        }

        void ISlabDefinition.SetPlateTypeBeam()
        {
            m_plateType = albelix.Xml.PlateType.Beams;
        }

        void ISlabDefinition.SetPlateTypeColumn()
        {
            m_plateType = albelix.Xml.PlateType.Columns;
        }

        /// <summary>
        /// The top can be set to as-cast, rough or brushed, and the bottom to as-cast or
        /// fair-faced. Each setter writes directly into the shared Finish object.
        /// </summary>
        public void SetTopAsCast()
        {
            m_finish.Top = Finishes.AsCast;
        }

        public void SetTopRough()
        {
            m_finish.Top = Finishes.Rough;
        }

        public void SetTopBrushed()
        {
            m_finish.Top = Finishes.Brushed;
        }

        public void SetBottomAsCast()
        {
            m_finish.Bottom = Finishes.AsCast;
        }

        public void SetBottomFairFaced()
        {
            m_finish.Bottom = Finishes.FairFaced;
        }

        /// <summary>
        /// Every key is built with xx_String.Prefix from the caller's prefix. Base keywords are
        /// added first, and each supplement adds its own keywords under a supplement-specific
        /// prefix.
        /// </summary>
        public override void AddKeywords(xx_Keywords keywords, String prefix)
        {
            base.AddKeywords(keywords, prefix);

            keywords.Add(xx_String.Prefix(prefix, "additionallength"), AdditionalLength);
            keywords.Add(xx_String.Prefix(prefix, "concrete"), Concrete);
            keywords.Add(xx_String.Prefix(prefix, "cover"), Cover);
            keywords.Add(xx_String.Prefix(prefix, "externalreinforcement1"), ExternalReinforcement1);
            keywords.Add(xx_String.Prefix(prefix, "externalreinforcement2"), ExternalReinforcement2);
            keywords.Add(xx_String.Prefix(prefix, "fireresistance"), FireResistance);
            keywords.Add(xx_String.Prefix(prefix, "load_string"), LoadString);
            keywords.Add(xx_String.Prefix(prefix, "isobottom"), IsoBottom);
            keywords.Add(xx_String.Prefix(prefix, "isoheight"), IsoHeight);
            keywords.Add(xx_String.Prefix(prefix, "isoleft"), IsoLeft);
            keywords.Add(xx_String.Prefix(prefix, "isoright"), IsoRight);
            keywords.Add(xx_String.Prefix(prefix, "isotop"), IsoTop);
            if (Recesses != null)
                keywords.Add(xx_String.Prefix(prefix, "recesses"), Recesses.Count);
            keywords.Add(xx_String.Prefix(prefix, "reinforced"), Reinforced);
            keywords.Add(xx_String.Prefix(prefix, "reinforcementtype"), ReinforcementType);
            keywords.Add(xx_String.Prefix(prefix, "sawside"), SawSide);
            keywords.Add(xx_String.Prefix(prefix, "stock"), Stock);
            if (Supplements != null)
                keywords.Add(xx_String.Prefix(prefix, "supplements"), Supplements.Count);
            
            foreach (Supplement supplement in Supplements)
            {
                // The per-supplement prefix is lower-cased. For example, a code "AB" gives
                // "supplement_ab_". It is joined to the caller's prefix with xx_String.Suffix.
                String sprefix = String.Format("supplement_{0}_", supplement.Code).ToLower();
                supplement.AddKeywords(keywords, xx_String.Suffix(prefix, sprefix));

                // A supplement whose Name differs from its Code is registered a second time under
                // its name, so both spellings resolve to the same values.
                if (!Object.Equals(supplement.Code, supplement.Name))
                {
                    sprefix = String.Format("supplement_{0}_", supplement.Name).ToLower();
                    supplement.AddKeywords(keywords, xx_String.Suffix(prefix, sprefix));
                }
            }

            keywords.Add(xx_String.Prefix(prefix, "type"), Type);
            keywords.Add(xx_String.Prefix(prefix, "workingwidth"), WorkingWidth);
            keywords.Add(xx_String.Prefix(prefix, "standardwidth"), StandardWidth);
            keywords.Add(xx_String.Prefix(prefix, REALWEIGHT), m_realWeight);
            // The top and bottom finish keywords use the determined finishes, the same values
            // written to pre-v3_0 documents, alongside the raw default finish.
            keywords.Add(xx_String.Prefix(prefix, "default_finish"), m_finish.Default);
            keywords.Add(xx_String.Prefix(prefix, TOPFINISH), m_finish.DetermineTopFinish());
            keywords.Add(xx_String.Prefix(prefix, BOTTOMFINISH), m_finish.DetermineBottomFinish());
        }
    }
}

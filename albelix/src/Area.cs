using System;
using System.Xml;
using System.Runtime.InteropServices;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// An area of a floor: its contour, recesses, layout direction and side, and the entities laid out in it
    /// </summary>
    [xx_ElementName("area")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IArea))]
    public class Area : Object, IArea
    {
        private string m_name;
        private string m_description;
        private string m_type;
        private double m_floorThickness;
        private double m_slabWidth;
        private string m_concreteQuality;
        private double m_specificMass;
        private string m_strengthClass;
        private string m_exposureClass;
        private LayoutSide? m_layoutSide;
        private Direction m_direction;
        private Contour m_contour;
        private Recesses m_recesses;
        private Finish m_finish;
        private Entities m_entities;

        public Area()
            : this("", null)
        {
        }

        public Area(string _name, string _description)
        {
            m_name = _name;
            m_description = _description;
            m_contour = new Contour();
            m_contour.Attach(this);
            m_recesses = new Recesses();
            m_recesses.Attach(this);
            m_finish = new Finish();
            m_finish.Attach(this);
            m_entities = new Entities();
            m_entities.Attach(this);
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }

        public string Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        public double FloorThickness
        {
            get { return m_floorThickness; }
            set { m_floorThickness = value; }
        }

        public double SlabWidth
        {
            get { return m_slabWidth; }
            set { m_slabWidth = value; }
        }

        public string ConcreteQuality
        {
            get { return m_concreteQuality; }
            set { m_concreteQuality = value; }
        }

        public double SpecificMass
        {
            get { return m_specificMass; }
            set { m_specificMass = value; }
        }

        public string StrengthClass
        {
            get { return m_strengthClass; }
            set { m_strengthClass = value; }
        }

        public string ExposureClass
        {
            get { return m_exposureClass; }
            set { m_exposureClass = value; }
        }

        public Recesses Recesses
        {
            get { return m_recesses; }
        }

        public IFinish Finish
        {
            get { return m_finish; }
        }

        public Entities Entities
        {
            get { return m_entities; }
        }

        public void AddEntity(IEntity entity)
        {
            m_entities.Add((Entity)entity);
        }

        public bool RemoveEntity(IEntity entity)
        {
            return m_entities.Remove(entity as Entity);
        }

        public IContourPoint AddContourPoint(double _x, double _y, double _z)
        {
            return m_contour.AddPoint(_x, _y, _z);
        }

        public IPoint3d GetDirection()
        {
            return m_direction;
        }

        public void SetDirection(double _x, double _y, double _z)
        {
            m_direction = new Direction(_x, _y, _z);
            m_direction.Attach(this);
        }

        public void SetLayoutSideLeftToRight()
        {
            m_layoutSide = LayoutSide.LeftToRight;
        }

        public void SetLayoutSideRightToLeft()
        {
            m_layoutSide = LayoutSide.RightToLeft;
        }

        public void SetLayoutSideMiddle()
        {
            m_layoutSide = LayoutSide.Middle;
        }

        public void SetLayoutSideMiddlePlate()
        {
            m_layoutSide = LayoutSide.MiddlePlate;
        }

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

        protected override void ReadAttributes(XmlReader reader)
        {
            m_name = reader.GetAttribute("name");
            m_description = reader.GetAttribute("description");
        }

        protected override void ReadSubElements(XmlReader reader)
        {
            base.ReadSubElements(reader);

            if (ReadNextElement(reader, "type"))
                m_type = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "floor_thickness"))
                m_floorThickness = reader.ReadElementContentAsDouble();
            if (ReadNextElement(reader, "slab_width"))
                m_slabWidth = reader.ReadElementContentAsDouble();
            if (ReadNextElement(reader, "concrete_quality"))
                m_concreteQuality = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "specific_mass"))
                m_specificMass = reader.ReadElementContentAsDouble();
            if (ReadNextElement(reader, "strength_class"))
                m_strengthClass = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "exposure_class"))
                m_exposureClass = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "layout_side"))
                m_layoutSide = reader.ReadElementContentAsString().ToNullableEnum<LayoutSide>();
            if (ReadNextElement(reader, "direction"))
            {
                m_direction = new Direction();
                m_direction.Attach(this);
                m_direction.ReadXml(reader);
            }
            m_contour.ReadXml(reader);
            m_recesses.ReadXml(reader);
            m_finish.ReadXml(reader);
            m_entities.ReadXml(reader);
        }

        protected override void WriteAttributes(XmlWriter writer)
        {
            writer.WriteAttributeString("name", m_name);
            if (!String.IsNullOrEmpty(m_description))
                writer.WriteAttributeString("description", m_description);
        }

        protected override void WriteSubElements(XmlWriter writer)
        {
            base.WriteSubElements(writer);

            if (!String.IsNullOrEmpty(m_type))
                writer.WriteElementString("type", m_type);
            if (m_floorThickness != 0.0)
                writer.WriteElementString("floor_thickness", XmlConvert.ToString(m_floorThickness));
            if (m_slabWidth != 0.0)
                writer.WriteElementString("slab_width", XmlConvert.ToString(m_slabWidth));
            if (!String.IsNullOrEmpty(m_concreteQuality))
                writer.WriteElementString("concrete_quality", m_concreteQuality);
            if (m_specificMass != 0.0)
                writer.WriteElementString("specific_mass", XmlConvert.ToString(m_specificMass));
            if (!String.IsNullOrEmpty(m_strengthClass))
                writer.WriteElementString("strength_class", m_strengthClass);
            if (!String.IsNullOrEmpty(m_exposureClass))
                writer.WriteElementString("exposure_class", m_exposureClass);
            if (m_layoutSide.HasValue)
                writer.WriteElementString("layout_side", m_layoutSide.Value.ToString());
            if (m_direction != null)
                m_direction.WriteXml(writer);
            m_contour.WriteXml(writer);
            if (m_recesses.Count > 0)
                m_recesses.WriteXml(writer);
            m_finish.WriteXml(writer);
            if (m_entities.Count > 0)
                m_entities.WriteXml(writer);
        }
    }
}

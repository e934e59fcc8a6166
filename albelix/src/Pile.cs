using System;
using System.Xml;
using melrorio.Xml;

namespace albelix.Xml
{
    /// <summary>
    /// A pile (pocket) of a cargo: the entities stacked in it refer to it by cargo and pile number
    /// </summary>
    [xx_ElementName("pile")]
    public class Pile : Object, IPile
    {
        private string m_id;
        private int m_pileNo;
        private string m_name;
        private int m_weight;
        private int m_height;
        private int m_width;
        private int m_length;
        private int m_interdistance;
        private string m_heightRestriction;
        private string m_reinforcementRestriction;
        private string m_standardWidthRestriction;
        private string m_typeRestriction;
        private bool m_maxHeightLocked;
        private bool m_maxWeightLocked;
        private bool m_multiplePlatesInOneLevel;
        private bool m_reversedOrder;
        private bool m_useWeightDistribution;
        private int? m_fullPlateWidth;
        private int? m_maxLengthDiffWithBottomPlate;
        private int? m_maxLengthDiffWithPlateBelow;
        private int? m_maxWidthDiffWithPlateBelow;
        private Location m_location;
        private Centroid m_centroid;

        public Pile()
        {
            m_location = new Location();
            m_location.Attach(this);
            m_centroid = new Centroid();
            m_centroid.Attach(this);
        }

        public string Id { get { return m_id; } set { m_id = value; } }
        public int PileNo { get { return m_pileNo; } set { m_pileNo = value; } }
        public string Name { get { return m_name; } set { m_name = value; } }
        public int Weight { get { return m_weight; } set { m_weight = value; } }
        public int Height { get { return m_height; } set { m_height = value; } }
        public int Width { get { return m_width; } set { m_width = value; } }
        public int Length { get { return m_length; } set { m_length = value; } }
        public int Interdistance { get { return m_interdistance; } set { m_interdistance = value; } }
        public string HeightRestriction { get { return m_heightRestriction; } set { m_heightRestriction = value; } }
        public string ReinforcementRestriction { get { return m_reinforcementRestriction; } set { m_reinforcementRestriction = value; } }
        public string StandardWidthRestriction { get { return m_standardWidthRestriction; } set { m_standardWidthRestriction = value; } }
        public string TypeRestriction { get { return m_typeRestriction; } set { m_typeRestriction = value; } }
        public bool MaxHeightLocked { get { return m_maxHeightLocked; } set { m_maxHeightLocked = value; } }
        public bool MaxWeightLocked { get { return m_maxWeightLocked; } set { m_maxWeightLocked = value; } }
        public bool MultiplePlatesInOneLevel { get { return m_multiplePlatesInOneLevel; } set { m_multiplePlatesInOneLevel = value; } }
        public bool ReversedOrder { get { return m_reversedOrder; } set { m_reversedOrder = value; } }
        public bool UseWeightDistribution { get { return m_useWeightDistribution; } set { m_useWeightDistribution = value; } }

        public Location Location
        {
            get { return m_location; }
        }

        public Cargo Cargo
        {
            get { return Parent is xx_Element ? ((xx_Element)Parent).Parent as Cargo : null; }
        }

        public void SetFullPlateWidth(int _width) { m_fullPlateWidth = _width; }
        public void SetMaxLengthDiffWithBottomPlate(int _maxLengthDiff) { m_maxLengthDiffWithBottomPlate = _maxLengthDiff; }
        public void SetMaxLengthDiffWithPlateBelow(int _maxLengthDiff) { m_maxLengthDiffWithPlateBelow = _maxLengthDiff; }
        public void SetMaxWidthDiffWithPlateBelow(int _maxWidth) { m_maxWidthDiffWithPlateBelow = _maxWidth; }

        public void SetLocation(int _x, int _y, int _z)
        {
            m_location.X = _x;
            m_location.Y = _y;
            m_location.Z = _z;
        }

        public void SetCentroid(int _x, int _y)
        {
            m_centroid.X = _x;
            m_centroid.Y = _y;
        }

        /// <summary>
        /// Puts the entity on top of the pile
        /// </summary>
        public void AddEntity(IEntity e)
        {
            CargoEntity entity = (CargoEntity)e;
            Cargo cargo = Cargo;
            int cargoNo = cargo != null ? cargo.CargoNo : 0;
            int count = 0;
            Layoutplan layoutplan = RootElement as Layoutplan;
            if (layoutplan != null)
                count = layoutplan.GetEntities<CargoEntity>(delegate(CargoEntity ce) { return ce != entity && ce.Cargo == cargoNo && ce.Pile == m_pileNo; }).Length;
            entity.Cargo = cargoNo;
            entity.Pile = m_pileNo;
            entity.PileLocation = count + 1;
        }

        /// <summary>
        /// Whether the other pile lies beside this one (location is the corner, length along x, width along y)
        /// with no more than the interdistance between them
        /// </summary>
        public bool IsNeighbor(Pile pile)
        {
            if (pile == this)
                return false;
            double gapX = Math.Max(pile.Location.X - (m_location.X + m_length), m_location.X - (pile.Location.X + pile.Length));
            double gapY = Math.Max(pile.Location.Y - (m_location.Y + m_width), m_location.Y - (pile.Location.Y + pile.Width));
            return gapX <= m_interdistance && gapY <= m_interdistance;
        }

        protected override void ReadSubElements(XmlReader reader)
        {
            base.ReadSubElements(reader);

            if (ReadNextElement(reader, "id")) m_id = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "pile_no")) m_pileNo = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "name")) m_name = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "weight")) m_weight = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "height")) m_height = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "width")) m_width = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "length")) m_length = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "interdistance")) m_interdistance = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "height_restriction")) m_heightRestriction = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "reinforcement_restriction")) m_reinforcementRestriction = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "standard_width_restriction")) m_standardWidthRestriction = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "type_restriction")) m_typeRestriction = reader.ReadElementContentAsString();
            if (ReadNextElement(reader, "max_height_locked")) m_maxHeightLocked = reader.ReadElementContentAsBoolean();
            if (ReadNextElement(reader, "max_weight_locked")) m_maxWeightLocked = reader.ReadElementContentAsBoolean();
            if (ReadNextElement(reader, "multiple_plates_in_one_level")) m_multiplePlatesInOneLevel = reader.ReadElementContentAsBoolean();
            if (ReadNextElement(reader, "reversed_order")) m_reversedOrder = reader.ReadElementContentAsBoolean();
            if (ReadNextElement(reader, "use_weight_distribution")) m_useWeightDistribution = reader.ReadElementContentAsBoolean();
            if (ReadNextElement(reader, "full_plate_width")) m_fullPlateWidth = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "max_length_diff_with_bottom_plate")) m_maxLengthDiffWithBottomPlate = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "max_length_diff_with_plate_below")) m_maxLengthDiffWithPlateBelow = reader.ReadElementContentAsInt();
            if (ReadNextElement(reader, "max_width_diff_with_plate_below")) m_maxWidthDiffWithPlateBelow = reader.ReadElementContentAsInt();
            m_location.ReadXml(reader);
            m_centroid.ReadXml(reader);
        }

        protected override void WriteSubElements(XmlWriter writer)
        {
            base.WriteSubElements(writer);

            WriteOptional(writer, "id", m_id);
            writer.WriteElementString("pile_no", XmlConvert.ToString(m_pileNo));
            WriteOptional(writer, "name", m_name);
            writer.WriteElementString("weight", XmlConvert.ToString(m_weight));
            writer.WriteElementString("height", XmlConvert.ToString(m_height));
            writer.WriteElementString("width", XmlConvert.ToString(m_width));
            writer.WriteElementString("length", XmlConvert.ToString(m_length));
            writer.WriteElementString("interdistance", XmlConvert.ToString(m_interdistance));
            WriteOptional(writer, "height_restriction", m_heightRestriction);
            WriteOptional(writer, "reinforcement_restriction", m_reinforcementRestriction);
            WriteOptional(writer, "standard_width_restriction", m_standardWidthRestriction);
            WriteOptional(writer, "type_restriction", m_typeRestriction);
            WriteOptional(writer, "max_height_locked", m_maxHeightLocked);
            WriteOptional(writer, "max_weight_locked", m_maxWeightLocked);
            WriteOptional(writer, "multiple_plates_in_one_level", m_multiplePlatesInOneLevel);
            WriteOptional(writer, "reversed_order", m_reversedOrder);
            WriteOptional(writer, "use_weight_distribution", m_useWeightDistribution);
            WriteOptional(writer, "full_plate_width", m_fullPlateWidth);
            WriteOptional(writer, "max_length_diff_with_bottom_plate", m_maxLengthDiffWithBottomPlate);
            WriteOptional(writer, "max_length_diff_with_plate_below", m_maxLengthDiffWithPlateBelow);
            WriteOptional(writer, "max_width_diff_with_plate_below", m_maxWidthDiffWithPlateBelow);
            m_location.WriteXml(writer);
            m_centroid.WriteXml(writer);
        }

        private static void WriteOptional(XmlWriter writer, string name, string value)
        {
            if (!String.IsNullOrEmpty(value))
                writer.WriteElementString(name, value);
        }

        private static void WriteOptional(XmlWriter writer, string name, bool value)
        {
            if (value)
                writer.WriteElementString(name, XmlConvert.ToString(value));
        }

        private static void WriteOptional(XmlWriter writer, string name, int? value)
        {
            if (value.HasValue)
                writer.WriteElementString(name, XmlConvert.ToString(value.Value));
        }
    }

    [xx_ElementName("piles")]
    public class Piles : xx_ElementList<Pile>
    {
        /// <summary>
        /// the pile with the given number
        /// </summary>
        public new Pile this[int pileNo]
        {
            get
            {
                foreach (Pile pile in this)
                {
                    if (pile.PileNo == pileNo)
                        return pile;
                }
                return null;
            }
        }
    }
}

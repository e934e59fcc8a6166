/*
 * Defines the COM-visible reinforcement element: a name, a "fixed" flag, and two child collections
 * of rebars and girders. The constructor creates both collections and attaches them to this
 * object. AddRebar and AddGirder build one item from their arguments and append it. The XML form
 * carries name and fixed as attributes, followed by optional "rebars" and then "girders"
 * sub-elements. TranformBy applies a matrix to every item in both collections and is called from
 * SlabDefinition.TransformBy.
 */
using System;
using System.Runtime.InteropServices;
using melrorio;
using melrorio.Xml;

namespace albelix.Xml
{
    [xx_ElementNameAttribute("reinforcement")]
    [
        ClassInterface(ClassInterfaceType.None),
        ComVisible(true),
        ComDefaultInterface(typeof(IReinforcement)),
        Guid(ComGuids.CLSID_REINFORCEMENTDEFINITION)
    ]
public class Reinforcement : Object, IReinforcement, IObject
    {
        private String m_name;
        private bool m_fixed;
        private Rebars m_rebars;
        private Girders m_girders;

        /// <summary>
        /// Both collections exist from construction onward and are attached to this object as their
        /// parent. Reading, writing and transforming all work on these same instances.
        /// </summary>
        public Reinforcement()
        {
            m_name = "";
            m_fixed = false;
            m_rebars = new Rebars();
            m_rebars.Attach(this);
            m_girders = new Girders();
            m_girders.Attach(this);
        }

        public String Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public bool Fixed
        {
            get { return m_fixed; }
            set { m_fixed = value; }
        }

        /// <summary>
        /// The new rebar is added to m_rebars before it is returned, so a caller changing the
        /// returned object changes the stored entry.
        /// </summary>
        public IRebar AddRebar(int _quantity, int _diameter, double _length)
        {
            var rebar = new Rebar();

            rebar.Quantity = _quantity;
            rebar.Diameter = _diameter;
            rebar.Length = _length;
            m_rebars.Add(rebar);

            return rebar;
        }

        /// <summary>
        /// This works like AddRebar but adds a description, and it appends to m_girders.
        /// </summary>
        public IGirder AddGirder(String _description, int _quantity, int _diameter, double _length)
        {
            var girder = new Girder();

            girder.Description = _description;
            girder.Quantity = _quantity;
            girder.Diameter = _diameter;
            girder.Length = _length;
            m_girders.Add(girder);

            return girder;
        }

        protected override void ReadAttributes(System.Xml.XmlReader reader)
        {
            base.ReadAttributes(reader);

            // An absent name attribute makes GetAttribute return null, which replaces the
            // constructor's empty string.
            m_name = reader.GetAttribute("name");
            // The fixed attribute is optional; when it is missing, m_fixed keeps its current value
            // (false after construction). XmlConvert.ToBoolean accepts "true", "false", "1" or "0"
            // and throws a FormatException on any other text.
            if (reader.GetAttribute("fixed") != null)
                m_fixed = System.Xml.XmlConvert.ToBoolean(reader.GetAttribute("fixed"));
        }

        protected override void ReadSubElements(System.Xml.XmlReader reader)
        {
            base.ReadSubElements(reader);

            // Each collection is read only when ReadNextElement reports its element. Rebars are
            // looked for before girders, which is the same order WriteSubElements emits them in.
            if (ReadNextElement(reader, "rebars"))
                m_rebars.ReadXml(reader);

            if (ReadNextElement(reader, "girders"))
                m_girders.ReadXml(reader);
        }

        protected override void WriteAttributes(System.Xml.XmlWriter writer)
        {
            base.WriteAttributes(writer);

            writer.WriteAttributeString("name", m_name);
            // Fixed is always written as an XML boolean, so reading the element back restores the
            // flag instead of leaving the default.
            writer.WriteAttributeString("fixed", System.Xml.XmlConvert.ToString(m_fixed));
        }

        protected override void WriteSubElements(System.Xml.XmlWriter writer)
        {
            base.WriteSubElements(writer);

            // Empty collections are left out. On reading, their absence leaves the constructed
            // empty collections in place, so an empty list round-trips as empty.
            if (m_rebars != null && m_rebars.Count > 0)
                m_rebars.WriteXml(writer);

            if (m_girders != null && m_girders.Count > 0)
                m_girders.WriteXml(writer);
        }

        public Girders Girders
        {
            get { return m_girders; }
        }

        public Rebars Rebars
        {
            get { return m_rebars; }
        }

        /// <summary>
        /// Girders are transformed before rebars. Each item applies the matrix through its own
        /// TransformBy.
        /// </summary>
        internal void TranformBy(xx_GeMatrix3d m)
        {
            if (m_girders != null)
            {
                foreach (var girder in m_girders)
                    girder.TransformBy(m);
            }
            if (m_rebars != null)
            {
                foreach (var rebar in m_rebars)
                    rebar.TransformBy(m);
            }
        }
    }
}

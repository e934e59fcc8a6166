using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace albelix.Xml
{
    /// <summary>
    /// A list of areas tied to one floor; areas added through Add(name, description) are attached
    /// to that floor.
    /// </summary>
    public class Areas : System.Collections.Generic.List<Area>
    {
        private Floor m_floor;

        public Areas(Floor floor)
            :base()
        {
            m_floor = floor;
        }

        public Floor Floor
        {
            get { return m_floor; }
        }

        public Area this[string _name]
        {
            get
            {
                // Returns the first area whose name matches exactly (ordinal, case-sensitive), or
                // null when none does; duplicate names are not prevented, so later ones are
                // unreachable here.
                Area reval = null;
                foreach (Area ar in this)
                {
                    if (string.Equals(ar.Name, _name))
                    {
                        reval = ar;
                        break;
                    }
                }
                return reval;
            }
        }

        /// <summary>
        /// Creates and add a new area to the collection
        /// </summary>
        /// <param name="_name">The area name</param>
        /// <param name="_description">The area description</param>
        /// <returns>The created area</returns>
        public Area Add(string _name, string _description)
        {
            Area area = new Area(_name, _description);

            // The area joins the list before it is attached to m_floor.
            this.Add(area);

            // Connect area to parent by tree member
            area.Attach(m_floor);

            return area;
        }
    }
}

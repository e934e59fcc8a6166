using System;
using System.Collections.Generic;
using System.Collections;

namespace melrorio.Settings
{
    /// <summary>
    /// Represents a collection of settings categories.
    /// </summary>
    public class xx_Sections : IEnumerable<xx_Section>
    {
        /// <summary>
        /// List of section objects.
        /// </summary>
        private List<xx_Section> m_sections;

        /// <summary>
        /// Reference to the default section shortcut.
        /// </summary>
        private xx_Section m_defaultSection;

        /// <summary>
        /// Section, that was searched last time.
        /// </summary>
        private xx_Section m_prevQueriedSection;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="xx_Sections"/> class.
        /// </summary>
        /// <param name="dataSource">Containing setting source.</param>
        public xx_Sections(xx_DataSource dataSource)
        {
            if (dataSource == null)
            {
                throw new ArgumentNullException("dataSource cannot be null");
            }
            
            m_sections = new List<xx_Section>();
            // The default section has a null name, stays the first element, and is where the
            // lookup cache starts.
            m_prevQueriedSection = m_defaultSection =
                new xx_Section(null, dataSource);

            // add a setting's container section, that stores values
            // that can't be stored within non-existing section. 
            m_sections.Add(m_defaultSection);
        }

        /// <summary>
        /// Retrieves the default section.
        /// </summary>
        public xx_Section DefaultSection
        {
            get { return m_defaultSection; }
        }

        /// <summary>
        /// Retrieves a section specified by its name.
        /// </summary>
        /// <param name="name">The name of the section.</param>
        /// <returns>Retrieved <see cref="xx_Section"/> objec.</returns>
        public xx_Section this[string name]
        {
            get 
            {
                // The last section found is checked before the linear scan, so repeated lookups of
                // one section skip the scan. A name with no match returns null.
                xx_Section section = null;

                // the most common case - we query for the same section 
                // several times in a row; first, try fetching values from 
                // previous queried section
                lock (m_prevQueriedSection)
                {
                    if (m_prevQueriedSection.Equals(name))
                    {
                        section = m_prevQueriedSection;
                    }
                }

                if (section == null)
                {
                    // didn't find in the heat cache, go to all collection
                    section = m_sections.Find(delegate(xx_Section s)
                    {
                        return s.Equals(name);
                    });

                    // Only a successful lookup replaces the cached section, and a miss leaves it
                    // as it was.
                    if (section != null)
                    {
                        // store found section for faster access next time
                        lock (m_prevQueriedSection)
                        {
                            m_prevQueriedSection = section;
                        }
                    }
                }

                return section;
            }
        }

        /// <summary>
        /// Adds a new section.
        /// </summary>
        /// <param name="section">The section object.</param>
        internal void Add(xx_Section section)
        {
            if (section == null)
            {
                throw new ArgumentNullException("section cannot be null");
            }

            // This lookup also moves the cache to an existing section of that name. A duplicate
            // name throws instead of adding a second section.
            if (this[section.Name] != null)
            {
                throw new ArgumentException(string.Format("section '{0}' already exists", section.Name));
            }

            m_sections.Add(section); 
        }

        /// <summary>
        /// Deletes the section specified by it's name.
        /// </summary>
        /// <param name="section">The name of the section to delete.</param>
        public void Delete(string section)
        {
            // A null or empty name designates the default section, which must stay in the list.
            if (string.IsNullOrEmpty(section))
            {
                throw new ArgumentException("Cannot delete the default section");
            }

            xx_Section s = this[section];
            if (s != null)
            {
                // The cache is reset before removal so a later lookup cannot return the deleted
                // section from it.
                lock (m_prevQueriedSection)
                {
                    m_prevQueriedSection = m_defaultSection;
                }

                m_sections.Remove(s);
            }
        }

        #region IEnumerable<xx_Section> Members

        /// <summary>
        /// Represents the enumerator of all containing sections.
        /// </summary>
        public IEnumerator<xx_Section> GetEnumerator()
        {
            // The default section comes first. Adding or deleting while enumerating makes the List
            // enumerator throw.
            return m_sections.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_sections.GetEnumerator();
        }

        #endregion
    }
}

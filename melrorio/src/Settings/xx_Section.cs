using System;
using System.Collections.Generic;
using System.Collections;

namespace melrorio.Settings
{
    /// <summary>
    /// Represents a section in settings file.
    /// </summary>
    public class xx_Section : IEquatable<string>, IEnumerable<xx_Value>
    {
        /// <summary>
        /// Name of the section.
        /// </summary>
        private string m_name;
        /// <summary>
        /// Containing settings source object.
        /// </summary>
        private xx_DataSource m_source;

        /// <summary>
        /// List of values, belonging to this section.
        /// </summary>
        private List<xx_Value> m_values;

        /// <summary>
        /// Initializes a new instance of the <see cref="xx_Section"/> class.
        /// </summary>
        /// <param name="name">Name of the section.</param>
        /// <param name="source">Containing settings source object.</param>
        public xx_Section(string name, xx_DataSource source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source cannot be null");
            }

            m_values = new List<xx_Value>();
            m_name = name;
            m_source = source;
        }

        /// <summary>
        /// Retrieves the section's name.
        /// </summary>
        public string Name
        {
            get { return m_name; }
        }

        /// <summary>
        /// Retrieves the settings source.
        /// </summary>
        public xx_DataSource Source
        {
            get { return m_source; }
        }

        /// <summary>
        /// Retrieves the <see cref="xx_Value"/> from this section, specified by its name.
        /// </summary>
        /// <param name="name">The name of the value to retrieve.</param>
        /// <returns>Retrieved <see cref="xx_Value"/> object.</returns>
        public xx_Value this[string name]
        {
            get { return m_values.Find(delegate(xx_Value value)
                { 
                    return string.Equals(value.Name, name, StringComparison.InvariantCultureIgnoreCase); 
                });
            }
        }

        /// <summary>
        /// Whether section is empty of setting values.
        /// </summary>
        public bool IsEmpty
        {
            get { return m_values.Count == 0; }
        }

        /// <summary>
        /// Retrieves hash code computed for section name.
        /// </summary>
        public override int GetHashCode()
        {
            return m_name.GetHashCode();
        }

        /// <summary>
        /// Puts a value into the section.
        /// </summary>
        /// <param name="name">Name of the value to put.</param>
        /// <param name="value">The value to put.</param>
        public xx_Value Put(string name, object value)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name cannot be null or empty");
            }
            
            xx_Value val = this[name];
            if (val == null)
            {
                val = new xx_Value(this, name);
                m_values.Add(val);
            }

            val.Value = value;

            return val;
        }

        /// <summary>
        /// Deletes a value from the section.
        /// </summary>
        /// <param name="name">The name of the value to delete.</param>
        public bool Delete(string name)
        {
            bool deleted = false;

            xx_Value val = this[name];
            if (val != null)
            {
                m_values.Remove(val);
                deleted = true;
            }

            return deleted;
        }

		#region IEquatable<string> Members

		/// <summary>
		/// Indicates whether this section is equal to another string.
		/// </summary>
		/// <param name="name">Other string object to compare to.</param>
		/// <returns>True if compared objects are equal.</returns>
		public bool Equals(string name)
		{
            return string.IsNullOrEmpty(name) && string.IsNullOrEmpty(Name) ||
                   string.Equals(Name, name, StringComparison.InvariantCultureIgnoreCase);
		}

		#endregion

        #region IEnumerable<xx_Value> Members

        /// <summary>
        /// Represents the enumerator of all containing values.
        /// </summary>
        public IEnumerator<xx_Value> GetEnumerator()
        {
            return m_values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_values.GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Checks if this section matches sectionPattern given as CVar's set / get option.
        /// </summary>
        public bool Matches(string sectionPattern)
        {
            string section = xx_Settings.CreateSafeComparisonString(Name);

            return (string.IsNullOrEmpty(sectionPattern) && string.IsNullOrEmpty(Name)) ||
                   (sectionPattern == "*") ||
                   (!string.IsNullOrEmpty(Name) && xx_String.WildcardMatch(section, sectionPattern));
        }

        internal static bool Matches(string sectionPattern, string sectionName)
        {
            sectionName = xx_Settings.CreateSafeComparisonString(sectionName);
            
            return (string.IsNullOrEmpty(sectionPattern) && string.IsNullOrEmpty(sectionName)) ||
                   (sectionPattern == "*") ||
                   (!string.IsNullOrEmpty(sectionName) && xx_String.WildcardMatch(sectionName, sectionPattern));
        }

        /// <summary>
        /// Deletes all values from this section that equal ones in compareSection.
        /// </summary>
        public void DeleteEqualValues(xx_Section compareSection)
        {
            if (compareSection == null)
            {
                throw new ArgumentNullException("compareSection cannot be null");
            }
            
            foreach (xx_Value cmpVal in compareSection)
            {
                xx_Value val = this[cmpVal.Name];
                if (val != null && object.Equals(val.As(string.Empty), cmpVal.As(string.Empty)))
                {
                    Delete(val.Name);
                }
            }
        }

        /// <summary>
        /// Updates this section from another section (adds new values). 
        /// Returns the number of values which were updated.
        /// </summary>
        /// <param name="sourceSection">The source section to update this section from.</param>
        public int Update(xx_Section sourceSection)
        {
            if (sourceSection == null)
            {
                throw new ArgumentNullException("sourceSection cannot be null");
            }

            int valuesUpdated = 0;
            
            foreach (xx_Value sourceVal in sourceSection)
            {
                if (this[sourceVal.Name] == null)
                {
                    Put(sourceVal.Name, sourceVal.Value);
                    valuesUpdated++;
                }
            }

            return valuesUpdated;
        }

        /// <summary>
        /// Replaces values in this section with values from another section.
        /// Returns the number of values which were replaced.
        /// </summary>
        /// <param name="sourceSection">The source section to replace this section values from.</param>
        public int Replace(xx_Section sourceSection)
        {
            if (sourceSection == null)
            {
                throw new ArgumentNullException("sourceSection cannot be null");
            }
            
            int valuesUpdated = 0;

            foreach (xx_Value sourceVal in sourceSection)
            {
                if (this[sourceVal.Name] != null)
                {
                    Put(sourceVal.Name, sourceVal.Value);
                    valuesUpdated++;
                }
            }

            return valuesUpdated;
        }
    }
}

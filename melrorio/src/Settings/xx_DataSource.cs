using System;
using System.Reflection;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;

namespace melrorio.Settings
{
	/// <summary>
	/// This class is the representation of a datasource like an INI file.
	/// </summary>
	public abstract class xx_DataSource
    {
        #region Private members

		/// <summary>
		/// Contains the sections in the datasource.
		/// </summary>
		private xx_Sections m_sections;

        /// <summary>
        /// The time that the datasource was filled.
        /// </summary>
		private DateTime m_cacheTime;

		private xx_DataSource m_parent;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
		protected xx_DataSource()
		{
			m_sections = new xx_Sections(this);
			m_cacheTime  = DateTime.Now;
		}

		protected xx_DataSource(xx_DataSource parent)
			: this()
		{
			m_parent = parent;
		}

		#endregion

        #region Public properties

		/// <summary>
		/// Returns the cache identifier of the file.
		/// </summary>
		public abstract String CacheId
        {
            get;
        }

		/// <summary>
		/// The image for the datasource (in case of a file this is usually a icon for that file loaded from Win32)
		/// </summary>
		public abstract Image Image
        {
            get;
		}
		
		/// <summary>
		/// The display name of the datasource. (In case of a file this would be the full path)
		/// </summary>
		public abstract String DisplayName
        {
            get;
        }

		public abstract Boolean ReadOnly
        {
            get;
        }

		/// <summary>
		/// Returns the sections of this datasource.
		/// </summary>
		protected xx_Sections Sections
		{
			get { return m_sections; }
		}

		/// <summary>
		/// Returns the default section of the datasource.
		/// </summary>
		public xx_Section DefaultSection
		{
			get { return m_sections.DefaultSection; }
		}
	
		///	<summary>
		/// The cache time is the time that the datasource was filled.
		/// </summary>
		public virtual DateTime CacheTime
		{
			get { return m_cacheTime; }
			protected set { m_cacheTime = value; }
		}

		public xx_DataSource Parent
		{
			get { return this.m_parent; }
		}

		#endregion

		#region Public indexers

		/// <summary>
		/// Returns a section for this datasoure, with a given name.
		/// </summary>
		/// <remarks>
		/// Returns null when not found.
		/// </remarks>
		public xx_Section this[String name]
		{
			get { return m_sections[name]; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Creates a new section and adds it to the datasource.
		/// </summary>
		/// <param name="name">
		/// The name of the section
		/// </param>
		/// <returns>
		/// The created section.
		/// </returns>
		public xx_Section CreateSection(String name)
		{
            if (String.IsNullOrEmpty(name))
			{
				throw new ArgumentNullException(@"name cannot be null or empty");
			}

			xx_Section section = new xx_Section(name, this);
			m_sections.Add(section);

			return section;
		}

		/// <summary>
		/// Queries a specific setting.
		/// </summary>
		/// <param name="sectionName">
		/// The section in which the setting is located.
		/// </param>
		/// <param name="settingName">
		/// The name of the setting
		/// </param>
		/// <returns>
		/// The setting or null if not found.
		/// </returns>
		public xx_Value QueryValue(String sectionName, String settingName)
		{
			if (String.IsNullOrEmpty(settingName))
			{
				throw new ArgumentNullException(@"settingName cannot be null or empty");
			}

			xx_Value value = null;
			xx_Section section = m_sections[sectionName];
			if (section != null)
			{
				value = section[settingName];
			}

			return value;
		}

		/// <summary>
		/// Queries a set of values from the datasource.
		/// </summary>
		/// <param name="sectionPattern">
		/// The pattern for the sections that should be included in the result.
		/// </param>
		/// <param name="settingPattern">
		/// The pattern for the settings that should be included in the result.
		/// </param>
		public xx_Value[] QueryValues(String sectionPattern, String settingPattern)
		{
            if (String.IsNullOrEmpty(settingPattern))
			{
				throw new ArgumentNullException(@"settingPattern cannot be null or empty");
			}

			sectionPattern = xx_Settings.CreateSafeComparisonString(sectionPattern);
			settingPattern = xx_Settings.CreateSafeComparisonString(settingPattern);

			List<xx_Value> values = new List<xx_Value>();
			foreach (xx_Section section in m_sections)
			{
				if (section.Matches(sectionPattern))
				{
					foreach (xx_Value setting in section)
					{
						if (setting.Matches(settingPattern))
						{
							values.Add(setting);
						}
					}
				}
			}

			return values.ToArray();
		}

		/// <summary>
		/// Sets a value for a setting in a section.
		/// </summary>
		/// <param name="section">
		/// The section in which the setting is located. 
		/// When the section is not found a new section will be created.
		/// </param>
		/// <param name="name">
		/// The name of the setting in which the value is located.
		/// </param>
		/// <param name="value">
		/// The value for the setting in the section.
		/// </param>
		public xx_Value Put(String section, String name, Object value)
		{
			xx_Section childSection = m_sections[section];
			if (childSection == null)
			{
				childSection = this.CreateSection(section);
			}

			return childSection.Put(name, value);
		}

		/// <summary>
		/// Deletes a section including the settings in it.
		/// </summary>
		/// <param name="section">
		/// The name of the section.
		/// </param>
		public void DeleteSection(String section)
		{
			m_sections.Delete(section);
		}

		/// <summary>
		/// Checks if the cache for this datasource is still valid.
		/// </summary>
		/// <returns>
		/// A boolean indicating if the cache is valid or not.
		/// </returns>
		public Boolean IsCacheTimeValid()
		{
			// Cache is valid when the original (current) time matches the new one
            return this.CacheTime == this.ReadCacheTime();
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Returns a unique list of the section names in this datasource.
		/// </summary>
		/// <returns>
		/// An array with the sections for that file.
		/// </returns>
		internal String[] GetSectionNames()
		{
			List<string> sections = new List<string>();
			foreach (xx_Section section in m_sections)
			{
				if (!sections.Contains(section.Name))
				{
					sections.Add(section.Name);
				}
			}

			return sections.ToArray();
		}

		#endregion

		#region Methods
	
		public abstract void ReadData();
		public abstract void Save();

		public void RemoveFromCache()
		{
			if (!String.IsNullOrEmpty(this.CacheId) )
			{
				xx_DataSourceCache.Flush(this.CacheId);
			}
		}

		public void PutObject(xx_ISectionName settings)
		{
			if (settings == null)
			{
				throw new ArgumentNullException(@"settings");
			}

			this.PutObject(settings.SectionName, settings);
		}

		public void PutObject(string section, object settings)
		{
			if (settings == null)
			{
				throw new ArgumentNullException(@"settings");
			}

			foreach (PropertyInfo property in new xx_ObjectSerializer(settings))
			{
				Object value = property.GetValue(settings);
				this.Put(section, property.Name, value);
			}
		}

		public void DeleteEqualValues(xx_DataSource compareSource)
		{
			if (compareSource == null)
			{
				throw new ArgumentNullException(@"compareSource cannot be null");
			}

			foreach (xx_Section compareSection in compareSource.Sections)
			{
				xx_Section section = this.Sections[compareSection.Name];
				if (section != null)
				{
					section.DeleteEqualValues(compareSection);
					if (section.IsEmpty && !Object.Equals(section, this.DefaultSection))
					{
						this.DeleteSection(section.Name);
					}
				}
			}
		}

		public int ImportFrom(String fileName)
		{
			return this.ImportFrom(fileName, @"*");
		}

		public int ImportFrom(String fileName, String sectionQuery)
		{
			int importCount = 0;

			xx_IniDataSource dataSource = new xx_IniDataSource(fileName);
			dataSource.ReadData();
			xx_Value[] compareValues = dataSource.QueryValues(sectionQuery, @"*");
			foreach (xx_Value compareValue in compareValues)
			{
				xx_Value value = QueryValue(compareValue.Section.Name, compareValue.Name);
				if (value == null || (value != null && !Object.Equals(value.Value, compareValue.Value)))
				{
					this.Put(compareValue.Section.Name, compareValue.Name, compareValue.Value);
					importCount++;
				}
			}

			return importCount;
		}

		protected abstract DateTime ReadCacheTime();

		#endregion
	}
}

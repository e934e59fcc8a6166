/*
 * Lists the properties of a settings object that have both a public getter and a public setter.
 * When the object implements xx_ISectionName, any property whose name also exists on that
 * interface is left out. The list is built once in the constructor and enumerated in reflection
 * order, so later changes to the type are not seen.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace melrorio.Settings
{
    class xx_ObjectSerializer : IEnumerable<PropertyInfo>
    {
        Type m_type = null;
        object m_settings = null;
        PropertyInfo[] m_allProperties = null;
        List<PropertyInfo> m_filteredProperties = null;

        public xx_ObjectSerializer(object settings)
        {
            if (settings == null)
            {
                throw new ArgumentNullException("settings");
            }

            this.m_settings = settings;
            this.m_type = settings.GetType();
            this.m_allProperties = this.m_type.GetProperties();
            this.FilterProperties();
        }

        void FilterProperties()
        {
            this.m_filteredProperties = new List<PropertyInfo>();

            foreach (PropertyInfo currentPropertyInfo in this.m_allProperties)
            {
                if (this.HasPublicGetAndSet(currentPropertyInfo) && !this.IsOfKnownInterface<xx_ISectionName>(currentPropertyInfo))
                {
                    this.m_filteredProperties.Add(currentPropertyInfo);
                }
            }
        }

        /// <summary>
        /// Without arguments, GetGetMethod and GetSetMethod return only public accessors, so a
        /// property with a private setter is excluded.
        /// </summary>
        bool HasPublicGetAndSet(PropertyInfo propertyInfo)
        {
            if (propertyInfo == null)
            {
                throw new ArgumentNullException("propertyInfo");
            }

            return (propertyInfo.GetGetMethod() != null && propertyInfo.GetSetMethod() != null);
        }

        /// <summary>
        /// Matches by property name only, and only when the settings object itself implements
        /// xx_ISectionName.
        /// </summary>
        bool IsOfKnownInterface<T>(PropertyInfo propertyInfo)
        {
            return (this.m_settings is xx_ISectionName && typeof(T).GetProperty(propertyInfo.Name) != null);
        }

        #region IEnumerable<PropertyInfo> Members

        public IEnumerator<PropertyInfo> GetEnumerator()
        {
            return this.m_filteredProperties.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.m_filteredProperties.GetEnumerator();
        }

        #endregion
    }
}
